using System.Collections.Specialized;
using System.Text.Json;

namespace SoaScapeLib
{
    /// <summary>
    /// A named choice of what an assets tree shows: the (realm, entity type) pairs, the service
    /// domains (an empty list means every domain), and flags that hide or show kinds of nodes.
    /// The built-in choices are GenericChoices; the user's own are UserChoices, kept in the
    /// settings as one JSON string per choice. LastUsed is the name of the choice shown last.
    /// </summary>
    public class AssetTreeDisplayChoice : IComparable<AssetTreeDisplayChoice>
    {
        public AssetTreeDisplayChoice(string name)
        {
            ChoiceName = name;
            EntitiesToShow = new List<Tuple<Realm, Type>>();
            DomainsChoice = new List<ServiceDomainEntity>();
            PathSwitch = Realm.RUNTIME;
        }

        public string ChoiceName { get; set; }
        public List<ServiceDomainEntity> DomainsChoice { get; set; }
        public List<Tuple<Realm, Type>> EntitiesToShow { get; set; }
        public bool HideExtApps { get; set; }
        public bool HideExtBusinessUnits { get; set; }
        public bool HideGenericElts { get; set; }
        public Realm PathSwitch { get; set; }
        public bool ShowCompositeConsumers { get; set; }
        public bool ShowCompositeOrApps { get; set; }
        public bool UndefinedUseAsHost { get; set; }

        // The (realm, type) pairs a choice may hold, in the order the options dialog lists them
        // (declared before GenericChoices, which is built from it).
        public static readonly List<Tuple<Realm, Type>> SelectableEntities = new List<Tuple<Realm, Type>>
        {
            Tuple.Create(Realm.Outline, typeof(ApplEntity)),
            Tuple.Create(Realm.Outline, typeof(ServiceEntity)),
            Tuple.Create(Realm.REALIZATION, typeof(ApplEntity)),
            Tuple.Create(Realm.REALIZATION, typeof(ServiceEntity)),
            Tuple.Create(Realm.REALIZATION, typeof(LinkEntity)),
            Tuple.Create(Realm.RUNTIME, typeof(ApplEntity)),
            Tuple.Create(Realm.RUNTIME, typeof(ServiceEntity)),
            Tuple.Create(Realm.RUNTIME, typeof(EndpointEntity)),
            Tuple.Create(Realm.RUNTIME, typeof(LinkEntity)),
        };

        public static IEnumerable<AssetTreeDisplayChoice> GenericChoices { get; set; } = createGenericChoices();
        public static IEnumerable<AssetTreeDisplayChoice> UserChoices { get; set; } = new List<AssetTreeDisplayChoice>();
        public static string LastUsed { get; set; } = "";

        public override string ToString()
        {
            return ChoiceName;
        }

        public int CompareTo(AssetTreeDisplayChoice other)
        {
            return string.Compare(ChoiceName, other.ChoiceName, StringComparison.CurrentCultureIgnoreCase);
        }

        public bool IsGeneric
        {
            get { return GenericChoices.Contains(this); }
        }

        public AssetTreeDisplayChoice Copy(string name)
        {
            AssetTreeDisplayChoice copy = (AssetTreeDisplayChoice)MemberwiseClone();
            copy.ChoiceName = name;
            copy.EntitiesToShow = new List<Tuple<Realm, Type>>(EntitiesToShow);
            copy.DomainsChoice = new List<ServiceDomainEntity>(DomainsChoice);
            return copy;
        }

        public static void SetLastUsed(string name)
        {
            LastUsed = name;
        }

        /// <summary>
        /// The choice named LastUsed, among the user's and the built-in ones. Without such a
        /// choice it is the first of the list the view combo shows: sorted user choices, then the
        /// built-in ones.
        /// </summary>
        public static AssetTreeDisplayChoice GetCurrentChoice()
        {
            List<AssetTreeDisplayChoice> all = UserChoices.ToList();
            all.Sort();
            all.AddRange(GenericChoices);
            AssetTreeDisplayChoice found = all.Find(c => c.ChoiceName.Equals(LastUsed));
            return found ?? all[0];
        }

        /// <summary>
        /// The choice for the infrastructure services of an intermediary: the deployed services and
        /// their endpoints in the given domain.
        /// </summary>
        public static AssetTreeDisplayChoice GetInfraServiceChoice(ServiceDomainEntity domain)
        {
            AssetTreeDisplayChoice choice = new AssetTreeDisplayChoice("infraServices");
            choice.EntitiesToShow.Add(Tuple.Create(Realm.RUNTIME, typeof(ApplEntity)));
            choice.EntitiesToShow.Add(Tuple.Create(Realm.RUNTIME, typeof(ServiceEntity)));
            choice.EntitiesToShow.Add(Tuple.Create(Realm.RUNTIME, typeof(EndpointEntity)));
            choice.DomainsChoice.Add(domain);
            choice.PathSwitch = Realm.RUNTIME;
            choice.HideGenericElts = true;
            choice.UndefinedUseAsHost = true;
            return choice;
        }

