/*
 * Loads requests by ID from the Omnia database by passing the IDs to a stored procedure as a
 * table-valued parameter; the rows map to RequestDto.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Requests;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    public class GetRequestsByIds : QueryBase<RequestDto>, IGetRequestsByIds
    {
        public GetRequestsByIds(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public IEnumerable<int> Ids { get; set; }

        protected override string GetExecuteQuery()
        {
            this.link.CommandType = CommandType.StoredProcedure;
            
            // The table has one long column named "value", and each int ID is widened on insert;
            // for example, Ids {3, 8} yield two rows.
            DataTable dtIds = new DataTable();
            dtIds.Columns.Add("value", typeof(long));
            // A null Ids leaves the table empty, so the procedure still receives the parameter,
            // just with no rows.
            if (this.Ids is not null)
            {
                this.Ids.ToList().ForEach(i => dtIds.Rows.Add(i));
            }
            
            this.link.AddParameter("@ids", dtIds, ParameterDirection.Input, SqlDbType.Structured);
            
            return "dbo.Requests_GetRequestsByIds";
        }
    }
}
