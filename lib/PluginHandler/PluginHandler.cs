using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaScapeLib;
using SoaGui;
using ApiUseInfo;
using Reconciler;

namespace PluginHandler
{
    /// <summary>
    /// Loads the Layer7 plug-in, the assembly plugins\Layer7Plugin.dll in the work directory, and
    /// opens its window: the first public, non-abstract type deriving from Form that has a
    /// parameterless constructor.
    /// </summary>
    public class PluginHandler
    {
        public const string c_pluginFolder = "plugins";
        public const string c_layer7PluginFile = "Layer7Plugin.dll";

        private static Type c_layer7Window;

        public static bool Layer7PluginLoaded => c_layer7Window != null;

        /// <summary>
        /// Loads the Layer7 plug-in from the work directory and logs what was loaded or why it
        /// could not be; returns whether a plug-in with a window is loaded now.
        /// </summary>
        public static bool LoadLayer7Plugin(string workDirectory)
        {
            c_layer7Window = null;
            string path = Path.Combine(workDirectory, c_pluginFolder, c_layer7PluginFile);
            if (!File.Exists(path))
            {
                OutputLog.LOG("Layer7 plug-in not loaded: " + path + " does not exist", OutputLog.LOG_TYPE.WARNING);
                return false;
            }
            try
            {
                Assembly assembly = Assembly.LoadFrom(path);
                c_layer7Window = assembly.GetExportedTypes().FirstOrDefault(t => typeof(Form).IsAssignableFrom(t)
                    && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
                if (c_layer7Window == null)
                    OutputLog.LOG("Layer7 plug-in not loaded: " + path + " holds no window (public Form with a parameterless constructor)", OutputLog.LOG_TYPE.WARNING);
                else
                    OutputLog.LOG("Layer7 plug-in loaded: " + assembly.FullName + " from " + path + ", window " + c_layer7Window.FullName, OutputLog.LOG_TYPE.INFO);
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Layer7 plug-in not loaded from " + path, ex);
            }
            return c_layer7Window != null;
        }

        public static void OpenLayer7PluginUI()
        {
            if (c_layer7Window == null)
            {
                OutputLog.LOG_NOTIFY("No Layer7 plug-in is loaded. Load it with SPECIAL > PLUGINS > LOAD LAYER7 PLUGIN ("
                    + c_pluginFolder + "\\" + c_layer7PluginFile + " in the work directory).", OutputLog.LOG_TYPE.WARNING);
                return;
            }
            Form window = (Form)Activator.CreateInstance(c_layer7Window);
            window.Show();
        }
    }
}
