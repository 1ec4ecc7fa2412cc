namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    /// <summary>
    /// Catalogue row of a panel message status.
    /// </summary>
    public interface IVmsMessageStatus
    {
    }
}
