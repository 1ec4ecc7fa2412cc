/*
 * Builds the vehicle SELECT from the shared base select for DeviceType.Vehicle, which receives Id
 * and Guid for filtering. It adds AuthorizationEnd to the field list through the placeholder.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Vehicle
{
    public class VehicleSelect : QueryBase<VehicleDto>, IDeviceSelect<VehicleDto>
    {
        public VehicleSelect(ISqlServerLink link, IMapperResolver mapper)
                    : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public int Id { get; set; }
        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            return QueryExtensions.GetBaseSelectQuery(DeviceType.Vehicle, Id, Guid)
                .Replace("***Device fields***", @"
                            ,D.[AuthorizationEnd]
                            ");
        }
    }
}
