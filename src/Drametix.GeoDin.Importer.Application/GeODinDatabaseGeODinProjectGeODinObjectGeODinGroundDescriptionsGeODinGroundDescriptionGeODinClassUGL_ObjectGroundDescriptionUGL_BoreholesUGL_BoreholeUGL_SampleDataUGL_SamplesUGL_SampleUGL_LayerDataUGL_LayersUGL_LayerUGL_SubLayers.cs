#pragma warning disable
namespace Drametix.GeoDin.Importer.Application {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers {
        
        private byte _id;
        
        private static System.Xml.Serialization.XmlSerializer _serializerXml;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ID {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        private static System.Xml.Serialization.XmlSerializer SerializerXml {
            get {
                if ((_serializerXml == null)) {
                    _serializerXml = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers));
                }
                return _serializerXml;
            }
        }
        
        #region Serialize/Deserialize
        /// <summary>
        /// Serializes current GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Serialize() {
            System.IO.StreamReader streamReader = null;
            System.IO.MemoryStream memoryStream = null;
            try {
                memoryStream = new System.IO.MemoryStream();
                System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
                System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, xmlWriterSettings);
                SerializerXml.Serialize(xmlWriter, this);
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                streamReader = new System.IO.StreamReader(memoryStream);
                return streamReader.ReadToEnd();
            }
            finally {
                if ((streamReader != null)) {
                    streamReader.Dispose();
                }
                if ((memoryStream != null)) {
                    memoryStream.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Deserializes workflow markup into an GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers object
        /// </summary>
        /// <param name="input">string workflow markup</param>
        /// <param name="obj">Output GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
        public static bool Deserialize(string input, out GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers obj, out System.Exception exception) {
            exception = null;
            obj = default(GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers);
            try {
                obj = Deserialize(input);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool Deserialize(string input, out GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers obj) {
            System.Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }
        
        public static GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers Deserialize(string input) {
            System.IO.StringReader stringReader = null;
            try {
                stringReader = new System.IO.StringReader(input);
                return ((GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers)(SerializerXml.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally {
                if ((stringReader != null)) {
                    stringReader.Dispose();
                }
            }
        }
        
        public static GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers Deserialize(System.IO.Stream s) {
            return ((GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers)(SerializerXml.Deserialize(s)));
        }
        
        /// <summary>
        /// Serializes current GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers object into file
        /// </summary>
        /// <param name="fileName">name of the file to save to</param>
        /// <param name="exception">output Exception value if failed</param>
        /// <returns>true if can serialize and save into file; otherwise, false</returns>
        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                this.SaveToFile(fileName);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
                return false;
            }
        }
        
        public virtual void SaveToFile(string fileName) {
            System.IO.StreamWriter streamWriter = null;
            try {
                string xmlString = this.Serialize();
                System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
                streamWriter = xmlFile.CreateText();
                streamWriter.WriteLine(xmlString);
                streamWriter.Close();
            }
            finally {
                if ((streamWriter != null)) {
                    streamWriter.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Deserializes xml markup from file into an GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers object
        /// </summary>
        /// <param name="fileName">string xml file to load and deserialize</param>
        /// <param name="obj">Output GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
        public static bool LoadFromFile(string fileName, out GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers obj, out System.Exception exception) {
            exception = null;
            obj = default(GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers);
            try {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool LoadFromFile(string fileName, out GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static GeODinDatabaseGeODinProjectGeODinObjectGeODinGroundDescriptionsGeODinGroundDescriptionGeODinClassUGL_ObjectGroundDescriptionUGL_BoreholesUGL_BoreholeUGL_SampleDataUGL_SamplesUGL_SampleUGL_LayerDataUGL_LayersUGL_LayerUGL_SubLayers LoadFromFile(string fileName) {
            System.IO.FileStream file = null;
            System.IO.StreamReader sr = null;
            try {
                file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                sr = new System.IO.StreamReader(file);
                string xmlString = sr.ReadToEnd();
                sr.Close();
                file.Close();
                return Deserialize(xmlString);
            }
            finally {
                if ((file != null)) {
                    file.Dispose();
                }
                if ((sr != null)) {
                    sr.Dispose();
                }
            }
        }
        #endregion
    }
}

#pragma warning restore
