/*
 * Registers the application layer with dependency injection: MediatR handlers and FluentValidation
 * validators are found by scanning this assembly, validators as scoped, while the GINT data
 * provider and the domain model provider are each one shared instance.
 */
using CSharpFunctionalExtensions;
using FluentValidation;
using System.Reflection;
using Drametix.GeoDin.Importer.Application.Models;
using Drametix.GeoDin.Importer.Application.Models.DBModel;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Drametix.GeoDin.Importer.Application;

public static class ServiceDependencies
{
    public static void AddApplicationServices(this IServiceCollection services)
    {
        services.AddMediatR(cfg => { cfg.RegisterServicesFromAssembly(Assembly.GetExecutingAssembly()); });
        services.AddSingleton<IGINTModelProvider, GINTDataProvider>();
        services.AddSingleton<IDataSourceProvider<Result<GDataModel>, GINTDataSourceProviderArguments>>(sp => sp.GetRequiredService<IGINTModelProvider>());
        services.AddSingleton<IDomainModelProvider, DomainModelProvider>();
        services.AddValidatorsFromAssembly(Assembly.GetExecutingAssembly(), ServiceLifetime.Scoped);
    }
}
