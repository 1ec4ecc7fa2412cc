/*
 * Declares the workflow operations that sit under the same-named agent members. These cover
 * templates and template parameters, instantiating and querying workflow instances, and task
 * start, skip, close and reassignment. They also cover nearest cameras, Tlc entries and VMS panels
 * by coordinates, and user status and action logging. Signatures mostly match
 * IWorkflowManagerAgent. The single-id template read returns a sequence rather than one template,
 * and user status is read as a List via SelectUserStatus.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager
{
    public interface IWorkflowManagerProvider
    {
        /// <summary>
        /// Both GetWorkflowTemplates overloads return a sequence here, including the single-id
        /// form. A caller wanting one template must take it from the sequence.
        /// </summary>
        IEnumerable<WorkflowTemplate> GetWorkflowTemplates(int workflowTemplateId);
        IEnumerable<WorkflowTemplate> GetWorkflowTemplates(int typeId, int subTypeId);
        bool ChangeTaskAssignee(int newUserId, int taskInstanceId);
        bool ChangeWorkflowAssignee(int newUserId, int workflowInstanceId);
        bool InstantiateWorkflow(WorkflowInstance instance);
        List<Camera> GetNearestCameras(double latitude, double longitude, int? total);
        List<Tlc> GetNearestTLCS(double latitude, double longitude, int? total);
        IReadOnlyList<VmsPanel> GetNearestVMS(double latitude, double longitude, int? total);
        /// <summary>
        /// Each filter is a nullable int: workflow instance id, task instance id and task timeout
        /// in seconds.
        /// </summary>
        IReadOnlyList<WorkflowInstance> GetWorkflowInstances
            (int? workflowInstanceId, int? taskInstanceId, int? taskTimeoutSeconds);
        IReadOnlyList<TaskInstance> GetTimeoutTasks();
        IReadOnlyList<int> GetCorridorId(int panelId);

        IReadOnlyList<TaskInstance> GetReactionTimeoutTasks();
        IReadOnlyList<WorkflowInstance> GetTimeoutWorkflows();
        /// <summary>
        /// Returns a nullable owner id. RequestingUserId is optional and defaults to null when
        /// omitted.
        /// </summary>
        int? GetPossibleOwnerId(int? areaId, int? templateId, int? RequestingUserId = null);
        bool SkipTask(int taskInstanceId, string note);
        bool StartTask(int taskInstanceId);
        bool CloseTask(int taskInstanceId, int resultId, string note);
        /// <summary>
        /// Takes a user id, a status id and an int expiredTime, plus flags for adding expiration
        /// minutes and for terminating unavailability.
        /// </summary>
        bool SetUserStatus(int userId, int userStatusId, int expiredTime, bool addExpirationMinutes, bool terminateUnavailability);
        bool LogUserAction(int userId, string functionCode, string actionType, string actionName,
            List<Parameter> parameters);
        /// <summary>
        /// Reports whether a workflow already exists for the given deduplication key string.
        /// </summary>
        bool ExistWorkflow(string deduplicationKey);
        /// <summary>
        /// Groups Parameter entries under an int key for the requested template ids. The HashSet
        /// argument holds each id once.
        /// </summary>
        ILookup<int, Parameter> GetTemplateParameters(HashSet<int> templateIds);
        /// <summary>
        /// Reads user status entries as a mutable List. UpdateUserStatus below writes one
        /// UserStatus back and reports success as a bool.
        /// </summary>
        List<UserStatus> SelectUserStatus();
        bool UpdateUserStatus(UserStatus user);
        bool SaveTaskNote(TaskInstance task);
    }
}
