/*
 * Converts an exported geotechnical data model into an EarthWorks aggregate. From() looks up the
 * project, point, lithology and sampling entities by their mapped source names, then builds one
 * Project per project row. For each project it creates Locations from the point rows, then
 * attaches ground layers and samples by matching each row's PointID to the location ID. Every
 * source entity and field name goes through the injected mapping, which also supplies default
 * values for missing text fields. The result is held in _product until Build() returns it, so
 * From() must be called before Build() to get anything but the empty model.
 */
using Drametix.GeoDin.Importer.Application.Models.DBModel;
using Drametix.GeoDin.Importer.Application.Services;
using Drametix.GeoDin.Importer.Domain.Builder;
using Drametix.GeoDin.Importer.Domain.Entities;
using Drametix.GeoDin.Importer.Domain.Services;
using UnitOfMeasurement = Drametix.GeoDin.Importer.Domain.ValueObjects.UnitOfMeasurement;

namespace Drametix.GeoDin.Importer.Application.Mappings
{
    public class DomainModelBuilder : IDomainModelBuilder<GDataModel>
    {
        private const string METRIC_UNITS_OF_MEASUREMENT_VALUE = "Metric";
        /// <summary>
        /// Starts as EarthWorks.Empty and is replaced on every From() call, so a second From()
        /// discards the earlier result instead of merging into it.
        /// </summary>
        private EarthWorks _product = EarthWorks.Empty;

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Source of every entity and field name translation and every default value; all lookups
        /// below go through it.
        /// </summary>
        public required IMappingModel Map { get; init; }

        public IDomainModelBuilder<GDataModel> From(GDataModel model)
        {
            ArgumentNullException.ThrowIfNull(model);

            // A fresh aggregate is made even when the required entities turn out to be missing, so
            // Build() then returns a named model with no projects.
            _product = new EarthWorks { Name = model.Name };

            GEntity? projectEntity = model.GetEntityByName(GetCustomSourceEntityName("PROJECT"));
            GEntity? pointEntity = model.GetEntityByName(GetCustomSourceEntityName("POINT"));

            GEntity? lithologyEntity = null;

            // Lithology and sampling are optional: they are used only when the mapping both names
            // them and reports the source entity; otherwise the variables stay null and layers or
            // samples are not built.
            if (Map.TryGetSourceEntityName("LITHOLOGY", out string? customLithologyEntityName) && Map.ContainsSourceEntity(customLithologyEntityName))
            {
                lithologyEntity = model.GetEntityByName(customLithologyEntityName);
            }

            GEntity? samplingEntity = null;

            if (Map.TryGetSourceEntityName("SAMPLING", out string? customSamplingEntityName) && Map.ContainsSourceEntity(customSamplingEntityName))
            {
                samplingEntity = model.GetEntityByName(customSamplingEntityName);
            }

            // Projects and points are mandatory; without either one no projects are added.
            if (projectEntity == null || pointEntity == null)
            {
                return this;
            }

            foreach (var projectRow in projectEntity.Objects)
            {
                Project project = CreateProject(projectRow);

                // Every point row is turned into a location under the current project, so with two
                // project rows each point appears in both projects.
                BuildLocation(project, pointEntity.Objects);

                if (lithologyEntity != null)
                {
                    // The rows are copied into a set for each project, so the set is rebuilt on
                    // every iteration of the loop.
                    BuildLayers(project, lithologyEntity.Objects.ToHashSet());
                }

                if (samplingEntity != null)
                {
                    BuildSamples(project, samplingEntity.Objects.ToHashSet());
                }

                // The project is added only after its locations, layers and samples are attached.
                _product.AddProject(project);
            }

            return this;
        }

        public EarthWorks Build() => _product;

        private void BuildSamples(Project project, ISet<Dictionary<string, object>> dataSet)
        {
            // The check uses only the mapping, not a row: if any of these four fields is unmapped,
            // no samples are built for any location in the project.
            if (!ContainsSourceFields("SAMPLING", ["Depth", "Bottom_Depth", "Sample_Type", "Sample_Number"]))
            {
                return;
            }

            foreach (Location location in project.Locations)
            {
                // Rows whose PointID is null give a null string and never match, because location
                // IDs come from non-null point IDs.
                var samples = dataSet.Where(l => l[GetCustomSourceFieldName("PointID")]?.ToString() == location.ID!.Value).ToList();
                BuildSamples(location, samples);
            }
        }

