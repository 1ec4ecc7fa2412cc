/*
 * Declares one insert of an operative status for a given asset type.
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.OperationStatus
{
    public interface IOperativeStatusAgent
    {
        bool Insert(AssetType assetType, OperativeStatus operativeStatus);
    }
}
