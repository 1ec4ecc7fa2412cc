/*
 * Writes one page of scenario default content into D_VMS_SCENARIO_DEFAULT, replacing what was
 * there. It first deletes any row with the same scenarioId, styleModuleId, orderNumber and
 * pageIndex, then inserts the dto's values. Running it twice with the same key therefore leaves
 * one row, which holds the later values. The constructor selects the Mistic database, and
 * GetExecuteQuery registers all parameters on the link before returning the SQL.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    //Insert Eintrag in dbo.D_VMS_SCENARIO_DEFAULT
    public class VmsMessageScenarioDefaultInsert : CommandBase<VmsMessageDetailDto>, IInsertCommand<VmsMessageDetailDto>
    {
        public VmsMessageScenarioDefaultInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }
        /// <summary>
        /// dto.Id is the scenario id and is stored as scenarioId. The row's own defaultId, which
        /// the select returns as Id, is not supplied here.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDetailDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);
            link.AddParameter("@StyleId", dto.StyleId, SqlDbType.Int);
            link.AddParameter("@StyleModuleId", dto.StyleModuleId, SqlDbType.Int);
            // A size of -1 is the usual marker for unlimited NVARCHAR length, used here for
            // Message and MessageMulti. The four row-layout strings are passed with a size of 50.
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

            // The delete key includes styleModuleId but not styleId. For example, an existing row
            // for scenario 7, module 3, order 1, page 0 is replaced by the new insert even if the
            // new styleId differs. If nothing matches, the DELETE removes no rows and the INSERT
            // just adds one.
            return @"
                DELETE FROM dbo.D_VMS_SCENARIO_DEFAULT
                    WHERE scenarioId = @Id 
                    AND styleModuleId = @StyleModuleId
                    AND orderNumber = @OrderNumber
                    AND pageIndex = @PageIndex

                INSERT INTO D_VMS_SCENARIO_DEFAULT
                (
                    [scenarioId]
                    ,[styleId]
                    ,[styleModuleId]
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
                    ,@StyleId
                    ,@StyleModuleId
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
