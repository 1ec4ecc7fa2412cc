/*
 * Declares workflow data operations. These cover reading templates and their parameters, creating
 * and querying workflow instances, and starting, skipping, closing and reassigning tasks. They
 * also cover finding cameras, Tlc entries and VMS panels nearest to a coordinate, and reading and
 * setting user status and logging user actions. Most writes report success as a bool, and reads
 * return lists or read-only lists.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager
{
    public interface IWorkflowManagerAgent
    {
        /// <summary>
        /// The single-id overload returns one WorkflowTemplate. The overload below returns a
        /// read-only list for a type and subtype pair.
        /// </summary>
        WorkflowTemplate GetWorkflowTemplates(int workflowTemplateId);
        IReadOnlyList<WorkflowTemplate> GetWorkflowTemplates(int typeId, int subTypeId);
        bool InstantiateWorkflow(WorkflowInstance instance);
        bool ChangeTaskAssignee(int newUserId, int taskInstanceId);
        bool ChangeWorkflowAssignee(int newUserId, int workflowInstanceId);
        /// <summary>
        /// The three nearest-item queries share one shape: latitude and longitude as doubles plus a
        /// nullable int total.
        /// </summary>
        List<Camera> GetNearestCameras(double latitude, double longitude, int? total);
        List<Tlc> GetNearestTLCS(double latitude, double longitude, int? total);
        IReadOnlyList<VmsPanel> GetNearestVMS(double latitude, double longitude, int? total);
        /// <summary>
        /// All three arguments are nullable ints: a workflow instance id, a task instance id and a
        /// task timeout in seconds.
        /// </summary>
        IReadOnlyList<WorkflowInstance> GetWorkflowInstances
            (int? workflowInstanceId, int? taskInstanceId, int? taskTimeoutSeconds);
        IReadOnlyList<TaskInstance> GetTimeoutTasks();
        IReadOnlyList<int> GetCorridorId(int panelId);

        IReadOnlyList<TaskInstance> GetReactionTimeoutTasks();
        IReadOnlyList<WorkflowInstance> GetTimeoutWorkflows();
        /// <summary>
        /// The result is a nullable int, and the requesting user id is optional with a default of
        /// null. A caller may omit that id and must handle a null owner.
        /// </summary>
        int? GetPossibleOwnerId(int? areaId, int? templateId, int? RequestingUserId = null);
        bool SkipTask(int taskInstanceId, string note);
        bool StartTask(int taskInstanceId);
        bool CloseTask(int taskInstanceId, int resultId, string note);
        /// <summary>
        /// Sets a status id for a user with an int expiredTime. Two flags control whether
        /// expiration minutes are added and whether unavailability is terminated.
        /// </summary>
        bool SetUserStatus(int userId, int userStatusId, int expiredTime, bool addExpirationMinutes, bool terminateUnavailability);
        bool LogUserAction(int userId, string functionCode, string actionType, string actionName,
            List<Parameter> parameters);
        /// <summary>
        /// Answers from a deduplication key string whether a matching workflow exists. A caller can
        /// test a key before calling InstantiateWorkflow.
        /// </summary>
        bool ExistWorkflow(string deduplicationKey);
        IReadOnlyList<UserStatus> SelectUserStatusOffline();
        /// <summary>
        /// Returns Parameter entries grouped by an int key for the given set of template ids.
        /// Because the set is a HashSet, each requested id appears once in the request.
        /// </summary>
        ILookup<int, Parameter> GetTemplateParameters(HashSet<int> templateIds);
        bool UpdateUserStatusOffline(UserStatus user);
        bool SaveTaskNote(TaskInstance task);
    }
}
