/*
 * Query that calls the GetVehicleLinkedObjectsDetails stored procedure in the Omnia database with
 * one vehicle id; the base query maps the result rows to VehicleLinkedObjects.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway
{
    using System.Data;

    using Braroro.Elvovia.TC.Libs.DataModels.ApiGateway;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    public class VehicleLinkedObjectSelect : QueryBase<VehicleLinkedObjects>, IVehicleLinkedObjectSelect
    {
        public int? VehicleId { get; set; }

        public VehicleLinkedObjectSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            this.link.CommandType = CommandType.StoredProcedure;
            // The parameter is added each time the query text is built, taking VehicleId as it
            // stands at that moment.
            this.link.AddParameter("@vehicleId", this.VehicleId);
            return "GetVehicleLinkedObjectsDetails";
        }
    }
}
