/*
 * Combines IProcessStorage and ISharedStorage, and adds a TryAdd that takes a dictionary factory,
 * plus Clear.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    public interface IMemoryCacheProvider : IProcessStorage, ISharedStorage
    {
        void TryAdd(string key, Func<Dictionary<string, object>> valueFactory);

        void Clear();
    }
}
