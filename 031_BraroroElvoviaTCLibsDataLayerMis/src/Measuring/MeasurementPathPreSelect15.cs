/*
 * Reads predicted measures for one path from the stored procedure GetPathPredictedMeasures at a
 * fixed 15-minute interval. Callers set Id, From and To, then call Execute through
 * IMeasurementSelect. That call sets stored-procedure mode and then runs the inherited Execute.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPathPreSelect15 : QueryBase<MeasurementPathDto>, IMeasurementSelect
    {
        public MeasurementPathPreSelect15(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        #region IMeasurementPathSelect Members

        public int? Id { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string Guid { get; set; }
        public string Type { get; set; }

        public DataSourceType DataSourceType { get; set; }

        #endregion IMeasurementPathSelect Members

        /// <summary>
        /// Unlike the observed 5-minute select, From and To are sent unchanged, with no local-time
        /// conversion, so callers must pass them in the clock the procedure expects.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            link.AddParameter("@startdate", From, SqlDbType.DateTime);
            link.AddParameter("@enddate", To, SqlDbType.DateTime);
            // The single nullable Id travels as the VarChar path list.
            link.AddParameter("@pathList", Id, SqlDbType.VarChar);
            link.AddParameter("@interval", 15, SqlDbType.Int);
            return $"[dbo].[GetPathPredictedMeasures]";
        }

        #region IMeasurementSelect Members

        /// <summary>
        /// Stored-procedure mode is set only on this route; a direct call to the inherited Execute
        /// leaves the link's command type unchanged.
        /// </summary>
        System.Collections.IEnumerable IMeasurementSelect.Execute()
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            return Execute();
        }

        #endregion IMeasurementSelect Members
    }
}
