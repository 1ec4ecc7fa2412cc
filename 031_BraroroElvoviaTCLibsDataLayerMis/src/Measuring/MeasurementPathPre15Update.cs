/*
 * Writes one predicted 15-minute path measurement through the stored procedure
 * dbo.PathsManager_MeasurementPathPre15Update. MeasurementPathProvider.Update picks this command
 * for any Step_index other than -5, sets TableName, then calls Execute(dto), which uses
 * GetExecuteQuery to get the parameters and procedure name.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPathPre15Update : CommandBase<MeasurementPathDto>, IMeasurementInsertPaths<MeasurementPathDto>
    {
        private readonly IDatabaseConfig config;

        public MeasurementPathPre15Update(ISqlServerLink link, IDatabaseConfig config)
            : base(link)
        {
            this.link.Database = "Mistic";
            this.config = config ?? throw new System.ArgumentException(nameof(config));
        }

        #region IMeasurementInsert Members

        public string TableName { get; set; }

        #endregion IMeasurementInsert Members

        /// <summary>
        /// Step_Code and Step_index are sent as SmallInt, so they must fit -32768..32767, and
        /// TableName must already be set, or null is passed.
        /// </summary>
        protected override string GetExecuteQuery(MeasurementPathDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;

            link.AddParameter("@Table_Name", TableName);
            link.AddParameter("@date", dto.Date, SqlDbType.SmallDateTime);
            link.AddParameter("@Step_Code", dto.Step_Code, SqlDbType.SmallInt);
            link.AddParameter("@Step_Index", dto.Step_index, SqlDbType.SmallInt);
            link.AddParameter("@Id_Path", dto.Id_Path, SqlDbType.Int);
            link.AddParameter("@Travel_Time", dto.Travel_Time, SqlDbType.Real);
            link.AddParameter("@Speed", dto.Speed, SqlDbType.Real);

            return "dbo.PathsManager_MeasurementPathPre15Update";
        }
    }
}
