/*
 * Holds settings and state shared by report utilities, such as data root, URLs, credentials,
 * translations and business-unit arrays, and finds working folders under the data root, creating
 * them when missing. Failures are reported through LastError instead of exceptions.
 */
using System;
using System.Collections.Generic;
using SoaScapeLib;

namespace SoaScapeRep;

public abstract class ReportUtilCommon
{
    protected static string c_version = "v 3.0";
    protected string m_translationsFile = "";
    protected Dictionary<string, string> m_translations;
    protected string m_dataRoot = "";
    protected string m_rootURL = "";
    protected string m_reportsFolder = "reports";
    protected string m_userid = "";
    protected string m_password = "";
    protected string m_domain = "";
    protected bool m_windowsAuthentication = false;
    protected bool hasCredentials = false;
    protected System.Net.ICredentials m_credentials = null;
    protected BusinessUnitEntity[] m_allInternalBusinessUnits;
    protected BusinessUnitEntity[] m_allExternalBusinessUnits;
    protected List<BusinessUnitEntity[]> m_BusinessUnits;
    public string LastError { get; protected set; } = "";

    public bool DEBUG { get; set; } = false;

    public bool UseWindowsAuthentication
    { get => m_windowsAuthentication; set { m_windowsAuthentication = value; } }

    /// <summary>
    /// Appends a backslash-separated subfolder to m_dataRoot, so with the default empty root the
    /// path is just \log.
    /// </summary>
    protected System.IO.DirectoryInfo GetLoggingDirectory() => GetOrCreateDirectory(m_dataRoot + "\\log", "Could not get Log directory: ");
    protected System.IO.DirectoryInfo GetMiscDataDirectory() => GetOrCreateDirectory(m_dataRoot + "\\miscData", "Could not get miscData directory: ");

    #region methodes
    /// <summary>
    /// Returns the directory for path, creating it first if absent; any exception is recorded in
    /// LastError, logged, and turned into a null result, so callers must check for null.
    /// </summary>
    protected System.IO.DirectoryInfo? GetOrCreateDirectory(string path, string errorText)
    {
        try
        {
            var dir = new System.IO.DirectoryInfo(path);
            if (!dir.Exists)
            {
                dir.Create();
            }
            return dir;
        }
        catch (Exception ex)
        {
            // Joins the caller's prefix, the path and the exception text.
            LastError = errorText + path + " " + ex.Message.ToString();
            OutputLog.PROCESS_EXCEPTION(LastError, ex, false);
            return null;

        }
    }
    #endregion
}
