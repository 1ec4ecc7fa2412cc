/*
 * Implements the workflow manager provider for the Mistic layer. Only GetNearestVMS reaches the
 * database, by resolving INearestVmsPanelSelect from the injected resolver. Every other method
 * ignores its arguments and returns a fixed value. Bool methods return true, except ExistWorkflow,
 * which returns false. Read methods return empty lists or arrays, and GetPossibleOwnerId and
 * GetTemplateParameters return null.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.WorkflowManager;

public class WorkflowManagerProvider : IWorkflowManagerProvider
{
    /// <summary>
    /// Only GetNearestVMS uses this resolver, to get a query object for each call.
    /// </summary>
    private readonly IDependencyResolver dependencyResolver;
    public WorkflowManagerProvider(IDependencyResolver dependencyResolver)
    {
        this.dependencyResolver = dependencyResolver;
    }

    public bool ChangeTaskAssignee(int newUserId, int taskInstanceId)
    {
        return true;
    }

    public bool ChangeWorkflowAssignee(int newUserId, int workflowInstanceId)
    {
        return true;
    }

    public bool CloseTask(int taskInstanceId, int resultId, string note)
    {
        return true;
    }

    public bool SetUserStatus(int userId, int userStatusId, int expiredTime, bool addExpirationMinutes, bool terminateUnavailability)
    {
        return true;
    }

    /// <summary>
    /// Returns false for every key, so a deduplication check never finds an existing workflow.
    /// </summary>
    public bool ExistWorkflow(string deduplicationKey)
    {
        return false;
    }

    public IReadOnlyList<int> GetCorridorId(int panelId)
    {
        return Array.Empty<int>();
    }

    public List<Camera> GetNearestCameras(double latitude, double longitude, int? total)
    {
        return new List<Camera>();
    }

    public List<Tlc> GetNearestTLCS(double latitude, double longitude, int? total)
    {
        return new List<Tlc>();
    }

    /// <summary>
    /// Copies the coordinates onto the resolved query and sets Total only when a value is given.
    /// With no total, the query's null stays and TopN 10 is sent; a total of 3 sends TopN 3. ToList
    /// materializes the results into a list before returning.
    /// </summary>
    public IReadOnlyList<VmsPanel> GetNearestVMS(double latitude, double longitude, int? total)
    {
        var query = dependencyResolver.Resolve<INearestVmsPanelSelect>();
        query.Latitude = latitude;
        query.Longitude = longitude;
        if (total.HasValue)
            query.Total = total;
        return query.Execute().ToList();
    }

    /// <summary>
    /// Returns null for every argument combination, so callers never receive an owner id.
    /// </summary>
    public int? GetPossibleOwnerId(int? areaId, int? templateId, int? RequestingUserId = null)
    {
        return null;
    }

    public IReadOnlyList<DataModels.WorkflowManager.TaskInstance> GetReactionTimeoutTasks()
    {
        return Array.Empty<DataModels.WorkflowManager.TaskInstance>();
    }

    /// <summary>
    /// Returns null rather than an empty lookup, so a caller must check for null before reading it.
    /// </summary>
    public ILookup<int, Parameter> GetTemplateParameters(HashSet<int> templateIds)
    {
        return null;
    }

    public IReadOnlyList<DataModels.WorkflowManager.TaskInstance> GetTimeoutTasks()
    {
        return Array.Empty<DataModels.WorkflowManager.TaskInstance>();
    }

    public IReadOnlyList<WorkflowInstance> GetTimeoutWorkflows()
    {
        return Array.Empty<WorkflowInstance>();
    }

    public IReadOnlyList<WorkflowInstance> GetWorkflowInstances(int? workflowInstanceId, int? taskInstanceId, int? taskTimeoutSeconds)
    {
        return Array.Empty<WorkflowInstance>();
    }

    public IEnumerable<WorkflowTemplate> GetWorkflowTemplates(int workflowTemplateId)
    {
        return Array.Empty<WorkflowTemplate>();
    }

    public IEnumerable<WorkflowTemplate> GetWorkflowTemplates(int typeId, int subTypeId)
    {
        return Array.Empty<WorkflowTemplate>();
    }

    public bool InstantiateWorkflow(WorkflowInstance instance)
    {
        return true;
    }

    public bool LogUserAction(int userId, string functionCode, string actionType, string actionName, List<Parameter> parameters)
    {
        return true;
    }

    public List<UserStatus> SelectUserStatus()
    {
        return new List<UserStatus>();
    }

    public bool SkipTask(int taskInstanceId, string note)
    {
        return true;
    }

    public bool StartTask(int taskInstanceId)
    {
        return true;
    }

    public bool UpdateUserStatus(UserStatus user)
    {
        return true;
    }

	public bool SaveTaskNote(DataModels.WorkflowManager.TaskInstance task)
	{
		return true;
	}
}
