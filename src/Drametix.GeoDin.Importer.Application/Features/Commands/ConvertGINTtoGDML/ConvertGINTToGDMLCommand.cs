/*
 * Asks for a gINT database to be converted to a GeoDinML file through a mapping file (the built-in
 * mapping when none is given), with the values in the target units.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using MediatR;

namespace Drametix.GeoDin.Importer.Application.Features.Commands.ConvertGINTtoGDML;

public record ConvertGINTToGDMLCommand( string InputFileName, string? OutputFileName, string? MappingFileName, UnitOfMeasurement TargetUnits ) : IRequest<Result<FileInfo>>;
