/*
 * Plain data contract pairing an alarm code string with its numeric alarm id.
 */
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract]
    public class AlarmCodes
    {
        [DataMember(IsRequired = false)]
        public string AlarmCode { get; set; }
        
        [DataMember(IsRequired = false)]
        public int AlarmId { get; set; }
    }
}
