/*
 * Reads pre-queue entries joined to their detail rows, returning one row per detail row, with the
 * header's preQueueId (as Id), queueIdSent and activationTypeId repeated on each.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueuePreQueueDetailSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        public VmsMessageQueuePreQueueDetailSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Must be set before the query is built, since its Id is read there.
        /// </summary>
        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // Id fills both {0} slots: Id 0 makes the filter true for every pre-queue entry, while
            // Id 42 keeps only preQueueId 42.
            return base.GetExecuteQuery(@"
        SELECT
            P.preQueueId AS Id
			,P.queueIdSent
            ,moduleId
            ,layoutId
            ,virtualUnitId
            ,message
            ,brightness
            ,layoutRows
            ,iconRows
            ,symbolRows
            ,fontdimRows
            ,fontSize
            ,effectType
            ,orderNumber
            ,pageIndex
            ,pageNumber
            ,timeInterval
            ,activationTypeId
        FROM D_VMS_PRE_QUEUE P
		INNER JOIN  D_VMS_PRE_QUEUE_DETAILS D ON P.preQueueId = D.preQueueId
        WHERE (P.preQueueId = {0} OR 0 = {0})
        ", Parameters.Id);
        }
    }
}
