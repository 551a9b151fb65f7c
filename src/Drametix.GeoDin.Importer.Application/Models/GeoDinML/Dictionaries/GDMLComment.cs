/*
 * Holds the codes for field log remarks as value records of a code and a name, with one static
 * instance per remark. GetAll lists them in a fixed order and GetByCode searches that list, so a
 * remark left out of GetAll can never be looked up.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;

public record struct GDMLComment(string Code, string Name)
{
    public static GDMLComment ConeDamaged = new("cd", "cone damaged");
    public static GDMLComment ConeReplaced = new("cr", "cone replaced");
    public static GDMLComment EndOfBorehole = new("eob", "end of borehole");
    public static GDMLComment FinalPenetration = new("fp", "final penetration");
    public static GDMLComment NoPenetration = new("np", "no penetration");
    public static GDMLComment NoRecovery = new("nr", "no recovery");
    public static GDMLComment SamplePushedUsingDrillString = new("push", "sample pushed using drill string");
    public static GDMLComment Refusal = new("rf", "refusal");
    public static GDMLComment SampleSavedInTube = new("save", "sample saved in tube");
    public static GDMLComment SampleSealedInTube = new("st", "sample sealed in tube");
    public static GDMLComment SampleTubeDamaged = new("td", "sample tube damaged");
    public static GDMLComment WeightOfHammer = new("woh", "weight of hammer");

    /// <summary>
    /// Re-runs from the first entry on every enumeration, and the order here is the order callers
    /// receive.
    /// </summary>
    public static IEnumerable<GDMLComment> GetAll()
    {
        yield return ConeDamaged;
        yield return ConeReplaced;
        yield return EndOfBorehole;
        yield return FinalPenetration;
        yield return NoPenetration;
        yield return NoRecovery;
        yield return SamplePushedUsingDrillString;
        yield return Refusal;
        yield return SampleSavedInTube;
        yield return SampleSealedInTube;
        yield return SampleTubeDamaged;
        yield return WeightOfHammer;
    }

    /// <summary>
    /// Requires an exact, case-sensitive match on Code: "woh" returns weight of hammer, while "WOH"
    /// or an absent code throws InvalidOperationException.
    /// </summary>
    public static GDMLComment GetByCode(string value) =>
        GetAll().Single(x => x.Code == value);
}
