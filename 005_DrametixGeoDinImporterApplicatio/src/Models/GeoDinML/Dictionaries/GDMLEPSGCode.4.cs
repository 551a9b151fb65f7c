/*
 * Holds a coordinate reference code and its name, and joins them with a space into a fuzzy-match
 * text.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;
public partial struct GDMLEPSGCode : IEquatable<GDMLEPSGCode>
{
    public string Code { get; set; }
    public string Name { get; set; }

    internal static string ToMatchText(GDMLEPSGCode item)
    {
        return item.Code + " " + item.Name;
    }
}
