/*
 * Holds a scenario name, a failover mode number and whether a notification is due.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class VmsMessageScenarioCheckFailover
    {
        public string scenarioName { get; set; }
        public Int32 failoverMode { get; set; }
        public Boolean haveToNotify { get; set; }
    }
}
