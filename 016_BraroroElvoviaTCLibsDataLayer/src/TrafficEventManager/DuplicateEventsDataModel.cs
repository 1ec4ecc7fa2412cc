/*
 * One duplicate pair, as the two event codes a selection returns.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public class DuplicateEventsDataModel
    {
        public String EventCodeA { get; set; }

        public String EventCodeB { get; set; }
    }
}
