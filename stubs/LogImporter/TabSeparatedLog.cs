// Stand-in: the log reader of the gateway-log importer, which is a separate program not here.
using System;
using System.IO;
using ServiceUseLog;

namespace LogImporter
{
    /// <summary>
    /// A gateway log in LogEntryServiceUse's own layout: tab-separated, the first line
    /// LogEntryServiceUse.HeadersCSV(), then one invocation a line with the columns of asCSV(); the
    /// two times are written as yyyy-MM-ddTHH:mm:ss.fff. One line fills one entry.
    /// </summary>
    public class TabSeparatedLog : ServiceUseLogInterface
    {
        private StreamReader m_reader;
        private int m_lineNumber;
        private string m_lastError = "";

        public bool OpenLog(string logFile)
        {
            try
            {
                m_reader = new StreamReader(logFile);
            }
            catch (Exception ex)
            {
                m_lastError = ex.Message;
                return false;
            }
            m_lineNumber = 1;
            if (m_reader.ReadLine() != LogEntryServiceUse.HeadersCSV())
            {
                m_lastError = logFile + ": the first line is not the header " + LogEntryServiceUse.HeadersCSV().Replace('\t', '|');
                CloseLogs();
                return false;
            }
            return true;
        }

        public LogEntryServiceUse GetNextLogEntry()
        {
            LogEntryServiceUse entry = new LogEntryServiceUse();
            return FillNextLine(entry) ? entry : null;
        }

        /// <summary>
        /// False at the end of the log. A line that cannot be read leaves Success false with the
        /// reason in ProcessingError; otherwise ProcessingError is the log's "Processing Err".
        /// </summary>
        public bool FillNextLine(LogEntryServiceUse entry)
        {
            string line;
            do
            {
                line = m_reader.ReadLine();
                m_lineNumber++;
                if (line == null) return false;
            } while (line.Trim().Length == 0);

            string[] f = line.Split('\t');
            if (f.Length != 11)
            {
                entry.ProcessingError = "line " + m_lineNumber + ": 11 columns expected, " + f.Length + " found";
                return true;
            }
            try
            {
                entry.TimeInvokedStr = f[0];
                entry.TimeRespondedStr = f[1];
                entry.FileTimeStampStr = f[1];
                entry.ResponseTime = int.Parse(f[2]);
            }
            catch (FormatException ex)
            {
                entry.ProcessingError = "line " + m_lineNumber + ": " + ex.Message;
                return true;
            }
            entry.HttpMethod = f[3];
            entry.InvokerAddress = f[4];
            entry.ResolutionPath = f[5];
            entry.Operation = f[6];
            entry.TargetNamespace = f[7];
            entry.EndpointId = f[8];
            entry.EndpointName = f[9];
            entry.ProcessingError = f[10];
            entry.Success = true;
            return true;
        }

        public bool CloseLogs()
        {
            m_reader?.Dispose();
            m_reader = null;
            return true;
        }

        public string LastError()
        {
            return m_lastError;
        }
    }
}
