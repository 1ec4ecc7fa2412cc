/*
 * Writes one page of panel module content into D_VMS_SCENARIO_DETAILS for a scenario, replacing
 * earlier content. Rows with the same scenarioId, moduleId, orderNumber and pageIndex are deleted
 * before the dto's values are inserted, and dto.Id is stored as scenarioId. The command runs on
 * the Mistic database and registers its parameters on the link each time GetExecuteQuery is
 * called.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    //Insert Eintrag in dbo.D_VMS_SCENARIO_DETAILS
    public class VmsMessageScenarioDetailInsert : CommandBase<VmsMessageDetailDto>, IInsertCommand<VmsMessageDetailDto>
    {
        public VmsMessageScenarioDetailInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }
        /// <summary>
        /// PanelId is stored, but it is not part of the delete key. Content for the same scenario,
        /// module, order and page therefore replaces the earlier row whatever panel that row named.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDetailDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);
            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
            link.AddParameter("@ModuleId", dto.ModuleId, SqlDbType.Int);
            // Message and MessageMulti use size -1 for unlimited NVARCHAR length, and the
            // row-layout strings use a size of 50.
            link.AddParameter("@Message", dto.Message, SqlDbType.NVarChar, -1);
            link.AddParameter("@LayoutRows", dto.LayoutRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@IconRows", dto.IconRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@SymbolRows", dto.SymbolRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@FontdimRows", dto.FontdimRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@FontSize", dto.FontSize, SqlDbType.SmallInt);
            link.AddParameter("@EffectType", dto.EffectType, SqlDbType.Int);
            link.AddParameter("@OrderNumber", dto.OrderNumber, SqlDbType.Int);
            link.AddParameter("@PageIndex", dto.PageIndex, SqlDbType.Int);
            link.AddParameter("@PageNumber", dto.PageNumber, SqlDbType.Int);
            link.AddParameter("@TimeInterval", dto.TimeInterval, SqlDbType.Int);
            link.AddParameter("@MessageMulti", dto.MessageMulti, SqlDbType.NVarChar, -1);
            link.AddParameter("@activationTypeId", dto.activationTypeId, SqlDbType.NVarChar, -1);

            // For example, saving scenario 5, module 12, order 2, page 0 twice leaves one row: the
            // DELETE of the second call removes the first row before inserting the new one. If no
            // earlier row matches, the DELETE removes nothing and the INSERT simply adds the row.
            return @"
                DELETE FROM dbo.D_VMS_SCENARIO_DETAILS
                    WHERE scenarioId = @Id 
                    AND moduleId = @ModuleId
                    AND orderNumber = @OrderNumber
                    AND pageIndex = @PageIndex

                INSERT INTO D_VMS_SCENARIO_DETAILS
                (
                    [scenarioId]
				    ,[panelId]
				    ,[moduleId]
                    ,[message]
                    ,[layoutRows]
                    ,[iconRows]
                    ,[symbolRows]
                    ,[fontdimRows]
                    ,[fontSize]
                    ,[effectType]
                    ,[orderNumber]
                    ,[pageIndex]
                    ,[pageNumber]
                    ,[timeInterval]
                    ,[messageMulti]
                    ,[activationTypeId]
                )
                VALUES
                    (@Id
                    ,@PanelId
                    ,@ModuleId
                    ,@Message
                    ,@LayoutRows
                    ,@IconRows
                    ,@SymbolRows
                    ,@FontdimRows
                    ,@FontSize
                    ,@EffectType
                    ,@OrderNumber
                    ,@PageIndex
                    ,@PageNumber
                    ,@TimeInterval
                    ,@MessageMulti
                    ,@activationTypeId
                )
            ";
        }
    }
}
