namespace ArchiMateExchange
{
    /// <summary>
    /// An element of an exchange file: xsi:type is the ArchiMate concept (BusinessActor,
    /// ApplicationComponent, ApplicationInterface, ...).
    /// </summary>
    public class ArchiElement
    {
        public string Identifier { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A relationship of an exchange file; Source and Target are element identifiers.
    /// </summary>
    public class ArchiRelationship
    {
        public string Identifier { get; set; }
        public string Type { get; set; }
        public string Source { get; set; }
        public string Target { get; set; }
    }

    /// <summary>
    /// The elements and relationships of one exchange file (or of the database written as one).
    /// Keys compare models made elsewhere: an element by its type and name, a relationship by its
    /// type and the keys of its source and target (identifiers differ between tools).
    /// </summary>
    public class ArchiModel
    {
        public string Name { get; set; } = "";
        public List<ArchiElement> Elements { get; } = new List<ArchiElement>();
        public List<ArchiRelationship> Relationships { get; } = new List<ArchiRelationship>();

        public ArchiElement GetElement(string identifier)
        {
            return Elements.Find(e => e.Identifier == identifier);
        }

        public string Key(ArchiElement element)
        {
            return element == null ? "?" : (element.Type + ":" + element.Name).ToLowerInvariant();
        }

        public string Key(ArchiRelationship relationship)
        {
            return relationship.Type.ToLowerInvariant() + ":" + Key(GetElement(relationship.Source)) + "->" + Key(GetElement(relationship.Target));
        }

        public HashSet<string> Keys()
        {
            var keys = new HashSet<string>(Elements.Select(e => Key(e)));
            keys.UnionWith(Relationships.Select(r => Key(r)));
            return keys;
        }
    }
}
