/*
 * Reads parking signs through the shared device select text for DeviceType.ParkingSign, filtered
 * by Id and Guid. Its field marker is filled with the parking sign columns.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign
{
    /// <summary>
    /// Selects parking signs.
    /// </summary>
    public class ParkingSignSelect : QueryBase<ParkingSignDto>, IDeviceSelect<ParkingSignDto>
    {
        public ParkingSignSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        /// <summary>
        /// Both filters are read when the query text is built, so they must be set before
        /// execution.
        /// </summary>
        public int Id { get; set; }

        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            // The display id column is aliased as ParkingSignDisplayId, whose casing differs from
            // the dto's ParkingSignDisplayID property.
            return QueryExtensions.GetBaseSelectQuery(DeviceType.ParkingSign, Id, Guid).Replace("***Device fields***",@"
                            ,D.[ParkingSignImageName]
                            ,D.[ParkingSignDisplayID] AS ParkingSignDisplayId
                            ,D.[TextPeriod]
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ");
        }
    }
}
