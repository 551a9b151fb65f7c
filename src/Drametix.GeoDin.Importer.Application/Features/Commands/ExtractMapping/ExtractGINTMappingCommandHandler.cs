/*
 * Handles the extract command by handing the mapping model to the file system service for JSON
 * output.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Domain.Services;
using MediatR;

namespace Drametix.GeoDin.Importer.Application.Features.Commands.ExtractMapping;

public class ExtractGINTMappingCommandHandler : IRequestHandler<ExtractGINTMappingCommand, Result<FileInfo>>
{
    private IFileSystem _fileSystem;

    public ExtractGINTMappingCommandHandler( IFileSystem fileSystem )
    {
        _fileSystem = fileSystem;
    }

    /// <summary>
    /// Returns Success with a FileInfo built from the requested path once the file is written.
    /// </summary>
    public async Task<Result<FileInfo>> Handle( ExtractGINTMappingCommand request, CancellationToken cancellationToken )
    {
        await _fileSystem.WriteToJsonFileAsync( request.OutputFileName, request.MappingModel );

        return Result.Success( new FileInfo( request.OutputFileName ) );
    }
}
