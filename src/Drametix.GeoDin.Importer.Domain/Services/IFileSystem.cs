/*
 * File access the importer needs: input checks, output naming, loading mapping files and writing
 * the results.
 */
namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IFileSystem
{
    bool IsMappingFileValid(string fileName);

    bool IsInputFileValid(string filePathName);

    string GetOutputFileName(string preferredExtension = "txt", string? inputFileName = null, string? providedFileName = null);

    /// <summary>
    /// Without a file, or with one that does not exist, gives the built-in mapping.
    /// </summary>
    Task<IMappingModel> LoadMappingModel(string? fileName = null);

    void WriteToGeoDinMLFile<T>(string fileName, T model) where T : ISavable;

    Task WriteToJsonFileAsync<T>(string outputFileName, T model);
}
