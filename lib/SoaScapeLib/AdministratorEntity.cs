/*
 * Keeps a contact's scope and decides what belongs to it through Covers, which the other scope
 * methods rely on. The Add methods ask Covers first and refuse an entry that the scope already
 * reaches, putting the reason in info. RebuildSpecificScopeLists tests each listed entry against
 * the rest of the scope and against SoaBrowser's collections. VerifyMajorChanges only describes
 * the effect of a change of business unit or scope mode, while Move applies the new business unit.
 */
namespace SoaScapeLib
{
    /// <summary>
    /// A contact of a business unit. Its scope is the explicit lists of organisations, business
    /// units and (outline) applications, plus its own business unit unless SpecificAppsOnly
    /// ("ONLY listed") is set.
    /// </summary>
    public class AdministratorEntity : SoaEntity
    {
        public AdministratorEntity()
        {
            EntityRealm = Realm.Outline;
        }

        public List<ApplEntity> ManagedApplications { get; } = new List<ApplEntity>();
        public List<BusinessUnitEntity> ManagedBusinessUnits { get; } = new List<BusinessUnitEntity>();
        public List<OrgEntity> ManagedOrganizations { get; } = new List<OrgEntity>();
        public BusinessUnitEntity BusinessUnit { get; set; }
        public string Email { get; set; } = "";
        public string Phone { get; set; } = "";
        public string UserId { get; set; } = "";
        public bool MainContact { get; set; }
        /// <summary>
        /// When true, Covers no longer counts the contact's own BusinessUnit, so its applications
        /// drop out of scope unless they are listed themselves or reached through a listed business
        /// unit or organisation.
        /// </summary>
        public bool SpecificAppsOnly { get; set; }

        public override string EntityClassName => "Contact";
        public override string VerboseName => Name + (BusinessUnit == null ? "" : " (" + BusinessUnit.DisplayName + ")");

        public override string DisplayImageKey()
        {
            return "admin";
        }

        /// <summary>
        /// Whether the entity (an organisation, a business unit, or anything that belongs to an
        /// application) lies in this contact's scope.
        /// </summary>
        internal bool Covers(SoaEntity entity)
        {
            // Example: a contact of unit B in organisation O with empty lists covers B and every
            // application whose BusinessUnit is B, but not O, because organisations count only
            // when listed. With SpecificAppsOnly set, it covers none of these.
            switch (entity)
            {
                case null:
                    return false;
                case OrgEntity org:
                    return ManagedOrganizations.Contains(org);
                case BusinessUnitEntity bu:
                    return ManagedBusinessUnits.Contains(bu) || ManagedOrganizations.Contains(bu.Organization) || (!SpecificAppsOnly && bu == BusinessUnit);
                case CompositeApplEntity comp:
                    return Covers(comp.BusinessUnit);
            }
            // Any other entity is traced through two Application steps, and a null at either step
            // puts it out of scope.
            ApplEntity appl = entity.Application?.Application;
            if (appl == null) return false;
            // Recursing on the application's business unit lets a listed unit, a listed
            // organisation or, in BU-and-listed mode, the own unit cover the application.
            return ManagedApplications.Contains(appl) || Covers(appl.BusinessUnit);
        }

        public bool AddApplication(ApplEntity appl, out string info)
        {
            info = "";
            // The outline appl.Application is both tested and stored, so an application whose
            // outline is already in scope is refused and info says why.
            ApplEntity outline = appl.Application;
            if (Covers(outline))
            {
                info = outline.Name + " is already in the scope of " + Name + ".";
                return false;
            }
            ManagedApplications.Add(outline);
            return true;
        }

        public bool AddBusinessUnit(BusinessUnitEntity bu, out string info)
        {
            info = "";
            if (Covers(bu))
            {
                info = bu.VerboseName + " is already in the scope of " + Name + ".";
                return false;
            }
            ManagedBusinessUnits.Add(bu);
            return true;
        }

        public bool AddOrganization(OrgEntity org, out string info)
        {
            info = "";
            if (Covers(org))
            {
                info = org.Name + " is already in the scope of " + Name + ".";
                return false;
            }
            ManagedOrganizations.Add(org);
            return true;
        }

