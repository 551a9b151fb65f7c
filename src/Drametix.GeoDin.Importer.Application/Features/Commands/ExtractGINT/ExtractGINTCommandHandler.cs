/*
 * Handles the dump command: reads the database through the GINT model provider and writes the
 * model as JSON under the output name, by default the input's name with the json extension.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Application.Models;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Services;
using MediatR;

namespace Drametix.GeoDin.Importer.Application.Features.Commands.ExtractGINT;

public class ExtractGINTCommandHandler : IRequestHandler<ExtractGINTCommand, Result<FileInfo>>
{
    private readonly IFileSystem _fileSystem;
    private readonly IGINTModelProvider _modelProvider;

    public ExtractGINTCommandHandler( IFileSystem fileSystem, IGINTModelProvider modelProvider )
    {
        _fileSystem = fileSystem;
        _modelProvider = modelProvider;
    }

    public async Task<Result<FileInfo>> Handle( ExtractGINTCommand request, CancellationToken cancellationToken )
    {
        var model = await _modelProvider.GetDataSourceAsync( new GINTDataSourceProviderArguments( request.InputFileName, request.MappingModel ) );
        if ( model.IsFailure ) return Result.Failure<FileInfo>( model.Error );

        var outputFileName = _fileSystem.GetOutputFileName( "json", request.InputFileName, request.OutputFileName );
        await _fileSystem.WriteToJsonFileAsync( outputFileName, model.Value );

        return Result.Success( new FileInfo( outputFileName ) );
    }
}
