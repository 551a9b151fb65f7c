/*
 * Holds a named set of entities and runs an optional callback for each entity added through
 * AddEntity.
 */
using CSharpFunctionalExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Drametix.GeoDin.Importer.Application.Models.DBModel;

public class GDataModel
{
    public required string Name { get; init; }

    private HashSet<GEntity> _entities = new HashSet<GEntity>();
    /// <summary>
    /// The setter copies the values into a new set and never fires OnEntityAdded.
    /// </summary>
    public IEnumerable<GEntity> Entities { get => _entities; set { HashSet<GEntity> entities = []; foreach (GEntity x in value) entities.Add(x); _entities = entities; } }

    public GEntity GetEntityByName(string name)
    {
        // Returns null when no entity has that exact name.
        return Entities.FirstOrDefault(x => x.Name == name);
    }

    [JsonIgnore]
    public Action<GEntity> OnEntityAdded { get; init; }

    public void AddEntity(GEntity entity)
    {
        _entities.Add(entity);
        // Fires even when the set already held this same instance.
        OnEntityAdded?.Invoke(entity);
    }
}
