/*
 * Loads and saves the list of active events between runs of the agent.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    internal interface IActiveEvents
    {
        List<EventAgentArgs> Load();
        void Save(List<EventAgentArgs> activeEvents);
    }
}
