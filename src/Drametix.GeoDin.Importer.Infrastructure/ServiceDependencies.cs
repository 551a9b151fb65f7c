/*
 * Registers the infrastructure services with the dependency injection container. The model
 * extractor is a singleton that also answers requests for the data verifier, so both resolve to
 * one shared instance and its state.
 */
using Drametix.GeoDin.Importer.Domain.Builder;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Infrastructure.Data;
using Drametix.GeoDin.Importer.Infrastructure.IO;
using Microsoft.Extensions.DependencyInjection;

namespace Drametix.GeoDin.Importer.Infrastructure;

public static class ServiceDependencies
{
    public static void AddInfrastructureServices (this IServiceCollection services)
    {
        services.AddSingleton<IGINTModelExtractor, GINTModelExtractor> ();
        // Throws InvalidOperationException when no extractor is registered.
        services.AddTransient<IDataVerifier> (sp => sp.GetService<IGINTModelExtractor> () ?? throw new InvalidOperationException ());
        services.AddSingleton<IFileSystem, FileSystem> ();
        services.AddTransient<IConnectionStringBuilder, ConnectionStringBuilder> ();
    }
}
