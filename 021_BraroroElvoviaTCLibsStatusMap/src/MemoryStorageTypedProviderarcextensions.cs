/*
 * Finds arcs by external key, using the unique ExternalKey index that the status map adds to the
 * arc provider.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using Braroro.Elvovia.TC.Libs.MemoryStorage;

namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    public static class MemoryStorageTypedProviderArcExtensions
    {
        public static Arc Get(this IMemoryStorageTypedProvider<Arc> provider, ArcExternalKey externalKey)
        {
            return provider.Get(externalKey, nameof(Arc.ExternalKey)) as Arc;
        }

        /// <summary>
        /// Uses the same lookup as Get. It returns false when no arc is stored under that key.
        /// </summary>
        public static bool TryGet(this IMemoryStorageTypedProvider<Arc> provider, ArcExternalKey externalKey, out Arc arc)
        {
            arc = provider.Get(externalKey, nameof(Arc.ExternalKey)) as Arc;
            return arc != null;
        }
    }
}