        private static List<AssetTreeDisplayChoice> createGenericChoices()
        {
            AssetTreeDisplayChoice assetDown = new AssetTreeDisplayChoice("Asset Down");
            assetDown.EntitiesToShow.AddRange(SelectableEntities);
            assetDown.PathSwitch = Realm.Outline;
            assetDown.ShowCompositeOrApps = true;

            AssetTreeDisplayChoice outline = new AssetTreeDisplayChoice("Outline");
            outline.EntitiesToShow.AddRange(SelectableEntities.FindAll(e => e.Item1 == Realm.Outline));
            outline.PathSwitch = Realm.Outline;

            AssetTreeDisplayChoice realization = new AssetTreeDisplayChoice("Realization (Versions)");
            realization.EntitiesToShow.AddRange(SelectableEntities.FindAll(e => e.Item1 == Realm.REALIZATION));
            realization.PathSwitch = Realm.REALIZATION;

            AssetTreeDisplayChoice runtime = new AssetTreeDisplayChoice("Runtime (Deployment)");
            runtime.EntitiesToShow.AddRange(SelectableEntities.FindAll(e => e.Item1 == Realm.RUNTIME));
            runtime.PathSwitch = Realm.RUNTIME;

            return new List<AssetTreeDisplayChoice> { assetDown, outline, realization, runtime };
        }

        #region Settings (one JSON string per user choice)

        private class StoredChoice
        {
            public string ChoiceName { get; set; }
            public List<string> EntitiesToShow { get; set; }
            public List<string> DomainsChoice { get; set; }
            public string PathSwitch { get; set; }
            public bool HideExtApps { get; set; }
            public bool HideExtBusinessUnits { get; set; }
            public bool HideGenericElts { get; set; }
            public bool ShowCompositeConsumers { get; set; }
            public bool ShowCompositeOrApps { get; set; }
            public bool UndefinedUseAsHost { get; set; }
        }

        /// <summary>
        /// The user choices as settings: entities as "REALM|type full name", domains by name.
        /// </summary>
        public static StringCollection UserChoicesToSettings()
        {
            StringCollection settings = new StringCollection();
            foreach (AssetTreeDisplayChoice c in UserChoices)
            {
                StoredChoice stored = new StoredChoice
                {
                    ChoiceName = c.ChoiceName,
                    EntitiesToShow = c.EntitiesToShow.ConvertAll(e => e.Item1 + "|" + e.Item2.FullName),
                    DomainsChoice = c.DomainsChoice.ConvertAll(d => d.Name),
                    PathSwitch = c.PathSwitch.ToString(),
                    HideExtApps = c.HideExtApps,
                    HideExtBusinessUnits = c.HideExtBusinessUnits,
                    HideGenericElts = c.HideGenericElts,
                    ShowCompositeConsumers = c.ShowCompositeConsumers,
                    ShowCompositeOrApps = c.ShowCompositeOrApps,
                    UndefinedUseAsHost = c.UndefinedUseAsHost
                };
                settings.Add(JsonSerializer.Serialize(stored));
            }
            return settings;
        }

        /// <summary>
        /// Replaces the user choices with those kept in the settings (null means none). A choice
        /// that cannot be read is logged and left out; a domain that no longer exists is dropped.
        /// </summary>
        public static void UserChoicesFromSettings(StringCollection settings)
        {
            List<AssetTreeDisplayChoice> choices = new List<AssetTreeDisplayChoice>();
            if (settings != null)
            {
                foreach (string json in settings)
                {
                    try
                    {
                        StoredChoice stored = JsonSerializer.Deserialize<StoredChoice>(json);
                        AssetTreeDisplayChoice c = new AssetTreeDisplayChoice(stored.ChoiceName);
                        foreach (string e in stored.EntitiesToShow)
                        {
                            string[] parts = e.Split('|');
                            c.EntitiesToShow.Add(Tuple.Create((Realm)Enum.Parse(typeof(Realm), parts[0]),
                                typeof(AssetTreeDisplayChoice).Assembly.GetType(parts[1], true)));
                        }
                        foreach (string name in stored.DomainsChoice)
                        {
                            ServiceDomainEntity dom = SoaBrowser.GetServiceDomain(name);
                            if (dom != null) c.DomainsChoice.Add(dom);
                        }
                        c.PathSwitch = (Realm)Enum.Parse(typeof(Realm), stored.PathSwitch);
                        c.HideExtApps = stored.HideExtApps;
                        c.HideExtBusinessUnits = stored.HideExtBusinessUnits;
                        c.HideGenericElts = stored.HideGenericElts;
                        c.ShowCompositeConsumers = stored.ShowCompositeConsumers;
                        c.ShowCompositeOrApps = stored.ShowCompositeOrApps;
                        c.UndefinedUseAsHost = stored.UndefinedUseAsHost;
                        choices.Add(c);
                    }
                    catch (Exception e)
                    {
                        OutputLog.PROCESS_EXCEPTION("Reading a tree display choice from the settings", e);
                    }
                }
            }
            UserChoices = choices;
        }

        #endregion
    }
}
