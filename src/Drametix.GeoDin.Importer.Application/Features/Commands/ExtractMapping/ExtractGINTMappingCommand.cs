/*
 * Asks for a mapping model to be saved to the given output file and returns the file's info
 * wrapped in a Result.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Domain.Services;
using MediatR;

namespace Drametix.GeoDin.Importer.Application.Features.Commands.ExtractMapping;

public record ExtractGINTMappingCommand( string OutputFileName, GINTDataMappingModel MappingModel ) : IRequest<Result<FileInfo>>;
