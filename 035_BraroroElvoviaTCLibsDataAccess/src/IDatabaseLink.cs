/*
 * Declares a database session: callers set timeout, command type and database, add named
 * parameters (optionally with direction, SqlDbType, size or a type name), then run text as a
 * non-query, table, data set, record sequence or scalar, or bulk-copy a table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public interface IDatabaseLink
    {
        int CommandTimeout { get; set; }

        CommandType CommandType { get; set; }

        string Database { get; set; }

        void AddParameter(string name, object value);

        void AddParameter(string name, object value, ParameterDirection direction);

        void AddParameter(string name, object value, ParameterDirection direction, SqlDbType type, int? size = null);

        void AddParameter(string name, object value, string udtType);

        void AddParameter(string name, object value, SqlDbType type, int? size = null);

        void AddParameter(string name, object value, string typeName, Type type);

        int ExecuteNonQuery(string query);

        int ExecuteNonQuery(string query, bool prepare);

        /// <summary>
        /// The parameter dictionary is passed by ref, so an implementation may replace or fill it
        /// for the caller.
        /// </summary>
        bool ExecuteNonQuery(string query, bool prepare, ref Dictionary<string, object> parameters);

        DataTable ExecuteQuery(string query);

        DataTable ExecuteQuery(string query, bool prepare);

        DataSet ExecuteQueryForDataset(string query);

        IEnumerable<IDataRecord> ExecuteQueryDataReader(string query);

        int ExecuteScalar(string query);

        /// <summary>
        /// Untyped counterpart of ExecuteScalar, which returns int.
        /// </summary>
        object ExecuteScalarObj(string query);

        bool BulkCopy(DataTable dt);

        int BulkCopy(string storedProcedure, string typeName, string parameterName, DataTable dt);

        /// <summary>
        /// Builds query text from a format and arguments; QueryBase composes all its SQL through
        /// this.
        /// </summary>
        string GetExecuteQuery(string format, object[] args);
    }
}
