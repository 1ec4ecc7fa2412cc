using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms.ValueResolver;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// This interface is used for Update Alarm End Time.
    /// </summary>
    public interface IAlarmUpdate : ICommand
    {
        /// <summary>
        /// Table name to fetch alarms from
        /// </summary>
        string Table { get; set; }
    }
}
