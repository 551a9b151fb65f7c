/*
 * A project groups drilling locations and carries metadata that its locations read through their
 * own properties. Its unit of measurement falls back to the parent EarthWorks, and then to metric.
 * Sample uses that unit to convert recovered lengths. CreateNewLocation builds locations and
 * AddLocation stores them, while the AddNew overloads do both.
 */
using Drametix.GeoDin.Importer.Domain.Exceptions;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Drametix.GeoDin.Importer.Domain.Entities;

public sealed class Project
{
    public static Project Create(string id, string name)
    {
        // Blank ids are rejected here before conversion, and the ProjectID overload checks IsEmpty
        // again.
        if (string.IsNullOrWhiteSpace(id))
            throw new DomainException("Invalid ID.", nameof(id));

        return Create(new ProjectID(id), name);
    }

    public static Project Create(ProjectID id, string name)
    {
        if (id.IsEmpty())
            throw new DomainException("Invalid ID", nameof(id));
        if (string.IsNullOrWhiteSpace(name))
            throw new DomainException("Invalid name.", nameof(name));

        return new Project
        {
            ID = id,
            Name = name
        };
    }

    public required ProjectID ID { get; init; }

    public required string Name { get; init; }


    public string? Alias { get; set; }
    public string? Type { get; set; }
    public int? Options { get; set; }
    public string? User { get; set; }
    public DateTime? Date { get; set; }
    public string? Path { get; set; }
    public string? Title { get; set; }
    public string? Manager { get; set; }
    public string? ReportNumber { get; set; }
    public string? Country { get; set; }
    public string? City { get; set; }
    public string? LocationArea { get; set; }


    /// <summary>
    /// EarthWorks.AddProject sets this when it attaches the project.
    /// </summary>
    public EarthWorks? Parent { get; internal set; }

    private UnitOfMeasurement? _unitOfMeasurement;

    public UnitOfMeasurement UnitOfMeasurement
    {
        // A value set on this project wins. Otherwise the parent EarthWorks value is used, and
        // Metric is used only when there is no parent.
        get => _unitOfMeasurement ?? Parent?.UnitOfMeasurement ?? UnitOfMeasurement.Metric;
        set => _unitOfMeasurement = value;
    }

    public IReadOnlyCollection<Location> Locations => _locations;

    public Location CreateNewLocation(string id, string shortName, string? longName = null)
    {
        return CreateNewLocation(LocationID.Create(id), shortName, longName);
    }

    public Location CreateNewLocation(LocationID id, string shortName, string? longName = null)
    {
        // LongName defaults to ShortName. The new location is not added to this project.
        return new Location
        {
            ID = id,
            ShortName = shortName,
            LongName = longName ?? shortName,
            Project = this
        }
        .SetLithology(Lithology.CreateEmpty());
    }

    public Location AddNewLocation(string shortName)
    {
        // Numbers the location from the current count, e.g. the third location added this way gets
        // 3. Locations compare by reference, so an ID already used through another overload is not
        // detected.
        var locationID = LocationID.Create(_locations.Count + 1);
        return AddNewLocation(locationID, shortName);
    }

    public Location AddNewLocation(string locationID, string shortName)
    {
        var id = LocationID.Create(locationID);
        return AddNewLocation(id, shortName);
    }

    public Location AddNewLocation(LocationID id, string shortName)
    {
        var location = CreateNewLocation(id, shortName);
        AddLocation(location);

        return location;
    }

    public bool AddLocation(Location location)
    {
        return _locations.Add(location);
    }

    public Location GetLocation(LocationID id)
    {
        // Single throws when no location, or more than one location, has the ID.
        return _locations.Single(x => x.ID == id);
    }

    #region Members

    private readonly HashSet<Location> _locations = new();

    #endregion
}
