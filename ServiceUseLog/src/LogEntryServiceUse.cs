/*
 * Holds one service-use log record: its timestamps, HTTP and gateway details, endpoint name and
 * id, and processing status. Timestamp strings are parsed as they are assigned. The response time
 * is the file timestamp minus the invoked time, worked out whenever it is zero. A record can be
 * written out as a tab-separated line that follows HeadersCSV, copied into a DataRow for the
 * database, or matched against a service domain's mediated endpoints to find its intermediary.
 * Setting FileTimeStampStr also fills in the invoked time if none is set yet, so the order of
 * string assignments matters.
 */
using System;
using System.Globalization;
using SoaScapeLib;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace ServiceUseLog
{
    public class LogEntryServiceUse
    {
        // logging fields
        private DateTime m_fileTimeStamp;
        private DateTime m_timeInvoked;
        private DateTime m_timeResponded;
        private int m_responseTime;

        private string m_httpMethod;
        private string m_invokerAddress;
        private string m_destinationUrl;
        private string m_hostAddr;
        private string m_resolutionPath;
        private string m_operation;
        private string m_httpServerStatus;
        private string m_gatewayStatus;
        private string m_targetNamespace;
        private string m_endpointId;
        private string m_endpointName;
        private string m_certificateOU;
        private bool m_sucess;   // false - we don't know, true - we know we successfully processed entry
        private string m_processingErr;
        private IntermediaryEntity m_intermediary;
        private EndpointEntity m_endpoint;

        //
        // Attributes mapping log data
        //

        //
        // string versions are temporary till we stop testing with different timestamps !!!
        //
        private string m_fileTimeStampStr = "";
        private string m_timeInvokedStr = "";
        private string m_timeRespondedStr = "";
        /// <summary>
        /// Each timestamp setter stores the string before parsing it. If the value does not match
        /// the exact pattern, for example one without the three millisecond digits, the string is
        /// updated but the DateTime field keeps its old value.
        /// </summary>
        public string TimeInvokedStr { get { return m_timeInvokedStr; } set { m_timeInvokedStr = value; m_timeInvoked = DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture); } }
        public string TimeRespondedStr { get { return m_timeRespondedStr; } set { m_timeRespondedStr = value; m_timeResponded = DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture); } }
        public string FileTimeStampStr
        {
            get { return m_fileTimeStampStr; }
            set
            {
                m_fileTimeStampStr = value;
                // If TimeInvokedStr has not been set yet, it takes the file timestamp, which makes
                // the derived response time 0. Set TimeInvokedStr before FileTimeStampStr to get a
                // real difference.
                if (String.IsNullOrWhiteSpace(m_timeInvokedStr))
                {
                    TimeInvokedStr = value;
                }
                m_fileTimeStamp = DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
        }

        public DateTime FileTimeStamp { get { return m_fileTimeStamp; } set { m_fileTimeStamp = value; } }
        public DateTime TimeInvoked { get { return m_timeInvoked; } set { m_timeInvoked = value; } }
        /// <summary>
        /// There is no setter here; only TimeRespondedStr sets this value.
        /// </summary>
        public DateTime TimeResponded { get { return m_timeResponded; } }
        /// <summary>
        /// Zero means the value has not been computed yet. For a file timestamp of 10:00:01.250 and
        /// an invoked time of 10:00:00.000, the result is 1250. A true difference of 0 is simply
        /// recomputed on each read, and an invoked time later than the file timestamp gives a
        /// negative value.
        /// </summary>
        public int ResponseTime {
            get
            {
                if (m_responseTime == 0)
                {
                    m_responseTime = (int)(m_fileTimeStamp - m_timeInvoked).TotalMilliseconds;
                }
                return m_responseTime; 
             }
            set {
                // Setting 0 recomputes the value at once from the current timestamps, so both
                // timestamps must already be set.
                if (value == 0)
                {
                    m_responseTime = (int)(m_fileTimeStamp - m_timeInvoked).TotalMilliseconds;
                    return;
                }
                m_responseTime = value; }
        }
        
        public bool Success { get { return m_sucess; } set { m_sucess = value; } }
        public string ProcessingError { get { return m_processingErr; } set { m_processingErr = value; } }
        
        public string HttpMethod { get { return m_httpMethod; } set { m_httpMethod = value; } }
        public string InvokerAddress { get { return m_invokerAddress; } set { m_invokerAddress = value; } }
        public string DestinationUrl { get { return m_destinationUrl; } set { m_destinationUrl = value; } }
        public string HostAddr { get { return m_hostAddr; } set { m_hostAddr = value; } }
        public string ResolutionPath { get { return m_resolutionPath; } set { m_resolutionPath = value; } }
        public string Operation { get { return m_operation; } set { m_operation = value; } }
        public string HttpServerStatus { get { return m_httpServerStatus; } set { m_httpServerStatus = value; } }
        public string GatewayStatus { get { return m_gatewayStatus; } set { m_gatewayStatus = value; } }
        public string TargetNamespace { get { return m_targetNamespace; } set { m_targetNamespace = value; } }
        public string EndpointId { get { return m_endpointId; } set { m_endpointId = value; } }
        public string EndpointName { get { return m_endpointName; } set { m_endpointName = value; } }
        public string CertificateOU { get { return m_certificateOU; } set { m_certificateOU = value; } }
        public IntermediaryEntity Intermediary { get { return m_intermediary; } set { m_intermediary = value; } }
        public EndpointEntity Endpoint { get { return m_endpoint; } set { m_endpoint = value; } }
        public string Verbose { get { return ("Endpoint (" + m_endpointName + ", " + m_endpointId + ") Invoker: " + m_invokerAddress); } }

        /// <summary>
        /// The columns are separated by tabs, in the same order as HeadersCSV. This reads the
        /// m_responseTime field directly, not ResponseTime, so a value that was never derived
        /// prints as 0. ToLongTimeString uses the current culture and drops the date and the
        /// milliseconds.
        /// </summary>
        public string asCSV()
        {
            char tab = '\t'; // TAB character
            return (m_timeInvoked.ToLongTimeString() + tab 
                + m_timeResponded.ToLongTimeString() + tab
                + m_responseTime + tab
                + m_httpMethod + tab
                + m_invokerAddress + tab
                + m_resolutionPath + tab
                + m_operation + tab
                + m_targetNamespace + tab
                 + m_endpointId + tab
                + m_endpointName + tab
                + m_processingErr);
        }

        /// <summary>
        /// This header list must stay in step with the column order of asCSV.
        /// </summary>
        public static string HeadersCSV()
        {
            return ("Time Invoked" + "\t"
                + "Time Responded" + "\t"
                + "Response Time" + "\t"
                + "httpMethod" + "\t"
                + "Invoker Address" + "\t"
                + "Resolution Path" + "\t"
                + "Operation" + "\t"
                +"Target Namespace" + "\t"
                + "Endpoint Id" + "\t"
                + "EndpointName" + "\t"
                + "Processing Err");
        }


        #region "db saves"
        /// <summary>
        /// Writes the timestamp strings exactly as they were assigned, not the parsed DateTime
        /// values. Each named column must exist in the row's table, or the DataRow indexer throws.
        /// The method returns true in every case.
        /// </summary>
        internal bool SaveToDbRow(DataRow row, int intermediaryIdLogDB, int importRecord)
        {
            
            row["timeStamp"] = m_fileTimeStampStr;
            row["timeInvoked"] = m_timeInvokedStr;
            
            // Both keys come from the caller, which already knows the database ids of the
            // intermediary and the import record.
            row["Intermediary"] = intermediaryIdLogDB;
            row["ImportRecord"] = importRecord;
            row["endpointName"] = m_endpointName;
            row["httpStatus"] = m_httpServerStatus;
            row["resolutionPath"] = m_resolutionPath;
            row["endpointId"] = m_endpointId;
            row["httpMethod"] = m_httpMethod;
            row["invokerAddress"] = m_invokerAddress;
           
            // Reads ResponseTime, so a value never computed is derived before it is written.
            row["responseTime"] = ResponseTime;
            row["certificateOU"] = m_certificateOU;
          
            return true;
        }
        #endregion


        public IntermediaryEntity DeduceIntermediary(ServiceDomainEntity dom)
        {
            // Takes the first mediated endpoint whose given name and given id both equal this
            // entry's endpoint name and id.
            EndpointDB endpoint = dom.AllMediatedEndpoints.Find(e => e.IntermediaryGivenName.Equals(m_endpointName) && e.IntermediaryGivenId.Equals(m_endpointId));

            // When nothing matches, m_intermediary keeps whatever value it had before; it is not
            // cleared.
            if (endpoint == null)
            {
                return null;
            }

            m_intermediary = endpoint.Intermediary;
            return endpoint.Intermediary;
        }
               
    
    }
}
