namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Bulk helpers for ConcurrentBag.
	/// </summary>
	public static class ConcurrentBagExtensions
	{
		public static void AddRange<T>(this ConcurrentBag<T> source, IEnumerable<T> values)
		{
			values.ForEachItem(x => source.Add(x));
		}

		/// <summary>
		/// Removes all items from <see cref="ConcurrentBag{T}"/> and returns them as array.
		/// </summary>
		/// <typeparam name="T">Type parameter</typeparam>
		/// <param name="source">ConcurrentBag instance</param>
		/// <returns>Items taken from <see cref="ConcurrentBag{T}"/>.</returns>
		public static T[] TakeAll<T>(this ConcurrentBag<T> source)
		{
			var taken = new List<T>();
			// Items added by other threads while this runs are taken too, so the loop ends only
			// once the bag is seen empty.
			while (source.Any())
			{
				if (source.TryTake(out var item))
				{
					taken.Add(item);
				}
			}

			return taken.ToArray();
		}
	}
}
