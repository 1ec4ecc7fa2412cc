using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager
{
    /// <summary>
    /// Provides access to data for the Workflow Manager.
    /// </summary>
    public class WorkflowManagerAgent : IWorkflowManagerAgent
    {
        #region Private fields

        private readonly IDataProviderManager providerManager;
        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowManagerAgent"/> class.
        /// </summary>
        /// <param name="providerManager">The provider manager.</param>
        /// <exception cref="ArgumentNullException">providerManager</exception>
        public WorkflowManagerAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        #endregion

        #region IDataAgent Implementation

        /// <summary>
        /// Gets the workflow template with the specified identifier.
        /// </summary>
        public WorkflowTemplate GetWorkflowTemplates(int workflowTemplateId)
        {
            // A null provider array yields null rather than an exception. The write methods in
            // this class call Min directly on the same result.
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Null results from a provider are treated as "nothing found" there, and null entries
            // are dropped, so only real templates reach the single-result check.
            IEnumerable<WorkflowTemplate>? found = providers.SelectManySafe(x =>
            {
                IEnumerable<WorkflowTemplate?>? tpls = x.GetWorkflowTemplates(workflowTemplateId);
                if (tpls == null)
                {
                    return null;
                }

                return tpls.WhereNotNull();
            });
            if (found == null)
            {
                return null;
            }

            // SingleOrDefault throws if more than one non-null template comes back in total across
            // all providers. This covers two providers each returning the same id. It returns null
            // when none is found.
            return found.SingleOrDefault();
        }

        /// <summary>
        /// Gets All workflow templates
        /// </summary>
        /// <param name="typeId">The type identifier.</param>
        /// <param name="subTypeId">The sub type identifier.</param>
        /// <returns></returns>
        public IReadOnlyList<WorkflowTemplate> GetWorkflowTemplates(int typeId, int subTypeId)
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Templates from all providers are concatenated in provider order without
            // de-duplication.
            IEnumerable<WorkflowTemplate>? found = providers.SelectManySafe(x =>
            {
                IEnumerable<WorkflowTemplate?>? tpls = x.GetWorkflowTemplates(typeId, subTypeId);
                if (tpls == null)
                {
                    return null;
                }

                return tpls.WhereNotNull();
            });
            if (found == null)
            {
                return null;
            }

            return found.ToList();
        }

        /// <summary>
        /// Instantiates the workflow.
        /// </summary>
        /// <param name="instance">The instance.</param>
        public bool InstantiateWorkflow(WorkflowInstance instance)
        {
            // Min over bool treats false as smaller than true, so this returns true only when
            // every provider reports success. One failing provider makes the whole call false. The
            // other providers are still called, so partial writes are possible.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.InstantiateWorkflow(instance));
        }

        /// <summary>
        /// Gets possible OwnerId for the specified area and workflow template.
        /// </summary>
        /// <param name="areaId">The area identifier.</param>
        /// <param name="templateId">The template identifier.</param>
        /// <param name="RequestingUserId"></param>
        public int? GetPossibleOwnerId(int? areaId, int? templateId, int? RequestingUserId = null)
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Providers are asked in array order and the first non-null owner wins. For example,
            // results null, 7, 9 yield 7. Null is returned when no provider proposes an owner.
            return providers.SelectSafe(p => p.GetPossibleOwnerId(areaId, templateId, RequestingUserId)).WhereNotNull().FirstOrDefault();
        }

        /// <summary>
        /// Changes the task assignee.
        /// </summary>
        /// <param name="newUserId">The new user identifier.</param>
        /// <param name="taskInstanceId">The task instance identifier.</param>
        /// <returns></returns>
        public bool ChangeTaskAssignee(int newUserId, int taskInstanceId)
        {
            // All providers must accept the reassignment for true, because false is the minimum of
            // bool. Min throws on an empty provider array.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.ChangeTaskAssignee(newUserId, taskInstanceId));
        }

        /// <summary>
        /// Changes the workflow assignee.
        /// </summary>
        /// <param name="newUserId">The new user identifier.</param>
        /// <param name="workflowInstanceId">The workflow instance identifier.</param>
        /// <returns></returns>
        public bool ChangeWorkflowAssignee(int newUserId, int workflowInstanceId)
        {
            // Same all-providers-must-succeed rule as task reassignment.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.ChangeWorkflowAssignee(newUserId, workflowInstanceId));
        }

        /// <summary>
        /// Gets the workflow instances.
        /// </summary>
        /// <param name="workflowInstanceId">The workflow instance identifier.</param>
        /// <param name="taskInstanceId">The task instance identifier.</param>
        /// <param name="taskTimeoutSeconds">The task timeout seconds.</param>
        /// <returns></returns>
        public IReadOnlyList<WorkflowInstance> GetWorkflowInstances(int? workflowInstanceId, int? taskInstanceId, int? taskTimeoutSeconds)
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Results from all providers are concatenated in provider order. The same filter
            // arguments go to each provider, and null entries are removed.
            return providers.SelectManySafe(x =>
            {
                IReadOnlyList<WorkflowInstance?>? workflowInstances = x.GetWorkflowInstances(workflowInstanceId, taskInstanceId, taskTimeoutSeconds);
                if (workflowInstances == null)
                {
                    return null;
                }

                return workflowInstances.WhereNotNull();
            }).ToList();
        }

        /// <summary>
        /// Gets the timeout tasks for workflow managed by the data providers
        /// </summary>
        public IReadOnlyList<TaskInstance> GetTimeoutTasks()
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Tasks from all providers are merged into one list with nulls removed. Duplicates
            // across providers are kept.
            return providers.SelectManySafe(x =>
            {
                IReadOnlyList<TaskInstance?>? workflowInstances = x.GetTimeoutTasks();
                if (workflowInstances == null)
                {
                    return null;
                }

                return workflowInstances.WhereNotNull();
            }).ToList();
        }

        /// <summary>
        /// Gets the reaction timeout tasks for workflow managed by the data providers
        /// </summary>
        public IReadOnlyList<TaskInstance> GetReactionTimeoutTasks()
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Reaction timeouts are merged across providers the same way as ordinary task
            // timeouts.
            return providers.SelectManySafe(x =>
            {
                IReadOnlyList<TaskInstance?>? workflowInstances = x.GetReactionTimeoutTasks();
                if (workflowInstances == null)
                {
                    return null;
                }

                return workflowInstances.WhereNotNull();
            }).ToList();
        }

        /// <summary>
        /// Gets the timeout workflows managed by the data providers
        /// </summary>
        public IReadOnlyList<WorkflowInstance> GetTimeoutWorkflows()
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Timed-out workflows from all providers are merged into one list with nulls removed.
            return providers.SelectManySafe(x =>
            {
                IReadOnlyList<WorkflowInstance?>? workflowInstances = x.GetTimeoutWorkflows();
                if (workflowInstances == null)
                {
                    return null;
                }

                return workflowInstances.WhereNotNull();
            }).ToList();
        }

        /// <summary>
        /// Skips the task.
        /// </summary>
        /// <param name="taskInstanceId">The task instance identifier.</param>
        /// <param name="note">The task closing note.</param>
        public bool SkipTask(int taskInstanceId, string note)
        {
            // True only when every provider skips the task. Every provider receives the same note.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.SkipTask(taskInstanceId, note));
        }

        public bool StartTask(int taskInstanceId)
        {
            // True only when every provider starts the task.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.StartTask(taskInstanceId));
        }

        public bool CloseTask(int taskInstanceId, int resultId, string note)
        {
            // True only when every provider closes the task with the given result.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.CloseTask(taskInstanceId, resultId, note));
        }

        /// <inheritdoc/>
        public bool SetUserStatus(int userId, int userStatusId, int expiredTime, bool addExpirationMinutes, bool terminateUnavailability)
        {
            // True only when every provider accepts the status change. The expiry arguments are
            // passed through unchanged.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.SetUserStatus(userId, userStatusId, expiredTime, addExpirationMinutes, terminateUnavailability));
        }

        /// <inheritdoc/>
        public bool LogUserAction(int userId, string? functionCode, string actionType, string actionName, List<Parameter> parameters)
        {
            // True only when every provider logs the action. The same parameter list instance goes
            // to each provider.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.LogUserAction(userId, functionCode, actionType, actionName, parameters));
        }

        /// <inheritdoc/>
        public bool ExistWorkflow(string deduplicationKey)
        {
            // Max over bool is true as soon as any provider knows the deduplication key, so a key
            // held by a single provider counts as existing. Max on an empty provider array throws
            // InvalidOperationException rather than returning false.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Max(x => x.ExistWorkflow(deduplicationKey));
        }

        /// <summary>
        /// Get all templates parameters.
        /// </summary>
        public ILookup<int, Parameter>? GetTemplateParameters(HashSet<int> templateIds)
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Each provider's groupings are flattened to (templateId, parameter) pairs and
            // regrouped. A template id returned by two providers therefore ends up as one lookup
            // key holding the parameters from both.
            return providers.SelectManySafe(p => p.GetTemplateParameters(templateIds)).SelectManySafe(grouping => grouping.Select(val => new KeyValuePair<int, Parameter>(grouping.Key, val))).ToLookup(kvp => kvp.Key, kvp => kvp.Value);
        }
        /// <summary>
        /// Gets the user statuses.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<UserStatus>? SelectUserStatusOffline()
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Each provider's status list is merged in provider order. A provider returning null
            // contributes nothing.
            return providers.SelectManySafe(x =>
            {
                List<UserStatus?>? users = x.SelectUserStatus();
                if (users == null)
                {
                    return null;
                }

                return users.WhereNotNull();
            }).ToList();
        }

        /// <summary>
        /// Updates the user status.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns></returns>
        public bool UpdateUserStatusOffline(UserStatus user)
        {
            // True only when every provider updates the status.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.UpdateUserStatus(user));
        }

        /// <summary>
        /// Gets the nearest cameras from the given geographical coordinates.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="total">The total.</param>
        /// <returns></returns>
        public List<Camera>? GetNearestCameras(double latitude, double longitude, int? total)
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // The total limit is applied per provider. With two providers and total 5, up to 10
            // cameras can be returned, and they are not re-sorted by distance.
            IEnumerable<Camera>? found = providers.SelectManySafe(x =>
            {
                List<Camera?>? cameras = x.GetNearestCameras(latitude, longitude, total);
                if (cameras == null)
                {
                    return null;
                }

                return cameras.WhereNotNull();
            });
            if (found == null)
            {
                return null;
            }

            return found.ToList();
        }

        /// <summary>
        /// Gets the nearest TLCS from the given geographical coordinates.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="total">The total.</param>
        /// <returns></returns>
        public List<Tlc>? GetNearestTLCS(double latitude, double longitude, int? total)
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // The total limit applies to each provider separately, so the merged list can exceed
            // it and keeps provider order.
            IEnumerable<Tlc>? found = providers.SelectManySafe(x =>
            {
                List<Tlc?>? tlcs = x.GetNearestTLCS(latitude, longitude, total);
                if (tlcs == null)
                {
                    return null;
                }

                return tlcs.WhereNotNull();
            });
            if (found == null)
            {
                return null;
            }

            return found.ToList();
        }

        /// <summary>
        /// Gets the panel corridors from the given identifier.
        /// </summary>
        /// <param name="panelId">The identifier.</param>
        public IReadOnlyList<int>? GetCorridorId(int panelId)
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Corridor ids from all providers are concatenated, so the same id may appear more
            // than once.
            IEnumerable<int>? found = providers.SelectManySafe(x =>
            {
                IReadOnlyList<int>? lanes = x.GetCorridorId(panelId);
                if (lanes == null)
                {
                    return null;
                }

                return lanes.WhereNotNull();
            });
            if (found == null)
            {
                return null;
            }

            return found.ToList();
        }

        /// <summary>
        /// Gets the nearest VMS from the given geographical coordinates.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="total">The total.</param>
        /// <returns></returns>
        public IReadOnlyList<VmsPanel>? GetNearestVMS(double latitude, double longitude, int? total)
        {
            IWorkflowManagerProvider[]? providers = providerManager.GetProviders<IWorkflowManagerProvider>();
            if (providers == null)
            {
                return null;
            }

            // Each provider applies total on its own. The combined list is neither trimmed nor
            // re-sorted by distance.
            IEnumerable<VmsPanel>? found = providers.SelectManySafe(x =>
            {
                IReadOnlyList<VmsPanel?>? vmss = x.GetNearestVMS(latitude, longitude, total);
                if (vmss == null)
                {
                    return null;
                }

                return vmss.WhereNotNull();
            });
            if (found == null)
            {
                return null;
            }

            return found.ToList();
        }

        /// <summary>
        /// Saves the task note.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <returns></returns>
        public bool SaveTaskNote(TaskInstance task)
        {
            // True only when every provider saves the note.
            return providerManager.GetProviders<IWorkflowManagerProvider>().Min(x => x.SaveTaskNote(task));
        }
        #endregion
    }
}
