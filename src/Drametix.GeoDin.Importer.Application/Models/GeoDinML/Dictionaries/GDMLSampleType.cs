/*
 * Holds the ten sample container kinds as code/name pairs. GetByCode finds exactly one of them
 * among those that GetAll yields, and throws when a code matches none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;

public record struct GDMLSampleType(string Code, string Name)
{
    public static GDMLSampleType Bag = new("b", "bag");
    public static GDMLSampleType BoxCoreTube = new("bct", "box core tube");
    public static GDMLSampleType Bucket = new("bt", "bucket");
    public static GDMLSampleType Core = new("c", "core");
    public static GDMLSampleType Jar = new("j", "jar");
    public static GDMLSampleType Liner = new("l", "liner");
    /// <summary>
    /// A real entry whose name is a dash, so "na" resolves normally rather than failing.
    /// </summary>
    public static GDMLSampleType Na = new("na", "-");
    public static GDMLSampleType Quart = new("q", "quart");
    public static GDMLSampleType Tube = new("t", "tube");
    public static GDMLSampleType Wax = new("w", "wax");

    public static IEnumerable<GDMLSampleType> GetAll()
    {
        yield return Bag;
        yield return BoxCoreTube;
        yield return Bucket;
        yield return Core;
        yield return Jar;
        yield return Liner;
        yield return Na;
        yield return Quart;
        yield return Tube;
        yield return Wax;
    }

    /// <summary>
    /// Exact, case-sensitive match through Single: "bct" returns BoxCoreTube, while "b" returns
    /// only Bag because no prefix matching is done.
    /// </summary>
    public static GDMLSampleType GetByCode(string value) => GetAll().Single(x => x.Code == value);
}
