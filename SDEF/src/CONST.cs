/*
 * Names the settings groups and a fallback product version as constants, which are compiled into
 * every caller.
 */
namespace SDEF
{
    public class CONST {
        public const string CommonSettings = "General";
        public const string DbSettings = "Database";
        public const string RegSettings = "API Registry";
        public const string ArchiSettings = "ArchiMate";
        public const string HiddenSettings = "Hidden";

        public const string DefaultProductVersion = "12.0.0.0";
    }
}
