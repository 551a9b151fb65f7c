/*
 * Reads mapped tables and columns from an Access database over OLE DB, checks the file against the
 * mapping, and fills a GDataModel with one entity per table and one object per row. The mapping
 * must be registered through WithMappingModel or ExtractFrom, and a connection string set through
 * WithDatabaseFile or WithConnectionString, before Verify or Build runs. Verify records missing
 * expected columns in ValidationErrors, and Build reads no rows while that dictionary holds a
 * missing required column. Callbacks set beforehand are handed to the model and to each entity as
 * they are created.
 */
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Application.Models.DBModel;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Builder;
using Drametix.GeoDin.Importer.Domain.Services;
using System.Data;
using System.Data.OleDb;

namespace Drametix.GeoDin.Importer.Infrastructure.Data;

public partial class GINTModelExtractor : IGINTModelExtractor, IDataVerifier, IDataVerificationInfo
{
    private IConnectionStringBuilder _connectionStringBuilder;
    /// <summary>
    /// Maps each table name to the column names to read. ExtractFrom fills it and nothing clears
    /// it, so registrations accumulate for the life of the instance.
    /// </summary>
    private readonly Dictionary<string, HashSet<string>> _schema = [];
    /// <summary>
    /// Per table, the expected columns not found in the database: true marks a miss that counts as
    /// an error, false an optional one.
    /// </summary>
    private Dictionary<string, Dictionary<string, bool>> _schemaValidationErrors = [];
    private string? _connectionString;
    private Action<GEntity>? _entityAddedCallback;
    private Action<Dictionary<string, dynamic?>>? _objectAddedCallback;
    private IMappingModel? _mappingModel;
    private PropertyMap _propertyMap = PropertyMap.Create ();

    /// <summary>
    /// Chains with a new ConnectionStringBuilder, which starts from the Defaults provider and data
    /// source.
    /// </summary>
    public GINTModelExtractor () : this(new ConnectionStringBuilder ())
    {

    }

    public GINTModelExtractor (IConnectionStringBuilder connectionStringBuilder)
    {
        _connectionStringBuilder = connectionStringBuilder;
    }

    /// <inheritdoc/>
    public string Name { get; init; }

    /// <inheritdoc/>
    public int TotalNumberOfTables { get; private set; }

    /// <inheritdoc/>
    public int TotalNumberOfRows { get; private set; }

    /// <inheritdoc/>
    public int TotalNumberOfColumns { get; private set; }
    public Dictionary<string, Dictionary<string, bool>> ValidationErrors => _schemaValidationErrors;

    public bool ValidateFirst { get; set; } = false;

    /// <summary>
    /// Only true entries count here, so a table holding just optional misses does not raise this
    /// flag.
    /// </summary>
    public bool HasValidationErrors => _schemaValidationErrors.Any (table => table.Value.Any (column => column.Value));

    /// <inheritdoc/>
    public IGINTModelExtractor WithObjectAddedCallback (Action<Dictionary<string, dynamic?>> handler)
    {
        _objectAddedCallback = handler;
        return this;
    }

    /// <inheritdoc/>
    public IGINTModelExtractor WithEntityAddedCallback (Action<GEntity> handler)
    {
        _entityAddedCallback = handler;
        return this;
    }

    /// <inheritdoc/>
    public IDataExtractor<GDataModel> ExtractFrom (string tableName, params string [] columnNames)
    {
        // The first registration of a table wins; later calls with the same name leave its columns
        // unchanged.
        if (!_schema.ContainsKey (tableName))
        {
            _schema.Add (tableName, [.. columnNames]);
        }
        return this;
    }

