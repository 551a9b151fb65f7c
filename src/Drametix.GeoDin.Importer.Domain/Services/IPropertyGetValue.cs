/*
 * Gives the text of one target field of a domain object.
 */
namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IPropertyGetValue<in T>
{
    string GetValue(T values, string fieldName);
}
