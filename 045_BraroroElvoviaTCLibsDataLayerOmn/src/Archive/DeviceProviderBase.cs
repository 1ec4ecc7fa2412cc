/*
 * Generic asset provider over one device DTO type. Reads go through the device query, are mapped
 * to Asset objects, and are then merged with parameters from the optional parameter query. Writes
 * map the Asset back to the DTO and run whichever insert, update, delete or disable command was
 * supplied. A subclass picks the DTO type and the concrete queries and commands. The query objects
 * are shared and hold their filters as state, and the select extensions lock on them while they
 * set those filters and execute.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public abstract class DeviceProviderBase<T> : IAssetProvider where T : DeviceDtoBase
    {
        #region Constructors

        /// <summary>
        /// The mapper and the device query are required. The parameter query and every command may
        /// be null, and then the matching operation returns null or false without running anything.
        /// </summary>
        protected DeviceProviderBase([NotNull] IMapperResolver mapper,
            [NotNull] IDeviceSelect<T> deviceQuery, 
            IDeviceParameterSelect parameterQuery, 
            IInsertCommand<T> insertCommand = null, IUpdateCommand<T> updateCommand = null, IDeleteCommand<T> deleteCommand = null, IDisableCommand<T> disableCommand = null)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.deviceQuery = deviceQuery ?? throw new ArgumentNullException(nameof(deviceQuery));
            this.parameterQuery = parameterQuery;
            this.insertCommand = insertCommand;
            this.updateCommand = updateCommand;
            this.deleteCommand = deleteCommand;
            this.disableCommand = disableCommand;
        }

        #endregion
        protected readonly IMapperResolver mapper;
        protected readonly IDeviceSelect<T> deviceQuery;
        protected readonly IDeviceParameterSelect parameterQuery;
        protected readonly IInsertCommand<T> insertCommand;
        protected readonly IUpdateCommand<T> updateCommand;
        protected readonly IDeleteCommand<T> deleteCommand;
        protected readonly IDisableCommand<T> disableCommand;

        public virtual IEnumerable<Asset> Select()
        {
            // Loads every device, then loads all parameters of this type in one call, grouped by
            // device id, and merges them into the mapped assets.
            var data = deviceQuery.SelectDevices();
            // When the query returns null the log line reports 0 rows.
            Logger.Debug($"Select Devices: {data?.Count() ?? 0} rows found");
            var assets = mapper.Map<List<Asset>>(data);

            // Without a parameter query the assets keep only what the mapper produced.
            if (parameterQuery is null) return assets;
            var parameters = parameterQuery.Execute<T>();
            Logger.Debug($"Select Parameters: {parameters?.Count() ?? 0} rows found");
            return assets.AddNonExistingParameters(parameters);
        }

        public virtual Asset Select(string guid)
        {
            // The callback runs on the mapped asset and loads the parameters for its Id; with no
            // parameter query it passes null to AddNonExistingParameters.
            return mapper.Map<Asset>(deviceQuery.SelectDevice(guid), 
                a => a.AddNonExistingParameters(parameterQuery?.Execute<T>(a.Id)));
        }


        public virtual Asset Select(int deviceId)
        {
            return mapper.Map<Asset>(deviceQuery.SelectDevice(deviceId), 
                a => a.AddNonExistingParameters(parameterQuery?.Execute<T>(a.Id)));
        }

        public virtual Asset Insert(Asset value)
        {
            // The insert extension returns a copy of value carrying the new Id and Uid. It returns
            // null if nothing was inserted or no insert command exists.
            return insertCommand?.Execute(mapper.Map<T>(value), value);
        }

        public virtual Asset Update(Asset value)
        {
            // Returns the input asset unchanged when the update reports success, otherwise null.
            return (updateCommand?.Execute(mapper.Map<T>(value)) ?? false) ? value : null;
        }

        public virtual bool Remove(Asset value)
        {
            return deleteCommand?.Execute(mapper.Map<T>(value)) ?? false;
        }

        /// <summary>
        /// Unlike the other operations this one is not virtual, so subclasses cannot replace it.
        /// </summary>
        public bool Disable(Asset value)
        {
            return disableCommand?.Execute(mapper.Map<T>(value)) ?? false;
        }
    }

}
