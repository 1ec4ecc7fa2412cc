/*
 * Registers the request provider for the Mistic database under the name "Mistic", together with
 * the two panel commands that RequestsProvider resolves when it sets a panel offline or online.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Requests;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Requests
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerRequests(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<IRequestsProvider, RequestsProvider>("Mistic");
            dependencyFactory.RegisterType<ICommand<SetPanelOfflineCmd>, SetPanelOffline>();
            dependencyFactory.RegisterType<ICommand<SetPanelOnlineCmd>, SetPanelOnline>();

            return dependencyFactory;
        }        
    }
}
