/*
 * Defines two plan shapes. PlanDto nests its stages as a StageDto list, each with its own nested
 * timings. PlanInfo is a flat row that puts one stage's fields and timings next to the plan
 * fields, and adds a controller GUID and a stage image URL. Every value, including numbers such as
 * CycleLength and flags such as IsCustomizable, is held as a string, and nothing here parses or
 * checks it.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.UTCInterface
{
    /// <summary>
    /// Only PlanDto carries the Serializable attribute, and PlanInfo does not.
    /// </summary>
    [Serializable()]
    public class PlanDto
    {
        public string PlanGUID { get; set;}
        public string PlanId { get; set; }
        public string PlanName { get; set; }

        public string PlanMode { get; set; }
        public string PlanType { get; set; }
        public string IsCustomizable { get; set; }
        public string CycleLength { get; set; }
        public string CycleOffset { get; set; }
        public string MaxDynamic { get; set; }
        /// <summary>
        /// Starts as an empty list, so stages can be added to a new instance without a null check.
        /// </summary>
        public List<StageDto> Stages { get; set; } = new List<StageDto>();
    }

    /// <summary>
    /// Duration, MinDuration and MaxDuration sit at the top level here, whereas StageDto nests them
    /// in StageTimesDto.
    /// </summary>
    public class PlanInfo
    {
        public string ControllerGUID { get; set; }
        public string PlanGUID { get; set; }
        public string PlanID { get; set; }
        public string PlanName { get; set; }
        public string PlanType { get; set; }
        public string IsCustomizable { get; set; }
        public string CycleLength { get; set; }
        public string CycleOffset { get; set; }
        public string MaxDynamic { get; set; }
        public string StageID { get; set; }
        public string StageName { get; set; }
        public string StageType { get; set; }
        public string StageFrequencyId { get; set; }
        public string StageOptionalFlag { get; set; }
        public string StageEnabledFlag { get; set; }
        public string Duration { get; set; }
        public string MaxDuration { get; set; }
        public string MinDuration { get; set; }
        public string StageBase64Image { get; set; }
        public string StageImageUrl { get; set; }
        public string PlanMode { get; set; }
    }
}
