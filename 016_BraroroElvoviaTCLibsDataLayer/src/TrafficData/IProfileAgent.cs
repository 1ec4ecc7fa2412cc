/*
 * Declares one read of Profile models, selected by an integer day offset that the caller supplies
 * for the profile.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public interface IProfileAgent
    {
        IEnumerable<Profile> Select(int profileDayOffset);
    }
}
