/*
 * Tests that the importer's mapping model survives a JSON round trip, that aliases read from a
 * mapping file change the source names the model reports, and that the EPSG and ground-material
 * dictionaries resolve lookups. The extract test runs the command-line tool and reloads the file
 * it wrote. The alias test relies on the Mappings helper, which builds a modified copy of the
 * default mapping and writes it to a temporary directory before it is loaded.
 */
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Application.Models.GeoDinML;
using Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using Drametix.GeoDin.Importer.Infrastructure.IO;

namespace Drametix.GeoDin.Importer.Tests;

public class MappingTests
{
    [Fact]
    public async Task Extract_writes_the_general_mapping_that_loads_back_equal()
    {
        // Only the console output and the directory are used; the extracted file is expected as
        // mapping.json inside that directory.
        var (_, output, directory) = Cli.Run("extract");
        var file = Path.Combine(directory, "mapping.json");

        Assert.Contains($"Done! A sample mapping was written to file: {file}", output);
        var loaded = (GINTDataMappingModel)await new FileSystem().LoadMappingModel(file);
        var expected = GINTDataMappingModel.Default;
        Assert.Equal(expected.Source.Keys, loaded.Source.Keys);
        // Each entity's fields are compared with SetEquals, so the order of the hash set read back
        // from JSON does not matter.
        Assert.All(expected.Source, entity => Assert.True(entity.Value.SetEquals(loaded.Source[entity.Key])));
        Assert.Equal(expected.Target, loaded.Target);
        Assert.Equal(expected.DefaultValues, loaded.DefaultValues);
        // Only the lookup keys are compared, not the values under them.
        Assert.Equal(expected.FieldValueLookup.Keys, loaded.FieldValueLookup.Keys);
    }

    [Fact]
    public async Task An_alias_in_a_mapping_file_changes_the_names_the_model_answers()
    {
        var file = await Mappings.WriteAliasMapping();

        var model = await new FileSystem().LoadMappingModel(file);

        // Names with an alias give the custom name (POINT gives BOREHOLE, East gives Easting),
        // while names without one, such as PROJECT and Unmapped, come back unchanged.
        Assert.Equal("BOREHOLE", model.GetCustomSourceEntityName("POINT"));
        Assert.Equal("PROJECT", model.GetCustomSourceEntityName("PROJECT"));
        Assert.Equal("Easting", model.GetCustomSourceFieldName("East"));
        Assert.Equal("Unmapped", model.GetCustomSourceFieldName("Unmapped"));
        Assert.True(model.IsTargetFieldMapped("ZCOORDB"));
    }

    [Fact]
    public void EPSG_codes_are_found_by_code_official_name_and_free_text()
    {
        Assert.Equal(3989, GDMLEPSGCode.GetAll().Count());
        Assert.Equal("ETRS89 / UTM zone 32N", GDMLEPSGCode.GetByCode("25832").Name);
        Assert.Equal("4326", GDMLEPSGCode.GetFirstByName("WGS 84")?.Code);
        Assert.Equal("25832", GDMLEPSGCode.FindBestMatch("ETRS89 UTM zone 32N")?.Code);
        // A partial name with no exact match gives null here, unlike the free-text FindBestMatch
        // call above.
        Assert.Null(GDMLEPSGCode.GetFirstByName("UTM 32"));
    }

    [Fact]
    public void Ground_materials_are_found_by_a_shared_or_an_own_code()
    {
        Assert.Equal(GDMLGroundMaterial.Clay, GDMLGroundMaterial.GetByCode("c"));
        Assert.Equal(GDMLGroundMaterial.Conglomerate, GDMLGroundMaterial.GetByCode("cgl"));
    }

    [Fact]
    public void A_column_mapped_to_the_drilling_fluid_field_counts_as_mapped()
    {
        // Target is copied into a new dictionary, so adding DRILLFLUID does not write into the
        // default's dictionary.
        var map = new GINTDataMappingModel
        {
            Source = GINTDataMappingModel.Default.Source,
            Target = new Dictionary<string, string>(GINTDataMappingModel.Default.Target) { ["DRILLFLUID"] = "Drilling_Method" },
        };

        Assert.True(new GDMLLocationProperties { Map = map }.IsFieldMapped("DRILLFLUID"));
    }
}

/// <summary>
/// The mapping the aliased test database (tests/data/site-alias.json) needs: the POINT table and
/// four columns under other names, and ground-type lookup rows, one of them with a soil code that
/// no material has.
/// </summary>
internal static class Mappings
{
    public static async Task<string> WriteAliasMapping()
    {
        // Keys are default field names, and GetValueOrDefault gives null for every other field, so
        // those fields keep no alias: East becomes ("East", "Easting"), while a field such as
        // Depth becomes ("Depth", null).
        var aliases = new Dictionary<string, string> { ["East"] = "Easting", ["North"] = "Northing", ["Elevation"] = "Elevation_m", ["Material_Graphic"] = "Graphic" };
        // Only the POINT entity key is replaced with one aliased to BOREHOLE; the other entity
        // keys are kept as they are.
        var model = new GINTDataMappingModel
        {
            Source = GINTDataMappingModel.Default.Source.ToDictionary(
                entity => entity.Key.Default == "POINT" ? new MappingElement("POINT", "BOREHOLE") : entity.Key,
                entity => entity.Value.Select(field => new MappingElement(field.Default, aliases.GetValueOrDefault(field.Default!))).ToHashSet()),
            Target = GINTDataMappingModel.Default.Target,
            DefaultValues = GINTDataMappingModel.Default.DefaultValues,
            FieldValueLookup = GINTDataMappingModel.Default.FieldValueLookup,
            GroundTypeLookup = [new GroundTypeLookupInfo { SourceMaterialGraphic = "SP", SourceMaterialDescription = "Sand", TargetDictionary = "ASTM", TargetGroundTypeID = "3", TargetSoilCode = "s" },
                new GroundTypeLookupInfo { SourceMaterialGraphic = "XX", SourceMaterialDescription = "Unknown", TargetDictionary = "ASTM", TargetGroundTypeID = "3", TargetSoilCode = "xx" }],
        };
        // Each call gets a fresh temporary subdirectory, so separate runs do not overwrite one
        // another's file.
        var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "alias-mapping.json");
        await new FileSystem().WriteToJsonFileAsync(file, model);
        return file;
    }
}
