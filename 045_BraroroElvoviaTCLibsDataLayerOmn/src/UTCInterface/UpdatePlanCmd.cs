/*
 * Sends the first plan of an UpdatePlanDto to the stored procedure PL_UpdateRoadsideUnitPlans on
 * the Omnia database, with its stages as a table-valued parameter. It builds the same stages table
 * as UTCInterfaceProvider.SelectUpdatePlan, but it writes DBNull.Value for unparsed times. It also
 * binds the parameters directly on the link instead of through a query object.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface
{
    using System;
    using System.Data;
    using System.Linq;
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;

    /// <summary>
    /// Implements command for update plan
    /// </summary>
    public class UpdatePlanCmd : CommandBase<UpdatePlanDto>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="UpdatePlanCmd"/> class.
        /// </summary>
        /// <param name="link">Reference to database link.</param>  
        public UpdatePlanCmd(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region methods
        /// <inheritdoc />
        protected override string GetExecuteQuery(UpdatePlanDto dto)
        {
            // Only the first plan is used; an empty PlanLibrary makes First throw.
            var plan = dto.PlanLibrary.First();
            var stagesDt = new DataTable();
            stagesDt.Columns.Add("StageProgressID");
            stagesDt.Columns.Add("StageOptionalFlag");
            stagesDt.Columns.Add("StageEnabledFlag");
            stagesDt.Columns.Add("StageTimesDuration");
            stagesDt.Columns.Add("StageTimesMinDuration");
            stagesDt.Columns.Add("StageTimesMaxDuration");
            stagesDt.Columns.Add("StageBase64Image");
            // ToList runs the lazy Select, so each stage is added to the table; without it the
            // table would stay empty.
            plan.Stages
                .Select(stage =>
                {
                    // A time that does not parse, such as "" or "n/a", is stored as DBNull.Value.
                    // A non-numeric StageId, or a flag that is not true or false in any letter
                    // case, makes Parse throw.
                    var result = int.TryParse(stage.StageTimes.Duration, out var duration);
                    var resultMin = int.TryParse(stage.StageTimes.MinDuration, out var minDuration);
                    var resultMax = int.TryParse(stage.StageTimes.MaxDuration, out var maxDuration);
                    return stagesDt.Rows.Add(int.Parse(stage.StageId),
                        bool.Parse(stage.StageOptionalFlag.ToLower()),
                        bool.Parse(stage.StageEnabledFlag.ToLower()),
                        result ? (object)duration : DBNull.Value,
                        resultMin ? (object)minDuration : DBNull.Value,
                        resultMax ? (object)maxDuration : DBNull.Value,
                        stage.StageBase64Image);
                }).ToList();

            // This method both binds the parameters on the link and returns the procedure name,
            // which runs as a stored procedure because of this command type.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@controllerGUID", dto.GUID);
            link.AddParameter("@planGUID", plan.PlanGUID);
            link.AddParameter("@planMode", plan.PlanMode);
            link.AddParameter("@planType", plan.PlanType);
            link.AddParameter("@cycleLength", plan.CycleLength);
            link.AddParameter("@cycleOffset", plan.CycleOffset);
            link.AddParameter("@maxDynamic", string.IsNullOrWhiteSpace(plan.MaxDynamic) ? DBNull.Value : (object)plan.MaxDynamic); // maxDynamic can be null
            link.AddParameter("@customizable", plan.IsCustomizable);
            // The table goes as a structured parameter and is matched to the procedure's table
            // type by column order.
            link.AddParameter("@stages", stagesDt, ParameterDirection.Input, SqlDbType.Structured);

            return
$@"PL_UpdateRoadsideUnitPlans";
        }
        #endregion
    }
}
