/*
 * Extends IQuery<ProfileDto> with one integer input, ProfileDayOffset.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public interface IProfileSelect : IQuery<ProfileDto>
    {
        int ProfileDayOffset { get; set; }
    }
}
