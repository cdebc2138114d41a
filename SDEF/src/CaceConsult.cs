/*
 * Holds one process-wide maintenance string, settable only through SetMaintenance.
 */
namespace SDEF
{
    public class CaceConsult {
        public static string MAINTENANCE { get; private set; }
        public static void SetMaintenance(string maintenance) {
            MAINTENANCE = maintenance;
        }
    }
}
