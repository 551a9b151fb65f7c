/*
 * Pairs a layer's ground type with an optional property and material; Empty is NoDescription with
 * both of them null.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML;

public record struct GDMLLayerInfo(GDMLGroundType GDMLGroundType, GDMLProperty? GDMLProperty, GDMLGroundMaterial? GDMLGroundMaterial)
{
    public static GDMLLayerInfo Empty { get; } = new(GDMLGroundType.NoDescription, null, null);

    public override string ToString()
        => GDMLGroundType.Name ?? "";
}
