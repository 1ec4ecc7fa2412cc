/*
 * Binds the TesterTask config section: an enable flag, timer options, and lane, intersection,
 * delay and requestor route values, none of which are read here.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.SremManager.Config
{
    [ConfigSection("TesterTask")]
    public class TesterTaskConfig : ITesterTaskConfig
    {
        public bool Enabled { get; set; }
        public TimerOptions TimerInterval { get; set; }
        public int InboundLane { get; set; }
        public int IntersectionReferenceId { get; set; }
        public int SecondDelay { get; set; }
        public string RequestorRouteName { get; set; }
    }
}
