/*
 * Produces user-interface diagnostic-status records from the shared status map. Each stored
 * diagnostic status is paired with the asset it names and mapped through the mapper, then given a
 * status code and a mapped asset by the mapping resolver. Select returns this for every stored
 * status, while Insert rebuilds and stores one record when an asset change arrives.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;

using System;
using System.Collections.Generic;

using UiDto = Braroro.Elvovia.TC.Libs.DataModels.UserInterface;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public class UserInterfaceProvider : IUserInterfaceProvider
    {
        #region Private fields

        private readonly IMapperResolver mapper;
        private readonly IStatusMap statusMap;
        private readonly IUserInterfaceMappingResolver mappingResolver;

        #endregion

        #region constructor

        public UserInterfaceProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver, IStatusMap statusMap, IUserInterfaceMappingResolver mappingResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.mappingResolver = mappingResolver ?? throw new ArgumentNullException(nameof(mappingResolver));
        }

        #endregion

        #region Public methods

        public IEnumerable<UiDto.DiagnosticStatusUI> Select()
        {
            // The asset is found by each status's AssociatedAsset uid before mapping, since naming
            // the status needs the asset's type.
            return statusMap.DiagnosticStatus.GetAll().SelectSafe(x => DiagnosticStatusMap(x, GetAsset(x.AssociatedAsset))).WhereNotNull();
        }

        public bool Insert(ChangeNotification changeNotification)
        {
            // Only asset notifications update the stored record; any other type leaves the map
            // unchanged, and the method returns true in every case.
            if (changeNotification.Type == ChangeNotificationType.Asset)
            {
                var asset = GetAsset(changeNotification.AssociatedAsset);
                var assetDiagnosticStatus = GetAssetDiagnosticStatus(changeNotification.AssociatedAsset);
                statusMap.DiagnosticStatusUI.Set(DiagnosticStatusMap(assetDiagnosticStatus, asset));
            }

            return true;
        }
        #endregion

        private Asset GetAsset(string assetUid)
        {
            // The message is passed as a lambda, so its string is built only if NotNull invokes
            // it.
            return statusMap.Asset.Get(assetUid).NotNull(
                () => $"User Interface Provider: missing asset in {nameof(statusMap)}, assetUid: {assetUid}");
        }

        private DiagnosticStatus GetAssetDiagnosticStatus(string assetUid)
        => statusMap.DiagnosticStatus.Get(assetUid).NotNull(
                () => $"Invalid last diagnostic status for asset {assetUid}");

        /// <summary>
        /// The mapper's own step leaves Status and Asset unset; this action fills them, using the
        /// asset's type to name the status.
        /// </summary>
        private UiDto.DiagnosticStatusUI DiagnosticStatusMap(DiagnosticStatus diagnosticStatus, Asset asset) => mapper.Map<DiagnosticStatus, UiDto.DiagnosticStatusUI>(diagnosticStatus, (src, dest) =>
        {
            dest.Status = mappingResolver.MapDiagnosticStatus(src.Status, asset.Type);
            dest.Asset = mapper.Map<UiDto.AssetUI>(asset);
        });
    }
}
