/*
 * Calls the stored procedure PathsManager_SingleSelect for one path and returns its rows as
 * MeasurementPathDto. It passes step code, table date, table minute and path id as parameters. The
 * interface Execute switches the command type to stored procedure before the base Execute builds
 * the call from GetExecuteQuery. That makes the returned name run as a procedure rather than as
 * SQL text.
 */
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementSinglePathSelect : QueryBase<MeasurementPathDto>, IMeasurementSelectPaths<MeasurementPathDto>
    {
        public MeasurementSinglePathSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Mistic";
        }

        public int Step_Code { get; set; }
        public int? Step_index { get; set; }
        public int IdPath { get; set; }
        public string TableDate { get; set; }
        public int TableMinute { get; set; }
        public string Guid { get; set; }
        public string Type { get; set; }

        IEnumerable<MeasurementPathDto> IMeasurementSelectPaths<MeasurementPathDto>.Execute()
        {
            // Set here and not in the constructor, so the stored procedure mode applies to calls
            // made through this interface method.
            link.CommandType = CommandType.StoredProcedure;

            return Execute();
        }

        protected override string GetExecuteQuery()
        {
            link.AddParameter("@Step_Code", Step_Code, SqlDbType.Int);
            // The table date parameter is declared as varchar of length 8.
            link.AddParameter("@tableDate", TableDate, SqlDbType.VarChar, 8);
            link.AddParameter("@tableMinute", TableMinute, SqlDbType.Int);
            link.AddParameter("@idPath", IdPath, SqlDbType.Int);

            return "[dbo].[PathsManager_SingleSelect]";
        }
    }
}
