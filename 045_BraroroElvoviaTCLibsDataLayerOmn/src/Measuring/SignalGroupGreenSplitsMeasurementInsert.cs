/*
 * Saves a green-split measurement by calling a stored procedure with typed parameters instead of
 * building SQL text.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class SignalGroupGreenSplitsMeasurementInsert :
        CommandBase<SignalGroupGreenSplitsMeasurementDto>,
        IInsertCommand<SignalGroupGreenSplitsMeasurementDto>,
        IMeasurementInsert
    {
        public SignalGroupGreenSplitsMeasurementInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
            // Stored-procedure mode makes the string returned by GetExecuteQuery the procedure
            // name rather than a statement.
            this.link.CommandType = System.Data.CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery(SignalGroupGreenSplitsMeasurementDto dto)
        {
            // Parameters are added to the link before the name is returned, because the procedure
            // takes its values only from them.
            link.AddParameter("@ControllerID", dto.ControllerId, System.Data.SqlDbType.Int);
            link.AddParameter("@ProgressID", dto.ProgressId, System.Data.SqlDbType.Int);
            // ToLocalTime leaves a Local time unchanged and treats an Unspecified one as UTC.
            // SmallDateTime then rounds the value to the nearest minute.
            link.AddParameter("@Timestamp", dto.Timestamp.ToLocalTime(), System.Data.SqlDbType.SmallDateTime);
            // Real is single precision, so durations keep only about seven significant digits.
            link.AddParameter("@GreenDuration", dto.GreenDuration, System.Data.SqlDbType.Real);
            link.AddParameter("@NonGreenDuration", dto.NonGreenDuration, System.Data.SqlDbType.Real);
            link.AddParameter("@Accuracy", dto.Accuracy, System.Data.SqlDbType.Float);

            return "[dbo].[Measurement_SetSignalGroupGreenSplits]";
        }
    }
}
