/*
 * Supplies the SQL that reads variable message sign panels, each with its style description and a
 * packed module list, as VariableMessageSignDto rows. The constructor points the inherited link at
 * the Constants.Database database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    /// <summary>
    /// Panels come back with deleted and disabled ones, flagged through Deleted and Disabled.
    /// </summary>
    public class VariableMessageSignSelect : QueryBase<VariableMessageSignDto>
    {
        public VariableMessageSignSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = Constants.Database;
        }

        public int VariableMessageSignId { get; set; }

        /// <summary>
        /// The INNER JOIN to the module subquery drops every panel that has no module with a typeId
        /// other than 99. A panel with only such modules, or with none, is therefore not returned.
        /// The style is LEFT JOINed, so a panel whose styleId matches no style still appears, with
        /// DeviceType null. ExternalCode is the fixed literal 'MISTIC-VMS' for every row.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            return @"SELECT
                D.panelId AS Id
                ,D.[Description]
                ,'MISTIC-VMS' AS ExternalCode
                ,D.styleId AS DeviceTypeId
                ,DT.[description] AS DeviceType
                ,D.isDeleted AS Deleted
                ,D.[disabled] AS Disabled
                ,D.[GUID]
                ,D.latitude AS WGS84Latitude
                ,D.longitude AS WGS84Longitude
                ,D.isVirtual
                ,D.isHistoryEnabled
                ,D.CombineMaxPriorityMessages
                ,D.CommunicationsTimeout
                ,D.DisabledDiagnosticStatusValidation
                ,M.modules
            FROM S_VMS_PANELS D
            INNER JOIN (
                SELECT 
	                PM.panelId, 
	                STRING_AGG(
                        CAST(
                            LTRIM(STR(PM.moduleId)) + ';' + 
                            LTRIM(ISNULL(REPLACE(REPLACE(PM.IP, CHAR(13), ''), CHAR(10), ''),'')) + ';' + 
                            LTRIM(STR(PM.Port)) + ';' + 
                            LTRIM(STR(
								CASE WHEN SM.typeId = 6 OR SM.typeId = 7 THEN 1 ELSE SM.typeId END
							)) AS nvarchar(MAX)
                        ), '#'
                    ) AS modules
                FROM S_VMS_PANELMODULES PM
				INNER JOIN
				S_VMS_STYLEMODULES SM ON PM.styleModuleId = SM.styleModuleId
                WHERE SM.typeId <> 99
                GROUP BY PM.panelId
            ) M ON D.panelId = M.panelId
            LEFT JOIN 
            S_VMS_STYLES DT ON D.styleId = DT.styleId";

        }
    }
}
