/*
 * Moves expired object locks into a monthly archive table, then removes them from ObjectLocks.
 * Each call builds one SQL batch. The archive table's name ends in the current year and month.
 * SELECT INTO creates that table the first time in a month, and later calls append to it. The same
 * rows are then deleted.
 */
using System;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public class DeleteExpiredLock :
        CommandBase<LockDto>,
        IDeleteExpiredLock
    {
        public DeleteExpiredLock(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(LockDto dto)
        {

            // The yyyyMM pattern gives a six-digit suffix, year then month, so every call in one
            // month targets the same archive table.
            string today = DateTime.Now.ToString("yyyyMM");
            // @now is read once so the copy and the delete share one cutoff. A lock counts as
            // expired when it ends at most five minutes after that moment, so locks about to
            // expire are archived and deleted too.
            string sql = @"
                    declare @now datetime = getdate();

                    IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME = 'ObjectLocks_" + today + @"')
                    BEGIN
                      SELECT  *
                      INTO    ObjectLocks_" + today + @" 
                      FROM    ObjectLocks
                      WHERE LockExpirationTime <= dateadd(minute,5,@now)
                    END
                    ELSE
                    BEGIN
                      INSERT INTO ObjectLocks_" + today + @" 
                      SELECT * FROM ObjectLocks
                      WHERE LockExpirationTime <= dateadd(minute,5,@now)
                    END
                    BEGIN
                        DELETE FROM ObjectLocks WHERE LockExpirationTime <= dateadd(minute,5,@now)
                    END";
            return sql;
        }
    }
}
