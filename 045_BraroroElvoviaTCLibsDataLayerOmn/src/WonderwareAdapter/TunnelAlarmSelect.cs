/*
 * Builds the SQL that selects tunnel alarms from the Omnia database, optionally filtered by tunnel
 * type, for the base query class to run and map into TunnelAlarm objects.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels.WonderwareAdapter;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WonderwareAdapter
{
    public class TunnelAlarmSelect : QueryBase<TunnelAlarm>, ITunnelAlarmSelect
    {
        public TunnelAlarmSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Filter set by WithParameters; null means no tunnel type condition is requested.
        /// </summary>
        int? TunnelTypeID;
        protected override string GetExecuteQuery()
        {
            // WHERE 1 = 1 lets an optional condition begin with AND whether or not it is added.
            var query = $@"
            SELECT *FROM
              [dbo].[TunnelAlarms]
              WHERE 1 = 1 {
                GetExecuteQuery(TunnelTypeID.HasValue, "AND TunnelTypeID = {0}", TunnelTypeID)
                }";
            // Clears the filter once the text is built, so a later execution selects every tunnel
            // type unless WithParameters is called again first.
            WithParameters();
            return query;
        }

        /// <summary>
        /// Returns the same object so setting the filter can be chained into an execution.
        /// </summary>
        public ITunnelAlarmSelect WithParameters(int? TunnelTypeID = null)
        {
            this.TunnelTypeID = TunnelTypeID;
            return this;
        }
    }
}
