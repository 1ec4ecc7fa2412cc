/*
 * Describes one lane management sign: its identifiers, descriptive text, status, position as
 * GeoInfo, optional WGS84 coordinates and a list of parameter name and value pairs.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class VariableMessageSign
    {
        public int Subsystem { get; set; }
        public string GUID { get; set; }
        public long PanelId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Model { get; set; }
        public string Uri { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Getter-only with an initializer, so every instance reports the same type and no caller
        /// can change it.
        /// </summary>
        public string Type { get; } = "LANE_MANAGEMENT_GANTRY";
        public GeoInfo GeoInfo { get; set; }
        public string LastUpdateTimeUTC { get; set; }
        public double?  WGS84Latitude { get; set; }
        public double?  WGS84Longitude { get; set; }
        public List<VariableMessageSignParameter> Parameters { get; set; } = new List<VariableMessageSignParameter>();
    }
}
