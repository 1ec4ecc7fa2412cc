/*
 * A situation message with its sender, time, type and subtype codes, an optional icon, balloon
 * duration and object reference, a parameter list, and target users and areas. ToString renders it
 * as multi-line text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    /// <summary>
    /// Represents V1.X object of the V2.X SituationMessage exchanged between Central and Operational and System Manager for Notifications
    /// Only fields used by Central and System Manager have been retained on this representation   
    /// </summary>
    [Serializable]
    public class SituationMessage : ISituationMessage, IMessageParameters<Parameter>
    {
        public SituationMessage()
        {
            // Parameters starts as an empty list so that ToString can enumerate it, while UsersId
            // and AreasId have no initialiser and stay null.
            Parameters = new List<Parameter>();
        }

        public Sender Sender { get; set; }
        public DateTime SituationTime { get; set; }
        public int TypeCode { get; set; }
        public int SubTypeCode { get; set; }
        public Icon Icon { get; set; }
        public Int32? BalloonDuration { get; set; }
        public Int32? ObjectTypeId { get; set; }
        public Int32? ObjectId { get; set; }
        /// <summary>
        /// Each new instance gets its own GUID string as its deduplication key unless a caller
        /// replaces it.
        /// </summary>
        public string DeduplicationKey { get; set; } = Guid.NewGuid().ToString();
        public List<Parameter> Parameters { get; set; }
        public List<int> UsersId { get; set; }
        public List<int> AreasId { get; set; }

        /// <summary>
        /// Throws unless Sender, Sender.Type, Parameters and every parameter value are set; a
        /// missing Icon only leaves its id and name blank. The Z is a literal, so the time is not
        /// converted to UTC, and the slashes follow the current culture's date separator.
        /// </summary>
        public override String ToString()
        {
            return
                String.Format(
                    "SenderType: <{0}>\nSender: <{1}>\nSituationTime: <{2}>\nTypeCode: <{3}>\nSubTypeCode: <{4}>\nIcon: [Id: <{5}>, Name: <{6}>]\nParameters: \n\t{7}",
                    Sender.Type.Name,
                    Sender.Description,
                    SituationTime.ToString("yyyy/MM/ddTHH:mm:ssZ"),
                    TypeCode,
                    SubTypeCode,
                    Icon?.Id,
                    Icon?.Name,
                    String.Join("\n\t", Parameters.Select(param => param.Key + " - " + param.Value.ToString())));
        }
    }
}
