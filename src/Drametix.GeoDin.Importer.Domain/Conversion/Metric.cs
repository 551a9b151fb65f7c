/*
 * A length in metric units, held in meters and given in any metric unit.
 */
namespace Drametix.GeoDin.Importer.Domain.Conversion;

public readonly record struct Metric(double Meters)
{
    public double ToMillimeters() => Meters * 1000;
    public double ToCentimeters() => Meters * 100;
    public double ToDecimeters() => Meters * 10;
    public double ToMeters() => Meters;
    public double ToDecameters() => Meters / 10;
    public double ToHectometers() => Meters / 100;
    public double ToKilometers() => Meters / 1000;
}
