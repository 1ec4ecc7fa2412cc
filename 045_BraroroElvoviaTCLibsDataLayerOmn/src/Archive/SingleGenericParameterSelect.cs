/*
 * Reads the key-value parameters of one device of any Omnia type, building table and column names
 * from the DeviceType enum name. DeviceType and DeviceId must be set before Execute.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SingleGenericParameterSelect : QueryBase<BaseParameterDto>, IParameterSelect
    {

        public int DeviceId { get; set; }        

        public OmniaDeviceType DeviceType { get; set; }

        public SingleGenericParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        IEnumerable<BaseParameterDto> IParameterSelect.Execute()
        {
            return base.Execute();
        }

        protected override string GetExecuteQuery()
        {
            // Example: DeviceType ParkingSign and DeviceId 12 read ParkingSignParameterValues
            // joined to ParkingSignParameters where ParkingSignID = 12. The LEFT JOIN leaves
            // ParameterKey null for values with no matching definition.
            return $@"
                    SELECT 
                        V.{this.DeviceType}ID as Id, 
                        P.ParameterKey, 
                        V.ParameterValue 
                    FROM {this.DeviceType}ParameterValues V LEFT JOIN {this.DeviceType}Parameters P ON P.{this.DeviceType}ParameterID = V.{this.DeviceType}ParameterID
                    WHERE V.{this.DeviceType}ID = { this.DeviceId}
            ";
        }
    }
}
