/*
 * Writes entities through a typed provider, optionally in batches, and reports progress as (batch
 * number, entities written so far, total).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
	public static class IMemoryStorageTypedProviderExtensions
	{
		public static void Set<TEntity>(this IMemoryStorageTypedProvider<TEntity> provider, IEnumerable<TEntity> entities, int? bulkSize, Action<int, int, int> progress = null)
		{
			if (bulkSize != null && bulkSize > 0)
			{
				var partial = 0;
				var countBulk = 0;
				foreach (var chunk in IEnumerableTExtensions.Chunk(entities, bulkSize.Value))
				{
					provider.Set(chunk);
					partial += chunk.Count();
					progress?.Invoke(++countBulk, partial, entities.Count());
				}
			}
			else
			{

				// A null or non-positive bulkSize writes everything in one call and reports once;
				// for example, 40 entities give progress(1, 40, 40).
				provider.Set(entities);
				progress?.Invoke(1, entities.Count(), entities.Count());
			}
		}
	}
}
