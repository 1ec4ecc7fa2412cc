/*
 * Ties a panel, by id and by name, to a group and a scenario name.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class VmsMessageScenarioSelectFailover
    {
        public Int32 panelId { get; set; }
        public string panel { get; set; }
        public string group { get; set; }
        public string scenario { get; set; }
    }
}
