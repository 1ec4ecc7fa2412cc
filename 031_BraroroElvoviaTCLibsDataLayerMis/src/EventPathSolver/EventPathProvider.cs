/*
 * Exposes the two event configuration tables as read-only lists, using the queries injected
 * through the constructor. Each call runs its query again and copies the results with ToList.
 * Callers therefore get a snapshot of the table as of that call.
 */
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.EventPathSolver
{
    public class EventPathProvider : IEventPathProvider
    {
        #region private readonly members
        private readonly IQuery<EventConfigurationEntryDataModel> eventConfigurationSelect;
        private readonly IQuery<EventPathConfigurationEntryDataModel> eventPathConfigurationSelect;
        private readonly IDependencyResolver dependencyResolver;
        #endregion

        public EventPathProvider(IQuery<EventConfigurationEntryDataModel> eventConfigurationSelect, IQuery<EventPathConfigurationEntryDataModel> eventPathConfigurationSelect, IDependencyResolver dependencyResolver)
        {
            // No null checks are done here, so a missing query fails only when its Select method
            // is first called.
            this.eventConfigurationSelect = eventConfigurationSelect;
            this.eventPathConfigurationSelect = eventPathConfigurationSelect;
            this.dependencyResolver = dependencyResolver;
        }

        #region Public methods
        public IReadOnlyList<EventConfigurationEntryDataModel> SelectEvtConfig() => eventConfigurationSelect.Execute().ToList();

        public IReadOnlyList<EventPathConfigurationEntryDataModel> SelectEvtPathConfig() => eventPathConfigurationSelect.Execute().ToList();
        #endregion
    }

}
