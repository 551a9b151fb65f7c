/*
 * Defines the fixed set of investigation methods as code and name pairs, and resolves one either
 * by its exact code or by the closest fit to free text. GetAll yields the static entries in a
 * fixed order, and both lookups walk that sequence. The fuzzy lookup turns every entry into a
 * match text of code plus name and hands those texts to the shared best-match finder. It then maps
 * the text the finder picks back to its entry. Equality is the record struct's own, so two entries
 * are equal when both code and name are equal.
 */
using System.Linq;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;
/// <summary>
/// Code is the key GetByCode compares against, and Code and Name together form the text
/// FindBestMatch matches on.
/// </summary>
public record struct GDMLInvestigationMethod(string Code, string Name)
{
    /// <summary>
    /// GetAll reads each static entry every time it is enumerated, so it always reflects the
    /// fields' current values. A new entry must also be yielded from GetAll, or neither lookup will
    /// find it.
    /// </summary>
    public static GDMLInvestigationMethod AugerDrilling = new GDMLInvestigationMethod("ad", "auger drilling");
    public static GDMLInvestigationMethod BoxCoreSamplingAndTesting = new GDMLInvestigationMethod("bc", "box core sampling and testing");
    public static GDMLInvestigationMethod BoxCoreSampling = new GDMLInvestigationMethod("bcs", "box core sampling");
    public static GDMLInvestigationMethod BallPenetrationTesting = new GDMLInvestigationMethod("bpt", "ball penetration testing");
    public static GDMLInvestigationMethod ConePenetrationTesting = new GDMLInvestigationMethod("cpt", "cone penetration testing");
    public static GDMLInvestigationMethod RotaryBoreholeDrillingAndSampling = new GDMLInvestigationMethod("ds", "rotary borehole drilling and sampling");
    public static GDMLInvestigationMethod RotaryBoreholeDrillingSamplingAndTesting = new GDMLInvestigationMethod("dst", "rotary borehole drilling, sampling and testing");
    public static GDMLInvestigationMethod RotaryBoreholeDrillingAndTesting = new GDMLInvestigationMethod("dt", "rotary borehole drilling and testing");
    public static GDMLInvestigationMethod DrametixLargePistonCoreSampling = new GDMLInvestigationMethod("fpcs", "Drametix large piston core sampling");
    public static GDMLInvestigationMethod GravityCoreSamplingAndTesting = new GDMLInvestigationMethod("gc", "gravity core sampling and testing");
    public static GDMLInvestigationMethod GravityCoreSampling = new GDMLInvestigationMethod("gcs", "gravity core sampling");
    public static GDMLInvestigationMethod GroundModel = new GDMLInvestigationMethod("gm", "ground model");
    public static GDMLInvestigationMethod GrabSamplingAndTesting = new GDMLInvestigationMethod("gs", "grab sampling and testing");
    public static GDMLInvestigationMethod GrabSampling = new GDMLInvestigationMethod("gss", "grab sampling");
    public static GDMLInvestigationMethod JumboPistonCoreSampling = new GDMLInvestigationMethod("jpc", "Jumbo piston core sampling");
    public static GDMLInvestigationMethod LargeDiameterPistonCoreSamplingAndTesting = new GDMLInvestigationMethod("ldpc", "large diameter piston core sampling and testing");
    public static GDMLInvestigationMethod MostapSamplingAndTesting = new GDMLInvestigationMethod("mostap", "MOSTAP sampling and testing");
    public static GDMLInvestigationMethod PilotBorehole = new GDMLInvestigationMethod("pb", "pilot borehole");
    public static GDMLInvestigationMethod PistonCoreSamplingAndTesting = new GDMLInvestigationMethod("pc", "piston core sampling and testing");
    public static GDMLInvestigationMethod PistonCoreSampling = new GDMLInvestigationMethod("pcs", "piston core sampling");
    public static GDMLInvestigationMethod PercussionBoreholeDrillingSamplingAndTesting = new GDMLInvestigationMethod("pdst", "percussion borehole drilling, sampling and testing");
    public static GDMLInvestigationMethod PoreWaterPressureDissipationTest = new GDMLInvestigationMethod("ppdt", "Pore water pressure dissipation test");
    public static GDMLInvestigationMethod PushSamplingAndTesting = new GDMLInvestigationMethod("ps", "push sampling and testing");
    public static GDMLInvestigationMethod PushSampling = new GDMLInvestigationMethod("pss", "push sampling");
    public static GDMLInvestigationMethod SeismicConePenetrationTest = new GDMLInvestigationMethod("scpt", "Seismic cone penetration test");
    public static GDMLInvestigationMethod SmartsurfSamplingAndTesting = new GDMLInvestigationMethod("sms", "SMARTSURF sampling and testing");
    public static GDMLInvestigationMethod StandardPenetrationTesting = new GDMLInvestigationMethod("spt", "standard penetration testing");
    public static GDMLInvestigationMethod SearobinSamplingAndTesting = new GDMLInvestigationMethod("sr", "Searobin sampling and testing");
    public static GDMLInvestigationMethod SeabedRockCoringAndTesting = new GDMLInvestigationMethod("src", "seabed rock coring and testing");
    public static GDMLInvestigationMethod StacorSamplingAndTesting = new GDMLInvestigationMethod("stacor", "STACOR sampling and testing");
    public static GDMLInvestigationMethod StacorSampling = new GDMLInvestigationMethod("stacors", "STACOR sampling");
    public static GDMLInvestigationMethod BarPenetrationTesting = new GDMLInvestigationMethod("tb", "T-bar penetration testing");
    public static GDMLInvestigationMethod VibrocoreSampling = new GDMLInvestigationMethod("vbs", "Vibrocore sampling");
    public static GDMLInvestigationMethod VibrocoreSamplingAndTesting = new GDMLInvestigationMethod("vc", "Vibrocore sampling and testing");
    public static GDMLInvestigationMethod InSituVaneShearTesting = new GDMLInvestigationMethod("vst", "in-situ vane shear testing");

