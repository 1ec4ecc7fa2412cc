/*
 * Implements the SQL Server form of the generic database link. It turns caller values into
 * SqlParameter objects, including user-defined and table-valued types, runs bulk inserts, maps
 * SqlException numbers to DatabaseErrorCode, and builds the connection string. Each overload
 * builds a parameter and hands it to the inherited AddParameter(SqlParameter). Both bulk
 * operations lock on the inherited locker, work on a NewConnection, and rethrow failures through
 * GetException with the current parameter dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Libs.SqlServerClient
{
    public class DatabaseLink : DatabaseLinkBase<SqlConnection, SqlCommand, SqlDataAdapter, SqlParameter>, ISqlServerLink
    {
        /// <summary>
        /// Maps arbitrary objects onto DataRow instances when table-valued parameters are built.
        /// </summary>
        private readonly IMapperResolver mapper;
        public DatabaseLink(ICrypter security, IDatabaseConfig config, IMapperResolver mapper) : base(security, config)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <summary>
        /// The provider infers the database type from the runtime type of value, and direction lets
        /// the same call create output or return-value parameters.
        /// </summary>
        public override void AddParameter(string name, object value, ParameterDirection direction)
        {
            AddParameter(new SqlParameter(name, value) { Direction = direction });
        }

        public override void AddParameter(string name, object value, ParameterDirection direction, SqlDbType type, int? size)
        {
            var p = new SqlParameter(name, value) { Direction = direction, SqlDbType = type };
            // Size is set only when supplied, so a null size leaves the provider's default.
            if (size.HasValue) { p.Size = size.Value; }

            AddParameter(p);
        }

        public override void AddParameter(string name, object value, string udtType)
        {
            var p = new SqlParameter(name, SqlDbType.Udt);
            // A null or empty udtType leaves UdtTypeName unset, and a null value is sent as DBNull
            // so the server receives SQL NULL.
            if (!string.IsNullOrEmpty(udtType)) { p.UdtTypeName = udtType; }

            p.Value = value ?? DBNull.Value;

            AddParameter(p);
        }

        public override void AddParameter(string name, object value, SqlDbType type, int? size)
        {
            var p = new SqlParameter(name, type);
            if (size.HasValue) { p.Size = size.Value; }

            // Null becomes DBNull.Value, so a missing value reaches the server as SQL NULL and the
            // parameter still has a value.
            p.Value = value ?? DBNull.Value;

            AddParameter(p);
        }

        /// <summary>
        /// Builds a table-valued parameter whose columns come from type via ToDataTable, with each
        /// value mapped into a row. For example, a collection of three objects gives three rows,
        /// one non-enumerable object gives one row, and null gives an empty table with only the
        /// columns.
        /// </summary>
        public override void AddParameter(string name, object value, string typeName, Type type)
        {
            var p = new SqlParameter { TypeName = typeName, SqlDbType = SqlDbType.Structured, ParameterName = name };

            var dt = type.ToDataTable();
            if (value != null)
            {
                var enumerable = value as IEnumerable;
                if (enumerable != null)
                {
                    foreach (var item in enumerable)
                    {
                        // Each element's own runtime type is passed to the mapper, so the elements
                        // of a mixed collection are mapped one by one.
                        dt.Rows.Add(mapper.Map(item, dt.NewRow(), item.GetType(), typeof(DataRow)) as DataRow);
                    }
                }
                else
                {
                    dt.Rows.Add(mapper.Map(value, dt.NewRow(), value.GetType(), typeof(DataRow)) as DataRow);
                }
            }

            p.Value = dt;

            AddParameter(p);
        }

        /// <summary>
        /// Copies every row of dt into the table named by dt.TableName, using the link's command
        /// timeout. It returns true on success, and any failure is rethrown instead of returning
        /// false.
        /// </summary>
        public override bool BulkCopy(DataTable dt)
        {
            lock (locker)
            {
                try
                {
                    using (var cnn = NewConnection)
                    {
                        using (var copy = new SqlBulkCopy(cnn) { BulkCopyTimeout = CommandTimeout, DestinationTableName = dt.TableName })
                        {
                            copy.WriteToServer(dt);
                            return true;
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw GetException(exc, dt.TableName, parameters: GetParametersDictionary());
                }
            }
        }

        /// <summary>
        /// Sends all of dt as one structured parameter to storedProcedure and returns the
        /// affected-row count from ExecuteNonQuery.
        /// </summary>
        public override int BulkCopy(string storedProcedure, string typeName, string parameterName, DataTable dt)
        {
            lock (locker)
            {
                try
                {
                    using (var cnn = NewConnection)
                    {
                        using (var cmd = NewCommand(storedProcedure, cnn))
                        {
                            var p = cmd.Parameters.AddWithValue(parameterName, dt);
                            p.SqlDbType = SqlDbType.Structured;
                            p.TypeName = typeName;

                            return cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    // The message adds the type, parameter name and row count to the original
                    // error text.
                    throw GetException(exc, storedProcedure, $"Error executing {storedProcedure}, Type:{typeName}, Parameter:{parameterName}. {exc.Message}. Rows:{dt.Rows.Count}", GetParametersDictionary());
                }
            }
        }

        protected override DatabaseErrorCode GetErrorCode(Exception innerException)
        {
            // Only a SqlException carries a server error number, so every other exception type
            // yields UnknownError.
            if (innerException is SqlException se)
            {
                return SqlExceptionNumbers.GetCode(se.Number);
            }

            return DatabaseErrorCode.UnknownError;
        }

        protected override string CreateConnectionString(ConnectionData connection)
        {
            // Builds a SQL Server authentication string with Integrated Security off, so the
            // server, catalog, user name and password from connection make up the whole login.
            return $"Data Source=" + connection.Server + ";" + "Initial Catalog=" + connection.Name + ";" +
                   "Integrated Security=False;" + "User ID=" + connection.Username + ";" + "Password=" + connection.Password + ";";
        }
    }
}
