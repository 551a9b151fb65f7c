/*
 * An item is added under a key that another item already holds.
 */
namespace Drametix.GeoDin.Importer.Domain.Exceptions;

public class ConflictException(string message) : DomainException(message)
{
    public static ConflictException Create(string key, string existing) =>
        new($"'{key}' is already taken by '{existing}'.");
}
