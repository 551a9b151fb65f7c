/*
 * Lets a page receive the paths of files dropped onto it.
 */
namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels.Abstract;

public interface IFilesDropped
{
    void OnFilesDropped(string[] files);
}
