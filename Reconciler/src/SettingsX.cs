/*
 * Reads and stores the pair of Archi exchange values through HiddenSettings.Default, returning the
 * last-used value first and the default second.
 */
using SoaScapeLib;
using SDEF;

namespace Reconciler;

internal class SettingsX : BaseSettings
{
    public override string[] GetArchiExchange()
    {
        return [HiddenSettings.Default.ArchiLastExchange, HiddenSettings.Default.ArchiDefaultExchange];
    }

    public override void SaveArchiExchange(string lastUsed, bool saveAsDefault)
    {
        try
        {
            HiddenSettings.Default.ArchiLastExchange = lastUsed;
            // The default is replaced only when asked, but the last-used value is always
            // overwritten before saving.
            if (saveAsDefault)
                HiddenSettings.Default.ArchiDefaultExchange = lastUsed;
            HiddenSettings.Default.Save();
        }
        catch (Exception x)
        {
            // Failures in setting or saving go to OutputLog and do not reach the caller.
            OutputLog.PROCESS_EXCEPTION("Error saving ArchiExchange", x, false);
        }
    }

}
