/*
 * A coordinate reference system as the source gives it: its EPSG code (0 when none is known) and
 * the source's text for it.
 */
namespace Drametix.GeoDin.Importer.Domain.ValueObjects;

public readonly record struct EPSG(uint Value, string Description);
