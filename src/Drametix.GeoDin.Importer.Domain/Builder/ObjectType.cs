/*
 * The kinds of object an export builder reports as it adds them.
 */
namespace Drametix.GeoDin.Importer.Domain.Builder;

public enum ObjectType
{
    Project,
    Location,
    Lithology,
    Layer,
    Samples,
    Sample
}
