/*
 * Finds the target information for a source record in a lookup table.
 */
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IGroundLayerInfoLookup<in TRecord, out TInfo>
{
    IReadOnlyCollection<GroundTypeLookupInfo> LookupTable { get; set; }

    TInfo Lookup(TRecord record);
}
