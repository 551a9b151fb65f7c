/*
 * Converts and formats source field values for import. A field name picks both an imperial and a
 * metric unit, so a number is read in its imperial unit, turned into a metric value by the domain
 * converters and returned in that field's metric unit. Other helpers turn raw values, which may
 * arrive as JSON elements, into doubles or dates, and format numbers, dates and GUIDs as
 * invariant-culture strings.
 */
using System.Globalization;
using System.Text.Json;
using Drametix.GeoDin.Importer.Domain.Conversion;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Application.Services;

public static class ConversionHelper
{
    public const string METER = "m";
    public const string MILLIMETER = "mm";
    public const string CENTIMETER = "cm";
    public const string FOOT = "ft";
    public const string INCH = "inch";
    public const string DECIMETER = "dm";
    public const string DECAMETER = "dam";
    public const string HECTOMETER = "hm";
    public const string KILOMETER = "km";
    public const string YARD = "yard";
    public const string MILE = "mile";

    /// <summary>
    /// Only these fields have an imperial unit. ConvertToMetricValue throws
    /// ArgumentOutOfRangeException for any other field, including XCOORD, YCOORD and INVPEN, which
    /// have only a metric unit, so check this first.
    /// </summary>
    public static bool CanFieldBeConverted(string field)
    {
        return field switch
        {
            "ZCOORDE" => true,
            "ZCOORDB" => true,
            "BORDIAMETR" => true,
            "STATWLEVEL" => true,
            "IWATERL" => true,
            "LAWATERL" => true,
            "PENETR" => true,
            "PENBEG" => true,
            "INVZBEG" => true,
            "INVZEND" => true,
            "INVLENGTH" => true,
            "SAMPDIAM" => true,
            _ => false
        };
    }

    public static string GetMetricUnit(string field)
    {
        return field switch
        {
            "XCOORD" => METER,
            "YCOORD" => METER,
            "ZCOORDE" => METER,
            "ZCOORDB" => METER,
            "BORDIAMETR" => MILLIMETER,
            "STATWLEVEL" => METER,
            "IWATERL" => METER,
            "LAWATERL" => METER,
            "PENETR" => CENTIMETER,
            "INVPEN" => METER,
            "PENBEG" => METER,
            "INVZBEG" => METER,
            "INVZEND" => METER,
            "INVLENGTH" => CENTIMETER,
            "SAMPDIAM" => MILLIMETER,
            _ => string.Empty
        };
    }

    public static string GetImperialUnit(string field)
    {
        return field switch
        {
            "ZCOORDE" => FOOT,
            "ZCOORDB" => FOOT,
            "BORDIAMETR" => INCH,
            "STATWLEVEL" => FOOT,
            "IWATERL" => FOOT,
            "LAWATERL" => FOOT,
            "PENETR" => INCH,
            "PENBEG" => FOOT,
            "INVZBEG" => FOOT,
            "INVZEND" => FOOT,
            "INVLENGTH" => INCH,
            "SAMPDIAM" => INCH,
            _ => string.Empty
        };
    }

    public static Imperial GetImperialValue(string fieldName, double value)
    {
        return GetImperialUnit(fieldName) switch
        {
            INCH => UnitConverter.Inches(value),
            FOOT => UnitConverter.Feet(value),
            YARD => UnitConverter.Yards(value),
            MILE => UnitConverter.Miles(value),
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    public static double GetMetricValue(string fieldName, Metric value)
    {
        return GetMetricUnit(fieldName) switch
        {
            MILLIMETER => value.ToMillimeters(),
            CENTIMETER => value.ToCentimeters(),
            DECIMETER => value.ToDecimeters(),
            METER => value.ToMeters(),
            DECAMETER => value.ToDecameters(),
            HECTOMETER => value.ToHectometers(),
            KILOMETER => value.ToKilometers(),
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// The same field name drives both steps, so the units line up: PENETR is read as inches and
    /// returned in centimetres, and SAMPDIAM is read as inches and returned in millimetres.
    /// </summary>
    public static double ConvertToMetricValue(string fieldName, double value)
    {
        var imperial = GetImperialValue(fieldName, value);
        return GetMetricValue(fieldName, imperial.ToMetric());
    }

    public static DateTime? ConvertToDateTimeOrNull(object? value)
    {
        // A JsonElement is first deserialized from its raw text into the target type, so it
        // converts the same way as an already boxed value.
        if (value is JsonElement element) value = ToObject<DateTime?>(element);
        return value != null ? Convert.ToDateTime(value) : null;
    }

    public static double ConvertToDouble(object? value)
    {
        if (value is JsonElement element) value = ToObject<double?>(element);
        // A null input becomes 0 rather than an error, and the invariant culture parses a string
        // such as "2.5" with a dot whatever the machine culture.
        return Convert.ToDouble(value ?? 0, CultureInfo.InvariantCulture);
    }

    public static double? ConvertToDoubleOrNull(object? value)
    {
        if (value is JsonElement element) value = ToObject<double?>(element);
        // Unlike ConvertToDouble, null stays null, so a missing value can be told apart from zero.
        return value != null ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : null;
    }

    public static T ToObject<T>(JsonElement element)
    {
        var json = element.GetRawText();
        return JsonSerializer.Deserialize<T>(json);
    }

    public static string ToDoubleString(double? value)
    {
        // A null value is written as "0".
        return ToDoubleString(value ?? 0);
    }

    public static string ToDoubleString(double value)
    {
        // Rounds to two decimals before formatting, so 3.14159 becomes "3.14".
        return Math.Round(value, 2).ToString(CultureInfo.InvariantCulture);
    }

    public static string ToDateString(DateTime? value)
    {
        // A missing date becomes an empty string rather than a default date.
        return value.HasValue ? ToDateString(value.Value) : string.Empty;
    }

    public static string ToDateString(DateTime value)
    {
        return value.ToString(CultureInfo.InvariantCulture);
    }

    public static string NewGuidBraceString()
    {
        return ToBracesString(Guid.NewGuid());
    }

    public static string ToBracesString(Guid value)
    {
        // The "B" format wraps the hyphenated hex digits in braces.
        return value.ToString("B");
    }

    public static string Truncate(this string value, uint totalLength = 15)
    {
        // A string at or under the limit comes back unchanged; a 20-character one keeps its first
        // 15 characters with the default limit.
        return (value.Length <= totalLength) ? value : value[0..(int)totalLength];
    }
}
