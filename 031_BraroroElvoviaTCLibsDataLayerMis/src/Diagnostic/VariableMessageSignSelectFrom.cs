/*
 * Reads the latest diagnostic status of each enabled variable message sign panel from the Mistic
 * database, reusing VariableMessageSignSelect and replacing only its SQL text.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

    using System;

    public class VariableMessageSignSelectFrom
        : VariableMessageSignSelect,
          ISelectFrom<DiagnosticStatusDto>
    {
        public VariableMessageSignSelectFrom(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        protected override string GetExecuteQuery()
        {
            // The first statement keeps the newest validFrom for each panelId. Joining back on
            // both panelId and that time picks the matching row: rows at 10:00 and 10:05 for one
            // panel leave only the 10:05 row. If two rows share that newest time, both are
            // returned. The temp table is dropped at the end of the batch.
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
