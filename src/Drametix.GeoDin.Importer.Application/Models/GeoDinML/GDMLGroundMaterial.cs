/*
 * Holds a fixed table of soil and rock material entries, each pairing a short code with a display
 * name, and answers lookups against it. The entries are static readonly values. GetAll yields them
 * in field order, and the Set property and both lookup methods are built on that enumeration, so
 * an entry left out of GetAll is invisible to every lookup. Codes are not unique across entries:
 * several materials share a code with their adjective or another term (Clay and Clayey both use
 * "c"), and a lookup by code gives the first of them in field order.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    /// <summary>
    /// Represents a dictionary for mapping and translating material codes and
    /// description.
    /// </summary>
    public record struct GDMLGroundMaterial(string Code, string Name)
    {
        /// <summary>
        /// Material codes for dictionary
        /// </summary>
        public static readonly GDMLGroundMaterial Amphybolite = new("amp", "Amphybolite");
        /// <summary>
        /// Each entry is a record struct, so two entries are equal only when both Code and Name
        /// match; a code alone does not identify an entry.
        /// </summary>
        public static readonly GDMLGroundMaterial Andesite = new("and", "Andesite");
        public static readonly GDMLGroundMaterial Anhydrite = new("anh", "Anhydrite");
        public static readonly GDMLGroundMaterial Arenaceous = new("ar", "Arenaceous");
        public static readonly GDMLGroundMaterial Argillaceous = new("ag", "Argillaceous");
        public static readonly GDMLGroundMaterial AtBottom = new("ab", "At bottom");
        public static readonly GDMLGroundMaterial AtTop = new("at", "At top");
        public static readonly GDMLGroundMaterial Basalt = new("bas", "Bassalt");
        public static readonly GDMLGroundMaterial Boulders = new("b", "Boulders");
        public static readonly GDMLGroundMaterial Breccia = new("bre", "Breccia");
        public static readonly GDMLGroundMaterial Calcarentite = new("car", "Calcarentite");
        public static readonly GDMLGroundMaterial Calcilutite = new("clu", "Calcilutite");
        public static readonly GDMLGroundMaterial Calcirudite = new("cru", "Calcirudite");
        public static readonly GDMLGroundMaterial Calcisilitite = new("csi", "Calcisilitite");
        public static readonly GDMLGroundMaterial Chalk = new("cha", "Chalk");
        public static readonly GDMLGroundMaterial Clay = new("c", "Clay");
        /// <summary>
        /// Shares the code "c" with Clay above, so a code here can mean either the noun or its
        /// adjective form.
        /// </summary>
        public static readonly GDMLGroundMaterial Clayey = new("c", "clayey");
        public static readonly GDMLGroundMaterial Claystone = new("cst", "Claystone");
        public static readonly GDMLGroundMaterial Coal = new("coa", "Coal");
        public static readonly GDMLGroundMaterial Coarse = new("co", "coarse");
        public static readonly GDMLGroundMaterial CoarseGrained = new("cg", "coarse-grained");
        public static readonly GDMLGroundMaterial Cobbles = new("cb", "Cobbles");
        public static readonly GDMLGroundMaterial Conglomerate = new("cgl", "Conglomerate");
        public static readonly GDMLGroundMaterial Coral = new("cor", "Coral");
        public static readonly GDMLGroundMaterial CoralDebris = new("cd", "Coral debris");
        public static readonly GDMLGroundMaterial Diorite = new("dio", "Diorite");
        public static readonly GDMLGroundMaterial Dolerite = new("dlr", "Dolerite");
        public static readonly GDMLGroundMaterial DoleritePorphyry = new("dlp", "Dolerite porphyry");
        public static readonly GDMLGroundMaterial Dolomite = new("dol", "Dolomite");
        public static readonly GDMLGroundMaterial Fine = new("fi", "fine");
        public static readonly GDMLGroundMaterial FineGrained = new("fg", "fine-grained");
        public static readonly GDMLGroundMaterial Gabbro = new("gab", "Gabbro");
        public static readonly GDMLGroundMaterial Gneiss = new("gne", "Gneiss");
        public static readonly GDMLGroundMaterial Granite = new("gra", "Granite");
        public static readonly GDMLGroundMaterial Granulite = new("gru", "Granulite");
        public static readonly GDMLGroundMaterial Gravel = new("g", "Gravel");
        /// <summary>
        /// Gravelly reuses Gravel's code "g"; the same noun-and-adjective pairing recurs for
        /// Sand/Sandy with "s" and Silt/Silty with "m".
        /// </summary>
        public static readonly GDMLGroundMaterial Gravelly = new("g", "gravelly");
        public static readonly GDMLGroundMaterial Gypsum = new("gyp", "Gypsum");
        public static readonly GDMLGroundMaterial Halite = new("hal", "Halite");
        public static readonly GDMLGroundMaterial Hornfels = new("hor", "Hornfels");
        public static readonly GDMLGroundMaterial IgneousRock = new("ign", "Igneous rock");
        public static readonly GDMLGroundMaterial Lignite = new("lig", "Lignite");
        public static readonly GDMLGroundMaterial Limestone = new("lst", "Limestone");
        public static readonly GDMLGroundMaterial MadeGround = new("mg", "Made ground");
        public static readonly GDMLGroundMaterial Marble = new("mar", "Marble");
        public static readonly GDMLGroundMaterial Medium = new("me", "medium");
        /// <summary>
        /// Shares "mg" with MadeGround, so GetByCode("mg") returns MadeGround, the first of the
        /// two.
        /// </summary>
        public static readonly GDMLGroundMaterial MediumGrained = new("mg", "medium-grained");
        public static readonly GDMLGroundMaterial MetamorphicRock = new("met", "Metamorphic rock");
        public static readonly GDMLGroundMaterial Microdiorite = new("mdi", "Microdiorite");
        public static readonly GDMLGroundMaterial MicrodioritePorphyry = new("mdp", "Microdiorite porphyry");
        public static readonly GDMLGroundMaterial Microgranite = new("mgr", "Microgranite");
        public static readonly GDMLGroundMaterial MicrogranitePorphyry = new("mgp", "Microgranite porphyry");
        public static readonly GDMLGroundMaterial Mudstone = new("mud", "Mudstone");
        public static readonly GDMLGroundMaterial Mylonite = new("myl", "Mylonite");
        public static readonly GDMLGroundMaterial Obsidian = new("obs", "Obsidian");
        public static readonly GDMLGroundMaterial Occasionally = new("oc", "Occasionally");
        public static readonly GDMLGroundMaterial Organic = new("o", "organic");
        public static readonly GDMLGroundMaterial Peat = new("p", "Peat");
        public static readonly GDMLGroundMaterial Peridotite = new("per", "Peridotite");
        public static readonly GDMLGroundMaterial Phylite = new("phy", "Phylite");
        public static readonly GDMLGroundMaterial Pyroxenite = new("pyr", "Pyroxenite");
        public static readonly GDMLGroundMaterial Quarzite = new("qua", "Quarzite");
        public static readonly GDMLGroundMaterial Rhyolite = new("rhy", "Rhyolite");
        public static readonly GDMLGroundMaterial RockDebris = new("rd", "Rock debris");
        public static readonly GDMLGroundMaterial Rudaceous = new("ru", "Rudaceous");
        public static readonly GDMLGroundMaterial Sand = new("s", "Sand");
        public static readonly GDMLGroundMaterial Sandstone = new("sst", "Sandstone");
        /// <summary>
        /// Sandy carries "s" like Sand, so both entries survive in Set because their names differ,
        /// even though their codes collide.
        /// </summary>
        public static readonly GDMLGroundMaterial Sandy = new("s", "Sandy");
        public static readonly GDMLGroundMaterial Schist = new("sch", "Schist");
        public static readonly GDMLGroundMaterial SedimentaryRock = new("sed", "Sedimentary rock");
        public static readonly GDMLGroundMaterial Serpentine = new("ser", "Serpentine");
        public static readonly GDMLGroundMaterial ShellDebris = new("sd", "Shell debris");
        public static readonly GDMLGroundMaterial Silt = new("m", "Silt");
        public static readonly GDMLGroundMaterial Siltstone = new("mst", "Siltstone");
        /// <summary>
        /// Silty carries "m" like Silt; silt entries use "m" rather than "s", which is already
        /// taken by sand.
        /// </summary>
        public static readonly GDMLGroundMaterial Silty = new("m", "silty");
        public static readonly GDMLGroundMaterial Slate = new("sla", "Slate");
        public static readonly GDMLGroundMaterial Tuff = new("tuf", "Tuff");
        public static readonly GDMLGroundMaterial VeryFineGrained = new("vfg", "very fine-grained");
        public static readonly GDMLGroundMaterial VolcanicAgglomerate = new("vag", "Volcanic agglomerate");
        public static readonly GDMLGroundMaterial VolcanicBreccia = new("vbr", "Volcanic breccia");
        public static readonly GDMLGroundMaterial VolcanicLass = new("vgl", "Volcanic lass");
        /// <summary>
        /// The With* entries use two-letter codes starting with "w", so "wc" and "c" are separate
        /// lookups and never collide with the single-letter soil codes.
        /// </summary>
        public static readonly GDMLGroundMaterial WithClay = new("wc", "with clay");
        public static readonly GDMLGroundMaterial WithGravel = new("wg", "with gravel");
        public static readonly GDMLGroundMaterial WithOrganicFines = new("wo", "with organic fines");
        public static readonly GDMLGroundMaterial WithSand = new("ws", "with sand");
        /// <summary>
        /// WithSilt is the last field declared before Set. Static initializers run in textual
        /// order, so every field above already holds its value when Set's initializer calls GetAll.
        /// If Set were declared above these fields, it would capture default entries instead.
        /// </summary>
        public static readonly GDMLGroundMaterial WithSilt = new("wm", "with silt");

        /// <summary>
        /// Set with entries
        /// </summary>
        public static ISet<GDMLGroundMaterial> Set { get; } = GetAll().ToHashSet();

        /// <summary>
        /// Enumerate table
        /// </summary>
        /// <returns>
        /// An all elements of <see cref="GDMLGroundMaterial"/>
        /// </returns>
        public static IEnumerable<GDMLGroundMaterial> GetAll()
        {
            // Entries are produced lazily, and each enumeration walks them afresh. A new field
            // must also get a yield here, or it stays out of Set, GetByCode and Exists.
            yield return Amphybolite;
            yield return Andesite;
            yield return Anhydrite;
            yield return Arenaceous;
            yield return Argillaceous;
            yield return AtBottom;
            yield return AtTop;
            yield return Basalt;
            yield return Boulders;
            yield return Breccia;
            yield return Calcarentite;
            yield return Calcilutite;
            yield return Calcirudite;
            yield return Calcisilitite;
            yield return Chalk;
            yield return Clay;
            // Clay and Clayey are yielded one after the other, and both carry "c", so any search
            // by code alone meets two entries here.
            yield return Clayey;
            yield return Claystone;
            yield return Coal;
            yield return Coarse;
            yield return CoarseGrained;
            yield return Cobbles;
            yield return Conglomerate;
            yield return Coral;
            yield return CoralDebris;
            yield return Diorite;
            yield return Dolerite;
            yield return DoleritePorphyry;
            yield return Dolomite;
            yield return Fine;
            yield return FineGrained;
            yield return Gabbro;
            yield return Gneiss;
            yield return Granite;
            yield return Granulite;
            yield return Gravel;
            yield return Gravelly;
            yield return Gypsum;
            yield return Halite;
            yield return Hornfels;
            yield return IgneousRock;
            yield return Lignite;
            yield return Limestone;
            yield return MadeGround;
            yield return Marble;
            yield return Medium;
            yield return MediumGrained;
            yield return MetamorphicRock;
            yield return Microdiorite;
            yield return MicrodioritePorphyry;
            yield return Microgranite;
            yield return MicrogranitePorphyry;
            yield return Mudstone;
            yield return Mylonite;
            yield return Obsidian;
            yield return Occasionally;
            yield return Organic;
            yield return Peat;
            yield return Peridotite;
            yield return Phylite;
            yield return Pyroxenite;
            yield return Quarzite;
            yield return Rhyolite;
            yield return RockDebris;
            yield return Rudaceous;
            yield return Sand;
            yield return Sandstone;
            yield return Sandy;
            yield return Schist;
            yield return SedimentaryRock;
            yield return Serpentine;
            yield return ShellDebris;
            yield return Silt;
            yield return Siltstone;
            yield return Silty;
            yield return Slate;
            yield return Tuff;
            yield return VeryFineGrained;
            yield return VolcanicAgglomerate;
            yield return VolcanicBreccia;
            yield return VolcanicLass;
            yield return WithClay;
            yield return WithGravel;
            yield return WithOrganicFines;
            yield return WithSand;
            // The sequence ends after 86 entries with no filtering. Each of the five shared codes
            // (c, g, s, m, mg) appears twice.
            yield return WithSilt;
        }

        /// <summary>
        /// Map code to an actual mapping entry.
        /// </summary>
        /// <param name="code">
        /// The given value for converting.
        /// </param>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        public static GDMLGroundMaterial GetByCode(string code)
        {
            // Null, empty or whitespace-only input fails here with ArgumentException rather than
            // reaching the search. Other input is not trimmed, so " c" passes this check and then
            // matches nothing.
            if (string.IsNullOrWhiteSpace(code))
            {
                throw new ArgumentException("Invalid code.", nameof(code));
            }

            // Scans GetAll linearly with ordinal, case-sensitive string equality; it does not
            // consult Set. First throws InvalidOperationException when no entry has the code, and
            // a shared code gives the first entry. For example, "cha" returns Chalk, "c" returns
            // Clay, and "C" matches nothing and throws.
            return GetAll().First(x => x.Code == code);
        }

        /// <summary>
        /// Check existing of a given value for <see cref="Code"/>.
        /// </summary>
        /// <param name="code">
        /// The given code value for checking
        /// </param>
        /// <returns>
        /// True if exist otherwise false
        /// </returns>
        /// <exception cref="ArgumentException"></exception>
        public bool Exists(string code)
        {
            // Although declared on an instance, the method reads only the static table, so the
            // result never depends on the receiver. Clay.Exists("sst") and Peat.Exists("sst") both
            // return true.
            if (string.IsNullOrWhiteSpace(code))
            {
                // Same guard as GetByCode: null or whitespace input throws instead of returning
                // false, so callers must check for it first if they want a boolean answer.
                throw new ArgumentException("Invalid code.", nameof(code));
            }

            // Any stops at the first match, so shared codes cause no exception here. Exists("g")
            // returns true via Gravel and never reaches Gravelly. Matching is case-sensitive, so
            // Exists("G") returns false.
            return GetAll().Any(x => x.Code == code);
        }
    }
}
