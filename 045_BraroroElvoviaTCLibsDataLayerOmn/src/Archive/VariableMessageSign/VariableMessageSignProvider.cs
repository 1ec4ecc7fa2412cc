/*
 * Creates a variable message sign provider through the base constructor that also takes a disable
 * command. The mapper, select, parameter select, and insert, update and delete commands are passed
 * alongside it, and all logic lives in the base.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign
{
    public class VariableMessageSignProvider : DeviceProviderBase<VariableMessageSignDto>
    {
        public VariableMessageSignProvider(IMapperResolver mapper,
            IDeviceSelect<VariableMessageSignDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<VariableMessageSignDto> insertCommand,
            IUpdateCommand<VariableMessageSignDto> updateCommand,
            IDeleteCommand<VariableMessageSignDto> deleteCommand,
            IDisableCommand<VariableMessageSignDto> disableCommand)
            : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand, disableCommand)
        {
        }
    }
}
