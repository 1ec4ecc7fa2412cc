/*
 * Helpers that shape gateway events for the server and read back its replies. Map-matching results
 * are reduced to the most frequent arc, and that arc's id and point are written into an outgoing
 * event's location. Point geometries are cut to two coordinates. Server reports are copied onto
 * the stored args and rendered as text for logs.
 */
using OmniaServer.DataLayer.V3.Events;
using OmniaServer.DataLayer.V4.Events;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using Braroro.Italia.TC.Libs.GeoJson;
using System;
using System.Collections.Generic;
using System.Linq;
using Event = OmniaServer.DataLayer.V4.Events.Event;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    internal static class DataModelExtensions
    {
        public static void ValidateForOmnia(this Event @event)
        {
            // Only a point's extra coordinates are cut, so [x, y, z] becomes [x, y]; other
            // geometries are left unchanged.
            if (@event.Location.Geometry is GeoPoint point && point.Coordinates.Count > 2)
                point.Coordinates = point.Coordinates.Take(2).ToList();
        }

        public static void SetReport(this EventAgentArgs args, EvtRequestReport report)
        {
            // The code returned by the server is kept on the stored event, so it is saved with the
            // active list and reused on the next run.
            args.Event.Code = report.EvtCode;
            args.HttpStatus = report.HttpStatus;
            args.Errors = report.Errors;
        }

        internal static void Close(this Libs.DataModels.Event @event)
        {
            @event.EndTime = Libs.Abstractions.Clock.Now;
            @event.IsActive = false;
        }

        internal static string ToStringLog(this IEnumerable<EvtRequestReport> reports)
        {
            return reports.Select(r => "\t" + r.ToStringLog()).ToString("\n");
        }

        internal static string ToStringLog(this EvtRequestReport report)
        {
            return report.HttpStatus + (report.EvtCode ?? report.EvtTitle) + ": " + (report.Errors.Any() ? report.Errors.ToString(" | ") : null);
        }

        internal static MapMatchingResult GetBestResult(this IEnumerable<MapMatchingResult> results)
        {
            // The most frequent non-zero arc wins, and its first result is returned. For arcs 5,
            // 7, 5, 0 the groups order as 7 (one) then 5 (two), so 5 wins. On a tie, the group met
            // last in the input wins, because OrderBy keeps input order.
            return results.Where(x => x.Arc != 0) // has arc
           .GroupBy(x => x.Arc)// group by arc
           .OrderBy(x => x.Count())// more ocurrences 
           .LastOrDefault()?.First();
        }

        internal static void SetArc(this Event @event, IEnumerable<MapMatchingResult> results)
        {
            if (results == null || !results.Any())
                return;

            var result = results.GetBestResult();
            if (result == null || result.Arc == 0)
                return;

            // A missing location is created here, so the arc and point can always be written.
            @event.Location = @event.Location ?? new Location();

            @event.Location.Type = "1";
            @event.Location.Arcs = new List<ArcProperty> { new ArcProperty(result.Arc.ToString()) };
            @event.Location.Geometry = new GeoPoint(result.Longitude, result.Latitude);
        }

        internal static bool IsValid(this Libs.DataModels.Event @event)
        {
            return !string.IsNullOrEmpty(@event.Uid) &&
                   !string.IsNullOrEmpty(@event.Description) &&
                   @event.StartTime != default(DateTime) &&
                   !string.IsNullOrWhiteSpace(@event.Source) &&
                   @event.Type != 0 &&
                   @event.SubType != 0 &&
                   !string.IsNullOrWhiteSpace(@event.Priority) &&
                   @event.Geometry != null;
        }
    }
}
