/*
 * End-to-end tests run the convert command on sample Access databases, read the written GeoDinML
 * back through the model's XML serializer and compare location, layer and sample fields with known
 * values. One test builds an EarthWorks model in memory and gives it straight to the GeoDinML
 * builder to check which projects get unit conversion. Helpers at the end load and reserialize
 * files and pick named general-data fields from a location.
 */
using Drametix.GeoDin.Importer.Application;
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Tests;

public class ConvertTests
{
    [Fact]
    public void Convert_writes_projects_locations_layers_and_samples_that_read_back()
    {
        // Without --output the file is named after the input with a .geodinml extension in the
        // working directory: site.mdb gives site.geodinml.
        var (_, output, directory) = Cli.Run("convert", "--input", Cli.Data("site.mdb"));
        var file = Path.Combine(directory, "site.geodinml");

        Assert.Contains("Done! The converted output is written to file:" + Environment.NewLine + file, output);
        var database = Load(file);
        var project = Assert.Single(database.GeODinProjects);
        Assert.Equal("Harbour Extension", project.GeneralData.Single(f => f.FieldName == "PRJ_NAME").Value);
        // LOCID holds running numbers, not the source's point IDs, which the dump test shows as
        // BH-1.
        Assert.Equal(["1", "2"], project.GeODinObjects.Select(o => Field(o, "LOCID")));
        var (bh1, bh2) = (project.GeODinObjects[0], project.GeODinObjects[1]);
        // Values are the text the builder writes: the drill date in month/day/year order with a
        // 24-hour time (the source's 3 May 2021 08:00 gives 05/03/2021 08:00:00) and decimals with
        // a dot.
        Assert.Equal(["565000.5", "5933000.25", "10", "20", "25832", "05/03/2021 08:00:00", "2.5", "cpt/in"],
            new[] { "XCOORD", "YCOORD", "ZCOORDB", "ZCOORDE", "EPSG", "DRILLDATEF", "STATWLEVEL", "CPTPATH" }.Select(f => Field(bh1, f)));
        Assert.Equal("25832", Field(bh2, "EPSG"));
        // P01FL is typed decimal, so the expected values are decimal literals.
        Assert.Equal([1.5m, 4m], Layers(bh1).Select(l => l.P01FL));
        Assert.Equal(["Sand", "Clay"], Layers(bh1).Select(l => l.P04ST));
        Assert.Equal(["1", "2"], bh1.GeODinSamples.Select(s => s.GeneralData.Single(f => f.FieldName == "RECID").Value));
        Assert.Equal("1.45", bh1.GeODinSamples[0].GeneralData.Single(f => f.FieldName == "INVZEND").Value);
        Assert.Equal(["SPT", "-"], bh1.GeODinSamples.Select(s => s.GeneralData.Single(f => f.FieldName == "SAMPTYPE").Value));
        // Reserializing the loaded model must give the file's exact text, byte-order mark aside,
        // so the file holds nothing the model classes drop or reorder.
        Assert.Equal(File.ReadAllText(file).Trim('\uFEFF'), Serialize(database));
    }

    [Fact]
    public void Convert_turns_an_imperial_project_into_metric_values()
    {
        // A relative --output name is written inside the run's working directory.
        var (_, _, directory) = Cli.Run("convert", "--input", Cli.Data("imperial.mdb"), "--output", "x.geodinml");

        var bh1 = Load(Path.Combine(directory, "x.geodinml")).GeODinProjects[0].GeODinObjects[0];
        // Results are rounded to at most two decimals with trailing zeros dropped, as in the
        // builder test below where 20 ft gives 6.096 m and is written 6.1.
        Assert.Equal(["3.05", "6.1", "101.6"], new[] { "ZCOORDB", "ZCOORDE", "BORDIAMETR" }.Select(f => Field(bh1, f)));
        Assert.Equal("114.3", bh1.GeODinSamples[0].GeneralData.Single(f => f.FieldName == "INVLENGTH").Value);
    }

