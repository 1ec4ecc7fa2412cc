/*
 * Runs the parameterless stored procedure that returns all day types as DayTypeDto rows, which the
 * base QueryBase executes and maps.
 */
#region Using

using System.Data;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

#endregion

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class DayTypesSelect : QueryBase<DayTypeDto>, IDayTypesSelect
    {
        #region Constructors and Destructor

        public DayTypesSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        #endregion

        /// <summary>
        /// Only switches the link to stored-procedure mode and names the procedure, since no
        /// parameters are added.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;

            return "[dbo].[TrafficDataDatType_Select]";
        }
    }
}
