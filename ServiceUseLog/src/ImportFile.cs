/*
 * Holds one import of a service-use log file: its source path, the time span it covers, its
 * aggregation interval, the intermediary it came from, and a snapshot of who imported it and
 * where. A new import is built with the four-argument constructor, given its span by SetTimeSpan,
 * and stored through SaveNewToDbRow, which takes an id from LogDbAccess. Later runs rebuild it
 * with the parameterless constructor and LoadFromDB. LoadSummaryEntries fills the per-endpoint
 * summary from rows a caller has already queried. CompareTo lets lists of imports be sorted by
 * intermediary name and then by start time.
 */
using SoaScapeLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.Versioning;
using System.Security.Principal;
using ServiceUseLog.Properties;

namespace ServiceUseLog {
  [SupportedOSPlatform("windows")]
  public class ImportFile : IComparable {

    public long IdDB { get { return e_id; } }
    public DateTime DateImported { get { return e_dateImported; } }
    public ImportType ImportType { get { return e_importType; } }
    public string ImportPath { get { return e_importPath; } }
    public DateTime StartTime { get { return e_startTime; } }
    public DateTime EndTime { get { return e_endTime; } }
    public long AggregationInterval { get { return e_aggregationInterval; } }
    public IntermediaryRef IntermediaryReference { get { return m_intermediaryRef; } }

    public string LastError { get { return m_lastError; } }

    public ProcessRecord ProcessRec {
      get {
        return m_processRecord;
      }
    }

    public Dictionary<EndpointEntity, List<ServiceConsumeRecord>> Summary {
      get {
        return m_summary;
      }
      set {
        m_summary = value;
      }
    }

    /// <summary>
    /// Shows the span to the minute in brackets, then "&lt;&lt;" and the import path; Verbose puts
    /// the intermediary name in front of the same text.
    /// </summary>
    public string TreeNodeText { get { return " [" + e_startTime.ToString("yyyy-MM-dd HH:mm") + " - " + e_endTime.ToString("yyyy-MM-dd HH:mm") + "] << " + e_importPath; } }

    /// <summary>
    /// Needs an intermediary reference, so an instance whose LoadFromDB found none throws here.
    /// </summary>
    public string Verbose { get { return m_intermediaryRef.Intermediary.Name + TreeNodeText; } }

    private long e_id;
    private DateTime e_dateImported;
    private ImportType e_importType;
    private string e_importPath = "";
    private DateTime e_startTime;
    private DateTime e_endTime;
    private long e_aggregationInterval;
    /// <summary>
    /// These context fields are filled by the constructor or by LoadFromDB and are only written
    /// back by SaveToDbRow; no property exposes them.
    /// </summary>
    private string e_soaScapeDbXML;
    private string e_organization;
    private string e_user = "";
    private string e_machineName = "";
    private string e_soaScapeDbPath;
    private long e_newUsesCount;
    private IntermediaryRef m_intermediaryRef;
    private string m_lastError = "";
    private ProcessRecord m_processRecord;
    private Dictionary<EndpointEntity, List<ServiceConsumeRecord>> m_summary = new Dictionary<EndpointEntity, List<ServiceConsumeRecord>>();
    /// <summary>
    /// Used when loading from the database; every field keeps its default until LoadFromDB runs.
    /// </summary>
    public ImportFile() {
    }

    /// <summary>
    /// Records the current time, Windows user, machine name and SoaBrowser database context. The id
    /// stays -1 until SaveNewToDbRow runs, and the start and end times stay at DateTime's default
    /// until SetTimeSpan is called.
    /// </summary>
    public ImportFile( ImportType importType, string importPath, int aggregationInt, IntermediaryRef intRef ) {
      this.e_dateImported = DateTime.Now;
      this.e_importPath = importPath;
      this.e_importType = importType;
      e_aggregationInterval = aggregationInt;
      m_intermediaryRef = intRef;
      e_soaScapeDbXML = Housekeeping.GetHousekeepingXML();
      e_organization = SoaBrowser.HomeOrganization.Name;
      this.e_user = WindowsIdentity.GetCurrent().Name;
      this.e_machineName = SystemInformation.ComputerName;
      this.e_soaScapeDbPath = SoaBrowser.DatabaseName;
      e_newUsesCount = 0;
      e_id = -1;
    }

    public void SetTimeSpan( DateTime start, DateTime end ) {
      this.e_startTime = start;
      this.e_endTime = end;
    }
    /// <summary>
    /// Reads one ImportRecord row. Timestamps must be invariant text in the form SaveToDbRow
    /// writes, or ParseExact throws. The intermediary id is looked up in
    /// LogDbAccess.AllIntermediaryRefs, so that list must be loaded first. If no match is found,
    /// LastError is set and false is returned, with the other fields already filled.
    /// </summary>
    public bool LoadFromDB( DataRow row ) {
      e_id = row.Field<long>( "id" );
      e_aggregationInterval = row.Field<long>( "aggregationInterval" );
      e_newUsesCount = row.Field<long>( "newUsesCount" );
      e_importPath = row.Field<string>( "importPath" );
      string temp = row.Field<string>( "importType" );
      // Enum.Parse throws on an unknown name but accepts numeric text. A stored "7" with no
      // matching member therefore gives an undefined value, which the next check maps to
      // Undefined.
      e_importType = (ImportType)Enum.Parse( typeof( ImportType ), temp );
      if ( !Enum.IsDefined( typeof( ImportType ), e_importType ) ) {
        e_importType = ImportType.Undefined;
      }
      string stime = row.Field<string>( "dateImported" );
      this.e_dateImported = DateTime.ParseExact( stime, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture );
      stime = row.Field<string>( "startTime" );
      this.e_startTime = DateTime.ParseExact( stime, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture );
      stime = row.Field<string>( "endTime" );
      this.e_endTime = DateTime.ParseExact( stime, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture );
      e_soaScapeDbXML = row.Field<string>( "soaScapeDbXML" );
      e_organization = row.Field<string>( "organization" );
      this.e_user = row.Field<string>( "userid" );
      this.e_machineName = row.Field<string>( "machineName" );
      this.e_soaScapeDbPath = row.Field<string>( "soaScapeDbPath" );
      long intermediaryId = row.Field<long>( "Intermediary" );
      m_intermediaryRef = LogDbAccess.AllIntermediaryRefs.Find( ( i ) => { return i.IdDB == intermediaryId; } );
      if ( m_intermediaryRef == null ) {
        m_lastError = "Intermediary not known";
        return false;
      }

      return true;
    }

