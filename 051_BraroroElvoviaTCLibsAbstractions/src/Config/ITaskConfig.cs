/*
 * Exposes a task's timer options, enabled flag and queue names; only the queue list is settable
 * here.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Config
{
    public interface ITaskConfig
    {
        TimerOptions Timer { get; }

        bool Enabled { get; }

        List<string> Queues { get; set; }
    }
}
