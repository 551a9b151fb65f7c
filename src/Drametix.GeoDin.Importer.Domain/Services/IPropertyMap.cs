/*
 * Answers which target fields a container has, whether each is mapped, required or to be
 * converted, and its type.
 */
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IPropertyMap
{
    IMappingModel Map { get; set; }

    bool IsFieldMapped(string field);
    bool IsFieldRequired(string field);
    IEnumerable<string> GetFieldsFor(string container);
    string GetFieldTypeFor(string fieldName);
    bool NeedsConversion(string field, Project project, UnitOfMeasurement targetUnits);
}
