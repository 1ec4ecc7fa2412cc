using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    /// <summary>
    /// Command that writes one measurement record, typed by ExecuteType.
    /// </summary>
    public interface IMeasurementInsert : ICommand
    {
    }
}
