/*
 * A length in imperial units, held in inches.
 */
namespace Drametix.GeoDin.Importer.Domain.Conversion;

public readonly record struct Imperial(double Inches)
{
    public const double MetersPerInch = 0.0254;

    public Metric ToMetric() => new(Inches * MetersPerInch);
}
