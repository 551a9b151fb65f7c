/*
 * Identifies a project; Generate makes a random upper-case alphanumeric ID of the given length.
 */
namespace Drametix.GeoDin.Importer.Domain.ValueObjects;

public readonly record struct ProjectID(string Value)
{
    public static ProjectID Generate(int length) => new(RandomID.Generate(length));

    public bool IsEmpty() => string.IsNullOrWhiteSpace(Value);
}

internal static class RandomID
{
    private const string Characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

    public static string Generate(int length) => new(Random.Shared.GetItems(Characters.AsSpan(), length));
}
