namespace SoaScapeLib
{
    /// <summary>
    /// An element of the architecture model. Relations are held as references on the dependent
    /// side (a version knows its Origin, a service its Parent application, ...); the lists of the
    /// other side are computed from SoaBrowser's collections, so they are always consistent and
    /// callers may delete while iterating them.
    /// </summary>
    public class SoaEntity : Entity
    {
        public string Description { get; set; } = "";
        public string InfoURL { get; set; } = "";
        public bool Generic { get; set; }
        public string LastError { get; set; } = "";

        /// <summary>
        /// The element one level up: a version's outline, a deployment's version.
        /// </summary>
        public SoaEntity Origin { get; set; }

        /// <summary>
        /// The elements one level down (versions of an outline, deployments of a version).
        /// </summary>
        public List<SoaEntity> Originated => originatedEntities();

        public virtual string VerboseName => Name;
        public virtual ApplEntity Application => null;

        /// <summary>
        /// What a delete of this entity takes with it (shown by FormDeleteRename).
        /// </summary>
        public virtual List<SoaEntity> Children => new List<SoaEntity>();

        /// <summary>
        /// The consume relations that point at this entity.
        /// </summary>
        public virtual List<LinkEntity> ConsumedBy => new List<LinkEntity>();

        protected virtual List<SoaEntity> originatedEntities()
        {
            return new List<SoaEntity>();
        }

        public virtual string DisplayImageKey()
        {
            return "empty";
        }

        internal bool IsOutline => EntityRealm == Realm.Outline;
        internal bool IsVersion => EntityRealm == Realm.REALIZATION;
        internal bool IsDeployed => EntityRealm == Realm.Deployed;

        #region Properties edited in grids

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = new List<GridEntry> { new GridEntry("name", "Name", Name, true) };
            if (verbose)
            {
                fields.Add(new GridEntry("description", "Description", Description, true));
                fields.Add(new GridEntry("infoURL", "Info URL", InfoURL, true));
            }
            return fields;
        }

        /// <summary>
        /// Sets the property named by a grid key; redisplay tells whether other displayed values
        /// change with it.
        /// </summary>
        public bool ChangeProperty(string key, object value, out bool redisplay, out string error)
        {
            redisplay = false;
            error = "";
            string text = value == null ? "" : value.ToString();
            return changeProperty(key, text, ref redisplay, ref error);
        }

        protected virtual bool changeProperty(string key, string value, ref bool redisplay, ref string error)
        {
            switch (key)
            {
                case "name":
                    if (value.Equals(Name)) return true;
                    if (!MayChangeNameTo(value))
                    {
                        error = LastError;
                        return false;
                    }
                    rename(value);
                    redisplay = true;
                    return true;
                case "description":
                    Description = value;
                    return true;
                case "infoURL":
                    InfoURL = value;
                    return true;
            }
            error = "The property '" + key + "' cannot be changed here.";
            return false;
        }

        protected virtual void rename(string name)
        {
            Name = name;
        }

        /// <summary>
        /// A name must be valid and unique among the entities it is listed with; the reason of a
        /// refusal is left in LastError.
        /// </summary>
        public virtual bool MayChangeNameTo(string name)
        {
            LastError = "";
            if (string.IsNullOrWhiteSpace(name))
            {
                LastError = "Name is empty.";
                return false;
            }
            if (siblings().Any(s => s != this && name.Equals(s.Name, StringComparison.OrdinalIgnoreCase)))
            {
                LastError = "The name '" + name + "' is already used.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The entities whose names must differ from this one's.
        /// </summary>
        internal virtual IEnumerable<SoaEntity> siblings()
        {
            return Enumerable.Empty<SoaEntity>();
        }

        #endregion

        #region Contacts

        /// <summary>
        /// Administrators whose scope covers this entity.
        /// </summary>
        public List<AdministratorEntity> GetOwnContacts()
        {
            return SoaBrowser.AllAdministrators.FindAll(a => a.Covers(this));
        }

        /// <summary>
        /// Administrators of the applications that consume this entity.
        /// </summary>
        public List<AdministratorEntity> GetConsumersContacts()
        {
            var consumers = ConsumedBy.ConvertAll(l => l.Consumer).Where(c => c != null).Distinct().ToList();
            return SoaBrowser.AllAdministrators.FindAll(a => consumers.Any(c => a.Covers(c)));
        }

        public string GetOwnContactsInfo()
        {
            return contactsInfo(GetOwnContacts());
        }

        public string GetConsumersContactsInfo()
        {
            return contactsInfo(GetConsumersContacts());
        }

        private static string contactsInfo(List<AdministratorEntity> admins)
        {
            return string.Join("\r\n", admins.ConvertAll(a => a.Name + " <" + a.Email + ">" + (string.IsNullOrWhiteSpace(a.Phone) ? "" : " " + a.Phone)));
        }

        #endregion
    }
}
