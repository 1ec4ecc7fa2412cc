using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Query fragments shared by the diagnostic gateway selects. The fragments keep the
    /// {l-operator}, {alias} and {field} placeholders for the caller to fill, and refer to the
    /// range bounds as @DateFrom and @DateTo, which <see cref="AddDateRangeParameters"/> adds.
    /// </summary>
    internal static class Functions
    {
        /// <summary>
        /// Time range on the {field}Time column: empty without bounds, otherwise the bounds that are
        /// set, led by {l-operator}.
        /// </summary>
        internal static string GetDateRangeControls(DateTime? from, DateTime? to)
        {
            if (!from.HasValue && !to.HasValue)
                return string.Empty;

            return "{l-operator}" + (from.HasValue ? "{alias}{field}Time >= @DateFrom" : string.Empty)
                + (from.HasValue && to.HasValue ? " AND " : string.Empty)
                + (to.HasValue ? "{alias}{field}Time <= @DateTo" : string.Empty);
        }

        /// <summary>
        /// Alarms active now (no end time), or active at the end of the range when it has one.
        /// </summary>
        internal static string GetEndDateAlarmFilter(DateTime? to)
        {
            return to.HasValue
                ? "({alias}.AlarmTime <= @DateTo AND ({alias}.AlarmEndTime IS NULL OR {alias}.AlarmEndTime > @DateTo))"
                : "{alias}.AlarmEndTime IS NULL";
        }

        /// <summary>
        /// The columns the asset mapping adds (those of its #AssetData table); none without a
        /// mapping.
        /// </summary>
        internal static string GetServiceRequestQueryColumns(string assetMapping)
        {
            return string.IsNullOrEmpty(assetMapping) ? string.Empty : ", AD.*";
        }

        /// <summary>
        /// Adds the range bounds that are set as @DateFrom and @DateTo.
        /// </summary>
        internal static void AddDateRangeParameters(IDatabaseLink link, DateTime? from, DateTime? to)
        {
            if (from.HasValue)
                link.AddParameter("@DateFrom", from.Value, SqlDbType.DateTime);
            if (to.HasValue)
                link.AddParameter("@DateTo", to.Value, SqlDbType.DateTime);
        }
    }
}
