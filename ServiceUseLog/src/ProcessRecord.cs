using System;
using System.Data;
using System.Globalization;

namespace ServiceUseLog
{
    // least known entity relationship, in theory several Import files can belong to one importing session, but most likely one-to-one
    // relationship is assumed since records should be removed from import file once imported
    public class ProcessRecord : IComparable
    {

        // members
        private long e_id;
        private long e_importRecordDbId;
        private DateTime e_timeDateProcessed;
        private string e_organization;
        private string e_soaScapeDbPath;
        private string e_machineName;	    // sometimes Organization is blank so machineName + userId somehow identify the source
        private string e_userId;       // definetaly can identify the soure dep

        private ImportFile m_importRecord;

        public long IdDB { get { return e_id; } }
        public long ImportRecordDbId { get { return e_importRecordDbId; } }
        public ImportFile ImportRec { get { return m_importRecord; } }
        public DateTime TimeDateProcessed { get { return e_timeDateProcessed; } }


        public bool LoadFromDB(DataRow row)
        {
            e_id = row.Field<long>("id");
            e_importRecordDbId = row.Field<long>("ImportRecord");
            e_organization = row.Field<string>("organization");
            e_soaScapeDbPath = row.Field<string>("soaScapeDbPath");
            e_machineName = row.Field<string>("machineName");
            e_userId = row.Field<string>("userId");

            string dateTimeString = row.Field<string>("timeDateProcessed");
            // The stored text must match this exact format or loading throws; fields read before
            // it are already set.
            e_timeDateProcessed = DateTime.ParseExact(dateTimeString, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>
        /// Always returns 0; the caller must read the new id from the row after the insert.
        /// </summary>
        public long SaveNewToDbRow(DataRow row)
        {
            // the new id is only known after the insert command has run
            this.SaveToDbRow(row);            
            return 0;
        }

        public bool SaveToDbRow(DataRow row)
        {
            row["timeDateProcessed"] = e_timeDateProcessed.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            row["organization"] = e_organization;
            row["soaScapeDbPath"] = e_soaScapeDbPath;
            row["machineName"] = e_machineName;
            row["userId"] = e_userId;
            // LinkTo must have been called first, otherwise this throws on a null import record.
            row["ImportRecord"] = m_importRecord.IdDB;
            return true;
        }

        public void LinkTo(ImportFile importRecord)
        {
            this.m_importRecord = importRecord;
            // Links both ways so the import file and this record point at each other.
            importRecord.SetProcessRecord(this);
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Null sorts before any record.
            if (obj == null) return 1;

            ProcessRecord otherProcessRecord = obj as ProcessRecord;
            if (otherProcessRecord != null)
            {
                if (this.e_timeDateProcessed == otherProcessRecord.TimeDateProcessed)
                    return 0;
                else
                    if (this.e_timeDateProcessed < otherProcessRecord.TimeDateProcessed)
                    return -1;
                else
                    return 1;
            }

            else
                throw new ArgumentException("Sorting: another object to comapare is not a ImportRecord");
        }

        #endregion


    }


}
