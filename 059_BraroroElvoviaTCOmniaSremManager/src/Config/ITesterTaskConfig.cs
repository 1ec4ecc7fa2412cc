/*
 * Settings for a tester task: an enabled switch, timer options, inbound lane, intersection
 * reference, delay and requestor route name.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.SremManager.Config
{
    public interface ITesterTaskConfig
    {
        bool Enabled { get; }
        TimerOptions TimerInterval { get; }
        int InboundLane { get; }
        int IntersectionReferenceId { get; }
        int SecondDelay { get; }
        string RequestorRouteName { get; } 
    }
}
