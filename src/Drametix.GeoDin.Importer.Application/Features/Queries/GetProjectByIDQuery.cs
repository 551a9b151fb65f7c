/*
 * Declares a query record that has no members or parameters.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Domain.Entities;

namespace Drametix.GeoDin.Importer.Application.Features.Queries;

public record GetProjectByIDQuery;
