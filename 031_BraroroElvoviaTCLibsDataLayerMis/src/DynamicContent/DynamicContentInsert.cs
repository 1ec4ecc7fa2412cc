/*
 * Writes one dynamic content value into D_VMS_DYNAMIC_CONTENT as an upsert: the row is updated
 * when its id exists and inserted otherwise. The DTO's fields are bound as parameters on the
 * shared link before the SQL text is returned to CommandBase.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent
{
    /// <summary>
    /// DynamicContent insert.
    /// </summary>
    public class DynamicContentInsert : CommandBase<dto.DynamicContentVMSDto>, IInsertCommand<dto.DynamicContentVMSDto>, IDynamicContentInsert
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="link">SQL link.</param>
        public DynamicContentInsert(ISqlServerLink link) : base(link) {
            // Every statement from this command targets the Mistic database on the injected link.
            link.Database = "Mistic";
        }

       

        
        protected override string GetExecuteQuery(dto.DynamicContentVMSDto dto) {


            link.AddParameter("@dynamicContentId", dto.dynamicContentId, SqlDbType.Int);
            link.AddParameter("@currentValue", dto.currentValue, SqlDbType.NVarChar);
            // DateTime.MinValue, the default of an unset DateTime, is sent as NULL. On update the
            // SQL then keeps the stored lastContentUpdate, and on insert it uses GETDATE().
            link.AddParameter("@lastContentUpdate", dto.lastContentUpdate == DateTime.MinValue? (DateTime?) null: dto.lastContentUpdate , SqlDbType.DateTime);

            // lastUpdate is always set from the server clock, never from the DTO.
            return @"IF(EXISTS(SELECT 1 FROM D_VMS_DYNAMIC_CONTENT WHERE dynamicContentId = @dynamicContentId))
                UPDATE dbo.D_VMS_DYNAMIC_CONTENT
		            SET currentValue = @currentValue
		            , lastContentUpdate = ISNULL(@lastContentUpdate, (SELECT lastContentUpdate FROM D_VMS_DYNAMIC_CONTENT WHERE dynamicContentId = @dynamicContentId))
		            , lastUpdate = GETDATE()
	            WHERE dynamicContentId = @dynamicContentId
                ELSE
	            INSERT INTO D_VMS_DYNAMIC_CONTENT(
                        dynamicContentId
                        , currentValue
                        , lastContentUpdate
                        , lastUpdate
                        ) VALUES (
                        @dynamicContentId
                        , @currentValue
                        , ISNULL(@lastContentUpdate, GETDATE())
                        , GETDATE()
                    )";
        }
    }
}
