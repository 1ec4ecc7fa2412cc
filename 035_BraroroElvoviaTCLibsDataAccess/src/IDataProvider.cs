/*
 * Declares insert, update and delete returning success, and a select mapping T to T.
 */
using System.Collections.Concurrent;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
	public interface IDataProvider<T>
	{
		bool Insert(T value);

		bool Update(T value);

		bool Delete(T value);

		T Select(T value);
	}
}
