using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    ///     Interface used for creating alarm based on alarm codes.
    /// </summary>
    public interface ISystemAlarmCodesSelect
        : IQuery<AlarmCodes>
    {
        /// <summary>
        ///     Table to fetch data from - Alarms
        /// </summary>
        string Table { get; set; }
    }
}
