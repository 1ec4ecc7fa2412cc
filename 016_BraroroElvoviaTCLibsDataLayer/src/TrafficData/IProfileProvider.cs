/*
 * Has the same signature as IProfileAgent: a read of Profile models selected by the caller's
 * integer profile day offset.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public interface IProfileProvider
    {
        IEnumerable<Profile> Select(int profileDayOffset);
    }
}
