/*
 * Looks up entries from GetAll by exact code, by exact name, or by the name BestMatchFinder picks
 * for free text, and caches each free-text result per input string.
 */
using Drametix.GeoDin.Importer.Domain.Algorithms;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;

public partial record struct GDMLEPSGCode
{
    private static readonly Dictionary<string, GDMLEPSGCode?> cache = new();

    public static GDMLEPSGCode GetByCode(string value)
    {
        // Single throws when no entry, or more than one entry, has this code.
        return GetAll().Single(x => x.Code == value);
    }

    public static GDMLEPSGCode? GetFirstByName(string value)
    {
        // Null when no entry has this name.
        return GetAll().Where(x => x.Name == value).Cast<GDMLEPSGCode?>().FirstOrDefault();
    }

    public static GDMLEPSGCode? FindBestMatch(string value)
    {
        if (value is null) throw new ArgumentNullException(nameof(value));
        // Misses are cached as null too, so a repeated unmatched input skips the search.
        if (cache.ContainsKey(value)) return cache[value];

        var headers = GetAll().Select(x => x.Name).ToArray();
        var bestName = BestMatchFinder.FindBestMatch(value, headers);
        var match = GetAll().Where(x => x.Name == bestName).Cast<GDMLEPSGCode?>().FirstOrDefault();
        cache.Add(value, match);
        return match;
    }
    
    public override string ToString()
    {
        return $"{Code}|{Name}";
    }   
}
