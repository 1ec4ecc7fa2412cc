/*
 * Returns the asset parameters of one parameter type, as a concrete List.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Archive
{
    public interface IAssetParametersProvider
    {
        List<AssetParameter> SelectParameters(string paremeterType);
    }
}
