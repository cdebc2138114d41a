namespace ServiceUseLog
{
    public enum ImportType
    {
        SoaScapeAuditLogCA,
        AuditLogCA,           // CA logging!!
        TrafficLogCA,         // CA logging
        AuditDatabase,        // real soascape database not via export, unlikely because it contains ALL logging.
        Undefined
    }
       


    public interface ServiceUseLogInterface
     {
        bool OpenLog(string logFile);
        LogEntryServiceUse GetNextLogEntry();
        /// <summary>
        /// One logical exchange can span several log records, so an entry may be filled from more
        /// than one line.
        /// </summary>
        bool FillNextLine(LogEntryServiceUse entry);   // this one is interesing - one managed interchange entry can span over several records in a log file, there is no way to synchronize two ends...
        bool CloseLogs();

        string LastError(); // internal error, not connection to a database

    }
}
