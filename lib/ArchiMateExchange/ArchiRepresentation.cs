/*
 * Converts between the loaded database and ArchiMate exchange XML. FromDatabase builds an
 * ArchiModel in memory, Write serialises it, Read parses a file back, and Differences compares two
 * models line by line. Identifiers are generated in creation order, and relate needs both ends to
 * have elements already, so each kind of entity is added before the relations that point to it.
 * TestSerialization runs this whole round trip through a temporary file and reports the outcome
 * through OutputLog.
 */
using System.Xml;
using SoaScapeLib;

namespace ArchiMateExchange
{
    /// <summary>
    /// The database's model as an ArchiMate Open Exchange Format file. Organisations and business
    /// units are business actors (an organisation composed of its units), applications are
    /// application components associated with their unit, APIs are application interfaces composing
    /// their application, and every use (design-time or runtime) is the API serving the consuming
    /// application. Versions and deployments are summed up on the outline level.
    /// </summary>
    public static class ArchiRepresentation
    {
        /// <summary>
        /// Read rejects any file whose root element is not model in exactly this namespace, and
        /// Write creates every element in it.
        /// </summary>
        public const string c_archiNamespace = "http://www.opengroup.org/xsd/archimate/3.0/";
        private const string c_xsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        public static ArchiModel FromDatabase()
        {
            var model = new ArchiModel { Name = Path.GetFileNameWithoutExtension(SoaBrowser.DatabaseName ?? "") };
            // Maps each entity to its element so that relate can find identifiers. An entity added
            // twice would keep only its last element here, while both would stay in the model's
            // list.
            var elements = new Dictionary<SoaEntity, ArchiElement>();

            void add(SoaEntity entity, string type)
            {
                // The identifier follows the element count, e.g. the third element added becomes
                // id-e3. This holds only while elements are appended and never removed.
                var element = new ArchiElement { Identifier = "id-e" + (model.Elements.Count + 1), Type = type, Name = entity.Name ?? "" };
                model.Elements.Add(element);
                elements[entity] = element;
            }

            void relate(SoaEntity source, SoaEntity target, string type)
            {
                // A relation with a null end, or with an end that has no element yet, is dropped
                // silently. This is why units are related only after organisations exist,
                // applications after units, and APIs after applications.
                if (source == null || target == null || !elements.ContainsKey(source) || !elements.ContainsKey(target))
                    return;
                string sourceId = elements[source].Identifier, targetId = elements[target].Identifier;
                // A relationship of the same type between the same pair is added only once.
                // Several links that resolve to one API and one consumer give a single Serving
                // relationship.
                if (model.Relationships.Exists(r => r.Type == type && r.Source == sourceId && r.Target == targetId))
                    return;
                // Relationship identifiers count separately from element ones, e.g. id-r1, id-r2.
                model.Relationships.Add(new ArchiRelationship { Identifier = "id-r" + (model.Relationships.Count + 1), Type = type, Source = sourceId, Target = targetId });
            }

            foreach (OrgEntity org in SoaBrowser.AllOrganizations)
                add(org, "BusinessActor");
            foreach (BusinessUnitEntity bu in SoaBrowser.AllInternalBusinessUnits.Concat(SoaBrowser.AllExternalBusinessUnits))
            {
                add(bu, "BusinessActor");
                relate(bu.Organization, bu, "Composition");
            }
            foreach (ApplEntity appl in SoaBrowser.AllApplications)
            {
                add(appl, "ApplicationComponent");
                // ArchiMate has no ownership; an association is allowed between any two concepts.
                relate(appl.BusinessUnit, appl, "Association");
            }
            foreach (ServiceEntity api in SoaBrowser.AllServices)
            {
                add(api, "ApplicationInterface");
                relate(api.Parent, api, "Composition");
            }
            foreach (LinkEntity link in SoaBrowser.AllDesignTimeLinks.Concat(SoaBrowser.AllRuntimeLinks))
            {
                // Both link kinds resolve to the API through Service. A link whose API or consumer
                // application has no element adds nothing.
                SoaEntity api = link.ConsumedService?.Service ?? link.ConsumedEndpoint?.Parent?.Service;
                relate(api, link.Consumer?.Application, "Serving");
            }
            return model;
        }

        public static void Write(ArchiModel model, string path)
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("model", c_archiNamespace);
            // Declares the xsi prefix once on the root, matching the namespace setType gives its
            // attribute.
            root.SetAttribute("xmlns:xsi", c_xsiNamespace);
            root.SetAttribute("identifier", "id-model");
            doc.AppendChild(root);
            // The model name is always written, as an empty name element when it is null.
            appendName(root, model.Name);
            // The schema wants at least one child in <elements> and <relationships>.
            if (model.Elements.Count > 0)
            {
                XmlElement elements = append(root, "elements");
                foreach (ArchiElement element in model.Elements)
                {
                    // Elements get a name child, while relationships below are written without
                    // one, and Read reads names only for elements.
                    XmlElement x = append(elements, "element");
                    x.SetAttribute("identifier", element.Identifier);
                    setType(x, element.Type);
                    appendName(x, element.Name);
                }
            }
            if (model.Relationships.Count > 0)
            {
                XmlElement relationships = append(root, "relationships");
                foreach (ArchiRelationship relationship in model.Relationships)
                {
                    XmlElement x = append(relationships, "relationship");
                    x.SetAttribute("identifier", relationship.Identifier);
                    x.SetAttribute("source", relationship.Source);
                    x.SetAttribute("target", relationship.Target);
                    setType(x, relationship.Type);
                }
            }
            doc.Save(path);
        }