    /// <summary>
    /// Yields entries lazily in declaration order. That order is the candidate order given to the
    /// best-match finder, and FirstOrDefault returns the earlier entry if two entries ever share a
    /// match text.
    /// </summary>
    public static IEnumerable<GDMLInvestigationMethod> GetAll()
    {
        yield return AugerDrilling;
        yield return BoxCoreSamplingAndTesting;
        yield return BoxCoreSampling;
        yield return BallPenetrationTesting;
        yield return ConePenetrationTesting;
        yield return RotaryBoreholeDrillingAndSampling;
        yield return RotaryBoreholeDrillingSamplingAndTesting;
        yield return RotaryBoreholeDrillingAndTesting;
        yield return DrametixLargePistonCoreSampling;
        yield return GravityCoreSamplingAndTesting;
        yield return GravityCoreSampling;
        yield return GroundModel;
        yield return GrabSamplingAndTesting;
        yield return GrabSampling;
        yield return JumboPistonCoreSampling;
        yield return LargeDiameterPistonCoreSamplingAndTesting;
        yield return MostapSamplingAndTesting;
        yield return PilotBorehole;
        yield return PistonCoreSamplingAndTesting;
        yield return PistonCoreSampling;
        yield return PercussionBoreholeDrillingSamplingAndTesting;
        yield return PoreWaterPressureDissipationTest;
        yield return PushSamplingAndTesting;
        yield return PushSampling;
        yield return SeismicConePenetrationTest;
        yield return SmartsurfSamplingAndTesting;
        yield return StandardPenetrationTesting;
        yield return SearobinSamplingAndTesting;
        yield return SeabedRockCoringAndTesting;
        yield return StacorSamplingAndTesting;
        yield return StacorSampling;
        yield return BarPenetrationTesting;
        yield return VibrocoreSampling;
        yield return VibrocoreSamplingAndTesting;
        yield return InSituVaneShearTesting;
    }

    public static GDMLInvestigationMethod GetByCode(string value)
    {
        // Single compares codes with ordinal, case-sensitive equality and throws
        // InvalidOperationException when no entry matches or more than one does. For example,
        // "cpt" returns ConePenetrationTest, while "CPT" or an unknown code throws. Codes such as
        // "gc" and "gcs" differ only by a suffix, so only exact equality tells them apart.
        return GetAll().Single(x => x.Code == value);
    }

    public static GDMLInvestigationMethod? FindBestMatch(string value)
    {
        // Null is rejected before any lookup, and an empty string is passed on to the finder
        // unchanged.
        if (value == null) throw new ArgumentNullException(nameof(value));

        // The candidate list holds every entry's match text in GetAll order. The finder picks one
        // of those texts, and the entry whose own match text equals it is returned. For example,
        // if the finder picks "gcs gravity core sampling", GravityCoreSampling comes back.
        return GetAll().FirstOrDefault(x => ToMatchText(x) == Domain.Algorithms.BestMatchFinder.FindBestMatch(value, GetAll().Select(ToMatchText).ToList()));
    }

    // to be used inside string methods of this struct (currently only FindBestMatch)
    internal static string ToMatchText(GDMLInvestigationMethod item)
    {
        // Joins code and name with one space, so AugerDrilling becomes "ad auger drilling". Every
        // candidate the finder sees therefore carries both the short code and the full name.
        return item.Code + " " + item.Name;
    }

    public readonly override string ToString()
    {
        // Uses a pipe, not the space of ToMatchText, so AugerDrilling prints as "ad|auger
        // drilling". It replaces the record struct's generated ToString.
        return Code + "|" + Name;
    }
}
