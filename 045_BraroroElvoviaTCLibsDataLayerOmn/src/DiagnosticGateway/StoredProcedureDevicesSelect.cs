/*
 * Calls a device stored procedure with a device id and optional dates, choosing the database only
 * when the query text is built.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Runs the stored procedure named by <see cref="StoredProcedureName"/> for one device and an
    /// optional period, in the database named by <see cref="MisticDbName"/>.
    /// </summary>
    internal class StoredProcedureDevicesSelect : QueryBase, IStoredProcedureDevicesSelect
    {
        public StoredProcedureDevicesSelect(ISqlServerLink link) : base(link)
        {
            link.CommandType = CommandType.StoredProcedure;
        }

        public string StoredProcedureName { get; set; }

        public int DeviceId { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public string MisticDbName { get; set; }

        protected override string GetExecuteQuery()
        {
            // The database is set here rather than in the constructor, so the value MisticDbName
            // holds when the query runs is the one used.
            link.Database = MisticDbName;
            link.AddParameter("@DeviceID", DeviceId, SqlDbType.Int);
            // The cast to object lets ?? mix DateTime and DBNull; a null date goes as
            // DBNull.Value, which SQL Server receives as NULL.
            link.AddParameter("@DateFrom", (object)DateFrom ?? DBNull.Value, SqlDbType.DateTime);
            link.AddParameter("@DateTo", (object)DateTo ?? DBNull.Value, SqlDbType.DateTime);
            return StoredProcedureName;
        }
    }
}
