/*
 * Holds a mapping setup that pairs default source table and field names with custom names, maps
 * target fields to source fields, and keeps default values and lookup tables. Source is keyed by
 * entity, and each entity owns a set of field elements. Lookups by default name return the custom
 * name, and the remove and contains methods match on custom names only. IsTargetFieldMapped chains
 * a Target lookup, a search for the owning entity and a field check. Nested classes list fixed
 * table and column names. PropertyMap reads this model through IMappingModel.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Application.Mappings;

public partial class GINTDataMappingModel : IMappingModel
{
    /// <summary>
    /// Shared instance used by PropertyMap.Create() when no model is given; the Remove methods
    /// change Source in place, so every holder of this instance sees those changes.
    /// </summary>
    public static readonly GINTDataMappingModel Default = CreateDefault();
    /// <summary>
    /// Each key is a source entity with Default and Custom names, and its set holds that entity's
    /// field elements.
    /// </summary>
    public Dictionary<MappingElement, HashSet<MappingElement>> Source { get; init; }
    /// <summary>
    /// Keyed by target field name, valued by source field name; GetTargetFieldFromSourceField
    /// searches it in reverse.
    /// </summary>
    public Dictionary<string, string> Target { get; init; }
    public Dictionary<string, string> DefaultValues { get; init; } 
    
    public Dictionary<string,Dictionary<string, string>> FieldValueLookup { get; init; }
    public IReadOnlyCollection<GroundTypeLookupInfo> GroundTypeLookup { get; set; }

    #region Methods

    /// <summary>
    /// Returns string.Empty rather than throwing when no default is configured for the field.
    /// </summary>
    public string GetDefaultValue(string fieldName)
    {
        return DefaultValues.TryGetValue(fieldName, out var result) ? result : string.Empty;
    }
    
    public bool ContainsSourceEntity(string entityName)
    {
        // A match on either the default or the custom entity name counts; a null or empty name is
        // false without scanning.
        return !string.IsNullOrEmpty(entityName) && Source.Any(x => x.Key.Default == entityName || x.Key.Custom == entityName);
    }
    
    public string GetCustomSourceEntityName( string defaultEntityName )
    {
        if ( string.IsNullOrWhiteSpace( defaultEntityName ) )
        {
            throw new ArgumentException( "Invalid entity name.", nameof(defaultEntityName) );
        }
        
        // With no match, FirstOrDefault yields default(KeyValuePair), so the comparison below
        // returns the input unchanged. Example: a key {Default "POINT", Custom "BOREHOLE"} turns
        // "POINT" into "BOREHOLE", while an unlisted "PROJECT" stays "PROJECT".
        var keyValuePair = Source.FirstOrDefault( x => x.Key.Default == defaultEntityName );
        
        return keyValuePair.Equals( default( KeyValuePair<MappingElement, HashSet<MappingElement>> ) ) ? defaultEntityName : keyValuePair.Key.Custom;
    }
    
    public bool TryGetSourceEntityName( string defaultEntityName, out string value )
    {
        value = default;
        
        // Only the exception from GetCustomSourceEntityName is turned into false, which happens
        // for a null or whitespace name; an unmapped name still returns true with the name
        // unchanged.
        try
        {
            value = GetCustomSourceEntityName( defaultEntityName );
            
            return true;
        }
        catch
        {
            return false;
        }
    }

    public string GetCustomSourceFieldName( string defaultFieldName )
    {
        if ( string.IsNullOrWhiteSpace( defaultFieldName ) )
        {
            throw new ArgumentException( "Invalid field name.", nameof(defaultFieldName) );
        }
        
        // Searches the field sets of all entities and takes the first element whose Default
        // matches; when that element's Custom is null, the default name is returned.
        return Source.SelectMany( x => x.Value ).FirstOrDefault( x => x.Default == defaultFieldName ).Custom ?? defaultFieldName;
    }

    public bool TryGetCustomSourceEntityNameForSourceField( string defaultFieldName, out string entityName )
    {
        entityName = default;

        // Fields are matched by default name, but the owning entity is reported by its custom
        // name, which the Custom-keyed methods below expect.
        if ( !Source.Any( kvp => kvp.Value.Any( x => x.Default == defaultFieldName ) ) )
        {
            return false;
        }

        entityName = Source.First( kvp => kvp.Value.Any( x => x.Default == defaultFieldName ) ).Key.Custom;

        return true;
    }

    public bool RemoveSourceEntity( string entityName )
    {
        // Entities are matched by custom name only, so a default name that differs from its custom
        // name is not found.
        var sourceEntityName = Source.Keys.TryFirst( k => k.Custom == entityName );
        
        return sourceEntityName.HasValue && Source.Remove( sourceEntityName.Value );
    }
    
    public bool RemoveSourceField( string entityName, string sourceField )
    {
        var sourceEntityName = Source.Keys.TryFirst( k => k.Custom == entityName );

        // True only if at least one field with that custom name was removed from the entity's set.
        return sourceEntityName.HasValue && Source[ sourceEntityName.Value ].RemoveWhere( x => x.Custom == sourceField ) > 0;
    }
    
    public bool ContainsSourceField( string entityName, string fieldName, IDictionary<string, object> instance = null )
    {
        var sourceEntityName = Source.Keys.TryFirst( k => k.Custom == entityName );

        if ( !sourceEntityName.HasValue || !Source[ sourceEntityName.Value ].Any( x => x.Custom == fieldName ) )
        {
            return false;
        }

        // When a row is passed, the field must also be one of its keys. Example: a mapped "Depth"
        // with a row holding only "PointID" gives false.
        return instance == null || instance.ContainsKey( fieldName );
    }

    public bool ContainsSourceFields( string entityName, string[] fieldNames, IDictionary<string, object> instance = null )
    {
        // An empty fieldNames array gives true, because All holds over no elements.
        return fieldNames.All( f => ContainsSourceField( entityName, f, instance ) );
    }
    
    public string GetTargetFieldFromSourceField( string sourceField )
    {
        // With no match the default pair's Key is null; if several target fields share a source
        // field, the first one found wins.
        return Target.FirstOrDefault( kvp => kvp.Value == sourceField ).Key;
    }

    public bool IsTargetFieldMapped( string field )
    {
        if ( !Target.TryGetValue( field, out var sourceField ) )
        {
            return false;
        }

        // The source field must appear as a default field name in some entity, and then, under
        // that entity's custom name, by its custom field name as well.
        return TryGetCustomSourceEntityNameForSourceField( sourceField, out var entityName ) && ContainsSourceField( entityName, GetCustomSourceFieldName( sourceField ) );
    }

    #endregion

    #region Nested type: WellKnownEntityNames

    public static class WellKnownEntityNames
    {
        public const string TBL_LITHOLOGY = "LITHOLOGY";

        public const string TBL_POINT = "POINT";

        public const string TBL_PROJECT = "PROJECT";

        public const string TBL_SAMPLES = "SAMPLING";

        /// <summary>
        /// Yields the four table names in a fixed order; Exists compares them with ordinal,
        /// case-sensitive equality.
        /// </summary>
        internal static IEnumerable< string > GetAll()
        {
            yield return TBL_LITHOLOGY;
            yield return TBL_POINT;
            yield return TBL_PROJECT;
            yield return TBL_SAMPLES;
        }

        internal static bool Exists( string entityName )
        {
            return GetAll().Any( x => x == entityName );
        }
    }

    #endregion

    # region Nested type: WellKnownFieldNames
    
    public static class WellKnownFieldNames
    {
        public const string COL_POINT_ID = "PointID";
        public const string COL_ADDITIONAL_DESCRIPTIONS = "Additional_Descriptions";
        public const string COL_MATERIAL_DESCRIPTION = "Material_Description";
        public const string COL_MATERIAL_GRAPHIC = "Material_Graphic";
        /// <summary>
        /// COL_DEPTH and COL_SAMPLE_DEPTH hold the same value, as do COL_LOCATION_AREA and
        /// COL_LOCATION_DESCRIPTION, so these pairs cannot be told apart by value.
        /// </summary>
        public const string COL_DEPTH = "Depth";
        public const string COL_COMMENT = "Comment";
        public const string COL_LAYER_BOTTOM = "Layer_Bottom";
        public const string COL_LINE_TYPE = "Line_Type";
        public const string COL_NAME = "Name";
        public const string COL_SHORT_NAME = "ShortName";
        public const string COL_COUNTRY = "Country";
        public const string COL_CITY = "City";
        public const string COL_LOCATION_AREA = "Location";
        public const string COL_PROJECT_NUMBER = "Number";
        public const string COL_MANAGER = "Manager";
        public const string COL_EAST = "East";
        public const string COL_NORTH = "North";
        public const string COL_EPSG = "CoordSys";
        public const string COL_ELEVATION = "Elevation";
        public const string COL_HOLE_DEPTH = "HoleDepth";
        public const string COL_HOLE_DIAMETER = "Hole_Diameter";
        public const string COL_DRILLING_COMPANY = "Drilling_Company";
        public const string COL_DRILLING_RIG_TYPE = "Drilling_RigType";
        public const string COL_DRILLING_START = "Start_Date";
        public const string COL_DRILLING_END = "End_Date";
        public const string COL_DRILLING_METHOD = "Drilling_Method";
        public const string COL_LOCATION_DESCRIPTION = "Location";
        public const string COL_LOGGER = "Logger";
        public const string COL_STATION_NUMBER = "Station_Number";
        public const string COL_CPT_ASCII_FILE_NAME = "CPT_File";
        public const string COL_CPT_ASCII_FILES_PATH = "CPT_Dir";
        public const string COL_CPT_PROCESSED_FILES_PATH = "Expl_Dir";
        public const string COL_CPT_AREA_RATIO = "CPT_AreaRatio";
        public const string COL_DRILLER = "Driller";
        public const string COL_WATER_LIQUEFACTION = "Water_Liqu";
        public const string COL_WATER_STATIC = "Water_Static";
        public const string COL_WATER_INITIAL = "Water_Initial";
        public const string COL_SAMPLE_NUMBER = "Sample_Number";
        public const string COL_RECOVERED_LENGTH = "Recovered_Length";
        public const string COL_DRIVEN_LENGTH = "Driven_Length";
        public const string COL_SAMPLE_TYPE = "Sample_Type";
        public const string COL_SAMPLE_DIAMETER = "Sample_Diameter";
        public const string COL_SAMPLE_DEPTH = "Depth";
        public const string COL_SAMPLE_BOTTOM = "Bottom_Depth";
        public const string COL_UNITS_OF_MEASUREMENT = "Input_Units";
    }
    
    #endregion

}
