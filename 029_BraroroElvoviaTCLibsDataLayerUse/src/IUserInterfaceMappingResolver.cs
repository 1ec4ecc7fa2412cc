/*
 * Contract for turning raw data-model values (model id and code, asset type, numeric diagnostic
 * status, date-time) into user-interface value objects.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public interface IUserInterfaceMappingResolver
    {
        CodeUI MapModel(int? id, string code);
        TypeUI MapAssetType(AssetType type);
        StatusUI MapDiagnosticStatus(int status, AssetType assetType);
        DateTimeUI MapDateTime(DateTime value);
    }
}
