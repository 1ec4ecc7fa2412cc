/*
 * Before reading, this collapses duplicate active scenario messages for one panel, keeping only
 * the newest in D_VMS_QUEUE and in D_VMS_PRE_QUEUE, then returns the scenario-inserted rows of
 * both tables. The caller sets Parameters first. GetExecuteQuery puts Parameters.ScenarioId into
 * {0} and Parameters.Id into {1}, which the SQL compares with panelId. Running it therefore also
 * writes: older matching rows are marked deleted and expired.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueuePreQueueQueueSelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
    {
        public VmsMessageQueuePreQueueQueueSelect(
            ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Must be assigned before the query text is built; a null value throws when ScenarioId is
        /// read.
        /// </summary>
        public VmsMessageParameters Parameters { get; set; }

        /// <summary>
        /// Both values are placed into the text through placeholders rather than added as link
        /// parameters.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            // Example: the active D_VMS_QUEUE rows with insertType 1, the scenario's insertExtId
            // and this panel have queueIds 10, 14 and 17. The count is 3, so rows 10 and 14 get
            // isDeleted = 1 and isExpired = 1, and 17 stays. A single row is left alone. If the
            // scenario row is missing, @insertExtId is NULL, the counts are 0 and nothing changes.
            // The final UNION filters by insertBy, not insertExtId. It removes duplicate rows and
            // still includes deleted and expired ones.
            return base.GetExecuteQuery(@"
            -- When a scenario message is changed, the new message is queued. In this moment remain two messages in the queue for the same scenario. 
            -- The old message is deleted
            DECLARE @insertExtId int, @maxQueueId int, @queueRecords int, @maxPreQueueId int, @preQueueRecords int

            -- Get the reference scenarioId. It's the first scenarioId of the current scenario
            SET @insertExtId = (SELECT insertExtId FROM D_VMS_SCENARIO WHERE scenarioId={0})

			-- search in D_VMS_QUEUE
			------------------------
            SELECT 
	            @maxQueueId = MAX(queueId), 
	            @queueRecords = COUNT(*) 
            FROM D_VMS_QUEUE 
            WHERE insertType = 1 
            AND   insertExtId = @insertExtId 
			AND   panelId = {1}
            AND   isDeleted = 0 
            AND   isExpired = 0

            IF @queueRecords > 1
            -- There are more than one message for this scenario. Old messages are deleted
            BEGIN
	            UPDATE D_VMS_QUEUE 
	            SET isDeleted = 1, 
		            isExpired = 1
	            WHERE queueId < @maxQueueId
	            AND   insertType = 1 
	            AND   insertExtId = @insertExtId 
			    AND   panelId = {1}
	            AND   isDeleted = 0 
	            AND   isExpired = 0
            END

			-- search in D_VMS_PRE_QUEUE
			----------------------------
			SELECT 
	            @maxPreQueueId = MAX(preQueueId), 
	            @preQueueRecords = COUNT(*)				
            FROM D_VMS_PRE_QUEUE 
            WHERE insertType = 1 
            AND   insertExtId = @insertExtId 
			AND   panelId = {1}
            AND   isDeleted = 0 
            AND   isExpired = 0

            IF @preQueueRecords > 1
            -- There are more than one message for this scenario. Old messages are deleted
            BEGIN
	            UPDATE D_VMS_PRE_QUEUE 
	            SET isDeleted = 1, 
		            isExpired = 1
	            WHERE preQueueId < @maxPreQueueId
	            AND   insertType = 1 
	            AND   insertExtId = @insertExtId 
			    AND   panelId = {1}
	            AND   isDeleted = 0 
	            AND   isExpired = 0
            END

            -- Get if there is one record in D_VMS_QUEUE o D_VMS_PRE_QUEUE 
            --------------------------------------------------------------
            SELECT
		        panelId
		        ,insertType
		        ,insertBy
		        ,isExpired
		        ,isDeleted
            FROM D_VMS_QUEUE
            WHERE insertType = 1 AND insertBy = {0}
            UNION 
            SELECT
		        panelId
		        ,insertType
		        ,insertBy
		        ,isExpired
		        ,isDeleted
            FROM D_VMS_PRE_QUEUE
            WHERE insertType = 1 AND insertBy = {0}
            ", Parameters.ScenarioId, Parameters.Id);
        }
    }
}
