/*
 * Runs typed queries whose SQL text a subclass supplies through GetExecuteQuery, sending it
 * through the database link and mapping rows to T with the mapper resolver. Every Execute overload
 * funnels into one method that, under a per-instance lock, first applies the caller's property
 * setter and only then builds the SQL, so the set properties shape the text. ExecuteYield hands
 * records to a caller-supplied mapper one at a time instead of building a list. Protected helpers
 * format conditional SQL fragments for subclasses.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
	public abstract class QueryBase<T> : IQuery<T> where T : class
	{
		protected readonly IDatabaseLink link;
		private readonly IMapperResolver mapper;

		protected readonly object theLock = new object();

		protected QueryBase(IDatabaseLink link, IMapperResolver mapper)
		{
			this.link = link ?? throw new ArgumentNullException(nameof(link));
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		public Type ExecuteType => typeof(T);

		public virtual IEnumerable<T> Execute()
		{
			return Execute(null, null);
		}

		public IEnumerable<T> Execute(Action<IQuery<T>> setProperties)
		{
			return Execute(setProperties, null);
		}

		public IEnumerable<T> Execute(Action<DataRow, T> afterMap)
		{
			return Execute(null, afterMap);
		}

		public IEnumerable<T> Execute(Action<IQuery<T>> setProperties, Action<DataRow, T> afterMap)
		{
			lock (theLock)
			{
				setProperties?.Invoke(this);

				DataTable table = link.ExecuteQuery(GetExecuteQuery());

				List<T> result = new List<T>();
				// A null table gives an empty list, not null.
				if (table != null)
					foreach (DataRow row in table.Rows)
						result.Add(afterMap is null ? mapper.Map<T>(row) : mapper.Map(row, afterMap));

				return result;
			}
		}

		public IEnumerable<T> ExecuteYield(Action<IQuery<T>> setProperties, Func<IDataRecord, T> yieldMapper)
		{
			// As an iterator, this takes the lock only when enumeration starts and holds it until
			// enumeration ends or is disposed.
			lock (theLock)
			{
				setProperties?.Invoke(this);

				IEnumerable<IDataRecord> records = link.ExecuteQueryDataReader(GetExecuteQuery());

				foreach (IDataRecord dataRecord in records)
					yield return yieldMapper(dataRecord);
			}
		}

		protected string GetExecuteQuery(string format, params object[] args)
		{
			return link.GetExecuteQuery(format, args);
		}

		protected string GetExecuteQuery(bool predicate, string format, params object[] args)
		{
			if (!predicate)
				return string.Empty;

			return link.GetExecuteQuery(format, args);
		}

		protected string GetQueryPart(string prefix, string separator, params Tuple<bool, string, object[]>[] predicates)
		{
			var query = from x in predicates
						where x.Item1
						select link.GetExecuteQuery(x.Item2, x.Item3) into sQuery
						where !string.IsNullOrEmpty(sQuery)
						select sQuery;

			// Returns null when no predicate is true or every chosen fragment is empty.
			if (!query.Any()) return null;

			return prefix + string.Join(separator, query.ToArray());
		}

		protected abstract string GetExecuteQuery();
	}
}
