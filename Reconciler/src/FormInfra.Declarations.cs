/*
 * Declares static data shared by the FormInfra form: a list of restriction-type and four-string
 * tuples, two arrays naming entity types tied to host and hosting-environment drops, and a
 * delegate type for redisplaying a service domain.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Versioning;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using SoaGui;
using SoaScapeLib;
using SDEF;
using ApiUseInfo;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Win32;
using System.Security.Claims;
using System.Security.Principal;
using InstallUtil;
using PluginHandler;
using ArchiMateExchange;
using SoaScapeRep;

namespace Reconciler
{
    public partial class FormInfra : FormRoot
    {
        // static fields

        static List<(ApiUseInfo.RestrictionType rt, String p1, String p2, String p3, String p4)> c_keyListEntries = new List<(ApiUseInfo.RestrictionType, String, String, String, String)>();

        /// <summary>
        /// Holds the address, application and host entity types plus List&lt;Entity&gt;; readonly
        /// stops the array being reassigned, but its elements can still be replaced.
        /// </summary>
        static readonly Type[] c_mayDropOnHost = new Type[]
        {
            typeof(AddressEntity),
            typeof(ApplEntity),
            typeof(HostEntity),
            typeof(List<Entity>)
        };

        /// <summary>
        /// Lists the same four types as c_mayDropOnHost, in a different order.
        /// </summary>
        static readonly Type[] c_hostingEnvDroppable = new Type[]
        {
            typeof(ApplEntity),
            typeof(HostEntity),
            typeof(AddressEntity),
            typeof(List<Entity>)
        };

        #region Nested Types

        /// <summary>
        /// Matches any void method that takes a single ServiceDomainEntity.
        /// </summary>
        delegate void RedisplayDelegate(ServiceDomainEntity dom);

        #endregion
    }
}
