/*
 * Reads every row of D_VMS_DYNAMIC_CONTENT from the Mistic database. It renames dynamicContentId
 * to Id and currentValue to Value, and passes the SQL text through the base class's
 * GetExecuteQuery overload. The SQL has no WHERE clause, so the whole table is returned.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueDynamicContentSelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
    {
        public VmsMessageQueueDynamicContentSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            return GetExecuteQuery(@"
            SELECT
                dynamicContentId AS Id
                ,currentValue as Value
                ,lastUpdate
            FROM D_VMS_DYNAMIC_CONTENT
         
            ");
        }
    }
}
