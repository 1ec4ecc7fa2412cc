/*
 * Marks type T as an entity that MemoryStorageDatabase.Start preloads into the process cache.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public class MemoryEntityStarter<T> : IMemoryEntityStarter
    {
        public Type Entity => typeof(T);
    }
}
