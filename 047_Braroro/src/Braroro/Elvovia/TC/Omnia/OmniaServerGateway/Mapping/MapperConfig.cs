/*
 * Registers two AutoMapper maps that convert between the internal event model and the V4 event
 * contract, in both directions. The event's Uid has no field of its own in the contract. It
 * travels as an extra parameter under the "Uuid" key: it is added after the outbound map and read
 * back after the inbound map. The inbound map also leaves that key out of the event's parameter
 * dictionary. Location is built from the event's points and arc ids on the way out. On the way
 * back it is split into arc ids and geometry points by the private helpers below.
 */
using AutoMapper;
using OmniaServer.DataLayer.Events;
using OmniaServer.DataLayer.V3.Events;
using OmniaServer.DataLayer.V4.Events;
using OmniaServer.DataLayer.V5.Events;
using Braroro.Italia.TC.Libs.GeoJson;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using EventV4 = OmniaServer.DataLayer.V4.Events.Event;
using Point = Braroro.Elvovia.TC.Libs.DataModels.Topology.Point;
using System.Collections.Generic;
using System.Linq;
using elvoviaEvent = Braroro.Elvovia.TC.Libs.DataModels.Event;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Mapping
{
    /// <summary>Implements the <see cref="Braroro.Elvovia.TC.Libs.Mapping.AutoMapper.MapperConfigBase" />.</summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.Mapping.AutoMapper.MapperConfigBase" />
    internal class MapperConfig:MapperConfigBase
    {

        /// <summary>The uid key.</summary>
        private const string UidKey = "Uuid";

        /// <inheritdoc />
        protected override void OnRegisterMappings()
        {
            // Outbound map. Status becomes "A" only when IsActive is true and "T" for anything
            // else. Each parameter value is turned into text with ToString. The lane count becomes
            // a bitmask of that many '1' characters, so 3 lanes gives "111". Start and end times
            // stay null when the source times are null, rather than becoming empty wrappers.
            CreateMap<elvoviaEvent, EventV4>()
                .ForMember(m => m.EventCode, opt => opt.MapFrom(src => src.Code))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => src.Description))
                .ForMember(m => m.CreatorUserName, opt => opt.MapFrom(src => src.CreatorUser))
                .ForMember(m => m.ValidatorUserName, opt => opt.MapFrom(src => src.ValidatorUser))
                .ForMember(m => m.Source, opt => opt.MapFrom(src => new Source
                {
                    Processor = src.Source,
                    Delegate = src.Delegate
                }))
                .ForMember(m => m.Classification, opt => opt.MapFrom(src => new OmniaServer.DataLayer.V3.Events.Classification
                {
                    Id = src.Priority
                }))
                .ForMember(m => m.Status, opt => opt.MapFrom(src => new Status
                {
                    Id = src.IsActive == true ? "A" : "T"
                }))
                .ForMember(m => m.StartTime, opt => opt.MapFrom(src => src.StartTime != null ? new StartTime
                {
                    Value = src.StartTime
                } : null))
                .ForMember(m => m.EndTime, opt => opt.MapFrom(src => src.EndTime != null ? new EndTime
                {
                    Value = src.EndTime
                } : null))
                .ForMember(m => m.Category, opt => opt.MapFrom(src => new Category
                {
                    Type = new Type
                    {
                        Id = src.Type
                    },
                    Subtype = new Subtype
                    {
                        Id = src.SubType
                    }
                }))
                .ForMember(m => m.Parameters, opt => opt.MapFrom(src => src.Parameters.Select(p => new Parameter(p.Key, p.Value.ToString())).ToList()))
                .ForMember(m => m.Location, opt => opt.MapFrom(src => ToLocation(src.Geometry, src.Arcs)))
                .ForMember(m => m.IncidentAttributes, opt => opt.MapFrom(src => new Situation
                {
                    LanesBitmask = new string('1', src.NoOfLanes)
                }))
                .AfterMap((src, dest) =>
                {
                    // This runs after the member mappings, so the Uid entry is appended to the
                    // parameter list they already built. The inbound map depends on this key both
                    // to restore Uid and to filter the entry out of the event's parameters.
                    dest.Parameters.Add(new Parameter
                    {
                        Key = UidKey,
                        Value = src.Uid
                    });
                });

            // Inbound map, the inverse of the one above. IsActive is true only for status "A".
            // Type and SubType fall back to 0 when the category or its parts are missing. The lane
            // count is the bitmask length, so "111" gives back 3. Parameters are copied into a
            // dictionary without the "Uuid" entry, and ToDictionary throws if any other key
            // appears twice.
            CreateMap<EventV4, elvoviaEvent>()
                .ForMember(m => m.Code, opt => opt.MapFrom(src => src.EventCode))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => src.Description))
                .ForMember(m => m.CreatorUser, opt => opt.MapFrom(src => src.CreatorUserName))
                .ForMember(m => m.ValidatorUser, opt => opt.MapFrom(src => src.ValidatorUserName))
                .ForMember(m => m.Source, opt => opt.MapFrom(src => src.Source.Processor))
                .ForMember(m => m.Delegate, opt => opt.MapFrom(src => src.Source.Delegate))
                .ForMember(m => m.Priority, opt => opt.MapFrom(src => src.Classification.Id))
                .ForMember(m => m.IsActive, opt => opt.MapFrom(src => src.Status.Id == "A"))
                .ForMember(m => m.StartTime, opt => opt.MapFrom(src => src.StartTime != null ? src.StartTime.Value : null))
                .ForMember(m => m.EndTime, opt => opt.MapFrom(src => src.EndTime != null ? src.EndTime.Value : null))
                .ForMember(m => m.Type, opt => opt.MapFrom(src => src.Category != null && src.Category.Type != null ? src.Category.Type.Id : 0))
                .ForMember(m => m.SubType, opt => opt.MapFrom(src => src.Category != null && src.Category.Subtype != null ? src.Category.Subtype.Id : 0))
                .ForMember(m => m.Parameters, opt => opt.MapFrom(src => src.Parameters.Where(p => p.Key != UidKey).ToDictionary(p => p.Key, p => p.Value)))
                .ForMember(m => m.Arcs, opt => opt.MapFrom(src => ToArcs(src.Location)))
                .ForMember(m => m.Geometry, opt => opt.MapFrom(src => ToPoints(src.Location)))
                .ForMember(m => m.NoOfLanes, opt => opt.MapFrom(src => src.IncidentAttributes != null && src.IncidentAttributes.LanesBitmask != null ? src.IncidentAttributes.LanesBitmask.Length : 0))
                .AfterMap((src, dest) =>
                {
                    // Uid stays null when no parameter carries the "Uuid" key.
                    dest.Uid = src.Parameters.FirstOrDefault(p => p.Key == UidKey)?.Value;
                });
        }
        /// <summary>Convert poins and arcs to location.</summary>
        /// <param name="points">The points.</param>
        /// <param name="arcs">The arcs.</param>
        /// <returns>Returns converted location.</returns>
        private Location ToLocation(List<Point> points, List<uint> arcs)
        {

            // When arc ids exist, the location is of ARC type: the ids are kept as strings and
            // only the first point becomes the geometry. For example, arcs [12, 40] with two
            // points give arcs "12" and "40" and the first point's coordinates. With no arcs, the
            // first point gives a POINT location, and an empty or null point list gives no
            // location at all.
            if (!arcs.IsNullOrEmpty())
                return new Location
                {
                    Type = LocationType.ARC.ToString(),
                    Arcs = arcs.Select(a => new ArcProperty(a.ToString())).ToList(),
                    Geometry = new GeoPoint(points.First().ToList())
                };
            else
                return points.IsNullOrEmpty() ? null : new Location
                {
                    Type = LocationType.POINT.ToString(),
                    Geometry = new GeoPoint(points.First().ToList())
                };
        }

        /// <summary>Convert MapGeoJson Location to points.</summary>
        /// <param name="location">The location.</param>
        /// <returns>Returns converted points.</returns>
        private List<Point> ToPoints(Location location)
        {
            // Pattern matching on the geometry's runtime type picks the conversion, so a line
            // string yields every vertex while a point yields one.
            switch (location.Geometry)
            {
                case GeoLineString l:
                    // Only the first two entries of each coordinate array are used, so any further
                    // values such as a third ordinate are dropped.
                    return l.Coordinates.Select(points => new Point(points[0], points[1])).ToList();
                case GeoPoint p:
                    return new List<Point> { new Point(p.Coordinates[0], p.Coordinates[1]) };
                default:
                    // Any other geometry type, or a null geometry, gives a null point list rather
                    // than an error.
                    return null;
            }
        }

        /// <summary>Convert MapGeoJson Location to arcs.</summary>
        /// <param name="location">The location.</param>
        /// <returns>Returns converted arcs.</returns>
        private List<uint> ToArcs(Location location)
        {
            // The result is null when the location or its arc list is null. Each string id is
            // parsed back to a uint, which reverses the ToString in ToLocation, and uint.Parse
            // throws on a non-numeric id.
            return location?.Arcs?.Select(a => uint.Parse(a.Id)).ToList();
        }
    }
}
