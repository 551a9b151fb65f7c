/*
 * Fixed lookup of well casing materials, each pairing a code with a display name, that can be
 * listed in full or searched by code. Every entry is a public static field, GetAll yields those
 * fields one by one, and GetByCode searches that sequence, so a new material must be both declared
 * as a field and yielded in GetAll before it can be found by code.
 */
using System.Collections.Generic;
using System.Linq;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;

/// <summary>
/// As a record struct, two values are equal only when both Code and Name match, compared as ordinal
/// strings.
/// </summary>
public record struct GDMLWellCasingMaterial(string Code, string Name)
{
    /// <summary>
    /// Yields lazily in the string order of the codes, so C10 through C19 come before C2; every
    /// enumeration starts again from the first entry.
    /// </summary>
    public static IEnumerable<GDMLWellCasingMaterial> GetAll()
    {
        yield return Hdpe;
        yield return Wood;
        yield return Ceramic;
        yield return Concrete;
        yield return Copper;
        yield return Steel;
        yield return ZincPlatedSteel;
        yield return Zinc;
        yield return AsbestosCement;
        yield return FiberCement;
        yield return Aluminium;
        yield return _1inchHdpe;
        yield return _1inchPvcGeomechanicalPipe;
        yield return _2inchPvcGeomechanicalPipe;
        yield return _2inchHdpe;
        yield return _4inchHdpe;
        yield return Pvc;
        yield return _1inchPvc;
        yield return _2inchPvc;
        yield return _4inchPvc;
        yield return Plastic;
    }

    /// <summary>
    /// Compares Code exactly and case-sensitively, and Single throws InvalidOperationException when
    /// nothing matches, including for null or an unknown code: GetByCode("C14") returns Steel, but
    /// GetByCode("c14") throws.
    /// </summary>
    public static GDMLWellCasingMaterial GetByCode(string value)
    {
        return GetAll().Single(x => x.Code == value);
    }

    public static GDMLWellCasingMaterial Hdpe = new("C1", "HDPE");

    public static GDMLWellCasingMaterial Wood = new("C10", "wood");

    public static GDMLWellCasingMaterial Ceramic = new("C11", "ceramic");

    public static GDMLWellCasingMaterial Concrete = new("C12", "concrete");

    public static GDMLWellCasingMaterial Copper = new("C13", "copper");

    public static GDMLWellCasingMaterial Steel = new("C14", "steel");

    public static GDMLWellCasingMaterial ZincPlatedSteel = new("C15", "zinc plated steel");

    public static GDMLWellCasingMaterial Zinc = new("C16", "zinc");

    public static GDMLWellCasingMaterial AsbestosCement = new("C17", "asbestos cement");

    public static GDMLWellCasingMaterial FiberCement = new("C18", "fiber cement");

    public static GDMLWellCasingMaterial Aluminium = new("C19", "aluminium");

    public static GDMLWellCasingMaterial _1inchHdpe = new("C2", "1\" HDPE");

    public static GDMLWellCasingMaterial _1inchPvcGeomechanicalPipe = new("C20", "1\" PVC geomechanical pipe");

    public static GDMLWellCasingMaterial _2inchPvcGeomechanicalPipe = new("C21", "2\" PVC geomechanical pipe");

    public static GDMLWellCasingMaterial _2inchHdpe = new("C3", "2\" HDPE");

    public static GDMLWellCasingMaterial _4inchHdpe = new("C4", "4\" HDPE");

    public static GDMLWellCasingMaterial Pvc = new("C5", "PVC");

    public static GDMLWellCasingMaterial _1inchPvc = new("C6", "1\" PVC");

    public static GDMLWellCasingMaterial _2inchPvc = new("C7", "2\" PVC");

    public static GDMLWellCasingMaterial _4inchPvc = new("C8", "4\" PVC");

    public static GDMLWellCasingMaterial Plastic = new("C9", "plastic");
}
