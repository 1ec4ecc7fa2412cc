/*
 * Holds settings for one provider read from configuration: a name, a cache flag, and a list of
 * managed-data names that can be parsed into any enum type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.MemoryStorage;

namespace Braroro.Elvovia.TC.Libs.StatusMap.Config
{
    public class ProviderProperties : IProviderProperties
    {
        public string                   Name { get; set; }
        public bool                     EnableCache { get; set; }
        public List<string>             ManagedData { get; set; }
        public IndexOperation           ManagedDataOperation { get; set; }

        /// <summary>
        /// A name that fails to parse becomes default(TEnum) and is not dropped, so ["A", "Bogus"]
        /// yields [A, default]. A null list yields an empty array.
        /// </summary>
        public TEnum[] ParseManagedData<TEnum>() where TEnum : struct =>
            ManagedData?.Select(x => Enum.TryParse(x, out TEnum e) ? e : default).ToArray() ?? Array.Empty<TEnum>();

        public override string ToString() => $"{Name}: Cache={EnableCache}" + (!ManagedData.IsNullOrEmpty() ? ", ManagedData=" + ManagedData.ToString(",") : string.Empty);
    }
}
