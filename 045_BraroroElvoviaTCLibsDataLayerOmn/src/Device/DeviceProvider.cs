/*
 * Device data provider that turns domain request objects into command DTOs, runs the matching
 * Omnia command or query, and maps the rows back into domain objects through the mapper resolver.
 * Insert and delete use commands injected at construction, while the list query is resolved from
 * the dependency resolver on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Device;
using Braroro.Elvovia.TC.Libs.DataModels.Device;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    public class DeviceProvider : IDeviceProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;
        private readonly ICommand<TempDeviceAreaDto> cmdInsertTempDeviceArea;
        private readonly ICommand<DeleteTempDeviceAreaDto> cmdDeleteTempDeviceArea;

        public DeviceProvider(
            IDependencyResolver dependencyResolver,
            IMapperResolver mapper,
            ICommand<TempDeviceAreaDto> cmdInsertTempDeviceArea,
            ICommand<DeleteTempDeviceAreaDto> cmdDeleteTempDeviceArea)
        {
            this.dependencyResolver = dependencyResolver;
            // The mapper and both commands are null-checked here, so later calls use them without
            // further checks. The dependency resolver is stored as given.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.cmdInsertTempDeviceArea = cmdInsertTempDeviceArea ?? throw new ArgumentNullException(nameof(cmdInsertTempDeviceArea));
            this.cmdDeleteTempDeviceArea = cmdDeleteTempDeviceArea ?? throw new ArgumentNullException(nameof(cmdDeleteTempDeviceArea));
        }

        public RequestTemporaryDeviceArea InsertRequestTemporaryDeviceArea(RequestTemporaryDeviceArea request)
        {
            var result = cmdInsertTempDeviceArea.ExecuteQuery((TempDeviceAreaDto)request);
            // Only the first returned row is mapped, so the procedure must return at least one
            // row; an empty table makes Rows[0] throw.
            return mapper.Map<RequestTemporaryDeviceArea>((DataRow)result.Rows[0]);
        }

        public IReadOnlyList<DeviceAreaRequest> SelectTempDeviceAreaRequestList()
        {
            // The query is resolved when this method is called instead of being held in a field.
            var result = this.dependencyResolver.Resolve<ITempDeviceAreaListSelect>().Execute();
            return mapper.Map<List<DeviceAreaRequest>>(result);
        }

        public bool DeleteTemporaryDeviceArea(int requestId)
        {
            // Wraps the id in a DTO and returns whatever the delete command's Execute reports.
            return cmdDeleteTempDeviceArea.Execute(new DeleteTempDeviceAreaDto() { RequestId = requestId });
        }
    }
}
