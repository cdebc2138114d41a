using System.Data;
using Mono.Data.Sqlite;

namespace SoaScapeLib
{
    /// <summary>
    /// Access to one SQLite database file: Load fills DataSet with a query through a data adapter
    /// whose command builder lets Save write the changed rows back. The connection stays open
    /// until Dispose.
    /// </summary>
    public class UtilDB : IDisposable
    {
        private readonly SqliteConnection m_connection;
        private SqliteDataAdapter m_adapter;
        private SqliteCommandBuilder m_builder;

        public UtilDB(string connectionString)
        {
            m_connection = new SqliteConnection(connectionString);
        }

        public DataSet DataSet { get; private set; }
        public string LastError { get; private set; } = "";

        private void open()
        {
            if (m_connection.State != ConnectionState.Open) m_connection.Open();
        }

        /// <summary>
        /// Runs the query into DataSet.Tables[0]; key names the primary key column (empty when the
        /// result is not saved back).
        /// </summary>
        public bool Load(string query, string key)
        {
            try
            {
                open();
                m_builder?.Dispose();
                m_adapter?.Dispose();
                DataSet = new DataSet();
                m_adapter = new SqliteDataAdapter(query, m_connection);
                m_builder = new SqliteCommandBuilder(m_adapter);
                m_adapter.Fill(DataSet);
                DataTable table = DataSet.Tables[0];
                if (!string.IsNullOrEmpty(key) && table.Columns.Contains(key))
                {
                    table.PrimaryKey = new[] { table.Columns[key] };
                    // Rows may be added before their id is set, or with none: SQLite numbers an
                    // INTEGER PRIMARY KEY left null (the log database writers rely on both).
                    DataSet.EnforceConstraints = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of the last loaded table.
        /// </summary>
        public bool Save()
        {
            try
            {
                m_adapter.Update(DataSet.Tables[0]);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public bool EraseAllRecords(string table)
        {
            return Execute("DELETE FROM " + table);
        }

        public bool EraseRecords(string table, string whereClause)
        {
            return Execute("DELETE FROM " + table + " WHERE " + whereClause);
        }

        /// <summary>
        /// Runs one statement; the values are passed as parameters @p0, @p1, ...
        /// </summary>
        internal bool Execute(string statement, params object[] values)
        {
            try
            {
                open();
                using (SqliteCommand command = m_connection.CreateCommand())
                {
                    command.CommandText = statement;
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        internal object ExecuteScalar(string statement)
        {
            open();
            using (SqliteCommand command = m_connection.CreateCommand())
            {
                command.CommandText = statement;
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Makes a database file (replacing an existing one) and runs the statements in it.
        /// </summary>
        public static bool CreateNewDB(string path, List<string> statements)
        {
            try
            {
                SqliteConnection.CreateFile(path);
                using (var db = new UtilDB("Data Source=" + path + ";Version=3;"))
                {
                    foreach (string statement in statements)
                    {
                        if (string.IsNullOrWhiteSpace(statement)) continue;
                        if (!db.Execute(statement))
                        {
                            OutputLog.LOG("Creating " + path + " failed on: " + statement + " >> " + db.LastError, OutputLog.LOG_TYPE.ERROR);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Creating the database " + path + " failed", ex);
                return false;
            }
        }

        public void Dispose()
        {
            m_builder?.Dispose();
            m_adapter?.Dispose();
            DataSet?.Dispose();
            m_connection.Dispose();
        }
    }
}
