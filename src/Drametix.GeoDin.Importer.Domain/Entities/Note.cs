/*
 * A single piece of text, compared by reference.
 */
namespace Drametix.GeoDin.Importer.Domain.Entities;

public sealed class Note
{
    public required string Value { get; init; }
}
