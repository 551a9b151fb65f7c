/*
 * Maps the default source entity and field names to the names a source uses, target fields to
 * source fields, and holds default values and lookup tables.
 */
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IMappingModel
{
    Dictionary<MappingElement, HashSet<MappingElement>> Source { get; }
    Dictionary<string, string> DefaultValues { get; }
    Dictionary<string, Dictionary<string, string>> FieldValueLookup { get; }
    IReadOnlyCollection<GroundTypeLookupInfo> GroundTypeLookup { get; }

    string GetDefaultValue(string fieldName);
    bool ContainsSourceEntity(string entityName);
    string GetCustomSourceEntityName(string defaultEntityName);
    bool TryGetSourceEntityName(string defaultEntityName, out string value);
    string GetCustomSourceFieldName(string defaultFieldName);
    bool ContainsSourceField(string entityName, string fieldName, IDictionary<string, object>? instance = null);
    bool ContainsSourceFields(string entityName, string[] fieldNames, IDictionary<string, object>? instance = null);
    string GetTargetFieldFromSourceField(string sourceField);
    bool IsTargetFieldMapped(string field);
}
