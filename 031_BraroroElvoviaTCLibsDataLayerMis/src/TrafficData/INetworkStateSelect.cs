/*
 * Extends IQuery<NetworkStateDto> with one integer input, StepCode.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public interface INetworkStateSelect : IQuery<NetworkStateDto>
    {
        int StepCode { get; set; }
    }
}
