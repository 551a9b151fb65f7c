/*
 * Loads the raw GINT data model from a source database file. It checks the file, then points the
 * shared extractor at a connection string built from that file and applies the mapping model and
 * validation flag. It also wires the extractor's per-item callbacks to this class's events, builds
 * the model, and turns any validation errors into a failure.
 */
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Application.Models;
using Drametix.GeoDin.Importer.Application.Models.DBModel;
using Drametix.GeoDin.Importer.Domain.Builder;
using Drametix.GeoDin.Importer.Domain.Services;

namespace Drametix.GeoDin.Importer.Application.Services;

public class GINTDataProvider : IGINTModelProvider
{
    private readonly IFileSystem _fileSystem;
    private readonly IConnectionStringBuilder _connectionStringBuilder;
    private IGINTModelExtractor _extractor;

    public GINTDataProvider(IGINTModelExtractor extractor, IFileSystem fileSystem,
        IConnectionStringBuilder connectionStringBuilder)
    {
        _extractor = extractor;
        _fileSystem = fileSystem;
        _connectionStringBuilder = connectionStringBuilder;
    }

    /// <summary>
    /// These are re-raised, with this provider as sender, for each object and entity the extractor
    /// reports while building.
    /// </summary>
    public event EventHandler<Dictionary<string, object>>? ObjectAdded;

    public event EventHandler<GEntity>? EntityAdded;

    /// <summary>
    /// All work runs synchronously on the caller's thread; Task.FromResult only wraps the finished
    /// result.
    /// </summary>
    public Task<Result<GDataModel>> GetDataSourceAsync(
        GINTDataSourceProviderArguments args)
    {
        if (!_fileSystem.IsInputFileValid(args.SourceFileName))
            return Task.FromResult(Result.Failure<GDataModel>("The input file is invalid or does not exist."));

        _extractor
            .WithConnectionString(_connectionStringBuilder.WithDataSource(args.SourceFileName).Build())
            .WithMappingModel(args.MappingModel);

        _extractor.ValidateFirst = args.VerifyDataSet;

        var model = _extractor
            .WithEntityAddedCallback(e => { EntityAdded?.Invoke(this, e); })
            .WithObjectAddedCallback(o => { ObjectAdded?.Invoke(this, o); })
            .Build();

        // Validation errors are read after Build, and each table with missing required columns
        // goes on its own line under the heading message, followed by those columns.
        return Task.FromResult(_extractor.HasValidationErrors
            ? Result.Failure<GDataModel>("Some tables or columns requested are missing." +
                                         Environment.NewLine + string.Join(
                                             Environment.NewLine,
                                             _extractor.ValidationErrors
                                                 .Where(table => table.Value.Any(column => column.Value))
                                                 .Select(table => $"{table.Key}: {string.Join(", ", table.Value.Where(column => column.Value).Select(column => column.Key))}")))
            : Result.Success(model));
    }
}
