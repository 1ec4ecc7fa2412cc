/*
 * Inserts one camera operative status row into D_CameraOperativeStatus in the Omnia database from
 * a CameraOperativeStatusDto. GetExecuteQuery first binds the snapshot, camera id, status time and
 * user id on the link. It then returns an inline T-SQL batch that works out the next id itself and
 * inserts the row inside a transaction.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.OperationStatus
{
    public class CameraOperativeStatusInsert : CommandBase<CameraOperativeStatusDto>, IInsertCommand<CameraOperativeStatusDto>, IOperativeStatusInsert
    {
        /// <summary>
        /// Constructs an instance of <see cref="CameraOperativeStatusInsert"/>.
        /// </summary>
        /// <param name="link">The SQL server link</param>
        public CameraOperativeStatusInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(CameraOperativeStatusDto dto)
        {

            // A null or zero-length snapshot is bound as a typed null VarBinary. Otherwise the
            // parameter size is the array length, so a 2048-byte snapshot gives size 2048.
            if (dto.Snapshot == null || dto.Snapshot.Length == 0)
                link.AddParameter("@snapshot", null, SqlDbType.VarBinary);
            else
                link.AddParameter("@snapshot", dto.Snapshot, SqlDbType.VarBinary, dto.Snapshot.Length);

            link.AddParameter("@cameraId", dto.CameraId, SqlDbType.Int);
            link.AddParameter("@statusTime", dto.StatusTime, SqlDbType.DateTime);
            link.AddParameter("@userId", dto.UserId, SqlDbType.Int);

            // The new id is max(CameraOperativeStatusId) + 1, and UPDLOCK with HOLDLOCK holds the
            // range lock until COMMIT so two concurrent inserts cannot read the same max. On an
            // empty table ISNULL yields -2147483648, so the first row gets -2147483647. On an
            // error the CATCH block selects ERROR_MESSAGE() as a result set and then rolls back.
            return @"
                    BEGIN TRY
                        BEGIN TRANSACTION
                            DECLARE @CameraOperativeStatusId INT 
                            SELECT @CameraOperativeStatusId = ISNULL(max(CameraOperativeStatusId), -2147483648) 
                                FROM D_CameraOperativeStatus WITH (UPDLOCK, HOLDLOCK)
                            INSERT INTO D_CameraOperativeStatus
                            (
                                CameraOperativeStatusId,
                                CameraId,
                                StatusTime,
                                Snapshot,
                                UserId
                            )
                            VALUES
                            (
                                @CameraOperativeStatusId + 1,
                                @cameraId,
                                @statusTime,
                                @snapshot,
                                @userId
                            )
                        COMMIT
                    END TRY
                    BEGIN CATCH
                         SELECT   
                            ERROR_MESSAGE() AS ErrorMessage;  
                        ROLLBACK
                    END CATCH
                    ";
        }
    }
}
