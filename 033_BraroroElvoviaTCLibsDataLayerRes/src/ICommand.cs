/*
 * Sends content for one asset; true means the service accepted it.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest
{
    public interface ICommand
    {
        bool Execute(string assetType, string assetUid, string content);
    }
}
