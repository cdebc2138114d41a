using System.Configuration;
using System.Text;
using System.Xml;

namespace SoaScapeLib
{
    /// <summary>
    /// The program's log: lines go to the output text box the active form registered (SET_TEXTBOX)
    /// and to the log file opened by OPEN_LOG in the LOG directory of the work directory. Traces go
    /// to a separate file (OPEN_TRACE). Notifications also show a message box unless muted.
    /// </summary>
    public static class OutputLog
    {
        public enum LOG_TYPE
        {
            _OP_,
            INFO,
            INFORM = INFO,
            LT_NOTIFY_INFORM = INFO,
            WARNING,
            WARN = WARNING,
            ERROR,
            Error = ERROR,
            ERR = ERROR,
            LT_ERROR = ERROR,
            Fatal,
            FailureExitRequest,
            INTERNAL,
            APPLIED,
            DESIGN,
            NOTIFY,
            USER,
            VERBOSE,
        }

        private static readonly object c_lock = new object();
        private static TextBox c_textBox;
        private static StreamWriter c_logWriter;
        private static StreamWriter c_traceWriter;
        private static bool c_debugging;

        public static string LogDirectoryPath { get; set; }
        public static string LogFileName { get; set; }
        public static bool Mute { get; set; }

        public static void SetLogDirectoryPath(string path)
        {
            LogDirectoryPath = path;
            if (!string.IsNullOrWhiteSpace(path))
                Directory.CreateDirectory(path);
        }

        public static void SET_TEXTBOX(TextBox textBox)
        {
            c_textBox = textBox;
        }

        public static void SET_DEBUGGING(bool debugging)
        {
            c_debugging = debugging;
        }

        /// <summary>
        /// Opens the log file "name_yyyyMMdd_HHmmss.log" in the log directory; the optional lines
        /// are written as its header. An open log file is closed first.
        /// </summary>
        public static void OPEN_LOG(string name, string header1 = null, string header2 = null)
        {
            lock (c_lock)
            {
                closeWriter(ref c_logWriter);
                LogFileName = openWriter(name, out c_logWriter);
                foreach (string header in new[] { header1, header2 })
                    if (header != null) c_logWriter?.WriteLine(header);
            }
        }

        public static void CLOSE_LOG()
        {
            lock (c_lock) closeWriter(ref c_logWriter);
        }

        public static void OPEN_TRACE(string name)
        {
            lock (c_lock)
            {
                closeWriter(ref c_traceWriter);
                openWriter(name, out c_traceWriter);
            }
        }

        public static void TRACE(string text)
        {
            lock (c_lock) c_traceWriter?.WriteLine(text);
        }

        public static void CLOSE_TRACE()
        {
            lock (c_lock) closeWriter(ref c_traceWriter);
        }

        public static void LOG(string text, LOG_TYPE type = LOG_TYPE._OP_)
        {
            // Verbose lines are only wanted while debugging is switched on.
            if (type == LOG_TYPE.VERBOSE && !c_debugging)
                return;
            string line = (type == LOG_TYPE._OP_ ? "" : typeName(type) + ": ") + text;
            lock (c_lock) c_logWriter?.WriteLine(line);
            appendToTextBox(line);
        }

        public static void LOG_TIME(string text, LOG_TYPE type = LOG_TYPE._OP_)
        {
            LOG(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text, type);
        }

        public static void LOG_NOTIFY(string text, LOG_TYPE type = LOG_TYPE._OP_, Form owner = null)
        {
            LOG(text, type);
            if (Mute)
                return;
            MessageBoxIcon icon = type == LOG_TYPE.ERROR || type == LOG_TYPE.Fatal ? MessageBoxIcon.Error
                : type == LOG_TYPE.WARNING ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            if (owner != null)
                MessageBox.Show(owner, text, typeName(type), MessageBoxButtons.OK, icon);
            else
                MessageBox.Show(text, typeName(type), MessageBoxButtons.OK, icon);
        }

        public static void LOG_NET_STATUS(string text, AsyncStatus status)
        {
            LOG(text + status?.Response, LOG_TYPE.ERROR);
        }

        public static void LOG_NET_STATUS_ASYNC(string text, AsyncStatus status)
        {
            LOG_NET_STATUS(text, status);
        }

        /// <summary>
        /// Logs the exception under the given caption and returns the text that was logged; the
        /// stack trace is added when asked for, and a message box is shown when notify is set.
        /// </summary>
        public static string PROCESS_EXCEPTION(string caption, Exception exception, bool withStackTrace = false, bool notify = false)
        {
            string message = caption + ": " + exception.Message;
            if (exception.InnerException != null)
                message += Environment.NewLine + "Inner Exception: " + exception.InnerException.Message;
            if (withStackTrace || c_debugging)
                message += Environment.NewLine + exception.StackTrace;
            if (notify)
                LOG_NOTIFY(message, LOG_TYPE.ERROR);
            else
                LOG(message, LOG_TYPE.ERROR);
            return message;
        }

        public static string PROCESS_EXCEPTION_NOTIFY(string caption, Exception exception)
        {
            return PROCESS_EXCEPTION(caption, exception, false, true);
        }

        /// <summary>
        /// Writes every setting of every group to an XML file:
        /// settings/group[@name]/setting[@name] holding the serialized value.
        /// </summary>
        public static void SaveSettings(string path, Dictionary<string, ApplicationSettingsBase> settingGroups)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("settings");
            doc.AppendChild(root);
            foreach (var group in settingGroups)
            {
                XmlElement groupNode = doc.CreateElement("group");
                groupNode.SetAttribute("name", group.Key);
                root.AppendChild(groupNode);
                foreach (SettingsProperty property in group.Value.Properties)
                {
                    // Serialized from the current value: Mono gives no serialized text for a
                    // value still at its default.
                    SettingsPropertyValue value = new SettingsPropertyValue(property) { PropertyValue = group.Value[property.Name] };
                    XmlElement setting = doc.CreateElement("setting");
                    setting.SetAttribute("name", property.Name);
                    setting.InnerText = value.SerializedValue as string ?? "";
                    groupNode.AppendChild(setting);
                }
            }
            doc.Save(path);
        }

        // Several spellings name one value; the log shows one name for each.
        private static string typeName(LOG_TYPE type)
        {
            switch (type)
            {
                case LOG_TYPE.INFO: return "INFO";
                case LOG_TYPE.WARNING: return "WARNING";
                case LOG_TYPE.ERROR: return "ERROR";
                default: return type.ToString();
            }
        }

        private static string openWriter(string name, out StreamWriter writer)
        {
            writer = null;
            if (string.IsNullOrWhiteSpace(LogDirectoryPath))
                return null;
            try
            {
                Directory.CreateDirectory(LogDirectoryPath);
                string path = Path.Combine(LogDirectoryPath, name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log");
                writer = new StreamWriter(path, true, Encoding.UTF8) { AutoFlush = true };
                return path;
            }
            catch (Exception x)
            {
                appendToTextBox("ERROR: Cannot open log file " + name + ": " + x.Message);
                return null;
            }
        }

        private static void closeWriter(ref StreamWriter writer)
        {
            writer?.Dispose();
            writer = null;
        }

        private static void appendToTextBox(string line)
        {
            TextBox box = c_textBox;
            if (box == null || box.IsDisposed)
                return;
            if (box.InvokeRequired)
                box.BeginInvoke(new Action(() => box.AppendText(line + Environment.NewLine)));
            else
                box.AppendText(line + Environment.NewLine);
        }
    }
}
