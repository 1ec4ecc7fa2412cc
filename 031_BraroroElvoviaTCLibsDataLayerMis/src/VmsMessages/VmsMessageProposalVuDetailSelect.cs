/*
 * Reads per-virtual-unit detail rows for proposals into VmsMessageDetailDto items. Each row
 * includes its layout, panel module and style module, plus the proposal's validity period and
 * priority. Parameters must be set first, because its Id builds the filter.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageProposalVuDetailSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        public VmsMessageProposalVuDetailSelect(ISqlServerLink link, IMapperResolver mapper)
         : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // Unlike the library detail query, styleId and layoutFileXml come from the proposal's
            // layout, and the style module is reached through the detail's panel module. A
            // Parameters.Id of 0 returns every proposal, because 0 = 0 holds; any other value
            // returns only that proposal.
            return base.GetExecuteQuery(@"
            SELECT 
				VP.proposalId AS Id
		        , LY.styleId
                , SM.styleModuleId
	            , SM.orderNumber AS logicalUnitId
                , VP.layoutId
	            , LY.layoutFileXml
	            , LY.useLayoutAsStyle
	            , D.virtualUnitId
                , D.message
                , D.layoutRows
                , D.iconRows
                , D.symbolRows
                , D.fontdimRows
                , D.fontSize
                , D.effectType
                , D.orderNumber
                , D.pageIndex
                , D.pageNumber
                , D.timeInterval
				, D.moduleId
				, VP.validFrom
				, VP.validTo
				, VP.priority
            FROM D_VMS_VU_PROPOSAL AS VP
            INNER JOIN dbo.D_VMS_VU_PROPOSAL_DETAILS as D ON VP.proposalId = D.proposalId
	        INNER JOIN dbo.S_VMS_LAYOUTS as LY ON VP.layoutId = LY.layoutId
	        INNER JOIN dbo.S_VMS_PANELMODULES as PM ON D.moduleId = PM.moduleId
            INNER JOIN dbo.S_VMS_STYLEMODULES as SM ON PM.styleModuleId = SM.styleModuleId
            WHERE (VP.proposalId = {0} OR 0 = {0})
            ", Parameters.Id);
        }
    }
}
