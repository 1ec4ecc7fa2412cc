/*
 * Wires the workflow-manager data layer into a dependency factory by mapping each query, select or
 * generic command contract to the class that builds its SQL Server call. Callers run it on the
 * factory during setup. It changes the factory passed in and returns that same instance, so other
 * registration extensions can follow it in a chain. The registrations run in the order written,
 * with no conditions.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;
    using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;
    using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

    /// <summary>
    /// Container for all dependency registered by project
    /// </summary>
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// All registered dependency by project
        /// </summary>
        /// <param name="dependencyFactory"></param>
        /// <returns></returns>
        public static IDependencyFactory UseDataLayerWorkflowManager(this IDependencyFactory dependencyFactory)
        {
            // The select classes in this namespace take their filters from settable properties,
            // which are read when the call is built, so a resolved query needs those properties
            // set before it runs.
            dependencyFactory.RegisterType<IWorkflowInfoSelect, WorkflowInfoSelect>();
            dependencyFactory.RegisterType<INearestCameraSelect, NearestCameraSelect>();
            dependencyFactory.RegisterType<INearestTLCSelect, NearestTLCSelect>();
            dependencyFactory.RegisterType<ICorridorSelect, CorridorSelect>();
            dependencyFactory.RegisterType<ICommand<ChangeTaskAssigneeDto>, ChangeTaskAssigneeCmd>();
            dependencyFactory.RegisterType<ICommand<SkipTaskDto>, SkipTaskCmd>();
            dependencyFactory.RegisterType<ICommand<CloseTaskDto>, CloseTaskCmd>();
            dependencyFactory.RegisterType<ICommand<SetUserStatusDto>, SetUserStatusCmd>();
            dependencyFactory.RegisterType<ICommand<StartTaskDto>, StartTaskCmd>();
            dependencyFactory.RegisterType<ICommand<UserStatus>, UserStatusUpdate>();
            dependencyFactory.RegisterType<IPossibleOwnerSelect, PossibleOwnerSelect>();
            dependencyFactory.RegisterType<ITaskNoteUpdate, TaskNoteUpdate>();
            dependencyFactory.RegisterType<ICommand<ChangeWorkflowAssigneeDto>, ChangeWorkflowAssigneeCmd>();
            dependencyFactory.RegisterType<IWorkflowSelect, WorkflowSelect>();
            dependencyFactory.RegisterType<IExistWorkflowQuery, ExistWorkflowQuery>();
            
            // This registration also passes the implementation's full type name, so it is tied to
            // that string; renaming the class or moving it to another namespace changes the name
            // it is registered under.
            dependencyFactory.RegisterType<IWorkflowManagerProvider, WorkflowManagerProvider>(typeof(WorkflowManagerProvider).FullName);
            
            // The mapping configuration is registered as a singleton, also keyed by its full type
            // name, unlike the plain registrations around it.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, WorkflowManagerMapping>(typeof(WorkflowManagerMapping).FullName);

            dependencyFactory.RegisterType<IInsertCommand<CreateWorkflowInstanceDto>, InitWorkflow>();
            dependencyFactory.RegisterType<ITimeoutTaskSelect, TimeoutTasksSelect>();
            dependencyFactory.RegisterType<IReactionTimeoutTaskSelect, ReactionTimeoutTasksSelect>();
            dependencyFactory.RegisterType<ITimeoutWorkflowSelect, TimeoutWorkflowSelect>();
            dependencyFactory.RegisterType<ICommand<UserActivityLogDTO>, LogUserAction>();
            dependencyFactory.RegisterType<ITemplateParametersQuery, TemplateParametersQuery>();
            dependencyFactory.RegisterType<IUserStatusSelect, UserStatusSelect>();
            // Returning the argument lets this call sit in a fluent chain of factory extensions.
            return dependencyFactory;
        }
    }
}
