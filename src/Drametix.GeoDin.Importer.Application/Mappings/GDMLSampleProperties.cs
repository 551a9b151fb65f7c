/*
 * Turns a Sample record into the string values of the G1SAMPLE fields, and answers the same schema
 * questions as the project mapper: which fields a container holds, whether each is mapped or
 * required, and its .NET type. GetValue builds values from the sample's depths, penetration,
 * diameter, ID and test method, formats numbers through ConversionHelper and fills gaps from
 * GetDefaultValue. A test method is translated to a code first through the Map's TEST_TYPE_G1TESTT
 * lookup, then by a best-match search over GDMLSampleTestType. NeedsConversion tells the caller
 * when a mapped field must be converted because the project's units differ from the target units.
 */
using System;
using System.Collections.Generic;
using Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Application.Mappings;

public class GDMLSampleProperties : IPropertyMap, IPropertyGetValue<Sample>
{
    /// <summary>
    /// Holds the field mapping, the configured default values and the value lookup tables; it must
    /// be set before calling any member that reads it.
    /// </summary>
    public required IMappingModel Map { get; set; }
    /// <summary>
    /// A LOGGER value longer than this is cut to this many characters by ConversionHelper.Truncate.
    /// </summary>
    public const int LOGGER_MAX_LENGTH = 20;

    /// <summary>
    /// A listed field counts as mapped only if the Map maps it. Any other name falls back to
    /// IsFieldRequired, so GEODINGUID always counts as mapped and INVID never does.
    /// </summary>
    public bool IsFieldMapped(string field)
    {
        return field switch
        {
            "RECID" => Map.IsTargetFieldMapped("RECID"),
            "SAMPCOND" => Map.IsTargetFieldMapped("SAMPCOND"),
            "PENETR" => Map.IsTargetFieldMapped("PENETR"),
            "INVNAME" => Map.IsTargetFieldMapped("INVNAME"),
            "TESTTYPE" => Map.IsTargetFieldMapped("TESTTYPE"),
            "RETFLUSH" => Map.IsTargetFieldMapped("RETFLUSH"),
            "BLOWCOUNT" => Map.IsTargetFieldMapped("BLOWCOUNT"),
            "SMPDATE" => Map.IsTargetFieldMapped("SMPDATE"),
            "COMMENTS" => Map.IsTargetFieldMapped("COMMENTS"),
            "SAMPROBE" => Map.IsTargetFieldMapped("SAMPROBE"),
            "INVPEN" => Map.IsTargetFieldMapped("INVPEN"),
            "SAMPBAR" => Map.IsTargetFieldMapped("SAMPBAR"),
            "DEPTHWAT" => Map.IsTargetFieldMapped("DEPTHWAT"),
            "SAMPTEMP" => Map.IsTargetFieldMapped("SAMPTEMP"),
            "GASPRES" => Map.IsTargetFieldMapped("GASPRES"),
            "GASFLOW" => Map.IsTargetFieldMapped("GASFLOW"),
            "SMPDESCD" => Map.IsTargetFieldMapped("SMPDESCD"),
            "CONENMB" => Map.IsTargetFieldMapped("CONENMB"),
            "ZLQC" => Map.IsTargetFieldMapped("ZLQC"),
            "ZLFS" => Map.IsTargetFieldMapped("ZLFS"),
            "ZLU2" => Map.IsTargetFieldMapped("ZLU2"),
            "ZLDQC" => Map.IsTargetFieldMapped("ZLDQC"),
            "ZLDFS" => Map.IsTargetFieldMapped("ZLDFS"),
            "ZLDU2" => Map.IsTargetFieldMapped("ZLDU2"),
            "ACONE" => Map.IsTargetFieldMapped("ACONE"),
            "ASLEEVE" => Map.IsTargetFieldMapped("ASLEEVE"),
            "AGS_SAMPID" => Map.IsTargetFieldMapped("AGS_SAMPID"),
            "AGS_PARID" => Map.IsTargetFieldMapped("AGS_PARID"),
            "LOGGER" => Map.IsTargetFieldMapped("LOGGER"),
            "DESCR" => Map.IsTargetFieldMapped("DESCR"),
            "PARENTGUID" => Map.IsTargetFieldMapped("PARENTGUID"),
            "PENBEG" => Map.IsTargetFieldMapped("PENBEG"),
            "INVZBEG" => Map.IsTargetFieldMapped("INVZBEG"),
            "INVZEND" => Map.IsTargetFieldMapped("INVZEND"),
            "SMPCODE" => Map.IsTargetFieldMapped("SMPCODE"),
            "SAMPTYPE" => Map.IsTargetFieldMapped("SAMPTYPE"),
            "INVLENGTH" => Map.IsTargetFieldMapped("INVLENGTH"),
            "SAMPDIAM" => Map.IsTargetFieldMapped("SAMPDIAM"),
            _ => IsFieldRequired(field)
        };
    }

