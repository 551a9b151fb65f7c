/*
 * Holds a fixed list of 68 sampling tube kinds, each a pair of an exchange code and a readable
 * name stored in a static field. GetAll yields those fields one by one in a fixed order, and
 * GetByCode scans that sequence for the one entry whose code matches. Lookup reads only the
 * entries that GetAll yields, so a field is findable by code only once it is also yielded there.
 * Nothing is cached: every call reads the static fields again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;

/// <summary>
/// As a record struct it compares by value, so two instances with the same Code and Name are equal.
/// A default instance has null Code and Name and matches no listed entry.
/// </summary>
public record struct GDMLSampleTube(string Code, string Name)
{
    /// <summary>
    /// Entries run in ordinal order of their codes, so "2ss" comes first and "t7212fcv" comes last.
    /// Codes are lower-case and unique within this list, which GetByCode needs in order to return
    /// one entry.
    /// </summary>
    public static GDMLSampleTube _2InchSplitSpoon = new("2ss", "2-inch split spoon");
    public static GDMLSampleTube _2InchThinWalledTube = new("2thw", "2-inch thin-walled tube");
    public static GDMLSampleTube _2InchThickWalledTube = new("2tkw", "2-inch thick-walled tube");
    public static GDMLSampleTube _2InchThickWalledTubeWithCoreCatcher = new("2tkwcc", "2-inch thick-walled tube with core catcher");
    public static GDMLSampleTube _3InchAuger = new("3a", "3-inch auger");
    public static GDMLSampleTube _3InchSplitSpoon = new("3ss", "3-inch split spoon");
    public static GDMLSampleTube _3InchThinWalledTube = new("3thw", "3-inch thin-walled tube");
    public static GDMLSampleTube _3InchThinWalledTubeWithCoreCatcher = new("3thwcc", "3-inch thin-walled tube with core catcher");
    public static GDMLSampleTube _3InchThinWalledSharpEdgedTube = new("3thws", "3-inch thin-walled sharp-edged tube");
    public static GDMLSampleTube _3InchThickWalledTube = new("3tkw", "3-inch thick-walled tube");
    public static GDMLSampleTube _3InchThickWalledTubeWithCoreCatcher = new("3tkwcc", "3-inch thick-walled tube with core catcher");
    public static GDMLSampleTube _4InchAuger = new("4a", "4-inch auger");
    public static GDMLSampleTube A33F75Ckew2V = new("a33", "A33 F7.5CKEW2/V");
    public static GDMLSampleTube Bq = new("bq", "BQ");
    public static GDMLSampleTube Bw = new("bw", "BW");
    public static GDMLSampleTube Bwl = new("bwl", "BWL");
    public static GDMLSampleTube F05CkeV = new("f05ckev", "F0.5CKE/V");
    public static GDMLSampleTube F05Ckew2V = new("f05ckew2v", "F0.5CKEW2/V");
    public static GDMLSampleTube F05Ckew2Vd = new("f05ckew2vd", "F0.5CKEW2/VD");
    public static GDMLSampleTube F150CkeV = new("f150ckev", "F15CKE/V");
    /// <summary>
    /// Matching uses only the code string, so this entry is found with "f150d3sv" and not with
    /// "f15d3sv". The field name plays no part in lookup.
    /// </summary>
    public static GDMLSampleTube F15d3Sv = new("f150d3sv", "F15D3S/V");
    public static GDMLSampleTube F15CkeV = new("f15ckev", "F1.5CKE/V");
    public static GDMLSampleTube F15Ckew1V = new("f15ckew1v", "F1.5CKEW1/V");
    public static GDMLSampleTube F15Ckew2V = new("f15ckew2v", "F1.5CKEW2/V");
    public static GDMLSampleTube F25Ckew2V = new("f25ckew2v", "F2.5CKEW2/V");
    public static GDMLSampleTube F5Cke3Sw1V = new("f5cke3sw1v", "F5CKE3SW1/V");
    public static GDMLSampleTube F5Cke3Sw2V = new("f5cke3sw2v", "F5CKE3SW2/V");
    public static GDMLSampleTube F5CkegV = new("f5ckegv", "F5CKEG/V");
    public static GDMLSampleTube F5Ckegw1V = new("f5ckegw1v", "F5CKEGW1/V");
    public static GDMLSampleTube F5Ckegw2V = new("f5ckegw2v", "F5CKEGW2/V");
    public static GDMLSampleTube F5CketV = new("f5cketv", "F5CKET/V");
    public static GDMLSampleTube F5CkeV = new("f5ckev", "F5CKE/V");
    public static GDMLSampleTube F5Ckew1V = new("f5ckew1v", "F5CKEW1/V");
    public static GDMLSampleTube F5Ckew2V = new("f5ckew2v", "F5CKEW2/V");
    public static GDMLSampleTube F5CtV = new("f5ctv", "F5CT/V");
    public static GDMLSampleTube F5Cv = new("f5cv", "F5C/V");
    public static GDMLSampleTube F5Cw1V = new("f5cw1v", "F5CW1/V");
    public static GDMLSampleTube F5d3Sv = new("f5d3sv", "F5D3S/V");
    public static GDMLSampleTube F75Cke2Hv = new("f75cke2hv", "F7.5CKE2H/V");
    public static GDMLSampleTube F75Cke2Hw1V = new("f75cke2hw1v", "F7.5CKE2HW1/V");
    public static GDMLSampleTube F75Cke2Hw2V = new("f75cke2hw2v", "F7.5CKE2HW2/V");
    public static GDMLSampleTube F75Cke2W12V = new("f75cke2w12v", "F7.5CKE2W1-2/V");
    public static GDMLSampleTube F75Cke2W13V = new("f75cke2w13v", "F7.5CKE2W1-3/V");
    public static GDMLSampleTube F75Cke2W23V = new("f75cke2w23v", "F7.5CKE2W2-3/V");
    public static GDMLSampleTube F75Cke3Sw1V = new("f75cke3sw1v", "F7.5CKE3SW1/V");
    public static GDMLSampleTube F75Cke3Sw2V = new("f75cke3sw2v", "F7.5CKE3SW2/V");
    public static GDMLSampleTube F75Cke3Wv = new("f75cke3wv", "F7.5CKE3W/V");
    public static GDMLSampleTube F75CkegV = new("f75ckegv", "F7.5CKEG/V");
    public static GDMLSampleTube F75Ckegw1V = new("f75ckegw1v", "F7.5CKEGW1/V");
    public static GDMLSampleTube F75Ckegw2V = new("f75ckegw2v", "F7.5CKEGW2/V");
    public static GDMLSampleTube F75CketV = new("f75cketv", "F7.5CKET/V");
    public static GDMLSampleTube F75CkeV = new("f75ckev", "F7.5CKE/V");
    public static GDMLSampleTube F75Ckew1V = new("f75ckew1v", "F7.5CKEW1/V");
    public static GDMLSampleTube F75Ckew2V = new("f75ckew2v", "F7.5CKEW2/V");
    public static GDMLSampleTube F9CkeV = new("f9ckev", "F9CKE/V");
    /// <summary>
    /// The readable name may be mixed case, but it is never used for matching, so only the code has
    /// to be exact.
    /// </summary>
    public static GDMLSampleTube DrametixCorer54MmTube = new("fc54", "Drametix CORER 54-mm tube");
    public static GDMLSampleTube DrametixCorer67MmTube = new("fc67", "Drametix CORER 67-mm tube");
    public static GDMLSampleTube GeoborS = new("gs", "Geobor S");
    public static GDMLSampleTube Hq = new("hq", "HQ");
    public static GDMLSampleTube Hw = new("hw", "HW");
    public static GDMLSampleTube Ltk48DoubleTube = new("l48", "LTK 48 double tube");
    public static GDMLSampleTube Nq = new("nq", "NQ");
    public static GDMLSampleTube Nw = new("nw", "NW");
    public static GDMLSampleTube Pq = new("pq", "PQ");
    public static GDMLSampleTube Pw = new("pw", "PW");
    public static GDMLSampleTube Tbar25040Fc2W12V = new("t25040fc2w12v", "TBAR250-40: FC2W12/V");
    public static GDMLSampleTube Tbar25040FcV = new("t25040fcv", "TBAR250-40: FC/V");
    public static GDMLSampleTube Tbar7212FcV = new("t7212fcv", "TBAR72-12:FC/V");

    /// <summary>
    /// An iterator, so each enumeration starts from the first entry and reads the current field
    /// values. The result is not a stored collection and cannot be changed through it.
    /// </summary>
    public static IEnumerable<GDMLSampleTube> GetAll()
    {
        // The order of these yields sets the order callers see when they list all tube kinds. It
        // does not affect GetByCode, which needs exactly one match wherever that match sits.
        yield return _2InchSplitSpoon;
        yield return _2InchThinWalledTube;
        yield return _2InchThickWalledTube;
        yield return _2InchThickWalledTubeWithCoreCatcher;
        yield return _3InchAuger;
        yield return _3InchSplitSpoon;
        yield return _3InchThinWalledTube;
        yield return _3InchThinWalledTubeWithCoreCatcher;
        yield return _3InchThinWalledSharpEdgedTube;
        yield return _3InchThickWalledTube;
        yield return _3InchThickWalledTubeWithCoreCatcher;
        yield return _4InchAuger;
        yield return A33F75Ckew2V;
        yield return Bq;
        yield return Bw;
        yield return Bwl;
        yield return F05CkeV;
        yield return F05Ckew2V;
        yield return F05Ckew2Vd;
        yield return F150CkeV;
        yield return F15d3Sv;
        yield return F15CkeV;
        yield return F15Ckew1V;
        yield return F15Ckew2V;
        yield return F25Ckew2V;
        yield return F5Cke3Sw1V;
        yield return F5Cke3Sw2V;
        yield return F5CkegV;
        yield return F5Ckegw1V;
        yield return F5Ckegw2V;
        yield return F5CketV;
        yield return F5CkeV;
        yield return F5Ckew1V;
        yield return F5Ckew2V;
        yield return F5CtV;
        yield return F5Cv;
        yield return F5Cw1V;
        yield return F5d3Sv;
        yield return F75Cke2Hv;
        yield return F75Cke2Hw1V;
        yield return F75Cke2Hw2V;
        yield return F75Cke2W12V;
        yield return F75Cke2W13V;
        yield return F75Cke2W23V;
        yield return F75Cke3Sw1V;
        yield return F75Cke3Sw2V;
        yield return F75Cke3Wv;
        yield return F75CkegV;
        yield return F75Ckegw1V;
        yield return F75Ckegw2V;
        yield return F75CketV;
        yield return F75CkeV;
        yield return F75Ckew1V;
        yield return F75Ckew2V;
        yield return F9CkeV;
        yield return DrametixCorer54MmTube;
        yield return DrametixCorer67MmTube;
        yield return GeoborS;
        yield return Hq;
        yield return Hw;
        yield return Ltk48DoubleTube;
        yield return Nq;
        yield return Nw;
        yield return Pq;
        yield return Pw;
        yield return Tbar25040Fc2W12V;
        yield return Tbar25040FcV;
        yield return Tbar7212FcV;
    }

    /// <summary>
    /// Compares with ordinal, case-sensitive string equality and calls Single. Single walks all 68
    /// entries even after an early hit, to check that no second entry matches. It throws
    /// InvalidOperationException when no code matches or when two do. For example "2ss" returns the
    /// 2-inch split spoon, while "2SS", "2s" or null throw. The returned struct is a copy of the
    /// field's value.
    /// </summary>
    public static GDMLSampleTube GetByCode(string value) => GetAll().Single(x => x.Code == value);
}
