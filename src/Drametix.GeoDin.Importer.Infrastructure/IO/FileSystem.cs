/*
 * Wraps file checks, output naming and JSON persistence of mapping models. Loading and writing
 * share one shape of serializer options carrying the mapping element converters, so a model
 * written here can be read back with its element-keyed dictionaries intact.
 */
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Infrastructure.Serialization;
using System.Text.Json;

namespace Drametix.GeoDin.Importer.Infrastructure.IO;

public class FileSystem : IFileSystem
{
    /// <inheritdoc/>
    public bool IsMappingFileValid (string fileName)
    {
        // Mapping files pass under the same rule as input files: a non-blank path to a file that
        // exists.
        return IsInputFileValid (fileName);
    }

    /// <inheritdoc/>
    public bool IsInputFileValid (string filePathName)
    {
        if (string.IsNullOrWhiteSpace (filePathName))
            return false;
        return File.Exists (filePathName);
    }

    /// <inheritdoc/>
    public string GetOutputFileName (string preferredExtension = "txt", string? inputFileName = null, string? providedFileName = null)
    {
        // A provided name wins outright and is returned without checking its extension.
        var outputFileName = providedFileName;
        if (!string.IsNullOrWhiteSpace (outputFileName))
        {
            return outputFileName;
        }

        if (string.IsNullOrWhiteSpace (preferredExtension))
            throw new ArgumentException ("Invalid extension", nameof (preferredExtension));

        if (preferredExtension.StartsWith ("."))
        {
            // Only one leading dot is removed, so ".json" and "json" both give "json".
            preferredExtension = preferredExtension [1..];
        }

        outputFileName = $"output.{preferredExtension}";

        // if no input file name provided, just return output file name
        if (string.IsNullOrWhiteSpace (inputFileName))
        {
            return outputFileName;
        }

        // otherwise, replace extension name
        var onlyInputFileName = Path.GetFileNameWithoutExtension (inputFileName);

        if (string.IsNullOrWhiteSpace (onlyInputFileName))
        {
            return outputFileName;
        }

        // For example, extension ".json" with input "site.mdb" gives "site.json"; with no input
        // name it gives "output.json".
        outputFileName = $"{onlyInputFileName}.{preferredExtension}";
        return outputFileName;
    }

    /// <inheritdoc/>
    public async Task<IMappingModel> LoadMappingModel (string? fileName = null)
    {
        var model = GINTDataMappingModel.Default;

        // A blank or missing file yields the built-in default model rather than an error.
        if (string.IsNullOrWhiteSpace (fileName) ||  !File.Exists (fileName)) return model;

        var jsonString = await File.ReadAllTextAsync (fileName);
        var options = CreateJsonSerializerOptions ();
        // JSON that deserializes to null also falls back to the default; malformed JSON throws.
        model = JsonSerializer.Deserialize<GINTDataMappingModel>(jsonString, options) ?? GINTDataMappingModel.Default;
        return model;
    }

    /// <inheritdoc/>
    public void WriteToGeoDinMLFile<T> (string fileName, T model)
        where T : ISavable
    {
        model.SaveToFile(fileName);
    }

    /// <inheritdoc/>
    public async Task WriteToJsonFileAsync<T> (string outputFileName, T model)
    {
        var options = CreateJsonSerializerOptions ();

        try
        {
            var json = JsonSerializer.Serialize(model, options);
            await File.WriteAllTextAsync(outputFileName, json);
        }
        catch (Exception ex)
        {
            // The exception is written to the console and rethrown with its original stack.
            Console.WriteLine(ex);
            throw;
        }
    }

    private static JsonSerializerOptions CreateJsonSerializerOptions ()
    {
        // A fresh copy of the default options is built on every call.
        return new JsonSerializerOptions (JsonSerializerOptions.Default)
        {
            WriteIndented = true,
            Converters =
            {
                new MappingElementConverter (),
                new DictionaryMappingElementConverter ()
            },
        };
    }
}
