using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Application.Models;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Services;

namespace Drametix.GeoDin.Importer.Application.Services
{
    /// <summary>
    /// Provides the domain model (<see cref="EarthWorks"/>) of a gINT database.
    /// </summary>
    public interface IDomainModelProvider : IDataSourceProvider<Result<EarthWorks>, GINTDataSourceProviderArguments>
    {
    }
}
