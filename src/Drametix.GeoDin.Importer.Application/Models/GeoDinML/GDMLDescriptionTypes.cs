namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    /// <summary>
    /// Constants for used descriptions. 
    /// </summary>
    public class GDMLDescriptionTypes
    {
        /// <summary>
        /// Indicates ASTM English.
        /// </summary>
        public const string ASTMENGLISH = "ASTMENGLISH";

        /// <summary>
        /// Indicates ISO/IEC/DIS EN ISO 14688 for classification of soil (English description).
        /// </summary>
        public const string ENISOENGLISH = "ENISOENGLISH";
    }
}
