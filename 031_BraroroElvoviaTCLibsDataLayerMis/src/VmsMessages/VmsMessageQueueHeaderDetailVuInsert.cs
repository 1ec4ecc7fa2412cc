/*
 * Moves one pre-queue entry into the virtual-unit queue within one transaction. It inserts a
 * D_VMS_VU_QUEUE header built entirely from the DTO, records the new header's identity on the
 * D_VMS_PRE_QUEUE row as queueIdSent, and copies that pre-queue entry's rows from
 * D_VMS_PRE_QUEUE_DETAILS under the new header. The DTO's Id selects the pre-queue entry, while
 * the other parameters only fill the header. An error rolls the whole transaction back and is
 * rethrown.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    /// <summary>
    /// Unlike the scenario-based inserts, it has no disabled-scenario guard, and it writes the
    /// header flags, strategy and library ids from the DTO rather than as constants.
    /// </summary>
    public class VmsMessageQueueHeaderDetailVuInsert : CommandBase<VmsMessageDto>, IInsertCommand<VmsMessageDto>
    {
        public VmsMessageQueueHeaderDetailVuInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // @Id is the preQueueId; an Id with no pre-queue row still inserts a VU header, and
            // the UPDATE and detail copy then touch no rows.
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);

            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
            link.AddParameter("@LayoutId", dto.LayoutId, SqlDbType.Int);
            link.AddParameter("@StatusType", dto.StatusType, SqlDbType.Int);
            link.AddParameter("@Priority", dto.Priority, SqlDbType.Float);
            link.AddParameter("@InsertType", dto.InsertType, SqlDbType.Int);
            link.AddParameter("@InsertExtId", dto.InsertExtId, SqlDbType.BigInt);
            link.AddParameter("@InsertBy", dto.InsertBy, SqlDbType.BigInt);
            link.AddParameter("@ValidFrom", dto.ValidFrom, SqlDbType.DateTime);
            link.AddParameter("@ValidTo", dto.ValidTo, SqlDbType.DateTime);
            // Status and flag values are written as given; the script does not compare them with
            // the pre-queue row.
            link.AddParameter("@AuthStatus", dto.AuthStatus, SqlDbType.SmallInt);
            link.AddParameter("@IsExpired", dto.IsExpired, SqlDbType.Bit);
            link.AddParameter("@IsDeleted", dto.IsDeleted, SqlDbType.Bit);
            link.AddParameter("@IsSent", dto.IsSent, SqlDbType.Bit);
            // @QueueIdSent is stored on the new VU header, separately from the queueIdSent that
            // the UPDATE writes onto the pre-queue row.
            link.AddParameter("@QueueIdSent", dto.QueueIdSent, SqlDbType.BigInt);
            link.AddParameter("@IsLocked", dto.IsLocked, SqlDbType.Int);
            link.AddParameter("@StrategyId", dto.StrategyId, SqlDbType.BigInt);
            link.AddParameter("@LibraryId", dto.LibraryId, SqlDbType.BigInt);
            // The parameter name is spelled in lower camel case both here and in the script, and
            // the two must stay identical.
            link.AddParameter("@activationTypeId", dto.activationTypeId, SqlDbType.Int);

            // Both SCOPE_IDENTITY() calls return the D_VMS_VU_QUEUE identity, because the UPDATE
            // between them generates none; another identity-generating insert placed before the
            // detail copy would tie the details to that row instead. Copied detail rows get an
            // empty messageMulti and keep their own layoutId, and brightness is not copied.
            return @"
            BEGIN TRANSACTION InsertQueeue;
		    BEGIN TRY

                INSERT INTO dbo.D_VMS_VU_QUEUE
                (
                    panelId
                    ,layoutId
                    ,statusType
                    ,priority
                    ,insertType
                    ,insertExtId
                    ,insertBy
                    ,insertDate
                    ,modifyDate
                    ,validFrom
                    ,validTo
                    ,authStatus
                    ,isExpired
                    ,isDeleted
                    ,isSent
                    ,queueIdSent
                    ,isLocked
                    ,strategyId
                    ,libraryId
                    ,activationTypeId
                )
                VALUES
                    (@PanelId
                    ,@LayoutId
                    ,@StatusType
                    ,@Priority
                    ,@InsertType
                    ,@InsertExtId
                    ,@InsertBy
                    ,GETDATE()
                    ,GETDATE()
                    ,@ValidFrom
                    ,@ValidTo
                    ,@AuthStatus
                    ,@IsExpired
                    ,@IsDeleted
                    ,@IsSent
                    ,@QueueIdSent
                    ,@IsLocked
                    ,@StrategyId
                    ,@LibraryId
                    ,@activationTypeId
                )

                UPDATE dbo.D_VMS_PRE_QUEUE
                SET queueIdSent = SCOPE_IDENTITY()
                    ,modifyDate = GETDATE()
                WHERE preQueueId = @Id

                INSERT INTO dbo.D_VMS_VU_QUEUE_DETAILS
                (
                    uiQueueId
                   ,moduleId
                   ,virtualUnitId
                   ,message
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
                   ,layoutId
                   ,messageMulti
                )
                SELECT
                    SCOPE_IDENTITY()
                    ,moduleId
                    ,virtualUnitId
                    ,message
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
                    ,layoutId
                    ,''
                FROM D_VMS_PRE_QUEUE_DETAILS
                WHERE preQueueId = @Id
                
                -- COMMIT
		        IF @@TRANCOUNT > 0
			        COMMIT TRANSACTION InsertQueeue;
	        END TRY
	        BEGIN CATCH
		        -- ROLLBACK
		        IF @@TRANCOUNT > 0
			        ROLLBACK TRANSACTION InsertQueeue;
		        THROW;  
	        END CATCH;
        ";
        }
    }
}
