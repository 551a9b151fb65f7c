/*
 * A model that writes itself to a file.
 */
namespace Drametix.GeoDin.Importer.Domain.Services;

public interface ISavable
{
    void SaveToFile(string fileName);
}