    internal void SetProcessRecord( ProcessRecord processRecord ) {
      this.m_processRecord = processRecord;
    }

    /// <summary>
    /// Always draws a fresh id from LogDbAccess, even if this import already had one. Returns -1
    /// only if SaveToDbRow fails.
    /// </summary>
    public long SaveNewToDbRow( DataRow row ) {
      e_id = LogDbAccess.NextImportRecId();
      row[ "id" ] = e_id;
      return ( SaveToDbRow( row ) ? e_id : -1 );
    }

    /// <summary>
    /// Writes dates in the same invariant format LoadFromDB parses, and needs the intermediary to
    /// be set. Always returns true; errors surface as exceptions thrown by the row.
    /// </summary>
    public bool SaveToDbRow( DataRow row ) {
      row[ "dateImported" ] = this.e_dateImported.ToString( "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture );
      row[ "startTime" ] = this.e_startTime.ToString( "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture );
      row[ "endTime" ] = this.e_endTime.ToString( "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture );
      row[ "aggregationInterval" ] = this.e_aggregationInterval;
      row[ "importPath" ] = this.e_importPath;
      row[ "importType" ] = this.e_importType.ToString();
      row[ "Intermediary" ] = m_intermediaryRef.IdDB;
      row[ "soaScapeDbXML" ] = e_soaScapeDbXML;
      row[ "organization" ] = e_organization;
      row[ "machineName" ] = e_machineName;
      row[ "userid" ] = e_user;
      row[ "soaScapeDbPath" ] = e_soaScapeDbPath;
      row[ "newUsesCount" ] = e_newUsesCount;

      return true;
    }

    /// <summary>
    /// Reads the rows of table 0 that the caller loaded; readSummariesFor queries the Summary rows
    /// of this import. Each row becomes a ServiceConsumeRecord tied to the endpoint whose
    /// resolution path and intermediary-given id both match, and records are grouped by endpoint.
    /// The summary is replaced at the start, so on the first row that fails to load or matches no
    /// endpoint, false is returned and the partly filled dictionary remains.
    /// </summary>
    public bool LoadSummaryEntries( UtilDB dbUtil ) {
      List<EndpointDB> liDbEndpoints = m_intermediaryRef.Intermediary.EndpointsDB;
      List<ApplEntity> possibleConsumers = m_intermediaryRef.Intermediary.ServiceDomain.DeployedConsumers;
      m_summary = new Dictionary<EndpointEntity, List<ServiceConsumeRecord>>();
      foreach ( DataRow row in dbUtil.DataSet.Tables[ 0 ].Rows ) {
        ServiceConsumeRecord summ = new ServiceConsumeRecord();
        if ( !summ.LoadFromSummaryDB( row ) ) {
          return false;
        }
        EndpointDB endp = liDbEndpoints.Find( ( e ) => { return ( summ.ResolutionPath.Equals( e.ResolutionPath ) && summ.EndpointId.Equals( e.IntermediaryGivenId ) ); } );
        if ( endp == null ) {
          return false;
        }
        summ.Endpoint = endp;
        summ.IdentifyPossibleConsumers( possibleConsumers );
        List<ServiceConsumeRecord> liSummary = null;
        if ( !m_summary.TryGetValue( summ.Endpoint, out liSummary ) ) {
          liSummary = new List<ServiceConsumeRecord>();
          m_summary.Add( summ.Endpoint, liSummary );
        }
        liSummary.Add( summ );
      }
      return true;
    }

    /// <summary>
    /// When the intermediary references differ, imports are ordered by intermediary name; otherwise
    /// they are ordered by start time. Null sorts before any import, and an object of another type
    /// throws ArgumentException.
    /// </summary>
    public int CompareTo( object obj ) {
      if ( obj == null ) return 1;

      ImportFile otherRec = obj as ImportFile;
      if ( otherRec != null ) {
        if ( m_intermediaryRef != null && m_intermediaryRef != otherRec.IntermediaryReference ) {
          return m_intermediaryRef.Intermediary.Name.CompareTo( otherRec.IntermediaryReference.Intermediary.Name );
        } else {
          if ( e_startTime == otherRec.StartTime ) {
            return 0;
          } else {
            if( e_startTime < otherRec.StartTime ) { return -1; } else { return 1; }
          }
        }
      } else
        throw new ArgumentException( "Sorting: another object to comapare is not a ImportRecord" );
    }
  }
}
