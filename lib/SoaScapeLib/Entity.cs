namespace SoaScapeLib
{
    /// <summary>
    /// Root of everything that is shown in trees, grids and lists. Entities sort by their verbose
    /// name (Unifier sorts suspect lists) and print as their name.
    /// </summary>
    public class Entity : IComparable<Entity>, IComparable
    {
        /// <summary>
        /// Row id in the database; given on load and renumbered by every save.
        /// </summary>
        internal long Id;

        /// <summary>
        /// Removes the entity from the loaded model together with what depends on it.
        /// </summary>
        public virtual void Delete()
        {
        }

        /// <summary>
        /// Kind of entity as shown to the user ("Application", "API", ...).
        /// </summary>
        public virtual string EntityClassName => GetType().Name;
        public Realm EntityRealm { get; set; }
        public virtual string Name { get; set; }
        public virtual string VerboseName2 => Name;

        /// <summary>
        /// The fields shown in grids; verbose adds the secondary ones.
        /// </summary>
        public virtual List<GridEntry> GetGridFields(bool verbose = false)
        {
            return new List<GridEntry> { new GridEntry("name", "Name", Name) };
        }

        public int CompareTo(Entity other)
        {
            if (other == null) return 1;
            int res = string.Compare(VerboseName2, other.VerboseName2, StringComparison.OrdinalIgnoreCase);
            return res != 0 ? res : string.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as Entity);
        }

        public override string ToString()
        {
            return Name ?? "";
        }
    }
}
