/*
 * Identifies a location inside a project, by the source's point ID or by a running number.
 */
namespace Drametix.GeoDin.Importer.Domain.ValueObjects;

public readonly record struct LocationID(string Value)
{
    public static LocationID Create(string value) => new(value);

    public static LocationID Create(int number) => new(number.ToString());

    public bool IsEmpty() => string.IsNullOrWhiteSpace(Value);
}
