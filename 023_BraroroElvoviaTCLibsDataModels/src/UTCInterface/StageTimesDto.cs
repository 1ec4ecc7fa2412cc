/*
 * Holds a stage's duration with its minimum and maximum as strings, nested under
 * StageDto.StageTimes.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UTCInterface
{
    [Serializable()]
    public class StageTimesDto
    {
        public string Duration { get; set; }

        public string MinDuration { get; set; }

        public string MaxDuration { get; set; }
    }
}
