/*
 * Holds one vehicle's identity, descriptive fields, flags, status with its timestamps, and last
 * known position and heading as a plain serializable data record with no behavior of its own.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [Serializable]
    public class Vehicle
    {
        public int VehicleID { get; set; }
        public int SubSystemID { get; set; }
        public string ExternalCode { get; set; }
        public string Description { get; set; }
        public string PlateNumber { get; set; }
        public int Type { get; set; }
        public bool Visible { get; set; }
        public bool Deleted { get; set; }
        public int Status { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public DateTime StatusTime { get; set; }
        public GeographyPoint Position { get; set; }
        /// <summary>
        /// Nullable, unlike the other numeric fields, so a vehicle can be left without a heading
        /// value.
        /// </summary>
        public double? Heading { get; set; }
        public Vehicle() { }
    }
}
