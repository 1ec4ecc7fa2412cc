/*
 * Holds the StatusMap configuration section, which is a list of provider settings looked up by
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.StatusMap.Config
{
    [ConfigSection("StatusMap")]
    public class StatusMapConfig : IStatusMapConfig
    {
        public List<ProviderProperties> Providers { get; set; }

        /// <summary>
        /// If no entry matches, returns a new object that has only the name set, so that provider
        /// gets defaults: cache off and no managed data.
        /// </summary>
        public ProviderProperties Get(string provider) =>
            Providers?.FirstOrDefault(x => x.Name == provider) ?? new ProviderProperties { Name = provider };
    }
}
