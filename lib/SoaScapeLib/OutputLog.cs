using System.Collections.Specialized;
using System.Data;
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
    public static class OutputLog
    {
        public static void CLOSE_LOG() { throw new NotImplementedException("gap"); }
        public static void CLOSE_TRACE() { throw new NotImplementedException("gap"); }
        public static void LOG(string text, LOG_TYPE type = LOG_TYPE._OP_) { throw new NotImplementedException("gap"); }
        public static void LOG_NET_STATUS(string p0, AsyncStatus p1) { throw new NotImplementedException("gap"); }
        public static void LOG_NET_STATUS_ASYNC(string p0, AsyncStatus p1) { throw new NotImplementedException("gap"); }
        public static void LOG_NOTIFY(string text, LOG_TYPE type = LOG_TYPE._OP_, Form owner = null) { throw new NotImplementedException("gap"); }
        public static void LOG_TIME(string p0, LOG_TYPE p1 = LOG_TYPE._OP_) { throw new NotImplementedException("gap"); }
        public static string LogDirectoryPath { get; set; }
        public static string LogFileName { get; set; }
        public static bool Mute { get; set; }
        public static void OPEN_LOG(string p0, string p1 = null, string p2 = null) { throw new NotImplementedException("gap"); }
        public static void OPEN_TRACE(string p0) { throw new NotImplementedException("gap"); }
        public static string PROCESS_EXCEPTION(string p0, Exception p1, bool p2 = false, bool notify = false) { throw new NotImplementedException("gap"); }
        public static string PROCESS_EXCEPTION_NOTIFY(string p0, Exception p1) { throw new NotImplementedException("gap"); }
        public static void SaveSettings(string path, Dictionary<string, ApplicationSettingsBase> settingGroups) { throw new NotImplementedException("gap"); }
        public static void SET_DEBUGGING(bool p0) { throw new NotImplementedException("gap"); }
        public static void SET_TEXTBOX(TextBox p0) { throw new NotImplementedException("gap"); }
        public static void SetLogDirectoryPath(string p0) { throw new NotImplementedException("gap"); }
        public static void TRACE(string p0) { throw new NotImplementedException("gap"); }
        public enum LOG_TYPE
        {
            _OP_,
            APPLIED,
            DESIGN,
            ERR,
            Error,
            ERROR,
            FailureExitRequest,
            Fatal,
            INFO,
            INFORM,
            INTERNAL,
            LT_ERROR,
            LT_NOTIFY_INFORM,
            NOTIFY,
            USER,
            VERBOSE,
            WARN,
            WARNING,
        }
    }
}