    /// <summary>
    /// Fields not named here, including INVID and the cone and gas readings, are optional.
    /// </summary>
    public bool IsFieldRequired(string field)
    {
        return field switch
        {
            "RECID" => true,
            "PENETR" => true,
            "INVNAME" => false,
            "TESTTYPE" => false,
            "SAMPROBE" => false,
            "INVPEN" => true,
            "LOGGER" => true,
            "DESCR" => false,
            "PENBEG" => true,
            "INVZBEG" => true,
            "INVZEND" => true,
            "SMPCODE" => false,
            "SAMPTYPE" => false,
            "INVLENGTH" => false,
            "SAMPDIAM" => false,
            "GEODINGUID" => true,
            _ => false
        };
    }

    /// <summary>
    /// Lists the G1SAMPLE fields in order; any other container name gives an empty sequence. INVID
    /// is listed here but has no case in GetFieldTypeFor or GetValue, so both return an empty
    /// string for it.
    /// </summary>
    public IEnumerable<string> GetFieldsFor(string container)
    {
        return container switch
        {
            "G1SAMPLE" => [
                "RECID",
                "INVID",
                "INVZBEG",
                "INVZEND",
                "INVNAME",
                "INVLENGTH",
                "TESTTYPE",
                "SAMPCOND",
                "RETFLUSH",
                "BLOWCOUNT",
                "PENETR",
                "SMPDATE",
                "COMMENTS",
                "SAMPDIAM",
                "SAMPROBE",
                "INVPEN",
                "SAMPBAR",
                "DEPTHWAT",
                "SAMPTEMP",
                "GASPRES",
                "GASFLOW",
                "GEODINGUID",
                "SMPDESCD",
                "CONENMB",
                "ZLQC",
                "ZLFS",
                "ZLU2",
                "ZLDQC",
                "ZLDFS",
                "ZLDU2",
                "ACONE",
                "ASLEEVE",
                "SMPCODE",
                "SAMPTYPE",
                "AGS_SAMPID",
                "AGS_PARID",
                "LOGGER",
                "DESCR",
                "PARENTGUID",
                "PENBEG"
                ],
            _ => Array.Empty<string>()
        };
    }

    /// <summary>
    /// Type names are returned as text; an unknown name gives an empty string.
    /// </summary>
    public string GetFieldTypeFor(string fieldName)
    {
        return fieldName switch
        {
            "RECID" => "System.Int32",
            "SAMPCOND" => "System.String",
            "PENETR" => "System.Double",
            "INVNAME" => "System.String",
            "TESTTYPE" => "System.String",
            "RETFLUSH" => "System.String",
            "BLOWCOUNT" => "System.Double",
            "SMPDATE" => "System.DateTime",
            "COMMENTS" => "System.String",
            "SAMPROBE" => "System.String",
            "INVPEN" => "System.Double",
            "SAMPBAR" => "System.Double",
            "DEPTHWAT" => "System.Double",
            "SAMPTEMP" => "System.Double",
            "GASPRES" => "System.Double",
            "GASFLOW" => "System.Double",
            "SMPDESCD" => "System.String",
            "CONENMB" => "System.String",
            "ZLQC" => "System.Double",
            "ZLFS" => "System.Double",
            "ZLU2" => "System.Double",
            "ZLDQC" => "System.Double",
            "ZLDFS" => "System.Double",
            "ZLDU2" => "System.Double",
            "ACONE" => "System.String",
            "ASLEEVE" => "System.String",
            "AGS_SAMPID" => "System.String",
            "AGS_PARID" => "System.String",
            "LOGGER" => "System.String",
            "DESCR" => "System.String",
            "PARENTGUID" => "System.String",
            "PENBEG" => "System.Double",
            "INVZBEG" => "System.Double",
            "INVZEND" => "System.Double",
            "SMPCODE" => "System.String",
            "SAMPTYPE" => "System.String",
            "INVLENGTH" => "System.Double",
            "SAMPDIAM" => "System.Double",
            "GEODINGUID" => "System.String",
            _ => string.Empty
        };
    }