        private void BuildSamples(Location location, IEnumerable<Dictionary<string, object>> dataSet)
        {
            foreach (var data in dataSet)
            {
                Sample? sample = CreateSample(location, data);

                if (sample == null)
                {
                    continue;
                }

                location.AddSample(sample);
            }
        }

        /// <summary>
        /// Returns null for rows with no recovered length, and the caller skips them without an
        /// error.
        /// </summary>
        private Sample? CreateSample(Location location, Dictionary<string, object> obj)
        {
            double depth = ConversionHelper.ConvertToDouble(obj[GetCustomSourceFieldName("Depth")]);
            double? bottomDepth = ConversionHelper.ConvertToDoubleOrNull(obj[GetCustomSourceFieldName("Bottom_Depth")]);
            // Recovered_Length goes through GetValue, so an unmapped field or a null value yields
            // null and the sample is dropped. For example, 0.45 builds a sample, while 0 or null
            // returns null.
            double? recoveredLength = ConversionHelper.ConvertToDoubleOrNull(GetValue<object?>(obj, "SAMPLING", "Recovered_Length",null));

            if (recoveredLength is null or 0)
            {
                return null;
            }

            Sample sample = location.CreateNewSample(depth, bottomDepth, (double)recoveredLength);

            string? type = obj[GetCustomSourceFieldName("Sample_Type")] as string;
            double? drivenLength = ConversionHelper.ConvertToDoubleOrNull(obj[GetCustomSourceFieldName("Driven_Length")]);
            double? diameter = ConversionHelper.ConvertToDoubleOrNull(obj.GetValueOrDefault(GetCustomSourceFieldName("Sample_Diameter")));

            sample.SetDiameter(diameter);
            sample.SetType(type);
            // A missing driven length counts as 0 penetration from the sample's top depth.
            sample.SetPenetration(drivenLength ?? 0, depth);

            return sample;
        }

        private void BuildLayers(Project project, ISet<Dictionary<string, object>> lithologies)
        {
            foreach (Location location in project.Locations)
            {
                // Same PointID matching as for samples; the result is a lazy query, evaluated as
                // BuildLayers enumerates it.
                var layers = lithologies.Where(l => l[GetCustomSourceFieldName("PointID")]?.ToString() == location.ID!.Value);
                BuildLayers(location, layers);
            }
        }

        private void BuildLayers(Location location, IEnumerable<Dictionary<string, object>> layers)
        {
            foreach (var data in layers)
            {
                GroundLayer? groundLayer = ParseGroundLayer(data);

                if (groundLayer == null)
                {
                    continue;
                }
                
                // Rows that ParseGroundLayer rejects, such as comment lines or rows without
                // depths, are skipped silently.
                location.Lithology.AddGroundLayer(groundLayer);
            }
        }

        private void BuildLocation(Project project, IEnumerable<Dictionary<string, object>> points)
        {
            foreach (Dictionary<string, object> point in points)
            {
                Location location = CreateLocation(project, point);
                project.AddLocation(location);
            }
        }

        private void SetStationNumber(IDictionary<string, object> point, Location location)
        {
            if (!ContainsSourceField("POINT", "Station_Number", point))
            {
                return;
            }

            string? stationNumber = point[GetCustomSourceFieldName("Station_Number")]?.ToString();
            location.SetStationNumber(stationNumber);
        }

