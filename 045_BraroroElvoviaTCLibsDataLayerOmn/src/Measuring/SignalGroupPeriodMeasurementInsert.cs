/*
 * Writes one green period as a row of TM_SignalGreenPeriods.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class SignalGroupPeriodMeasurementInsert :
        CommandBase<SignalGroupPeriodMeasurementDto>,
        IInsertCommand<SignalGroupPeriodMeasurementDto>,
        IMeasurementInsert
    {
        public SignalGroupPeriodMeasurementInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SignalGroupPeriodMeasurementDto dto)
        {
            // The five arguments fill {0} to {4} in order, all unquoted. The ids, StartGreen and
            // Duration are numbers. StatusTime comes from ToSqlStringLocal, so that text must
            // already be a complete SQL date literal.
            return base.GetExecuteQuery(@"INSERT INTO[dbo].[TM_SignalGreenPeriods]
               ([ControllerID]
                ,[ProgressID]
                ,[StatusTime]
                ,[StartGreen]
                ,[Duration])
            VALUES
                ({0}
                ,{1}
                ,{2}
                ,{3}
                ,{4})",
            dto.ControllerId,
            dto.ProgressId,
            dto.StatusTime.ToSqlStringLocal(),
            dto.StartGreen,
            dto.Duration);
        }
    }
}
