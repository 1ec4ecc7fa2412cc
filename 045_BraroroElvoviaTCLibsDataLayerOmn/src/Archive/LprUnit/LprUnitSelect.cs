/*
 * Builds the LPR unit select from the shared device query for DeviceType.LprUnit, narrowed by Id
 * and Guid, and adds five columns from D.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit
{
    public class LprUnitSelect : QueryBase<LprUnitDto>, IDeviceSelect<LprUnitDto>
    {
        public LprUnitSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }




        /// <inheritdoc />
        public int Id { get; set; }

        /// <inheritdoc />
        public string Guid { get; set; }

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // GuiID is aliased to GuiId to match the DTO property. The other columns already carry
            // the property names.
            return QueryExtensions.GetBaseSelectQuery(DeviceType.LprUnit, Id, Guid)
                .Replace(@"***Device fields***", @"
                            ,D.[GuiID] AS GuiId
                            ,D.[IP]
                            ,D.[Url]
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ");
        }
    }
}
