/*
 * Plain record of a message description, a panel Guid, a sender, a scenario id and a
 * StartPeriod-to-EndPeriod window, with no logic.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    public class MessageExpirationInfo
    {
        public string MsgDescription { get; set; }

        public System.Guid PanelGuid { get; set; }

        public string Sender { get; set; }

        public int ScenarioId { get; set; }

        public DateTime StartPeriod { get; set; }

        public DateTime EndPeriod { get; set; }
    }
}
