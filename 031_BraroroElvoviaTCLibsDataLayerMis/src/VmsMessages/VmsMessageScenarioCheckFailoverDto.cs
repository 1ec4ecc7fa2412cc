/*
 * Result row of the failover check, holding the scenario name, the failover mode and whether to
 * notify.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageScenarioCheckFailoverDto
    {
        public string scenarioName {get;set;}
        public int failoverMode {get;set;}
        public bool haveToNotify {get;set;}
    }
}
