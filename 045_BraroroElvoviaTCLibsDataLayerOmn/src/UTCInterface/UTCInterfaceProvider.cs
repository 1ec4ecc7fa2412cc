/*
 * Serves the UTC interface's reads and plan updates against the Omnia database. Plan and signal
 * group infos come from injected queries and are copied into lists, and plan updates go to the
 * injected command. For every SelectUpdatePlan call, the update plan query is resolved from the
 * dependency resolver. It is then filled from the DTO's first plan and a stages table, and
 * executed.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
    using Braroro.Elvovia.TC.Libs.DataLayer.UTCInterface;

    /// <inheritdoc />
    public class UTCInterfaceProvider : IUTCInterfaceProvider
    {
        #region fields
        private readonly IDependencyResolver dependencyResolver;
        private readonly IQuery<PlanInfo> queryPlanInfo;
        private readonly IQuery<SignalGroupInfo> querySg;
        private readonly ICommand<UpdatePlanDto> command;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes new instance of <see cref="UTCInterfaceProvider"/> class.
        /// </summary>
        /// <param name="dependencyResolver">Depenedncy resolver.</param>
        /// <param name="queryPlanInfo">Reference to query.</param>
        /// <param name="querySg">Reference to query.</param>
        /// <param name="command">Reference to command.</param>
        public UTCInterfaceProvider(IDependencyResolver dependencyResolver, IQuery<PlanInfo> queryPlanInfo, IQuery<SignalGroupInfo> querySg, ICommand<UpdatePlanDto> command)
        {
            this.dependencyResolver = dependencyResolver;
            this.queryPlanInfo = queryPlanInfo;
            this.querySg = querySg;
            this.command = command;
        }
        #endregion

        #region methods
        /// <inheritdoc />
        public IReadOnlyList<PlanInfo> SelectPlanInfos()
        => queryPlanInfo.Execute().ToList();

        /// <inheritdoc />
        public IReadOnlyList<SignalGroupInfo> SelectSignalGroupInfos()
        => querySg.Execute().ToList();

        /// <inheritdoc />
        public bool UpdatePlan(UpdatePlanDto planData)
        => command.Execute(planData);

        /// <inheritdoc />
        public IReadOnlyList<UpdatePlanDtoResult> SelectUpdatePlan(UpdatePlanDto updatePlanDto)
        {
            // If the resolver returns null, the method returns null instead of throwing.
            var query = dependencyResolver.Resolve<ISelectUpdatePlan>();
            if (query == null)
            {
                return null;
            }

            // Only the first plan in the library is sent; an empty library makes First throw
            // InvalidOperationException.
            var plan = updatePlanDto.PlanLibrary.First();
            // Columns are added without a type, so each is a string column; their order must match
            // the procedure's table type.
            var stagesDt = new DataTable();
            stagesDt.Columns.Add("StageProgressID");
            stagesDt.Columns.Add("StageOptionalFlag");
            stagesDt.Columns.Add("StageEnabledFlag");
            stagesDt.Columns.Add("StageTimesDuration");
            stagesDt.Columns.Add("StageTimesMinDuration");
            stagesDt.Columns.Add("StageTimesMaxDuration");
            stagesDt.Columns.Add("StageBase64Image");
             // ToList forces the lazy Select to run, and running it is what adds the rows; the
             // returned list itself is discarded.
             plan.Stages
                .Select(stage =>
                {
                    // Times that do not parse become null. StageId and both flags must parse, or
                    // Parse throws, and a null flag throws at ToLower.
                    var result = int.TryParse(stage.StageTimes.Duration, out var duration);
                    var resultMin = int.TryParse(stage.StageTimes.MinDuration, out var minDuration);
                    var resultMax = int.TryParse(stage.StageTimes.MaxDuration, out var maxDuration);
                    // For example, StageId "3", flags "True" and "false", and times "20", "" and
                    // "45" give the row 3, true, false, 20, null, 45 plus the image.
                    return stagesDt.Rows.Add(int.Parse(stage.StageId),
                        bool.Parse(stage.StageOptionalFlag.ToLower()),
                        bool.Parse(stage.StageEnabledFlag.ToLower()),
                        result ? (object)duration : null,
                        resultMin ? (object)minDuration : null,
                        resultMax ? (object)maxDuration : null,
                        stage.StageBase64Image);
                }).ToList();


            query.ControllerGUID = updatePlanDto.GUID;
            query.PlanGUID = plan.PlanGUID;
            query.PlanMode = plan.PlanMode;
            query.PlanType = plan.PlanType;
            query.CycleLength = plan.CycleLength;
            query.CycleOffset = plan.CycleOffset;
            // Blank values are cleared here, and the query turns them into DBNull.
            query.MaxDynamic = string.IsNullOrWhiteSpace(plan.MaxDynamic) ? null : plan.MaxDynamic; // maxDynamic can be null
            query.Customizable = plan.IsCustomizable;
            query.Stages = stagesDt;

            // Execute reads the properties set above, so all of them must be assigned first.
            return query.Execute().ToList();
        }
        #endregion
    }
}
