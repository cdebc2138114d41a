using SoaScapeLib;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System;
// ------------------------------------------------------------------
// Represents a collection of Soascape Intermediaries (Gateways)
// These Intermediaries are inferred from their registry directiories.
//
//  1.Parse Intermediaries from  the directory
//  2.Add endpoints from  each intermediary
//  3.Gets routing (from policies) , consumptions and applications
// ------------------------------------------------------------------
namespace SoaScapeReg
{
    public class ApiRegistry
    {
        /// <summary>
        /// Type name this registry kind is known by.
        /// </summary>
        public const string TypeName = "SoaScape1";
        private List<IntermediaryEntity> m_intermediaries;
        const string constructorException = "Non-empty list is required (List<EndpointRegistry>)";
        RegistryEntity m_SoaScapeRegistry;
        string m_registryLocation;
        private Dictionary<string, List<EndpointRegistry>> m_registryEndpointsDict = new Dictionary<string, List<EndpointRegistry>>();
        Dictionary<ServiceDomainEntity, Dictionary<string,List<IntermediaryEntity>>> m_specialEndpoints;
        public ApiRegistry(RegistryEntity soaReg, string regLocation)
        {
            m_SoaScapeRegistry = soaReg;
            m_registryLocation = regLocation;
            m_intermediaries = soaReg.AllIntermediaries;
            // The registry counts as loaded only after LoadPolicies succeeds.
            SoaBrowser.IsRegistryLoaded = false; // Not by started
        }
        /// <summary>
        /// Changing enumeration invalidates both loaded endpoints and policies.
        /// </summary>
        public void SetEnumerated(bool isEnumerated) 
        { 
            IsEnumerated = isEnumerated;
            EndpointsLoaded  = false;
            PoliciesLoaded  = false;   
        }
        public Dictionary<string, List<EndpointRegistry>> EndpointsDictionary { get => m_registryEndpointsDict; }
        public List<IntermediaryEntity> ManagedIntermediaries { get => m_intermediaries; }
        public string Url { get => m_registryLocation; }
        public bool IsEnumerated { get; private set; }
        public bool EndpointsLoaded { get; private set; }
        public bool PoliciesLoaded { get; private set; }
        public bool HasPolicyWarnings { get; private set; }
        public bool HasMergeWarnings { get;  set; } = false;
        public string LastError { get; private set; } = "" ;
        public bool HasUnrestricted { get; private set; }
        public int PolicyReadFailures { get; private set; }
        public bool HasPolicyReadFailures => PolicyReadFailures > 0;
        public bool HasNewAmbiguousRouting { get; private set; }
        public bool HasNewCorrectedEnabled { get; private set; }
        public bool HasNewCorrectedProtectedUrls { get; private set; }
        public bool RequiresDbSaveFromPolicies { get; private set; }
        public bool IgnorePolicyLoadErrors { get; set; } = false;
        // Routags inferred after loading all Policies of each SD
        // They are collected to overwrite the DB when the SD window opens
        public List<EndpointRegistry> UnresolvedRoutings { get; private set; } = new List<EndpointRegistry>();
        // Dictionaries for each SD
        // Key is Gateway-id
        // Value is pairs (ResolutionPath/SpecialEndpoint)
        public Dictionary<ServiceDomainEntity, List<string>> PolicyAddrsToIgnore { get; private set; } = new Dictionary<ServiceDomainEntity, List<string>>();
        public Dictionary<ServiceDomainEntity, List<string>> PolicyCertsToIgnore { get; private set; } = new Dictionary<ServiceDomainEntity, List<string>>();
        public List<string> UnassignedDirectories { get; private set; } = new List<string>();
        public bool AddUnassignedDirectory(string dirName, out string error)
        {
            // A name is refused if listed already or if it is a managed gateway's monitor
            // directory.
            if (UnassignedDirectories.Find(s => s.Equals(dirName)) == null)
            {
                error = "";
                foreach (IntermediaryEntity i in ManagedIntermediaries)
                {
                    if (i.GetMonitorDirectoryName().Equals(dirName))
                    {
                        error = dirName + " is the directory name of " + i.Name;
                        return false;
                    }
                }
                UnassignedDirectories.Add(dirName);
                return true;
            }
            error = dirName + " is already on the list";
            return false;
        }
        public bool RemoveUnassignedDirectory(string dirName, out string error)
        {
            string toRemove = UnassignedDirectories.Find(s => s.Equals(dirName));
            if (toRemove == null) { error = dirName + " is not on the list"; return false; }
            UnassignedDirectories.Remove(toRemove);
            error = "";
            return true;
        }
        /// <summary>
        /// Latest LastUpdate per gateway over all registered endpoints; gateways without endpoints
        /// are left out.
        /// </summary>
        public Dictionary<IntermediaryEntity, DateTime> GetLastUpdates()
        {
            Dictionary<IntermediaryEntity, DateTime> lastUpdates = new Dictionary<IntermediaryEntity, DateTime>();
            foreach (var regDom in m_registryEndpointsDict)
            {
                foreach (var ep in regDom.Value)
                {
                    DateTime oldValue;
                    // Throws on an endpoint without a parseable LastUpdate.
                    DateTime newValue = DateTime.Parse(ep.LastUpdate);
                    if (!lastUpdates.TryGetValue(ep.Intermediary, out oldValue))
                    {
                        lastUpdates.Add(ep.Intermediary, newValue);
                    }
                    else 
                        if(newValue > oldValue)
                    {
                        lastUpdates[ep.Intermediary] = newValue;
                    }
                }
            }
            return lastUpdates;
        }

