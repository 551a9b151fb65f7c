/*
 * Holds the GDML field type names, each written as the full .NET name of a built-in type.
 */
using System;

namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    /// <summary>
    /// Recognised field type constants in GDML.
    /// </summary>
    public static class GDMLFieldTypes
    {
        /// <summary>
        /// Each value equals the runtime FullName, so typeof(double).FullName gives exactly
        /// "System.Double".
        /// </summary>
        public const string DOUBLE = "System.Double";
        public const string INT32 = "System.Int32";
        public const string STRING = "System.String";
        public const string DATE_TIME = "System.DateTime";
    }
}
