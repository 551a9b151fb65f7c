/*
 * Maps a ground layer's soil code and description to target ground-type layer information. Lookup
 * table rows become a two-level index, keyed first by the lower-cased material graphic and then by
 * the exact description. A layer is looked up through both keys, and anything without a full match
 * yields the empty layer info.
 */
using System.Diagnostics.CodeAnalysis;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Exceptions;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using Drametix.GeoDin.Importer.Application.Models.GeoDinML;

namespace Drametix.GeoDin.Importer.Application.Services;

public class DefaultGroundLayerInfoLookupService : IGroundLayerInfoLookup<GroundLayer, GDMLLayerInfo>
{
    /// <summary>
    /// Outer keys are lower-cased graphics; the inner groups created in AddLookupItem compare
    /// descriptions case-sensitively.
    /// </summary>
    private readonly IDictionary<string, IDictionary<string, GDMLLayerInfo>> _lookup =
        new Dictionary<string, IDictionary<string, GDMLLayerInfo>>();

    private IReadOnlyCollection<GroundTypeLookupInfo> _lookupTable = Array.Empty<GroundTypeLookupInfo>();

    public DefaultGroundLayerInfoLookupService()
    {
    }

    /// <summary>
    /// Sets the index directly, so LookupTable, whose setter would clear it, need not be set.
    /// </summary>
    [SetsRequiredMembers]
    public DefaultGroundLayerInfoLookupService(IDictionary<string, IDictionary<string, GDMLLayerInfo>> lookup)
    {
        _lookup.Clear();
        foreach (var item in lookup) _lookup.Add(item);
    }

    /// <summary>
    /// Setting this clears the whole index and rebuilds it from the new table, which drops entries
    /// added earlier.
    /// </summary>
    public required IReadOnlyCollection<GroundTypeLookupInfo> LookupTable
    {
        get => _lookupTable;
        set
        {
            _lookupTable = value;
            LoadLookupTable();
        }
    }

    private void LoadLookupTable()
    {
        _lookup.Clear();
        foreach (var item in LookupTable)
        {
            if (string.IsNullOrWhiteSpace(item.SourceMaterialGraphic) &&
                string.IsNullOrWhiteSpace(item.SourceMaterialDescription))
                continue;
            // The ID is parsed before the TargetDictionary check, so a non-numeric ID or one over
            // 255 throws even on a row that would be skipped.
            var groundTypeId = string.IsNullOrWhiteSpace(item.TargetGroundTypeID)
                ? GDMLGroundType.NoDescription.ID
                : byte.Parse(item.TargetGroundTypeID);

            if (string.IsNullOrWhiteSpace(item.TargetDictionary)) continue;

            var groundType = GDMLGroundType.GetByID(groundTypeId);
            var propertySet = GDMLGroundTypeProperties.GetPropertySetFor(groundType).First();
            var soilDescription = GDMLGroundTypeProperties.GetSoilDescription(propertySet, item.TargetSoilCode);
            // A row is left out when its soil code has no description in the ground type's first
            // property set.
            if (soilDescription == null) continue;

            AddLookupItem(item.SourceMaterialGraphic, item.SourceMaterialDescription,
                new GDMLLayerInfo(groundType, propertySet, soilDescription));
        }
    }

    public void AddLookupItem(string materialGraphic, string materialDescription, GDMLLayerInfo layerInfo)
    {
        var lowerCaseKey = materialGraphic.ToLower();
        if (!_lookup.TryGetValue(lowerCaseKey, out var group))
        {
            group = new Dictionary<string, GDMLLayerInfo>();
            _lookup.Add(lowerCaseKey, group);
        }

        if (!group.TryGetValue(materialDescription, out var existing))
        {
            group.Add(materialDescription, layerInfo);
            return;
        }

        // A second row with the same graphic, ignoring case, and the same description throws and
        // stops the whole table load.
        throw ConflictException.Create(materialDescription, existing.GDMLGroundMaterial?.Name ?? string.Empty);
    }

    /// <summary>
    /// A row with graphic "SP" and description "Sand" matches a layer with code "sp" and
    /// description "Sand", but not one described as "sand".
    /// </summary>
    public GDMLLayerInfo Lookup(GroundLayer record)
    {
        var lowerCaseKey = record.Soil.Code.ToLower();
        return _lookup.TryGetValue(lowerCaseKey, out var translate)
            ? GetBestMatch(translate, record.Soil)
            : GDMLLayerInfo.Empty;
    }

    private static GDMLLayerInfo GetBestMatch(IDictionary<string, GDMLLayerInfo> translate, Soil soil)
    {
        if (string.IsNullOrWhiteSpace(soil.Description)) return GDMLLayerInfo.Empty;
        if (translate.TryGetValue(soil.Description, out var item)) return item;
        return GDMLLayerInfo.Empty;
    }
}
