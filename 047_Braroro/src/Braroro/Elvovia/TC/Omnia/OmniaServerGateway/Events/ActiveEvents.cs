/*
 * Persists the gateway's active events as a JSON file at the configured EventsPath, with Load
 * reading it back and Save overwriting it. Load falls back to an empty list when the file is
 * missing or broken, while Save passes a failed write on to the caller.
 */
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Omnia.WazeAdapter.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    internal class ActiveEvents : IActiveEvents
    {
        private readonly IJsonSerializer serializer;

        public readonly IGatewayConfig config;




        public ActiveEvents(IJsonSerializer serializer, IGatewayConfig config)
        {
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public List<EventAgentArgs> Load()
        {
            try
            {
                var events = serializer.DeserializeFile<List<EventAgentArgs>>(config.EventsPath);

                // Entries whose event fails IsValid are dropped, and a null result from the file
                // becomes an empty list, so Load always returns a list.
                return events?.Where(e => e.Event.IsValid())?.ToList() ?? new List<EventAgentArgs>();
            }
            catch (Exception e)
            {
                Logger.Warn("Error on deserialize file '" + config.EventsPath + "'. All events will be considered new. " + e.Message);
                return new List<EventAgentArgs>();
            }
        }

        public void Save(List<EventAgentArgs> activeEvents)
        {
            try
            {
                serializer.SerializeFile(config.EventsPath, activeEvents);
            }
            catch (Exception e)
            {
                Logger.Warn("Error on serialize file '" + config.EventsPath + "'. " + e.Message);
                // Rethrown so the caller learns that the active list was not stored.
                throw;
            }
        }
    }
}
