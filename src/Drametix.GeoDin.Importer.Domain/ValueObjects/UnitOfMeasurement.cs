/*
 * The unit system of a project's values. GINT names the target of a gINT import, whose values
 * GeoDinML holds in metric units, so it equals Metric.
 */
namespace Drametix.GeoDin.Importer.Domain.ValueObjects;

public enum UnitOfMeasurement
{
    Metric,
    Imperial,
    GINT = Metric
}
