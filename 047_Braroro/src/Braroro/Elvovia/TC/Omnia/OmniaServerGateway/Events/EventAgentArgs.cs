/*
 * Wraps one event together with the HTTP status and errors of its last send, and is the item kept
 * in the active events file.
 */
using Braroro.Elvovia.TC.Libs.Rest;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events;
using OmniaServer.DataLayer.V4.Events;
using System.Collections.Generic;
using System;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    public class EventAgentArgs
    {
        public EventAgentArgs()
        {
        }

        public EventAgentArgs(Braroro.Elvovia.TC.Libs.DataModels.Event @event)
        {
            Event = @event ?? throw new ArgumentNullException(nameof(@event));
        }

        public Braroro.Elvovia.TC.Libs.DataModels.Event Event { get; set; }

        public string HttpStatus { get; set; }

        public List<string> Errors { get; set; }

        public override string ToString()
        {
            // The parameterless constructor leaves Event null, which the ?. here tolerates; the
            // status is appended only when it is set.
            return Event?.Uid + (HttpStatus != null ? " : " + HttpStatus : string.Empty);
        }
    }
}
