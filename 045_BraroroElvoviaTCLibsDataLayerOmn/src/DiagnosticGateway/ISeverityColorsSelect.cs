using System;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Returns the severity levels for an asset type over an optional date range as one string.
    /// </summary>
    interface ISeverityColorsSelect
    {
        /// <summary>
        ///     Diagnostic gateway asset type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        ///     Diagnostics from date.
        /// </summary>
        DateTime? From { get; set; }

        /// <summary>
        ///     Diagnostics to date.
        /// </summary>
        DateTime? To { get; set; }

        /// <summary>
        ///     Get current severity levels.
        /// </summary>
        string Execute();
    }
}
