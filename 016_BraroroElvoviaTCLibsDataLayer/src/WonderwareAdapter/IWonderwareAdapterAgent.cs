/*
 * Declares one lookup of alarm nodes for a tunnel type id, returned as a read-only list of
 * strings.
 */
using Braroro.Elvovia.TC.Libs.DataModels.WonderwareAdapter;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.WonderwareAdapter
{
    public interface IWonderwareAdapterAgent
    {
        IReadOnlyList<string> GetAlarmNodes(int tunnelTypeId);
    }
}
