/*
 * Base for commands that turn a DTO of type T into query text, built by the subclass's
 * GetExecuteQuery, and run it through the shared IDatabaseLink. Execute runs it as a non-query and
 * reports success as a bool, logging any exception instead of throwing. ExecuteQuery returns the
 * rows and lets exceptions propagate. The non-generic ICommand entry point casts its object
 * argument and forwards it to the typed Execute.
 */
using System;
using System.Data;
using System.Security;
using System.Security.Cryptography;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public abstract class CommandBase<T> : ICommand<T>, ICommand
        where T : class
    {
        protected readonly IDatabaseLink link;
        public Type ExecuteType => typeof(T);

        protected CommandBase(IDatabaseLink link)
        {
            this.link = link ?? throw new ArgumentNullException(nameof(link));
        }

        public virtual bool Execute(T dto)
        {
            // Starts empty so the catch blocks can still log it when building the query throws.
            string query = string.Empty;
            try
            {
                query = GetExecuteQuery(dto);
                int rows = link.ExecuteNonQuery(query);
                // Success needs at least one changed row; under StoredProcedure the row count is
                // not checked, so zero rows still returns true.
                if (link.CommandType == CommandType.StoredProcedure || rows >= 1)
                {
                    return true;
                }
                Logger.Debug("Query affected zero rows");
            }
            catch (CryptographicException cex)
            {
                Logger.Error(cex.Message, nameof(Execute), GetType().Name);
            }
            catch (SecurityException sex)
            {
                Logger.Error(sex.Message, nameof(Execute), GetType().Name);
            }
            catch (DatabaseException dex)
            {
                Logger.Warn(dex.Message + Environment.NewLine + query, nameof(Execute), GetType().Name);
            }
            catch (Exception ex)
            {
                Logger.Error(query, ex, nameof(Execute), GetType().Name);
            }
            return false;
        }

        public DataTable ExecuteQuery(T dto)
        {
            string query = GetExecuteQuery(dto);
            DataTable result = link.ExecuteQuery(query);
            Logger.Trace($"Rows: {result?.Rows.Count ?? 0} Query: {query}");
            return result;
        }

        bool ICommand.Execute(object dto)
        {
            // A DTO of another type throws InvalidCastException here, outside Execute's catch
            // blocks.
            return Execute((T)dto);
        }

        protected abstract string GetExecuteQuery(T dto);

        protected string GetExecuteQuery(string format, params object[] args)
        {
            return link.GetExecuteQuery(format, args);
        }
    }
}