    [Fact]
    public void Convert_reads_a_database_without_its_optional_columns()
    {
        // This database lacks the optional columns; conversion still succeeds.
        var (_, _, directory) = Cli.Run("convert", "--input", Cli.Data("optional.mdb"));

        var project = Assert.Single(Load(Path.Combine(directory, "optional.geodinml")).GeODinProjects);
        // An absent optional source column still yields the SHORTNAME field, empty, since Field
        // would throw if it were missing.
        Assert.Equal(["", ""], project.GeODinObjects.Select(o => Field(o, "SHORTNAME")));
        Assert.Equal(["45", "50"], project.GeODinObjects[0].GeODinSamples.Select(s => s.GeneralData.Single(f => f.FieldName == "INVLENGTH").Value));
    }

    [Fact]
    public async Task Convert_with_a_mapping_file_reads_renamed_tables_and_columns_and_looks_up_ground_types()
    {
        var mapping = await Mappings.WriteAliasMapping();
        var (_, _, defaultDirectory) = Cli.Run("convert", "--input", Cli.Data("site.mdb"));
        // The alias database and the mapping passed with --map must produce the same locations as
        // site.mdb read with default names.
        var (_, _, aliasDirectory) = Cli.Run("convert", "--input", Cli.Data("site-alias.mdb"), "--map", mapping);

        var expected = Load(Path.Combine(defaultDirectory, "site.geodinml")).GeODinProjects[0].GeODinObjects;
        var actual = Load(Path.Combine(aliasDirectory, "site-alias.geodinml")).GeODinProjects[0].GeODinObjects;
        // GEODINGUID is left out of the comparison; every other field must match in name, value
        // and order.
        Assert.Equal(expected.Select(Fields), actual.Select(Fields));
        Assert.Equal(expected.Select(o => o.GeODinSamples.Count), actual.Select(o => o.GeODinSamples.Count));
        // Layer ground types here come from the mapping's lookup table: the sand layer gets one
        // with properties, the clay layer one without.
        var (sand, clay) = (Layers(actual[0])[0].UGL_Description.UGL_GroundTypes.UGL_GroundType, Layers(actual[0])[1].UGL_Description.UGL_GroundTypes.UGL_GroundType);
        Assert.Equal(3, sand.P01WS);
        Assert.Equal("s", sand.UGL_Properties.UGL_Property[0].P02ST);
        Assert.Equal(14, sand.UGL_Properties.UGL_Property.Count);
        Assert.Empty(clay.UGL_Properties.UGL_Property);
    }

    [Fact]
    public void Convert_reports_a_missing_required_column_and_writes_nothing()
    {
        // Verification runs before any data is read; a required miss is printed as TABLE: Column.
        var (_, output, directory) = Cli.Run("convert", "--input", Cli.Data("missing-column.mdb"));

        Assert.Contains("Some tables or columns requested are missing." + Environment.NewLine + "PROJECT: Manager", output);
        // The run directory starts empty, so no files in it means no output was written.
        Assert.Empty(Directory.GetFiles(directory));
    }

    [Fact]
    public void Convert_reports_a_missing_input()
    {
        // The relative path is resolved against the fresh, empty run directory, so the file cannot
        // exist.
        var (_, output, directory) = Cli.Run("convert", "--input", "missing.gpj");

        // Equal rather than Contains shows this message is all that is printed.
        Assert.Equal("The input file is invalid or does not exist." + Environment.NewLine, output);
        Assert.Empty(Directory.GetFiles(directory));
    }

    [Fact]
    public void The_parser_lists_the_commands_and_rejects_a_missing_input()
    {
        var (_, help, _) = Cli.Run("--help");
        // dump without --input fails during argument parsing with a nonzero exit code.
        var (exitCode, error, _) = Cli.Run("dump");

        Assert.Contains("convert", help);
        Assert.Contains("dump", help);
        Assert.Contains("extract", help);
        Assert.NotEqual(0, exitCode);
        Assert.Contains("Option '--input' is required.", error);
    }

