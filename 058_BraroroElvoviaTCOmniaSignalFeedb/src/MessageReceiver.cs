/*
 * Turns a parsed signal group feedback message into an export payload. Receive finds the
 * controller's GUID through the data agent, loads the color table, and takes the
 * controller-to-signal-group lookup from a per-instance memory cache, filling it from the agent on
 * a miss. It then walks the color bytes by 1-based position, keeping positions configured for that
 * controller and naming each color.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Extensions.Caching.Memory;
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
    using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;

    /// <summary>
    /// Message receiver.
    /// </summary>
    public class MessageReceiver : IMessageReceiver
    {
        private readonly ISignalGroupFeedbackExporterAgent signalGroupFeedbackExporterAgent;
        /// <summary>
        /// Holds the controller signal group lookup for 30 minutes; it belongs to this instance, so
        /// a new MessageReceiver starts with an empty cache.
        /// </summary>
        private readonly MemoryCache cache;

        public MessageReceiver(ISignalGroupFeedbackExporterAgent signalGroupFeedbackExporterAgent)
        {
            this.signalGroupFeedbackExporterAgent = signalGroupFeedbackExporterAgent;
            this.cache = new MemoryCache(new MemoryCacheOptions());
        }

        /// <inheritdoc/>
        public SignalGroupFeedbackExportDto Receive(SignalGroupFeedbackMsg msg)
        {
           
            var controllerGuid = this.signalGroupFeedbackExporterAgent.SelectControllerGuid(msg.ControllerId)?.Guid;
            // An unknown controller, or one without a GUID, is logged and yields null instead of a
            // payload.
            if (string.IsNullOrWhiteSpace(controllerGuid))
            {
                Logger.Error($"controller non found ID {msg.ControllerId}");
                return null!;
            }

            var colors = this.signalGroupFeedbackExporterAgent.SelectSignalGroupColors();
          
            var result = new SignalGroupFeedbackExportDto()
            {
                timestamp = msg.TimestampMessage.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture),
                GUID = controllerGuid,
            };

            var signals = new List<SignalExportDto>();

            // Lookup keyed by controller GUID with signal group numbers as values; a miss reloads
            // all controllers at once.
            if (!this.cache.TryGetValue("controllerSignalGroups", out ILookup<string, int> controllerSignalGroups))
            {
                controllerSignalGroups = this.signalGroupFeedbackExporterAgent.SelectControllerSignalGroups();
                this.cache.Set("controllerSignalGroups", controllerSignalGroups, TimeSpan.FromMinutes(30));
            }

            for (int i = 1; i <= msg.Color.Count(); i++)
            {
                try
                {
                    var signalColorNumber = msg.Color.ElementAt(i - 1);
                    // Example: colors [3, 5, 4] and groups {1, 3} for this GUID emit progressID 1
                    // with color 3's name and progressID 3 with color 4's name, skipping position
                    // 2. A GUID absent from the lookup gives an empty set, so no signals are
                    // emitted.
                    var currentControllerSignalGroups = controllerSignalGroups.Contains(controllerGuid) ? controllerSignalGroups[controllerGuid].ToHashSet<int>() : new HashSet<int>();
                    if (currentControllerSignalGroups.Contains(i))
                    {
                        var colorName = colors.FirstOrDefault(c => c.SignalGroupColorID == signalColorNumber)?.Name;
                        // A color number missing from the table is logged and only that position
                        // is skipped.
                        if (colorName == null)
                        {
                            Logger.Error($"color not found {signalColorNumber}");
                            continue;
                        }

                        signals.Add(new SignalExportDto()
                        {
                            color = colorName,
                            progressID = i,
                        });
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.ToString());
                }
            }

            result.signals = signals;

            return result;
        }
    }
}
