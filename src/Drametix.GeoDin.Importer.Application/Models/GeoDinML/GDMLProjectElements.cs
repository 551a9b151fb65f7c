/*
 * Holds the element name of the project's general data section.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    public class GDMLProjectElements
    {
        public const string PROJECT_GENERAL = "GeODinProject_GeneralData";
    }
}
