/*
 * Produces the domain earthworks model. It asks the data source provider for the raw GINT data
 * model and passes any failure on unchanged with its error. Otherwise it builds the result with
 * DomainModelBuilder.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Application.Models;
using Drametix.GeoDin.Importer.Application.Models.DBModel;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Services;

namespace Drametix.GeoDin.Importer.Application.Services;

public class DomainModelProvider : IDomainModelProvider
{
    private readonly IDataSourceProvider<Result<GDataModel>, GINTDataSourceProviderArguments> _provider;

    public DomainModelProvider(IDataSourceProvider<Result<GDataModel>, GINTDataSourceProviderArguments> provider)
    {
        _provider = provider;
    }

    public async Task<Result<EarthWorks>> GetDataSourceAsync(GINTDataSourceProviderArguments args)
    {
        var result = await _provider.GetDataSourceAsync(args);
        if (result.IsFailure) return Result.Failure<EarthWorks>(result.Error);

        // The MappingModel that was given to the data source also drives the builder.
        var earthWorks = new DomainModelBuilder { Map = args.MappingModel }
            .From(result.Value)
            .Build();

        return Result.Success(earthWorks);
    }
}
