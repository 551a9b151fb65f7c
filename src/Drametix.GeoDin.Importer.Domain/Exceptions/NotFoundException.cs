/*
 * An item looked up by name or ID is not there.
 */
namespace Drametix.GeoDin.Importer.Domain.Exceptions;

public class NotFoundException(string name) : DomainException($"'{name}' was not found.", name);
