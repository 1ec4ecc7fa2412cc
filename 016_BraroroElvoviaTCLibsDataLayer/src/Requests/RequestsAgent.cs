using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Requests;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Requests
{
    /// <summary>
    /// Agent for managing requests.
    /// </summary>
    public class RequestsAgent : IRequestsAgent
    {
        /// <summary>
        /// Bool operations combine providers with Min, so the result is true only if every provider
        /// returns true.
        /// </summary>
        private readonly IDataProviderManager providerManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestsAgent"/> class.
        /// </summary>
        /// <param name="providerManager">Data provider manager.</param>
        public RequestsAgent(IDataProviderManager providerManager)
        {
            // Stored without a null check; a null manager fails on the first call instead.
            this.providerManager = providerManager;
        }

        /// <summary>
        /// Changes the status of a request.
        /// </summary>
        /// <param name="requestId">ID of the request.</param>
        /// <param name="status">New status.</param>
        /// <returns>True if the operation succeeded; otherwise, false.</returns>
        public bool ChangeRequestStatus(int requestId, int status)
            => providerManager
                .GetProviders<IRequestsProvider>()
                .Min(p => p.ChangeRequestStatus(requestId, status));

        /// <summary>
        /// Gets all pending requests for a command.
        /// </summary>
        /// <param name="commandName">Command name.</param>
        /// <returns>List of pending requests.</returns>
        public IReadOnlyList<UCRequest> GetPendingRequests(string commandName)
            => providerManager
                .GetProviders<IRequestsProvider>()
                .SelectMany(p => p.GetPendingRequests(commandName))
                .ToList();

        /// <summary>
        /// Gets requests by IDs.
        /// </summary>
        /// <param name="ids">List of request IDs.</param>
        /// <returns>List of requests.</returns>
        public IReadOnlyList<UCRequest> GetRequestsByIds(IEnumerable<int> ids)
            => providerManager
                .GetProviders<IRequestsProvider>()
                .SelectMany(p => p.GetRequestsByIds(ids))
                .ToList();

        /// <summary>
        /// Gets requests to notify of offline expiration.
        /// </summary>
        /// <returns>Hashset of request IDs.</returns>
        public HashSet<int> GetRequestsToNotifyOfflineExpiration()
            => providerManager
                .GetProviders<IRequestsProvider>()
                .SelectMany(p => p.GetRequestsToNotifyOfflineExpiration())
                .ToHashSet();

        /// <summary>
        /// Sets a panel offline.
        /// </summary>
        /// <param name="panelGUID">Panel GUID.</param>
        /// <param name="dateFrom">Date from.</param>
        /// <returns>True if the operation succeeded; otherwise, false.</returns>
        public bool SetPanelOffline(string panelGUID, System.DateTime dateFrom)
            => providerManager
                .GetProviders<IRequestsProvider>()
                .Min(p => p.SetPanelOffline(panelGUID, dateFrom));

        /// <summary>
        /// Sets a panel online.
        /// </summary>
        /// <param name="panelGUID">Panel GUID.</param>
        /// <returns>True if the operation succeeded; otherwise, false.</returns>
        public bool SetPanelOnline(string panelGUID)
            => providerManager
                .GetProviders<IRequestsProvider>()
                .Min(p => p.SetPanelOnline(panelGUID));
    }
}
