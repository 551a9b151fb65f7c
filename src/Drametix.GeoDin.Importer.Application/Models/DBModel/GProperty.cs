/*
 * Named, typed value: instances are equal when Name, Type and Value all compare equal.
 */
namespace Drametix.GeoDin.Importer.Application.Models.DBModel;

public record GProperty
{
    public required string Name { get; init; }

    public required string Type { get; init; }

    public required object Value { get; init; }
}
