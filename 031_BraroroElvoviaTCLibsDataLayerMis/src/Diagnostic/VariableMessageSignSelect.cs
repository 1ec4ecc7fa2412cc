/*
 * Reads the newest diagnostic status of each enabled variable message sign panel from Mistic as
 * DiagnosticStatusDto rows. QueryBase runs the SQL that GetExecuteQuery returns and maps the
 * result.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

    public class VariableMessageSignSelect : QueryBase<DiagnosticStatusDto>
    {
        public VariableMessageSignSelect(ISqlServerLink link, IMapperResolver mapper): base(link, mapper)
        {
            // Sets the link field held by QueryBase, not the constructor parameter, to the Mistic
            // database.
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            // The temp table keeps each panel's latest validFrom, and the join back fetches that
            // full row. For example, panel 7 with rows at 08:00 and 09:00 yields only the 09:00
            // row, and two rows sharing the latest time both come back. Panels missing from
            // S_VMS_PANELS, or whose disabled flag is not 0, are dropped.
            return @"
        -- Last Values
        SELECT panelId as PanelId
            ,MAX(validFrom) as StatusTime
        INTO dbo.#tmpLastValues
        FROM D_VMS_DIAGNOSTIC 
        GROUP BY panelId

        -- Last Status
        SELECT S_VMS_PANELS.GUID as AssociatedAsset
            ,D_VMS_DIAGNOSTIC.validFrom as StatusTime
            ,D_VMS_DIAGNOSTIC.status as Status
            ,D_VMS_DIAGNOSTIC.lastUpdate as LastUpdateTime
            ,D_VMS_DIAGNOSTIC.panelId
        FROM D_VMS_DIAGNOSTIC
        INNER JOIN #tmpLastValues ON D_VMS_DIAGNOSTIC.panelId = #tmpLastValues.PanelId
            AND D_VMS_DIAGNOSTIC.validFrom = #tmpLastValues.StatusTime 
        INNER JOIN S_VMS_PANELS ON D_VMS_DIAGNOSTIC.panelId = S_VMS_PANELS.panelId
        WHERE S_VMS_PANELS.disabled = 0 

        DROP TABLE dbo.#tmpLastValues
        ";
        }
    }
}
