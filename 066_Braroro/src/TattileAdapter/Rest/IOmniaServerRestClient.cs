using TattileAdapter.Rest.Model;
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Threading.Tasks;
using AlarmCollection = TattileAdapter.Rest.Model.AlarmCollection;

namespace TattileAdapter.Rest
{
    /// <summary>
    /// Interface for OMNIA Server REST communication
    /// </summary>
    public interface IOmniaServerRestClient
    {
        /// <summary>
        /// Post Alarm 
        /// </summary>
        Task PostAlarmAsync(AlarmCollection alarm, string assetGuid, AssetType assetType);
    }
}
