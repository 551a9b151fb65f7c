/*
 * Combines per-entity property maps for Project, Location and Sample into one facade that shares a
 * single mapping model. Create registers each sub-map under its domain type. The Map setter pushes
 * a new model to every registered sub-map. Field checks pass if any sub-map agrees, while lookups
 * take the first non-empty answer. GetValue sends the call to the sub-map registered for the
 * value's static type.
 */
using Drametix.GeoDin.Importer.Domain;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Application.Mappings;
using UnitOfMeasurement = Drametix.GeoDin.Importer.Domain.ValueObjects.UnitOfMeasurement;

public class PropertyMap : IPropertyMap
{
    private IMappingModel _mappingModel = GINTDataMappingModel.Default;

    private readonly Dictionary< Type, IPropertyMap > _mapTypes = new Dictionary< Type, IPropertyMap >();

    /// <summary>
    /// A private constructor forces construction through Create, which registers the sub-maps.
    /// </summary>
    private PropertyMap()
    {
        // Uses the static factory methods exclusively for specified mapping models
    }

    public static PropertyMap Create()
    {
        return Create( GINTDataMappingModel.Default );
    }
    
    public static PropertyMap Create( IMappingModel mappingModel )
    {
        // The initializer runs the Map setter before any registration, so each sub-map also
        // receives the model in its own initializer.
        var propertyMap = new PropertyMap { Map = mappingModel };
        
        propertyMap.Register< GDMLProjectProperties, Project >( new GDMLProjectProperties { Map = mappingModel } );
        propertyMap.Register< GDMLLocationProperties, Location >( new GDMLLocationProperties { Map = mappingModel } );
        propertyMap.Register< GDMLSampleProperties, Sample >( new GDMLSampleProperties { Map = mappingModel } );
        
        return propertyMap;
    }

    /// <summary>
    /// The constraint ensures that the cast in GetValue&lt;T&gt; succeeds; registering a second map
    /// for the same domain type replaces the first.
    /// </summary>
    public void Register< TPropertyMap, TDomain >( TPropertyMap mapType ) 
        where TPropertyMap : IPropertyMap, IPropertyGetValue< TDomain >
    {
        var domainType = typeof( TDomain );

        _mapTypes[ domainType ] = mapType;
    }

    #region Methods

    public IMappingModel Map
    {
        get => _mappingModel;
        // Assigning a model after Create also reassigns it on every registered sub-map, so they
        // never hold different models.
        set
        {
            _mappingModel = value;
            ApplyMappingModel();
        }
    }

    private void ApplyMappingModel()
    {
        foreach ( var kvp in _mapTypes )
        {
            kvp.Value.Map = _mappingModel;
        }
    }

    public bool IsFieldMapped( string field )
    {
        return _mapTypes.Any( propertyMap => propertyMap.Value.IsFieldMapped( field ) );
    }

    public bool IsSourceFieldRequired( string sourceField )
    {
        // Converts the source name to a target field first, because the sub-maps judge requirement
        // by target field name.
        var field = Map.GetTargetFieldFromSourceField( sourceField );

        return IsFieldRequired( field );
    }
    
    public bool IsFieldRequired( string field )
    {
        return _mapTypes.Any( propertyMap => propertyMap.Value.IsFieldRequired( field ) );
    }

    /// <summary>
    /// Throws NotSupportedException when no sub-map returns any field for the container.
    /// </summary>
    public IEnumerable< string > GetFieldsFor( string container )
    {
        // Return the first match
        return _mapTypes
                 .Select( propertyMap => propertyMap.Value.GetFieldsFor( container ) )
                 .FirstOrDefault( fields => fields.Any() ) ?? throw new NotSupportedException( container );
    }

    public string GetFieldTypeFor( string fieldName )
    {
        // Blank or whitespace answers are skipped, and NotSupportedException is thrown when every
        // sub-map returns one.
        return _mapTypes
                 .Select( propertyMap => propertyMap.Value.GetFieldTypeFor( fieldName ) )
                 .FirstOrDefault( fieldTypeFor => !string.IsNullOrWhiteSpace( fieldTypeFor ) ) ?? throw new NotSupportedException( fieldName );
    }

    public bool NeedsConversion( string field, Project project, UnitOfMeasurement targetUnits )
    {
        return _mapTypes.Any( propertyMap => propertyMap.Value.NeedsConversion( field, project, targetUnits ) );
    }

    public string GetValue< T >( T values, string fieldName )
    {
        // The key is typeof(T), the static type, so T must match a registered domain type exactly,
        // or the indexer throws KeyNotFoundException.
        var mapType = (IPropertyGetValue< T >)_mapTypes[ typeof( T ) ];

        return mapType.GetValue( values, fieldName );
    }

    #endregion
}
