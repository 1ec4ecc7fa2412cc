/*
 * Supplies two configured sequences of topic names, one for SREM and one for SSEM.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.SremManager.Config
{
    public interface ISremManagerConfig
    {
        IEnumerable<string> SremTopics { get; }
        IEnumerable<string> SsemTopics { get; }
    }
}
