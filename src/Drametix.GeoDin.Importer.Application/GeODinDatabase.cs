/*
 * The GeoDinML document tree that GeoDinMLBuilder fills: a database of projects, their location
 * objects with general-data fields, samples and ground descriptions down to the layers and their
 * properties. Element names follow the class names, scalar members are attributes. GeODinDatabase
 * saves itself as XML through XmlSerializer.
 */
#pragma warning disable
namespace Drametix.GeoDin.Importer.Application {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Drametix.GeoDin.Importer.Domain.Services;

    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class GeODinDatabase : ISavable {
        /// <summary>
        /// Written as an attribute of the root element. It starts out null, and XmlSerializer
        /// leaves a null string attribute out, so an unset version gives a root with no Version
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version { get; set; }
        /// <summary>
        /// Each project becomes its own GeODinProject element directly under the root, in list
        /// order and with no wrapper element. An empty list gives a root with no child elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("GeODinProject")]
        public List<GeODinDatabaseGeODinProject> GeODinProjects { get; set; } = new List<GeODinDatabaseGeODinProject>();
        
        /// <summary>
        /// Static, so once built, one serializer is shared by every GeODinDatabase instance.
        /// </summary>
        private static XmlSerializer _serializerXml;
        
        /// <summary>
        /// Built by XmlSerializerFactory on first access and returned from the field after that, so
        /// each later save reuses the same serializer for this type instead of creating another.
        /// </summary>
        public static XmlSerializer SerializerXml => _serializerXml ??= new XmlSerializerFactory().CreateSerializer(typeof(GeODinDatabase));
        
        /// <summary>
        /// Writes the whole tree to one file in a single pass. Nothing here catches, so an IO or
        /// serialization error reaches the caller.
        /// </summary>
        public virtual void SaveToFile(string fileName) {
            // XmlWriter.Create creates the file or overwrites an existing one, and Indent puts
            // each element on its own indented line. The using declaration disposes the writer
            // when the method leaves, which flushes and closes the file, even when Serialize
            // throws.
            using var xmlWriter = System.Xml.XmlWriter.Create(fileName, new System.Xml.XmlWriterSettings { Indent = true });
            // No namespaces argument is passed, so XmlSerializer also writes its default xsi and
            // xsd namespace declarations on the root element.
            SerializerXml.Serialize(xmlWriter, this);
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProject {
        /// <summary>
        /// With only XmlArrayItem given, the list is wrapped in a single GeneralData element that
        /// holds one Field element per item. An empty list still writes an empty GeneralData
        /// element; a null list writes none.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
        public List<GeODinDatabaseGeODinProjectGeneralDataField> GeneralData { get; set; } = new List<GeODinDatabaseGeODinProjectGeneralDataField>();
        /// <summary>
        /// The project's location objects, each written as a GeODinObject element directly inside
        /// GeODinProject, without a wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("GeODinObject")]
        public List<GeODinDatabaseGeODinProjectGeODinObject> GeODinObjects { get; set; } = new List<GeODinDatabaseGeODinProjectGeODinObject>();
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeneralDataField {
        /// <summary>
        /// The three strings become the FieldName, FieldType and Value attributes of one Field
        /// element. A null one is left out of that element rather than written empty.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldType { get; set; }
        /// <summary>
        /// Value is a plain string, so numbers and dates reach the XML in whatever text the caller
        /// put here. Nothing at this level formats it or checks it against FieldType.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObject {
        /// <summary>
        /// LOCTYPE and LOCTYPEVERSION are attributes of GeODinObject, and either is dropped from
        /// the output when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LOCTYPE { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LOCTYPEVERSION { get; set; }
        /// <summary>
        /// Uses the same wrapper form as the project's GeneralData: one GeneralData element inside
        /// GeODinObject, with a Field child per item.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
        public List<GeODinDatabaseGeODinProjectGeODinObjectGeneralDataField> GeneralData { get; set; } = new List<GeODinDatabaseGeODinProjectGeODinObjectGeneralDataField>();
        /// <summary>
        /// Each sample is its own GeODinSample element directly inside GeODinObject. An empty list
        /// writes no sample element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("GeODinSample")]
        public List<GeODinDatabaseGeODinProjectGeODinObjectGeODinSample> GeODinSamples { get; set; } = new List<GeODinDatabaseGeODinProjectGeODinObjectGeODinSample>();
        /// <summary>
        /// One optional element, not a list. When it is null, no GeODinGroundDescriptions element
        /// is written, and the location carries only its fields and samples.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptions GeODinGroundDescriptions { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeneralDataField {
        /// <summary>
        /// Has the same three attributes as the project-level Field, in a class of its own for the
        /// object level.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldType { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinSample {
        /// <summary>
        /// A sample holds only general fields, written in the same GeneralData and Field form.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
        public List<GeODinDatabaseGeODinProjectGeODinObjectGeODinSampleGeneralDataField> GeneralData { get; set; } = new List<GeODinDatabaseGeODinProjectGeODinObjectGeODinSampleGeneralDataField>();
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinSampleGeneralDataField {
        /// <summary>
        /// FieldName, FieldType and Value of one sample Field; null strings are left out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldType { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptions {
        /// <summary>
        /// Holds exactly one ground description. From here down to UGL_Layers every level is a
        /// single element, so layers appear in the output only when each step on that path is
        /// non-null.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescription GeODinGroundDescription { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescription {
        /// <summary>
        /// DType attribute of the ground description, omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DType { get; set; }
        /// <summary>
        /// A null class here cuts off the whole borehole branch below it.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClass GeODinClass { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClass {
        /// <summary>
        /// Version attribute of GeODinClass, separate from the root's Version and omitted when
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version { get; set; }
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescription UGL_ObjectGroundDescription { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescription {
        /// <summary>
        /// A byte is a value type, so this ID is always written (as 0 when never set) and holds
        /// only 0 to 255. In an unchecked context, an int variable holding 300 cast to byte wraps
        /// to 44.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ID { get; set; }
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_Boreholes UGL_Boreholes { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_Boreholes {
        /// <summary>
        /// Like the other byte IDs, it is always present in the output and is 0 unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ID { get; set; }
        /// <summary>
        /// The ground description's single borehole. Null leaves UGL_Boreholes empty apart from its
        /// ID attribute.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_Borehole UGL_Borehole { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_Borehole {
        /// <summary>
        /// Byte attribute of UGL_Borehole, always written, and "0" when unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte P01WS { get; set; }
        /// <summary>
        /// String attribute of the borehole, omitted when null. The layer class has a P04ST of its
        /// own.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P04ST { get; set; }
        /// <summary>
        /// The borehole's layer data. Null leaves the borehole with its attributes only.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerData UGL_LayerData { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerData {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ID { get; set; }
        /// <summary>
        /// A single UGL_Layers element that carries the layer list.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_Layers UGL_Layers { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_Layers {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ID { get; set; }
        /// <summary>
        /// Each layer is a UGL_Layer element directly inside UGL_Layers, in list order. The element
        /// name comes from this attribute, not from the class name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UGL_Layer")]
        public List<GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_Layer> UGL_Layer { get; set; } = new List<GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_Layer>();
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_Layer {
        /// <summary>
        /// A decimal is always written. XmlSerializer formats it with the invariant culture, so
        /// 12.5 appears as "12.5" on any machine, and the value's scale is kept, so 12.50m appears
        /// as "12.50".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal P01FL { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P04ST { get; set; }
        /// <summary>
        /// Byte attribute, always present and 0 unless set. The string attributes around it are
        /// omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte P05BY { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P06ST { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P07ST { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P08ST { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P09ST { get; set; }
        /// <summary>
        /// At most one description per layer. Null gives a UGL_Layer element with attributes only.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_Description UGL_Description { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_Description {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ID { get; set; }
        /// <summary>
        /// String attribute of the description, omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P01ST { get; set; }
        /// <summary>
        /// The description's ground types, wrapped in a single UGL_GroundTypes element.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypes UGL_GroundTypes { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypes {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ID { get; set; }
        /// <summary>
        /// A single property, so one description carries at most one ground type.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundType UGL_GroundType { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte P01WS { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P03ST { get; set; }
        /// <summary>
        /// The ground type's properties. Null drops the UGL_Properties element and everything in
        /// it.
        /// </summary>
        public GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_Properties UGL_Properties { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_Properties {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ID { get; set; }
        /// <summary>
        /// Each property is a UGL_Property element directly inside UGL_Properties. An empty list
        /// leaves UGL_Properties with only its ID attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UGL_Property")]
        public List<GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_PropertiesUGL_Property> UGL_Property { get; set; } = new List<GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_PropertiesUGL_Property>();
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_LayerDataUGL_LayersUGL_LayerUGL_DescriptionUGL_GroundTypesUGL_GroundTypeUGL_PropertiesUGL_Property {
        /// <summary>
        /// Always written as a byte, while P02ST and P03ST below are omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte P01WS { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P02ST { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P03ST { get; set; }
    }
}
