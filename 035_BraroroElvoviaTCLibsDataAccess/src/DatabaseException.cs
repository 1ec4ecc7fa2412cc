/*
 * Exception for database failures that carries an error code, database name, query text and
 * parameter values. Through IPersonalizeLogAction it gives the logger two entries: a short Warn
 * line, and a Debug line that adds the inner message, the query and each parameter as text.
 * GetParameters walks the dictionary, and GetParameter renders each value according to its type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Text;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    [Serializable]
    public class DatabaseException : Exception, IPersonalizeLogAction
    {
        public DatabaseException()
        {
        }

        public DatabaseException(string message) : base(message)
        {
        }

        public DatabaseException(Exception innerException) : base(innerException.Message, innerException)
        {
        }

        public DatabaseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Code, Database, Query and Parameters are set only by this constructor and the next; the
        /// others leave them at their defaults.
        /// </summary>
        public DatabaseException(DatabaseErrorCode code, string database, string message, Exception innerException) : base(message, innerException)
        {
            Code = code;
            Database = database;
        }

        public DatabaseException(DatabaseErrorCode code, string database, string message, Exception innerException, string query, Dictionary<string, object> parameters) : base(message, innerException)
        {
            Code = code;
            Database = database;
            Query = query;
            // Keeps the caller's dictionary itself, so changes made to it afterwards appear in the
            // Debug text.
            Parameters = parameters;
        }

        protected DatabaseException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public DatabaseErrorCode Code { get; }

        public string Database { get; }

        public string Query { get; }

        public Dictionary<string, object> Parameters { get; }

        IEnumerable<LogAction> IPersonalizeLogAction.LogActions => LogActions();

        protected virtual IEnumerable<LogAction> LogActions()
        {
            // The Warn entry comes first, then the Debug entry; overrides can change the set.
            return new[]
            {
                new LogAction(LogLevel.Warn, LogMessageWarn()),
                new LogAction(LogLevel.Debug, LogMessageDebug())
            };
        }

        private string LogMessageWarn()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(Database))
            {
                sb.Append(!string.IsNullOrWhiteSpace(Database) ? Database : "<Unknown>");
            }

            // No separator follows the database name: Database "Sales" with message "timeout"
            // gives "SalesError: <code>. timeout".
            sb.Append($"Error: {Code}");
            if (!string.IsNullOrWhiteSpace(Message))
            {
                sb.Append(". " + Message);
            }
            return sb.ToString();
        }

        private string LogMessageDebug()
        {
            StringBuilder sb = new StringBuilder(LogMessageWarn());

            if (InnerException != null)
            {
                // The inner message follows the Warn text directly, with no separator, then a line
                // break.
                sb.Append(InnerException.Message).AppendLine();
            }

            if (!string.IsNullOrEmpty(Query))
            {
                sb.Append("Query: ").Append(Query).AppendLine();
            }

            string parameters = GetParameters();
            if (!string.IsNullOrWhiteSpace(parameters))
            {
                sb.Append("Parameters:").Append(!string.IsNullOrEmpty(parameters.ToString())
                    ? parameters.ToString()
                    : "<Null>");
            }

            return sb.ToString();
        }

        private string GetParameters()
        {
            if (Parameters == null || Parameters.Count == 0)
            {
                // Null rather than empty, so the caller's whitespace check drops the Parameters
                // section.
                return null;
            }

            StringBuilder sb = new StringBuilder();
            foreach (var param in Parameters)
            {
                // One key=value line per entry, e.g. Id=5, and Name=NULL for a null value.
                sb.Append(param.Key).Append("=").Append(GetParameter(param.Value)).AppendLine();
            }

            return sb.ToString();
        }

        private string GetParameter(object value)
        {
            string result = string.Empty;
            if (value == null)
            {
                return "NULL";
            }

            // Checked before IEnumerable because a string also enumerates its chars and would
            // otherwise print as "a b c ".
            if (value is string)
            {
                return value.ToString();
            }

            // Each item is followed by a space, so new[]{1,2} gives "1 2 " with a trailing space.
            if (value is IEnumerable items)
            {
                foreach (object t in items)
                {
                    result += t + " ";
                }

                return result;
            }

            // DataTable is not IEnumerable, so it reaches this branch; columns Id and Name with
            // one row 1,x give "{Id=1|Name=x}", and rows are written back to back.
            if (value is DataTable table)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    result += "{";
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        result += table.Columns[j].ColumnName + "=" + row[j];
                        if (j != table.Columns.Count - 1)
                        {
                            result += "|";
                        }
                    }

                    result += "}";
                }

                return result;
            }

            if (value is DBNull)
            {
                return "NULL";
            }

            return value.ToString();
        }
    }
}
