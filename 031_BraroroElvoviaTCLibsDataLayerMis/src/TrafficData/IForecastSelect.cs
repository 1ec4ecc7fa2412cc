/*
 * Extends IQuery<ForecastDto> with one integer input, StepCodeLive.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public interface IForecastSelect : IQuery<ForecastDto>
    {
        int StepCodeLive { get; set; }
    }
}
