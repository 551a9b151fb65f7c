/*
 * Tests the dump command, which writes the mapped tables of an Access database to a JSON file, and
 * the extractor's Verify step, which reports each mapped column the database lacks, per table, as
 * a required (true) or optional (false) miss. The failure cases check that a required miss is
 * printed and that no file is written.
 */
using System.Text.Json;
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using Drametix.GeoDin.Importer.Infrastructure.Data;

namespace Drametix.GeoDin.Importer.Tests;

public class DatabaseTests
{
    [Fact]
    public void Dump_writes_every_mapped_table_and_row_as_json()
    {
        // The JSON file is named after the input: site.mdb gives site.json.
        var (_, _, directory) = Cli.Run("dump", "--input", Cli.Data("site.mdb"));

        using var json = JsonDocument.Parse(File.ReadAllText(Path.Combine(directory, "site.json")));
        // Entities are keyed by name, so their order in the file does not affect the assertions.
        var entities = json.RootElement.GetProperty("Entities").EnumerateArray().ToDictionary(e => e.GetProperty("Name").GetString()!, e => e.GetProperty("Objects"));
        Assert.Equal(["LITHOLOGY", "POINT", "PROJECT", "SAMPLING"], entities.Keys.Order());
        Assert.Equal([4, 2, 1, 3], entities.OrderBy(e => e.Key).Select(e => e.Value.GetArrayLength()));
        var point = entities["POINT"][0];
        // Extra is not written, so only mapped columns reach the dump.
        Assert.False(point.TryGetProperty("Extra", out _));
        Assert.Equal(565000.5, point.GetProperty("East").GetDouble());
        Assert.Equal("BH-1", point.GetProperty("PointID").GetString());
        // Dates are written as ISO text that GetDateTime parses back to the same local time.
        Assert.Equal(new DateTime(2021, 5, 3, 8, 0, 0), point.GetProperty("Start_Date").GetDateTime());
        // An empty value is kept as JSON null rather than dropped.
        Assert.Equal(JsonValueKind.Null, entities["POINT"][1].GetProperty("Elevation").ValueKind);
        // Boolean columns come out as JSON true or false.
        Assert.True(entities["LITHOLOGY"][2].GetProperty("Comment").GetBoolean());
    }

    [Fact]
    public void Dump_names_the_missing_required_column()
    {
        var (_, output, directory) = Cli.Run("dump", "--input", Cli.Data("missing-column.mdb"));

        Assert.Contains("Some tables or columns requested are missing." + Environment.NewLine + "PROJECT: Manager", output);
        Assert.Empty(Directory.GetFiles(directory));
    }

    [Fact]
    public void Verify_splits_missing_columns_into_required_and_optional_ones()
    {
        // Copies the default mapping and adds a Remarks field to POINT that this database lacks,
        // so one required and one optional miss are both reported.
        var mapping = new GINTDataMappingModel
        {
            Source = GINTDataMappingModel.Default.Source.ToDictionary(
                entity => entity.Key,
                entity => entity.Key.Default == "POINT" ? entity.Value.Append(new MappingElement("Remarks")).ToHashSet() : entity.Value),
            Target = GINTDataMappingModel.Default.Target,
        };

        var info = new GINTModelExtractor().WithMappingModel(mapping).WithDatabaseFile(new FileInfo(Cli.Data("missing-column.mdb"))).Verify();

        Assert.True(info.HasValidationErrors);
        Assert.Equal(["POINT", "PROJECT"], info.ValidationErrors.Keys.Order());
        // Manager is a required miss (true); the added Remarks is optional (false).
        Assert.True(info.ValidationErrors["PROJECT"]["Manager"]);
        Assert.False(info.ValidationErrors["POINT"]["Remarks"]);
        Assert.Equal(10, info.TotalNumberOfRows);
    }
}
