/*
 * One row of a mapping's ground-type lookup: a source material graphic and description, and the
 * target dictionary, ground type and soil code that a layer with both gets.
 */
namespace Drametix.GeoDin.Importer.Domain.ValueObjects;

public record GroundTypeLookupInfo
{
    public string SourceMaterialGraphic { get; init; } = string.Empty;
    public string SourceMaterialDescription { get; init; } = string.Empty;
    public string? TargetDictionary { get; init; }
    public string? TargetGroundTypeID { get; init; }
    public string TargetSoilCode { get; init; } = string.Empty;
}
