using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// This interface is used for the update of AlarmedObject.
    /// </summary>
    public interface IParameterInsert
        : IInsertCommand
    {
        /// <summary>
        ///     Table name to update
        /// </summary>
        string Table { get; set; }

        /// <summary>
        ///     ID to update
        /// </summary>
        int AlarmInstanceID { get; set; }
    }
}
