/*
 * Static lookup tables that say, for each ground type, which descriptive properties a layer may
 * carry and which of them it must carry, and which properties hold codes from the ground-material
 * list. The three dictionaries are built once by static field initialisers and are never changed
 * in this class; the three methods only read them. Lookups by property rely on the value equality
 * of the GDMLProperty record struct, so any value with the same ID and Name finds its entry. A
 * ground type missing from a table gets an empty allowed set and never counts a property as
 * required.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    /// <summary>
    /// Has no instance members; it is used only through its static methods.
    /// </summary>
    internal class GDMLGroundTypeProperties
    {
        /// <summary>
        /// Allowed properties per ground type. Each inner list is a collection expression converted
        /// to a HashSet, so a repeated entry would be kept once and the order has no meaning. Soil
        /// types are described through PrincipalSoilType and rock types through PrincipalRockType.
        /// MadeGround and Remark allow only two properties each, and AGSDescriptionReference
        /// appears in every entry. A type with no entry here, such as NoDescription, gets an empty
        /// set from GetPropertySetFor.
        /// </summary>
        static readonly Dictionary<GDMLGroundType, HashSet<GDMLProperty>> Properties = new Dictionary<GDMLGroundType, HashSet<GDMLProperty>>
        {
            {
                GDMLGroundType.FineGrainedCohesiveSoil,
                [
                    GDMLProperty.PrincipalSoilType           ,
                    GDMLProperty.Plasticity                  ,
                    GDMLProperty.ParticleType                ,
                    GDMLProperty.SecondarySoilType           ,
                    GDMLProperty.UndrainedShearStrength      ,
                    GDMLProperty.Cementation                 ,
                    GDMLProperty.Discontinuities             ,
                    GDMLProperty.Bedding                     ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.MinorConstituents           ,
                    GDMLProperty.Stratification              ,
                    GDMLProperty.Odour                       ,
                    GDMLProperty.AdditionalSoilCharacteristics ,
                    GDMLProperty.GroupSymbol                   ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.FineGrainedCohesionlessSoil,
                [
                    GDMLProperty.PrincipalSoilType           ,
                    GDMLProperty.ParticleType                ,
                    GDMLProperty.SecondarySoilType           ,
                    GDMLProperty.RelativeDensity             ,
                    GDMLProperty.Cementation                 ,
                    GDMLProperty.Bedding                     ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.MinorConstituents           ,
                    GDMLProperty.Stratification              ,
                    GDMLProperty.Odour                       ,
                    GDMLProperty.AdditionalSoilCharacteristics ,
                    GDMLProperty.GroupSymbol                 ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.CoarseGrainedCohesionlessSoil,
                [
                    GDMLProperty.PrincipalSoilType           ,
                    GDMLProperty.Grading                     ,
                    GDMLProperty.ParticleType                ,
                    GDMLProperty.ParticleShape               ,
                    GDMLProperty.SecondarySoilType           ,
                    GDMLProperty.RelativeDensity             ,
                    GDMLProperty.Cementation                 ,
                    GDMLProperty.Bedding                     ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.MinorConstituents           ,
                    GDMLProperty.Stratification              ,
                    GDMLProperty.Odour                       ,
                    GDMLProperty.GroupSymbol                 ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.VeryCoarseGrainedCohesionlessSoil,
                [
                    GDMLProperty.PrincipalSoilType           ,
                    GDMLProperty.ParticleShape               ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.Peat,
                [
                    GDMLProperty.PrincipalSoilType           ,
                    GDMLProperty.FiberContent                ,
                    GDMLProperty.AshContent                  ,
                    GDMLProperty.Acidity                     ,
                    GDMLProperty.Absorbency                  ,
                    GDMLProperty.BotanicalComposition        ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.Odour                       ,
                    GDMLProperty.GroupSymbol                 ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.SoftRock,
                [
                    GDMLProperty.PrincipalRockType           ,
                    GDMLProperty.ParticleType                ,
                    GDMLProperty.RockStrength                ,
                    GDMLProperty.RockWeathering              ,
                    GDMLProperty.RockStructure               ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.SedimentaryRock,
                [
                    GDMLProperty.PrincipalRockType           ,
                    GDMLProperty.ParticleType                ,
                    GDMLProperty.RockStrength                ,
                    GDMLProperty.RockWeathering              ,
                    GDMLProperty.RockStructure               ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.IgneousRock,
                [
                    GDMLProperty.PrincipalRockType           ,
                    GDMLProperty.RockStrength                ,
                    GDMLProperty.RockWeathering              ,
                    GDMLProperty.RockStructure               ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.MetamorphicRock,
                [
                    GDMLProperty.PrincipalRockType           ,
                    GDMLProperty.RockStrength                ,
                    GDMLProperty.RockWeathering              ,
                    GDMLProperty.RockStructure               ,
                    GDMLProperty.Colour                      ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.MadeGround,
                [
                    GDMLProperty.PrincipalSoilType           ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.Remark,
                [
                    GDMLProperty.Remark                      ,
                    GDMLProperty.AGSDescriptionReference
                ]
            }
        };

        /// <summary>
        /// Properties whose values are codes to look up in a ground-material set instead of free
        /// text. All three keys share the same GDMLGroundMaterial.Set, so principal soil, secondary
        /// soil and rock codes are all searched in one list. GetSoilDescription returns null for
        /// any property not listed here.
        /// </summary>
        static readonly Dictionary<GDMLProperty, ISet<GDMLGroundMaterial>> SoilDescriptions = new Dictionary<GDMLProperty, ISet<GDMLGroundMaterial>>
        {
            { GDMLProperty.PrincipalSoilType, GDMLGroundMaterial.Set },
            { GDMLProperty.SecondarySoilType, GDMLGroundMaterial.Set },
            { GDMLProperty.PrincipalRockType, GDMLGroundMaterial.Set }
        };

        /// <summary>
        /// Required properties per ground type, read by IsRequired. For the two fine-grained soil
        /// types only PrincipalSoilType is required, so Plasticity is allowed for
        /// FineGrainedCohesiveSoil but is not required. For every other type the list repeats that
        /// type's allowed list exactly, so each of its allowed properties is also required. A type
        /// added to Properties needs its own entry here, because a type missing from this table
        /// never has a required property.
        /// </summary>
        static readonly Dictionary<GDMLGroundType, HashSet<GDMLProperty>> Required = new Dictionary<GDMLGroundType, HashSet<GDMLProperty>>
        {
            {
                GDMLGroundType.FineGrainedCohesiveSoil,
                [
                    GDMLProperty.PrincipalSoilType
                ]
            },
            {
                GDMLGroundType.FineGrainedCohesionlessSoil,
                [
                    GDMLProperty.PrincipalSoilType
                ]
            },
            {
                GDMLGroundType.CoarseGrainedCohesionlessSoil,
                [
                    GDMLProperty.PrincipalSoilType          ,
                    GDMLProperty.Grading                    ,
                    GDMLProperty.ParticleType               ,
                    GDMLProperty.ParticleShape              ,
                    GDMLProperty.SecondarySoilType          ,
                    GDMLProperty.RelativeDensity            ,
                    GDMLProperty.Cementation                ,
                    GDMLProperty.Bedding                    ,
                    GDMLProperty.Colour                     ,
                    GDMLProperty.MinorConstituents          ,
                    GDMLProperty.Stratification             ,
                    GDMLProperty.Odour                      ,
                    GDMLProperty.GroupSymbol                ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.VeryCoarseGrainedCohesionlessSoil,
                [
                    GDMLProperty.PrincipalSoilType          ,
                    GDMLProperty.ParticleShape              ,
                    GDMLProperty.Colour                     ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.Peat,
                [
                    GDMLProperty.PrincipalSoilType          ,
                    GDMLProperty.FiberContent               ,
                    GDMLProperty.AshContent                 ,
                    GDMLProperty.Acidity                    ,
                    GDMLProperty.Absorbency                 ,
                    GDMLProperty.BotanicalComposition       ,
                    GDMLProperty.Colour                     ,
                    GDMLProperty.Odour                      ,
                    GDMLProperty.GroupSymbol                ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.SoftRock,
                [
                    GDMLProperty.PrincipalRockType          ,
                    GDMLProperty.ParticleType               ,
                    GDMLProperty.RockStrength               ,
                    GDMLProperty.RockWeathering             ,
                    GDMLProperty.RockStructure              ,
                    GDMLProperty.Colour                     ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.SedimentaryRock,
                [
                    GDMLProperty.PrincipalRockType          ,
                    GDMLProperty.ParticleType               ,
                    GDMLProperty.RockStrength               ,
                    GDMLProperty.RockWeathering             ,
                    GDMLProperty.RockStructure              ,
                    GDMLProperty.Colour                     ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.IgneousRock,
                [
                    GDMLProperty.PrincipalRockType          ,
                    GDMLProperty.RockStrength               ,
                    GDMLProperty.RockWeathering             ,
                    GDMLProperty.RockStructure              ,
                    GDMLProperty.Colour                     ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.MetamorphicRock,
                [
                    GDMLProperty.PrincipalRockType          ,
                    GDMLProperty.RockStrength               ,
                    GDMLProperty.RockWeathering             ,
                    GDMLProperty.RockStructure              ,
                    GDMLProperty.Colour                     ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.MadeGround,
                [
                    GDMLProperty.PrincipalSoilType          ,
                    GDMLProperty.AGSDescriptionReference
                ]
            },
            {
                GDMLGroundType.Remark,
                [
                    GDMLProperty.Remark                     ,
                    GDMLProperty.AGSDescriptionReference
                ]
            }
        };

        /// <summary>
        /// Returns the allowed properties for a ground type. The set returned is the instance held
        /// in Properties, not a copy, so a caller that adds or removes items changes the table for
        /// every later call. Only the fallback for an unknown type is a new empty set on each call.
        /// </summary>
        internal static ISet<GDMLProperty> GetPropertySetFor(GDMLGroundType type)
        {
            if (!Properties.TryGetValue(type, out var properties))
            {
                // An unknown type yields an empty set rather than null, so callers can iterate it
                // or call Contains without a null check.
                return new HashSet<GDMLProperty>();
            }

            return properties;
        }

        /// <summary>
        /// Resolves a coded property value to its ground material by checking in order. A null,
        /// empty or whitespace code gives null. A property outside SoilDescriptions then gives
        /// null. Only after both checks is the code matched exactly, with case, against the
        /// material codes. For example, Colour with any code returns null without a search, while
        /// PrincipalSoilType with a non-blank code searches the shared material set.
        /// </summary>
        internal static GDMLGroundMaterial? GetSoilDescription(GDMLProperty property, string code)
        {
            // A blank code is treated as no value, so an empty field produces no material.
            if (string.IsNullOrWhiteSpace(code))
            {
                return null;
            }

            if (!SoilDescriptions.TryGetValue(property, out var materials))
            {
                return null;
            }

            // An unknown code for one of the three coded properties gives null. If several
            // materials share a code, the first in the set's enumeration order is returned.
            return materials.Where(x => x.Code == code).Cast<GDMLGroundMaterial?>().FirstOrDefault();
        }

        /// <summary>
        /// True only when the type has an entry in Required and that entry contains the property; a
        /// missing type short-circuits to false before Contains runs. For example,
        /// CoarseGrainedCohesionlessSoil with Grading gives true, while FineGrainedCohesionlessSoil
        /// with RelativeDensity gives false.
        /// </summary>
        internal static bool IsRequired(GDMLGroundType type, GDMLProperty property)
        {
            return Required.TryGetValue(type, out var properties) && properties.Contains(property);
        }
    }
}
