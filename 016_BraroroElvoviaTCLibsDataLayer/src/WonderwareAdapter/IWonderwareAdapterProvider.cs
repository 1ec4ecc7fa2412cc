/*
 * Declares an alarm node lookup for a tunnel type id. It returns TunnelAlarm models, whereas the
 * agent method of the same name returns strings.
 */
using Braroro.Elvovia.TC.Libs.DataModels.WonderwareAdapter;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.WonderwareAdapter
{
    public interface IWonderwareAdapterProvider
    {
        IReadOnlyList<TunnelAlarm> GetAlarmNodes(int tunnelTypeId);
    }
}
