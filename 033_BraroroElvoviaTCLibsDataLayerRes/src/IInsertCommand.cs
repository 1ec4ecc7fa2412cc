namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest
{
    /// <summary>
    /// A REST command that stores (POSTs) new data for one asset.
    /// </summary>
    public interface IInsertCommand : ICommand
    {
    }
}
