/*
 * Turns a Project record into the string values of the project's general-data fields, and answers
 * schema questions about those fields. A caller asks GetFieldsFor for a container's field list.
 * For each field it then uses IsFieldMapped, IsFieldRequired and GetFieldTypeFor, and calls
 * GetValue for the text. When a project value is blank or missing, GetValue falls back to
 * GetDefaultValue, which either generates a value or reads the Map's DefaultValues. Map must be
 * set before any mapped or default lookup, since both read it.
 */
using System;
using System.Collections.Generic;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Application.Mappings;

public class GDMLProjectProperties : IPropertyMap, IPropertyGetValue<Project>
{
    /// <summary>
    /// Supplies which target fields are mapped and the configured per-field default values; it is
    /// required, so every instance is created with one.
    /// </summary>
    public required IMappingModel Map { get; set; }
    public const string UNKNOWN = "Unknown";
    public const string PRJ_USER_DEFAULT_VALUE = UNKNOWN;
    public const string PRJ_PATH_DEFAULT_VALUE = "GeoDin";
    public const string PRJ_TITLE_DEFAULT_VALUE = "GeoDin Import";
    public const string PRJ_TYPE_DEFAULT_VALUE = "P";
    public const string PRJ_OPT_DEFAULT_VALUE = "0";

    /// <summary>
    /// A listed project field counts as mapped only when the Map maps it. Any other name counts as
    /// mapped exactly when it is required, so GEODINGUID always counts as mapped and unknown names
    /// never do.
    /// </summary>
    public bool IsFieldMapped(string field)
    {
        return field switch
        {
            "PRJ_ID" => Map.IsTargetFieldMapped("PRJ_ID"),
            "PRJ_NAME" => Map.IsTargetFieldMapped("PRJ_NAME"),
            "PRJ_ALIAS" => Map.IsTargetFieldMapped("PRJ_ALIAS"),
            "PRJ_OPT" => Map.IsTargetFieldMapped("PRJ_OPT"),
            "PRJ_TYPE" => Map.IsTargetFieldMapped("PRJ_TYPE"),
            "PRJ_USER" => Map.IsTargetFieldMapped("PRJ_USER"),
            "PRJ_DATE" => Map.IsTargetFieldMapped("PRJ_DATE"),
            "PRJ_PATH" => Map.IsTargetFieldMapped("PRJ_PATH"),
            "PRJ_TITLE" => Map.IsTargetFieldMapped("PRJ_TITLE"),
            _ => IsFieldRequired(field)
        };
    }

    /// <summary>
    /// PRJ_TITLE is the only listed project field that is optional; GEODINGUID is required even
    /// though IsFieldMapped never consults the Map for it.
    /// </summary>
    public bool IsFieldRequired(string field)
    {
        return field switch
        {
            "PRJ_ID" => true,
            "PRJ_NAME" => true,
            "PRJ_ALIAS" => true,
            "PRJ_OPT" => true,
            "PRJ_TYPE" => true,
            "PRJ_USER" => true,
            "PRJ_DATE" => true,
            "PRJ_PATH" => true,
            "PRJ_TITLE" => false,
            "GEODINGUID" => true,
            _ => false
        };
    }

    /// <summary>
    /// Only the general-data container has fields; any other container name yields an empty
    /// sequence rather than null.
    /// </summary>
    public IEnumerable<string> GetFieldsFor(string container)
    {
        return container switch
        {
            "GeODinProject_GeneralData" => ["PRJ_ID", "PRJ_NAME", "PRJ_ALIAS", "PRJ_TYPE", "PRJ_OPT", "PRJ_USER", "PRJ_DATE", "PRJ_PATH", "PRJ_TITLE", "GEODINGUID"], 
            _ => Array.Empty<string>()
        };
    }
    
    /// <summary>
    /// Returns .NET type names as text, and an empty string for an unknown field. PRJ_OPT is typed
    /// Int32 while GetValue returns it formatted as text.
    /// </summary>
    public string GetFieldTypeFor(string fieldName)
    {
        return fieldName switch
        {
            "PRJ_ID" => "System.String", 
            "PRJ_NAME" => "System.String", 
            "PRJ_ALIAS" => "System.String", 
            "PRJ_TYPE" => "System.String", 
            "PRJ_OPT" => "System.Int32", 
            "PRJ_USER" => "System.String", 
            "PRJ_DATE" => "System.DateTime", 
            "PRJ_PATH" => "System.String", 
            "PRJ_TITLE" => "System.String", 
            "GEODINGUID" => "System.String", 
            _ => string.Empty
        };
    }

    /// <summary>
    /// Project fields never need unit conversion, whatever the target units.
    /// </summary>
    public bool NeedsConversion(string field, Project project, UnitOfMeasurement targetUnits) => false;

    /// <summary>
    /// Each field prefers the project's own value and falls back to a default when that value is
    /// empty or absent. GEODINGUID always takes the default, so two calls give two different GUIDs.
    /// </summary>
    public string GetValue(Project values, string fieldName)
    {
        // PRJ_ALIAS falls back to the project name rather than a default, so a blank alias and a
        // blank name give a blank alias. Example: Name "Harbour" with an empty Alias gives
        // PRJ_ALIAS "Harbour". A project with no Options gives the Map's PRJ_OPT default, or an
        // empty string.
        return fieldName switch
        {
            "PRJ_ID" => values.ID.IsEmpty() ? GetDefaultValue(fieldName) : values.ID.Value, 
            "PRJ_NAME" => string.IsNullOrWhiteSpace(values.Name) ? GetDefaultValue(fieldName) : values.Name, 
            "PRJ_ALIAS" => string.IsNullOrWhiteSpace(values.Alias) ? values.Name : values.Alias, 
            "PRJ_TYPE" => string.IsNullOrWhiteSpace(values.Type) ? GetDefaultValue(fieldName) : values.Type, 
            "PRJ_OPT" => !values.Options.HasValue ? GetDefaultValue(fieldName) : $"{values.Options}", 
            "PRJ_DATE" => !values.Date.HasValue ? GetDefaultValue(fieldName) : ConversionHelper.ToDateString(values.Date.Value), 
            "PRJ_USER" => string.IsNullOrWhiteSpace(values.User) ? GetDefaultValue(fieldName) : values.User, 
            "PRJ_PATH" => string.IsNullOrWhiteSpace(values.Path) ? GetDefaultValue(fieldName) : values.Path, 
            "PRJ_TITLE" => string.IsNullOrWhiteSpace(values.Title) ? GetDefaultValue(fieldName) : values.Title, 
            "GEODINGUID" => GetDefaultValue(fieldName), 
            _ => string.Empty
        };
    }

    /// <summary>
    /// PRJ_ID gets a fresh ProjectID from Generate(6), PRJ_DATE the current local time, and
    /// GEODINGUID a new braced GUID, each new on every call. All other fields read
    /// Map.DefaultValues and give an empty string when no default is configured.
    /// </summary>
    string GetDefaultValue(string fieldName) => fieldName switch
    {
        "PRJ_ID" => ProjectID.Generate(6).Value,
        "PRJ_DATE" => ConversionHelper.ToDateString(DateTime.Now),
        "GEODINGUID" => ConversionHelper.NewGuidBraceString(),
        _ => Map.DefaultValues.TryGetValue(fieldName, out string? val) ? val : string.Empty
    };
}
