/*
 * Holds a coordinate reference code and its name, and joins them with a space into a fuzzy-match
 * text.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;
public partial record struct GDMLEPSGCode : IEquatable<GDMLEPSGCode>
{
    internal static string ToMatchText(GDMLEPSGCode item)
    {
        return item.Code + " " + item.Name;
    }
}
