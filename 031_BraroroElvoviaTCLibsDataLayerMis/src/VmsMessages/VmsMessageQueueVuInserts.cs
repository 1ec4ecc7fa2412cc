/*
 * Moves an entry from the pre-queue D_VMS_PRE_QUEUE, keyed by preQueueId = dto.Id, into the VMS
 * queue D_VMS_VU_QUEUE. Both commands insert one queue row from the dto's header fields. They then
 * write that row's new identity into queueIdSent of the pre-queue row. All of this runs inside one
 * named transaction, which commits on success and rolls back and rethrows on error. The
 * header/detail variant also reads the layout from the pre-queue details and copies those details
 * under the new queue id. The plain variant takes LayoutId from the dto and copies no details.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    //Insert Eintrag in den VMS-Queue
    public class VmsMessageQueueVuHeaderDetailInsert : CommandBase<VmsMessageDto>, IInsertCommand<VmsMessageDto>
    {
        /// <summary>
        /// Every query built by this command runs against the Mistic database selected here.
        /// </summary>
        public VmsMessageQueueVuHeaderDetailInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }
        /// <summary>
        /// dto.Id is a pre-queue id, not a queue id. It only finds the layout, the detail rows and
        /// the pre-queue row to update, while the new queue row gets its uiQueueId from the table's
        /// identity. dto.LayoutId is never read here, because the layout comes from the database.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);
            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
            link.AddParameter("@StatusType", dto.StatusType, SqlDbType.Int);
            link.AddParameter("@Priority", dto.Priority, SqlDbType.Float);
            link.AddParameter("@InsertType", dto.InsertType, SqlDbType.Int);
            link.AddParameter("@InsertExtId", dto.InsertExtId, SqlDbType.BigInt);
            link.AddParameter("@InsertBy", dto.InsertBy, SqlDbType.BigInt);
            link.AddParameter("@ValidFrom", dto.ValidFrom, SqlDbType.DateTime);
            link.AddParameter("@ValidTo", dto.ValidTo, SqlDbType.DateTime);
            link.AddParameter("@AuthStatus", dto.AuthStatus, SqlDbType.SmallInt);
            link.AddParameter("@IsExpired", dto.IsExpired, SqlDbType.Bit);
            link.AddParameter("@IsDeleted", dto.IsDeleted, SqlDbType.Bit);
            link.AddParameter("@IsSent", dto.IsSent, SqlDbType.Bit);
            // The dto's QueueIdSent is stored in the new queue row. The pre-queue row's
            // queueIdSent is instead set by the SQL below to the id of the queue row just created.
            link.AddParameter("@QueueIdSent", dto.QueueIdSent, SqlDbType.BigInt);
            link.AddParameter("@IsLocked", dto.IsLocked, SqlDbType.Int);
            link.AddParameter("@StrategyId", dto.StrategyId, SqlDbType.BigInt);
            link.AddParameter("@LibraryId", dto.LibraryId, SqlDbType.BigInt);
            link.AddParameter("@activationTypeId", dto.activationTypeId, SqlDbType.BigInt);

            // The steps run in order: first @LayoutId is read from one D_VMS_PRE_QUEUE_DETAILS row
            // of this pre-queue entry (it stays NULL if there is none), then the queue row is
            // inserted, then the pre-queue row is updated, then the details are copied.
            // SCOPE_IDENTITY() still returns the new uiQueueId at the copy step, because the
            // UPDATE in between generates no identity value. So every copied detail row points at
            // the new queue row, with messageMulti set to an empty string. Any error rolls all
            // steps back, and THROW passes it to the caller.
            return @"
            BEGIN TRANSACTION InsertQueeue;
		    BEGIN TRY

                DECLARE @LayoutId AS int
                SELECT TOP 1 @LayoutId = layoutId FROM D_VMS_PRE_QUEUE_DETAILS WHERE preQueueId = @Id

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

    //Insert Eintrag in den VMS-Queue
    public class VmsMessageQueueVuInsert : CommandBase<VmsMessageDto>, IInsertCommand<VmsMessageDto>
    {
        public VmsMessageQueueVuInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // @Id again addresses the pre-queue row and is used only by the UPDATE; the INSERT
            // never refers to it.
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);
            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
            // Unlike the header/detail variant, LayoutId comes straight from the dto and is
            // written unchanged into the new queue row.
            link.AddParameter("@LayoutId", dto.LayoutId, SqlDbType.Int);
            link.AddParameter("@StatusType", dto.StatusType, SqlDbType.Int);
            link.AddParameter("@Priority", dto.Priority, SqlDbType.Float);
            link.AddParameter("@InsertType", dto.InsertType, SqlDbType.Int);
            link.AddParameter("@InsertExtId", dto.InsertExtId, SqlDbType.BigInt);
            link.AddParameter("@InsertBy", dto.InsertBy, SqlDbType.BigInt);
            link.AddParameter("@ValidFrom", dto.ValidFrom, SqlDbType.DateTime);
            link.AddParameter("@ValidTo", dto.ValidTo, SqlDbType.DateTime);
            link.AddParameter("@AuthStatus", dto.AuthStatus, SqlDbType.SmallInt);
            link.AddParameter("@IsExpired", dto.IsExpired, SqlDbType.Bit);
            link.AddParameter("@IsDeleted", dto.IsDeleted, SqlDbType.Bit);
            link.AddParameter("@IsSent", dto.IsSent, SqlDbType.Bit);
            link.AddParameter("@QueueIdSent", dto.QueueIdSent, SqlDbType.BigInt);
            link.AddParameter("@IsLocked", dto.IsLocked, SqlDbType.Int);
            link.AddParameter("@StrategyId", dto.StrategyId, SqlDbType.BigInt);
            link.AddParameter("@LibraryId", dto.LibraryId, SqlDbType.BigInt);
            link.AddParameter("@activationTypeId", dto.activationTypeId, SqlDbType.BigInt);

            // Only two statements run in the transaction: the queue INSERT and the pre-queue
            // UPDATE. The UPDATE stores SCOPE_IDENTITY(), the uiQueueId just generated, in
            // queueIdSent of the row whose preQueueId equals dto.Id. If that pre-queue row does
            // not exist, the UPDATE touches nothing and the insert still commits. No rows are
            // written to D_VMS_VU_QUEUE_DETAILS by this command.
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
