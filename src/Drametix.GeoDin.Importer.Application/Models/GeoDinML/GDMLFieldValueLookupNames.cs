/*
 * Holds the exact GDML lookup-table names for drilling method, EPSG code, sample test type and
 * sample type.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    public static class GDMLFieldValueLookupNames
    {
        public const string DRILLING_METHOD = "DRILLING_METHOD_G1INVMET";
        public const string EPSG_CODE = "EPSG_CODE_G1EPSG";
        public const string SAMPLE_TEST_TYPE = "TEST_TYPE_G1TESTT";
        public const string SAMPLE_TYPE = "SAMPLE_TYPE_G1SAMTYP";
    }
}
