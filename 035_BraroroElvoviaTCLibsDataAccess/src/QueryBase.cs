/*
 * Base for read queries whose text the subclass builds in GetExecuteQuery, using helpers that
 * format through the link and assemble optional parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public abstract class QueryBase : IQuery
    {
        protected readonly IDatabaseLink link;
        protected readonly object theLock = new object();

        protected QueryBase(IDatabaseLink link)
        {
            this.link = link ?? throw new ArgumentNullException(nameof(link));
        }

        public virtual DataTable Execute()
        {
            return Execute(null);
        }

        public DataTable Execute(Action<IQuery> setProperties)
        {
            // The lock makes setting properties and running the query one step for threads sharing
            // an instance, so one caller's properties cannot leak into another caller's query.
            lock (theLock)
            {
                setProperties?.Invoke(this);
                return link.ExecuteQuery(GetExecuteQuery());
            }
        }

        protected abstract string GetExecuteQuery();

        protected string GetExecuteQuery(string format, params object[] args)
        {
            return link.GetExecuteQuery(format, args);
        }

        protected string GetExecuteQuery(bool predicate, string format, params object[] args)
        {
            if (!predicate)
            {
                return string.Empty;
            }
            return link.GetExecuteQuery(format, args);
        }

        protected string GetQueryPart(string prefix, string separator, params Tuple<bool, string, object[]>[] predicates)
        {
            IEnumerable<string> result = predicates.Select(x =>
                {
                    return x.Item1 ? link.GetExecuteQuery(x.Item2, x.Item3) : null;
                })
                .Where(x => !string.IsNullOrEmpty(x));
            // Prefix " WHERE " and separator " AND " with predicates true, false, true give "
            // WHERE " plus the first and third parts joined; if none is true the result is null.
            // The deferred sequence is enumerated by both Any and ToArray, so each part is
            // formatted twice.
            return !result.Any() ? null : prefix + string.Join(separator, result.ToArray());
        }
    }
}
