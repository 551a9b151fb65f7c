/*
 * Picks the candidate closest to a free text. Each candidate scores the mean of two measures,
 * both case-insensitive: the share of the text's words found among the candidate's words, and the
 * edit-distance similarity of the whole strings. The best score wins, the first on a tie; below
 * MinimumScore nothing is close enough.
 */
namespace Drametix.GeoDin.Importer.Domain.Algorithms;

public static class BestMatchFinder
{
    public const double MinimumScore = 0.5;

    public static string? FindBestMatch(string text, IEnumerable<string> candidates)
    {
        var words = Words(text);
        var lowerText = text.ToLowerInvariant();
        string? best = null;
        var bestScore = MinimumScore;
        foreach (var candidate in candidates)
        {
            var candidateWords = Words(candidate);
            var shared = words.Length == 0 ? 0 : words.Count(candidateWords.Contains) / (double)words.Length;
            var score = (shared + Similarity(lowerText, candidate.ToLowerInvariant())) / 2;
            if (score > bestScore || (score == bestScore && best is null))
            {
                best = candidate;
                bestScore = score;
            }
        }
        return best;
    }

    private static string[] Words(string value) =>
        value.ToLowerInvariant().Split(value.Where(c => !char.IsLetterOrDigit(c)).Distinct().ToArray(), StringSplitOptions.RemoveEmptyEntries);

    private static double Similarity(string a, string b)
    {
        var length = Math.Max(a.Length, b.Length);
        return length == 0 ? 1 : 1 - (double)Distance(a, b) / length;
    }

    private static int Distance(string a, string b)
    {
        var previous = Enumerable.Range(0, b.Length + 1).ToArray();
        var current = new int[b.Length + 1];
        for (var i = 1; i <= a.Length; i++)
        {
            current[0] = i;
            for (var j = 1; j <= b.Length; j++)
            {
                var cost = a[i - 1] == b[j - 1] ? 0 : 1;
                current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
            }
            (previous, current) = (current, previous);
        }
        return previous[b.Length];
    }
}
