/*
 * Declares request access: pending requests for a command name, requests by ids, an integer status
 * change, ids to notify, and panel offline or online switches by GUID string.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Requests;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Requests
{
    public interface IRequestsProvider
    {
        IReadOnlyList<UCRequest> GetPendingRequests(string commandName);

        bool ChangeRequestStatus(int requestId, int status);

        HashSet<int> GetRequestsToNotifyOfflineExpiration();

        IReadOnlyList<UCRequest> GetRequestsByIds(IEnumerable<int> ids);

        bool SetPanelOffline(string panelGUID, System.DateTime dateFrom);
        bool SetPanelOnline(string panelGUID);
    }
}
