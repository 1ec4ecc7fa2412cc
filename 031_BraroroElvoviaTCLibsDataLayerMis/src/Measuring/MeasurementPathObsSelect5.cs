/*
 * Reads observed measures for one path over a date range from the stored procedure
 * GetPathObservedMeasures at a fixed 5-minute interval. Callers set Id, From and To, then call
 * Execute through IMeasurementSelect. That call sets stored-procedure mode and then runs the
 * inherited Execute, and GetExecuteQuery supplies the parameters and procedure name.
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
    public class MeasurementPathObsSelect5 : QueryBase<MeasurementPathDto>, IMeasurementSelect
    {
        public MeasurementPathObsSelect5(ISqlServerLink link, IMapperResolver mapper)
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
        /// ToLocalTime converts UTC values to local time, leaves Local values as they are, and
        /// treats Unspecified values as UTC, so the Kind of From and To decides what the procedure
        /// receives.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            link.AddParameter("@startdate", From.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@enddate", To.ToLocalTime(), SqlDbType.DateTime);
            // The single nullable Id is sent as the VarChar path list.
            link.AddParameter("@pathList", Id, SqlDbType.VarChar);
            link.AddParameter("@interval", 5, SqlDbType.Int);
            return $"[dbo].[GetPathObservedMeasures]";
        }

        #region IMeasurementSelect Members

        /// <summary>
        /// The CommandType is set only on this route, so calling the inherited Execute directly
        /// leaves the link's current command type unchanged.
        /// </summary>
        System.Collections.IEnumerable IMeasurementSelect.Execute()
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            return Execute();
        }

        #endregion IMeasurementSelect Members
    }
}
