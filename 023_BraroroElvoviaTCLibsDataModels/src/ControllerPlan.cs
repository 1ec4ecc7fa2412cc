/*
 * Timing plan for one controller: optional cycle length and offset, plus up to seven optional
 * stage start times, StartA to StartG. GetPhaseData turns the start times into numbered pairs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// First green adjstments for controller plans
    /// </summary>
    [DataContract]
    public class ControllerPlan
    {
        [DataMember(IsRequired = false)]
        public int? CycleLength { get; set; }

        [DataMember(IsRequired = false)]
        public int? Offset { get; set; }

        /// <summary>
        /// ControllerId and PlanProgressId are the only members marked IsRequired, so deserializing
        /// a plan without either of them fails.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int ControllerId { get; set; }

        [DataMember(IsRequired = true)]
        public int PlanProgressId { get; set; }

        [DataMember(IsRequired = false)]
        public int? StartA { get; set; }

        [DataMember(IsRequired = false)]
        public int? StartB { get; set; }

        [DataMember(IsRequired = false)]
        public int? StartC { get; set; }

        [DataMember(IsRequired = false)]
        public int? StartD { get; set; }

        [DataMember(IsRequired = false)]
        public int? StartE { get; set; }

        [DataMember(IsRequired = false)]
        public int? StartF { get; set; }

        [DataMember(IsRequired = false)]
        public int? StartG { get; set; }

        /// <summary>
        /// Maps StartA to StartG onto stages 1 to 7 in order and skips unset ones without
        /// renumbering. With only StartA=0 and StartC=25 set, the result is [(1,0),(3,25)]; with
        /// none set, it is an empty list.
        /// </summary>
        public List<(int stage, int time)> GetPhaseData()
        {
            var ret = new List<(int stage, int time)>();
            if (StartA != null) ret.Add((1, StartA.Value));
            if (StartB != null) ret.Add((2, StartB.Value));
            if (StartC != null) ret.Add((3, StartC.Value));
            if (StartD != null) ret.Add((4, StartD.Value));
            if (StartE != null) ret.Add((5, StartE.Value));
            if (StartF != null) ret.Add((6, StartF.Value));
            if (StartG != null) ret.Add((7, StartG.Value));

            return ret;
        }
    }
}
