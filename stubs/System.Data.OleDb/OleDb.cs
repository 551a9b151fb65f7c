/*
 * STAND-IN for System.Data.OleDb with the Microsoft ACE OLE DB provider, which exist on Windows
 * only. It holds just the members the importer calls and reads the Access file named by the
 * connection string's Data Source through Debian's mdbtools programs (mdb-tables, mdb-schema,
 * mdb-json, mdb-count), answering as the Access engine does: user tables for
 * GetSchema("Tables"), COLUMN_NAME with the OLE DB type code in DATA_TYPE and a bool IS_NULLABLE
 * for GetSchema("Columns"), typed values or DBNull from the reader and an Int32 from
 * SELECT COUNT(*). It serves "SELECT * FROM [table]" and "SELECT COUNT(*) FROM [table]".
 */
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace System.Data.OleDb;

public sealed class OleDbConnection : IDisposable
{
    private readonly Dictionary<string, List<(string Name, string AccessType, bool IsNullable)>> _columns = [];
    private string? _fileName;

    public OleDbConnection(string? connectionString)
    {
        ConnectionString = connectionString ?? string.Empty;
    }

    public string ConnectionString { get; }

    public void Open()
    {
        var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
        if (!builder.TryGetValue("Data Source", out var dataSource) || !File.Exists(dataSource?.ToString()))
            throw new InvalidOperationException($"Could not find file '{dataSource}'.");
        _fileName = dataSource!.ToString();
    }

    public DataTable GetSchema(string collectionName) => GetSchema(collectionName, []);

    /// <summary>
    /// "Columns" takes the table name as its third restriction, as the OLE DB schema rowset does.
    /// </summary>
    public DataTable GetSchema(string collectionName, string?[] restrictionValues)
    {
        var table = new DataTable(collectionName);
        switch (collectionName)
        {
            case "Tables":
                table.Columns.Add("TABLE_NAME", typeof(string));
                table.Columns.Add("TABLE_TYPE", typeof(string));
                foreach (var name in Run("mdb-tables", "-1", FileName).Split('\n', StringSplitOptions.RemoveEmptyEntries))
                    table.Rows.Add(name, "TABLE");
                return table;
            case "Columns":
                table.Columns.Add("TABLE_NAME", typeof(string));
                table.Columns.Add("COLUMN_NAME", typeof(string));
                table.Columns.Add("ORDINAL_POSITION", typeof(long));
                table.Columns.Add("IS_NULLABLE", typeof(bool));
                table.Columns.Add("DATA_TYPE", typeof(int));
                var tableName = restrictionValues.ElementAtOrDefault(2) ?? throw new NotSupportedException("Columns needs a table name.");
                var position = 1L;
                foreach (var column in GetColumns(tableName))
                    table.Rows.Add(tableName, column.Name, position++, column.IsNullable, AccessTypes.Of(column.AccessType).OleDbType);
                return table;
            default:
                throw new NotSupportedException(collectionName);
        }
    }

    public void Dispose() => _fileName = null;

    internal string FileName => _fileName ?? throw new InvalidOperationException("The connection is not open.");

    internal List<(string Name, string AccessType, bool IsNullable)> GetColumns(string tableName)
    {
        if (_columns.TryGetValue(tableName, out var columns)) return columns;
        columns = [];
        // mdb-schema writes one line per column: "\t[Name]\t\t\tType (size) NOT NULL,"
        foreach (Match match in Regex.Matches(Run("mdb-schema", "-T", tableName, "--no-relations", FileName), @"^\t\[(.+)\]\t+([^\r\n,]+?)(?: \(\d+\))?( NOT NULL)?,?\s*$", RegexOptions.Multiline))
            columns.Add((match.Groups[1].Value, match.Groups[2].Value, !match.Groups[3].Success));
        return _columns[tableName] = columns;
    }

    internal static string Run(string program, params string[] arguments)
    {
        var startInfo = new ProcessStartInfo(program) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
        foreach (var argument in arguments) startInfo.ArgumentList.Add(argument);
        using var process = Process.Start(startInfo)!;
        var errors = process.StandardError.ReadToEndAsync();
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        if (process.ExitCode != 0)
            throw new InvalidOperationException($"{program} failed: {errors.Result}");
        return output;
    }
}

public sealed class OleDbCommand(string commandText, OleDbConnection connection) : IDisposable
{
    private static readonly Regex Select = new(@"^\s*SELECT\s+(\*|COUNT\(\*\))\s+FROM\s+\[(.+)\]\s*;?\s*$", RegexOptions.IgnoreCase);

    public string CommandText { get; } = commandText;

    /// <summary>
    /// Reads every row of the table, with its columns typed as the Access schema gives them.
    /// </summary>
    public DbDataReader ExecuteReader()
    {
        var tableName = Parse("*");
        var columns = connection.GetColumns(tableName);
        var table = new DataTable(tableName);
        foreach (var column in columns)
            table.Columns.Add(column.Name, AccessTypes.Of(column.AccessType).ClrType);

        var rows = OleDbConnection.Run("mdb-json", "-T", "%Y-%m-%dT%H:%M:%S", connection.FileName, tableName);
        foreach (var line in rows.Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            using var json = JsonDocument.Parse(line);
            var row = table.NewRow();
            foreach (var column in columns)
                row[column.Name] = json.RootElement.TryGetProperty(column.Name, out var value) && value.ValueKind != JsonValueKind.Null
                    ? ToValue(value, table.Columns[column.Name]!.DataType)
                    : DBNull.Value;
            table.Rows.Add(row);
        }
        return table.CreateDataReader();
    }

    /// <summary>
    /// Answers SELECT COUNT(*) with the table's row count as an Int32.
    /// </summary>
    public object ExecuteScalar()
    {
        var tableName = Parse("COUNT(*)");
        return int.Parse(OleDbConnection.Run("mdb-count", connection.FileName, tableName).Trim(), CultureInfo.InvariantCulture);
    }

    public void Dispose()
    {
    }

    private string Parse(string selection)
    {
        var match = Select.Match(CommandText);
        if (!match.Success || !string.Equals(match.Groups[1].Value, selection, StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException($"The stand-in does not serve this SQL: {CommandText}");
        return match.Groups[2].Value;
    }

    private static object ToValue(JsonElement value, Type type)
    {
        if (type == typeof(bool)) return value.ValueKind == JsonValueKind.Number ? value.GetInt32() != 0 : value.GetBoolean();
        var text = value.ValueKind == JsonValueKind.String ? value.GetString()! : value.GetRawText();
        if (type == typeof(string)) return text;
        if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}

/// <summary>
/// The OLE DB type code and the CLR type the Access engine gives each Access column type.
/// </summary>
internal static class AccessTypes
{
    public static (int OleDbType, Type ClrType) Of(string accessType) => accessType switch
    {
        "Boolean" => (11, typeof(bool)),
        "Byte" => (17, typeof(byte)),
        "Integer" => (2, typeof(short)),
        "Long Integer" => (3, typeof(int)),
        "Single" => (4, typeof(float)),
        "Double" => (5, typeof(double)),
        "Currency" => (6, typeof(decimal)),
        "DateTime" => (7, typeof(DateTime)),
        _ => (130, typeof(string))
    };
}
