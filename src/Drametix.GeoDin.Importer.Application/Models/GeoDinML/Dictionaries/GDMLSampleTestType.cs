/*
 * Defines the fixed set of sample and test types as upper-case code and name pairs, and resolves
 * one by its exact code or by the closest fit to free text. GetAll yields the static entries in a
 * fixed order, and both lookups walk it. For fuzzy lookup, each entry becomes one match text of
 * code plus name. The shared best-match finder chooses among those texts, and the chosen text is
 * mapped back to its entry. Entries compare equal by the record struct's value equality on code
 * and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;
/// <summary>
/// Code is the key GetByCode compares against, and Code and Name together form the text
/// FindBestMatch matches on.
/// </summary>
public record struct GDMLSampleTestType(string Code, string Name)
{
    /// <summary>
    /// GetAll reads each static entry when it is enumerated, so any entry added here must also be
    /// yielded there, or neither lookup can return it.
    /// </summary>
    public static GDMLSampleTestType BatProbeTest = new GDMLSampleTestType("BAT", "BAT probe test");
    public static GDMLSampleTestType BoxCore = new GDMLSampleTestType("BC", "box core");
    public static GDMLSampleTestType BallPenetrationTest = new GDMLSampleTestType("BPT", "ball penetration test");
    public static GDMLSampleTestType BailerSample = new GDMLSampleTestType("BS", "bailer sample");
    public static GDMLSampleTestType BulkSample = new GDMLSampleTestType("BUS", "bulk sample");
    public static GDMLSampleTestType ConePenetrationTest = new GDMLSampleTestType("CPT", "cone penetration test");
    public static GDMLSampleTestType CoreRun = new GDMLSampleTestType("CR", "core run");
    public static GDMLSampleTestType DirectPushSample = new GDMLSampleTestType("DPS", "direct push sample");
    public static GDMLSampleTestType DenisonCoreBarrel = new GDMLSampleTestType("DS", "Denison core barrel");
    public static GDMLSampleTestType DrametixHydraulicPistonCorer = new GDMLSampleTestType("FHPC", "Drametix hydraulic piston corer");
    /// <summary>
    /// Entries whose names say to use the liner sample instead are still returned by both lookups
    /// like any other. Only their name text carries that hint, and nothing here redirects them to
    /// LinerSample.
    /// </summary>
    public static GDMLSampleTestType GravityCoreUseLinerSampleInstead = new GDMLSampleTestType("GC", "gravity core (use liner sample instead)");
    public static GDMLSampleTestType GrabSample = new GDMLSampleTestType("GS", "grab sample");
    public static GDMLSampleTestType HammerSample = new GDMLSampleTestType("H", "hammer sample");
    public static GDMLSampleTestType InSituVaneShearTest = new GDMLSampleTestType("IV", "in-situ vane shear test");
    public static GDMLSampleTestType LaboratorySample = new GDMLSampleTestType("LAS", "laboratory sample");
    public static GDMLSampleTestType LargeDiameterPistonCore = new GDMLSampleTestType("LDPC", "large diameter piston core");
    public static GDMLSampleTestType LinerSample = new GDMLSampleTestType("LS", "liner sample");
    public static GDMLSampleTestType Mostap = new GDMLSampleTestType("MO", "MOSTAP");
    public static GDMLSampleTestType MiniTBarPenetrationTest = new GDMLSampleTestType("MTBT", "mini T-Bar penetration test");
    public static GDMLSampleTestType PistonSample = new GDMLSampleTestType("P", "piston sample");
    public static GDMLSampleTestType PistonCore = new GDMLSampleTestType("PC", "piston core");
    public static GDMLSampleTestType PiezoProbeDissipationTest = new GDMLSampleTestType("PPDT", "Piezo probe dissipation test");
    public static GDMLSampleTestType PercussionSample = new GDMLSampleTestType("PS", "percussion sample");
    public static GDMLSampleTestType PushSample = new GDMLSampleTestType("PUS", "push sample");
    public static GDMLSampleTestType RockCore = new GDMLSampleTestType("RC", "rock core");
    public static GDMLSampleTestType RotaryCore = new GDMLSampleTestType("RTC", "rotary core");
    public static GDMLSampleTestType StacorUseLinerSampleInstead = new GDMLSampleTestType("SC", "STACOR (use liner sample instead)");
    public static GDMLSampleTestType SeismicConePenetrationTest = new GDMLSampleTestType("SCPT", "seismic cone penetration test");
    public static GDMLSampleTestType ShelbyTubeSample = new GDMLSampleTestType("SHB", "shelby tube sample");
    public static GDMLSampleTestType StandardPenetrationTest = new GDMLSampleTestType("SPT", "standard penetration test");
    public static GDMLSampleTestType SeismicVelocityTest = new GDMLSampleTestType("SVT", "seismic velocity test");
    public static GDMLSampleTestType BarPenetrationTest = new GDMLSampleTestType("TBT", "T-Bar penetration test");
    public static GDMLSampleTestType TemperatureConePenetrationTest = new GDMLSampleTestType("TCPT", "temperature cone penetration test");
    public static GDMLSampleTestType VibrocoreUseLinerSampleInstead = new GDMLSampleTestType("VC", "vibrocore (use liner sample instead)");
    public static GDMLSampleTestType WipSample = new GDMLSampleTestType("W", "WIP sample");
    public static GDMLSampleTestType WashSample = new GDMLSampleTestType("WS", "wash sample");

    /// <summary>
    /// Yields entries lazily in declaration order. This order is the candidate order passed to the
    /// best-match finder, and it decides which entry FirstOrDefault returns if two entries ever
    /// share a match text.
    /// </summary>
    public static IEnumerable<GDMLSampleTestType> GetAll()
    {
        yield return BatProbeTest;
        yield return BoxCore;
        yield return BallPenetrationTest;
        yield return BailerSample;
        yield return BulkSample;
        yield return ConePenetrationTest;
        yield return CoreRun;
        yield return DirectPushSample;
        yield return DenisonCoreBarrel;
        yield return DrametixHydraulicPistonCorer;
        yield return GravityCoreUseLinerSampleInstead;
        yield return GrabSample;
        yield return HammerSample;
        yield return InSituVaneShearTest;
        yield return LaboratorySample;
        yield return LargeDiameterPistonCore;
        yield return LinerSample;
        yield return Mostap;
        yield return MiniTBarPenetrationTest;
        yield return PistonSample;
        yield return PistonCore;
        yield return PiezoProbeDissipationTest;
        yield return PercussionSample;
        yield return PushSample;
        yield return RockCore;
        yield return RotaryCore;
        yield return StacorUseLinerSampleInstead;
        yield return SeismicConePenetrationTest;
        yield return ShelbyTubeSample;
        yield return StandardPenetrationTest;
        yield return SeismicVelocityTest;
        yield return BarPenetrationTest;
        yield return TemperatureConePenetrationTest;
        yield return VibrocoreUseLinerSampleInstead;
        yield return WipSample;
        yield return WashSample;
    }

    public static GDMLSampleTestType GetByCode(string value)
    {
        // Single uses ordinal, case-sensitive equality and throws InvalidOperationException when
        // no entry or more than one entry matches. For example, "WS" returns WashSample, while
        // "ws" or "WASH" throws. Short codes such as "P", "PC" and "PS" overlap only as prefixes,
        // so only exact equality separates them.
        return GetAll().Single(x => x.Code == value);
    }

    public static GDMLSampleTestType? FindBestMatch(string value)
    {
        // Null is rejected before the candidate list is built, and an empty string is passed on to
        // the finder unchanged.
        if (value == null) throw new ArgumentNullException(nameof(value));

        // The candidate list holds every entry's match text in GetAll order. The finder returns
        // one of those texts, and the entry whose own match text equals it is returned. For
        // example, if the finder picks "SHB shelby tube sample", ShelbyTubeSample comes back.
        return GetAll().FirstOrDefault(x => ToMatchText(x) == Domain.Algorithms.BestMatchFinder.FindBestMatch(value, GetAll().Select(ToMatchText).ToList()));
    }

    public override string ToString()
    {
        // Uses a pipe separator, so WashSample prints as "WS|wash sample". This differs from the
        // space-separated match text and replaces the record struct's generated ToString.
        return Code + "|" + Name;
    }

    // to be used inside string methods of this struct (currently only FindBestMatch)
    internal static string ToMatchText(GDMLSampleTestType item)
    {
        // Joins code and name with one space, so BulkSample becomes "BUS bulk sample". Every
        // candidate the finder compares therefore contains both the code and the full name.
        return item.Code + " " + item.Name;
    }
}
