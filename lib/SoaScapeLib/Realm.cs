namespace SoaScapeLib
{
    /// <summary>
    /// The level an architecture element belongs to. Applications, APIs, connectors and policy
    /// keys live on three levels: the outline (the element as such, also called the database
    /// mirror), its versions (the realization) and the deployments of a version in a service
    /// domain (runtime, the runtime mirror). The callers name the levels in several ways; each
    /// name is an alias of one of the three values, so a switch may not list two aliases of the
    /// same level.
    /// </summary>
    public enum Realm
    {
        Outline = 0,
        outline = Outline,
        DB_MIRROR = Outline,
        ASSESSED = Outline,
        Portfolio = Outline,
        Asset = Outline,
        Obsolete = Outline,

        REALIZATION = 1,
        RunTime = REALIZATION,
        Inventory = REALIZATION,
        Implementation = REALIZATION,
        Origin = REALIZATION,
        Proxy = REALIZATION,
        ENTERPRISE_ARCH = REALIZATION,

        Deployed = 2,
        deployed = Deployed,
        DEPLOYED = Deployed,
        RT_MIRROR = Deployed,
        Discovery = Deployed,
        Firmware = Deployed,
        RUNTIME = Deployed,
        RUNTIME_EXEC = Deployed,
        RUNTIME_USAGE = Deployed,
        Composite = Deployed,
        Work = Deployed,
    }
}