    [Fact]
    public void The_builder_with_the_desktops_gINT_target_converts_only_imperial_projects_to_metric()
    {
        var earthWorks = EarthWorks.CreateEmpty();
        foreach (var units in new[] { UnitOfMeasurement.Metric, UnitOfMeasurement.Imperial })
        {
            var project = earthWorks.AddNewProject($"{units}", "user", "alias");
            project.UnitOfMeasurement = units;
            var location = project.AddNewLocation("BH-1").SetElevation(10, 20);
            location.AddNewSample(1, 2, 6).SetDiameter(2);
        }

        // GINT equals Metric, so the target is metric and only the Imperial project's values are
        // converted.
        var database = new GeoDinMLBuilder { Map = GINTDataMappingModel.Default, UnitOfMeasurement = UnitOfMeasurement.GINT }.With(earthWorks).Build();

        var (metric, imperial) = (database.GeODinProjects[0].GeODinObjects[0], database.GeODinProjects[1].GeODinObjects[0]);
        Assert.Equal(["10", "20"], new[] { "ZCOORDB", "ZCOORDE" }.Select(f => Field(metric, f)));
        // 10 ft × 0.3048 = 3.048 m, written 3.05; 20 ft = 6.096 m, written 6.1.
        Assert.Equal(["3.05", "6.1"], new[] { "ZCOORDB", "ZCOORDE" }.Select(f => Field(imperial, f)));
        // INVZEND is the recovery bottom: 1 ft plus 6 in is 1.5 ft = 0.4572 m, written 0.46; the
        // 2-inch diameter becomes 2 × 25.4 = 50.8 mm.
        Assert.Equal(["0.46", "50.8"], new[] { "INVZEND", "SAMPDIAM" }.Select(f => imperial.GeODinSamples[0].GeneralData.Single(x => x.FieldName == f).Value));
        // In a metric project the 6 counts in hundredths of the depth unit, 1 + 0.06 = 1.06, and
        // the diameter stays 2.
        Assert.Equal(["1.06", "2"], new[] { "INVZEND", "SAMPDIAM" }.Select(f => metric.GeODinSamples[0].GeneralData.Single(x => x.FieldName == f).Value));
    }

    /// <summary>
    /// Deserializes with the model's own XmlSerializer so assertions work on typed objects.
    /// </summary>
    private static GeODinDatabase Load(string file)
    {
        using var stream = File.OpenRead(file);
        return (GeODinDatabase)GeODinDatabase.SerializerXml.Deserialize(stream)!;
    }

    /// <summary>
    /// Writes through SaveToFile into a temporary file and strips the byte-order mark so the text
    /// compares directly with the converted file.
    /// </summary>
    private static string Serialize(GeODinDatabase database)
    {
        var file = Path.GetTempFileName();
        database.SaveToFile(file);
        return File.ReadAllText(file).Trim('\uFEFF');
    }

    /// <summary>
    /// Single throws when the field is absent or repeated, so every lookup also checks that the
    /// field appears exactly once.
    /// </summary>
    private static string Field(GeODinDatabaseGeODinProjectGeODinObject location, string name) =>
        location.GeneralData.Single(f => f.FieldName == name).Value;

    private static string Fields(GeODinDatabaseGeODinProjectGeODinObject location) =>
        string.Join(";", location.GeneralData.Where(f => f.FieldName != "GEODINGUID").Select(f => $"{f.FieldName}={f.Value}"));

    /// <summary>
    /// Follows the fixed XML nesting from a location down to its list of UGL layers.
    /// </summary>
    private static List<GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_Layer> Layers(GeODinDatabaseGeODinProjectGeODinObject location) =>
        location.GeODinGroundDescriptions.GeODinGroundDescription.GeODinClass.UGL_ObjectGroundDescription.UGL_Boreholes.UGL_Borehole.UGL_LayerData.UGL_Layers.UGL_Layer;
}
