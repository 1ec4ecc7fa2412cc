/*
 * Reads rows from D_VMS_SCENARIO_DEFAULT, mapping defaultId to Id, together with their preview
 * imageId and activationTypeId.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    //select aus dbo.D_VMS_SCENARIO_DEFAULT
    public class VmsMessageScenarioDefaultSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        public VmsMessageScenarioDefaultSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }
        /// <summary>
        /// Must be set before GetExecuteQuery runs, since Parameters.Id is read there.
        /// </summary>
        public VmsMessageParameters Parameters { get; set; }
        protected override string GetExecuteQuery()
        {
            // Parameters.Id filters on scenarioId, not on defaultId. A value of 0 makes 0 = 0
            // true, so rows of all scenarios are returned.
            return base.GetExecuteQuery(@"
            SELECT defaultId AS Id
			    ,scenarioId
			    ,styleId
			    ,styleModuleId
			    ,message
                ,messageMulti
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
                ,imageId
                ,activationTypeId
			FROM dbo.D_VMS_SCENARIO_DEFAULT
            WHERE (scenarioId = {0} OR 0 = {0})
            "
            , Parameters.Id
            );
        }
    }
}
