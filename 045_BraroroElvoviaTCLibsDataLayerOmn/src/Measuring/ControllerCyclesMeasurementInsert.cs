/*
 * Writes one ControllerCyclesMeasurementDto as a row of D_ControllerCycles in the Omnia database.
 * The constructor selects the database on the shared link. GetExecuteQuery then builds INSERT text
 * with six placeholders, which the base overload fills from the DTO values in column order.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ControllerCyclesMeasurementInsert : CommandBase<ControllerCyclesMeasurementDto>, IMeasurementInsert
    {
        public ControllerCyclesMeasurementInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ControllerCyclesMeasurementDto dto)
        {
            // Column names come from nameof, so renaming a DTO property also renames the target
            // column. The doubled braces survive interpolation as literal {0} to {5}, so the
            // arguments must stay in the same order as the column list.
            return base.GetExecuteQuery(
                $@"INSERT INTO D_ControllerCycles (
                {nameof(ControllerCyclesMeasurementDto.ControllerID)}, 
                {nameof(ControllerCyclesMeasurementDto.StatusTime)}, 
                {nameof(ControllerCyclesMeasurementDto.CycleLen)}, 
                {nameof(ControllerCyclesMeasurementDto.BaseCounter)}, 
                {nameof(ControllerCyclesMeasurementDto.WorkCounter)}, 
                {nameof(ControllerCyclesMeasurementDto.Stage)}) 
            VALUES({{0}},{{1}},{{2}},{{3}},{{4}},{{5}})",
                dto.ControllerID,
                dto.StatusTime.ToSqlStringLocal(),
                dto.CycleLen,
                dto.BaseCounter,
                dto.WorkCounter,
                dto.Stage);
        }
    }
}
