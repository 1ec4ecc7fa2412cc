/*
 * Request handling: reading pending requests per command name or by ids, changing a request's
 * integer status, listing ids to notify, and setting panels offline or online by GUID string.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Requests;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Requests
{
    public interface IRequestsAgent
    {
        IReadOnlyList<UCRequest> GetPendingRequests(string commandName);

        bool ChangeRequestStatus(int requestId, int status);

        HashSet<int> GetRequestsToNotifyOfflineExpiration();

        IReadOnlyList<UCRequest> GetRequestsByIds(IEnumerable<int> ids);
        bool SetPanelOffline(string panelGUID, System.DateTime dateFrom);
        bool SetPanelOnline(string panelGUID);
    }
}
