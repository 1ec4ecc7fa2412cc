/*
 * Serializable controller record: ids for controller type, roadside unit, subsystem and priority,
 * external codes, visibility flags, and optional junction symbol placement, WGS84 position and
 * label position.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    using System;

    [Serializable]
    public class Tlc
    {
        public int ControllerID { get; set; }

        public string Description { get; set; }

        public int ControllerTypeID { get; set; }

        public int RoadsideUnitID { get; set; }

        public string ExternalCode { get; set; }

        public int SubSystemID { get; set; }

        public int ObjectPriorityID { get; set; }

        /// <summary>
        /// Visible, Deleted and Disabled are independent booleans; this class does not tie them
        /// together.
        /// </summary>
        public bool Visible { get; set; }

        public bool Deleted { get; set; }

        public DateTime LastUpdate { get; set; }

        public Guid GUID { get; set; }

        public string ExternalId { get; set; }

        public bool Disabled { get; set; }

        /// <summary>
        /// Junction symbol position, size and rotation, the coordinates and the label position are
        /// all nullable, so a controller record can exist without any map placement.
        /// </summary>
        public int? JunctionX { get; set; }

        public int? JunctionY { get; set; }

        public int? JunctionSymbolID { get; set; }

        public int? SymbolWidth { get; set; }

        public int? SymbolHeight { get; set; }

        public int? JunctionSymbolRotation { get; set; }

        public double? WGS84Latitude { get; set; }

        public double? WGS84Longitude { get; set; }

        public int? LabelX { get; set; }

        public int? LabelY { get; set; }

        public bool LabelVisible { get; set; }
    }
}
