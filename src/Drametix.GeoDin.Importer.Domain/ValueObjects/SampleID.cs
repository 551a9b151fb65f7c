/*
 * Identifies a sample; Generate makes a random upper-case alphanumeric ID of the given length.
 */
namespace Drametix.GeoDin.Importer.Domain.ValueObjects;

public readonly record struct SampleID(string Value)
{
    public static SampleID Generate(int length) => new(RandomID.Generate(length));
}
