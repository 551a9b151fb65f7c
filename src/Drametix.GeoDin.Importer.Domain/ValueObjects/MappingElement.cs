/*
 * One mapped name: the Default name the code knows and an optional Alias the source uses instead.
 * Custom is the name to read from the source. A value type with value equality, so it serves as a
 * dictionary key and default(MappingElement).Custom is null.
 */
namespace Drametix.GeoDin.Importer.Domain.ValueObjects;

public readonly record struct MappingElement(string? Default, string? Alias = null)
{
    public string? Custom => string.IsNullOrWhiteSpace(Alias) ? Default : Alias;
}
