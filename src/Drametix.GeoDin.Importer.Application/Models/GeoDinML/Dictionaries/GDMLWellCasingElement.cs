/*
 * Holds the fixed list of 65 well casing and installation element kinds, each an exchange code
 * paired with a readable name. GetAll yields the static fields in code order, and GetByCode looks
 * up one entry in that sequence by exact code. Code values are unique only within this type. The
 * code "bt" here is a concrete layer, while the same code means a bucket among sample container
 * kinds, so a code is meaningful only together with the list it is looked up in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;

/// <summary>
/// Value equality on Code and Name means an entry read back from GetByCode equals the static field
/// it came from.
/// </summary>
public record struct GDMLWellCasingElement(string Code, string Name)
{
    /// <summary>
    /// Entries are ordered by ordinal code, from "abh" to "zem". Every code is unique, which
    /// GetByCode relies on.
    /// </summary>
    public static GDMLWellCasingElement Spacer = new("abh", "spacer");
    public static GDMLWellCasingElement CoverCap = new("ak", "cover cap");
    /// <summary>
    /// The six external fill grades differ only in the trailing digit, from "aus1" for 0.7 to 1.4
    /// mm up to "aus6" for 8.0 to 16.0 mm. Each digit must be passed exactly.
    /// </summary>
    public static GDMLWellCasingElement ExternalFill0714Mm = new("aus1", "external fill 0.7 - 1.4 mm");
    public static GDMLWellCasingElement ExternalFill1020Mm = new("aus2", "external fill 1.0 - 2.0 mm");
    public static GDMLWellCasingElement ExternalFill20315Mm = new("aus3", "external fill 2.0 - 3.15 mm");
    public static GDMLWellCasingElement ExternalFill31556Mm = new("aus4", "external fill 3.15 - 5.6 mm");
    public static GDMLWellCasingElement ExternalFill5680Mm = new("aus5", "external fill 5.6 - 8.0 mm");
    public static GDMLWellCasingElement ExternalFill80160Mm = new("aus6", "external fill 8.0 - 16.0 mm");
    public static GDMLWellCasingElement Bail = new("ba", "bail");
    public static GDMLWellCasingElement BottomCap = new("bk", "bottom cap");
    public static GDMLWellCasingElement WellHead = new("brk", "well head");
    public static GDMLWellCasingElement ConcreteLayer = new("bt", "concrete layer");
    public static GDMLWellCasingElement Casing = new("ca", "casing");
    public static GDMLWellCasingElement Coupling = new("cp", "coupling");
    public static GDMLWellCasingElement ConcreteReinforcement = new("crf", "concrete reinforcement");
    public static GDMLWellCasingElement GeothermalProbe = new("erdw", "geothermal probe");
    public static GDMLWellCasingElement GeothermalProbeTip = new("erdwf", "geothermal probe tip");
    public static GDMLWellCasingElement BitterfelderStonewareFilter = new("fib", "bitterfelder stoneware filter");
    public static GDMLWellCasingElement FilterGravel = new("fik", "filter gravel");
    public static GDMLWellCasingElement GluedGravelFilter = new("fiki", "glued gravel filter");
    public static GDMLWellCasingElement GravelPocketFilter = new("fikt", "gravel pocket filter");
    public static GDMLWellCasingElement Filter = new("fil", "filter");
    public static GDMLWellCasingElement FilterPerforated = new("filo", "filter, perforated");
    public static GDMLWellCasingElement FilterWithSludgeCollector = new("firs", "filter with sludge collector");
    public static GDMLWellCasingElement FilterSand = new("fis", "filter sand");
    public static GDMLWellCasingElement FilterWithSlotBridgePerforations = new("fisb", "filter with slot bridge perforations");
    public static GDMLWellCasingElement FilterSlitted = new("fisl", "filter, slitted");
    public static GDMLWellCasingElement WoundFilter = new("fiwi", "wound filter");
    public static GDMLWellCasingElement FilterHorizontalSlits = new("flh", "filter, horizontal slits");
    public static GDMLWellCasingElement FilterNarrowMesh = new("fln", "filter, narrow mesh");
    public static GDMLWellCasingElement FilterWithVerticalSlits = new("flv", "filter, with vertical slits");
    public static GDMLWellCasingElement FilterWideMesh = new("flw", "filter, wide mesh");
    public static GDMLWellCasingElement Groundwater = new("gwc", "groundwater");
    public static GDMLWellCasingElement HydrantCover = new("hcv", "hydrant cover");
    public static GDMLWellCasingElement Inclinometer = new("inc", "inclinometer");
    /// <summary>
    /// The plain internal fill uses "ins" without a digit. Because matching is exact, "ins" returns
    /// this entry and never one of the graded "ins1" to "ins6" entries that follow.
    /// </summary>
    public static GDMLWellCasingElement InternalFill = new("ins", "internal fill");
    public static GDMLWellCasingElement InternalFill0714Mm = new("ins1", "internal fill 0.7 - 1.4 mm");
    public static GDMLWellCasingElement InternalFill1020Mm = new("ins2", "internal fill 1.0 - 2.0 mm");
    public static GDMLWellCasingElement InternalFill20315Mm = new("ins3", "internal fill 2.0 - 3.15 mm");
    public static GDMLWellCasingElement InternalFill31556Mm = new("ins4", "internal fill 3.15 - 5.6 mm");
    public static GDMLWellCasingElement InternalFill5680Mm = new("ins5", "internal fill 5.6 - 8.0 mm");
    public static GDMLWellCasingElement InternalFill80160Mm = new("ins6", "internal fill 8.0 - 16.0 mm");
    public static GDMLWellCasingElement Cone = new("kon", "cone");
    public static GDMLWellCasingElement Logger = new("mg", "logger");
    public static GDMLWellCasingElement Packer = new("pak", "packer");
    public static GDMLWellCasingElement ProtectiveCasing = new("pca", "protective casing");
    public static GDMLWellCasingElement ProtectiveCollar = new("pco", "protective collar");
    public static GDMLWellCasingElement Piezometer = new("pie", "piezometer");
    /// <summary>
    /// "pu" is the underwater pump and "pu1" the general pump. Exact matching keeps the two apart
    /// even though one code is a prefix of the other.
    /// </summary>
    public static GDMLWellCasingElement UnderwaterPump = new("pu", "underwater pump");
    public static GDMLWellCasingElement Pump = new("pu1", "pump");
    /// <summary>
    /// The name contains a comma, so any consumer that splits names on commas would break it apart;
    /// the code "roto" carries no such separator.
    /// </summary>
    public static GDMLWellCasingElement CasingTorpedoed = new("roto", "casing, torpedoed");
    public static GDMLWellCasingElement SebaEndCap = new("sak", "SEBA end cap");
    public static GDMLWellCasingElement Shoe = new("sh", "shoe");
    public static GDMLWellCasingElement Standpipe = new("sp", "standpipe");
    public static GDMLWellCasingElement StandpipeCap = new("spc", "standpipe cap");
    public static GDMLWellCasingElement Tip = new("spi", "tip");
    public static GDMLWellCasingElement BarrierPipe = new("spr", "barrier pipe");
    public static GDMLWellCasingElement RiserPipe = new("stl", "riser pipe");
    public static GDMLWellCasingElement SumpPipe = new("sur", "sump pipe");
    public static GDMLWellCasingElement TemporaryCasing = new("tca", "temporary casing");
    public static GDMLWellCasingElement TelescopingSleeve = new("ts", "telescoping sleeve");
    public static GDMLWellCasingElement ConnectionPipe = new("ueb", "connection pipe");
    public static GDMLWellCasingElement VibratingStringPiezometer = new("vsp", "vibrating string piezometer");
    public static GDMLWellCasingElement WaterStruck = new("ws", "water struck");
    public static GDMLWellCasingElement CementationPipe = new("zem", "cementation pipe");

    /// <summary>
    /// Lazily yields every entry in declared order on each enumeration. An element declared above
    /// but left out of these yields could not be found by GetByCode.
    /// </summary>
    public static IEnumerable<GDMLWellCasingElement> GetAll()
    {
        // The yield order follows the field order, so listing all elements gives them sorted by
        // code.
        yield return Spacer;
        yield return CoverCap;
        yield return ExternalFill0714Mm;
        yield return ExternalFill1020Mm;
        yield return ExternalFill20315Mm;
        yield return ExternalFill31556Mm;
        yield return ExternalFill5680Mm;
        yield return ExternalFill80160Mm;
        yield return Bail;
        yield return BottomCap;
        yield return WellHead;
        yield return ConcreteLayer;
        yield return Casing;
        yield return Coupling;
        yield return ConcreteReinforcement;
        yield return GeothermalProbe;
        yield return GeothermalProbeTip;
        yield return BitterfelderStonewareFilter;
        yield return FilterGravel;
        yield return GluedGravelFilter;
        yield return GravelPocketFilter;
        yield return Filter;
        yield return FilterPerforated;
        yield return FilterWithSludgeCollector;
        yield return FilterSand;
        yield return FilterWithSlotBridgePerforations;
        yield return FilterSlitted;
        yield return WoundFilter;
        yield return FilterHorizontalSlits;
        yield return FilterNarrowMesh;
        yield return FilterWithVerticalSlits;
        yield return FilterWideMesh;
        yield return Groundwater;
        yield return HydrantCover;
        yield return Inclinometer;
        yield return InternalFill;
        yield return InternalFill0714Mm;
        yield return InternalFill1020Mm;
        yield return InternalFill20315Mm;
        yield return InternalFill31556Mm;
        yield return InternalFill5680Mm;
        yield return InternalFill80160Mm;
        yield return Cone;
        yield return Logger;
        yield return Packer;
        yield return ProtectiveCasing;
        yield return ProtectiveCollar;
        yield return Piezometer;
        yield return UnderwaterPump;
        yield return Pump;
        yield return CasingTorpedoed;
        yield return SebaEndCap;
        yield return Shoe;
        yield return Standpipe;
        yield return StandpipeCap;
        yield return Tip;
        yield return BarrierPipe;
        yield return RiserPipe;
        yield return SumpPipe;
        yield return TemporaryCasing;
        yield return TelescopingSleeve;
        yield return ConnectionPipe;
        yield return VibratingStringPiezometer;
        yield return WaterStruck;
        yield return CementationPipe;
    }

    /// <summary>
    /// Ordinal, case-sensitive comparison followed by Single, which reads all 65 entries to confirm
    /// there is only one match. "fil" returns Filter, and "filo" returns the perforated filter
    /// rather than Filter. An unknown code, a code with different casing, surrounding spaces or
    /// null throws InvalidOperationException, so callers that accept free input must check it
    /// against GetAll first or handle the exception.
    /// </summary>
    public static GDMLWellCasingElement GetByCode(string value) => GetAll().Single(x => x.Code == value);
}
