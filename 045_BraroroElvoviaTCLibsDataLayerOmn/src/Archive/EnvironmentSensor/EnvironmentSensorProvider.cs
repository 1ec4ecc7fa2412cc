/*
 * Hands the environment sensor select, parameter select and insert, update and delete commands to
 * DeviceProviderBase, which supplies the provider behaviour. The class adds no logic of its own.
 */
using Newtonsoft.Json;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor
{
    /// <summary>
    /// Provider for Environment Sensor entity.
    /// </summary>
    /// <seealso cref="DeviceProviderBase{EnvironmentSensorDto}" />
    public class EnvironmentSensorProvider : DeviceProviderBase<EnvironmentSensorDto>
    {
        /// <summary>
        /// The parameter query is forwarded as given, whereas IntersectionProvider passes null for
        /// it. The seventh base argument is null here.
        /// </summary>
        public EnvironmentSensorProvider(
            IMapperResolver mapper,
            IDeviceSelect<EnvironmentSensorDto> deviceQuery,
            IDeviceParameterSelect parameterQuery
            , IInsertCommand<EnvironmentSensorDto> insertCommand
            , IUpdateCommand<EnvironmentSensorDto> updateCommand
            , IDeleteCommand<EnvironmentSensorDto> deleteCommand)
            : base(
                  mapper,
                  deviceQuery,
                  parameterQuery,
                  insertCommand,
                  updateCommand,
                  deleteCommand,
                  null)
        {
        }
    }
}