        /// <summary>
        /// Drops the list entries that the rest of the scope already covers (and entries that no
        /// longer exist); returns what was dropped, empty when nothing was.
        /// </summary>
        public string RebuildSpecificScopeLists()
        {
            var removed = new List<string>();
            // Organisations are only checked to still exist in SoaBrowser. Covers counts an
            // organisation only when it is listed, so none is redundant, and the ones dropped here
            // are not reported.
            ManagedOrganizations.RemoveAll(o => !SoaBrowser.c_organizations.Contains(o));
            foreach (BusinessUnitEntity bu in ManagedBusinessUnits.ToList())
            {
                // Each entry is taken out before Covers is asked, because left in it would cover
                // itself and nothing would be dropped. Example: with unit X and its organisation O
                // both listed, X is removed, Covers(X) is true through O, and X is reported.
                ManagedBusinessUnits.Remove(bu);
                if (SoaBrowser.c_businessUnits.Contains(bu) && !Covers(bu)) ManagedBusinessUnits.Add(bu);
                else removed.Add(bu.VerboseName);
            }
            // Applications are checked after business units, so an application whose unit was just
            // dropped is still judged against the organisation or own unit that made that unit
            // redundant.
            foreach (ApplEntity appl in ManagedApplications.ToList())
            {
                ManagedApplications.Remove(appl);
                if (SoaBrowser.c_applications.Contains(appl) && !Covers(appl)) ManagedApplications.Add(appl);
                else removed.Add(appl.VerboseName);
            }
            return removed.Count == 0 ? "" : "Removed from the specific scope list (already in scope): " + string.Join(", ", removed);
        }

        public bool RemoveFromScopeList(SoaEntity entity, out string info)
        {
            info = "";
            // Only the list that matches the entity's type is tried; other entity types, and null,
            // give false.
            bool removed = entity is OrgEntity org ? ManagedOrganizations.Remove(org)
                         : entity is BusinessUnitEntity bu ? ManagedBusinessUnits.Remove(bu)
                         : entity is ApplEntity appl && ManagedApplications.Remove(appl);
            if (!removed)
            {
                info = (entity == null ? "The item" : entity.Name) + " is not in the specific scope list of " + Name + ".";
            }
            return removed;
        }

        /// <summary>
        /// Describes what moving to newBu and setting the scope mode would force: the loss of the
        /// main-contact role and the list entries that become redundant. Empty when nothing.
        /// </summary>
        public void VerifyMajorChanges(BusinessUnitEntity newBu, bool specificOnly, out string implication)
        {
            var lines = new List<string>();
            // Any move away from the current business unit costs the main-contact role, since Move
            // clears MainContact.
            if (newBu != BusinessUnit && MainContact)
            {
                lines.Add("'" + Name + "' will no longer be the main contact of " + BusinessUnit.DisplayName + ".");
            }
            // In BU-and-listed mode the new unit grants scope by itself, so listed entries equal
            // to it, or applications belonging to it, become redundant. This only describes them
            // and removes nothing.
            if (!specificOnly)
            {
                foreach (BusinessUnitEntity bu in ManagedBusinessUnits.FindAll(b => b == newBu))
                    lines.Add(bu.VerboseName + " will be removed from the list (it is the contact's own business unit).");
                foreach (ApplEntity appl in ManagedApplications.FindAll(a => a.BusinessUnit == newBu))
                    lines.Add(appl.VerboseName + " will be removed from the list (it belongs to the contact's own business unit).");
            }
            else if (!SpecificAppsOnly)
            {
                lines.Add("The applications of " + newBu.DisplayName + " are no longer in scope unless listed.");
            }
            implication = string.Join("\r\n", lines);
        }

        /// <summary>
        /// Clears MainContact even when bu is the current unit, and leaves SpecificAppsOnly and the
        /// lists unchanged.
        /// </summary>
        public void Move(BusinessUnitEntity bu)
        {
            BusinessUnit = bu;
            MainContact = false;
        }

        public void ChangeName(string name)
        {
            Name = name;
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            return new List<GridEntry>
            {
                new GridEntry("name", "Name", Name, true),
                new GridEntry("userId", "User Id", UserId, true),
                new GridEntry("email", "Email", Email, true),
                new GridEntry("phone", "Phone", Phone, true),
                new GridEntry("businessUnit", "Business Unit", BusinessUnit?.DisplayName),
                new GridEntry("mainContact", "Main Contact", MainContact),
                new GridEntry("scope", "Scope", SpecificAppsOnly ? "ONLY listed" : "BU AND listed"),
                new GridEntry("description", "Description", Description, true),
            };
        }

        protected override bool changeProperty(string key, string value, ref bool redisplay, ref string error)
        {
            // The keys match those of GetGridFields. Any other key, including name and
            // description, goes to the base class.
            switch (key)
            {
                case "userId": UserId = value; return true;
                case "email": Email = value; return true;
                case "phone": Phone = value; return true;
            }
            return base.changeProperty(key, value, ref redisplay, ref error);
        }

        public override void Delete()
        {
            SoaBrowser.c_administrators.Remove(this);
        }
    }
}
