using System;
using System.Runtime.Versioning;

namespace Reconciler
{
    /// <summary>
    /// Bitmask of which parts of the model were modified. The bits are
    /// independent so a single value can report multiple changes together.
    /// </summary>
    [SupportedOSPlatform("windows")]
    [Flags]
    public enum ModelEvent
    {
        None = 0,
        DatabaseSaved = 1,
        Hosts = 2,
        RuntimeConsumers = 4,
        Applications = 8,
        Services = 16,
        Endpoints = 32,
        CommExecuted = 64,
        /// <summary>
        /// All is its own bit, not the other flags combined, so All.HasFlag(Hosts) is false.
        /// </summary>
        All = 128,
    }
}
