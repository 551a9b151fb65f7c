/*
 * Handles the convert command: loads the mapping, gets the domain model of the database, builds
 * the GeoDinML database from it and writes it under the output name, by default the input's name
 * with the GeoDinML extension. A failure to read the database is passed on as it is.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Application.Models;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Services;
using MediatR;

namespace Drametix.GeoDin.Importer.Application.Features.Commands.ConvertGINTtoGDML;

public class ConvertGINTToGDMLCommandHandler : IRequestHandler<ConvertGINTToGDMLCommand, Result<FileInfo>>
{
    private const string GEODINML_EXTENSION = "geodinml";

    private readonly IFileSystem _fileSystem;
    private readonly IDomainModelProvider _domainModelProvider;

    public ConvertGINTToGDMLCommandHandler( IFileSystem fileSystem, IDomainModelProvider domainModelProvider )
    {
        _fileSystem = fileSystem;
        _domainModelProvider = domainModelProvider;
    }

    public async Task<Result<FileInfo>> Handle( ConvertGINTToGDMLCommand request, CancellationToken cancellationToken )
    {
        var mappingModel = await _fileSystem.LoadMappingModel( request.MappingFileName );

        var earthWorks = await _domainModelProvider.GetDataSourceAsync( new GINTDataSourceProviderArguments( request.InputFileName, mappingModel, request.TargetUnits ) );
        if ( earthWorks.IsFailure ) return Result.Failure<FileInfo>( earthWorks.Error );

        var database = new GeoDinMLBuilder { Map = mappingModel, UnitOfMeasurement = request.TargetUnits }
            .With( earthWorks.Value )
            .Build();

        var outputFileName = _fileSystem.GetOutputFileName( GEODINML_EXTENSION, request.InputFileName, request.OutputFileName );
        _fileSystem.WriteToGeoDinMLFile( outputFileName, database );

        return Result.Success( new FileInfo( outputFileName ) );
    }
}