    /// <inheritdoc/>
    public GDataModel Build ()
    {
        var dataModel = new GDataModel
        {
            Name = Name,
            OnEntityAdded = _entityAddedCallback,
        };

        // With nothing registered, no connection is opened and an empty model is returned.
        if (_schema.Count == 0)
            return dataModel;

        _schemaValidationErrors.Clear ();

        if (ValidateFirst)
        {
            Verify();
        }

        // A missing required column stops the read and returns an empty model; optional misses do
        // not. Without ValidateFirst the errors were just cleared, so reading proceeds.
        if (HasValidationErrors)
            return dataModel;

        using var connection = new OleDbConnection (_connectionString);
        connection.Open ();

        // loop all tables and columns
        var tables = connection.GetSchema ("Tables");
        foreach (DataRow table in tables.Rows)
        {
            var tableName = table ["TABLE_NAME"].ToString();
            if (string.IsNullOrWhiteSpace (tableName))
                continue;
            // Database tables outside the mapping are skipped, and mapped tables absent from the
            // database are never reached.
            if (!_schema.ContainsKey (tableName))
                continue;
            using var command = new OleDbCommand ("SELECT * from [" + tableName + "]", connection);
            using var reader = command.ExecuteReader ();

            var entity = new GEntity
            {
                Name = tableName,
                OnObjectAdded = _objectAddedCallback,
            };

            var hasObjects = false;
            var addedEntity = false;

            while (reader.Read ())
            {
                var obj = new Dictionary<string, dynamic?> ();

                // loop the columns that are valid in this table and filter the rows with the given names
                var columns = connection.GetSchema ("Columns", [null!, null, tableName]);

                foreach (DataRow column in columns.Rows)
                {
                    var columnName = column ["COLUMN_NAME"].ToString();

                    // filter out unknown columns
                    if (string.IsNullOrWhiteSpace (columnName))
                        continue;

                    // Only columns named in the mapping are copied, matched by exact name.
                    if (!_schema[tableName].Contains (columnName))
                        continue;

                    var dataType = column["DATA_TYPE"].ToString();
                    var isNullable = Convert.ToBoolean (column ["IS_NULLABLE"].ToString());

                    entity.Properties.Add (new GMetaProperty (columnName, GetDataType (dataType!), GetClrType (dataType!), false, null, isNullable));
                    hasObjects = true;

                    var value = reader [columnName];

                    // DBNull and blank or whitespace text are both stored as null.
                    if (value is DBNull || string.IsNullOrWhiteSpace (value.ToString ()))
                    {
                        obj.Add (columnName, null);
                    }
                    else
                    {
                        obj.Add (columnName, value);
                    }
                }

                if (hasObjects)
                {
                    // The entity joins the model on its first row with a mapped column, so a table
                    // with no rows or no mapped columns adds no entity.
                    if (!addedEntity)
                    {
                        dataModel.AddEntity (entity);
                        addedEntity = true;
                    }
                    entity.AddObject (obj);
                }

                hasObjects = false;
            }
        }

        return dataModel;
    }

    /// <inheritdoc/>
    public IDataVerificationInfo Verify ()
    {
        _schemaValidationErrors.Clear ();

        using var connection = new OleDbConnection (_connectionString);
        connection.Open ();

        int nTables = 0;
        int nRows = 0;
        int nCols = 0;

        // Starts with every mapped column marked missing; found columns are removed below, leaving
        // only the misses.
        var errorSchema = CloneSchema();

        // loop all tables and count rows
        var tables = connection.GetSchema ("Tables");
        foreach (DataRow table in tables.Rows)
        {
            var tableName = table ["TABLE_NAME"].ToString();
            if (string.IsNullOrWhiteSpace (tableName))
                continue;
            if (!_schema.ContainsKey (tableName))
                continue;
            nTables++;

            using OleDbCommand countCommand = new OleDbCommand ($"SELECT  COUNT(*) from [" + tableName + "]", connection);
            var count = (int)countCommand.ExecuteScalar ();
            nRows += count;

            var columns = connection.GetSchema ("Columns", [null!, null, tableName]);

            foreach (DataRow column in columns.Rows)
            {
                var columnName = column ["COLUMN_NAME"].ToString();

                // filter out unknown columns
                if (string.IsNullOrWhiteSpace (columnName))
                    continue;

                // nCols counts columns present in the table but absent from the mapping.
                if (!_schema [tableName].Contains (columnName))
                {
                    nCols++;
                }
                else
                {
                    errorSchema [tableName].Remove (columnName);
                }
            }

            // mark missing optional columns as no error
            foreach (var column in errorSchema[tableName])
            {
                // Required misses keep true; optional ones stay listed as false.
                if (_propertyMap.IsSourceFieldRequired (column.Key)) continue;
                errorSchema[tableName][column.Key] = false;
            }

            // A table with every mapped column present is dropped from the errors and not counted.
            // TotalNumberOfTables therefore ends as the number of existing mapped tables that
            // still have misses.
            if (errorSchema [tableName].Count == 0)
            {
                errorSchema.Remove (tableName);
                nTables--;
            }
        }
        // Mapped tables not in the database were never visited, so they remain with all columns
        // true. For example, mapping Sample to Id and Depth against a file whose Sample table
        // lacks Depth, with Depth optional, leaves Sample with Depth set to false.
        SetSchemaValidationErrors (errorSchema);

        TotalNumberOfTables = nTables;
        TotalNumberOfRows = nRows;
        TotalNumberOfColumns = nCols;
        return this;
    }

