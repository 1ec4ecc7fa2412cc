/*
 * Groups the duplicate-events data operations. Each method resolves its command or query from the
 * dependency resolver when it is called and runs it at once, and the class keeps no state besides
 * the resolver.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;

    using System.Collections.Generic;
    using System.Linq;

    public class DuplicateEventsProvider : IDuplicateEventsProvider
    {
        private readonly IDependencyResolver dependencyResolver;

        public DuplicateEventsProvider(
            IDependencyResolver dependencyResolver)
        {
            this.dependencyResolver = dependencyResolver;
        }

        public void AddHistoryEntry(DuplicateEventsNotificationHistoryEntryDataModel newEntry)
        {
            var command = dependencyResolver.Resolve<Braroro.Elvovia.TC.Libs.DataAccess.IInsertCommand<DuplicateEventsNotificationHistoryEntryDataModel>>();
            command.Execute(newEntry);
        }

        public void ClearHistory()
        {
            var command = dependencyResolver.Resolve<Braroro.Elvovia.TC.Libs.DataAccess.IDeleteCommand<DuplicateEventsNotificationHistoryEntryDataModel>>();
            // The delete command ignores its argument, so null is enough here.
            command.Execute(null);
        }

        public IEnumerable<DuplicateEventsDataModel> Select(int maxDistanceMeters)
        {
            var select = dependencyResolver.Resolve<IDuplicateEventsSelect>();

            // The distance has to be set before Execute, because the query reads it when it adds
            // its parameter while building the call.
            select.MaxDistanceMeters = maxDistanceMeters;

            // ToList enumerates the result inside this method, so the caller gets a list that is
            // already filled.
            return select.Execute().ToList();
        }
    }
}
