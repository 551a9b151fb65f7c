/*
 * Describes one entity with its name, its column metadata as GMetaProperty entries and its rows as
 * column-name-to-value dictionaries, running an optional callback on each AddObject.
 */
using CSharpFunctionalExtensions;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Drametix.GeoDin.Importer.Application.Models.DBModel;

public class GEntity
{
    public required string Name { get; init; }

    /// <summary>
    /// Dictionaries compare by reference, so two rows with identical contents are both kept, while
    /// adding the same instance again leaves one copy.
    /// </summary>
    private HashSet<Dictionary<string, object>> _objects = [];
    public IEnumerable<Dictionary<string, object>> Objects { get => _objects; set { HashSet<Dictionary<string, object>> objects = []; foreach (var obj in value) objects.Add(obj); _objects = objects; } }

    public HashSet<GMetaProperty> Properties { get; init; } = [];

    [JsonIgnore]
    public Action<Dictionary<string, object>> OnObjectAdded { get; init; }

    public void AddObject(Dictionary<string, object> obj)
    {
        _objects.Add(obj);
        OnObjectAdded?.Invoke(obj);
    }
}

/// <summary>
/// Record equality covers all six constructor values and both key flags, so identical column
/// descriptions collapse to a single entry in Properties.
/// </summary>
public record GMetaProperty(string Name, string DbDataType, string ClrDataType, bool HasDefaultValue = false, object DefaultValue = null, bool IsNullable = false)
{
    public bool IsPartOfPrimaryKey { get; set; } = false;

    public bool IsPartOfForeignKey { get; set; } = false;
}
