using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Batching insert of one measurement DTO type, registered under the DTO type name.
    /// </summary>
    public interface IMeasurementInsert : IMassiveCommand
    {
    }
}
