using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaGui;
using ApiUseInfo;
using Reconciler;

namespace SoaScapeLib
{
    /// <summary>
    /// The invocations of one endpoint by one invoker address found in a gateway log. A Summary
    /// row of the log database covers a whole import (first and last invocation); an Aggregated
    /// row covers one aggregation interval of it (IntervalStart). The endpoint is identified in
    /// the log by the id the intermediary gives it and its resolution path.
    /// </summary>
    public class ServiceConsumeRecord
    {
        private const string c_timeFormat = "yyyy-MM-ddTHH:mm:ss.fff";

        public EndpointDB Endpoint { get; set; }
        public string EndpointId { get; set; }
        public string EndpointName { get; set; }
        public string ResolutionPath { get; set; }
        public string InvokerAddress { get; set; }
        public long ImportRecordId { get; set; }
        public long IntermediaryId { get; set; }
        public long Invocations { get; set; }
        public DateTime FirstInvoked { get; set; }
        public DateTime LastInvoked { get; set; }
        public DateTime IntervalStart { get; set; }

        /// <summary>
        /// The deployed applications running on the host with the invoker address; empty while
        /// the address belongs to no host or its host runs no application.
        /// </summary>
        public List<ApplEntity> PossibleConsumers { get; private set; } = new List<ApplEntity>();

        /// <summary>
        /// Keeps those of the given applications whose host has the invoker address.
        /// </summary>
        public void IdentifyPossibleConsumers(List<ApplEntity> p0)
        {
            PossibleConsumers = p0.FindAll(a => a.Host != null && a.Host.Addresses.Exists(addr => addr.Address.Equals(InvokerAddress, StringComparison.OrdinalIgnoreCase)));
        }

        public bool LoadFromSummaryDB(DataRow p0)
        {
            ImportRecordId = p0.Field<long>("ImportRecord");
            EndpointId = p0.Field<string>("endpointId");
            EndpointName = p0.Field<string>("endpointName");
            ResolutionPath = p0.Field<string>("resolutionPath");
            InvokerAddress = p0.Field<string>("invokerAddress");
            Invocations = p0.Field<long>("invocations");
            FirstInvoked = DateTime.ParseExact(p0.Field<string>("firstInvoked"), c_timeFormat, CultureInfo.InvariantCulture);
            LastInvoked = DateTime.ParseExact(p0.Field<string>("lastInvoked"), c_timeFormat, CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>
        /// An Aggregated row: the invocations in the interval starting at IntervalStart.
        /// </summary>
        public bool SaveToDbRow(DataRow p0)
        {
            p0["ImportRecord"] = ImportRecordId;
            p0["Intermediary"] = IntermediaryId;
            saveEndpointAndInvoker(p0);
            p0["intervalStart"] = IntervalStart.ToString(c_timeFormat, CultureInfo.InvariantCulture);
            p0["invocations"] = Invocations;
            return true;
        }

        public bool SaveToSummaryDbRow(DataRow p0)
        {
            p0["ImportRecord"] = ImportRecordId;
            saveEndpointAndInvoker(p0);
            p0["invocations"] = Invocations;
            p0["firstInvoked"] = FirstInvoked.ToString(c_timeFormat, CultureInfo.InvariantCulture);
            p0["lastInvoked"] = LastInvoked.ToString(c_timeFormat, CultureInfo.InvariantCulture);
            return true;
        }

        private void saveEndpointAndInvoker(DataRow row)
        {
            row["endpointId"] = EndpointId;
            row["endpointName"] = EndpointName;
            row["resolutionPath"] = ResolutionPath;
            row["invokerAddress"] = InvokerAddress;
        }
    }
}