    /// <summary>
    /// True only when three things hold: the field counts as mapped, ConversionHelper marks it as
    /// convertible, and the project's unit system differs from the target. If the units already
    /// match, nothing is converted. Because IsFieldMapped falls back to IsFieldRequired, a required
    /// but unmapped field can still qualify.
    /// </summary>
    public bool NeedsConversion(string field, Project project, UnitOfMeasurement targetUnits) =>
        IsFieldMapped(field)
        && ConversionHelper.CanFieldBeConverted(field)
        && project.UnitOfMeasurement != targetUnits;

    /// <summary>
    /// Only the fields named below get values; every other G1SAMPLE field, such as COMMENTS or the
    /// cone readings, comes back as an empty string.
    /// </summary>
    public string GetValue(Sample values, string fieldName)
    {
        // Several fields share a source. INVZBEG and PENBEG both come from RecoveryFrom, INVNAME
        // and SMPCODE both from the sample ID, and PENETR and INVPEN both from Penetration, but
        // only PENETR falls back to "0" when penetration is missing. INVZEND, INVLENGTH and INVPEN
        // format whatever value is present, with no default. LOGGER is cut to 20 characters, so a
        // 25-character logger name keeps its first 20.
        return fieldName switch
        {
            "LOGGER" => string.IsNullOrWhiteSpace(values.Logger) ? GetDefaultValue(fieldName) : ConversionHelper.Truncate(values.Logger, LOGGER_MAX_LENGTH), 
            "INVZBEG" => ConversionHelper.ToDoubleString(values.RecoveryFrom), 
            "INVZEND" => ConversionHelper.ToDoubleString(values.RecoveryTo), 
            "PENETR" => !values.Penetration.HasValue ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.Penetration), 
            "INVLENGTH" => ConversionHelper.ToDoubleString(values.RecoveredLength), 
            "INVNAME" => values.ID.Value, 
            "SMPCODE" => values.ID.Value, 
            "SAMPDIAM" => !values.Diameter.HasValue ? GetDefaultValue(fieldName) : ConversionHelper.ToDoubleString(values.Diameter), 
            "TESTTYPE" => GetBestMatchingValueOrDefault(fieldName, values.TestMethod), 
            "SAMPTYPE" => string.IsNullOrWhiteSpace(values.Type) ? GetDefaultValue(fieldName) : values.Type, 
            "PENBEG" => ConversionHelper.ToDoubleString(values.RecoveryFrom), 
            "INVPEN" => ConversionHelper.ToDoubleString(values.Penetration), 
            "GEODINGUID" => GetDefaultValue(fieldName), 
            _ => string.Empty
        };
    }

    /// <summary>
    /// Resolves a free-text test method to a test-type code in three steps and stops at the first
    /// that succeeds.
    /// </summary>
    string GetBestMatchingValueOrDefault(string fieldName, string? value)
    {
        // A blank or missing method goes straight to the default code, LS.
        if (string.IsNullOrWhiteSpace(value))
        {
            return GetDefaultValue(fieldName);
        }

        // An exact entry in the configured TEST_TYPE_G1TESTT table wins over fuzzy matching; the
        // table is read by key, so it must be present in FieldValueLookup.
        if (Map.FieldValueLookup["TEST_TYPE_G1TESTT"].TryGetValue(value, out string? newValue))
        {
            return newValue;
        }

        // With no exact entry, GDMLSampleTestType picks the closest known test type; when it finds
        // none, the result falls back to LS.
        var bestMatch = GDMLSampleTestType.FindBestMatch(value);
        return bestMatch?.Code ?? GetDefaultValue(fieldName);
    }

    /// <summary>
    /// Numeric fields with no value default to "0", TESTTYPE to LS and SAMPTYPE to "-", and
    /// GEODINGUID gets a fresh braced GUID on every call. Anything else comes from
    /// Map.DefaultValues, or an empty string when none is set.
    /// </summary>
    string GetDefaultValue(string fieldName) => fieldName switch
    {
        "PENETR" => "0",
        "INVLENGTH" => "0",
        "SAMPDIAM" => "0",
        "TESTTYPE" => "LS",
        "SAMPTYPE" => "-",
        "GEODINGUID" => ConversionHelper.NewGuidBraceString(),
        _ => Map.DefaultValues.TryGetValue(fieldName, out string? val) ? val : string.Empty
    };
}
