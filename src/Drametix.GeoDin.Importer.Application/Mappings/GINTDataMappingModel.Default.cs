/*
 * The general mapping, based upon a sample gINT database: the PROJECT, POINT, LITHOLOGY and
 * SAMPLING tables with the columns DomainModelBuilder reads, each GeoDinML target field that one
 * of those columns feeds, the default values the builders fall back to, and empty lookup tables.
 * A mapping file changes it by giving a table or column an Alias, or by filling the lookups.
 */
using Drametix.GeoDin.Importer.Application.Models.GeoDinML;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using static Drametix.GeoDin.Importer.Application.Mappings.GINTDataMappingModel.WellKnownEntityNames;
using static Drametix.GeoDin.Importer.Application.Mappings.GINTDataMappingModel.WellKnownFieldNames;

namespace Drametix.GeoDin.Importer.Application.Mappings;

public partial class GINTDataMappingModel
{
    /// <summary>
    /// The dictionaries use the indexer form, so a key given twice keeps its last value instead of
    /// throwing. Target maps each GeoDinML field name to one source column, and one column may feed
    /// several fields: COL_NAME feeds PRJ_NAME and PRJ_TITLE, COL_MANAGER feeds PRJ_USER and
    /// PROJMAN, COL_SAMPLE_DEPTH feeds INVZBEG and PENBEG, and COL_DRIVEN_LENGTH feeds PENETR and
    /// INVPEN. Every project and location key of Target has a DefaultValues entry, while no sample
    /// key does. Entries such as PRJ_PATH or INVMETHOD have a default but no column. The four
    /// lookup names start as empty tables that are present as keys.
    /// </summary>
    private static GINTDataMappingModel CreateDefault() => new()
    {
        Source = new Dictionary<MappingElement, HashSet<MappingElement>>
        {
            [ new( TBL_PROJECT ) ] = Elements( COL_NAME, COL_MANAGER, COL_PROJECT_NUMBER, COL_UNITS_OF_MEASUREMENT, COL_LOCATION_AREA, COL_CITY, COL_COUNTRY ),
            [ new( TBL_POINT ) ] = Elements( COL_POINT_ID, COL_SHORT_NAME, COL_LOCATION_DESCRIPTION, COL_LOGGER, COL_HOLE_DIAMETER, COL_EAST, COL_NORTH, COL_EPSG,
                COL_ELEVATION, COL_HOLE_DEPTH, COL_DRILLER, COL_DRILLING_COMPANY, COL_DRILLING_RIG_TYPE, COL_DRILLING_METHOD, COL_DRILLING_START, COL_DRILLING_END,
                COL_CPT_AREA_RATIO, COL_CPT_ASCII_FILES_PATH, COL_CPT_ASCII_FILE_NAME, COL_CPT_PROCESSED_FILES_PATH, COL_WATER_STATIC, COL_WATER_INITIAL,
                COL_WATER_LIQUEFACTION, COL_STATION_NUMBER ),
            [ new( TBL_LITHOLOGY ) ] = Elements( COL_POINT_ID, COL_DEPTH, COL_LAYER_BOTTOM, COL_MATERIAL_GRAPHIC, COL_MATERIAL_DESCRIPTION, COL_ADDITIONAL_DESCRIPTIONS,
                COL_COMMENT, COL_LINE_TYPE ),
            [ new( TBL_SAMPLES ) ] = Elements( COL_POINT_ID, COL_SAMPLE_DEPTH, COL_SAMPLE_BOTTOM, COL_SAMPLE_TYPE, COL_SAMPLE_NUMBER, COL_RECOVERED_LENGTH,
                COL_DRIVEN_LENGTH, COL_SAMPLE_DIAMETER ),
        },
        Target = new Dictionary<string, string>
        {
            // project
            [ "PRJ_NAME" ] = COL_NAME,
            [ "PRJ_USER" ] = COL_MANAGER,
            [ "PRJ_ALIAS" ] = COL_PROJECT_NUMBER,
            [ "PRJ_TITLE" ] = COL_NAME,
            // location
            [ "PROJMAN" ] = COL_MANAGER,
            [ "COUNTRY" ] = COL_COUNTRY,
            [ "CITY" ] = COL_CITY,
            [ "LOCAREA" ] = COL_LOCATION_AREA,
            [ "LOCDESC" ] = COL_LOCATION_DESCRIPTION,
            [ "LOGGER" ] = COL_LOGGER,
            [ "BORDIAMETR" ] = COL_HOLE_DIAMETER,
            [ "EPSG" ] = COL_EPSG,
            [ "ZCOORDB" ] = COL_ELEVATION,
            [ "ZCOORDE" ] = COL_HOLE_DEPTH,
            [ "DRILLER" ] = COL_DRILLER,
            [ "DRILLCOMP" ] = COL_DRILLING_COMPANY,
            [ "BOREQP" ] = COL_DRILLING_RIG_TYPE,
            [ "DRILLDATEF" ] = COL_DRILLING_START,
            [ "DRILLDATET" ] = COL_DRILLING_END,
            [ "CPTARATIO" ] = COL_CPT_AREA_RATIO,
            [ "CPTPATH" ] = COL_CPT_ASCII_FILES_PATH,
            [ "CPTFNAME" ] = COL_CPT_ASCII_FILE_NAME,
            [ "CPTPROCESS" ] = COL_CPT_PROCESSED_FILES_PATH,
            [ "STATWLEVEL" ] = COL_WATER_STATIC,
            [ "IWATERL" ] = COL_WATER_INITIAL,
            [ "LAWATERL" ] = COL_WATER_LIQUEFACTION,
            [ "STATNUMB" ] = COL_STATION_NUMBER,
            // sample
            [ "INVZBEG" ] = COL_SAMPLE_DEPTH,
            [ "PENBEG" ] = COL_SAMPLE_DEPTH,
            [ "INVZEND" ] = COL_SAMPLE_BOTTOM,
            [ "INVLENGTH" ] = COL_RECOVERED_LENGTH,
            [ "PENETR" ] = COL_DRIVEN_LENGTH,
            [ "INVPEN" ] = COL_DRIVEN_LENGTH,
            [ "SAMPDIAM" ] = COL_SAMPLE_DIAMETER,
            [ "SAMPTYPE" ] = COL_SAMPLE_TYPE,
        },
        DefaultValues = new Dictionary<string, string>
        {
            [ "PRJ_NAME" ] = string.Empty,
            [ "PRJ_ALIAS" ] = string.Empty,
            [ "PRJ_USER" ] = GDMLProjectProperties.PRJ_USER_DEFAULT_VALUE,
            [ "PRJ_PATH" ] = GDMLProjectProperties.PRJ_PATH_DEFAULT_VALUE,
            [ "PRJ_TITLE" ] = GDMLProjectProperties.PRJ_TITLE_DEFAULT_VALUE,
            [ "PRJ_TYPE" ] = GDMLProjectProperties.PRJ_TYPE_DEFAULT_VALUE,
            [ "PRJ_OPT" ] = GDMLProjectProperties.PRJ_OPT_DEFAULT_VALUE,
            [ "INVMETHOD" ] = GDMLLocationProperties.INVESTIGATION_METHOD_DEFAULT_VALUE,
            [ "LOCID" ] = string.Empty, [ "SHORTNAME" ] = string.Empty, [ "LONGNAME" ] = string.Empty,
            [ "XCOORD" ] = string.Empty, [ "YCOORD" ] = string.Empty, [ "XCOORDP" ] = string.Empty, [ "YCOORDP" ] = string.Empty,
            [ "EPSG" ] = string.Empty, [ "ZCOORDB" ] = string.Empty, [ "ZCOORDE" ] = string.Empty,
            [ "REPORTNO" ] = string.Empty, [ "AUTHOR" ] = string.Empty, [ "AUTHORDATE" ] = string.Empty,
            [ "PROJTITLE" ] = string.Empty, [ "PROJNAME" ] = string.Empty, [ "PROJMAN" ] = string.Empty,
            [ "COUNTRY" ] = string.Empty, [ "CITY" ] = string.Empty, [ "LOCAREA" ] = string.Empty, [ "LOCDESC" ] = string.Empty,
            [ "DRILLER" ] = string.Empty, [ "DRILLCOMP" ] = string.Empty, [ "BOREQP" ] = string.Empty,
            [ "DRILLDATEF" ] = string.Empty, [ "DRILLDATET" ] = string.Empty, [ "BORDIAMETR" ] = string.Empty,
            [ "STATWLEVEL" ] = string.Empty, [ "IWATERL" ] = string.Empty, [ "LAWATERL" ] = string.Empty,
            [ "CPTARATIO" ] = string.Empty, [ "CPTFNAME" ] = string.Empty, [ "CPTPATH" ] = string.Empty, [ "CPTPROCESS" ] = string.Empty,
            [ "LOGGER" ] = string.Empty, [ "STATNUMB" ] = string.Empty,
        },
        FieldValueLookup = new Dictionary<string, Dictionary<string, string>>
        {
            [ GDMLFieldValueLookupNames.DRILLING_METHOD ] = [],
            [ GDMLFieldValueLookupNames.EPSG_CODE ] = [],
            [ GDMLFieldValueLookupNames.SAMPLE_TEST_TYPE ] = [],
            [ GDMLFieldValueLookupNames.SAMPLE_TYPE ] = [],
        },
        GroundTypeLookup = [],
    };

    /// <summary>
    /// Wraps each name in a new MappingElement and collects them into a HashSet. A HashSet promises
    /// no order, so the column order written in CreateDefault is not kept, and no names gives an
    /// empty set. COL_POINT_ID goes through here for POINT, LITHOLOGY and SAMPLES alike, so each
    /// table gets its own element for it.
    /// </summary>
    private static HashSet<MappingElement> Elements( params string[] names ) => names.Select( name => new MappingElement( name ) ).ToHashSet();
}
