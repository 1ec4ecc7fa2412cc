using System;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Internal query for controller diagnostics over an optional time range, with severity colours
    /// and asset mappings passed as XML.
    /// </summary>
    interface IControllersSelect : IQuery
    {
        /// <summary>
        ///     Controller device ID.
        /// </summary>
        int ControllerId { get; set; }

        /// <summary>
        ///     DateTime of requested Controller diagnostics from.
        /// </summary>
        DateTime? From { get; set; }

        /// <summary>
        ///     DateTime of requested Controller diagnostics to.
        /// </summary>
        DateTime? To { get; set; }

        /// <summary>
        ///     XML string with severity colors to be used when applying severity color to diagnostics.
        /// </summary>
        string SeverityColors { get; set; }

        /// <summary>
        ///     XML string with asset mappings.
        /// </summary>
        string AssetMapping { get; set; }
    }
}
