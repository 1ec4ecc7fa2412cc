/*
 * Profile query taking a day type, an optional long id and a profiling period in seconds. Execute
 * returns an untyped IEnumerable.
 */
using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public interface IProfileSelect
    {
        string DayType { get; set; }

        long? Id { get; set; }

        int AssetProfilationPeriodSeconds { get; set; }



        IEnumerable Execute();
    }
}
