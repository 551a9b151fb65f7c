/*
 * The fixed catalogue of layer description properties, each with a byte ID and a display name,
 * held in static fields and listed by GetAll. As a record struct, two values are equal only when
 * both ID and Name match, and the HashSet lookups in GDMLGroundTypeProperties depend on this.
 * ToString gives the name followed by the ID in brackets, for example "Colour (7)".
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML;

public record struct GDMLProperty(byte ID, string Name)
{
    /// <summary>
    /// Yields the properties lazily in ascending ID order, each time the result is enumerated. The
    /// static fields it reads are initialised before first use, so it does not matter that they are
    /// declared after this method. A new field must also be added here to appear in the list.
    /// </summary>
    public static IEnumerable<GDMLProperty> GetAll()
    {
        yield return PrincipalSoilType;
        yield return ParticleType;
        yield return SecondarySoilType;
        yield return UndrainedShearStrength;
        yield return Discontinuities;
        yield return Bedding;
        yield return Colour;
        yield return MinorConstituents;
        yield return Stratification;
        yield return Odour;
        yield return RelativeDensity;
        yield return ParticleShape;
        yield return PrincipalRockType;
        yield return Cementation;
        yield return Plasticity;
        yield return Grading;
        yield return RockStrength;
        yield return RockWeathering;
        yield return RockStructure;
        yield return FiberContent;
        yield return AshContent;
        yield return Acidity;
        yield return Absorbency;
        yield return BotanicalComposition;
        yield return GroupSymbol;
        yield return AdditionalSoilCharacteristics;
        yield return Remark;
        yield return AGSDescriptionReference;
    }

    public override string ToString()
        => $"{Name} ({ID})";

    /// <summary>
    /// IDs are not contiguous: 12, 16, 19, 23 and 32 to 41 are unused, and AGSDescriptionReference
    /// uses 42. A byte limits IDs to 255, and nothing here checks that IDs are unique, so a new
    /// entry needs a value that is not yet taken.
    /// </summary>
    public static readonly GDMLProperty PrincipalSoilType = new(1, "Principal Soil Type");
    public static readonly GDMLProperty ParticleType = new(2, "Particle Type");
    public static readonly GDMLProperty SecondarySoilType = new(3, "Secondary Soil Type");
    public static readonly GDMLProperty UndrainedShearStrength = new(4, "Undrained Shear Strength");
    public static readonly GDMLProperty Discontinuities = new(5, "Discontinuities");
    public static readonly GDMLProperty Bedding = new(6, "Bedding");
    public static readonly GDMLProperty Colour = new(7, "Colour");
    public static readonly GDMLProperty MinorConstituents = new(8, "Minor Constituents");
    public static readonly GDMLProperty Stratification = new(9, "Stratification");
    public static readonly GDMLProperty Odour = new(10, "Odour");
    public static readonly GDMLProperty RelativeDensity = new(11, "Relative Density");
    public static readonly GDMLProperty ParticleShape = new(13, "Particle Shape");
    public static readonly GDMLProperty PrincipalRockType = new(14, "Principal Rock Type");
    public static readonly GDMLProperty Cementation = new(15, "Cementation");
    public static readonly GDMLProperty Plasticity = new(17, "Plasticity");
    public static readonly GDMLProperty Grading = new(18, "Grading");
    public static readonly GDMLProperty RockStrength = new(20, "Rock Strength");
    public static readonly GDMLProperty RockWeathering = new(21, "Rock Weathering");
    public static readonly GDMLProperty RockStructure = new(22, "Rock Structure");
    public static readonly GDMLProperty FiberContent = new(24, "Fiber Content");
    public static readonly GDMLProperty AshContent = new(25, "Ash Content");
    public static readonly GDMLProperty Acidity = new(26, "Acidity");
    public static readonly GDMLProperty Absorbency = new(27, "Absorbency");
    public static readonly GDMLProperty BotanicalComposition = new(28, "Botanical Composition");
    public static readonly GDMLProperty GroupSymbol = new(29, "GroupSymbol");
    public static readonly GDMLProperty AdditionalSoilCharacteristics = new(30, "Additional soil characteristics");
    public static readonly GDMLProperty Remark = new(31, "Remark");
    public static readonly GDMLProperty AGSDescriptionReference = new(42, "AGS description reference");
}
