/*
 * Implements IRequestsProvider for the Mistic database. SetPanelOffline and SetPanelOnline wrap
 * their arguments in command DTOs. They then resolve the matching ICommand from the dependency
 * resolver on each call and return that command's Execute result. These two methods depend on the
 * command registrations made by UseDataLayerRequests.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Requests;

using Braroro.Elvovia.TC.Libs.DataModels.Requests;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Requests
{
    internal class RequestsProvider : IRequestsProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        public RequestsProvider(IDependencyResolver dependencyResolver)
        {
            this.dependencyResolver = dependencyResolver;
        }
        public bool ChangeRequestStatus(int requestId, int status)
        {
            return true;
        }

        public IReadOnlyList<UCRequest> GetPendingRequests(string commandName)
        {
            return new List<UCRequest>();
        }

        public IReadOnlyList<UCRequest> GetRequestsByIds(IEnumerable<int> ids)
        {
            return new List<UCRequest>();
        }

        public HashSet<int> GetRequestsToNotifyOfflineExpiration()
        {
            return new HashSet<int>();
        }

        /// <summary>
        /// A new command instance is resolved for every call. The date passes through unchanged
        /// here; SetPanelOffline itself raises a past date to Clock.Now.
        /// </summary>
        public bool SetPanelOffline(string panelGUID, DateTime dateFrom)
        {
            return dependencyResolver.Resolve<ICommand<SetPanelOfflineCmd>>().Execute(new SetPanelOfflineCmd()
            {
                PanelGuid = panelGUID, DateFrom = dateFrom
            });
        }
        /// <summary>
        /// Works like SetPanelOffline, but carries only the panel GUID, because the online command
        /// always stamps the server's current time.
        /// </summary>
        public bool SetPanelOnline(string panelGUID)
        {
            return dependencyResolver.Resolve<ICommand<SetPanelOnlineCmd>>().Execute(new SetPanelOnlineCmd()
            {
                PanelGuid = panelGUID
            });
        }
    }
}
