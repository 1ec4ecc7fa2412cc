/*
 * Reads LPR unit parameters from the Omnia database. It builds the device-parameter query through
 * Commons with the LprUnit type and 0, then passes it through the base class's query overload.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class LprUnitParameterSelect :QueryBase<LprUnitParameterDto>
    {
        public LprUnitParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        #region Protected Methods
        protected override string GetExecuteQuery()
        {

            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.LprUnit, 0));
        }
        #endregion Protected Methods
    }
}
