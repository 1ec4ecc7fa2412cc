/*
 * Reply to a command that links a status and a message back to the command's UId, with optional
 * parameters. The parameterless constructor leaves every member unset. The other constructors
 * require UId and message and throw ArgumentNullException when either is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Response Command
    /// </summary>
    [DataContract]
    public class CommandResponse : IMessageParameters<Parameter>
    {
        public CommandResponse()
        {
            
        }

        /// <summary>
        /// With this overload Parameters stays null, so readers must handle a missing list.
        /// </summary>
        public CommandResponse(string uId, string message, ResponseStatusType status)
        {
            UId = uId ?? throw new ArgumentNullException(nameof(uId));
            Status = status;
            Message = message ?? throw new ArgumentNullException(nameof(message));
        }

        /// <summary>
        /// Stores the caller's list reference, so later changes to that list show up in the
        /// response. A null list throws ArgumentNullException.
        /// </summary>
        public CommandResponse(string uId, string message, ResponseStatusType status, List<Parameter> parameters)
        {
            UId = uId ?? throw new ArgumentNullException(nameof(uId));
            Message = message ?? throw new ArgumentNullException(nameof(message));
            Status = status;
            Parameters = parameters ?? throw new ArgumentNullException(nameof(parameters));
        }

        /// <summary>
        /// Wraps the single parameter in a new one-element list; a null parameter throws
        /// ArgumentNullException while that list is being built.
        /// </summary>
        public CommandResponse(string uId, string message, ResponseStatusType status, Parameter parameter)
        {
            UId = uId ?? throw new ArgumentNullException(nameof(uId));
            Message = message ?? throw new ArgumentNullException(nameof(message));
            Status = status;
            Parameters = new List<Parameter>{parameter ?? throw new ArgumentNullException(nameof(parameter))};
        }

        /// <summary>
        /// Original Command UId
        /// </summary>
        [DataMember(IsRequired = false)]
        public string UId { get; set; }

        /// <summary>
        /// Response message
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Message { get; set; }

        /// <summary>
        /// Response code
        /// </summary>
        [DataMember(IsRequired = false)]
        public ResponseStatusType Status { get; set; }

        /// <summary>
        /// Additional parameters
        /// </summary>
        [DataMember(IsRequired = false)]
        public List<Parameter> Parameters { get; set; }
    }
}
