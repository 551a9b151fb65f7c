/*
 * Defines the backfill material dictionary as value records of a short code and a readable name,
 * with one static instance per material. GetAll hands back those instances in a fixed order, and
 * GetByCode scans that sequence to turn an imported code into its entry. Every instance must
 * therefore also be yielded by GetAll to be found by code.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;

/// <summary>
/// As a record struct, two entries with the same Code and Name compare equal by value, so a result
/// of GetByCode equals the matching static instance.
/// </summary>
public record struct GDMLBackFillType(string Code, string Name)
{
    /// <summary>
    /// Codes are compared case-sensitively, so letter case is part of the code: "C" is clay and
    /// "Cm" is cement, while "c" matches nothing.
    /// </summary>
    public static GDMLBackFillType Bentonite = new("B", "bentonite");
    public static GDMLBackFillType Clay = new("C", "clay");
    public static GDMLBackFillType CementGrout = new("Cg", "cement grout");
    public static GDMLBackFillType Cement = new("Cm", "cement");
    public static GDMLBackFillType Gravel = new("G", "gravel");
    public static GDMLBackFillType NaturalSpoil = new("N", "natural spoil");
    public static GDMLBackFillType Sand = new("S", "sand");
    public static GDMLBackFillType UnknownBackfill = new("U", "unknown backfill");
    public static GDMLBackFillType NoBackfill = new("X", "no backfill");
    public static GDMLBackFillType Compactonit = new("ac", "compactonit");
    public static GDMLBackFillType GravelCover = new("as", "gravel cover");
    public static GDMLBackFillType NaturalSpoilAndFilterGravel = new("bf", "natural spoil and filter gravel");
    public static GDMLBackFillType NaturalSpoilCohesive = new("bgb", "natural spoil, cohesive");
    public static GDMLBackFillType WellHouse = new("brs", "well house");
    public static GDMLBackFillType NaturalSpoilSandy = new("bs", "natural spoil, sandy");
    public static GDMLBackFillType Concrete = new("con", "concrete");
    public static GDMLBackFillType FilterGravel = new("fik", "filter gravel");
    public static GDMLBackFillType FilterSand = new("fis", "filter sand");
    public static GDMLBackFillType FillMaterial = new("fuf", "fill material");
    public static GDMLBackFillType GravelFill = new("fuk", "gravel fill");
    public static GDMLBackFillType FillingSand = new("fus", "filling sand");
    public static GDMLBackFillType CounterFilter = new("gf", "counter filter");
    public static GDMLBackFillType GravelSand = new("gs", "gravel sand");
    public static GDMLBackFillType PowderBentonite = new("pb", "powder bentonite");
    public static GDMLBackFillType ClayPellets = new("tg", "clay pellets");
    public static GDMLBackFillType ClayBalls = new("tk", "clay balls");
    public static GDMLBackFillType RawClay = new("tr", "raw clay");
    public static GDMLBackFillType ClaySeal = new("ts", "clay seal");

    /// <summary>
    /// Lazy iterator: nothing runs until the sequence is enumerated, and each enumeration walks the
    /// list again from the start, reading the static fields at that moment.
    /// </summary>
    public static IEnumerable<GDMLBackFillType> GetAll()
    {
        yield return Bentonite;
        yield return Clay;
        yield return CementGrout;
        yield return Cement;
        yield return Gravel;
        yield return NaturalSpoil;
        yield return Sand;
        yield return UnknownBackfill;
        yield return NoBackfill;
        yield return Compactonit;
        yield return GravelCover;
        yield return NaturalSpoilAndFilterGravel;
        yield return NaturalSpoilCohesive;
        yield return WellHouse;
        yield return NaturalSpoilSandy;
        yield return Concrete;
        yield return FilterGravel;
        yield return FilterSand;
        yield return FillMaterial;
        yield return GravelFill;
        yield return FillingSand;
        yield return CounterFilter;
        yield return GravelSand;
        yield return PowderBentonite;
        yield return ClayPellets;
        yield return ClayBalls;
        yield return RawClay;
        yield return ClaySeal;
    }

    /// <summary>
    /// Single with == compares strings ordinally and always examines the whole sequence. A code
    /// found exactly once returns its entry; for example, "fik" gives filter gravel. An unknown
    /// code, null, or a code shared by two entries throws InvalidOperationException.
    /// </summary>
    public static GDMLBackFillType GetByCode(string value) =>
        GetAll().Single(x => x.Code == value);
}
