/*
 * Runs SQL through any ADO.NET provider chosen by the type arguments, with one fresh connection
 * and one command per call. Callers queue parameters with AddParameter. Each Execute-style call
 * then opens a connection, copies every queued parameter into a new command, runs a delegate on
 * it, and clears the queue in a finally block, all under the single `locker` monitor. The
 * connection string is built lazily from the configured connection for `Database`, with the
 * password decrypted through `ICrypter`, and is cached until `Database` changes. Failures are
 * mapped by GetException, using the overridable GetErrorCode, into DatabaseException,
 * SecurityException or the original CryptographicException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    /// <summary>
    /// The connection, command and parameter types are created through Activator.CreateInstance, so
    /// each needs a public parameterless constructor. The adapter type instead needs a constructor
    /// that accepts the command.
    /// </summary>
    public abstract class DatabaseLinkBase<TConnection, TCommand, TDataAdapter, TParameter> : IDatabaseLink
        where TConnection : IDbConnection
        where TCommand : IDbCommand
        where TDataAdapter : IDbDataAdapter
        where TParameter : IDbDataParameter
    {
        protected readonly ICrypter security;
        protected readonly IDatabaseConfig config;
        /// <summary>
        /// One monitor serializes every execution and every connection-string build on this
        /// instance. Monitor locks are reentrant, so reading ConnectionString inside an execution
        /// does not deadlock.
        /// </summary>
        protected object locker = new object();
        /// <summary>
        /// Null means "use config.Timeout". A value that has been set persists across executions,
        /// because nothing here resets it.
        /// </summary>
        private int? commandTimeout;
        private string connectionString;
        /// <summary>
        /// These are the parameters waiting for the next execution, keyed by ParameterName. Every
        /// execution path clears them in its finally block, so each batch is used by exactly one
        /// command.
        /// </summary>
        private readonly Dictionary<string, TParameter> parameters = new Dictionary<string, TParameter>();

        public CommandType CommandType { get; set; } = CommandType.Text;
        protected DatabaseLinkBase(ICrypter security, IDatabaseConfig config)
        {
            this.security = security ?? throw new ArgumentNullException(nameof(security));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// For example, if the setter was never called and config.Timeout is 30, commands get 30
        /// seconds.
        /// </summary>
        public int CommandTimeout { get => commandTimeout ?? config.Timeout; set => commandTimeout = value; }

        private string database;

        /// <summary>
        /// Clearing the cached string forces the next ConnectionString read to rebuild it from the
        /// connection configured for the new database name.
        /// </summary>
        public string Database { get => database; set { database = value; connectionString = null; } }

        /// <summary>
        ///     Añade un parámetro de entrada a la lista de parámetros de la query
        /// </summary>
        /// <param name="name">Nombre del parámetro</param>
        /// <param name="value">Valor del parámetro</param>
        public virtual void AddParameter(string name, object value)
        {
            AddParameter(name, value, ParameterDirection.Input);
        }

        /// <summary>
        ///     Añade un parámetro a la lista de parámetros de la query
        /// </summary>
        /// <param name="name">Nombre del parámetro</param>
        /// <param name="value">Valor del parámetro</param>
        /// <param name="direction">Dirección del parámetro</param>
        public virtual void AddParameter(string name, object value, ParameterDirection direction)
        {
            TParameter parameter = NewParameter;
            parameter.ParameterName = name;
            parameter.Value = value;
            parameter.Direction = direction;

            // Queueing a second parameter with the same name throws ArgumentException from the
            // dictionary before it reaches any command.
            AddParameter(parameter);
        }
        /// <summary>
        /// This overload and the three below it are typed variants that the base class rejects.
        /// Only a derived provider that overrides them can accept them.
        /// </summary>
        public virtual void AddParameter(string name, object value, ParameterDirection direction, SqlDbType type, int? size)
        {
            throw new NotSupportedException();
        }
        public virtual void AddParameter(string name, object value, string udtType)
        {
            throw new NotSupportedException();
        }
        public virtual void AddParameter(string name, object value, SqlDbType type, int? size)
        {
            throw new NotSupportedException();
        }
        public virtual void AddParameter(string name, object value, string typeName, Type type)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        ///     Executes a SQL Command that doesn't return a result
        /// </summary>
        /// <param name="query">SQL query</param>
        public virtual int ExecuteNonQuery(string query)
        {
            return ExecuteNonQuery(query, false);
        }

        /// <summary>
        ///     Executes a SQL Command that doesn't return a result
        /// </summary>
        /// <param name="query">SQL query</param>
        /// <param name="prepare">
        ///     Indica se se realizará un Prepare del comando antes de ejecutarlo.
        ///     <see cref="IDbCommand.Prepare">Más información</see>
        /// </param>
        public virtual int ExecuteNonQuery(string query, bool prepare)
        {
            return Execute(query, prepare, x => x.ExecuteNonQuery());
        }

        /// <summary>
        ///     Executes a SQL Command that doesn't return a result
        /// </summary>
        /// <param name="query">SQL Command</param>
        /// <param name="prepare">
        ///     Indica si se realizará un Prepare del comando antes de ejecutarlo.
        ///     <see cref="IDbCommand.Prepare">Más información</see>
        /// </param>
        /// <param name="parameters">
        ///     Lista de parámetros y su valor que se pasarán al <see cref="IDbCommand.Parameters">comando</see> SQL. El listado
        ///     se recibe por referencia y se rellenará con los valores del comando queries y se devuelve
        /// </param>
        /// <returns>Verdadero si la query ha tenido éxito y falso en caso contrario</returns>
        public virtual bool ExecuteNonQuery(string query, bool prepare, ref Dictionary<string, object> parameters)
        {
            lock (locker)
            {
                try
                {
                    using (TConnection connection = NewConnection)
                    {
                        using (TCommand command = NewCommand(query, connection))
                        {
                            if (prepare)
                            {
                                command.Prepare();
                            }

                            command.ExecuteNonQuery();
                            // When the caller passes null, no values are read back. Otherwise each
                            // key of the caller's dictionary is looked up by name among the
                            // command's parameters.
                            if (parameters != null)
                            {
                                // This replaces the caller's dictionary with a new one holding
                                // each parameter's value after execution, which is how output and
                                // InputOutput values come back. The keys must match names that
                                // were queued with AddParameter.
                                parameters = parameters.ToDictionary(x => x.Key, x => ((IDataParameter)command.Parameters[x.Key])?.Value);
                            }

                            // Success always yields true; failures come out as exceptions instead.
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The caller's dictionary is reported here, rather than the queued parameters,
                    // because the finally block has not run yet but the caller's map is what this
                    // overload exposes.
                    throw GetException(ex, query, null, parameters);
                }
                finally
                {
                    ClearParameters();
                }
            }
        }

        /// <summary>
        ///     Ejecutar una sql que devuelva un datatable
        /// </summary>
        public virtual DataTable ExecuteQuery(string query)
        {
            return ExecuteQuery(query, false);
        }

        /// <summary>
        ///     Ejecutar una sql que devuelva un datatable
        /// </summary>
        /// <param name="prepare">
        ///     Indica si se realizará un Prepare del comando antes de ejecutarlo.
        ///     <see cref="IDbCommand.Prepare">Más información</see>
        /// </param>
        public virtual DataTable ExecuteQuery(string query, bool prepare)
        {
            return Execute(query, prepare,
                command =>
                {
                    TDataAdapter adapter = NewAdapter(command);
                    try
                    {
                        using (DataSet dataSet = new DataSet())
                        {
                            adapter.Fill(dataSet);
                            // Only the first result set is returned. A query that produces no
                            // result set makes this index throw, and that exception is mapped just
                            // below.
                            return dataSet.Tables[0];
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception thrown here also passes through Execute's own catch, which
                        // maps it again through GetException, this time with the queued
                        // parameters.
                        throw GetException(ex, query);
                    }
                    finally
                    {
                        (adapter as IDisposable)?.Dispose();
                    }
                });
        }

        /// <summary>
        /// Unlike ExecuteQuery, this returns every table the command produced and never prepares
        /// the command.
        /// </summary>
        public virtual DataSet ExecuteQueryForDataset(string query)
        {
            return Execute(query, false,
                command =>
                {
                    TDataAdapter adapter = NewAdapter(command);
                    try
                    {
                        DataSet dataSet = new DataSet();
                        adapter.Fill(dataSet);
                        return dataSet;
                    }
                    catch (Exception ex)
                    {
                        throw GetException(ex, query);
                    }
                    finally
                    {
                        (adapter as IDisposable)?.Dispose();
                    }
                });
        }

        /// <summary>
        /// This is an iterator, so nothing runs until enumeration starts. From then on the lock,
        /// connection, command and reader stay held until enumeration finishes or the enumerator is
        /// disposed, and only then are the parameters cleared. Errors are not mapped through
        /// GetException here.
        /// </summary>
        public virtual IEnumerable<IDataRecord> ExecuteQueryDataReader(string query)
        {
            lock (locker)
            {
                try
                {
                    using (TConnection connection = NewConnection)
                    {
                        using (TCommand command = NewCommand(query, connection))
                        {
                            using (IDataReader reader = command.ExecuteReader())
                            {
                                // Each record is a copy of its row, readable after the reader closes.
                                var records = new System.Data.Common.DbEnumerator(reader);
                                while (records.MoveNext())
                                {
                                    yield return (IDataRecord)records.Current;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    ClearParameters();
                }
            }
        }

        public virtual int ExecuteScalar(string query)
        {
            return Execute(query, false, command =>
            {
                object result = command.ExecuteScalar();
                // A null result means there were no rows. A database NULL arrives as DBNull
                // instead, and is passed on to Convert.ToInt32.
                if (result == null)
                {
                    return 0;
                }

                // Convert.ToInt32 rounds to the nearest even integer, so a decimal 3.7 becomes 4
                // and 2.5 becomes 2.
                return Convert.ToInt32(result);
            });
        }

        public virtual object ExecuteScalarObj(string query)
        {
            return Execute(query, false, command => command.ExecuteScalar());
        }

        public virtual bool BulkCopy(DataTable dt)
        {
            throw new NotSupportedException();
        }

        public virtual int BulkCopy(string storedProcedure, string typeName, string parameterName, DataTable dt)
        {
            throw new NotSupportedException();
        }

        public virtual string GetExecuteQuery(string format, params object[] args)
        {
            // The arguments are formatted with the configured connection's culture. A decimal 1.5
            // therefore renders as "1,5" under a comma-decimal culture, and the query text changes
            // with it.
            return string.Format(config.GetConnection(Database).CultureInfo, format, args);
        }

#region Protected methods

        protected virtual TParameter NewParameter => Activator.CreateInstance<TParameter>();

        protected virtual TConnection NewConnection
        {
            get
            {
                var connection = Activator.CreateInstance<TConnection>();
                connection.ConnectionString = ConnectionString;
                // The connection is returned already open. Every caller wraps it in using, so it
                // is closed after each single command.
                connection.Open();
                return connection;
            }
        }

        protected abstract string CreateConnectionString(ConnectionData connection);

        protected virtual TCommand NewCommand(string query, TConnection connection)
        {
            var command = Activator.CreateInstance<TCommand>();
            command.Connection = connection;
            command.CommandText = query;
            command.CommandTimeout = CommandTimeout;
            command.CommandType = CommandType;
            // The same parameter objects queued by AddParameter are attached to this command, so
            // output values written by the provider can be read back from them.
            parameters.Values.ForEachItem(x => command.Parameters.Add(x));
            return command;
        }

        protected virtual TDataAdapter NewAdapter(TCommand command)
        {
            // If TDataAdapter has no constructor taking this command type, Activator throws
            // MissingMethodException.
            return (TDataAdapter)Activator.CreateInstance(typeof(TDataAdapter), command);
        }

        protected void AddParameter(TParameter parameter)
        {
            parameters.Add(parameter.ParameterName, parameter);
        }

        protected TParameter[] GetParameters()
        {
            return parameters.Values.ToArray();
        }

        protected void ClearParameters()
        {
            parameters.Clear();
        }

        /// <summary>
        ///     Ejecuta un comando contra la BBDD y maneja los errores y log
        /// </summary>
        /// <param name="query">Texto de la query</param>
        /// <param name="prepareCommand">Indica si hacer el Prepare del comando</param>
        /// <param name="function">Función que relaiza la ejecución del comando y retorna un valor</param>
        protected T Execute<T>(string query, bool prepareCommand, Func<TCommand, T> function)
        {
            lock (locker)
            {
                try
                {
                    // The trace message combines ToString (the configured connection description)
                    // with the query text.
                    Logger.Trace(this + "\n" + query, nameof(Execute), GetType().Name);
                    using (TConnection connection = NewConnection)
                    {
                        using (TCommand command = NewCommand(query, connection))
                        {
                            if (prepareCommand)
                            {
                                command.Prepare();
                            }

                            return function(command);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // GetParametersDictionary runs here, before the finally block clears the
                    // queue, so the exception still carries the parameter values used.
                    throw GetException(ex, query, null, GetParametersDictionary());
                }
                finally
                {
                    ClearParameters();
                }
            }
        }

        protected Exception GetException(Exception innerException,
            string query,
            string message = null,
            Dictionary<string, object> parameters = null)
        {
            // This lets errors from decrypting the password propagate unchanged instead of being
            // wrapped as database errors.
            if (innerException is CryptographicException)
            {
                return innerException;
            }

            var code = GetErrorCode(innerException);
            switch (code)
            {
                // For these two codes the DatabaseException omits the query and the parameters.
                case DatabaseErrorCode.SqlServerError:
                case DatabaseErrorCode.PostgresErrorDuplicateKey:
                    return new DatabaseException(code,
                        ToString(),
                        message ?? innerException?.Message,
                        innerException);
                // Invalid credentials surface as a SecurityException that keeps only the message,
                // not the inner exception.
                case DatabaseErrorCode.InvalidCredentials:
                    return new SecurityException(innerException.Message);
                // The Generic code from the base GetErrorCode always lands here, so the exception
                // carries the query and, when supplied, the parameters.
                default:
                    return new DatabaseException(code,
                        ToString(),
                        message ?? innerException?.Message,
                        innerException,
                        query,
                        parameters);
            }
        }

        protected virtual DatabaseErrorCode GetErrorCode(Exception innerException)
        {
            // Derived providers override this to classify provider exceptions. Without an
            // override, every error is Generic.
            return DatabaseErrorCode.Generic;
        }

        protected Dictionary<string, object> GetParametersDictionary()
        {
            if (parameters.Any())
            {
                // This maps each name to the parameter's current Value. It returns null, not an
                // empty map, when nothing is queued.
                return parameters.ToDictionary(x => x.Key, x => x.Value.Value);
            }

            return null;
        }

#endregion



        /// <summary>
        /// The first read builds the string, and later reads reuse it until the Database setter
        /// resets it to null.
        /// </summary>
        protected string ConnectionString => connectionString ?? (connectionString = CreateConnectionString());

        protected string CreateConnectionString()
        {
            lock (locker)
            {
                // This check is repeated inside the lock because another thread may have built the
                // string after the unlocked null check in ConnectionString.
                if (connectionString != null)
                {
                    return connectionString;
                }
                // The password decryption below is applied to the object returned by Clone before
                // it is passed to the provider-specific abstract overload.
                ConnectionData connection = (ConnectionData)config.GetConnection(Database).Clone();
                if (connection.Password != null)
                {
                    connection.Password = security.Decrypt(connection.Password);
                }

                return CreateConnectionString(connection);
            }
        }

        public override string ToString()
        {
            // Both Execute's trace and the exception messages use this text.
            return $"DB: {config.GetConnection(Database)}";
        }
    }
}
