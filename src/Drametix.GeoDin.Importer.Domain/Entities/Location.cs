/*
 * A drilling location inside a project, holding coordinates, author, drilling, CPT and water-level
 * details, plus its recovered samples and a lithology. Project-level fields such as title, city
 * and country are read live from the owning Project rather than stored here. Samples are built by
 * Sample.New and enter the set only through AddSample, which applies the overlap rule when
 * CheckForOverlappingSamples is set. The Set methods return this so calls can be chained.
 */
using Drametix.GeoDin.Importer.Domain.Exceptions;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Drametix.GeoDin.Importer.Domain.Entities;

public sealed class Location
{
    /// <summary>
    /// Required, because Sample reads the project's unit of measurement through it.
    /// </summary>
    public required Project Project { get; init; }
    public required LocationID ID { get; init; }
    public required string ShortName { get; init; }
    public string? LongName { get; init; }
    public double? XCoordinate { get; private set; }
    public double? YCoordinate { get; private set; }
    public double? ZCoordinateB { get; set; }
    public double? ZCoordinateE { get; set; }
    public string? ReportNumber { get; set; }
    public string? Author { get; private set; }
    public DateTime? AuthorDate { get; private set; }
    public string? Description { get; private set; }
    public string? Logger { get; private set; }

    public string? ProjectTitle => Project.Title;
    public string? ProjectName => Project.Name;
    public string? ProjectManager => Project.Manager;
    public string? City => Project.City;
    public string? Country => Project.Country;
    public string? LocationArea => Project.LocationArea;

    public string? Client { get; set; }
    public string? DrillingMethod { get; set; }
    public string? Driller { get; private set; }
    public string? DrillingCompany { get; private set; }
    public string? DrillingRigType { get; private set; }
    public DateTime? DrillingStartDate { get; private set; }
    public DateTime? DrillingEndDate { get; private set; }
    public string? CPTAsciiFileName { get; private set; }
    public string? CPTAsciiFilesPath { get; private set; }
    public string? CPTProcessedFilesPath { get; private set; }
    public double? CPTRatio { get; private set; }
    public double? BoreholeDiameter { get; private set; }
    public string? StationNumber { get; private set; }
    public double? StaticWaterLevel { get; private set; }
    public double? InitialWaterLevel { get; private set; }
    public double? LiquefactionWaterLevel { get; private set; }
    public EPSG? EPSG { get; private set; }

    public bool CheckForOverlappingSamples { get; init; }

    /// <summary>
    /// Sorts the set by RecoveryFrom into a new read-only list on every access, so keep the result
    /// rather than reading the property in a loop.
    /// </summary>
    public IReadOnlyCollection<Sample> Samples
    {
        get
        {
            var samples = new List<Sample>();
            samples.AddRange(_samples.OrderBy(g => g.RecoveryFrom));

            return new ReadOnlyCollection<Sample>(samples);
        }
    }

    /// <summary>
    /// Each location gets its own empty lithology rather than the shared Lithology.Empty, so layers
    /// added to one location never appear in another.
    /// </summary>
    public Lithology Lithology { get; private set; } = Lithology.CreateEmpty();

    /// <summary>
    /// Only the recovery start and the recovered length set the sample's depths. recoveryEnd is
    /// only checked against the start.
    /// </summary>
    public Sample CreateNewSample(double recoveryStart, double? recoveryEnd, double recoveredLength, SampleID? id = null)
    {
        return Sample.New(this, recoveryStart, recoveryEnd, recoveredLength, id);
    }

    public Sample AddNewSample(double recoveryStart, double recoveryEnd, double recoveredLength, SampleID? id = null)
    {
        var sample = CreateNewSample(recoveryStart, recoveryEnd, recoveredLength, id);
        AddSample(sample);

        return sample;
    }

    public bool AddSample(Sample sample)
    {
        // Throws on overlap rather than returning false. False means this same sample instance is
        // already in the set.
        if (!CanAddSample(sample))
            throw new DomainException("Can't add sample. The recovery boundaries are overlapping with one or more samples in the current profile.");

        return _samples.Add(sample);
    }

    public bool RemoveSample(Sample sample)
    {
        return _samples.Remove(sample);
    }

    /// <summary>
    /// Same touching-is-allowed rule as for layers: with 1.0–2.0 stored, 2.0–2.5 is accepted and
    /// 1.8–2.5 is rejected. Every range passes when the check is off.
    /// </summary>
    public bool CanAddSample(Sample value)
    {
        return !CheckForOverlappingSamples ||
               _samples.All(sample =>
                   value.RecoveryFrom >= sample.RecoveryTo || value.RecoveryTo <= sample.RecoveryFrom);
    }

