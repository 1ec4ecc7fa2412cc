using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Command Message
    /// </summary>
    [DataContract]
    public class Command : IMessageParameters<Parameter>
    {
        /// <summary>
        /// Universe unique identification of the command
        /// </summary>
        [DataMember(IsRequired = false)]
        public string UId { get; set; }
        
        /// <summary>
        /// Universe unique identification of the command
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Id { get; set; }

        /// <summary>
        /// Asset the command was issued to
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssociatedAsset { get; set; }

        /// <summary>
        /// System the command belongs to
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssociatedSystem { get; set; }

        /// <summary>
        /// Command originator
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Owner { get; set; }

        /// <summary>
        /// Command type
        /// </summary>
        [DataMember(IsRequired = false)]
        public CommandType Type { get; set; }

        /// <summary>
        /// Command start time
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Command stop time
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? StopTime { get; set; }

        /// <summary>
        /// Additional parameters
        /// </summary>
        [DataMember(IsRequired = false)]
        public List<Parameter> Parameters { get; set; }
        
        /// <summary>
        /// Summary for logs. Owner, times and parameters are left out.
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(UId)}:{UId} | {nameof(AssociatedAsset)}:{AssociatedAsset} | {nameof(Type)}:{Type}";
        }
    }
}
