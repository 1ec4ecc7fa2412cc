/*
 * Holds the SremManager config section: topics the SREM subscriber listens on and topics its SSEM
 * replies are published to.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.SremManager.Config
{
    [ConfigSection("SremManager")]
    public class SremManagerConfig : ISremManagerConfig
    {
        public IEnumerable<string> SremTopics { get; set; }

        public IEnumerable<string> SsemTopics { get; set; }
    }
}
