/*
 * Implements the workflow manager's data operations on top of injected commands and queries.
 * Writes build a DTO from their arguments, pass it to a command and return that command's bool
 * result. Most reads resolve a query object from the dependency resolver on each call, set its
 * filter properties, execute it and map the rows with the mapper; the timeout reads instead use
 * queries injected once in the constructor. Reads over joined rows group them by parent ID, take
 * the parent fields from each group's first row and map every row in the group to a child task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class WorkflowManagerProvider : IWorkflowManagerProvider
    {
        private readonly ICommand<StartTaskDto> cmdStartTask;
        private readonly ICommand<CloseTaskDto> cmdCloseTask;
        private readonly ICommand<SkipTaskDto> cmdSkipTask;
        private readonly ICommand<ChangeWorkflowAssigneeDto> cmdChangeWAssignee;
        private readonly IDependencyResolver dependencyResolver;
        private readonly IInsertCommand<Dto.CreateWorkflowInstanceDto> createWorkflowCommand;
        private readonly ITimeoutTaskSelect timeoutTaskSelect;
        private readonly ITimeoutWorkflowSelect timeoutWorkflowSelect;
        private readonly IReactionTimeoutTaskSelect reactionTimeoutTaskSelect;
        private readonly IMapperResolver mapper;
        private readonly ICommand<ChangeTaskAssigneeDto> cmdChangeAssignee;
        private readonly ICommand<Dto.UserActivityLogDTO> cmdLogUserAction;
        private readonly ICommand<SetUserStatusDto> cmdSetUserStatus;
        private readonly ICommand<UserStatus> cmdUpdateUserStatus;

        /// <summary>
        /// Only dependencyResolver, mapper and insertCommand are checked for null here; the other
        /// dependencies are stored as given, so a missing one shows up only when the method that
        /// uses it runs.
        /// </summary>
        public WorkflowManagerProvider(
            ICommand<StartTaskDto> cmdStartTask,
            ICommand<UserStatus> cmdUpdateUserStatus,
            ICommand<CloseTaskDto> cmdCloseTask,
            ICommand<SkipTaskDto> cmdSkipTask,
            ICommand<ChangeWorkflowAssigneeDto> cmdChangeWAssignee,
            IDependencyResolver dependencyResolver,
            IMapperResolver mapper,
            ICommand<ChangeTaskAssigneeDto> cmdChangeAssignee, IInsertCommand<Dto.CreateWorkflowInstanceDto> insertCommand, ITimeoutTaskSelect timeoutTaskSelect, ITimeoutWorkflowSelect timeoutWorkflowSelect, IReactionTimeoutTaskSelect reactionTimeoutTaskSelect, ICommand<Dto.UserActivityLogDTO> cmdLogUserAction, ICommand<SetUserStatusDto> cmdSetUserStatus)
        {
            this.cmdStartTask = cmdStartTask;
            this.cmdCloseTask = cmdCloseTask;
            this.cmdSkipTask = cmdSkipTask;
            this.cmdChangeWAssignee = cmdChangeWAssignee;
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.cmdChangeAssignee = cmdChangeAssignee;
            this.createWorkflowCommand = insertCommand ?? throw new ArgumentNullException(nameof(insertCommand));
            this.timeoutTaskSelect = timeoutTaskSelect;
            this.timeoutWorkflowSelect = timeoutWorkflowSelect;
            this.reactionTimeoutTaskSelect = reactionTimeoutTaskSelect;
            this.cmdLogUserAction = cmdLogUserAction;
            this.cmdSetUserStatus = cmdSetUserStatus;
            this.cmdUpdateUserStatus = cmdUpdateUserStatus;

        }
        /// <summary>
        /// Passes the task instance ID and the new user straight to the command and returns its
        /// success flag.
        /// </summary>
        public bool ChangeTaskAssignee(int newUserId, int taskId)
        {
            return cmdChangeAssignee.Execute(new ChangeTaskAssigneeDto()
            {
                NewUserId = newUserId,
                TaskInstanceId = taskId
            });
        }

        /// <summary>
        /// Unlike the type and subtype overload, rows are not grouped, so each row the query
        /// returns becomes its own WorkflowTemplate; the mapping runs lazily and runs again on
        /// every enumeration of the result.
        /// </summary>
        public IEnumerable<WorkflowTemplate> GetWorkflows()
        {
            return this.dependencyResolver.Resolve<IWorkflowSelect>().Execute().Select(x =>
            {
                return this.mapper.Map<WorkflowTemplate>(x);
            });
        }

        public IEnumerable<WorkflowTemplate> GetWorkflowTemplates(int workflowTemplateId)
        {
            // This is the same query narrowed to one template ID; rows are again mapped one to
            // one, without grouping.
            var workflowQuery = this.dependencyResolver.Resolve<IWorkflowSelect>();
            workflowQuery.WorkflowTemplateId = workflowTemplateId;
            return workflowQuery.Execute().Select(x =>
            {
                return this.mapper.Map<WorkflowTemplate>(x);
            });
        }

        public IEnumerable<WorkflowTemplate> GetWorkflowTemplates(int typeId, int subTypeId)
        {
            var workFlowQuery = this.dependencyResolver.Resolve<IWorkflowSelect>();
            workFlowQuery.TypeId = typeId;
            workFlowQuery.SubTypeId = subTypeId;

            // ToList reads all rows before grouping. Rows are grouped by WorkflowTemplateId: the
            // first row of each group supplies the template fields, and every row in the group
            // becomes a WmTask. For example, rows (T1, A), (T1, B), (T2, C) give two templates, T1
            // with tasks A and B and T2 with task C. If Execute returns null, the method returns
            // null rather than an empty sequence.
            return workFlowQuery.Execute()?.ToList().GroupBy(x => x.WorkflowTemplateId).Select(x =>
             {
                 var test = this.mapper.Map<WorkflowTemplate>(x.First());
                 test.Tasks = new List<WmTask>();
                 foreach (var item in x)
                 {
                     var task = this.mapper.Map<WmTask>(item);
                     test.Tasks.Add(task);
                 }
                 return test;
             });
        }

        public bool InstantiateWorkflow(WorkflowInstance instance)
        {
            // The task list is assigned by reference, not copied, and the deduplication key is not
            // checked here; ExistWorkflow queries by that same key.
            var dto = new Dto.CreateWorkflowInstanceDto
            {
                WorkflowTemplateId = instance.WorkflowTemplateId,
                SourceId = instance.SourceId,
                NotificationTime = instance.NotificationTime,
                PriorityLevelId = instance.PriorityLevelId,
                SourceDescription = instance.SourceDescription,
                SourceTypeId = instance.SourceTypeId,
                OwnerId = instance.OwnerId,
                AreaId = instance.AreaId,
                TaskInstances = instance.Tasks,
                DeduplicationKey = instance.DeduplicationKey
            };
            return createWorkflowCommand.Execute(dto);
        }

        public int? GetPossibleOwnerId(int? areaId, int? templateId, int? excludeId = null)
        {
            var query = this.dependencyResolver.Resolve<IPossibleOwnerSelect>();
            query.AreaID = areaId;
            query.TemplateID = templateId;
            // Limit = 1 asks the query for a single candidate; the result is null when the query
            // returns null, returns no rows, or the first row is null.
            query.Limit = 1;
            query.ExcludeId = excludeId;
            return query.Execute()?.FirstOrDefault()?.UserID;
        }

        public IReadOnlyList<WorkflowInstance> GetWorkflowInstances(int? workflowInstanceId, int? taskInstanceId, int? taskTimeoutSeconds)
        {
            var query = this.dependencyResolver.Resolve<IWorkflowInfoSelect>();
            query.WorkflowInstanceId = workflowInstanceId;
            query.TaskInstanceId = taskInstanceId;
            query.TaskTimeoutSeconds = taskTimeoutSeconds;
            // Rows are grouped by WorkflowInstanceId; the first row of each group gives the
            // instance fields, and every row maps to a TaskInstance. ToList runs the mapping once,
            // so repeated reads of the list return the same objects. Null filters are passed to
            // the query as null.
            return query.Execute().GroupBy(d => d.WorkflowInstanceId).
                Select(wig => {
                    var workflowInstance = this.mapper.Map<WorkflowInstance>(wig.First());
                    workflowInstance.Tasks = new List<TaskInstance>();
                    foreach (var wf in wig)
                    {
                        workflowInstance.Tasks.Add(this.mapper.Map<TaskInstance>(wf));
                    }
                    return workflowInstance;
                }).ToList();
        }

        /// <summary>
        /// The timeout queries are injected rather than resolved on each call, and they already
        /// yield TaskInstance or WorkflowInstance objects, so their results are only copied into
        /// lists.
        /// </summary>
        public IReadOnlyList<TaskInstance> GetTimeoutTasks()
        {
            return this.timeoutTaskSelect.Execute().ToList();
        }

        public IReadOnlyList<TaskInstance> GetReactionTimeoutTasks()
        {
            return this.reactionTimeoutTaskSelect.Execute().ToList();
        }

        public IReadOnlyList<WorkflowInstance> GetTimeoutWorkflows()
        {
            return this.timeoutWorkflowSelect.Execute().ToList();
        }

        public bool ChangeWorkflowAssignee(int newUserId, int workflowInstanceId)
        {
            return cmdChangeWAssignee.Execute(new ChangeWorkflowAssigneeDto()
            {
                NewUserId = newUserId,
                WorkflowInstanceId = workflowInstanceId
            });
        }

        public bool SkipTask(int taskInstanceId, string note)
        {
            return cmdSkipTask.Execute(new SkipTaskDto()
            {
                TaskInstanceId = taskInstanceId,
                Note = note
            });
        }

        public bool StartTask(int taskInstanceId)
        {
            return cmdStartTask.Execute(new StartTaskDto()
            {
                TaskInstanceId = taskInstanceId
            });
        }

        public bool CloseTask(int taskInstanceId, int resultId, string note)
        {
            return cmdCloseTask.Execute(new CloseTaskDto()
            {
                TaskInstanceId = taskInstanceId,
                Note = note,
                ResultId = resultId
            });
        }

        /// <summary>
        /// All five arguments pass unchanged into the DTO; how expiredTime and the two flags
        /// combine is decided by the command.
        /// </summary>
        public bool SetUserStatus(int userId, int userStatusId, int expiredTime, bool addExpirationMinutes, bool terminateUnavailability)
        {
            return cmdSetUserStatus.Execute(new SetUserStatusDto()
            {
                AddExpirationMinutes = addExpirationMinutes,
                ExpiredTime = expiredTime,
                TerminateUnavailability = terminateUnavailability,
                UserId = userId,
                UserStatusId = userStatusId
            });
        }

        public bool LogUserAction(int userId, string functionCode, string actionType, string actionName, List<Parameter> parameters)
        {
            // The parameter list is stored in the DTO by reference.
            return cmdLogUserAction.Execute(new Dto.UserActivityLogDTO()
            {
                UserId = userId,
                FunctionCode = functionCode,
                ActionType = actionType,
                ActionName = actionName,
                Parameters = parameters
            });
        }

        public bool ExistWorkflow(string deduplicationKey)
        {
            var query = this.dependencyResolver.Resolve<IExistWorkflowQuery>();
            query.DeduplicationKey = deduplicationKey;
            // A null at any step, whether from Execute, an empty result or the first row, reads as
            // false.
            return query.Execute()?.FirstOrDefault()?.Exists ?? false;
        }

        public ILookup<int, Parameter> GetTemplateParameters(HashSet<int> templateIds)
        {
            var query = this.dependencyResolver.Resolve<ITemplateParametersQuery>();
            query.TemplateIds = templateIds;
            // Keys the lookup by TemplateId and maps each row to a Parameter; a requested ID with
            // no rows is absent, and indexing the lookup with it yields an empty sequence.
            return query.Execute().ToLookup(d => d.TemplateId, d => this.mapper.Map<Parameter>(d));
        }

        public List<UserStatus> SelectUserStatus()
        {
            return this.dependencyResolver.Resolve<IUserStatusSelect>().Execute().ToList();
        }

        /// <summary>
        /// Passes the caller's UserStatus object itself to the command, with no DTO in between.
        /// </summary>
        public bool UpdateUserStatus(UserStatus user)
        {
            return cmdUpdateUserStatus.Execute(user);
        }

        public List<Camera> GetNearestCameras(double latitude, double longitude, int? total)
        {
            var query = this.dependencyResolver.Resolve<INearestCameraSelect>();
            query.Latitude = latitude;
            query.Longitude = longitude;
            // Total is set only when a value is given, so otherwise the query keeps whatever Total
            // it already holds.
            if (total.HasValue)
                query.Total = total;

            return query.Execute().ToList();
        }

        public List<Tlc> GetNearestTLCS(double latitude, double longitude, int? total)
        {
            var query = this.dependencyResolver.Resolve<INearestTLCSelect>();
            query.Latitude = latitude;
            query.Longitude = longitude;
            // This follows the same pattern as GetNearestCameras: Total is left untouched when
            // total is null.
            if (total.HasValue)
                query.Total = total;

            return query.Execute().ToList();
        }

        public IReadOnlyList<VmsPanel> GetNearestVMS(double latitude, double longitude, int? total)
        {
            return Array.Empty<VmsPanel>();
        }

        public IReadOnlyList<int> GetCorridorId(int panelId)
        {
            var query = this.dependencyResolver.Resolve<ICorridorSelect>();
            query.PanelId = panelId;
            // Yields one ID per result row, so duplicate rows give duplicate IDs.
            return query.Execute().Select(x => x.CorridorId).ToList();
        }

        public bool SaveTaskNote(TaskInstance task)
        {
            // Only the task's ID and note are sent; the command receives none of the other
            // TaskInstance fields.
            var query = this.dependencyResolver.Resolve<ITaskNoteUpdate>();
            return query.Execute(new TaskNoteUpdateDto()
            {
                TaskInstanceId = task.TaskInstanceId,
                Note = task.Note
            });
        }
    }
}