        private void SetWaterLevelInfo(IDictionary<string, object> point, Location location)
        {
            // When all three water fields are mapped and present in the row, they are set in one
            // call. The return keeps the per-field branches below from setting the same values a
            // second time.
            if (ContainsSourceFields("POINT", ["Water_Static", "Water_Initial", "Water_Liqu"], containerObject: point))
            {
                double? initialWaterLevel = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("Water_Initial")]);
                double? staticWaterLevel = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("Water_Static")]);
                double? liquefactionWaterLevel = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("Water_Liqu")]);

                location.SetWaterLevelInfo(initialWaterLevel, staticWaterLevel, liquefactionWaterLevel);

                return;
            }

            // Fallback for rows carrying only some of the water fields; each present field is set
            // on its own.
            if (ContainsSourceField("POINT", "Water_Initial", point))
            {
                double initial = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("Water_Initial")]);

                location.SetInitialWaterLevel(initial);
            }

            if (ContainsSourceField("POINT", "Water_Static", point))
            {
                double value = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("Water_Static")]);

                location.SetStaticWaterLevel(value);
            }

            if (ContainsSourceField("POINT", "Water_Liqu", point))
            {
                double liquefaction = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("Water_Liqu")]);

                location.SetLiquefactionWaterLevel(liquefaction);
            }
        }

        private void SetCPTInfo(IDictionary<string, object> point, Location location)
        {
            // The CPT data is set only if all four fields are mapped and present in the row; a
            // partial set is ignored.
            if (!ContainsSourceFields("POINT", ["CPT_AreaRatio", "CPT_Dir", "CPT_File", "Expl_Dir"], containerObject: point))
            {
                return;
            }

            string? cptFileName = point[GetCustomSourceFieldName("CPT_File")]?.ToString();
            string? cptDirection = point[GetCustomSourceFieldName("CPT_Dir")]?.ToString();
            string? directionOfExploration = point[GetCustomSourceFieldName("Expl_Dir")]?.ToString();
            double? cptRatio = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("CPT_AreaRatio")]);

            location.SetCPTInfo(cptFileName, cptDirection, directionOfExploration, cptRatio);
        }

        private void SetDrillingInfo(IDictionary<string, object> point, Location location)
        {
            if (!ContainsSourceFields(
                    "POINT",
                    ["Driller", "Drilling_Company", "Drilling_RigType", "Drilling_Method", "Start_Date", "End_Date"],
                    containerObject: point))
            {
                return;
            }

            // The driller defaults to an empty string, while the other drilling values may stay
            // null, including dates that cannot be converted.
            string driller = point[GetCustomSourceFieldName("Driller")]?.ToString() ?? string.Empty;
            string? drillingCompany = point[GetCustomSourceFieldName("Drilling_Company")]?.ToString();
            string? rigType = point[GetCustomSourceFieldName("Drilling_RigType")]?.ToString();
            var drillingStart = ConversionHelper.ConvertToDateTimeOrNull(point[GetCustomSourceFieldName("Start_Date")]);
            var drillingEnd = ConversionHelper.ConvertToDateTimeOrNull(point[GetCustomSourceFieldName("End_Date")]);
            string? drillingMethod = point[GetCustomSourceFieldName("Drilling_Method")]?.ToString();

            location.SetDrillingInfo(driller, drillingCompany, drillingMethod, rigType, drillingStart, drillingEnd);
        }

        private void SetElevation(Dictionary<string, object> point, Location location)
        {
            // Elevation and hole depth are set together, so a row with only one of them sets
            // neither.
            if (!ContainsSourceFields("POINT", ["Elevation", "HoleDepth"], containerObject: point))
            {
                return;
            }

            double elevation = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("Elevation")]);
            double borelogDepth = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("HoleDepth")]);
            location.SetElevation(elevation, borelogDepth);
        }

        private void SetCoordinates(Dictionary<string, object> point, Location location)
        {
            if (!ContainsSourceFields("POINT", ["East", "North", "CoordSys"], point))
            {
                return;
            }

            double x = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("East")]);
            double y = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("North")]);
            // When the CoordSys value is not a string holding an unsigned integer, TryParse leaves
            // refSystem at 0. The raw text is still kept as the system's name, for example "25832"
            // gives code 25832 and "UTM" gives code 0 with name "UTM".
            uint.TryParse(point[Map.GetCustomSourceFieldName("CoordSys")] as string, out uint refSystem);
            location.SetCoordinates(x, y, new(refSystem, point[Map.GetCustomSourceFieldName("CoordSys")]?.ToString() ?? string.Empty));
        }

        private void SetBoreholeDiameter(IDictionary<string, object> point, Location location)
        {
            if (!ContainsSourceField("POINT", "Hole_Diameter", point))
            {
                return;
            }

            double diameter = ConversionHelper.ConvertToDouble(point[GetCustomSourceFieldName("Hole_Diameter")]);
            location.SetHoleDiameter(diameter);
        }

        private void SetLogger(IDictionary<string, object> point, Location location)
        {
            if (!ContainsSourceField("POINT", "Logger", point))
            {
                return;
            }

            location.SetLogger(point[GetCustomSourceFieldName("Logger")] as string);
        }

        private void SetDescription(IDictionary<string, object> point, Location location)
        {
            if (!ContainsSourceField("POINT", "Location", point))
            {
                return;
            }

            location.SetDescription(point[GetCustomSourceFieldName("Location")] as string);
        }

        private Location CreateLocation(Project project, Dictionary<string, object> pointObject)
        {
            // The point ID is the key that later links layers and samples to this location.
            string? id = pointObject[GetCustomSourceFieldName("PointID")]?.ToString();

            if (id == null)
            {
                // The exception is not caught here, so a single point row without an ID aborts the
                // whole From() call.
                throw new Domain.Exceptions.DomainException("Invalid point id.");
            }

            // A null or missing short name falls back to the mapping's SHORTNAME default.
            string name = pointObject.GetValueOrDefault(GetCustomSourceFieldName("ShortName"))?.ToString() ?? GetDefaultValue("SHORTNAME");
            Location location = project.CreateNewLocation(id, name);

            // Each setter below checks its own fields and returns early when they are absent, so a
            // sparse point row still yields a location with only the ID and name set.
            SetDescription(pointObject, location);
            SetLogger(pointObject, location);
            SetBoreholeDiameter(pointObject, location);
            SetCoordinates(pointObject, location);
            SetElevation(pointObject, location);
            SetDrillingInfo(pointObject, location);
            SetCPTInfo(pointObject, location);
            SetWaterLevelInfo(pointObject, location);
            SetStationNumber(pointObject, location);

            return location;
        }

        private Project CreateProject(IReadOnlyDictionary<string, object> projectRow)
        {
            // Each value comes from the row only if the mapping has the field; otherwise, or when
            // the value is null, the mapped default is used.
            string title = GetValue(projectRow, "PROJECT", "Name", GetDefaultValue("PRJ_NAME"));
            string manager = GetValue(projectRow, "PROJECT", "Manager", GetDefaultValue("PRJ_USER"));
            string projectNumber = GetValue(projectRow, "PROJECT", "Number", GetDefaultValue("PRJ_ALIAS"));
            // When Input_Units is unmapped or null, this is an empty string, which
            // SetUnitOfMeasurement treats as imperial.
            string units = GetValue(projectRow, "PROJECT", "Input_Units", string.Empty);

            Project project = _product.CreateNewProject(title, manager, projectNumber!);
            project.Manager = manager;
            // Unlike the fields around it, Location is read straight from the row without a
            // mapping check, with LOCAREA as the fallback for a null value or a missing column.
            project.LocationArea = projectRow.GetValueOrDefault(GetCustomSourceFieldName("Location"))?.ToString() ?? GetDefaultValue("LOCAREA");
            project.Title = title;
            project.City = GetValue(projectRow, "PROJECT", "City", GetDefaultValue("CITY"));
            project.Country = GetValue(projectRow, "PROJECT", "Country", GetDefaultValue("COUNTRY"));
            // The project date is the import day, not a value from the data.
            project.Date = DateTime.Today;

            SetUnitOfMeasurement(project, units);

            return project;
        }

        /// <summary>
        /// Only the exact, case-sensitive text "Metric" keeps metric units. "metric", "SI" or an
        /// empty string all become imperial.
        /// </summary>
        private static void SetUnitOfMeasurement(Project project, string units)
        {
            project.UnitOfMeasurement = UnitOfMeasurement.Metric;

            if (units != METRIC_UNITS_OF_MEASUREMENT_VALUE)
            {
                project.UnitOfMeasurement = UnitOfMeasurement.Imperial;
            }
        }

        /// <summary>
        /// A row counts as a layer only if it is not flagged as a comment, has a Line_Type key, and
        /// has non-null top and bottom depths.
        /// </summary>
        private bool IsGroundLayer(IDictionary<string, object> data)
        {
            bool isComment = false;

            if (ContainsSourceField("LITHOLOGY", "Comment", data))
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case and returns false
                // for a null string. Any other text throws a FormatException, which ends the
                // import.
                isComment = Convert.ToBoolean(data[GetCustomSourceFieldName("Comment")]?.ToString());
            }

            if (isComment)
            {
                return false;
            }

            // Only the presence of the key is tested; the Line_Type value itself is not inspected.
            if (!data.TryGetValue(GetCustomSourceFieldName("Line_Type"), out object? lineType))
            {
                return false;
            }

            if (!data.TryGetValue(GetCustomSourceFieldName("Depth"), out object? topDepth) || topDepth == null)
            {
                return false;
            }

            return data.TryGetValue(GetCustomSourceFieldName("Layer_Bottom"), out object? bottomDepth) && bottomDepth != null;
        }

        private GroundLayer? ParseGroundLayer(IDictionary<string, object> data)
        {
            if (data == null || !IsGroundLayer(data))
            {
                return null;
            }

            object depth = data[GetCustomSourceFieldName("Depth")];
            object layerBottom = data[GetCustomSourceFieldName("Layer_Bottom")];

            // The graphic and description fields are optional: a missing key leaves null, and the
            // graphic becomes an empty string.
            data.TryGetValue(GetCustomSourceFieldName("Material_Graphic"), out object? materialGraphic);
            data.TryGetValue(GetCustomSourceFieldName("Material_Description"), out object? materialDescription);
            data.TryGetValue(GetCustomSourceFieldName("Additional_Descriptions"), out object? additionalDescriptions);

            return GroundLayer.Create(
                string.Empty, materialGraphic?.ToString() ?? string.Empty, ConversionHelper.ConvertToDouble(depth), ConversionHelper.ConvertToDouble(layerBottom),
                materialDescription?.ToString(), additionalDescriptions?.ToString());
        }

        /// <summary>
        /// The row is read only when the mapping knows the field for that entity, so an unmapped
        /// field never touches the row. A null value or a column missing from the row also falls
        /// back to defaultValue.
        /// </summary>
        private string GetValue(IReadOnlyDictionary<string, object> obj, string defaultEntityName, string defaultFieldName, string defaultValue)
        {
            string fieldValue = defaultValue;

            if (ContainsSourceField(defaultEntityName, defaultFieldName))
            {
                fieldValue = obj.GetValueOrDefault(GetCustomSourceFieldName(defaultFieldName))?.ToString() ?? defaultValue;
            }

            return fieldValue;
        }

        private T GetValue<T>(IReadOnlyDictionary<string, object> obj, string defaultEntityName, string defaultFieldName, T defaultValue)
        {
            T fieldValue = defaultValue;

            if (ContainsSourceField(defaultEntityName, defaultFieldName))
            {
                // This is a direct cast of the stored object, so the boxed value must already be
                // of type T or its nullable form.
                T value = (T)obj.GetValueOrDefault(GetCustomSourceFieldName(defaultFieldName))!;
                fieldValue = value ?? defaultValue;
            }

            return fieldValue;
        }

        /// <summary>
        /// Maps a canonical default key such as "PRJ_NAME" to the configured default text.
        /// </summary>
        private string GetDefaultValue(string fieldName) => Map.GetDefaultValue(fieldName);

        private string GetCustomSourceEntityName(string defaultEntityName) => Map.GetCustomSourceEntityName(defaultEntityName);

        private string GetCustomSourceFieldName(string fieldName) => Map.GetCustomSourceFieldName(fieldName);

        /// <summary>
        /// The canonical entity and field names are translated first, so the mapping is always
        /// queried with source names. With an instance, the check also takes that row into account.
        /// </summary>
        private bool ContainsSourceField(string entityName, string fieldName, IDictionary<string, object>? instance = null) =>
            Map.ContainsSourceField(GetCustomSourceEntityName(entityName), GetCustomSourceFieldName(fieldName), instance);

        /// <summary>
        /// Same as ContainsSourceField but for a group of fields; callers use it so that related
        /// values are set only as a complete group.
        /// </summary>
        private bool ContainsSourceFields(string entityName, IEnumerable<string> fieldNames, IDictionary<string, object>? containerObject = null) =>
            Map.ContainsSourceFields(GetCustomSourceEntityName(entityName), fieldNames.Select(GetCustomSourceFieldName).ToArray(), containerObject);
    }
}
