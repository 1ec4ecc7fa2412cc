/*
 * Collects the ids of non-deleted VMS scenarios that fail any of four checks on image ids and
 * virtual-unit rows. Each id is returned once, since UNION removes repeats.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioRecoverySelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
	{
		public VmsMessageScenarioRecoverySelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// The first two checks pick scenarios with a default or detail row whose imageId is
			// null or empty. The last two are anti-joins: a VU default row with no default row
			// matching scenarioId, styleModuleId, orderNumber and pageIndex flags its scenario. So
			// does a VU detail row with no detail row matching scenarioId, moduleId, orderNumber
			// and pageIndex. For example, a scenario with three pages in D_VMS_SCENARIO_VU_DETAILS
			// but only two matching pages in D_VMS_SCENARIO_DETAILS is returned.
			return base.GetExecuteQuery(@"
            SELECT DISTINCT S.scenarioId AS Id
            FROM D_VMS_SCENARIO_DEFAULT SD
            INNER JOIN
            D_VMS_SCENARIO S ON SD.scenarioId = S.scenarioId
            WHERE (imageId IS NULL OR imageId = '')
            AND S.isDeleted = 0

            UNION

            SELECT DISTINCT S.scenarioId AS Id
            FROM D_VMS_SCENARIO_DETAILS SD
            INNER JOIN
            D_VMS_SCENARIO S ON SD.scenarioId = S.scenarioId
            WHERE (imageId IS NULL OR imageId = '')
            AND S.isDeleted = 0

            UNION

            SELECT DISTINCT SVD.scenarioId as Id 
            FROM D_VMS_SCENARIO_VU_DEFAULT SVD
            INNER JOIN 
            D_VMS_SCENARIO S ON SVD.scenarioId = S.scenarioId
            LEFT JOIN
            D_VMS_SCENARIO_DEFAULT SD ON SVD.scenarioId = SD.scenarioId AND 
                                            SVD.styleModuleId = SD.styleModuleId AND
                                            SVD.orderNumber = SD.orderNumber AND
                                            SVD.pageIndex = SD.pageIndex
            WHERE S.isDeleted = 0
            AND   SD.scenarioId IS NULL

            UNION

            SELECT DISTINCT SVD.scenarioId as Id 
            FROM D_VMS_SCENARIO_VU_DETAILS SVD
            INNER JOIN 
            D_VMS_SCENARIO S ON SVD.scenarioId = S.scenarioId
            LEFT JOIN
            D_VMS_SCENARIO_DETAILS SD ON SVD.scenarioId = SD.scenarioId AND 
                                            SVD.moduleId = SD.moduleId AND
                                            SVD.orderNumber = SD.orderNumber AND
                                            SVD.pageIndex = SD.pageIndex
            WHERE S.isDeleted = 0
            AND   SD.scenarioId IS NULL
        ");
		}
	}
}