        public List<EndpointRegistry> EndpointsInDomain(ServiceDomainEntity srvDomain)
        {
            List<EndpointRegistry> pieces;
            // Creates and stores an empty list for an unknown domain, so callers may add to the
            // result.
            if (!m_registryEndpointsDict.TryGetValue(srvDomain.Name, out pieces))
            {
                pieces = new List<EndpointRegistry>();
                m_registryEndpointsDict.Add(srvDomain.Name, pieces);
            }
            return pieces;
        }
        // Create minimal endpoint with only the url_folder (offliine endpoint)
        public void AddSkeletalEndpoint(IntermediaryEntity intermediary, string folder_url)
        {
            List<EndpointRegistry> endpointsInDomain;
            string sdName = intermediary.ServiceDomain.Name;
            try
            {
                if (!m_registryEndpointsDict.TryGetValue(sdName, out endpointsInDomain))
                {
                    endpointsInDomain = new List<EndpointRegistry>();
                    m_registryEndpointsDict.Add(sdName, endpointsInDomain);
                }
                // Skip the old versions stored in archival directories OLD, REMOVED
                // The second to last component of the path
                string[] pathComponents = folder_url.Split('/');
                int len = pathComponents.Length;
                // A single-component path is always taken; otherwise the parent folder decides
                // whether it is an archived copy.
                if (len == 1 || (!pathComponents[len - 2].Equals("OLD") && !pathComponents[len - 2].Equals("REMOVED")))
                {
                    EndpointRegistry ep = new EndpointRegistry(folder_url, intermediary, false);
                    // The id must be unique per gateway; a duplicate is thrown and only reported
                    // by the catch below, so the first endpoint stays and the second is dropped.
                    EndpointRegistry oldEp = endpointsInDomain.Find(e => e.IntermediaryGivenId.Equals(ep.IntermediaryGivenId) &&
                       e.Intermediary == ep.Intermediary);
                    if (oldEp != null)
                    {
                        throw new Exception("Gateway (" + ep.Intermediary.Name + ") endpoint ID not unique! \r\n"+
                            "Recommended action (upon load completion): DO NOT SAVE, close Reconciler and repair the registry!\r\n"+
                            " One of these directories is erroneous: \r\n" +
                            "    >" + oldEp.UrlRegistryFolder+"\r\n"+
                            "    >" + ep.UrlRegistryFolder
                            );
                    }
                    endpointsInDomain.Add(ep);
                }
            }
            catch(Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Internal Error in ApiRegistry.AddEndpoint", ex);
            }
        }
        // pass the nodes consummed second time
        // Clears all lists
        public void PrepareForLoad()
        {
            foreach(var pol in SoaBrowser.AllPolicyKeys)
            {
                // Clears each policy key so the next load starts empty.
                pol.PrepareForRebuild(); // cleare dictionary
            }
            SoaBrowser.IsRegistryLoaded = false;
            EndpointsLoaded = false;
            PoliciesLoaded = false;
            UnresolvedRoutings = new List<EndpointRegistry>();

        }
        private void setGatewayExceptionsFromDb()
        {
            foreach (var intermediary in SoaBrowser.AllIntermediaries)
            {
                if (intermediary.IsApiGateway)
                {
                    intermediary.SetExceptions(EndpointsInDomain(intermediary.ServiceDomain));
                }
            }
        }
        public void LoadEndpoints(SoaScapeAuth auth, Func<int, string, bool> ShowProgress, 
            out List<Entity> suspects, out List<Entity> failed, out bool databaseSaveNeeded, List<EndpointRegistry> retryList = null)
        {
            databaseSaveNeeded = false;
            // Resets load flags and policy keys before setting gateway exceptions, so the
            // exceptions are built from the current registry endpoints.
            PrepareForLoad();
            setGatewayExceptionsFromDb();
            OutputLog.OPEN_LOG(retryList == null ?"RegLoad" : ("RegLoadRetry" +retryList.Count.ToString()), (string)null, (string)null);
            suspects = new List<Entity>();
            failed = new List<Entity>();
            // accummulates enabled endpoints, to
            //    delete from the list of all registered endpoints after processing by intermediaries
            List<EndpointRegistry> specials = new List<EndpointRegistry>();
            string errMessage= "";
            try
            {
                foreach (var dom in SoaBrowser.AllServiceDomains)
                { 
                    // Collect for all gateways in this domain
                    Dictionary<IntermediaryEntity, Dictionary<string, Tuple<string, string, string, string, bool>>> specialRoutings = getSpecialsDictsForDomain(dom)
                        //IntermediaryEntity, Dictionary<string id, Tuple<int gatewayName,int originalId, string resolutionPath, string reason, bool markedSpecial>>
                     ;
                    Dictionary<IntermediaryEntity, List<string>> gatewayAddresses = GetGatewayOwnAddresses(dom); // IntermediaryEntity, List<hosts>
                    OutputLog.LOG_TIME("Processing Service Domain: " + dom.Name, OutputLog.LOG_TYPE.ERROR);
                    // Build endpoints using the indermediaries in this Service Domain
                    // unless re-trying those that had failed
                    // Get registry Endpoinst in this domain
                    List<EndpointRegistry> endpointsInDomain;
                    if (retryList == null)
                    {
                        endpointsInDomain = EndpointsInDomain(dom);
                    }
                    else
                    {
                        // A retry reloads only the given endpoints, domain by domain; the full
                        // domain list is used otherwise.
                        endpointsInDomain = retryList.FindAll(e => ((EndpointEntity)e).ServiceDomain == dom);
                    }
                    // Domains without endpoints are skipped, so their specials are not cleaned up
                    // in this pass.
                    if (endpointsInDomain.Count == 0) { continue; } // next dom
                    int i = 0;
                    ShowProgress(endpointsInDomain.Count, "Loading Endpoints for '" + dom.Name + "'");
                    List<EndpointRegistry> toRemove;
                    foreach (var intermediary in ManagedIntermediaries.FindAll(ei => ei.ServiceDomain == dom))
                    {
                        using (RegistryReader reader = new RegistryReader(auth))
                        {
                            List<string> filesInRegistry;
                            // An unreadable gateway index skips its endpoints but still lets
                            // EndpointsLoaded become true; the notice tells the user not to save.
                            if (!reader.OpenForReading(intermediary, out filesInRegistry))
                            {
                                OutputLog.LOG_NOTIFY("Unable to read the \"index.xml\" of the intermediary: " + intermediary.Name+"\r\nDO NOT save the database!");
                                continue;
                            }
                            List<EndpointRegistry> endptInGateway = endpointsInDomain.FindAll(e => ((EndpointEntity)e).Intermediary == intermediary);
                            List<string> gatewayOwnAddrs;
                            if (endptInGateway.Count == 0) { continue; }
                            foreach (var endpt in endptInGateway)
                            {
                                ShowProgress(i, null); i++; // Progress
                                EndpointError endptError;
                                // Endpoint must be loaded first - it fills fields used in all the rest            
                                if (endpt.LoadFromRegistry(reader, out endptError, true))
                                {
                                    OutputLog.LOG_TIME("++ OK: " + endpt.ServiceName + " (" + endpt.UrlRegistryFolder + ")");
                                    Tuple<string, string, string, string, bool> isTagged = isSpecialEndpoint(endpt, specialRoutings);
                                    // A loaded endpoint marked special stays special only while it
                                    // routes to its own gateway with an identical clean path;
                                    // otherwise the mark is dropped.
                                    if (isTagged!=null && isTagged.Item5 )
                                    {
                                        // Throws if the gateway does not use the registry, since
                                        // GetGatewayOwnAddresses only holds registry gateways.
                                        gatewayOwnAddrs = gatewayAddresses[endpt.Intermediary];
                                        if (!gatewayOwnAddrs.Contains(endpt.HostReference) ||
                                           !(endpt.CleanProtectedEndpointButHost.Equals(endpt.CleanResolutionPath, StringComparison.OrdinalIgnoreCase))
                                           )
                                        {
                                            OutputLog.LOG_TIME("~~ Removed from the list of special endpoints: " + endpt.ResolutionPath+ " (" + endpt.Intermediary.Name + ")", OutputLog.LOG_TYPE.VERBOSE);
                                            RemoveSpecialEndpoint(endpt.Intermediary, endpt.IntermediaryGivenId);
                                        }
                                    }
                                }
                                else
                                {
                                    errMessage = endpt.UrlRegistryFolder + " Endpoint: " + endpt.IntermediaryGivenId + " ERROR: " + endptError.ToString();
                                    // Errors from ConnectionError upward are treated as transient
                                    // and returned for a retry, never marked special.
                                    if (endptError >= EndpointError.ConnectionError)
                                    {
                                        failed.Add(endpt);
                                    }
                                    else
                                    {
                                        Tuple<string, string, string, string, bool> special = isSpecialEndpoint(endpt, specialRoutings);
                                        if (special == null)
                                        {
                                            if (!isKnownInfrastructureEp(endpt)) 
                                            {
                                                //Not special YET - Place the route to the list of SUSPICIOUS
                                                // Attempt to build resolution path, it might be obtained form PolicyManager
                                                //   if certificate op is used on this Endpoint
                                                if (String.IsNullOrWhiteSpace(endpt.ResolutionPath))
                                                {
                                                    AddSpecialEndpoint(endpt.Intermediary, endpt, endpt.LastError, true);
                                                    specials.Add(endpt);
                                                    OutputLog.LOG("-- Added to the list of SPECIAL Endpoints of "+endpt.Intermediary.Name+" " + errMessage, OutputLog.LOG_TYPE.NOTIFY);
                                                    databaseSaveNeeded = true;
                                                }
                                                else
                                                {
                                                    suspects.Add(endpt);
                                                    OutputLog.LOG("-- Added to the list of suspicious Endpoints (missing HTTP routing): " + errMessage, OutputLog.LOG_TYPE.WARNING);
                                                }
                                            }
                                            else
                                            {
                                                OutputLog.LOG_TIME("~~ Known infrastructure endpoint processed: " + errMessage);
                                            }

                                        }
                                        else // IS a special endpoint
                                        {
                                            specials.Add(endpt);
                                            // A special whose stored resolution path is empty or
                                            // differs is re-added so the stored path is refreshed.
                                            if (String.IsNullOrWhiteSpace(special.Item3)
                                                || !special.Item3.Equals(endpt.ResolutionPath))
                                            {
                                                // An empty current path keeps the stored entry, so
                                                // an already resolved path is not overwritten.
                                                if (!String.IsNullOrWhiteSpace(endpt.ResolutionPath)) // This will eprase already resolved paths
                                                {
                                                    // Attempt to build resolution path, it might be obtained form PolicyManager
                                                    //   if certificate op is used on this Endpoint
                                                    RemoveSpecialEndpoint(endpt.Intermediary, endpt.IntermediaryGivenId);
                                                    AddSpecialEndpoint(endpt.Intermediary, endpt, endpt.LastError, true);
                                                    databaseSaveNeeded = true;
                                                    OutputLog.LOG_TIME("-- INCORRECT (already marked\"special\", CHANGED!): " + errMessage);  
                                                    // Skips the log line below; the endpoint is already
                                                    // in specials.
                                                    continue; // Do nto file it as incorrect
                                                }
                                            }
                                            OutputLog.LOG_TIME("-- INCORRECT (already marked \"special\" ): " + errMessage);
                                        }
                                    }
                                }
                            }
                        }
                    
                    }
                    // Throws KeyNotFound if the domain was never added; EndpointsInDomain above
                    // creates the entry on a normal load.
                    toRemove = m_registryEndpointsDict[dom.Name];
                    // Remove special endpoints:
                    // Those in specials and all unused ones that are marked as specials in DB
                    foreach (EndpointRegistry eDel in specials)
                    {
                        toRemove.Remove(eDel);
                    }
                    // Remove unused special endpoints maintained in the DB:
                    // Endpoints not attached - not in intermediary registry - 
                    // will be removed by adding Special endpoints 
                    foreach (IntermediaryEntity gtw in dom.Intermediaries.FindAll(g => g.IsApiGateway))
                    {
                        foreach (var tuple in gtw.GetSpecialEndpointTuples())
                        {
                            // Used endpoints were removed above
                            if (!tuple.Item5)
                            {
                                EndpointRegistry unusedSpecialEp = toRemove.Find(t => (t.IntermediaryGivenId.Equals(tuple.Item2)  
                                                                                   && t.Intermediary.Name.Equals(tuple.Item1) )
                                    );
                                if (unusedSpecialEp!=null)
                                {
                                    toRemove.Remove(unusedSpecialEp);
                                }
                            }
                        }
                    }
                }
                // Set only when every domain finished; any exception leaves it false.
                EndpointsLoaded = true;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("INTERNAL ERROR in APIRegistry.LoadEndpoints", ex);
                System.Windows.Forms.MessageBox.Show("Severe internal error! Check the log directory!\r\n" + ex.Message,
                    "SoaScape Reconciler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally
            {
                OutputLog.CLOSE_LOG();
            }
        }
        // Checked routing is a rare case of tagged epoints marked correctly
        public List<EndpointRegistry> CheckIncorrectRouting(out List<EndpointRegistry> suspects)
        {
            // Collet all
            List<EndpointRegistry> haveCorrectRouting = new List<EndpointRegistry>();
            suspects = new List<EndpointRegistry>();
            foreach (var dom in SoaBrowser.AllServiceDomains)
            {
                // Collect for all gateways in this domain
                Dictionary<IntermediaryEntity, Dictionary<string, Tuple<string, string, string, string, bool>>> specialRoutings = getSpecialsDictsForDomain(dom)
                    //IntermediaryEntity, Dictionary<string id, Tuple<int gatewayName,int originalId, string resolutionPath, string reason, bool markedSpecial>>
                 ;
                Dictionary<IntermediaryEntity, List<string>> gatewayAddresses = GetGatewayOwnAddresses(dom); // IntermediaryEntity, List<hosts>
                OutputLog.LOG_TIME("Checking incorrect routing '" + dom.Name+"'", OutputLog.LOG_TYPE.VERBOSE);
                List<IntermediaryEntity> listOfDomainIntermediaries = m_intermediaries.FindAll(i => i.ServiceDomain == dom && i.IsUsingRegistry());
                Dictionary<IntermediaryEntity, List<EndpointEntity>> endpts = new Dictionary<IntermediaryEntity, List<EndpointEntity>>();
                foreach (var gtw in listOfDomainIntermediaries)
                {
                    endpts.Add(gtw, new List<EndpointEntity>());
                }
                foreach (var ep in EndpointsInDomain(dom)) // Registered endpoints
                {
                    var gtw = ep.Intermediary;
                    // Throws if an endpoint's gateway does not use the registry, since only those
                    // have a list here.
                    endpts[gtw].Add(ep);
                }
                foreach (var gtw in listOfDomainIntermediaries)
                {
                    List<string> ownAddrs = gatewayAddresses[gtw];
                    foreach (EndpointRegistry ep in endpts[gtw])
                    {
                        if (ownAddrs.Contains(ep.HostReference) && isSpecialEndpoint((EndpointRegistry)ep, specialRoutings)==null)
                        {
                            if(ep.CleanProtectedEndpointButHost.Equals(ep.CleanResolutionPath, StringComparison.OrdinalIgnoreCase))
                            {
                                haveCorrectRouting.Add(ep);
                            }
                            else
                            {
                                suspects.Add(ep);
                            }
                        }
                    }
                }
            } // dom loop
            return haveCorrectRouting;
        }
        public void RemoveUnreadable(List<EndpointRegistry> eps)
        {
            foreach (EndpointRegistry ep in eps)
            {
                ServiceDomainEntity srvDomain = ep.ServiceDomain;
                m_registryEndpointsDict[srvDomain.Name].Remove(ep);
            }
        }
        public EndpointDB GetEndpointDBviaGateway(EndpointRegistry ep)
        {
            IntermediaryEntity intr = ep.Intermediary;
            if (intr == null) { return null; }
            return intr.EndpointsDB.Find(e => ((EndpointEntity)e).IntermediaryGivenId.Equals(ep.IntermediaryGivenId));
        }
        private bool isKnownInfrastructureEp(EndpointRegistry ep)
        {
            EndpointDB epDb = GetEndpointDBviaGateway(ep);
            if (epDb == null) { return false; }
            // Copies the InfrastructureService flag onto the registry endpoint as a side effect;
            // the result is the Infrastructure flag.
            if (epDb.InfrastructureService) // Temporary fix
            {
                ep.InfrastructureService = true;
            }
            return epDb.Infrastructure;
        }
        // Get all addresses (hosts) of this gatewaytn
        // An address is used to test whether a restictions has endpoints on the same gateway
        //  (must route to another gateway!)
        // Ouput: <IntermediaryEntity, List of host names/addresses>
        public Dictionary<IntermediaryEntity, List<string>> GetGatewayOwnAddresses(ServiceDomainEntity dom)
        {
            // Get all addresses (hosts) of this gatewaytn
            Dictionary<IntermediaryEntity, List<string>> gatewayAddresses = new Dictionary<IntermediaryEntity, List<string>>();
            foreach (var i in SoaBrowser.GetIntermediariesFor(dom))
            {
                if (i.IsUsingRegistry())
                {
                    // A gateway without host or address list gets an empty list, so a Contains
                    // check on it is always false.
                    List<string> gatewayOwnAddrs = i.Host == null || i.Host.Addresses == null ? new List<string>() :            // host to list of address strings
                                         i.Host.Addresses.ConvertAll<string>(a=>a.Address);
                    gatewayAddresses.Add(i, gatewayOwnAddrs);
                }
            }
            return gatewayAddresses;
        }
        // Convert structure of the speial endpoints to dictionary (use this instead of List) (for faster search - one time cost)
        // Dictionary<IntermediaryEntity, Dictionary<string id, Tuple<int gatewayId, string resolutionPath, string reason, bool verified>>>
        // Reads the current list of Special endpoints and builds a new one,
        // but does not change (erases) the original list
        private Dictionary<IntermediaryEntity, Dictionary<string,Tuple<string,string,string,string, bool>>> getSpecialsDictsForDomain(ServiceDomainEntity dom)
        {
            Dictionary<IntermediaryEntity, Dictionary<string, Tuple<string, string, string, string, bool>>>  specialRoutings =
            new Dictionary<IntermediaryEntity, Dictionary<string, Tuple<string, string, string, string, bool>>>();
            foreach (var intr in ManagedIntermediaries)
            {
                if (intr.IsUsingRegistry() && dom == intr.ServiceDomain)
                {
                    Dictionary<string, Tuple<string, string, string, string, bool>> specialsThisGtw = new Dictionary<string, Tuple<string, string, string, string, bool>>();
                    specialRoutings.Add(intr,specialsThisGtw);
                    foreach (var sp in intr.GetSpecialEndpointTuples())
                    {
                        // Item2 of the tuple is the endpoint id.
                        specialsThisGtw.Add(sp.Item2, sp);
                    }
                }
            }
            return specialRoutings;
        }
        // Return routing (Tuple) if the endpoint is defiined as special in the intermediary
        // Dictionary<IntermediaryEntity, Dictionary<string id, Tuple<int gatewayName, string resolutionPath, string reason, bool verified>>>
        private Tuple<string, string, string, string, bool> isSpecialEndpoint(EndpointRegistry ep, Dictionary<IntermediaryEntity, Dictionary<string, Tuple<string, string, string, string, bool>>> match)
        {
            // Throws if the endpoint's gateway is not a registry gateway of the domain, since the
            // dictionary holds only those.
            var matchPerGateway = match[ep.Intermediary];
            Tuple<string, string, string, string, bool> intrResolved = null;
            if (matchPerGateway.TryGetValue(ep.IntermediaryGivenId, out intrResolved))
            {
                return intrResolved;
            }
            return null;
        }
        // Marks the endpoints as special and takes them off the registered endpoints of their domain
        // Returns false if any of them was not registered
        public bool DeclareSpecials(List<EndpointRegistry> specials)
        {
            bool allRemoved = true;
            foreach (EndpointRegistry ep in specials)
            {
                ServiceDomainEntity dom = ep.Intermediary.ServiceDomain;
                AddSpecialEndpoint(ep.Intermediary, ep, ep.LastError, true);
                if (m_registryEndpointsDict[dom.Name].Contains(ep))
                {
                    m_registryEndpointsDict[dom.Name].Remove(ep);
                }
                else
                {
                    allRemoved = false;
                }
            }
            return allRemoved;
        }
        // Attaches every registry endpoint to its database endpoint (by id or by resolution path)
        public void LinkEndpointsRegistryAndDB(bool useResolutionPath = false)
        {
            OutputLog.OPEN_LOG("RegistryLinking", (string)null, (string)null);
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                foreach (var dom in SoaBrowser.AllServiceDomains)
                {
                    List<EndpointDB> dbEndpoints = dom.AllMediatedEndpoints;
                    foreach (var endpointReg in EndpointsInDomain(dom))
                    {
                        // Detaches first so an endpoint with no match ends up unattached rather
                        // than keeping a stale link.
                        endpointReg.RelinkToDbAndDettach();
                        EndpointDB matchingDb = null;
                        if (useResolutionPath)
                        {
                            List<EndpointDB> candidates = dbEndpoints.FindAll(e => e.ResolutionPath.Equals(endpointReg.ResolutionPath)
                                && e.IntermediaryGivenName.Equals(endpointReg.IntermediaryGivenName)
                                && e.Intermediary == endpointReg.Intermediary);
                            // Several candidates leave the endpoint unattached and are only
                            // reported.
                            if (candidates.Count == 1)
                            {
                                matchingDb = candidates[0];
                            }
                            else if (candidates.Count > 1)
                            {
                                OutputLog.LOG_NOTIFY("Multiple DB endpoints matching registry endpoint: " + endpointReg.VerboseName
                                    + "\r\nRestart Reconciler and delete the duplicates from the database by using the Portfolio Window!\r\nMatch count: " + candidates.Count.ToString(),
                                    OutputLog.LOG_TYPE.WARNING);
                            }
                        }
                        else
                        {
                            matchingDb = dom.EndpointWithId(endpointReg.IntermediaryGivenId);
                        }
                        if (matchingDb != null)
                        {
                            endpointReg.AttachToEndpointDB(matchingDb);
                        }
                    }
                }
                linkCascadedEndpoints();
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("INTERNAL ERROR in ApiRegistry.LinkEndpointsRegistryAndDB. Check the latest RegistryLinking log!", ex);
            }
            finally
            {
                OutputLog.CLOSE_LOG();
            }
        }
        /// <summary>
        /// Called after a database load: picks up the new registry entity and relinks by id.
        /// </summary>
        public void ProcessSoaBrowserDbLoad()
        {
            m_intermediaries = SoaBrowser.CurrentRegistryEntity.AllIntermediaries;
            m_SoaScapeRegistry = SoaBrowser.CurrentRegistryEntity;
            LinkEndpointsRegistryAndDB(false);
        }

        // Policies tract restictions about the endpoints - these are added/removed in the Soascape Reconciler
        // ApiRegistry collects all policies into a dictionary maintained by the service domain

        // Converted to a native static dictionary structure
        private string getPolicyTraceHeader(char sep, List<string> varNames = null)
        {
            System.Text.StringBuilder traceBlock = new System.Text.StringBuilder();
            traceBlock.Append("Service Domain" + sep);
            traceBlock.Append("Intermediary" + sep);
            traceBlock.Append("Endpoint Name" + sep);
            traceBlock.Append("ID" + sep);
            traceBlock.Append("Policy Mgr Path" + sep);
            traceBlock.Append("Enabled" + sep);
            traceBlock.Append("SOAP" + sep);
            traceBlock.Append("Version" + sep);
            traceBlock.Append("PolicyVersion" + sep);
            traceBlock.Append("Protected Endpoint" + sep);
            traceBlock.Append("Resolution Path" + sep);
            traceBlock.Append("SOURCEIP");
            if(varNames!=null)
            foreach (var varName in varNames) { traceBlock.Append(sep + varName); }
            return traceBlock.ToString();
        }
        /// <summary>
        /// Reads each endpoint's access policy and infers alternative routing from it; more than 10
        /// read failures leave PoliciesLoaded false unless the errors are ignored.
        /// </summary>
        public void LoadPolicies(SoaScapeAuth auth, bool trace, Func<int, string, bool> ShowProgress)
        {
            OutputLog.OPEN_LOG("policyLoad", (string)null, (string)null);
            ApiUseInfo.Layer7TraceRecorder traceRecorder = null;
            if (trace)
            {
                traceRecorder = new ApiUseInfo.Layer7TraceRecorder();
                OutputLog.OPEN_TRACE("policies");
                OutputLog.TRACE(ApiUseInfo.Layer7TraceRecorder.GetLayer7PolicyTraceHeader());
            }
            HasPolicyWarnings = false;
            HasUnrestricted = false;
            PolicyReadFailures = 0;
            try
            {
                // Rebuilt from scratch each time, so policies from an earlier load never mix in.
                SoaBrowser.PoliciesDictionary = new Dictionary<ServiceDomainEntity, List<EndpointPolicy>>();
                foreach (var dom in SoaBrowser.AllServiceDomains)
                {
                    string sdName = dom.Name;
                    OutputLog.LOG_TIME("Processing Service Domain: " + sdName, OutputLog.LOG_TYPE.ERROR);
                    // Throws if the domain has no entry; LoadEndpoints creates entries for domains
                    // with endpoints.
                    List<EndpointRegistry> eps = m_registryEndpointsDict[sdName];
                    List<EndpointPolicy> policies = new List<EndpointPolicy>(); // policies are getting generated 
                    SoaBrowser.PoliciesDictionary.Add(dom, policies);
                    int i = 0;
                    ShowProgress(eps.Count, "Loading Policies for '" + sdName + "'");
                    foreach (var intermediary in ManagedIntermediaries.FindAll(intr => intr.ServiceDomain == dom))
                    {
                        using (RegistryReader reader = new RegistryReader(auth))
                        {
                            List<string> policyFiles;
                            if (!reader.OpenForReading(intermediary, out policyFiles))
                            {
                                OutputLog.LOG_NOTIFY("Unable to read the policy files of the intermediary: " + intermediary.Name+"\r\nDO NOT save the database!");
                                continue;
                            }
                            foreach (var ep in eps.FindAll(e => e.Intermediary == intermediary))// only Policy might not overlap with Endpoint errors (soap, ...)
                            {
                                ShowProgress(i, null); i++;
                                EndpointPolicy epPol = new EndpointPolicy(ep, dom);
                                ApiUseInfo.EndpointAccessInfo policy = ep.LoadRestrictionsFromPolicy(reader, traceRecorder);
                                // An unreadable policy is only counted; the endpoint gets no
                                // EndpointPolicy.
                                if (policy == null) { PolicyReadFailures++; continue; }
                                if (trace) { OutputLog.TRACE(traceRecorder.TraceInfo); } // produces a long log, but allows to verify the processing
                                epPol.SetRestrictions(policy);
                                ep.AddAltRoutingFromPolicy(policy);
                                policies.Add(epPol);
                                
                                if (policy.HasRestrictions)
                                {
                                    OutputLog.LOG_TIME("++ ADDED: Policy for id " + ep.Intermediary.Name +": "+ ep.IntermediaryGivenId + "/" + ep.IntermediaryGivenName + " " + policy.Verbose());
                                }
                                else
                                {
                                    OutputLog.LOG_TYPE t = OutputLog.LOG_TYPE.VERBOSE;
                                    // Only an enabled endpoint without restrictions counts as
                                    // unrestricted and is logged as an error.
                                    if (ep.Enabled.Equals("true", StringComparison.OrdinalIgnoreCase))
                                    {
                                        t = OutputLog.LOG_TYPE.ERROR;
                                        HasUnrestricted = true;
                                    }
                                    OutputLog.LOG_TIME("-- ADDED without restrictions (Endpoint enabled=" + ep.Enabled + "): Policy for id " + ep.Intermediary.Name + ": " + ep.IntermediaryGivenId + "/" + ep.IntermediaryGivenName + " " + policy.RuleDef(),t);
                                }
                                if (policy.Warnings.Count > 0)
                                {
                                    OutputLog.LOG(" >> Policy processing warnings, " + ep.LongName + " >> "+ String.Join(", ",policy.Warnings ), OutputLog.LOG_TYPE.VERBOSE);
                                    HasPolicyWarnings = true;
                                }
                            }
                        }
                    }
                }
                if(PolicyReadFailures>0)
                {
                    OutputLog.LOG("Failed to read "+ PolicyReadFailures.ToString()+" policy files. Check the \"policyLoad\" file!", OutputLog.LOG_TYPE.WARNING);
                }
                // Fewer than 10 failures, e.g. 9, still count as loaded; 10 or more need
                // IgnorePolicyLoadErrors.
                if (PolicyReadFailures < 10 || IgnorePolicyLoadErrors)
                {
                    PoliciesLoaded = true;
                    SoaBrowser.IsRegistryLoaded = true;
                }
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("INTERNAL ERROR in ApiRegistry.LoadPolicies", ex);
            }
            finally
            {
                OutputLog.CLOSE_LOG();
                if (trace)
                {
                    // Writes the header again with the policy variables collected during the
                    // trace, so the variable columns are named.
                    OutputLog.TRACE(ApiUseInfo.Layer7TraceRecorder.GetLayer7PolicyTraceHeader(traceRecorder.PolicyVariables));
                    OutputLog.CLOSE_TRACE();
                }
            }
        }
        /// <summary>
        /// Turns the routing inferred from the loaded policies into gateway exceptions and
        /// protected endpoints; the flags report what changed.
        /// </summary>
        public void ProcessRoutingFromPolicies(out List<EndpointRegistry> unresolved, out List<Entity> suspects, out bool databaseSaveNeeded)  
        {
            unresolved = new List<EndpointRegistry>();
            suspects = new List<Entity>();
            databaseSaveNeeded = false;
            HasNewCorrectedEnabled = false;
            HasNewAmbiguousRouting = false;
            HasNewCorrectedProtectedUrls = false;
            RequiresDbSaveFromPolicies = false;
            // Log file name cannot be localized as it is loaded before SD!
            OutputLog.OPEN_LOG("policyInferred", (string)null, (string)null);
            try
            {
                foreach (var dom in SoaBrowser.AllServiceDomains)
                {
                    // get three dictionaries of addresses
                    // FromRoutingTable (but truncated for ProtectedEndpont)
                    // Previous AccessInfo.ResolutionPath
                    // Hosts of this gtw
                    Dictionary<IntermediaryEntity, Dictionary<string, Tuple<string, string, string, string, bool>>> specialRoutings = getSpecialsDictsForDomain(dom);
                    //IntermediaryEntity, Dictionary<string id, Tuple<int gatewayName,int originalId, string resolutionPath, string reason, bool markedSpecial>>
                    Dictionary<IntermediaryEntity, List<string>> gatewayAddresses = GetGatewayOwnAddresses(dom); // IntermediaryEntity, List<hosts>

                    OutputLog.LOG_TIME("Processing Service Domain: " + dom.Name, OutputLog.LOG_TYPE.ERROR);
                    List<EndpointRegistry> eps = EndpointsInDomain(dom);
                    List<IntermediaryEntity> listOfDomainIntermediaries = m_intermediaries.FindAll(i => i.ServiceDomain == dom && i.IsUsingRegistry());
                    foreach (var gtw in listOfDomainIntermediaries)
                    {
                        bool saveNeeded;
                        // Each gateway prepares its policy routing before any endpoint is checked,
                        // so per-endpoint updates start from a fresh state.
                        gtw.PreparePolicyRouting(out saveNeeded);
                        databaseSaveNeeded = databaseSaveNeeded || saveNeeded;
                    }
                    foreach (var ep in eps)
                    {
                        // Tag holds the endpoint's EndpointPolicy; an endpoint whose policy could
                        // not be read has none and is skipped.
                        EndpointPolicy epPol = (EndpointPolicy)ep.Tag; 
                        if (epPol != null && epPol.AccessInfo != null)
                        {
                            ApiUseInfo.EndpointAccessInfo epAccess = epPol.AccessInfo;
                            // Skip special nodes
                            // That should be part of a new method that does cross-check between intermediaries based on HTTP routing
                            if (epAccess.MultipleHttpRoutings != null && epAccess.MultipleHttpRoutings.Count > 0)
                            {
                                bool saveNeeded;
                                if (!ep.Intermediary.Exceptions.VerifyMultipleRoutings(ep, epAccess.MultipleHttpRoutings, out saveNeeded))
                                {
                                    unresolved.Add(ep);
                                    HasNewAmbiguousRouting=true;
                                    OutputLog.LOG("--Multiple http routings found for >> " + ep.LongName + "\r\n  " + String.Join("\r\n  ", epAccess.MultipleHttpRoutings), OutputLog.LOG_TYPE.WARNING);
                                }
                            }
                            else
                            {
                                // Inferred null when there is many HTTP routings
                                // Inffered as beginning of the resolution path
                                if (!epAccess.InferredProtectedEndpoint.Equals(ep.ProtectedEndpoint, StringComparison.OrdinalIgnoreCase))
                                {
                                    // The log line below runs after this call, so its "from" value
                                    // may already show the new protected endpoint.
                                    ep.SetProtectedEndpoint(epAccess.InferredProtectedEndpoint);
                                    ep.Intermediary.Exceptions.SetAddPolicyInferredRouting(ep, epAccess.InferredProtectedEndpoint);
                                    // An empty inferred endpoint is still applied, but the
                                    // endpoint is reported as suspect.
                                    if (String.IsNullOrWhiteSpace(epAccess.InferredProtectedEndpoint)) { suspects.Add(ep); }
                                    HasNewCorrectedProtectedUrls = true;
                                    OutputLog.LOG("--Changed 'ProtectedEndpoint' >> " + ep.LongName + "\r\n  from: " + ep.ProtectedEndpoint + "\r\n  to: " + epAccess.InferredProtectedEndpoint, OutputLog.LOG_TYPE.WARNING);
                                    databaseSaveNeeded = true;
                                }
                            }
                        }
                    }
                    foreach (var gtw in listOfDomainIntermediaries)
                    {
                        bool saveNeeded;
                        string warnings;
                        // Runs after all endpoints of the domain are processed, so the gateway
                        // sees every inferred routing at once.
                        gtw.Exceptions.ProcessPolicyInferred(out saveNeeded, out warnings );
                        databaseSaveNeeded = databaseSaveNeeded || saveNeeded;
                        if (!String.IsNullOrEmpty(warnings))
                        {
                            HasPolicyWarnings = true;
                            OutputLog.LOG(">>Gateway " + gtw.Name + ": " + warnings, OutputLog.LOG_TYPE.WARNING); 
                        }
                    }
                }
                // Appended, not replaced, so earlier unresolved routings stay until
                // SetUnresolvedRoutings or the next PrepareForLoad.
                UnresolvedRoutings.AddRange(unresolved);
                RequiresDbSaveFromPolicies |= databaseSaveNeeded;

            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("INTERNAL ERROR in ApiRegistry.ProcessInferredFromPolicies", ex);
            }
            finally
            {
                OutputLog.CLOSE_LOG(); 
            }
        }
        public void MergeEndpoints(bool useResolutionPath = false)  
        {
            OutputLog.OPEN_LOG("Merge", (string)null, (string)null);
            HasMergeWarnings = false;
            // create endpoints that exit in the database, but were deleted in the registry
            foreach (var dom in SoaBrowser.AllServiceDomains)
            {
                dom.Reconciler.RetrieveAllDbEndpoints();
            }
            foreach (var dom in SoaBrowser.AllServiceDomains)
            {
                RegistryReconciler reconciler = dom.Reconciler;
                bool allWell = reconciler.Merge(EndpointsInDomain(dom), useResolutionPath);
                reconciler.AddEndpointsToDelete(dom.DuplicatedEndpoints);
                HasMergeWarnings |= !allWell;
            }
            // Whitelist policies are merged after all endpoints, since policy processing depends
            // on the merged endpoints.
            MergeWhitelistPolicies();
            OutputLog.CLOSE_LOG();
        }
        public void MergeWhitelistPolicies()
        {
            foreach (var dom in SoaBrowser.AllServiceDomains)
            {
                MergePoliciesInDomain(dom);
            }
        }
        // A white list is created for each domain from the special consumers and all se intermediary hosts that are 
        // running SoaScape.
        //   In a generic soa domain we would place listener (up) to all servers nad the white
        // lust would contain only the Soam appllications.
        //   When a soa application falls, the rule would generate warning to the Soascape application
        //   This is our demilitarized zone that incoudes all Soascapte instances
        // Infrastrucutre certificates are stored per intermediary
        public void MergePoliciesInDomain(ServiceDomainEntity dom)
        {
            string sdName = dom.Name;
            List<HostEntity> hostsInDomain = dom.Hosts; // hosts as registered in the SDs
            List<EndpointPolicy> policies;
            if (!SoaBrowser.PoliciesDictionary.TryGetValue(dom, out policies))
            {
                policies = new List<EndpointPolicy>();
                SoaBrowser.PoliciesDictionary.Add(dom, policies);
            }
            OutputLog.LOG_TIME("MERGE POLICIES: Processing Service Domain: " + sdName, OutputLog.LOG_TYPE.VERBOSE);

            List<string> policyAddrsToIgnore = buildPolicyAddrsToIgnore(dom);
            List<string> policyCertsToIgnore = buildPolicyCertsToIgnore(dom);
            foreach (ApplEntity app in dom.DeployedRealApplications)
            {
                app.RebuildApiUseArgs();
            }
            foreach (var ep in policies)
            {
                // Duplicate addresses are removed here; the list stored in PolicyAddrsToIgnore
                // keeps them.
                ep.ProcessRestrictions(policyAddrsToIgnore.Distinct().ToList(),  policyCertsToIgnore);
            }
        }
        private List<string> infraIpAddressesInDomain(ServiceDomainEntity dom)
        {
            List<string> ips = new List<string>();
            foreach (var i in SoaBrowser.AllIntermediaries)
            {
                // A host with a null address list throws here.
                if (i.ServiceDomain == dom && i.Host != null) // non-empty address list must exist
                {

                    foreach (var addr in i.Host.Addresses)
                    {
                        if (!addr.IsDnsName)
                        {
                            ips.Add(addr.ToString());
                        }
                    }
                }
            }
            return ips;
        }

        // List of domains addresses and special ip (known) + ip entered in SpecialConusmers
        private List<string> buildPolicyAddrsToIgnore(ServiceDomainEntity dom)
        {
            List<string> policyAddrsToIgnore = GetSpecialConsumerIpAddrs(dom);
            List<string> ignoreToAdd = infraIpAddressesInDomain(dom);
            policyAddrsToIgnore.AddRange(ignoreToAdd);
            PolicyAddrsToIgnore[dom] = policyAddrsToIgnore;
            return policyAddrsToIgnore;
        }
        private List<string> buildPolicyCertsToIgnore(ServiceDomainEntity dom)
        {
            List<string> policyCertsToIgnore = GetInfraCertifcates(dom);
            return policyCertsToIgnore;
        }

        // Used to overwrite old incorrect routings from previous versions that do not have Resolution path defined!
        private void clearAllPolicySources(ServiceDomainEntity dom)
        {
            foreach (LinkEntity l in SoaBrowser.AllRuntimeLinks.FindAll(l => l.ConsumedEndpoint.ServiceDomain == dom))
            {
                l.RemoveSources(SourcePolicy.ApiGateway_AssertAccessOK);
            }
        }
        // Process these token encounterd in client restrictions
        // 1. Match only the clients who use this endpoit
        //  1a. AssertionError on anything else?
        //  1b. Listener???
        // 2. Match all captured consumers and non-consmers
        // 3. SpecialConsumers should add unknown apps -  These are not actually consuming apps

        // -- Unrestricted Apps will get the consumers
        public void ResolveWhitelistPolicies(ServiceDomainEntity dom)
        {
            OutputLog.LOG_TIME("* SERVICE DOMAIN " + dom.Name, OutputLog.LOG_TYPE.ERROR);
            // Earlier policy commands are purged so running again does not queue the same uses
            // twice.
            dom.Reconciler.PurgePolicyCommands();
            foreach (var eporec in SoaBrowser.PoliciesDictionary[dom])
            {
                if (eporec.Endpoint != null && eporec.Endpoint.IsAttached)
                {
                    foreach (var namedApp in eporec.UnregisteredUse)
                    {
                        ApplEntity app = namedApp.Application;
                        // An application set to ignore this endpoint gets no new use.
                        if (!app.CheckIsIgnoringConsume(eporec.Endpoint))   // Exception for passwordmanager for encrypted endpoints
                        {
                            dom.Reconciler.AddNewUse(eporec.Endpoint, app, namedApp.PolicySource);
                        }
                    }
                    foreach (LinkEntity use in eporec.DeletedUse)
                    {
                        dom.Reconciler.AddDeletedUse(eporec.Endpoint, use);
                    }
                }
                else
                {
                    OutputLog.LOG("   Not yet in the SoaScape database: " + (eporec.Endpoint?.VerboseName ?? eporec.Name), OutputLog.LOG_TYPE.VERBOSE);
                }
            }

        }
        // Reurns a missmach if migts be deleted from reconciled methods
        public Dictionary<ApplEntity,List<Tuple<string,string,string>>> VerifyMultipleDeployments(ServiceDomainEntity dom, out string errors)
        {
            Dictionary<ApplEntity, List<Tuple<string, string, string>>> missMatch = new Dictionary<ApplEntity, List<Tuple<string, string, string>>>();
            errors = "";
            foreach (var host in SoaBrowser.GetHostsFor(dom).FindAll(h => h.Applications.Count > 1))
            {
                foreach (var app in host.Applications)
                {
                    List<Tuple<string, string, string>> consumes = app.GetIgnoredConsumes();
                    List<Tuple<string, string, string>> missMatchList= new List<Tuple<string, string, string>>();
                    foreach (var tpl in consumes)
                    {
                        string reason;
                        EndpointEntity ep = EndpointEntity.GetEndpointFromTuple(tpl, EndpointsInDomain(dom), out reason); // Search by mapped path

                        if (ep == null)
                        {
                            // It can be:
                            //  1. application still using the endpoint
                            //  2. the protected endpoint policy chnaged and this endpon was marked special and removed
                            //  In the first case this situation should be repaired before using the reconciler (by restarting gtw and re-runing the scan)
                            missMatchList.Add(tpl); // This consumption is no longer valid
                            string message = ">>> Appl: " + app.VerboseNameInDomainExtended + " >> Endpoint " + tpl.Item3 + "(" + tpl.Item2 + ") of " + tpl.Item1 
                                + " not found >>" + (String.IsNullOrWhiteSpace(reason) ? "probably deleted." :  reason) ;
                            errors += message + "\r\n";
                            OutputLog.LOG("APPLICATION CO-HOSTING: " + message, OutputLog.LOG_TYPE.WARNING);
                        }
                        else if (!(ep.Policy != null && ep.Policy.AccessInfo != null && EndpointPolicy.MatchAlgorithm(ep.Policy.AccessInfo, app)))
                        {
                            // Endpoint exists but appliation is not allowed to access it
                            missMatchList.Add(tpl);
                            string message = ">>> Appl: " + app.VerboseNameInDomainExtended + " >> Endpoint " + tpl.Item3 + "(" + tpl.Item2 + ") of " + tpl.Item1 + " Access withdrawn due policy changes.";
                            errors += message + "\r\n";
                            OutputLog.LOG("Excluded consuming relationship: " + message, OutputLog.LOG_TYPE.WARNING);
                        }
                    }
                    // only if there is some...
                    if (missMatchList.Count > 0 ) { missMatch.Add(app, missMatchList); }
                }
            }
            return missMatch;
        }
        public string GetMonitorDirectoryName(IntermediaryEntity intermediary)
        {
            XmlDocument xmlDoc = intermediary.XmlDefinition;
            if (xmlDoc == null || xmlDoc.DocumentElement == null) { return ""; }
            // Reads the first child of the document element; a definition without children throws.
            XmlNode node = xmlDoc.DocumentElement.ChildNodes[0].SelectSingleNode("directoryName");
            return node == null ? "" : node.InnerText;
        }
        public string SetMonitorDirectoryName(IntermediaryEntity intermediary, string newDirName)
        {
            // Unlike the getter there is no null check; a missing definition or node throws.
            XmlNode node = intermediary.XmlDefinition.DocumentElement.ChildNodes[0].SelectSingleNode("directoryName");
            node.InnerText = newDirName;
            return node.InnerText;
        }
        // Gets the dictionary of IDs per Service Domain
        public Dictionary<string, List<IntermediaryEntity>> GetSpecialEndpointIds(ServiceDomainEntity dom)
        {
            // Built lazily and cleared by any special endpoint change; throws for a domain with no
            // registry gateway.
            if (m_specialEndpoints == null) { rebuildSpecialEndpointsLists(); } // cached list
            return m_specialEndpoints[dom];
        }
        // Dictionary key is gateway ID, value is list of gateways approving only for DNS/host addr
        private void rebuildSpecialEndpointsLists()
        {
            m_specialEndpoints = new Dictionary<ServiceDomainEntity, Dictionary<string, List<IntermediaryEntity>>>();
            int nullIndex = 0;
            foreach(var intr in m_intermediaries)
            {
                // "no_intermediary" holds external endpoints and never has specials.
                if (!intr.Name.Equals("no_intermediary") && intr.IsUsingRegistry())
                {
                    ServiceDomainEntity dom = intr.ServiceDomain;
                    if (!m_specialEndpoints.ContainsKey(dom))
                    {
                        m_specialEndpoints.Add(dom, new Dictionary<string, List<IntermediaryEntity>>());
                    }
                    Dictionary<string, List<IntermediaryEntity>> specIdsInDom = m_specialEndpoints[dom];
                    // Forces each gateway to rebuild its tuples from the XML before grouping.
                    intr.InvalidateSpecialEndpoints();
                    foreach (var sp in intr.GetSpecialEndpointTuples())
                    {
                        string id = String.IsNullOrWhiteSpace(sp.Item3) ? (">>MISSING-" + (nullIndex++).ToString()) : sp.Item3;
                        List<IntermediaryEntity> gtws;
                        if (specIdsInDom.TryGetValue(id, out gtws))
                        {
                            gtws.Add(intr); // Add the enabler gateway
                        }
                        else
                        {
                            specIdsInDom.Add(id, new List<IntermediaryEntity>() { intr });
                        }
                    }
                }
            }
        }
        // Tuple<string dirName, string addr>
        public List<Tuple<string, string>> GetSpecialConsumerTuples(ServiceDomainEntity dom)
        {
            List<Tuple<string, string>> consumerIds = new List<Tuple<string, string>>();
            foreach (var intr in SoaBrowser.GetIntermediariesFor(dom))
            {
                if (intr.IsUsingRegistry())
                {
                    consumerIds.AddRange(intr.GetSpecialConsumerTuples());
                }
            }
            return consumerIds;
        }
        public List<string> GetInfraCertifcates(ServiceDomainEntity dom)
        {
            return dom.GetAllInfraCertsStr();
        }
        public List<string> GetSpecialConsumerIpAddrs(ServiceDomainEntity dom)
        {
            List<string> policyAddrsToIgnore = new List<string>();
            foreach (var i in m_intermediaries)
            {
                                    // "no_intermediary" is misused to collect all external endpoints
                if (i.ServiceDomain == dom && !i.Name.Equals("no_intermediary") && i.IsUsingRegistry() /* has proper gateway and certs*/)
                {
                    Dictionary<string, string> dicIpAddrToIntermName = i.GetSpecialConsumerIpAddrs();
                    policyAddrsToIgnore.AddRange(dicIpAddrToIntermName.Keys);
                }
            }
            return policyAddrsToIgnore;
        }
        
        private void resetSpecialEndpoints(IntermediaryEntity intermediary)
        {
            intermediary.InvalidateSpecialEndpoints();
            m_specialEndpoints = null;
        }
        // 20201108 6. Reconciler: Support for discrepancies due to negative special ep
        public bool RemoveSpecialEndpoint(IntermediaryEntity intermediary, string epId)
        {
            // Both the gateway's cache and the per-domain cache are cleared before the XML
            // changes, so the next read rebuilds them.
            resetSpecialEndpoints(intermediary);
            return removeSpecialNode(intermediary, "ignoredEndpoints", "endpoint", epId);
        }
        public bool ModifySpecialEndpointReason(IntermediaryEntity intermediary, string epId, string ratio)
        {
            return modifySpecialNodeAttribute(intermediary, "ignoredEndpoints", "endpoint", epId,new Tuple<string,string>("reason",ratio));
        }
        public bool AddSpecialEndpoint(IntermediaryEntity intermediary, EndpointEntity ep, string ratio, bool auto = false)
        {
            resetSpecialEndpoints(intermediary);
            // lis of lists of Tuples<string,string> conatining tags-values
            return addSpecialNode(intermediary, "ignoredEndpoints", "endpoint", ep.IntermediaryGivenId, 
                new List<Tuple<string, string>>()
                {
                    new Tuple<string, string>("reason",ratio),
                     new Tuple<string, string>("resolutionPath",ep.ResolutionPath),
                     new Tuple<string, string>("auto",auto.ToString()),
                     new Tuple<string, string>("date",DateTime.Today.ToShortDateString()),
                });
        }
        public bool RemoveSpecialConsumer(IntermediaryEntity intermediary, string addr)
        {
            intermediary.ResetSpecialConsumers();
            return removeSpecialNode(intermediary, "ignoredConsumers", "consumer", addr);
        }
        /// <summary>
        /// Removing then re-adding replaces the reason; if the add fails the consumer stays
        /// removed.
        /// </summary>
        public bool ModifySpecialConsumerReason(IntermediaryEntity intermediary, string addr, string ratio)
        {
            bool sucess  = removeSpecialNode(intermediary, "ignoredConsumers", "consumer", addr);
            if(!sucess) { return false; }
            return addSpecialNode(intermediary, "ignoredConsumers", "consumer", addr, ratio);
        }

        // Do not rate the ip addresses in this form...
        public bool AddSpecialConsumer(IntermediaryEntity intermediary, AddressEntity addr, string ratio)
        {
            intermediary.ResetSpecialConsumers();
            return addSpecialNode(intermediary, "ignoredConsumers", "consumer", addr.Address, ratio);
        }

        // Since we require ratio here add a single consumer, hostAddr
        public bool AddSpecialConsumer(IntermediaryEntity intermediary, HostEntity host, string ratio)
        {
            bool sucess = true;
            intermediary.ResetSpecialConsumers();
            foreach ( var hostAddr in host.Addresses)
            {
                // Every address is tried even after a failure; the result is false if any add
                // failed.
                sucess &= addSpecialNode(intermediary, "ignoredConsumers", "consumer", hostAddr.Address, ratio);
            }
            return sucess;
        }
        // delete the endpoint from the XML registered Excceptions
        private bool removeSpecialNode(IntermediaryEntity intermediary, string key1, string key2, string value)
        {
            try
            {
                XmlNode intermediarySpecial = intermediary.XmlDefinition.DocumentElement.ChildNodes[0].SelectSingleNode(key1);
                // Only the first node with a matching id is removed; no match throws and returns
                // false after logging.
                foreach (XmlNode node in intermediarySpecial.SelectNodes(key2))
                {
                    XmlNode id = node.SelectSingleNode("id");
                    if (id.InnerText.Equals(value))
                    {
                        intermediarySpecial.RemoveChild(node);
                        return true;
                    }
                }
                throw new Exception("Unknown node! ");
            }
            catch (Exception ex)
            {
                // The error text is kept on the gateway as LastError for the caller to show.
                intermediary.LastError = OutputLog.PROCESS_EXCEPTION("Error removing " + key1 + "/" + key2 + "/" + value, ex, false);
                return false;
            }
        }
        private bool modifySpecialNodeAttribute(IntermediaryEntity intermediary, string key1, string key2, string id, Tuple<string,string> attribute)
        {
            try
            {
                XmlDocument xmlDoc = intermediary.XmlDefinition;
                XmlNode intermediarySpecial = xmlDoc.DocumentElement.ChildNodes[0].SelectSingleNode(key1);
                foreach (XmlNode node in intermediarySpecial.SelectNodes(key2))
                {
                    XmlNode _id = node.SelectSingleNode("id");
                    if (_id.InnerText.Equals(id))
                    {
                        // The attribute is created when missing, so a reason can be set on an
                        // entry that had none.
                        var attr = node.Attributes[attribute.Item1];
                        if(attr == null)
                        {
                            // To create a new atttribute use an instance of owner document.
                            attr = xmlDoc.CreateAttribute(attribute.Item1);
                            //add the attr to the node
                            node.Attributes.Append(attr);
                        }
                        attr.Value = attribute.Item2;
                        return true;
                    }
                }
                throw new Exception("Unknown node! ");
            }
            catch (Exception ex)
            {
                intermediary.LastError = OutputLog.PROCESS_EXCEPTION("Error removing " + key1 + "/" + key2 + "/" + id, ex, false);
                return false;
            }
        }
        // Specials file:
        // <intermediary>
        //   <ignorePolicyForInternalProxies>true</ignorePolicyForInternalProxies>
        //   <newTranslationInferred>false</newTranslationInferred>
        //   <specialEndpoints>
        //      <endpoint><id></id><reason>xyz</reason></endpoint>
        //    </specialEndpoints>
        //    <specialConsumers>
        //      <consumer><id></id></endpoint>
        //   </specialConsumers>
        //  </intermediary>
        //---------
        // Revised methods (permits attribute creation)
        private bool addSpecialNode(IntermediaryEntity intermediary, string key1, string key2, string value, string reason)
        {
            try
            {
                XmlDocument xmlDoc = intermediary.XmlDefinition;
                XmlNode intermDef = xmlDoc.DocumentElement.ChildNodes[0];
                XmlNode intermediarySpecial = intermDef.SelectSingleNode(key1);
                // Verify unique ID
                foreach (XmlNode node in intermediarySpecial.SelectNodes(key2))
                {
                    XmlNode id = node.SelectSingleNode("id");
                    if (id.InnerText.Equals(value))
                    {
                        // Refuses a duplicate id so each value is listed at most once.
                        throw new Exception("Node already on the list of 'Specials'! ");
                    }
                }
                // To create a new element use an instance of owner document.
                XmlElement newElement = xmlDoc.CreateElement(key2);
                XmlNode idNode = xmlDoc.CreateElement("id");  // must be element, it will autamtically synch with  idNode.InnerText
                idNode.InnerText=value;

                // To create a new atttribute use an instance of owner document.
                XmlAttribute idAttr = xmlDoc.CreateAttribute("reason");
                idAttr.Value = reason;  // Append as last attribute
                //add the attr to the node
                newElement.Attributes.Append(idAttr);
                newElement.AppendChild(idNode);
                intermediarySpecial.AppendChild(newElement);
                return true;
            }
            catch (Exception ex)
            {
                intermediary.LastError = OutputLog.PROCESS_EXCEPTION("Error adding " + key1 + "/" + key2 + "/" + value, ex, false);
                return false;
            }
        }
        // Revised methods (permits attribute creation)
        private bool addSpecialNode(IntermediaryEntity intermediary, string key1, string key2, string value, List<Tuple<string, string>> attributes)
        {
            try
            {
                XmlDocument xmlDoc = intermediary.XmlDefinition;
                XmlNode intermDef = xmlDoc.DocumentElement.ChildNodes[0];
                XmlNode intermediarySpecial = intermDef.SelectSingleNode(key1);
                // Verify unique ID
                foreach (XmlNode node in intermediarySpecial.SelectNodes(key2))
                {
                    XmlNode id = node.SelectSingleNode("id");
                    if (id.InnerText.Equals(value))
                    {
                        throw new Exception("Node already on the list of 'Specials'! ");
                    }
                }
                // To create a new element use an instance of owner document.
                XmlElement newElement = xmlDoc.CreateElement(key2);
                XmlNode idNode = xmlDoc.CreateElement("id");  // must be element, it will autamtically synch with  idNode.InnerText
                idNode.InnerText = value;
                foreach (var attr in attributes)
                {
                    // To create a new atttribute use an instance of owner document.
                    XmlAttribute idAttr = xmlDoc.CreateAttribute(attr.Item1);
                    idAttr.Value = attr.Item2;  // Append as last attribute
                    //add the attr to the node
                    newElement.Attributes.Append(idAttr);
                }
                newElement.AppendChild(idNode);
                intermediarySpecial.AppendChild(newElement);
                return true;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Error adding Special Node " + key1 + "/" + key2 + "/" + value, ex);
                return false;
            }
        }

        // This must be done after merge, since values are incomplete before new endpionts added
        // This is called after a merge has adeed new endpoints
        // This method might be excecuted after each and say if GTWay A points to gateawy B
        // Endpotin info is collected from links since tahdse have unresolved endpoints
        private void linkCascadedEndpoints()
        {
            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
            {
                OutputLog.LOG_TIME("Processing cascaded endpoints of '" + dom.Name+"'", OutputLog.LOG_TYPE.VERBOSE );
                List<IntermediaryEntity> listOfDomainIntermediaries = m_intermediaries.FindAll(i => i.ServiceDomain == dom && i.IsUsingRegistry());
                // Cascading needs at least two gateways in the domain using the registry; with one
                // there is nothing to link.
                if (listOfDomainIntermediaries.Count > 1) // Agtein, more than one gateway processes cascaded endpoints;-)
                {
                    List<EndpointRegistry> endpoints = EndpointsInDomain(dom);
                    // Addresses are used to caovert a "Protected" endpotind to a EndpointRegistry
                    Dictionary<IntermediaryEntity, List<IntermediaryEntity>> otherGateways = new Dictionary<IntermediaryEntity, List<IntermediaryEntity>>();
                    Dictionary<IntermediaryEntity, List<EndpointEntity>> endpointsPerGateway = new Dictionary<IntermediaryEntity, List<EndpointEntity>>();
                    // Get a list of IP addresses per gateway for the domain (we compare then with the prefix of policy[gwyProt]->gatewayLogical)
                    Dictionary<IntermediaryEntity, List<string>> gatewayAddresses = new Dictionary<IntermediaryEntity, List<string>>();
                    // reverse: collect all address to match
                    Dictionary<string, IntermediaryEntity> gatewayIpAddressDict = new Dictionary<string, IntermediaryEntity>();
                    foreach (var intermediary in listOfDomainIntermediaries)
                    {
                        otherGateways.Add(intermediary, listOfDomainIntermediaries.FindAll(i=>i != intermediary));
                        endpointsPerGateway.Add(intermediary, new List<EndpointEntity>());
                        // Build list of all hosts, whether DNS or IP address (e.g. hosts are aliased, not used here)
                        List<string> gatewayOwnAddrs = intermediary.Host == null || intermediary.Host.Addresses == null ? new List<string>() :            // host to list of address strings
                                             intermediary.Host.Addresses.ConvertAll<string>(a => a.Address.ToLower()).Distinct().ToList<string>() ;
                        gatewayAddresses.Add(intermediary, gatewayOwnAddrs);
                        foreach (var ownAddr in gatewayOwnAddrs)
                        {
                            // Throws on an address shared by two gateways of the domain; the
                            // exception is caught and logged by LinkEndpointsRegistryAndDB.
                            gatewayIpAddressDict.Add(ownAddr, intermediary); // Select here for gateways we have host data
                        }
                    }
                    // This dictionary ensures that an endpoint is asigned host reference
                    // Skip all hosts instead of 'ok'
                    List<string> allGatewayHosts = new List<string>();
                    foreach (var hostAddrs in gatewayAddresses)
                    {
                        allGatewayHosts.AddRange(  hostAddrs.Value);
                    }
                    allGatewayHosts = allGatewayHosts.Distinct().ToList<string>();
                    //  Prepare the list of tuples from eps for this domain
                    Dictionary<string, List<EndpointEntity>> gatewayCascadedEps = new Dictionary<string, List<EndpointEntity>>();
                    foreach (var gtw in allGatewayHosts)
                    {
                        gatewayCascadedEps.Add(gtw, new List<EndpointEntity>()); // must be GatewayAddresses
                    }
                    // get a list of endpoints per gateway for the domain
                    foreach (var ep in endpoints) // Registered endpoints
                    {
                        endpointsPerGateway[ep.Intermediary].Add(ep); // Only the endpoints given by the gateway to verify gateway name
                        // Lower-cased to match the lower-cased gateway addresses used as keys.
                        string protectedGatewayAddr = ep.HostReference.ToLower(); // From registry
                        List<EndpointEntity> epsByHost; // list of eps refering the same host
                        // Only endpoints whose host is a gateway of this domain are cascaded and
                        // flagged as gateway endpoints.
                        if (gatewayCascadedEps.TryGetValue(protectedGatewayAddr, out epsByHost ))
                        {
                            epsByHost.Add(ep);
                            ep.IsGatewayEndpoint = true;
                            if (ep.AttachedEndpointDB != null)
                            {
                                ep.AttachedEndpointDB.IsGatewayEndpoint = true;
                            }
                        }
                    }
                    // Verify that host is known by a Gateway and mark/cascade endpoints by what gateway they go through
                    foreach (var keyValTpl in gatewayCascadedEps)
                    {
                        string protectedGatewayAddr = keyValTpl.Key;
                        // Every key of gatewayCascadedEps comes from some gateway's own address
                        // list, so this lookup always finds an entry.
                        IntermediaryEntity epIntermediary = gatewayIpAddressDict[protectedGatewayAddr];
                        List<EndpointEntity> matching = keyValTpl.Value;
                        foreach (var ep in matching)
                        {
                            OutputLog.LOG("Cascaded " + ep.VerboseName + "(" + ep.IntermediaryGivenId + ") host reference: " + ep.HostReference);
                            // Item2 is the own resoution path truncated to the length of Protected endpoint (since ep can be shorter the protected)
                            string truncatedEpResolutionPath = ep.CleanProtectedEndpointButHost ; // Since host can match the cert name 
                            int cleanLengthPlus2 = truncatedEpResolutionPath.Length + 2;
                            // True when the protected endpoint continues with a "${" variable
                            // right after its clean part, e.g. clean "/api/x" (6 chars) and
                            // protected "/api/x${p}" (at least 8 chars, chars 6-7 are "${"); only
                            // then may a shorter own path match a longer path on the other
                            // gateway.
                            bool isPolicyRoutingVariedWithPath = ep.ProtectedEndpointButHost.Length >= cleanLengthPlus2 && ep.ProtectedEndpointButHost.Substring(truncatedEpResolutionPath.Length, 2).Equals("${")   ;

                            // Same-gateway routing is only logged; matching still goes on, since
                            // one gateway may route to another of its own endpoints.
                            if (ep.Intermediary == epIntermediary)
                            {
                                // This is an endpint to the same gateway
                                // It can route to different endpoint under the same gateway, first part identifies it
                                //  then additional protection protocols are applied.
                                OutputLog.LOG("  -?Endpoint '" + ep.InfrastructureDisplayName + "' prot. endpt: " + ep.ProtectedEndpoint + " routes to the same gateway!");

                            }

                            // This part of this ep's routing is shorter than that from another endpoint under this gateway:
                            // find if another ep with host has the same route (truncated->length) and verify this is a encryption constructed endpoint
                            // Keep list of all matches, if multiple excatly match 
                            // 1. Select min charcter diff (because the same gatway can handle multiple inner endpointss
                            // 2. None exactly match and more than 1 and gateway is not this one ->report error
                            // 3. Link to the prefix, abd to the gateway address, all inner endpoints are marked as gateway
                            List<string> otherGatewayEp = endpointsPerGateway[epIntermediary].ConvertAll<string>(e => e.ResolutionPath);
                            List<EndpointEntity> epOnOtherGateway = new List<EndpointEntity>();
                            foreach (var otherEp in endpointsPerGateway[epIntermediary] )
                            {
                                // The endpoint itself is skipped so a same-gateway cascade cannot
                                // link it to itself.
                                if (otherEp != ep) // skip only on the same gateway to handle cascaded different endpoints on same gateway - then select the min diff
                                {
                                    // A resolution path ending in '*' is a wildcard: a longer
                                    // protected path may match it by prefix alone.
                                    bool isVariabilitySpotted = (otherEp.ResolutionPath.Last()=='*');
                                    bool pointMatch = false;
                                    // Equal lengths need an exact, case-insensitive match; that
                                    // match wins at once and ends the search.
                                    if (truncatedEpResolutionPath.Length == otherEp.CleanResolutionPath.Length)
                                    {
                                        pointMatch = truncatedEpResolutionPath.Equals(otherEp.CleanResolutionPath, StringComparison.OrdinalIgnoreCase);
                                    }
                                    else if (truncatedEpResolutionPath.Length >= otherEp.CleanResolutionPath.Length) // longer one routing
                                    {
                                        if (isVariabilitySpotted) // variabilty is Equalitu comparison to an easrlyer selected routing - wildcard specifyinf the rest of arbitraty length
                                        {
                                            if (truncatedEpResolutionPath.StartsWith(otherEp.CleanResolutionPath, StringComparison.OrdinalIgnoreCase))
                                                epOnOtherGateway.Add(otherEp);
                                        }
                                    }
                                    else // shrater one covering more variations in routing of the longer, therefore verify the end to be the variabilitySpotted
                                    {
                                        if (isPolicyRoutingVariedWithPath)
                                        {
                                            if (otherEp.CleanResolutionPath.StartsWith(truncatedEpResolutionPath, StringComparison.OrdinalIgnoreCase))
                                                epOnOtherGateway.Add(otherEp);
                                        }
                                    }
                                    if (pointMatch)
                                    {
                                        OutputLog.LOG("  ++Protected endpoint: " + truncatedEpResolutionPath + " -> Other Endpoint res. path: " + otherEp.ResolutionPath);
                                        ep.SetCascadedTo(otherEp); // null if there is no atachedendpoitn registry ver...
                                        break;
                                    }
                                }
                            } // foreach endpoint on other gateway
                            // After all endpoints have been examined
                            // Select the one with min diff. but moare than one
                            if (ep.CascadedTo == null)
                            {
                                if (epOnOtherGateway.Count == 1)
                                {
                                    var cascadedEp = epOnOtherGateway[0];
                                    OutputLog.LOG("  ++Protected endpoint: " + truncatedEpResolutionPath + " -> Other Endpoint (VARIABLE MATCH) res. path: " + cascadedEp.ResolutionPath);
                                    ep.SetCascadedTo(cascadedEp);
                                }
                                else // none math fully or mutiple math
                                {
                                    // can be protect=1vpccert ep=gtw host=1vpc
                                    // cannot be ep=gtw host=1vpccert
                                    string msg = ep.Parent != null && ep.Parent.Infrastructure ? "  -? INFRASTRUCTURE Endpoint cascaded, " : "  -- Endpoint cascaded, ";
                                    msg += "protected Endpoint: "+ ep.ProtectedEndpoint + " Other intermediary: "+ epIntermediary.Name;
                                    if (epOnOtherGateway.Count == 0)
                                    {
                                        // Placeholder registry endpoint with an empty folder, so
                                        // the cascade still names the gateway it goes through.
                                        ep.SetCascadedTo(new EndpointRegistry("", epIntermediary, true)); // Ref to the external gateway to be added
                                        OutputLog.LOG(msg+". No matching routing" , OutputLog.LOG_TYPE.ERROR);
                                    }
                                    else  // Multiple matches
                                    {
                                        // Select the best fitting endpoint
                                        OutputLog.LOG(msg+". Multiple routings", OutputLog.LOG_TYPE.ERROR);
                                        // Holds the index of the first differing character per
                                        // candidate; the largest index is the longest shared
                                        // prefix, and IndexOf keeps the first candidate on a tie.
                                        List<int> firstDiffIndex = new List<int>(new int[epOnOtherGateway.Count]);
                                        for (int i = 0; i < epOnOtherGateway.Count; i++)
                                        {
                                            var otherEp = epOnOtherGateway[i];
                                            firstDiffIndex[i] = UtilString.GetFirstDiffIndex(truncatedEpResolutionPath, otherEp.CleanResolutionPath );  // Make subsequent call faster
                                            OutputLog.LOG("    ? ->" + otherEp.VerboseName2 + "(" + otherEp.IntermediaryGivenId+")", OutputLog.LOG_TYPE.ERROR);
                                        }
                                        int maxIndex = firstDiffIndex.IndexOf(firstDiffIndex.Max());

                                        OutputLog.LOG("         ++Protected endpoint: " + truncatedEpResolutionPath + " -> Other Endpoint res. path: " + epOnOtherGateway[maxIndex].ResolutionPath);
                                        ep.SetCascadedTo(epOnOtherGateway[maxIndex]);
                                    }
                                }
                            }
                        } // For all EPs on the same gateway
                    } // for every gateway 
                    // Runs after all registry cascades are set, so the database side can mirror
                    // them; a target not attached to a database endpoint leaves the database link
                    // unset.
                    foreach (var linkedDB in SoaBrowser.AllMediatedEndpointsDB)
                    {
                        if (linkedDB.IsAttached && linkedDB.AttachedEndpointRegistry.CascadedTo != null)
                        {
                            EndpointRegistry regEp = (EndpointRegistry) linkedDB.AttachedEndpointRegistry.CascadedTo;
                            if (regEp.IsAttached)
                            {
                                linkedDB.SetCascadedTo(regEp.AttachedEndpointDB);
                            }
                        }
                    }
                }
            }
            OutputLog.LOG_TIME("Processing cascaded completed.", OutputLog.LOG_TYPE.VERBOSE);
        }
        
        public void SetUnresolvedRoutings(List<EndpointRegistry> unresolvedRoutings)
        {
            // Copies the list so later changes to the caller's list do not affect this registry.
            UnresolvedRoutings = unresolvedRoutings.ToList();
        }

    }
}
