/*
 * Maps the storage layer's index operations onto the matching StackExchange.Redis set operations,
 * for combining index sets.
 */
using System;
using StackExchange.Redis;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    internal static class MemoryStorageExtensions
    {
        public static SetOperation ToSetOperation(this IndexOperation value)
        {
            switch (value)
            {
                case IndexOperation.Intersect:
                    return SetOperation.Intersect;
                case IndexOperation.Union:
                    return SetOperation.Union;
                case IndexOperation.Difference:
                    return SetOperation.Difference;
                // Values outside the three mapped cases throw instead of falling back to a
                // default.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
