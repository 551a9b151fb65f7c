/*
 * Makes imperial lengths from a count of inches, feet, yards or miles.
 */
namespace Drametix.GeoDin.Importer.Domain.Conversion;

public static class UnitConverter
{
    public static Imperial Inches(double value) => new(value);
    public static Imperial Feet(double value) => new(value * 12);
    public static Imperial Yards(double value) => new(value * 36);
    public static Imperial Miles(double value) => new(value * 63360);
}