    public bool IsProfileValid()
    {
        if (_samples.Count == 0)
        {
            return false;
        }

        var samples = Samples.ToList();
        for (int i = 0; i < samples.Count - 1; i++)
        {
            // With samples sorted by start, each RecoveryTo must lie within 0.001 of the next
            // RecoveryFrom. A location with no samples is invalid.
            if (Math.Abs(samples[i].RecoveryTo - samples[i + 1].RecoveryFrom) > 0.001)
            {
                return false;
            }
        }

        return true;
    }

    public Location SetLithology(Lithology value)
    {
        Lithology = value;
        return this;
    }

    public Location SetCoordinates(double longitude, double latitude, EPSG epsg)
    {
        EPSG = epsg;
        // Longitude goes to X and latitude to Y, set together with the EPSG they are given in.
        XCoordinate = longitude;
        YCoordinate = latitude;

        return this;
    }

    public Location SetElevation(double elevation, double holeDepth)
    {
        // Elevation is stored as ZCoordinateB and hole depth as ZCoordinateE.
        ZCoordinateB = elevation;
        ZCoordinateE = holeDepth;
        return this;
    }

    public Location SetAuthor(string? name, DateTime? dateAuthored = null)
    {
        Author = name;
        AuthorDate = dateAuthored;

        return this;
    }


    public Location SetLogger(string? logger)
    {
        Logger = logger;
        return this;
    }



    public Location SetDescription(string? value)
    {
        Description = value;
        return this;
    }

    /// <summary>
    /// Every argument overwrites its field, so omitted arguments clear earlier description, logger
    /// and author values.
    /// </summary>
    public Location SetProjectInfo(string? description = null, string? logger = null, string? author = null, DateTime? dateAuthored = null)
    {
        SetDescription(description);
        SetLogger(logger);
        SetAuthor(author, dateAuthored);

        return this;
    }

    public Location SetDrillingInfo(string? driller, string? company = null, string? method = null, string? rigType = null, DateTime? startDate = null, DateTime? endDate = null)
    {
        // Overwrites all six drilling fields, including DrillingMethod, and omitted arguments
        // become null.
        Driller = driller;
        DrillingCompany = company;
        DrillingRigType = rigType;
        DrillingStartDate = startDate;
        DrillingEndDate = endDate;
        DrillingMethod = method;

        return this;
    }

    public Location SetHoleDiameter(double diameter)
    {
        // Negative diameters throw, and zero is accepted.
        if (diameter < 0)
            throw new DomainException("Invalid diameter", nameof(diameter));

        BoreholeDiameter = diameter;

        return this;
    }

    public Location SetCPTInfo(string? asciiFileName = null, string? asciiFilesPath = null, string? processedFilesPath = null, double? ratio = null)
    {
        CPTAsciiFileName = asciiFileName;
        CPTAsciiFilesPath = asciiFilesPath;
        CPTProcessedFilesPath = processedFilesPath;
        CPTRatio = ratio ?? default;

        return this;
    }

    public Location SetStationNumber(string? value)
    {
        StationNumber = value;
        return this;
    }

    public Location SetWaterLevelInfo(double? initialWaterLevel = null, double? staticWaterLevel = null, double? liquefactionWaterLevel = null)
    {
        // A null argument keeps the current level, e.g. passing only an initial level of 2.5
        // leaves the static and liquefaction levels as they were.
        StaticWaterLevel = staticWaterLevel ?? StaticWaterLevel;
        InitialWaterLevel = initialWaterLevel ?? InitialWaterLevel;
        LiquefactionWaterLevel = liquefactionWaterLevel ?? LiquefactionWaterLevel;

        return this;
    }

    public Location SetStaticWaterLevel(double staticWaterLevel)
    {
        StaticWaterLevel = staticWaterLevel;

        return this;
    }

    public Location SetInitialWaterLevel(double initialWaterLevel)
    {
        InitialWaterLevel = initialWaterLevel;

        return this;
    }

    public Location SetLiquefactionWaterLevel(double liquefactionWaterLevel)
    {
        LiquefactionWaterLevel = liquefactionWaterLevel;

        return this;
    }

    #region Members

    private readonly HashSet<Sample> _samples = new();

    #endregion
}
