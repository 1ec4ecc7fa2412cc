using System.Threading.Tasks;
using Omnia.Server.Controllers.V3;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Rest
{
    /// <summary>
    /// REST link to the main OMNIA server.
    /// </summary>
    public interface IOmniaServerRestClient
    {
        /// <summary>
        /// Posts the alarms of one detection unit or detector; a failed post throws.
        /// </summary>
        Task PostAlarmAsync(AlarmCollection alarm, string assetGuid);
    }
}
