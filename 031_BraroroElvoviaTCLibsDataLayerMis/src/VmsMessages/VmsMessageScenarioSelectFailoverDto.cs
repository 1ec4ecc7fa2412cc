/*
 * Result row of the failover list, holding the panel id and name, the group and the scenario.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageScenarioSelectFailoverDto
    {
        public int panelId {get;set;}
        public string panel {get;set;}
        public string group {get;set;}
        public string scenario {get;set;}
    }
}
