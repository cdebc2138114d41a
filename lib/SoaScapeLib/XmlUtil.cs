using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace SoaScapeLib
{
    public static class XmlUtil
    {
        /// <summary>
        /// Reads and compiles a schema given as text (e.g. DataSet.GetXmlSchema()), so that the
        /// element types are resolved. Validation problems are logged instead of thrown.
        /// </summary>
        public static XmlSchema LoadXmlSchema(string schemaText)
        {
            // A byte-order mark decoded into the string would stop the reader.
            string preamble = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (schemaText.StartsWith(preamble, StringComparison.Ordinal))
            {
                schemaText = schemaText.Remove(0, preamble.Length);
            }
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            schemaSet.ValidationEventHandler += (sender, args) => OutputLog.LOG("Schema: " + args.Message, OutputLog.LOG_TYPE.ERROR);
            XmlSchema schema;
            using (StringReader reader = new StringReader(schemaText))
            {
                schema = XmlSchema.Read(reader, null);
            }
            schemaSet.Add(schema);
            schemaSet.Compile();
            return schema;
        }

        /// <summary>
        /// Fills properties with the property (column) elements of the schema: the element name as
        /// the column name (decoded, e.g. "Business_x0020_Unit" gives "Business Unit") and its type
        /// (e.g. "String"). Fills mergeInfo with the merge mapping the schema carries in a
        /// soascape:FieldsToMerge annotation (e.g. "soascape:Name" to a column name); an unset
        /// field ("?") is left out.
        /// </summary>
        public static void ExtractPropertyInfoFromSchema(XmlSchema schema, Dictionary<string, string> properties, Dictionary<string, string> mergeInfo)
        {
            foreach (XmlSchemaType schType in schema.SchemaTypes.Values)
            {
                XmlSchemaComplexType comp = schType as XmlSchemaComplexType;
                if (comp != null)
                {
                    extractFromParticle(comp.ContentTypeParticle, properties, mergeInfo);
                }
            }
            foreach (XmlSchemaElement el in schema.Elements.Values)
            {
                extractFromParticle(el, properties, mergeInfo);
            }
        }

        private static void extractFromParticle(XmlSchemaParticle particle, Dictionary<string, string> properties, Dictionary<string, string> mergeInfo)
        {
            if (particle is XmlSchemaElement el)
            {
                extractMergeInfo(el.Annotation, mergeInfo);
                XmlSchemaComplexType comp = el.ElementSchemaType as XmlSchemaComplexType;
                if (comp == null)
                {
                    if (!el.RefName.IsEmpty || el.Name == null) return;
                    properties[XmlConvert.DecodeName(el.Name)] = el.ElementSchemaType == null ?
                        el.SchemaTypeName.Name : el.ElementSchemaType.TypeCode.ToString();
                }
                else if (comp.Name == null)
                {
                    // named types are visited once, from the schema's types
                    extractFromParticle(comp.ContentTypeParticle, properties, mergeInfo);
                }
            }
            else if (particle is XmlSchemaGroupBase group)
            {
                foreach (XmlSchemaObject obj in group.Items)
                {
                    if (obj is XmlSchemaParticle part) extractFromParticle(part, properties, mergeInfo);
                }
            }
        }

        private static void extractMergeInfo(XmlSchemaAnnotation annotation, Dictionary<string, string> mergeInfo)
        {
            if (annotation == null) return;
            foreach (XmlSchemaObject item in annotation.Items)
            {
                XmlSchemaAppInfo appInfo = item as XmlSchemaAppInfo;
                if (appInfo == null || appInfo.Markup == null) continue;
                foreach (XmlNode node in appInfo.Markup)
                {
                    if (node.LocalName != "FieldsToMerge") continue;
                    foreach (XmlNode field in node.ChildNodes)
                    {
                        if (field.NodeType == XmlNodeType.Element && field.InnerText != "?")
                        {
                            mergeInfo[field.Name] = field.InnerText;
                        }
                    }
                }
            }
        }
    }
}
