/*
 * Lists path measurements for one step from the stored procedure PathsManager_Select. The day
 * table and the minute table are chosen by values that MeasurementPathProvider computes. Callers
 * set the filter properties and call Execute through IMeasurementSelectPaths, which sets
 * stored-procedure mode before running the inherited query.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPathSelect : QueryBase<MeasurementPathDto>, IMeasurementSelectPaths<MeasurementPathDto>
    {
        public MeasurementPathSelect(ISqlServerLink link, IMapperResolver mapper)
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

        IEnumerable<MeasurementPathDto> IMeasurementSelectPaths<MeasurementPathDto>.Execute()
        {
            link.CommandType = CommandType.StoredProcedure;
            return Execute();
        }

        #endregion IMeasurementSelectPaths Members

        /// <summary>
        /// Only Step_Code, Step_index, TableDate and TableMinute are sent. A null Step_index is
        /// passed as null, TableDate is declared as VarChar of size 8, and TableMinute is the 5 or
        /// 15 chosen by the provider.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            link.AddParameter("@Step_Code", Step_Code, SqlDbType.Int);
            link.AddParameter("@Step_index", Step_index, SqlDbType.Int);
            link.AddParameter("@tableDate", TableDate, SqlDbType.VarChar, 8);
            link.AddParameter("@tableMinute", TableMinute, SqlDbType.Int);
            return $"[dbo].[PathsManager_Select]";
        }
    }
}
