/*
 * Synchronizes a batch of incoming events with the stored active list and pushes the changes to
 * the server. Process filters and deduplicates the batch, copies known codes onto it and lets
 * Synchronize sort each event into new, changed or ended. The resulting entries are mapped, sent
 * in one trusted and one untrusted call and stamped with the server's report, and then the active
 * list is saved again. The map-matching router is loaded on first need, and only when mapping is
 * enabled.
 */
using OmniaServer.DataLayer.V4.Events;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    internal class EventAgent : IEventAgent
    {
        private readonly IEventRestClient restClient;
        private readonly IJsonSerializer serializer;
        private readonly IActiveEvents activeEvents;
        private readonly IMapMatchingRouter mapMatching;
        private readonly IStatusMap statusMap;
        private readonly Libs.Abstractions.Mapping.IMapperResolver mapperResolver;
        public readonly Omnia.WazeAdapter.Config.IGatewayConfig config;

        private Action<Libs.DataModels.Event, Event>[] afterMaps;
        /// <summary>
        /// Built once, on first use, from EnableMapMapping. When mapping is on, SetArc runs before
        /// ValidateForOmnia, so the trimming applies to the final geometry.
        /// </summary>
        private Action<Libs.DataModels.Event, Event>[] AfterMaps => afterMaps ??
            (afterMaps = config.EnableMapMapping
                ? new Action<Libs.DataModels.Event, Event>[]
                {
                    (src, dest) => dest.SetArc(mapMatching.Resolve(src.Geometry)),
                    (src, dest) => dest.ValidateForOmnia()
                }
                : new Action<Libs.DataModels.Event, Event>[]
                {
                    (src, dest) => dest.ValidateForOmnia()
                });



        public EventAgent(IEventRestClient restClient, IJsonSerializer serializer, IActiveEvents activeEvents, IMapMatchingRouter mapMatching, IStatusMap statusMap,
            Libs.Abstractions.Mapping.IMapperResolver mapperResolver, Omnia.WazeAdapter.Config.IGatewayConfig config)
        {
            this.restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this.activeEvents = activeEvents ?? throw new ArgumentNullException(nameof(activeEvents));
            this.mapMatching = mapMatching ?? throw new ArgumentNullException(nameof(mapMatching));
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.mapperResolver = mapperResolver ?? throw new ArgumentNullException(nameof(mapperResolver));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public void Process(Libs.DataModels.Event[] events)
        {
            var usableEvents = GetValidEvents(events);
            // Null means no valid event arrived, and the stored list is then neither read nor
            // rewritten.
            if (usableEvents == null)
                return;

            var actualEvents = activeEvents.Load();
            // Codes earlier returned by the server, keyed by Uid, so incoming events that were
            // already sent keep their code.
            var activeCodes = actualEvents.ToDictionary(x => x.Event.Uid, x => x.Event.Code);
            usableEvents.ForEachItem(e =>
            {
                e.Event.Code = activeCodes.GetOrDefault(e.Event.Uid);
            });


            Logger.Info($"Process: {events.Length} events: {usableEvents.Length} valid, {events.Length - usableEvents.Length} invalid, last active events: {actualEvents.Count()}");

            var sendValues = new List<EventAgentArgs>();
            // Synchronize receives Uid as the key and the serialized event as the value. Its three
            // callbacks append new entries, put the incoming event into the matching stored entry,
            // and remove and close stored entries. Each callback also queues its entry in
            // sendValues.
            var results = actualEvents.Synchronize(usableEvents,
                xy => xy.Event.Uid, xy => serializer.Serialize(xy.Event),
                x => { actualEvents.Add(x); sendValues.Add(x); },
                (x, y, _, _) => { actualEvents[actualEvents.IndexOf(y)].Event = x.Event; sendValues.Add(x); },
                y => { actualEvents.Remove(y); y.Event.Close(); sendValues.Add(y); });

            if (!sendValues.Any())
            {
                Logger.Info("Nothing to send " + results.ToStringLog());
                return;
            }

            // The router needs the status map's node and arc topology, and it is loaded here only
            // once, only when something is to be sent.
            if (config.EnableMapMapping && !mapMatching.IsInitialized)
                mapMatching.Load(config.MaxArcDistance, statusMap.Node.GetAll(), Libs.DataModels.Topology.ArcNetwork.ToTopographyArcs(statusMap.Arc.GetAll(), statusMap.ArcGeometry.GetAll()));

            // Trusted events are sent first and untrusted ones second, each group in its own call;
            // an empty group sends nothing.
            bool[] arr = { true, false };
            foreach (var trusted in arr)
                Send(sendValues.Where(e => e.Event.IsTrusted == trusted).ToList(), trusted);

            // Saved after sending so the codes taken from the reports are stored; if a send
            // throws, the list is not saved.
            activeEvents.Save(actualEvents);
            Logger.Info($"Events syncronized {results.ToStringLog()}. Active events: {actualEvents.Count()}");
        }

        private EventAgentArgs[] GetValidEvents(Libs.DataModels.Event[] events)
        {
            var validEvents = events?.Where(e => e.IsValid())?.ToArray();
            if (validEvents == null || !validEvents.Any())
            {
                Logger.Info($"No valid events found: {events?.Length ?? 0} invalid events");
                return null;
            }

            // check repeated events
            var repeatedIds = validEvents.GroupBy(x => x.Uid).Where(x => x.Count() > 1).Select(x => x.Key).ToArray();
            if (repeatedIds.Any())
            {
                Logger.Warn($"Found {repeatedIds.Length} repeat Uids : {repeatedIds.ToString(",")}. Discart repeat events");
                validEvents = validEvents.GroupBy(x => x.Uid).Select(x => x.First()).ToArray();
            }

            return validEvents.Select(e => new EventAgentArgs(e)).ToArray();
        }

        private void Send(List<EventAgentArgs> events, bool trusted)
        {
            if (!events.Any())
                return;

            var dmEvents = events.Select(e => mapperResolver.Map<Libs.DataModels.Event, OmniaServer.DataLayer.V4.Events.Event>(e.Event, AfterMaps)).ToArray();
            Logger.Info($"Events {dmEvents.Length} mapped and ready to send");


            // Blocks until the server answers. The reports are matched to events by index, so they
            // must come back in the same order and count as dmEvents.
            var reports = restClient.SendAsync(dmEvents, trusted).Result;

            for (int i = 0; i < events.Count(); i++)
                events[i].SetReport((EvtRequestReport)reports[i]);


            Logger.Info($"Send {events.Count} {(trusted ? "trusted" : "untrusted")} events, {events.Count(e => e.Errors.Any())} invalid");



        }
    }
}
