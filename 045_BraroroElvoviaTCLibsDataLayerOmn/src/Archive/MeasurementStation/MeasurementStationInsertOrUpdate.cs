/*
 * Writes a measurement station through one stored procedure that serves both the insert and the
 * update interface. Either call path therefore runs the same procedure with the same parameters.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation
{
    public class MeasurementStationInsertOrUpdate : CommandBase<MeasurementStationDto>
        , IInsertCommand<MeasurementStationDto>
        , IUpdateCommand<MeasurementStationDto>
    {
        public MeasurementStationInsertOrUpdate(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
            // Without StoredProcedure, the procedure name returned below would be sent as plain
            // SQL text.
            link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery(MeasurementStationDto dto)
        {
            // The nullable ids go in as Int parameters. The string fields are declared as NVarChar
            // with a length of 255.
            link.AddParameter("@ParameterID", dto.ParameterId, SqlDbType.Int);
            link.AddParameter("@CameraID", dto.CameraId, SqlDbType.Int);
            link.AddParameter("@RoadID", dto.RoadId, SqlDbType.Int);
            link.AddParameter("@deviceID", dto.Id, SqlDbType.Int);
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);

            // Only the procedure name is returned; all inputs travel as parameters already added
            // to the link.
            return @"[dbo].[ASM_InsertOrUpdateMeasurementStation]";
        }
    }
}
