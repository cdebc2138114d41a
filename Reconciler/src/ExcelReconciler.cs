/*
 * Merges rows of tabular input, given as a DataTable or an XML document, into the applications and
 * composites of the home organization, matching rows by name and, in one mode, by business unit.
 * LoadXmlSchema parses and compiles a schema; InitializeAndEnrichSchema then walks it, writes the
 * column mapping into annotations on the row element and the column elements, and sets the static
 * IdentifyBusinessUnits mode. The other public methods pass the enriched schema to
 * ApplEntity.ProcessPropertySchema and read the name, business unit and description column tags
 * from ApplEntity.MergeProperties. For each matched row the description goes to the entity and the
 * remaining fields are stored as add-on properties. Failures inside the public methods are logged
 * and returned as null or false rather than thrown.
 */
using SoaGui;
using SoaScapeLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Versioning;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Reconciler
{
    /// <summary>
    /// Marked Windows-only, which fits its use of a Windows Forms Yes/No prompt in the DataTable
    /// overload of MergePropertyData. All members are static, so the mode flag below is shared by
    /// every caller.
    /// </summary>
    [SupportedOSPlatform("windows")]
	public class ExcelReconciler
    {
        /// <summary>
        /// Shared mode switch read by every method here. It defaults to true and is reset only by
        /// InitializeAndEnrichSchema, from whether the merge mapping has a BusinessUnit key. Call
        /// that method first, or the other methods may expect or ignore a business unit column
        /// wrongly.
        /// </summary>
        public static bool IdentifyBusinessUnits { get; private set; } = true;
        /// <summary>
        /// Turns the whole DataSet that owns dt into an XmlDocument, but only after the enriched
        /// schema has been accepted. The tag lookups fail with KeyNotFoundException when a mapping
        /// key is missing, so they also check that the mapping exists. If dt has no DataSet, the
        /// resulting exception is caught, logged, and the method returns null.
        /// </summary>
        public static XmlDocument GetXmlDocument(DataTable dt, XmlSchema enrichedSchema)
        {
            try
            {
                // A false result means the schema could not supply a mapping, so no document is
                // produced.
                bool mergingPropertyInputSucceded = ApplEntity.ProcessPropertySchema(enrichedSchema);
                if (!mergingPropertyInputSucceded)
                {
                    return null;
                }
                Dictionary<string, string> MergeProperties = ApplEntity.MergeProperties;
                string nameColTag = MergeProperties["soascape:Name"];
                if (IdentifyBusinessUnits)
                {
                    string buTag = MergeProperties["soascape:BusinessUnit"];
                }
                string descTag = MergeProperties["soascape:Description"];

                // GetXml serializes every table of the DataSet, not only dt. The result has a root
                // named after the DataSet and one child element per row, which is the shape
                // CreateApplArray and MergePropertyData iterate.
                string xmlContent = dt.DataSet.GetXml();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlContent);
                xmlContent = "";
                return doc;
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("--INTERNAL ERROR in MergePropertyData", e);
                return null;
            }
        }
        /// <summary>
        /// Lists the (name, description) pairs of rows in doc that belong to businessUnit. When
        /// business units are not identified, every row is taken. Rows naming an unknown unit are
        /// logged and skipped. A row without a name element throws, which discards the whole list
        /// and returns null.
        /// </summary>
        public static Tuple<string, string>[] CreateApplArray(BusinessUnitEntity businessUnit, XmlDocument doc)
        {
            List<Tuple<string, string>> applList = new List<Tuple<string, string>>();
            OrgEntity org = businessUnit.Organization;
            try
            {
                Dictionary<string, string> MergeProperties = ApplEntity.MergeProperties;
                string nameTag = MergeProperties["soascape:Name"];
                // In the mode without business units, no BusinessUnit key is required, so an empty
                // tag is used and never queried.
                string buTag = IdentifyBusinessUnits ? MergeProperties["soascape:BusinessUnit"] : "";
                string descTag = MergeProperties["soascape:Description"];

                // Each child of the document element is one row. The foreach casts each child to
                // XmlElement, so any other node kind there throws and ends in the catch.
                foreach (XmlElement node in doc.DocumentElement.ChildNodes)
                {

                    XmlNode compNameNode = node.SelectSingleNode(nameTag);
                    if (compNameNode == null)
                    {
                        throw (new Exception("Missing 'Name' field (" + nameTag + ") in " + node.OuterXml));
                    }
                    string compName = compNameNode.InnerText;
                    if (IdentifyBusinessUnits)
                    {
                        XmlNode buNameNode = node.SelectSingleNode(buTag);
                        if (buNameNode == null)
                        {
                            throw (new Exception("Missing 'BusinessUnit' field (" + buTag + ") in " + node.OuterXml));
                        }
                        string buName = buNameNode.InnerText;
                        BusinessUnitEntity rbu = org.GetBusinessUnit(buName);
                        if (rbu == null)
                        {
                            OutputLog.LOG("Unknown Business Unit in the Excel input: " + buName, OutputLog.LOG_TYPE.ERROR);
                            continue;
                        }
                        // Known units other than the requested one are skipped silently; only
                        // units that cannot be resolved are logged.
                        if (rbu != businessUnit)
                        {
                            continue;
                        }
                    }
                    XmlNode descNode = node.SelectSingleNode(descTag);
                    string desc = "";
                    // A missing description is logged but still yields a pair with an empty
                    // description, so the row is kept.
                    if (descNode == null)
                    {
                        OutputLog.LOG("Missing description for: " + compName, OutputLog.LOG_TYPE.ERROR);
                    }
                    else
                    {
                        desc = descNode.InnerText;
                    }
                    applList.Add(new Tuple<string, string>(compName, desc));

                }
                return applList.ToArray();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("--INTERNAL ERROR in MergePropertyData", e);
                return null;
            }
        }
        /// <summary>
        /// Returns (name, description, rowIndex) for every row of table, with no business unit
        /// filtering. If a mapped column name is not in the table, the column lookup gives null,
        /// indexing the row with it throws, and the method returns null after logging. DBNull cells
        /// become empty strings through ToString.
        /// </summary>
        public static Tuple<string, string, int>[] CreateApplArray(OrgEntity organization, DataTable table)
        {
            List<Tuple<string, string, int>> applList = new List<Tuple<string, string, int>>();
            try
            {
                Dictionary<string, string> MergeProperties = ApplEntity.MergeProperties;
                string nameColTag = MergeProperties["soascape:Name"];
                string descColTag = MergeProperties["soascape:Description"];

                DataColumn nameCol = table.Columns[nameColTag];
                DataColumn descCol = table.Columns[descColTag];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    string appName = row[nameCol].ToString();
                    string description = row[descCol].ToString();
                    // The third item is the row's position in table. For example, the fourth row
                    // gets 3, so callers can go back to the same DataRow.
                    Tuple<string, string, int> tuple = new Tuple<string, string, int>(appName, description, i);
                    applList.Add(tuple);
                }
                return applList.ToArray();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("--INTERNAL ERROR in CreateApplArray", e);
                return null;
            }
        }
        /// <summary>
        /// Same as the table overload above, but keeps only rows whose business unit column
        /// resolves to businessUnit. It is valid only when business units are identified; otherwise
        /// it throws at once, which is logged, and it returns null.
        /// </summary>
        public static Tuple<string, string, int>[] CreateApplArray(BusinessUnitEntity businessUnit, DataTable table)
        {
            List<Tuple<string, string,int>> applList = new List<Tuple<string, string, int>>();
            OrgEntity org = businessUnit.Organization;
            try
            {
                if (!IdentifyBusinessUnits)
                {
                    throw (new Exception("Not allowed to invoke CreateApplArray with a BusinessUnit if not identifying those"));
                }
                Dictionary<string, string> MergeProperties = ApplEntity.MergeProperties;
                string nameColTag = MergeProperties["soascape:Name"];
                string buColTag = MergeProperties["soascape:BusinessUnit"];
                string descColTag = MergeProperties["soascape:Description"];

                DataColumn nameCol = table.Columns[nameColTag];
                DataColumn buCol = table.Columns[buColTag];
                DataColumn descCol = table.Columns[descColTag];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    string buName = row[buCol].ToString();
                    BusinessUnitEntity rbu = org.GetBusinessUnit(buName);
                    if (rbu == null)
                    {
                        OutputLog.LOG("Unknown Business Unit in the Excel input: " + buName, OutputLog.LOG_TYPE.ERROR);
                        continue;
                    }
                    if (rbu != businessUnit)
                    {
                        continue;
                    }
                    string appName = row[nameCol].ToString();
                    string description = row[descCol].ToString();
                    // i is still the index in the full table, so skipped rows leave gaps. For
                    // example, if rows 0 and 2 match, the result carries indices 0 and 2.
                    Tuple<String, String, int> tuple = new Tuple<String, String, int>(appName, description, i);
                    applList.Add(tuple);
                }
                return applList.ToArray();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("--INTERNAL ERROR in MergePropertyData", e);
                return null;
            }
        }
        /// <summary>
        /// Applies each row of doc to an existing composite of the home organization and to all of
        /// that composite's applications. Rows with no matching composite are skipped without a log
        /// entry. A row missing a name, or a business unit when that mode is on, aborts the loop
        /// and returns false. Rows before it stay applied.
        /// </summary>
        public static bool MergePropertyData(XmlDocument doc, XmlSchema enrichedSchema)
        {
            OrgEntity org = SoaBrowser.HomeOrganization;
            try
            {
                bool mergingPropertyInputSucceded = ApplEntity.ProcessPropertySchema(enrichedSchema);
                if (!mergingPropertyInputSucceded)
                {
                    return false;
                }
                Dictionary<string, string> MergeProperties = ApplEntity.MergeProperties;
                string nameTag = MergeProperties["soascape:Name"];
                // This lookup is unconditional, so the mapping needs a BusinessUnit key here even
                // when IdentifyBusinessUnits is false.
                string buTag = MergeProperties["soascape:BusinessUnit"];
                string descTag = MergeProperties["soascape:Description"];

                foreach (XmlElement node in doc.DocumentElement.ChildNodes)
                {

                    XmlNode compNameNode = node.SelectSingleNode(nameTag);
                    if (compNameNode == null)
                    {
                        throw (new Exception("Missing 'Name' field (" + nameTag + ") in " + node.OuterXml));
                    }
                    string compName = compNameNode.InnerText;

                    XmlNode buNameNode = null;
                    string buName = "";
                    CompositeApplEntity comp = null;
                    if (IdentifyBusinessUnits)
                    {
                        buNameNode = node.SelectSingleNode(buTag);
                        if (buNameNode == null)
                        {
                            throw (new Exception("Missing 'BusinessUnit' field (" + buTag + ") in " + node.OuterXml));
                        }
                        buName = buNameNode.InnerText;
                        BusinessUnitEntity rbu = org.GetBusinessUnit(buName);
                        if (rbu == null)
                        {
                            OutputLog.LOG("--Business Unit: " + buName + " (in EXCEL specified as owner of '" + compName + "') is not known in SoaScape", OutputLog.LOG_TYPE.ERROR);
                            continue;
                        }
                        // Names are compared case-insensitively, and Find returns the first
                        // composite that matches. For example, "billing" matches a composite named
                        // "Billing" owned by the resolved unit.
                        comp = SoaBrowser.AllComposites.Find(c => c.BusinessUnit == rbu && c.Name.Equals(compName, StringComparison.OrdinalIgnoreCase));
                    } else
                    {
                        comp = SoaBrowser.AllComposites.Find(c => c.Name.Equals(compName, StringComparison.OrdinalIgnoreCase));
                    }
                        if (comp != null)
                    {
                        // The name, business unit and description children are removed, so what is
                        // left in node is only the add-on property fields. This mutates doc
                        // itself.
                        node.RemoveChild(compNameNode);
                        if (IdentifyBusinessUnits)
                        {
                            node.RemoveChild(buNameNode);
                        }

                        XmlNode descNode = node.SelectSingleNode(descTag);
                        if (descNode != null)
                        {
                            string desc = descNode.InnerText;
                            comp.Description = desc;
                            node.RemoveChild(descNode);
                        }
                        XmlDocument compDoc = new XmlDocument();
                        // The row element is reloaded as the root of a new document with an XML
                        // declaration, so every receiver gets a standalone document for just this
                        // row.
                        compDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                            node.OuterXml);
                        comp.SetAddOnPropertiesXml(compDoc);
                        // The same document object is handed to the composite and to each of its
                        // applications.
                        foreach (ApplEntity appl in comp.Applications)
                        {
                            appl.SetAddOnPropertiesXml(compDoc);
                        }
                    }

                }
                return true;
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("--INTERNAL ERROR in MergePropertyData", e);
                return false;
            }
        }
        /// <summary>
        /// Applies each row of the DataSet containing dt to an application found by name within its
        /// business unit, adding missing applications if the user agrees. Unlike the XmlDocument
        /// overload, every row must name a business unit whatever the mode. The first row missing a
        /// name or unit throws, which ends the merge with false.
        /// </summary>
        public static bool MergePropertyData(DataTable dt, XmlSchema enrichedSchema)
        {
            // These two flags make the user prompt appear at most once per call: the first answer
            // is reused for every later missing application.
            bool addsApprovedInAdvance = false;
            bool addsAlreadyAnswered = false;
            OrgEntity org = SoaBrowser.HomeOrganization;
            try
            {
                bool mergingPropertyInputSucceded = ApplEntity.ProcessPropertySchema(enrichedSchema);
                if (!mergingPropertyInputSucceded)
                {
                    return false;
                }
                Dictionary<string, string> MergeProperties = ApplEntity.MergeProperties;
                string nameTag = MergeProperties["soascape:Name"];
                string buTag = MergeProperties["soascape:BusinessUnit"];
                string descTag = MergeProperties["soascape:Description"];

                // Same DataSet-to-XML conversion as GetXmlDocument, so each child of the root
                // below is one row.
                string xmlContent = dt.DataSet.GetXml();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlContent);
                xmlContent = "";

                foreach (XmlElement node in doc.DocumentElement.ChildNodes)
                {

                    XmlNode appNameNode = node.SelectSingleNode(nameTag);
                    if (appNameNode == null)
                    {
                        throw (new Exception("Missing 'Name' field (" + nameTag + ") in " + node.OuterXml));
                    }
                    string appName = appNameNode.InnerText;

                    XmlNode buNameNode = node.SelectSingleNode(buTag);
                    if (buNameNode == null)
                    {
                        throw (new Exception("Missing 'BusinessUnit' field (" + buTag + ") in " + node.OuterXml));
                    }
                    string buName = buNameNode.InnerText;
                    // Unknown units are logged with the application name and the row is skipped.
                    // The other rows continue.
                    BusinessUnitEntity rbu = org.GetBusinessUnit(buName);
                    if (rbu == null)
                    {
                        OutputLog.LOG("--Business Unit: " + buName + " (in EXCEL specified as owner of '" + appName + "') is not known in SoaScape", OutputLog.LOG_TYPE.ERROR);
                        continue;
                    }
                    else
                    {
                        ApplEntity appl = rbu.ApplicationWithName(appName);
                        if (appl == null)
                        {
                            // For example, if rows 3 and 7 name unknown applications, the prompt
                            // appears only for row 3. A Yes adds both, and a No logs both and
                            // skips them.
                            if (!addsAlreadyAnswered)
                            {
                                addsAlreadyAnswered = true;
                                addsApprovedInAdvance = (FsB.PROMPT("Not in SoaScape: " + buName + "::" + appName + ". Do you want to add this, and all subsequent missing applications?", MessageBoxButtons.YesNo) == DialogResult.Yes);
                            }
                            if (addsApprovedInAdvance)
                            {
                                // The new application is then filled from the same row like an
                                // existing one, so an added entry gets its description and
                                // properties right away.
                                appl = SoaBrowser.AddApplication(rbu, appName, false);
                            }
                            else
                            {
                                OutputLog.LOG("-- Application with the name: " + appName + ", Business Unit: " + buName + " not known in SoaScape", OutputLog.LOG_TYPE.ERROR);
                                continue;
                            }
                        }

                        // After these removals and the description removal below, the remaining
                        // children are the add-on property fields stored on the application.
                        node.RemoveChild(appNameNode);
                        node.RemoveChild(buNameNode);

                        XmlNode descNode = node.SelectSingleNode(descTag);
                        if (descNode != null)
                        {
                            string desc = descNode.InnerText;
                            appl.Description = desc;
                            node.RemoveChild(descNode);
                        }
                        XmlDocument applDoc = new XmlDocument();
                        applDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                            node.OuterXml);
                        appl.SetAddOnPropertiesXml(applDoc);
                    }

                }
                return true;
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("--INTERNAL ERROR in MergePropertyData", e);
                return false;
            }

        }
        /// <summary>
        /// Must run on a compiled schema, as LoadXmlSchema returns it, because it reads
        /// ElementSchemaType and ContentTypeParticle, which compilation fills in. It first sets
        /// IdentifyBusinessUnits from merge, then walks named complex types and top-level elements,
        /// both starting at depth 0. Errors are logged with a user notification and not rethrown.
        /// </summary>
        public static void InitializeAndEnrichSchema(XmlSchema schema, Dictionary<string, string> merge)
        {
            IdentifyBusinessUnits = merge.ContainsKey("soascape:BusinessUnit");
            try
            {
                // traverse types
                foreach (XmlSchemaType schType in schema.SchemaTypes.Values)
                {
                    XmlSchemaComplexType comp = schType as XmlSchemaComplexType;
                    if (comp != null)
                    {
                        // The content particle of a named type starts at depth 0, so its direct
                        // child elements sit at depth 1 and receive no annotation unless deeper
                        // nesting reaches depth 2 or 4.
                        traverseParticleEnrich(schema, comp.ContentTypeParticle, 0, merge);
                    }
                }

                // traverse toplevel elements - they can be independent of types
                foreach (XmlSchemaElement el in schema.Elements.Values)
                {
                    traverseParticleEnrich(schema, el, 0, merge);
                }
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("ExcelReconciler.EnrichSchema(...)", e);
            }
        }
        /// <summary>
        /// Depth goes up by one for each element-to-content step and each group-to-item step. A
        /// top-level element (0) with an anonymous type holding a choice or sequence (1) reaches
        /// the row element at 2. That element's own sequence (3) reaches the column elements at 4.
        /// Only anonymous complex types are descended, so named types are reached only from
        /// InitializeAndEnrichSchema.
        /// </summary>
        private static void traverseParticleEnrich(XmlSchema schema, XmlSchemaParticle particle, int depth, Dictionary<string, string> merge)
        {
            if (particle is XmlSchemaElement)
            {
                XmlSchemaElement entryElement = particle as XmlSchemaElement;
                // Elements that are references are not descended, but the depth checks below still
                // apply to them.
                if (entryElement.RefName.IsEmpty)
                {
                    XmlSchemaComplexType comp = entryElement.ElementSchemaType as XmlSchemaComplexType;
                    if (comp != null)
                    {
                        if (comp.Name == null)
                        {
                            traverseParticleEnrich(schema, comp.ContentTypeParticle, (depth + 1), merge);
                        }
                    }
                }
                // Depth 2 is the row element, which gets the mapping annotation built by
                // getUserInput. Its children were visited above before this annotation is set.
                if (depth == (1 + 1))
                {
                    // the portfolio element
                    getUserInput(schema, entryElement, merge);
                }
                else
                {
                    if (depth == (1 + 3))
                    {
                        // the property element
                        XmlSchemaAnnotation annotation = new XmlSchemaAnnotation();
                        // Any existing annotation on the column element is replaced, not extended.
                        entryElement.Annotation = annotation;
                        XmlSchemaAppInfo markup = new XmlSchemaAppInfo();
                        annotation.Items.Add(markup);
                        // DecodeName undoes the _xHHHH_ escapes used in XML names. For example,
                        // "Due_x0020_Date" becomes "Due Date", so the annotation holds the
                        // readable column title.
                        string contents = XmlConvert.DecodeName(entryElement.Name);
                        markup.Markup = textToNodeArray(contents);
                    }
                }
            }
            else
            {
                if (particle is XmlSchemaGroupBase)
                {
                    XmlSchemaGroupBase baseP = particle as XmlSchemaGroupBase;
                    foreach (XmlSchemaObject obj in baseP.Items)
                    {
                        // Group items are cast to particle, so the traversal expects only
                        // particles inside a group.
                        XmlSchemaParticle part = (XmlSchemaParticle)obj;

                        traverseParticleEnrich(schema, part, (depth + 1), merge);

                    }
                }
            }

        }
        /// <summary>
        /// Fills the template built by buildSchema4Merge with the column names from merge. The
        /// template root is the same element placed in the annotation, so these in-place edits are
        /// what the annotation carries. When business units are not identified, the BusinessUnit
        /// child keeps its placeholder text. The return value is always true.
        /// </summary>
        private static bool getUserInput(XmlSchema schema, XmlSchemaElement portfolioElement, Dictionary<string, string> merge)
        {
            XmlElement xmlDoc = buildSchema4Merge(schema, portfolioElement);
            foreach (XmlNode node in xmlDoc.ChildNodes)
            {
                XmlElement elem = (XmlElement)node;
                if (elem.Name.Equals("soascape:Name"))
                {
                    // A mapping without a Name or Description key makes this indexer throw, and
                    // the exception reaches the catch in InitializeAndEnrichSchema.
                    elem.InnerText = merge["soascape:Name"];
                }
                else if (elem.Name.Equals("soascape:Description"))
                {
                    elem.InnerText = merge["soascape:Description"];
                }
                else if (IdentifyBusinessUnits && elem.Name.Equals("soascape:BusinessUnit"))
                {
                    elem.InnerText = merge["soascape:BusinessUnit"];
                }

            }



            return true;
        }
        /// <summary>
        /// Registers the namespace prefix on the schema, builds a FieldsToMerge element stamped
        /// with the local creation time, and adds three placeholder children in the order Name,
        /// BusinessUnit, Description. It then installs that element as the only appinfo of
        /// portfolioElement, replacing any annotation it had.
        /// </summary>
        private static XmlElement buildSchema4Merge(XmlSchema schema, XmlSchemaElement portfolioElement)
        {
            string soaPrefix = "soascape";
            string soaURI = "www.soascape.org";
            // Adding the prefix to schema.Namespaces lets the prefixed markup be written with a
            // declared prefix when the schema is serialized. Each call adds it again.
            schema.Namespaces.Add(soaPrefix, soaURI);


            XmlDocument soaDoc = new XmlDocument();
            XmlElement soaScapePropertiesRoot = soaDoc.CreateElement("soascape:FieldsToMerge", soaURI);

            string now = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
            soaScapePropertiesRoot.SetAttribute("Created", now);
            XmlElement app = soaDoc.CreateElement("soascape:Name", soaURI);
            app.InnerText = "?";
            XmlElement description = soaDoc.CreateElement("soascape:Description", soaURI);
            description.InnerText = "?";
            XmlElement element = soaDoc.CreateElement("soascape:BusinessUnit", soaURI);
            element.InnerText = "?";

            soaScapePropertiesRoot.AppendChild(app);
            soaScapePropertiesRoot.AppendChild(element);
            soaScapePropertiesRoot.AppendChild(description);

            // add the new element's annotation with the provided data to the portfolio element.
            XmlSchemaAnnotation annon = new XmlSchemaAnnotation();
            portfolioElement.Annotation = annon;
            XmlSchemaAppInfo markup = new XmlSchemaAppInfo();
            annon.Items.Add(markup);
            XmlSerializerNamespaces names = new XmlSerializerNamespaces();
            names.Add(soaPrefix, soaURI);
            markup.Namespaces = names;
            // The returned element is the same instance as the markup, not a copy, which is what
            // lets getUserInput fill it afterwards.
            markup.Markup = [soaScapePropertiesRoot];
            return soaScapePropertiesRoot;
        }
        /// <summary>
        /// Wraps a string as a one-item node array, the form XmlSchemaAppInfo.Markup takes. The
        /// text node comes from a fresh throwaway document.
        /// </summary>
        private static XmlNode[] textToNodeArray(string text)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode[] nodes = new XmlNode[1];
            nodes[0] = doc.CreateTextNode(text);
            return nodes;
        }

        /// <summary>
        /// Parses schemaString and compiles it through a schema set, so the returned schema has its
        /// post-compilation properties filled for InitializeAndEnrichSchema. A string that is not a
        /// well-formed schema makes XmlSchema.Read throw to the caller, since nothing here catches
        /// it.
        /// </summary>
        public static XmlSchema LoadXmlSchema(string schemaString)
        {
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // With a handler attached, Compile reports schema errors and warnings through
            // schemaValidationCallback instead of throwing.
            schemaSet.ValidationEventHandler += new ValidationEventHandler(schemaValidationCallback);

            // The UTF-8 preamble decoded as a string is the single byte-order-mark character. Text
            // read with it still present would start with that character before the XML
            // declaration, so it is removed first.
            string preamble = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (schemaString.StartsWith(preamble, StringComparison.Ordinal))
            {
                schemaString = schemaString.Remove(0, preamble.Length);
            }
            var schemaStringReader = new StringReader(schemaString);
            XmlSchema schema = XmlSchema.Read(schemaStringReader, null);
            schemaSet.Add(schema);
            schemaSet.Compile();
            return schema;
        }

        private static void schemaValidationCallback(Object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Warning)
            {
            }
            else
            {
                if (args.Severity == XmlSeverityType.Error)
                {
                }
            }
        }

    
    }

}
