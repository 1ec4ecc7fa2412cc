/*
 * Per-provider settings: a name, a cache switch, and a managed data list with the IndexOperation
 * that combines it.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public interface IProviderProperties
    {       
        string Name { get; set; }

        bool EnableCache { get; }

        List<string> ManagedData { get; }

        IndexOperation ManagedDataOperation { get; }
    }
}