        private static XmlElement append(XmlElement parent, string name)
        {
            // Every child is created in the ArchiMate namespace. Without it, a child would
            // serialise with an empty namespace and Read's a:-prefixed XPath would not find it.
            XmlElement child = parent.OwnerDocument.CreateElement(name, c_archiNamespace);
            parent.AppendChild(child);
            return child;
        }

        private static void appendName(XmlElement parent, string name)
        {
            append(parent, "name").InnerText = name ?? "";
        }

        private static void setType(XmlElement x, string type)
        {
            // The explicit namespace makes this serialise as xsi:type, which Read finds through
            // GetAttribute with c_xsiNamespace.
            XmlAttribute attribute = x.OwnerDocument.CreateAttribute("xsi", "type", c_xsiNamespace);
            attribute.Value = type;
            x.Attributes.Append(attribute);
        }

        /// <summary>
        /// Reads the elements and relationships of an exchange file; its organizations, views and
        /// properties are not read.
        /// </summary>
        public static ArchiModel Read(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            // Only the local name and namespace are checked, so any prefix is accepted. Other
            // files throw an XmlException, which TestSerialization reports.
            if (doc.DocumentElement == null || doc.DocumentElement.LocalName != "model" || doc.DocumentElement.NamespaceURI != c_archiNamespace)
                throw new XmlException(path + " is not an ArchiMate exchange file (" + c_archiNamespace + ").");
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("a", c_archiNamespace);
            // A missing name reads as an empty string, which matches what Write produces for a
            // null name.
            var model = new ArchiModel { Name = doc.SelectSingleNode("/a:model/a:name", ns)?.InnerText ?? "" };
            foreach (XmlElement x in doc.SelectNodes("/a:model/a:elements/a:element", ns))
            {
                // A missing xsi:type or identifier reads as an empty string.
                model.Elements.Add(new ArchiElement { Identifier = x.GetAttribute("identifier"), Type = x.GetAttribute("type", c_xsiNamespace), Name = x.SelectSingleNode("a:name", ns)?.InnerText ?? "" });
            }
            foreach (XmlElement x in doc.SelectNodes("/a:model/a:relationships/a:relationship", ns))
            {
                model.Relationships.Add(new ArchiRelationship { Identifier = x.GetAttribute("identifier"), Type = x.GetAttribute("type", c_xsiNamespace), Source = x.GetAttribute("source"), Target = x.GetAttribute("target") });
            }
            return model;
        }

        /// <summary>
        /// What one model holds and the other does not: elements and relationships compared with
        /// identifier, type, name, source and target.
        /// </summary>
        public static List<string> Differences(ArchiModel expected, ArchiModel actual)
        {
            // Whole lines are compared, identifiers included, so two models with equal content but
            // different identifiers differ on every line. Except also works as a set, so a line
            // repeated in one model and present once in the other is not reported.
            List<string> expectedLines = describe(expected), actualLines = describe(actual);
            List<string> differences = expectedLines.Except(actualLines).Select(l => "missing: " + l).ToList();
            differences.AddRange(actualLines.Except(expectedLines).Select(l => "added: " + l));
            // The name is compared on its own because describe leaves it out.
            if (expected.Name != actual.Name)
                differences.Add("model name: '" + expected.Name + "' became '" + actual.Name + "'");
            return differences;
        }

        private static List<string> describe(ArchiModel model)
        {
            // An element line reads like "element id-e1 BusinessActor 'Sales'".
            List<string> lines = model.Elements.ConvertAll(e => "element " + e.Identifier + " " + e.Type + " '" + e.Name + "'");
            lines.AddRange(model.Relationships.ConvertAll(r => "relationship " + r.Identifier + " " + r.Type + " " + r.Source + " -> " + r.Target));
            return lines;
        }

        /// <summary>
        /// Writes the database's model to a temporary exchange file, reads it back and reports
        /// any difference.
        /// </summary>
        public static void TestSerialization()
        {
            // The fixed name means each run overwrites the previous test file, and the file is
            // left in place for inspection.
            string path = Path.Combine(Path.GetTempPath(), "ArchiTestSerialization.xml");
            try
            {
                ArchiModel written = FromDatabase();
                Write(written, path);
                // The read model is compared with the same in-memory model that was written, so
                // only the write and read path is tested.
                List<string> differences = Differences(written, Read(path));
                foreach (string difference in differences)
                    OutputLog.LOG(difference, OutputLog.LOG_TYPE.WARNING);
                if (differences.Count == 0)
                    OutputLog.LOG_NOTIFY("ArchiMate serialization test passed: " + written.Elements.Count + " elements and " + written.Relationships.Count + " relationships written to " + path + " and read back unchanged.", OutputLog.LOG_TYPE.INFO);
                else
                    OutputLog.LOG_NOTIFY("ArchiMate serialization test failed: " + differences.Count + " difference(s) between the model written to " + path + " and the one read back (see the log).", OutputLog.LOG_TYPE.WARNING);
            }
            catch (Exception x)
            {
                // Any failure in building, writing or reading is reported here instead of being
                // thrown to the caller.
                OutputLog.PROCESS_EXCEPTION_NOTIFY("ArchiMate serialization test", x);
            }
        }
    }
}
