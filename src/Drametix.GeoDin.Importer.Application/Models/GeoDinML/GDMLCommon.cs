namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    /// <summary>
    /// Common constants used through out in GeoDin manual language. 
    /// </summary>
    public class GDMLCommon
    {
        /// <summary>
        /// The database version.
        /// </summary>
        public const string DB_VERSION = "1.0";

        /// <summary>
        /// String indicating serialize format 'XML'.
        /// </summary>
        public const string XML_SERIALIZATION_FORMAT = "XML";
    }
}
