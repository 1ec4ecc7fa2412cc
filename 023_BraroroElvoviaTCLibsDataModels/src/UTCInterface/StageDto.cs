/*
 * Serializable stage entry of PlanDto.Stages. It holds the identifier, name, type and flags as
 * strings, its timings nested in StageTimesDto, and an inline Base64 image.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UTCInterface
{
    [Serializable()]
    public class StageDto
    {
        public string StageId { get; set; }

        public string StageName { get; set; }

        public string StageType { get; set; }

        public string StageOptionalFlag { get; set; }

        public string StageEnabledFlag { get; set; }

        public StageTimesDto StageTimes { get; set; }

        public string StageBase64Image { get; set; }
    }
}
