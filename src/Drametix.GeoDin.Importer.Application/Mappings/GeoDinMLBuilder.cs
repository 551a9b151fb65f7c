/*
 * Builds an in-memory borehole-database XML object tree from an earthworks aggregate, walking each
 * project, then its locations, then each location's ground layers and samples. The public
 * AddProject and AddLocation calls and Build all write into one shared product tree. Entries are
 * looked up by their PRJ_ID and LOCID fields, so an existing project or location is updated
 * instead of being added a second time. Which fields are written, their types, their values and
 * whether they need unit conversion all come from a property map set through the required Map
 * setter, which also supplies the ground-layer lookup table. For each location, LOCID and the
 * sample RECIDs are renumbered from 1, layers are deduplicated by end depth, and ObjectAdded
 * reports each item produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Drametix.GeoDin.Importer.Application.Models.GeoDinML;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Builder;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Exceptions;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Application.Mappings
{
    /// <summary>
    /// Used fluently: set Map (required) and UnitOfMeasurement, pass the source with With, then
    /// call Build; the public Add methods return this so calls can be chained.
    /// </summary>
    public class GeoDinMLBuilder : IExportModelBuilder<GeODinDatabase>
    {

        /// <summary>
        /// Target unit system; a project whose own unit differs from this one has its convertible
        /// location and sample fields converted to metric.
        /// </summary>
        private UnitOfMeasurement _targetUnits;
        /// <summary>
        /// Source walked by Build; stays EarthWorks.Empty until With replaces it.
        /// </summary>
        private EarthWorks _earthWorks = EarthWorks.Empty;

        /// <summary>
        /// The single output tree: AddProject and AddLocation write into it directly, and Build
        /// fills and returns this same instance rather than a new one.
        /// </summary>
        private readonly GeODinDatabase _product = new();
        /// <summary>
        /// Starts with an empty table; the Map init setter replaces it with the mapping model's
        /// ground-type lookup, so layers are resolved against that table.
        /// </summary>
        private readonly IGroundLayerInfoLookup<GroundLayer, GDMLLayerInfo> _groundLayerInfoLookup = new DefaultGroundLayerInfoLookupService
        {
            LookupTable = []
        };
        /// <summary>
        /// Decides, by section and field name, which fields exist, whether each is mapped or
        /// required, its type, its value for an entity and whether it needs unit conversion.
        /// </summary>
        private readonly PropertyMap _propertyMap = PropertyMap.Create();

        /// <summary>
        /// Init-only settings copied into the output: DatabaseVersion onto the root, ClassVersion,
        /// SerializationFormat and the byte IDs onto the nested ground-description elements built
        /// for each location, and LocationType and LocationTypeVersion onto newly created location
        /// objects.
        /// </summary>
        public string DatabaseVersion { get; init; } = GDMLCommon.DB_VERSION;
        public string ClassVersion { get; init; } = GDMLGroundInvariants.CLASS_VERSION;
        public string DescriptionTypeMacro { get; init; } = GDMLDescriptionTypes.ASTMENGLISH;
        public byte StandardReferenceID { get; init; } = GDMLGroundInvariants.STANDARD_REFERENCE_ID;
        public string SerializationFormat { get; init; } = GDMLCommon.XML_SERIALIZATION_FORMAT;
        public string LocationTypeVersion { get; init; } = GDMLGroundInvariants.LOCATION_TYPE_VERSION;
        public string LocationType { get; init; } = GDMLGroundInvariants.LOCATION_TYPE;
        public string EmbeddedCode { get; init; } = GDMLGroundInvariants.EMBEDDED_CODE;
        public byte ObjectDescriptionID { get; init; } = GDMLGroundInvariants.OBJECT_GROUND_DESCRIPTION_ID;
        public byte LayerDataID { get; init; } = GDMLGroundInvariants.UGL_LAYER_DATA_ID;
        public byte LayersID { get; init; } = GDMLGroundInvariants.UGL_LAYERS_ID;
        public byte BoreholesID { get; init; } = GDMLGroundInvariants.UGL_BORE_HOLES_ID;
        public byte DescriptionID { get; init; } = GDMLGroundInvariants.UGL_DESCRIPTION_ID;
        public byte GroundTypesID { get; init; } = GDMLGroundInvariants.UGL_GROUND_TYPES_ID;
        public byte SubLayerID { get; init; } = GDMLGroundInvariants.UGL_SUB_LAYER_ID;
        public byte PropertiesID { get; init; } = GDMLGroundInvariants.UGL_PROPERTIES_ID;

        public required IMappingModel Map
        {
            // Init-only, so the mapping is fixed once the builder exists; the property map and the
            // layer lookup both read from this one model.
            init
            {
                _propertyMap.Map = value;
                _groundLayerInfoLookup.LookupTable = value.GroundTypeLookup;
            }
        }

        /// <summary>
        /// Write-only; if it is never set, _targetUnits keeps the default value of its type, and
        /// that value decides which projects need conversion.
        /// </summary>
        public UnitOfMeasurement UnitOfMeasurement { set => _targetUnits = value; }

        public GeODinDatabase Build()
        {
            // Only the root version is stamped here; all content comes from walking _earthWorks
            // and is merged with anything already added through AddProject or AddLocation.
            _product.Version = DatabaseVersion;

            BuildProjects();

            return _product;
        }

        private void BuildProjects()
        {
            // A project already in the tree, matched by its PRJ_ID field, is reused; otherwise
            // AddProject creates it and it is fetched again, so its locations attach to the object
            // inside the tree.
            foreach (var project in _earthWorks.Projects)
            {
                var gdmlProject = GetGDMLProject(project.ID);

                if (gdmlProject == null)
                {
                    AddProject(project);

                    gdmlProject = GetGDMLProject(project.ID);
                }

                BuildLocations(project, gdmlProject);
            }
        }

        private void BuildLocations(Project project, GeODinDatabaseGeODinProject gdmlProject)
        {
            // The LOCID counter restarts at 1 for every project: a project's three locations get
            // 1, 2 and 3, and the next project's first location gets 1 again.
            var locID = 1;

            foreach (var location in project.Locations)
            {
                // This lookup matches LOCID against the location's own ID, so it must run before
                // ResetLocationID overwrites that value with the running number.
                var gdmlLocation = GetGDMLLocation(gdmlProject, location);
                if (gdmlLocation == null)
                {
                    AddLocation(project.ID, location);

                    gdmlLocation = GetGDMLLocation(gdmlProject, location)!;
                }

                locID = ResetLocationID(gdmlLocation, locID);

                // Layers are built before samples, and each group is followed by one summary event
                // (Lithology, then Samples) after its per-item events.
                BuildLayers(gdmlLocation, location);

                ObjectAdded?.Invoke(this, ObjectType.Lithology);

                BuildSamples(gdmlLocation, location);

                ObjectAdded?.Invoke(this, ObjectType.Samples);
            }
        }

        /// <summary>
        /// Overwrites the LOCID field with the running number and returns the next number; the
        /// object must carry a LOCID field, because First throws InvalidOperationException
        /// otherwise.
        /// </summary>
        private static int ResetLocationID(GeODinDatabaseGeODinProjectGeODinObject gdmlLocation, int locID)
        {
            var generalData = gdmlLocation.GeneralData.First(x => x.FieldName == "LOCID");
            generalData.Value = locID.ToString();
            locID++;
            return locID;
        }

        private void BuildSamples(GeODinDatabaseGeODinProjectGeODinObject gdmlLocation, Location location)
        {
            // The sample list is rebuilt from the source each time and replaces any list the
            // location object already held.
            gdmlLocation.GeODinSamples = CreateSamples(location);

            ResetSampleIDs(gdmlLocation.GeODinSamples);
        }

        private static void ResetSampleIDs(IEnumerable<GeODinDatabaseGeODinProjectGeODinObjectGeODinSample> samples)
        {
            // Numbers RECID fields 1, 2, 3 across all samples of one location, in list order; a
            // sample with no RECID field uses up no number, so for samples A (with RECID), B
            // (without) and C (with), A gets 1 and C gets 2.
            var recID = 1;
            foreach (var field in samples.SelectMany(sample => sample.GeneralData).Where(x => x.FieldName == "RECID"))
            {
                field.Value = recID.ToString();

                recID++;
            }
        }

        private List<GeODinDatabaseGeODinProjectGeODinObjectGeODinSample> CreateSamples(Location location)
        {
            var result = new List<GeODinDatabaseGeODinProjectGeODinObjectGeODinSample>();

            foreach (var sample in location.Samples)
            {
                // Each source sample becomes a new element whose fields come from the G1SAMPLE
                // section, converted for the owning project's units.
                var projectSample = new GeODinDatabaseGeODinProjectGeODinObjectGeODinSample();

                AddOrUpdateSampleFields(projectSample, sample, location.Project);

                result.Add(projectSample);

                ObjectAdded?.Invoke(this, ObjectType.Sample);
            }

            return result;
        }

        private void AddOrUpdateSampleFields(GeODinDatabaseGeODinProjectGeODinObjectGeODinSample element,
                                             Sample values,
                                             Project project)
        {
            var fields = _propertyMap.GetFieldsFor(GDMLLocationElements.G1SAMPLE);
            foreach (var field in fields)
            {
                // Only mapped or required fields are written, but conversion is checked for every
                // field afterwards, so it works on the value just written; ConvertField skips a
                // field that ended up absent or blank.
                if (_propertyMap.IsFieldMapped(field) || _propertyMap.IsFieldRequired(field))
                {
                    AddOrUpdateSampleField(element, field, values);
                }

                if (_propertyMap.NeedsConversion(field, project, _targetUnits))
                {
                    ConvertField(element, field, project);
                }
            }
        }

        private void AddOrUpdateSampleField(GeODinDatabaseGeODinProjectGeODinObjectGeODinSample samplesElement, string fieldName, Sample values)
        {
            var field = samplesElement.GeneralData.SingleOrDefault(x => x.FieldName == fieldName);
            if (field != null)
            {
                field.Value = values.ID.Value;
                return;
            }

            field = CreateField(fieldName, values);

            // A required field is always added; an optional one is added only when its value is
            // not blank and not "0", so an optional field mapped to "0" is left out entirely.
            if (_propertyMap.IsFieldRequired(field.FieldName) || !FieldHasDefaultValue(field.Value))
            {
                samplesElement.GeneralData.Add(field);
            }
        }

        private void BuildLayers(GeODinDatabaseGeODinProjectGeODinObject gdmlLocation,
                                 Location location)
        {
            // A new ground-description skeleton replaces any earlier one, so the end-depth check
            // below deduplicates only among this location's own ground layers.
            gdmlLocation.GeODinGroundDescriptions = CreateGroundDescriptionElement();

            var layers = gdmlLocation.GeODinGroundDescriptions.GeODinGroundDescription.GeODinClass.UGL_ObjectGroundDescription.UGL_Boreholes.UGL_Borehole.UGL_LayerData.UGL_Layers.UGL_Layer;

            foreach (var groundLayer in location.Lithology.GroundLayers)
            {
                // Layers are keyed by end depth: ground layers ending at 1.5, 3.0 and 3.0 produce
                // two layer elements, and the second 3.0 layer is skipped together with its lookup
                // and event. Both sides are compared as decimal.
                if (layers.FirstOrDefault(x => x.P01FL == (decimal)groundLayer.DepthEnd) == null)
                {
                    // Only layers that will be added are looked up; the result decides the ground
                    // type, the material code and the extra ground-type properties.
                    var layerInfo = _groundLayerInfoLookup.Lookup(groundLayer);

                    var gdmlLayer = CreateGDMLLayer(groundLayer, layerInfo);
                    layers.Add(gdmlLayer);

                    ObjectAdded?.Invoke(this, ObjectType.Layer);
                }
            }
        }

        private GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_Layer CreateGDMLLayer(GroundLayer groundLayer,
                                          GDMLLayerInfo layerInfo)
        {
            // When the layer info carries no property, the single content property is tagged as
            // Remark.
            var groundTypeProperty = layerInfo.GDMLProperty ?? GDMLProperty.Remark;

            var propertiesElement = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_Properties { ID = PropertiesID };
            // For the Empty layer info the properties element keeps only its ID and gets no
            // property list.
            if (!IsEmpty(layerInfo))
            {
                propertiesElement.UGL_Property = [];

                // At most one property per layer: it holds the ground-material code, or an empty
                // string when there is no material, plus its own brace-formatted GUID string.
                var contentElement = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_PropertiesUGL_Property
                {
                    P01WS = groundTypeProperty.ID,
                    P02ST = layerInfo.GDMLGroundMaterial?.Code ?? string.Empty,
                    P03ST = ConversionHelper.NewGuidBraceString()
                };

                propertiesElement.UGL_Property.Add(contentElement);
            }

            return CreateGDMLLayerElement(groundLayer, layerInfo, propertiesElement);
        }

        /// <summary>
        /// Only the ground type is compared, so any layer info whose ground type equals Empty's
        /// counts as empty, whatever its other members hold.
        /// </summary>
        private static bool IsEmpty(GDMLLayerInfo layerInfo) => layerInfo.GDMLGroundType == GDMLLayerInfo.Empty.GDMLGroundType;

        private GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_Layer CreateGDMLLayerElement(GroundLayer groundLayer,
                                          GDMLLayerInfo layerInfo,
                                          GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_Properties propertiesElement)
        {
            // P01FL holds the end depth as decimal, P04ST the description text and P06ST the soil
            // code; the layer (P08ST) and its ground type (P03ST) each get their own call to
            // NewGuidBraceString.
            var result = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_Layer()
            {
                UGL_Description = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_Description
                {
                    P01ST = EmbeddedCode,
                    ID = DescriptionID,
                    UGL_GroundTypes = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypes
                    {
                        ID = GroundTypesID,
                        UGL_GroundType = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundType
                        {
                            P01WS = GetGroundTypeID(layerInfo),
                            P03ST = ConversionHelper.NewGuidBraceString(),
                            UGL_Properties = propertiesElement,
                        }
                    }
                },
                P01FL = (decimal)groundLayer.DepthEnd,
                P04ST = GetSoilDescription(groundLayer),
                P05BY = 0,
                P06ST = GetGroundUnit(groundLayer),
                P07ST = string.Empty,
                P08ST = ConversionHelper.NewGuidBraceString(),
                P09ST = string.Empty,
            };

            // Runs after the element is assembled, because it reaches the property list through
            // the finished ground-type path.
            AddGroundTypeRelatedPropertiesIfAny(layerInfo, result);

            return result;
        }

        private static byte GetGroundTypeID(GDMLLayerInfo layerInfo)
        {
            // NoDescription is written out as Remark; every other ground type keeps its own ID.
            return layerInfo.GDMLGroundType.ID != GDMLGroundType.NoDescription.ID
                   ? layerInfo.GDMLGroundType.ID
                   : GDMLGroundType.Remark.ID;

        }

        private static void AddGroundTypeRelatedPropertiesIfAny(GDMLLayerInfo layerInfo,
            GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_Layer result)
        {
            var propertyElement = result.UGL_Description.UGL_GroundTypes.UGL_GroundType.UGL_Properties.UGL_Property;

            // The ground type is resolved by its ID to choose the property set that belongs to it.
            var groundType = GDMLGroundType.GetByID(layerInfo.GDMLGroundType.ID);

            var propertySet = GDMLGroundTypeProperties.GetPropertySetFor(groundType);

            // CreateGDMLLayer leaves at most one property in the list, so this selects each set
            // entry whose ID differs from that property: with an existing property of ID 3 and a
            // set with IDs 3 and 7, only 7 is appended.
            var missingProperties = (from property in propertyElement
                                     from gdmlProperty in propertySet
                                     where property.P01WS != gdmlProperty.ID
                                     select gdmlProperty)
                .ToArray();

            // Appended properties carry an empty code and their own GUID string.
            propertyElement.AddRange(missingProperties.Select(gdmlProperty => new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_PropertiesUGL_Property
            {
                P01WS = gdmlProperty.ID,
                P02ST = string.Empty,
                P03ST = ConversionHelper.NewGuidBraceString()
            }));
        }

        private static string GetGroundUnit(GroundLayer groundLayer)
        {
            // A whitespace-only code becomes an empty string.
            return !string.IsNullOrWhiteSpace(groundLayer.Soil.Code)
                   ? groundLayer.Soil.Code
                   : string.Empty;
        }

        private static string GetSoilDescription(GroundLayer groundLayer)
        {
            // The ?? chain skips only nulls, so an empty Description is chosen over Remarks and is
            // then replaced by the fallback text; with Description null and Remarks "firm", the
            // result is "firm".
            var description = groundLayer.Soil.Description ?? groundLayer.Soil.Remarks ?? groundLayer.Soil.Code;
            if (string.IsNullOrWhiteSpace(description))
            {
                description = GDMLGroundType.NO_DESCRIPTION;
            }

            return description;
        }

        private GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptions CreateGroundDescriptionElement()
        {
            // Builds the whole nested path down to an empty layer list and stamps the init-only
            // version strings and element IDs at each level.
            return new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptions
            {
                GeODinGroundDescription = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescription()
                {
                    DType = SerializationFormat,
                    GeODinClass = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClass()
                    {
                        Version = ClassVersion,
                        UGL_ObjectGroundDescription = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescription()
                        {
                            ID = ObjectDescriptionID,
                            UGL_Boreholes = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_Boreholes()
                            {
                                ID = BoreholesID,
                                UGL_Borehole = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_Borehole
                                {
                                    P01WS = StandardReferenceID,
                                    P04ST = DescriptionTypeMacro,
                                    UGL_LayerData = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerData()
                                    {
                                        ID = LayerDataID,
                                        UGL_Layers = new GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_Layers()
                                        {
                                            ID = LayersID,

                                            UGL_Layer = []
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };
        }

        public IExportModelBuilder<GeODinDatabase> AddProject(Project values)
        {
            ArgumentNullException.ThrowIfNull(values);

            // Reuses the project that already has this PRJ_ID; otherwise a new, empty project is
            // appended to the tree.
            var project = GetGDMLProject(values.ID);
            if (project == null)
            {
                project = new GeODinDatabaseGeODinProject();
                _product.GeODinProjects.Add(project);
            }

            var fields = _propertyMap.GetFieldsFor(GDMLProjectElements.PROJECT_GENERAL);
            foreach (var field in fields)
            {
                // Projects get only their required fields; mapped but optional project fields are
                // not written, unlike those of locations and samples.
                if (_propertyMap.IsFieldRequired(field))
                {
                    AddOrUpdateProjectField(project, field, values);
                }
            }

            // Raised for a reused project as well as for a new one.
            ObjectAdded?.Invoke(this, ObjectType.Project);

            return this;
        }

        public IExportModelBuilder<GeODinDatabase> AddLocation(ProjectID projectID, Location values)
        {
            ArgumentNullException.ThrowIfNull(values);

            // An empty ID is rejected before the lookup; a non-empty ID that is not in the tree
            // raises NotFoundException, so the project must be added first.
            if (projectID.IsEmpty())
            {
                throw new ArgumentException("Invalid project ID.", nameof(projectID));
            }

            var project = GetGDMLProject(projectID) ?? throw new NotFoundException(projectID.Value);

            GeODinDatabaseGeODinProjectGeODinObject projectObject;
            // Reuse is decided by any object in the project whose LOCID equals the location ID;
            // GetProjectObject then needs exactly one such object, because Single throws if two
            // match.
            if (ProjectObjectContainsGeneralData(values, project))
            {
                projectObject = GetProjectObject(values, project);
            }
            else
            {
                // Only new objects get the location type settings; reused objects keep theirs.
                projectObject = new GeODinDatabaseGeODinProjectGeODinObject()
                {
                    LOCTYPEVERSION = LocationTypeVersion,
                    LOCTYPE = LocationType,
                };
                project.GeODinObjects.Add(projectObject);
            }

            // Field values are written to new and reused objects alike.
            SetLocationValues(values, projectObject);

            ObjectAdded?.Invoke(this, ObjectType.Location);

            return this;
        }

        private void SetLocationValues(Location values, GeODinDatabaseGeODinProjectGeODinObject projectObject)
        {
            var fields = _propertyMap.GetFieldsFor(GDMLLocationElements.G1GENINF);
            foreach (var field in fields)
            {
                // Location fields come from the G1GENINF section: mapped or required ones are
                // written first, then each is checked for conversion.
                if (_propertyMap.IsFieldMapped(field) || _propertyMap.IsFieldRequired(field))
                {
                    AddOrUpdateProjectLocationField(projectObject, field, values);
                }

                if (_propertyMap.NeedsConversion(field, values.Project, _targetUnits))
                {
                    ConvertField(projectObject, field, values.Project);
                }
            }
        }

        private static bool ProjectObjectContainsGeneralData(Location values, GeODinDatabaseGeODinProject project)
        {
            return project.GeODinObjects.SelectMany(x => x.GeneralData).Any(x => x.FieldName == "LOCID" && x.Value == values.ID.Value);
        }

        private static GeODinDatabaseGeODinProjectGeODinObject GetProjectObject(Location values, GeODinDatabaseGeODinProject project)
        {
            return project.GeODinObjects.Single(obj => obj.GeneralData.Any(x => x.FieldName == "LOCID" && x.Value == values.ID.Value));
        }

        public IExportModelBuilder<GeODinDatabase> With(EarthWorks earthWorks)
        {
            // Replaces the source that Build walks; nothing is built until Build is called.
            this._earthWorks = earthWorks;
            return this;
        }

        /// <summary>
        /// Reports progress with one ObjectType per item: Project and Location for each add, Layer
        /// for each new layer, Sample for each sample, and Lithology and Samples once per location.
        /// </summary>
        public event EventHandler<ObjectType>? ObjectAdded;

        private GeODinDatabaseGeODinProject? GetGDMLProject(ProjectID projectID)
        {
            // Matches on the PRJ_ID field; SingleOrDefault throws if two projects in the tree
            // share the value.
            return _product.GeODinProjects.SingleOrDefault(x => x.GeneralData.Any(f => f.FieldName == "PRJ_ID" && f.Value == projectID.Value));
        }

        private GeODinDatabaseGeODinProjectGeODinObject? GetGDMLLocation(GeODinDatabaseGeODinProject gdmlProject, Location location)
        {
            // Searches only the given project; SingleOrDefault throws if two of its objects share
            // the LOCID.
            return gdmlProject.GeODinObjects.SingleOrDefault(x => x.GeneralData.Any(f => f.FieldName == "LOCID" && f.Value == location.ID.Value));
        }

        private void AddOrUpdateProjectLocationField(GeODinDatabaseGeODinProjectGeODinObject projectObject, string fieldName, Location values)
        {
            var projectLocationFields = projectObject.GeneralData;

            var field = projectLocationFields.SingleOrDefault(x => x.FieldName == fieldName);
            if (field != null)
            {
                field.Value = values.ID.Value;
                return;
            }

            // A new field takes its type and value from the property map, looked up by field name,
            // for this location.
            field = CreateField(fieldName, values);

            if (_propertyMap.IsFieldRequired(field.FieldName) || !FieldHasDefaultValue(field.Value))
            {
                projectLocationFields.Add(field);
            }
        }

        private void AddOrUpdateProjectField(GeODinDatabaseGeODinProject project, string fieldName, Project values)
        {
            var field = project.GeneralData.SingleOrDefault(x => x.FieldName == fieldName);
            if (field != null)
            {
                field.Value = values.ID.Value;
                return;
            }

            // Same add rule as for locations and samples: a required field always, an optional one
            // only with a non-default value.
            field = CreateField(fieldName, values);

            if (_propertyMap.IsFieldRequired(field.FieldName) || !FieldHasDefaultValue(field.Value))
            {
                project.GeneralData.Add(field);
            }
        }

        /// <summary>
        /// Null, empty and whitespace-only values count as default too; callers use this to drop
        /// optional fields.
        /// </summary>
        private static bool FieldHasDefaultValue(string? value)
        {
            // the value "0" counts as a default value as well
            return string.IsNullOrWhiteSpace(value) || value == "0";
        }

        /// <summary>
        /// The three overloads differ only in the field element type and the source entity; the
        /// value and the type both come from the property map by field name.
        /// </summary>
        private GeODinDatabaseGeODinProjectGeODinObjectGeODinSampleGeneralDataField CreateField(string fieldName, Sample values)
        {
            return new GeODinDatabaseGeODinProjectGeODinObjectGeODinSampleGeneralDataField
            {
                FieldName = fieldName,
                FieldType = _propertyMap.GetFieldTypeFor(fieldName),
                Value = _propertyMap.GetValue(values, fieldName)
            };
        }

        private GeODinDatabaseGeODinProjectGeODinObjectGeneralDataField CreateField(string fieldName, Location values)
        {
            return new GeODinDatabaseGeODinProjectGeODinObjectGeneralDataField
            {
                FieldName = fieldName,
                FieldType = _propertyMap.GetFieldTypeFor(fieldName),
                Value = _propertyMap.GetValue(values, fieldName)
            };
        }

        private GeODinDatabaseGeODinProjectGeneralDataField CreateField(string fieldName, Project values)
        {
            return new GeODinDatabaseGeODinProjectGeneralDataField
            {
                FieldName = fieldName,
                FieldType = _propertyMap.GetFieldTypeFor(fieldName),
                Value = _propertyMap.GetValue(values, fieldName)
            };
        }

        private void ConvertField(GeODinDatabaseGeODinProjectGeODinObject projectObject, string fieldName, Project project)
        {
            // Three guards, in order: ConversionHelper must accept the field name, the project's
            // unit must differ from the target, and the field must be present with a non-blank
            // value; otherwise the stored text is left as it is.
            if (!ConversionHelper.CanFieldBeConverted(fieldName))
            {
                return;
            }

            if (project.UnitOfMeasurement == _targetUnits)
            {
                return;
            }

            var generalData = projectObject.GeneralData
                                           .SingleOrDefault(x => x.FieldName == fieldName);

            if (generalData == null || string.IsNullOrWhiteSpace(generalData.Value))
            {
                return;
            }

            ConvertValue(generalData);
        }

        /// <summary>
        /// Same guards as the location overload, applied to a sample's fields.
        /// </summary>
        private void ConvertField(GeODinDatabaseGeODinProjectGeODinObjectGeODinSample samplesElement, string fieldName, Project project)
        {
            if (!ConversionHelper.CanFieldBeConverted(fieldName))
            {
                return;
            }

            if (project.UnitOfMeasurement == _targetUnits)
            {
                return;
            }

            var generalData = samplesElement.GeneralData
                .SingleOrDefault(x => x.FieldName == fieldName);

            if (generalData == null || string.IsNullOrWhiteSpace(generalData.Value))
            {
                return;
            }

            ConvertValue(generalData);
        }

        private static void ConvertValue(GeODinDatabaseGeODinProjectGeODinObjectGeODinSampleGeneralDataField field)
        {
            // Parses the stored text as a double, converts it to metric according to the field
            // name, and writes the result back as text in place of the original value.
            var value = ConversionHelper.ConvertToDouble(field.Value);

            var result = ConversionHelper.ConvertToMetricValue(field.FieldName, value);

            field.Value = ConversionHelper.ToDoubleString(result);
        }

        private static void ConvertValue(GeODinDatabaseGeODinProjectGeODinObjectGeneralDataField field)
        {
            // Same steps as the sample overload, for location fields.
            var value = ConversionHelper.ConvertToDouble(field.Value);

            var result = ConversionHelper.ConvertToMetricValue(field.FieldName, value);

            field.Value = ConversionHelper.ToDoubleString(result);
        }
    }
}