    /// <summary>
    /// Builds the property map used for required checks and registers each source table by its
    /// Custom names. Because ExtractFrom keeps first registrations, a second model cannot change
    /// tables already registered.
    /// </summary>
    public IDataVerifier WithMappingModel (IMappingModel mappingModel)
    {
        _mappingModel = mappingModel;
        _propertyMap = PropertyMap.Create (mappingModel);

        foreach (var row in _mappingModel.Source)
        {
            var tableName = row.Key.Custom;
            var columns = row.Value.Select(x => x.Custom).ToArray();
            ExtractFrom (tableName, columns);
        }
        return this;
    }

    /// <inheritdoc/>
    public IDataVerifier WithDatabaseFile (FileInfo fileInfo)
    {
        if (!fileInfo.Exists) throw new FileNotFoundException ("Input database file not found.", fileInfo.FullName);
        // The shared builder keeps this data source for any later Build call.
        var connectionString = _connectionStringBuilder.WithDataSource(fileInfo.FullName).Build();
        ((IDataVerifier)this).WithConnectionString(connectionString);
        return this;
    }

    /// <inheritdoc/>
    IDataExtractor<GDataModel> IDataExtractor<GDataModel>.WithConnectionString (string connectionString)
    {
        ((IDataVerifier)this).WithConnectionString(connectionString);
        return this;
    }

    /// <inheritdoc/>
    IDataVerifier IDataVerifier.WithConnectionString (string connectionString)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace ("Invalid connection string.", nameof (connectionString));
        _connectionString = connectionString;
        return this;
    }

    /// <summary>
    /// Only code "5" has a mapping here; every other code gives an empty string.
    /// </summary>
    private static string GetClrType (string val)
    {
        var res = string.Empty;
        switch (val)
        {
            // Int16
            case "5":
                res = "String.Int16";
                break;
            default:
                break;
        }

        return res;
    }

    /// <summary>
    /// Same rule as GetClrType: only "5" maps to a name, and other codes give an empty string.
    /// </summary>
    private static string GetDataType (string val)
    {
        var res = string.Empty;
        switch (val)
        {
            // Int16
            case "5":
                res = "Number";
                break;
            default:
                break;
        }

        return res;
    }

    private Dictionary<string, Dictionary<string, bool>> CloneSchema ()
    {
        // Copies each column set into a new dictionary, so Verify's removals never alter _schema.
        return _schema
            .ToDictionary(
                kvp => kvp.Key, // copy table name
                kvp => kvp.Value.ToDictionary(s => s, _ => true) // create new sub dictionary with all values from a set mapped to true ( = invalid / remaining )
            );
    }

    private void SetSchemaValidationErrors (Dictionary<string, Dictionary<string, bool>> expectedSchema)
    {
        // Replaces the dictionary rather than copying into it, so a reference taken earlier from
        // ValidationErrors keeps the old contents.
        _schemaValidationErrors = expectedSchema;
    }
}
