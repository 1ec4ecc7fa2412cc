/*
 * Registers AutoMapper maps that turn rows from a SqlDataReader or DataRow into topology DTOs, and
 * those DTOs into domain types for arcs, arc geometry, nodes, logical nodes, paths, paths with
 * arcs and points. OnRegisterMappings overrides the base class hook and holds all map definitions.
 * Arc geometry arrives as coordinate text: ConvertCoordinatesToArray parses it into float pairs,
 * and ConvertArrayToGeoInfo turns those pairs into PointDto objects. Both helpers are public and
 * static, so they can be used without a mapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using AutoMapper;
using Microsoft.Data.SqlClient;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class TopologyMappings : MapperConfigBase
    {
        /// <summary>
        /// Parsing with the invariant culture makes '.' the decimal separator, so "45.2" reads the
        /// same whatever culture the thread runs under.
        /// </summary>
        private static readonly CultureInfo Culture = CultureInfo.InvariantCulture;

        protected override void OnRegisterMappings()
        {
            // The reader indexer reads the current row, so this map only works while the reader is
            // positioned on a row. A DBNull in THE_GEOM becomes an empty string through ToString,
            // which the geometry parser treats as having no points.
            CreateMap<SqlDataReader, ArcDto>()
            .ForMember(m => m.IdArc, o => o.MapFrom(s => s["ID_ARC"]))
            .ForMember(m => m.Guid, o => o.MapFrom(s => s["GUID"]))
            .ForMember(m => m.IdArcVendor, o => o.MapFrom(s => s["id_arc_vendor"]))
            .ForMember(m => m.NA, o => o.MapFrom(s => s["NA"]))
            .ForMember(m => m.NB, o => o.MapFrom(s => s["NB"]))
            .ForMember(m => m.Length, o => o.MapFrom(s => s["length"]))
            .ForMember(m => m.TheGeom, o => o.MapFrom(s => s["THE_GEOM"].ToString()));

            // This map reads the same columns as the reader map above, so a column rename must be
            // made in both.
            CreateMap<DataRow, ArcDto>()
            .ForMember(m => m.IdArc, o => o.MapFrom(s => s["ID_ARC"]))
            .ForMember(m => m.Guid, o => o.MapFrom(s => s["GUID"]))
            .ForMember(m => m.IdArcVendor, o => o.MapFrom(s => s["id_arc_vendor"]))
            .ForMember(m => m.NA, o => o.MapFrom(s => s["NA"]))
            .ForMember(m => m.NB, o => o.MapFrom(s => s["NB"]))
            .ForMember(m => m.Length, o => o.MapFrom(s => s["length"]))
            .ForMember(m => m.TheGeom, o => o.MapFrom(s => s["THE_GEOM"].ToString()))
            ;

            // NodeDto fills its members through the MapFromDataRow extension instead of listing
            // each column.
            CreateMap<DataRow, NodeDto>().MapFromDataRow();
            // Null Latitude, Longitude and ID_ZONE become 0, so a missing coordinate cannot be
            // told apart from a real zero. Description and GUID are passed through as they are,
            // DBNull included.
            CreateMap<DataRow, LogicalNodeDto>()
            .ForMember(m => m.Id_logicalnode, o => o.MapFrom(s => s["Id_logicalnode"]))
            .ForMember(m => m.Description, o => o.MapFrom(s => s["Description"]))
            .ForMember(m => m.Latitude, o => o.MapFrom(s => s["Latitude"] == DBNull.Value ? 0 : s["Latitude"]))
            .ForMember(m => m.Longitude, o => o.MapFrom(s => s["Longitude"] == DBNull.Value ? 0 : s["Longitude"]))
            .ForMember(m => m.GUID, o => o.MapFrom(s => s["GUID"]))
            .ForMember(m => m.Id_Zone, o => o.MapFrom(s => s["ID_ZONE"] == DBNull.Value ? 0 : s["ID_ZONE"]))
            ;
            // The same rule turns a null length, endpoint node, or speed into 0. The
            // id_path_vendor column becomes ExternalId.
            CreateMap<DataRow, PathDto>()
            .ForMember(m => m.Id_Path, o => o.MapFrom(s => s["ID_PATH"]))
            .ForMember(m => m.Name, o => o.MapFrom(s => s["name"]))
            .ForMember(m => m.Length, o => o.MapFrom(s => s["length"] == DBNull.Value ? 0 : s["length"]))
            .ForMember(m => m.GUID, o => o.MapFrom(s => s["GUID"]))
            .ForMember(m => m.Id_logicalnode_orig, o => o.MapFrom(s => s["Id_logicalnode_orig"] == DBNull.Value ? 0 : s["Id_logicalnode_orig"]))
            .ForMember(m => m.Id_logicalnode_dest, o => o.MapFrom(s => s["Id_logicalnode_dest"] == DBNull.Value ? 0 : s["Id_logicalnode_dest"]))
            .ForMember(m => m.SpeedMax, o => o.MapFrom(s => s["SpeedMax"] == DBNull.Value ? 0 : s["SpeedMax"]))
            .ForMember(m => m.SpeedMin, o => o.MapFrom(s => s["SpeedMin"] == DBNull.Value ? 0 : s["SpeedMin"]))
            .ForMember(m => m.ExternalId, o => o.MapFrom(s => s["id_path_vendor"]))
            ;
            // Maps the row-shaped DTO onto domain names: IdArc becomes Code, the vendor id becomes
            // ExternalId and the GUID becomes Uid.
            CreateMap<ArcDto, Arc>()
            .ForMember(m => m.Code, o => o.MapFrom(s => s.IdArc))
            .ForMember(m => m.ExternalId, o => o.MapFrom(s => s.IdArcVendor))
            .ForMember(m => m.Uid, o => o.MapFrom(s => s.Guid))
            .ForMember(m => m.NodeA, o => o.MapFrom(s => s.NA))
            .ForMember(m => m.NodeB, o => o.MapFrom(s => s.NB))
            .ForMember(m => m.Length, o => o.MapFrom(s => s.Length))
            ;
            // The geometry is parsed while mapping. Bad text yields an empty Geometries list, not
            // an exception.
            CreateMap<ArcDto, ArcGeometry>()
            .ForMember(m => m.Code, o => o.MapFrom(s => s.IdArc))
            .ForMember(m => m.Geometries, o => o.MapFrom(s => ConvertArrayToGeoInfo(s.TheGeom)))
            ;
            // Coord_X goes to Longitude and Coord_Y goes to Latitude.
            CreateMap<NodeDto, Node>()
            .ForMember(m => m.Code, o => o.MapFrom(s => s.Id_Node))
            .ForMember(m => m.Longitude, o => o.MapFrom(s => s.Coord_X))
            .ForMember(m => m.Latitude, o => o.MapFrom(s => s.Coord_Y))
            .ForMember(m => m.ExternalId, o => o.MapFrom(s => s.Id_Node_Vendor))
            ;
            ////Route
            CreateMap<DataRow, PathWithArcsDto>().MapFromDataRow(true);
            // Each field is copied to its renamed counterpart, with no conversion.
            CreateMap<PathWithArcsDto, PathWithArcs>()
            .ForMember(m => m.PathGuid, o => o.MapFrom(s => s.PathGuid))
            .ForMember(m => m.IdArc, o => o.MapFrom(s => s.Id_Arc))
            .ForMember(m => m.ArcOrder, o => o.MapFrom(s => s.Arc_Order))
            .ForMember(m => m.IdNode, o => o.MapFrom(s => s.Id_Node))
            .ForMember(m => m.IdPath, o => o.MapFrom(s => s.Id_Path))
            .ForMember(m => m.CoordX, o => o.MapFrom(s => s.Coord_X))
            .ForMember(m => m.CoordY, o => o.MapFrom(s => s.Coord_Y))
            .ForMember(m => m.CumulativeLength, o => o.MapFrom(s => s.CumulativeLength))
            .ForMember(m => m.PathLength, o => o.MapFrom(s => s.PathLength))
            .ForMember(m => m.IsNA, o => o.MapFrom(s => s.IsNA));
            //LogicalNode
            CreateMap<LogicalNodeDto, LogicalNode>()
            .ForMember(m => m.Id, o => o.MapFrom(s => s.Id_logicalnode))
            .ForMember(m => m.Description, o => o.MapFrom(s => s.Description))
            .ForMember(m => m.Latitude, o => o.MapFrom(s => s.Latitude))
            .ForMember(m => m.Longitude, o => o.MapFrom(s => s.Longitude))
            .ForMember(m => m.Uid, o => o.MapFrom(s => s.GUID))
            .ForMember(m => m.ZoneId, o => o.MapFrom(s => s.Id_Zone))
            ;
            //Path
            CreateMap<PathDto, Path>()
            .ForMember(m => m.Id, o => o.MapFrom(s => s.Id_Path))
            .ForMember(m => m.Description, o => o.MapFrom(s => s.Name))
            .ForMember(m => m.Length, o => o.MapFrom(s => s.Length))
            .ForMember(m => m.Uid, o => o.MapFrom(s => s.GUID))
            .ForMember(m => m.LogicalNodeOrigId, o => o.MapFrom(s => s.Id_logicalnode_orig))
            .ForMember(m => m.LogicalNodeDestId, o => o.MapFrom(s => s.Id_logicalnode_dest))
            .ForMember(m => m.SpeedMax, o => o.MapFrom(s => s.SpeedMax))
            .ForMember(m => m.SpeedMin, o => o.MapFrom(s => s.SpeedMin))
            .ForMember(m => m.ExternalId, o => o.MapFrom(s => s.ExternalId));

            //Point
            CreateMap<PointDto, Point>();
        }

        /// <summary>
        /// Index 0 of each parsed pair becomes Latitude and index 1 becomes Longitude. Because the
        /// parser swaps the order, "LINESTRING(10.5 45.2, 11 46)" gives the points (lat 45.2, lon
        /// 10.5) and (lat 46, lon 11).
        /// </summary>
        public static List<PointDto> ConvertArrayToGeoInfo(string geom) =>
        ConvertCoordinatesToArray(geom).Select(coord => new PointDto { Latitude = coord[0], Longitude = coord[1] }).ToList();

        public static float[][] ConvertCoordinatesToArray(string wkt)
        {
            // Null or empty input returns an empty array rather than null, so callers can
            // enumerate the result directly.
            if (string.IsNullOrEmpty(wkt)) { return new float[0][]; }
            try
            {
                // Removing the keywords and every parenthesis leaves comma-separated "x y" chunks.
                // For example, "POINT(7.1 44.9)" becomes the single chunk "7.1 44.9".
                var wkt2 = wkt.Replace("LINESTRING", "")
                              .Replace("POLYGON", "")
                              .Replace("POINT", "")
                              .Replace("(", "")
                              .Replace(")", "")
                              .Split(',');
                // There is one slot per chunk. Every slot gets filled unless the whole call fails.
                var geoPoints = new float[wkt2.Length][];

                for (var i = 0; i < wkt2.Length; i++)
                {
                    float[] aux = new float[2];
                    // The split on spaces drops empty entries, so the chunk's two numbers land at
                    // indexes 0 and 1 whatever spaces surround them.
                    string[] pts = wkt2[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    // A chunk with fewer than two numbers throws an index error, and a non-numeric
                    // value throws a format error. Both reach the outer catch.
                    try
                    {
                        // The text gives x (longitude) first, so the pair is stored as [second
                        // number, first number], which is [y, x].
                        aux[0] = float.Parse(pts[1], Culture);
                        aux[1] = float.Parse(pts[0], Culture);
                    }
                    catch (Exception e)
                    {
                        throw (e);
                    }

                    geoPoints[i] = aux;
                }
                return geoPoints;
            }
            catch (Exception ex)
            {
                // Any failure discards the points already parsed, so one bad chunk empties the
                // whole geometry after logging a warning.
                Abstractions.Logging.Logger.Warn(ex);
                return new float[0][];
            }
        }
    }
}
