using System.Xml;
using System.Xml.Schema;

namespace SoaScapeLib
{
    /// <summary>
    /// Schema helpers for the portfolio merge (the schema of a DataSet read from Excel).
    /// </summary>
    public static class XmlUtil
    {
        public static XmlSchema LoadXmlSchema(string schemaXml)
        {
            XmlSchemaSet set = new XmlSchemaSet();
            XmlSchema schema;
            using (StringReader reader = new StringReader(schemaXml))
                schema = XmlSchema.Read(reader, null);
            set.Add(schema);
            set.Compile();
            return schema;
        }

        /// <summary>
        /// properties: every column (leaf element) with its type name; mergeInfo: the columns
        /// already annotated with a "soascape:" merge key (annotation appinfo), key to column.
        /// </summary>
        public static void ExtractPropertyInfoFromSchema(XmlSchema schema, Dictionary<string, string> properties, Dictionary<string, string> mergeInfo)
        {
            foreach (XmlSchemaElement element in schema.Elements.Values)
                collect(element, properties, mergeInfo);
        }

        private static void collect(XmlSchemaElement element, Dictionary<string, string> properties, Dictionary<string, string> mergeInfo)
        {
            if (element.ElementSchemaType is XmlSchemaComplexType complex && complex.ContentTypeParticle is XmlSchemaGroupBase group)
            {
                foreach (XmlSchemaObject item in group.Items)
                {
                    if (item is XmlSchemaElement child)
                        collect(child, properties, mergeInfo);
                    else if (item is XmlSchemaGroupBase inner)
                        foreach (XmlSchemaElement e in inner.Items.OfType<XmlSchemaElement>())
                            collect(e, properties, mergeInfo);
                }
                return;
            }
            properties[element.Name] = element.ElementSchemaType?.TypeCode.ToString() ?? "String";
            foreach (XmlSchemaAppInfo info in element.Annotation?.Items.OfType<XmlSchemaAppInfo>() ?? Enumerable.Empty<XmlSchemaAppInfo>())
                foreach (XmlNode n in info.Markup ?? new XmlNode[0])
                    if (n.InnerText.StartsWith("soascape:"))
                        mergeInfo[n.InnerText] = element.Name;
        }
    }
}
