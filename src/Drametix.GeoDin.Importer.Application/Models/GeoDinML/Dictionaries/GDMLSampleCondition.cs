/*
 * Lists the two sample conditions, disturbed and undisturbed, and resolves one from its exact
 * single-letter code.
 */
using System.Linq;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;
public record struct GDMLSampleCondition(string Code, string Name)
{
    public static GDMLSampleCondition Disturbed = new GDMLSampleCondition("D", "disturbed");
    public static GDMLSampleCondition Undisturbed = new GDMLSampleCondition("U", "undisturbed");

    public static IEnumerable<GDMLSampleCondition> GetAll()
    {
        yield return Disturbed;
        yield return Undisturbed;
    }

    public static GDMLSampleCondition GetByCode(string value)
    {
        // Matching is ordinal and case-sensitive, so "d" or any other code throws instead of
        // returning an entry.
        return GetAll().Single(x => x.Code == value);
    }
}
