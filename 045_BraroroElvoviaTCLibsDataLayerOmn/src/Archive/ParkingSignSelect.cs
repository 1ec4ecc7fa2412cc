/*
 * Builds the parking-sign read query from the shared base select for the ParkingSign device type,
 * filtered by ParkingSignId. It fills the base text's device-field placeholder with the sign's own
 * columns.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ParkingSignSelect : QueryBase<ParkingSignDto>
    {
        public int ParkingSignId { get; set; }

        public ParkingSignSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The alias returns ParkingSignDisplayID in the result under the casing
            // ParkingSignDisplayId.
            return Commons.GetBaseSelectQuery(ParkingSignId, OmniaDeviceType.ParkingSign).Replace("***Device fields***", @"
                            ,D.[ParkingSignImageName]
                            ,D.[ParkingSignDisplayID] AS ParkingSignDisplayId
                            ,D.[TextPeriod]
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ");
        }
    }
}
