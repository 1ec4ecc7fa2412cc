/*
 * Contract for a command that acts on an asset's type, identifier and content.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface ICommand
    {
        bool Execute(string assetType, string assetUid, string content);
    }
}
