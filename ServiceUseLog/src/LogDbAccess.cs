/*
 * Keeps the in-memory copy of the logging database and wraps every read and write to it. VerifyDB
 * sets the file, then loads intermediary references, import records and process records in that
 * order. The order matters because import rows resolve their intermediary through the loaded list,
 * and process records are linked to imports afterwards. The three Next*Id counters are seeded
 * there from each table's maximum id, so VerifyDB must succeed before any new id is drawn. Writers
 * either open their own UtilDB or take one from the caller. They load an empty or filtered result
 * set to get the table layout, add or edit rows, and save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SoaScapeLib;
using System.IO;
using System.Linq;
using System.Runtime.Versioning;

namespace ServiceUseLog {
  [SupportedOSPlatform( "windows" )]
  static public class LogDbAccess {

    /// <summary>
    /// Connection to the database with consumer and service relationships
    /// </summary>
    static public string ConnectionString {
      get {
        return "Data Source=" + c_dbFileName + ";Version=3;";
      }
    }

    static public string DatabaseName {
      get {
        return c_dbFileName;
      }
    }

    static public string LastError {
      get {
        return c_lastError;
      }
    }

    static public List<IntermediaryRef> AllIntermediaryRefs {
      get {
        return c_intermediaries;
      }
    }
    static public List<ImportFile> AllImportRecords {
      get {
        return c_importRecords;
      }
    }

    static public List<ProcessRecord> AllProcessRecords {
      get {
        return c_processRecords;
      }
    }

    static public bool IntermediariesChanged {
      get {
        return c_needsSavingIntermediaries;
      }
    }

    /// <summary>
    /// Stays empty until VerifyDB receives a path; ConnectionString and every database method
    /// depend on it.
    /// </summary>
    static private string c_dbFileName = "";
    static private string c_lastError = "";
    static private bool c_needsSavingIntermediaries = false;
    /// <summary>
    /// Starting at -1000 makes a Next*Id call before VerifyDB throw, since the first increment
    /// gives -999.
    /// </summary>
    static private int c_lastIntermediaryId = -1000;
    static private int c_lastProcessRecId = -1000;
    static private int c_lastImportRecId = -1000;
    static private List<IntermediaryRef> c_intermediaries = new List<IntermediaryRef>();
    static private List<ImportFile> c_importRecords = new List<ImportFile>();
    static private List<ProcessRecord> c_processRecords = new List<ProcessRecord>();

    /// <summary>
    /// Splits the logDbCreate resource into one statement per non-empty line and passes them to
    /// UtilDB.CreateNewDB.
    /// </summary>
    static public bool CreateNewDB( string path ) {
      List<String> createDbStmts = Properties.Resources.logDbCreate.Split( new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries ).ToList();
      return UtilDB.CreateNewDB( path, createDbStmts );
    }

    /// <summary>
    /// Matches on the intermediary instance by reference and returns null if none matches.
    /// </summary>
    static public IntermediaryRef GetIntermediaryReference( IntermediaryEntity intermediary ) {
      return c_intermediaries.Find( i => i.Intermediary == intermediary );
    }

    /// <summary>
    /// A null or empty argument keeps the previously set path, so a later call reloads the same
    /// file. Returns false without a message when no path was ever set.
    /// </summary>
    static public bool VerifyDB( string dbFilePath = null ) {

      if ( dbFilePath != null && dbFilePath.Length > 0 ) {
        c_dbFileName = dbFilePath;
      }

      if ( c_dbFileName.Length == 0 ) {
        return false;
      }

      if ( !File.Exists( c_dbFileName ) ) {
        c_lastError = "File " + c_dbFileName + "(database) does not exist!";
        return false;
      }
      bool retVal = true;
      // ensure the object is destructed to release the db file from reading mode to permit further access 
      using (UtilDB utilDB = new UtilDB( ConnectionString ))
      {
        try
        {
          // A missing service domain or intermediary is not a failure here. It only raises the
          // flag that IntermediariesChanged reports, so the caller can rewrite the table with
          // SaveIntermediairies.
          if (!loadIntermediaryRefs( utilDB, out bool dbSaveNecessary ))
          {
              return false;
          }
          else
          {
              c_needsSavingIntermediaries = dbSaveNecessary;
          }
          if (!loadImportRecords ( utilDB ))
          {
              return false;
          }
          if (!loadProcessRecords( utilDB ))
          {
              return false;
          }
          linkImportAndProcessRecords();
        }
        catch ( Exception ex )
        {
          // An exception from any loader is logged and turns into false; lists loaded before the
          // exception stay in place.
          OutputLog.PROCESS_EXCEPTION( "Logging Database processing", ex );
          retVal = false;
        }
      }
      return retVal;
    }

    /// <summary>
    /// Each process record gets the import whose id matches its ImportRecordDbId, or null when no
    /// such import is loaded.
    /// </summary>
    private static void linkImportAndProcessRecords() {
      foreach ( var p in c_processRecords ) {
        p.LinkTo( c_importRecords.Find( i => i.IdDB ==p.ImportRecordDbId ) );
      }
    }

    /// <summary>
    /// Erases the whole Intermediary table and rewrites it from memory. Intermediaries keep their
    /// ids, so the ImportRecord rows that store them still find them; new ones get the next free id.
    /// </summary>
    static public bool SaveIntermediairies() {
      bool bResult = true;

      using ( UtilDB utilDB = new UtilDB( ConnectionString ) ) {
        try {
          // If erasing fails, nothing is written.
          if ( !utilDB.EraseAllRecords( "Intermediary" ) ) {
            OutputLog.LOG( "ERROR in UtilDB.EraseAllRecords: " + utilDB.LastError, OutputLog.LOG_TYPE.ERROR );
            bResult = false; // just get out; don't save any more information
          } else {
            // WHERE 1=0 returns no rows but gives table 0 the Intermediary columns that
            // saveIntermediaryRefs fills.
            string query = "SELECT * FROM Intermediary WHERE 1=0";
            if ( !utilDB.Load( query, "id" ) ) {
              OutputLog.LOG( "ERROR on DB query (" + query + "): " + utilDB.LastError, OutputLog.LOG_TYPE.ERROR );
              bResult = false;
            } else {
              bResult = saveIntermediaryRefs( utilDB );
            }
          }
        } catch ( Exception ex ) {
          OutputLog.PROCESS_EXCEPTION( "Logging Database processing", ex );
          bResult = false;
        }
      }

      return bResult;
    }

    /// <summary>
    /// Prepares dbUtil so WriteAggregateEntry can append rows to table 0. The expected order is
    /// this call, then any number of WriteAggregateEntry calls, then CompleteWriting.
    /// </summary>
    static public bool StartWritingLogRecords( UtilDB dbUtil ) {
      string query = "SELECT * FROM Aggregated WHERE 1=0";
      if ( !dbUtil.Load( query, "id" ) ) {
        OutputLog.LOG( "--ERROR on DB query (" + query + "): " + dbUtil.LastError, OutputLog.LOG_TYPE.ERROR );
        return false;
      }
      return true;
    }

    /// <summary>
    /// Saves all pending rows and disposes dbUtil whatever the outcome, so the caller must not use
    /// that UtilDB afterwards.
    /// </summary>
    static public bool CompleteWriting( UtilDB dbUtil ) {
      string tableName = "";
      bool retVal = false;
      using ( dbUtil ) {
        try {
          if ( dbUtil.Save() ) {
            OutputLog.LOG_TIME( "Log processing Saved - updated table: " + tableName, OutputLog.LOG_TYPE.ERROR );
            retVal = true;
          } else {
            OutputLog.LOG( "--ERROR  in saving database table: " + tableName + " >>    DB error: " + dbUtil.LastError, OutputLog.LOG_TYPE.ERROR );
          }
        } catch ( Exception ex ) {
          OutputLog.PROCESS_EXCEPTION( "Logging Database processing", ex );
        }
      }
      return retVal;
    }

    /// <summary>
    /// Failures for single imports are not collected, and this returns true once the loop ends;
    /// LastError and the log are the only places problems show up.
    /// </summary>
    static public bool ReadAllSummaries() {
      using UtilDB dbUtil = new UtilDB( ConnectionString );
      foreach ( ImportFile rec in c_importRecords ) {
        readSummariesFor( dbUtil, rec );
      }
      return true;
    }

    static public bool ReadSummariesFor( ImportFile rec ) {
      using UtilDB dbUtil = new UtilDB( ConnectionString );
      return readSummariesFor( dbUtil, rec );
    }

    static private bool readSummariesFor( UtilDB dbUtil, ImportFile rec ) {
      // Loads only this import's Summary rows into table 0, ready for
      // ImportFile.LoadSummaryEntries.
      string query = "SELECT * FROM Summary WHERE ImportRecord=" + rec.IdDB;
      if ( !dbUtil.Load( query, "id" ) ) {
        c_lastError = dbUtil.LastError;
        return false;
      }
      try {
        if ( !rec.LoadSummaryEntries( dbUtil ) ) {
          return false;
        }
      } catch ( Exception ex ) {
        OutputLog.PROCESS_EXCEPTION( "Error loading the Import Record", ex );
        return false;
      }
      return true;
    }

    /// <summary>
    /// Loads the single row with this import's id and overwrites it. If no such row exists, Rows[0]
    /// throws, and the exception is logged and false returned.
    /// </summary>
    static public bool UpdateImportRecord( UtilDB dbUtil, ImportFile rec ) {
      string query = "SELECT * FROM ImportRecord WHERE id=" + rec.IdDB;
      if ( !dbUtil.Load( query, "id" ) ) {
        c_lastError = dbUtil.LastError;
        return false;
      }
      try {
        if ( !rec.SaveToDbRow( dbUtil.DataSet.Tables[ 0 ].Rows[ 0 ] ) ) {
          return false;
        }
        if ( !dbUtil.Save() ) {
          c_lastError = dbUtil.LastError;
          return false;
        }
      } catch ( Exception ex ) {
        OutputLog.PROCESS_EXCEPTION( "Error writing the Import Record to the log database", ex );
        return false;
      }
      return true;
    }

    static public bool WriteNewImportRecord( UtilDB dbUtil, ImportFile rec ) {
      string query = "SELECT * FROM ImportRecord WHERE 1=0";
      if ( !dbUtil.Load( query, "id" ) ) {
        c_lastError = dbUtil.LastError;
        return false;
      }
      try {
        // The row is added to the table before it is filled, and SaveNewToDbRow then gives the
        // import its next id. The import is not added to AllImportRecords here; AddImportRecord
        // does that.
        DataRow dbRow = dbUtil.DataSet.Tables[ 0 ].NewRow();
        dbUtil.DataSet.Tables[ 0 ].Rows.Add( dbRow );
        if ( rec.SaveNewToDbRow( dbRow ) < 0 ) {
          return false;
        }
        if ( !dbUtil.Save() ) {
          c_lastError = dbUtil.LastError;
          return false;
        }
      } catch ( Exception ex ) {
        OutputLog.PROCESS_EXCEPTION( "Error writing an Import Record to the log database", ex );
        return false;
      }

      return true;
    }

    /// <summary>
    /// Needs a prior StartWritingLogRecords on the same UtilDB. Rows are only added here and stay
    /// unsaved until CompleteWriting.
    /// </summary>
    static public bool WriteAggregateEntry( UtilDB dbUtil, ServiceConsumeRecord aggregateEntry ) {
      try {
        DataRow dbRow = dbUtil.DataSet.Tables[ 0 ].NewRow();
        dbUtil.DataSet.Tables[ 0 ].Rows.Add( dbRow );
        if ( !aggregateEntry.SaveToDbRow( dbRow ) ) {
          return false;
        }
      } catch ( Exception ex ) {
        OutputLog.PROCESS_EXCEPTION( "Error writing an Aggregate Entry to the log database", ex );
        return false;
      }
      return true;
    }

    /// <summary>
    /// Flattens the nested summary into one Summary row per record and saves once at the end. A
    /// failing record therefore returns false before anything is saved.
    /// </summary>
    static public bool WriteSummaryEntries( UtilDB dbUtil, Dictionary<EndpointEntity, Dictionary<string, ServiceConsumeRecord>> summary ) {
      string query = "SELECT * FROM Summary WHERE 1=0";
      if ( !dbUtil.Load( query, "id" ) ) {
        c_lastError = dbUtil.LastError;
        return false;
      }
      foreach ( Dictionary<string, ServiceConsumeRecord> schEntry in summary.Values ) {
        foreach ( ServiceConsumeRecord sch in schEntry.Values ) {
          try {
            DataRow dbRow = dbUtil.DataSet.Tables[ 0 ].NewRow();
            dbUtil.DataSet.Tables[ 0 ].Rows.Add( dbRow );
            if ( !sch.SaveToSummaryDbRow( dbRow ) ) {
              return false;
            }
          } catch ( Exception ex ) {
            OutputLog.PROCESS_EXCEPTION( "Error writing a Summary Entry to the log database", ex );
            return false;
          }
        }
      }
      if ( !dbUtil.Save() ) {
        c_lastError = dbUtil.LastError;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns the largest id, -1 for an empty table so the next id is 0, or -10000 when the query
    /// fails. With a maximum of 41, the next id drawn is 42; after a failed query, the next draw
    /// gives -9999 and throws.
    /// </summary>
    static private int getCurrentMaxIdFromDB( UtilDB dbUtil, string tableName ) {
      if ( !dbUtil.Load( "select MAX(id) FROM " + tableName, "" ) ) {
        c_lastError = dbUtil.LastError;
        return -10000;
      }

      if ( dbUtil.DataSet.Tables[ 0 ].Rows[ 0 ].IsNull( 0 ) ) {
        return -1;
      } else {
        return (int)dbUtil.DataSet.Tables[ 0 ].Rows[ 0 ].Field<Int64>( "MAX(id)" );
      }
    }

    /// <summary>
    /// Each Next*Id increments its counter before returning it and throws if the result is
    /// negative. That happens only when the counter was not seeded from a readable table.
    /// </summary>
    static public int NextIntermediaryId() {
      c_lastIntermediaryId++;
      if ( c_lastIntermediaryId < 0 ) {
        throw new Exception( "NextIntermediaryId negative! (" + c_lastIntermediaryId.ToString() + ")" );
      }
      return c_lastIntermediaryId;
    }

    static public int NextImportRecId() {
      c_lastImportRecId++;
      if ( c_lastImportRecId < 0 ) {
        throw new Exception( "NextImportRecId negative! (" + c_lastImportRecId.ToString() + ")" );
      }
      return c_lastImportRecId;
    }

    static public int NextProcessRecId() {
      
      c_lastProcessRecId++;
      if ( c_lastProcessRecId < 0 ) {
        throw new Exception( "NextProcessRecId negative! (" + c_lastProcessRecId.ToString() + ")" );
      }
      return c_lastProcessRecId;
    }

    /// <summary>
    /// Every reference goes through SaveNewToDbRow: ids read from the database are kept, and
    /// references created with -1 get a new one. All rows are saved in a single call.
    /// </summary>
    static private bool saveIntermediaryRefs( UtilDB dbUtil ) {

      foreach ( IntermediaryRef inter in c_intermediaries ) {
        DataRow dbRow = dbUtil.DataSet.Tables[ 0 ].NewRow();
        dbUtil.DataSet.Tables[ 0 ].Rows.Add( dbRow );
        inter.SaveNewToDbRow( dbRow );
      }

      if ( dbUtil.Save() ) {
        OutputLog.LOG_TIME( "All Intermediary elements written.", OutputLog.LOG_TYPE.ERROR );
        return true;
      } else {
        OutputLog.LOG( "--ERROR  in saving database  >>    DB error: " + dbUtil.LastError, OutputLog.LOG_TYPE.ERROR );
        return false;
      }
    }

    /// <summary>
    /// The maximum id is read before the table is loaded because both use table 0 of the same
    /// UtilDB. Each row is added to the list before LoadFromDB runs, whatever that call returns.
    /// Sorting uses ImportFile.CompareTo.
    /// </summary>
    static private bool loadImportRecords( UtilDB dbUtil ) {
      c_lastImportRecId = getCurrentMaxIdFromDB( dbUtil, "ImportRecord" );
      if ( !dbUtil.Load( "Select * FROM ImportRecord", "" ) ) {
        c_lastError = dbUtil.LastError;
        return false;
      }
      c_importRecords = new List<ImportFile>( dbUtil.DataSet.Tables[ 0 ].Rows.Count );
      int currRec = 0;
      foreach ( DataRow row in dbUtil.DataSet.Tables[ 0 ].Rows ) {
        ImportFile importRec = new ImportFile();
        c_importRecords.Add( importRec );
        importRec.LoadFromDB( row );
        currRec += 1;
      }
      c_importRecords.Sort();
      return true;
    }

    /// <summary>
    /// Returns the same shared list, re-sorted, not a copy.
    /// </summary>
    static public List<ImportFile> AddImportRecord( ImportFile rec ) {
      c_importRecords.Add( rec );
      c_importRecords.Sort();
      return c_importRecords;
    }

    /// <summary>
    /// Follows the same order as loadImportRecords, but a failing query here leaves LastError
    /// unchanged.
    /// </summary>
    static private bool loadProcessRecords( UtilDB dbUtil ) {
      c_lastProcessRecId = getCurrentMaxIdFromDB( dbUtil, "ProcessRecord" );
      if ( !dbUtil.Load( "Select * FROM ProcessRecord", "" ) ) {
        return false;
      }
      c_processRecords = new List<ProcessRecord>( dbUtil.DataSet.Tables[ 0 ].Rows.Count );
      int currRec = 0;
      foreach ( DataRow row in dbUtil.DataSet.Tables[ 0 ].Rows ) {
        ProcessRecord procRec = new ProcessRecord();
        c_processRecords.Add( procRec );
        procRec.LoadFromDB( row );
        currRec += 1;
      }
      c_processRecords.Sort();
      return true;
    }

    /// <summary>
    /// Clears LastError, then appends one message to it for each problem found.
    /// </summary>
    static private bool loadIntermediaryRefs( UtilDB dbUtil, out bool dbSaveNeeded ) {
            c_lastError = "";
            dbSaveNeeded = false;
            c_lastIntermediaryId = getCurrentMaxIdFromDB( dbUtil, "Intermediary" );
      if ( !dbUtil.Load( "Select * FROM Intermediary", "" ) ) {
        c_lastError = dbUtil.LastError;
        return false;
      }
      c_intermediaries = new List<IntermediaryRef>( dbUtil.DataSet.Tables[ 0 ].Rows.Count );
      string msg;
      int currRec = 0;
      List<IntermediaryEntity> liIntermediaries = SoaBrowser.AllIntermediaries;
      foreach ( DataRow row in dbUtil.DataSet.Tables[ 0 ].Rows ) {
        long id = row.Field<long>( "id" );
        string name = row.Field<string>( "name" );
        string type = row.Field<string>( "type" );
        string soaDomainName = row.Field<string>( "serviceDomain" );
        // Rows whose service domain or intermediary no longer exists in SoaBrowser are skipped and
        // set dbSaveNeeded, so those rows disappear on the next SaveIntermediairies.
        ServiceDomainEntity dom = SoaBrowser.GetServiceDomain( soaDomainName );
        if ( dom == null ) {
          msg = "Service Domain '" + soaDomainName + "'of the Intermediary " + name + "(" + type + ") found in the log database does not exist!";
          OutputLog.LOG( msg, OutputLog.LOG_TYPE.ERROR );
          c_lastError += msg;
          dbSaveNeeded = true;
          continue;
        }
        // Matches on name, type and the same domain instance.
        IntermediaryEntity inter = liIntermediaries.Find( i => { return ( i.Name.Equals( name ) && i.IntermediaryType.Equals( type ) && i.ServiceDomain == dom ); } );
        if ( inter == null ) {
          msg = "Intermediary " + name + "(" + type + ") of the Service Domain '" + soaDomainName + "' found in the log database does not exist!";
          OutputLog.LOG( msg, OutputLog.LOG_TYPE.ERROR );
          c_lastError += msg;
          dbSaveNeeded = true;
          continue;
        }
        IntermediaryRef intermedRef = new IntermediaryRef( inter, id );
        c_intermediaries.Add( intermedRef );
        currRec += 1;
      }
      // The live intermediaries are scanned only when fewer references than live intermediaries
      // were found. Each one without a reference gets a new one with id -1, which receives a real
      // id when saved.
      if ( c_intermediaries.Count < liIntermediaries.Count ) {
        foreach ( IntermediaryEntity im in liIntermediaries ) {
          if ( c_intermediaries.Find( ir => ir.Intermediary == im ) == null ) {
            c_intermediaries.Add( new IntermediaryRef( im, -1 ) );
            msg = "The existing ntermediary " + im.Name + "(" + im.IntermediaryType + ") not found in the Logging database. Added!";
            OutputLog.LOG( msg, OutputLog.LOG_TYPE.ERROR );
            c_lastError += msg; 
            dbSaveNeeded = true;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Dependent ProcessRecord and Summary rows are deleted before the ImportRecord row. A failure
    /// part way returns false with the earlier deletions already done. Exceptions are logged,
    /// and then false is returned.
    /// </summary>
    static public bool DeleteImportRecord( ImportFile rec, bool deleteFile ) {
      string idRecord = rec.IdDB.ToString();
      UtilDB dbUtil = new UtilDB( ConnectionString );
      using ( dbUtil ) {
        try {
          if ( !dbUtil.EraseRecords( "ProcessRecord", "ImportRecord=" + idRecord ) ) {
            c_lastError = "Unable to delete ProcessRecords for " + rec.Verbose + " >> " + dbUtil.LastError;
            return false;
          }
          if ( !dbUtil.EraseRecords( "Summary", "ImportRecord=" + idRecord ) ) {
            c_lastError = "Unable to delete Summary entries for " + rec.Verbose + " >> " + dbUtil.LastError;
            return false;
          }
          if ( !dbUtil.EraseRecords( "ImportRecord", "id=" + idRecord ) ) {
            c_lastError = "Unable to delete " + rec.Verbose + " >> " + dbUtil.LastError;
            return false;
          }
          // The file is deleted only after the database rows are gone. If this step throws, those
          // deletions remain and the in-memory lists stay unchanged.
          if ( deleteFile ) {
            string filepath = rec.ImportPath;
            if ( File.Exists( filepath ) ) {
              File.Delete( filepath );
            }
          }
          // The in-memory lists are updated only after every earlier step has succeeded.
          c_importRecords.Remove(rec);
          c_processRecords.RemoveAll(p => p.ImportRec == rec);
        } catch ( Exception ex ) {
          OutputLog.PROCESS_EXCEPTION( "Error deleting " + rec.Verbose, ex );
          return false;
        }
      }
      return true;
    }
  }
}
