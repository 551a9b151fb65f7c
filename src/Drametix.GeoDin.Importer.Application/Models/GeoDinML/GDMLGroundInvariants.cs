namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    /// <summary>
    /// Constants used through the manual database language of GeoDin
    /// </summary>
    public class GDMLGroundInvariants
    {
        /// <summary>
        /// Class Element instance version
        /// </summary>
        public const string CLASS_VERSION = "1.0";

        /// <summary>
        /// Version of location type required (e.g. 9.6.0)
        /// </summary>
        public const string LOCATION_TYPE_VERSION = "9.6.0";

        /// <summary>
        /// Location type element identifier.
        /// </summary>
        public const string LOCATION_TYPE = "G1BORLOG";

        /// <summary>
        /// None append values to borehole, use header file instead.
        /// </summary>
        public const string EMBEDDED_CODE = "no";

        /// <summary>
        /// Object element identifier; in GeoDin terms rempresenting a representatove soil type. 
        /// </summary>
        public const int OBJECT_GROUND_DESCRIPTION_ID = 6;

        /// <summary>
        /// Ground logging element representing description.
        /// </summary>
        public const int UGL_DESCRIPTION_ID = 2;

        /// <summary>
        /// Ground logging element representing a borehole or a CPT (see location and locationtype elements).
        /// </summary>
        public const int UGL_BORE_HOLES_ID = 1;

        /// <summary>
        /// Ground logging element representing soil classification properties.
        /// </summary>
        public const int UGL_GROUND_TYPES_ID = 2;

        /// <summary>
        /// Ground logging element representing properties.
        /// </summary>
        public const int UGL_PROPERTIES_ID = 2;

        /// <summary>
        /// Ground logging element representing layers.
        /// </summary>
        public const int UGL_LAYERS_ID = 1;

        /// <summary>
        /// Ground logging element representing test data.
        /// </summary>
        public const int UGL_LAYER_DATA_ID = 2;

        /// <summary>
        /// Ground logging element representing sub layers.
        /// </summary>
        public const int UGL_SUB_LAYER_ID = 5;

        /// <summary>
        /// Standard reference id.
        /// </summary>
        public const byte STANDARD_REFERENCE_ID = 6;
    }
}
