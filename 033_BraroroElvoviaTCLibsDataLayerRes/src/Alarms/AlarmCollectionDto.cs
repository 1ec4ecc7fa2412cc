/*
 * Wire shape for a batch of alarms posted to one asset.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms
{
    public class AlarmCollectionDto
    {
        public List<AlarmDto> Alarms { get; set; }
    }
}
