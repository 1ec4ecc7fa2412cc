namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;

	/// <summary>
	/// Bulk removal helpers for ConcurrentQueue.
	/// </summary>
	public static class ConcurrentQueueExtensions
	{
		/// <summary>
		/// Removes all items from the queue.
		/// </summary>
		/// <typeparam name="T">Item type.</typeparam>
		/// <param name="queue">Concurrent queue.</param>
		public static void Clear<T>(this ConcurrentQueue<T> queue)
		{
			if (queue == null)
			{
				throw new ArgumentNullException(nameof(queue));
			}

			// Items enqueued concurrently during the loop are removed as well.
			while (!queue.IsEmpty)
			{
				queue.TryDequeue(out _);
			}
		}

		/// <summary>
		/// Dequeues all items form queue
		/// </summary>
		/// <typeparam name="T">Item type.</typeparam>
		/// <param name="queue">Concurrent queue.</param>
		/// <returns>Dequeued items.</returns>
		public static List<T> DequeueAll<T>(this ConcurrentQueue<T> queue)
		{
			if (queue == null)
			{
				throw new ArgumentNullException(nameof(queue));
			}

			// The lock serialises only callers that also lock on the queue instance; plain
			// TryDequeue elsewhere still interleaves.
			lock (queue)
			{
				var items = new List<T>();
				while (true)
				{
					// end when queue is empty
					if (!queue.TryDequeue(out var item))
					{
						break;
					}

					items.Add(item);
				}

				return items;
			}
		}
	}
}
