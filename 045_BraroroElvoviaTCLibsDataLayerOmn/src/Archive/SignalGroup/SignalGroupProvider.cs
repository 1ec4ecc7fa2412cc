/*
 * Adds a signal-group-specific update to the device provider. It looks up the current asset in the
 * status map and removes it when its identity has changed. It then writes the new value through
 * the update command and reads the stored row back.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup
{
    public class SignalGroupProvider : DeviceProviderBase<SignalGroupDto>
    {
        private readonly IStatusMap statusMap;
        public SignalGroupProvider(
            IMapperResolver mapper,
            IDeviceSelect<SignalGroupDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<SignalGroupDto> insertCommand,
            IUpdateCommand<SignalGroupDto> updateCommand,
            IDeleteCommand<SignalGroupDto> deleteCommand,
            IStatusMap statusMap)
            : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand, null)
        {
            // The status map is required, so a null one fails at construction rather than at the
            // first update.
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
        }

        public override Asset Update(Asset value)
        {
            Asset signalgroup = statusMap.Asset.Get(value.Uid);
            if (signalgroup == null)
            {
                throw new ArgumentNullException(string.Format("Signal Group not found in StatusMap {0}", value.Uid));
            }

            // An asset counts as the same only when both its DeviceType and ExternalId match.
            // Otherwise the old one is removed first, and a failed removal ends the update with
            // null.
            if (!CompareAsset(signalgroup, value))
            {
                if(!Remove(signalgroup))
                {
                    return null;
                }
            }

            // Id is reset to 0 whether or not the old asset was removed.
            value.Id = 0;
            DataTable result = updateCommand.ExecuteQuery(mapper.Map<SignalGroupDto>(value));
            // The first column of the first returned row is parsed as the id and read back through
            // Select. A null result gives null.
            return result != null ? Select(int.Parse(result.Rows[0][0].ToString())) : null;
        }

        private bool CompareAsset(
            Asset oldAsset, Asset newAsset)
        {
            return string.Equals(oldAsset.DeviceType, newAsset.DeviceType) &&
                   string.Equals(newAsset.ExternalId, oldAsset.ExternalId);
        }
    }
}
