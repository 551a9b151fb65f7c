/*
 * Unit tests of domain rules that need no database: converting imperial field values to each
 * field's metric unit, handling JSON nulls, fuzzy matching of text to candidate codes, generating
 * IDs and rejecting blank ones, and the rule that layers or samples at one location may meet at a
 * boundary but must not overlap. A profile with a gap between entries is still accepted but
 * reports itself as invalid.
 */
using System.Text.Json;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Algorithms;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Exceptions;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Tests;

public class DomainRulesTests
{
    /// <summary>
    /// Each field has its own metric unit: ZCOORDE goes from feet to metres (10 × 0.3048 = 3.048),
    /// PENETR from inches to centimetres (1 → 2.54) and SAMPDIAM from inches to millimetres (1 →
    /// 25.4).
    /// </summary>
    [Theory]
    [InlineData("ZCOORDE", 10, 3.048)]
    [InlineData("PENETR", 1, 2.54)]
    [InlineData("SAMPDIAM", 1, 25.4)]
    public void Imperial_values_convert_to_the_fields_metric_unit(string field, double value, double expected)
    {
        // Compared to 9 decimal places because the products are not exact in double arithmetic.
        Assert.Equal(expected, ConversionHelper.ConvertToMetricValue(field, value), 9);
    }

    [Fact]
    public void A_json_null_converts_to_no_value()
    {
        var jsonNull = JsonDocument.Parse("null").RootElement;

        // The OrNull converters give null for a JSON null, while ConvertToDouble gives 0.
        Assert.Null(ConversionHelper.ConvertToDoubleOrNull(jsonNull));
        Assert.Null(ConversionHelper.ConvertToDateTimeOrNull(jsonNull));
        Assert.Equal(0, ConversionHelper.ConvertToDouble(jsonNull));
    }

    [Fact]
    public void Best_match_picks_the_closest_candidate_or_none()
    {
        string[] candidates = ["cpt cone penetration testing", "ad auger drilling", "gcs gravity core sampling"];

        // Matching ignores case and accepts a leading code or part of the words; xyz is close to
        // no candidate and gives null.
        Assert.Equal("ad auger drilling", BestMatchFinder.FindBestMatch("Auger drilling", candidates));
        Assert.Equal("cpt cone penetration testing", BestMatchFinder.FindBestMatch("CPT", candidates));
        Assert.Null(BestMatchFinder.FindBestMatch("xyz", candidates));
    }

    [Fact]
    public void IDs_are_generated_at_the_given_length_and_blank_ones_are_empty()
    {
        var id = ProjectID.Generate(6);

        Assert.Equal(6, id.Value.Length);
        Assert.False(id.IsEmpty());
        // Two random 6-character IDs drawn from 36 characters are very unlikely to clash: there
        // are 36^6, about 2.2 billion, possible values.
        Assert.NotEqual(id, ProjectID.Generate(6));
        Assert.True(new ProjectID(" ").IsEmpty());
        Assert.Equal("3", LocationID.Create(3).Value);
        // A blank ID is rejected both when a project is created directly and when it is created
        // through EarthWorks.
        Assert.Throws<DomainException>(() => Project.Create(" ", "name"));
        Assert.Throws<DomainException>(() => EarthWorks.CreateEmpty().CreateNewProject(new ProjectID(""), "name", "user", "alias"));
    }

    [Fact]
    public void Layers_may_touch_but_not_overlap()
    {
        // Overlap checking is switched on explicitly for this lithology.
        var lithology = new Lithology { CheckForOverlappingLayers = true };
        lithology.AddNewGroundLayer("", "SP", 1, 2);
        // 2–3 starts exactly where 1–2 ends, so touching layers are accepted.
        lithology.AddNewGroundLayer("", "CL", 2, 3);

        // 1.5–3 overlaps both layers and is rejected without being added, as the next line shows.
        Assert.Throws<DomainException>(() => lithology.AddNewGroundLayer("", "GW", 1.5, 3));
        Assert.Equal([1d, 2d], lithology.GroundLayers.Select(layer => layer.DepthStart));
        Assert.True(lithology.IsProfileValid());

        // 4–5 is added despite the gap after 3, but the gap makes the profile invalid.
        lithology.AddNewGroundLayer("", "GW", 4, 5);
        Assert.False(lithology.IsProfileValid());
    }

    [Fact]
    public void Samples_may_touch_but_not_overlap_and_their_bottom_follows_the_project_units()
    {
        var project = Project.Create("P1", "Harbour");
        var location = new Location { ID = LocationID.Create(1), ShortName = "BH-1", Project = project, CheckForOverlappingSamples = true };

        // In a metric project the recovery bottom is start plus the third argument in hundredths:
        // 1 + 50/100 = 1.5.
        var sample = location.AddNewSample(1, 1.5, 50);
        location.AddNewSample(1.5, 2, 50);

        Assert.Equal(1.5, sample.RecoveryTo);
        // 1.2–1.4 lies inside 1–1.5 and is rejected.
        Assert.Throws<DomainException>(() => location.AddNewSample(1.2, 1.4, 20));
        Assert.True(location.IsProfileValid());
        // The gap from 2 to 3 is accepted when adding but makes the profile invalid.
        location.AddNewSample(3, 3.5, 50);
        Assert.False(location.IsProfileValid());

        project.UnitOfMeasurement = UnitOfMeasurement.Imperial;
        // The location reads the units through its project, so after the switch the third argument
        // counts in twelfths: 2 + 6/12 = 2.5.
        Assert.Equal(2.5, location.CreateNewSample(2, null, 6).RecoveryTo);
    }
}
