/*
 * Defines the fixed set of ground type categories, each a numeric ID paired with a display name,
 * and resolves an ID back to its entry. GetAll is the single list that GetByID searches, and
 * ToString formats an entry with its ID for display. Record equality compares both ID and Name.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    /// <summary>
    /// Represents indicator describing a soil type. 
    /// </summary>
    public record struct GDMLGroundType(byte ID, string Name)
    {
        /// <summary>
        /// Not used description, interpreted as no value
        /// </summary>
        public const string NO_DESCRIPTION = "No description";

        /// <summary>
        /// Mapping to value 'Fine grained cohesive soil'.
        /// </summary>
        public static readonly GDMLGroundType FineGrainedCohesiveSoil = new(1, "Fine grained cohesive soil");

        /// <summary>
        /// Mapping to value 'Fine grained cohesionless soil'.
        /// </summary>
        public static readonly GDMLGroundType FineGrainedCohesionlessSoil = new(2, "Fine grained cohesionless soil");

        /// <summary>
        /// Mapping to value 'Coarse grained cohesionless soil'.
        /// </summary>
        public static readonly GDMLGroundType CoarseGrainedCohesionlessSoil = new(3, "Coarse grained cohesionless soil");

        /// <summary>
        /// Mapping to value 'Very coarse grained cohesionless soil'.
        /// </summary>
        public static readonly GDMLGroundType VeryCoarseGrainedCohesionlessSoil = new(4, "Very coarse grained cohesionless soil");

        /// <summary>
        /// Mapping to value 'Peat'.
        /// </summary>
        public static readonly GDMLGroundType Peat = new(5, "Peat");

        /// <summary>
        /// Mapping to value 'Made ground'.
        /// </summary>
        public static readonly GDMLGroundType MadeGround = new(10, "Made ground");

        /// <summary>
        /// Mapping to value 'Igneous rock'.
        /// </summary>
        public static readonly GDMLGroundType IgneousRock = new(8, "Igneous rock");

        /// <summary>
        /// Mapping to value 'Metamorphic rock'.
        /// </summary>
        public static readonly GDMLGroundType MetamorphicRock = new(9, "Metamorphic rock");

        /// <summary>
        /// Mapping to value 'Sedimentary rock'.
        /// </summary>
        public static readonly GDMLGroundType SedimentaryRock = new(7, "Sedimentary rock");

        /// <summary>
        /// Mapping to value 'Soft rock'.
        /// </summary>
        public static readonly GDMLGroundType SoftRock = new(6, "Soft rock");

        /// <summary>
        /// Mapping to value 'No description'.
        /// </summary>
        public static readonly GDMLGroundType NoDescription = new(11, NO_DESCRIPTION);

        /// <summary>
        /// Mapping to value 'Remark'.
        /// </summary>
        public static readonly GDMLGroundType Remark = new(12, "Remark");

        /// <summary>
        /// Enumerate table
        /// </summary>
        /// <returns>
        /// An all elements of <see cref="GDMLGroundType"/>
        /// </returns>
        public static IEnumerable<GDMLGroundType> GetAll()
        {
            // Yields entries in ascending ID order from 1 to 12, which differs from the order in
            // which the fields are declared. Every ID appears exactly once.
            yield return FineGrainedCohesiveSoil;
            yield return FineGrainedCohesionlessSoil;
            yield return CoarseGrainedCohesionlessSoil;
            yield return VeryCoarseGrainedCohesionlessSoil;
            yield return Peat;
            yield return SoftRock;
            // SedimentaryRock (7) is yielded before IgneousRock (8) even though it is declared
            // after MetamorphicRock, which keeps the sequence sorted by ID.
            yield return SedimentaryRock;
            yield return IgneousRock;
            yield return MetamorphicRock;
            yield return MadeGround;
            // NoDescription takes its name from the NO_DESCRIPTION constant, so comparing a Name
            // against that constant identifies this entry.
            yield return NoDescription;
            yield return Remark;
        }

        /// <summary>
        /// Map ID to an actual mapping entry.
        /// </summary>
        /// <param name="id">
        /// The given value for converting.
        /// </param>
        public static GDMLGroundType GetByID(byte id)
        {
            // IDs are unique, so Single finds at most one match. An ID outside 1 to 12, such as 0
            // or 13, matches nothing, and Single throws InvalidOperationException. GetByID(7)
            // returns SedimentaryRock.
            return GetAll().Single(x => x.ID == id);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Replaces the record's generated ToString, which would list both properties. Peat
            // renders as "Peat (5)" and NoDescription as "No description (11)".
            return $"{Name} ({ID})";
        }
    }
}
