using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.UTCInterface
{
    /// <summary>
    /// Represents a Update-Plan request
    /// </summary>
    [Serializable()]
    public class UpdatePlanDto : IMessage
    {
        /// <summary>
        /// UTC client identifier (GUID)
        /// </summary>
        public string GUID { get; set; }

        /// <summary>
        /// Command identifier (GUID)
        /// </summary>
        public string CommandID { get; set; }

        /// <summary>
        /// Plans array
        /// </summary>
        public List<PlanDto> PlanLibrary { get; set; }
    }

    /// <summary>
    /// Represents a Up-Plan result
    /// </summary>
    [Serializable()]
    public class UpdatePlanDtoResult : IMessage
    {
        /// <summary>
        /// Result Message
        /// </summary>
        public string StatusMessage { get; set; }
    }
}
