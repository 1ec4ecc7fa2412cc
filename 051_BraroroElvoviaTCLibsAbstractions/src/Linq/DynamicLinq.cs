/*
 * Filters and orders in-memory sequences with string expressions from System.Linq.Dynamic.Core,
 * and pages them with skip and take. All results are deferred queries that run only when
 * enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Linq
{
	public class DynamicLinq : IDynamicLinq
	{
		#region Implementation of IDynamicLinq

		public IEnumerable<T> Filter<T>(IEnumerable<T> data, string filters)
		{
			return data.AsQueryable().Where(filters);
		}

		public IEnumerable<T> Sort<T>(IEnumerable<T> data, string sorters)
		{
			return data.AsQueryable().OrderBy(sorters);
		}

		public IEnumerable<T> Select<T>(IEnumerable<T> data, int skip, int take)
		{
			// Skip 20 with take 10 yields items 21 through 30.
			return data.Skip(skip).Take(take);
		}

		#endregion
	}
}
