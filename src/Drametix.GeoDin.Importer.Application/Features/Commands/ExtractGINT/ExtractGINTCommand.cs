/*
 * Asks for the mapped tables and rows of a gINT database to be written as JSON.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Domain.Services;
using MediatR;

namespace Drametix.GeoDin.Importer.Application.Features.Commands.ExtractGINT;

public record ExtractGINTCommand( string InputFileName, string? OutputFileName, IMappingModel MappingModel ) : IRequest<Result<FileInfo>>;
