using System;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Internal query for camera diagnostics. It is scoped by device, an optional time range, user
    /// and area, and takes severity colours and asset mappings as XML strings.
    /// </summary>
    interface ICamerasSelect : IQuery
    {
        /// <summary>
        ///     Camera device ID.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        ///     DateTime of requested Camera diagnostics from.
        /// </summary>
        DateTime? From { get; set; }

        /// <summary>
        ///     DateTime of requested Camera diagnostics to.
        /// </summary>
        DateTime? To { get; set; }

        /// <summary>
        ///     Logged in API user ID.
        /// </summary>
        int UserId { get; set; }

        /// <summary>
        ///     Selected Area ID.
        /// </summary>
        int AreaId { get; set; }

        /// <summary>
        ///     Caller name is for logging DPS client name.
        /// </summary>
        string Caller { get; set; }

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
