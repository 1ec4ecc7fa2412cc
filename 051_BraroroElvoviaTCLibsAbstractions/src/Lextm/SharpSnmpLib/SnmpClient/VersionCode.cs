using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Lextm.SharpSnmpLib.SnmpClient
{
    /// <summary>
    /// The version codes available in SNMP.
    /// </summary>
    public enum VersionCode
    {
        /// <summary>
        /// SNMP version 1.
        /// </summary>
        V1 = 0,

        /// <summary>
        /// SNMP version 2 (different flavors).
        /// </summary>
        V2 = 1,

        /// <summary>
        /// SNMP version 2(u).
        /// </summary>
        [Obsolete("This version of SNMP is obsolete and replaced by v3.")]
        V2U = 2,

        /// <summary>
        /// SNMP version 3.
        /// </summary>
        V3 = 3,
    }
}
