/*
 * A broken domain rule, optionally naming the argument that broke it.
 */
namespace Drametix.GeoDin.Importer.Domain.Exceptions;

public class DomainException(string message, string? paramName = null) : Exception(message)
{
    public string? ParamName { get; } = paramName;
}
