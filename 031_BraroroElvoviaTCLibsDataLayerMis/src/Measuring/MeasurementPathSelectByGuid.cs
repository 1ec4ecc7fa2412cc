/*
 * Reads the history of one path, identified by a GUID, through the stored procedure
 * GetPathHisMeasureByGuid. Callers set Guid, TableDate, Type and TableMinute, then call Execute
 * through IMeasurementSelectPaths.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPathSelectByGuid : QueryBase<MeasurementNetworkPathDto>, IMeasurementSelectPaths<MeasurementNetworkPathDto>
    {
        public MeasurementPathSelectByGuid(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        #region IMeasurementSelectPaths Members

        public int Step_Code { get; set; }
        public int? Step_index { get; set; }
        public int IdPath { get; set; }
        public string TableDate { get; set; }
        public int TableMinute { get; set; }
        public string Guid { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// Unlike the other selects, this route does not set the command type itself, because
        /// GetExecuteQuery does it.
        /// </summary>
        IEnumerable<MeasurementNetworkPathDto> IMeasurementSelectPaths<MeasurementNetworkPathDto>.Execute()
        {
            return Execute();
        }

        #endregion IMeasurementSelectPaths Members

        /// <summary>
        /// The command type is set here, so both the interface route and a direct call to Execute
        /// run as a stored procedure.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;

            // A size of -1 declares the NVarChar parameters as nvarchar(max), so the length of the
            // strings is not capped.
            link.AddParameter("@pathGuid", Guid, SqlDbType.NVarChar, -1);
            link.AddParameter("@dateRounded", TableDate, SqlDbType.NVarChar, -1);
            link.AddParameter("@typeMeasure", Type, SqlDbType.NVarChar, -1);
            link.AddParameter("@intervalMinutes", TableMinute, SqlDbType.Int);
            return $"[dbo].[GetPathHisMeasureByGuid]";
        }
    }
}
