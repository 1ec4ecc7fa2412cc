using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Represents a Vms Panel
    /// </summary>
    public class VmsPanel
    {
        /// <summary>
        /// Gets or sets Vms Panel identifier
        /// </summary>
        public int PanelId { get; set; }

        /// <summary>
        /// Gets or sets Compass identifier
        /// </summary>
        public int? CompassId { get; set; }

        /// <summary>
        /// Gets or sets Fep identifier
        /// </summary>
        public int? FepId { get; set; }

        /// <summary>
        /// Gets or sets Style identifier
        /// </summary>
        public int? StyleId { get; set; }

        /// <summary>
        /// Gets or sets Vms Panel name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets Vms Panel description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets Arc identifier
        /// </summary>
        public int? ArcId { get; set; }

        /// <summary>
        /// Gets or sets Distance
        /// </summary>
        public float? Distance { get; set; }

        /// <summary>
        /// Gets or sets Latitude of the Vms Panel
        /// </summary>
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or sets Longitude of the Vms Panel
        /// </summary>
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or sets IP Address
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// Gets or sets connection port of the Vms Panel
        /// </summary>
        public int? Port { get; set; }

        /// <summary>
        /// Gets or sets If Vms Panel is disable
        /// </summary>
        public bool? Disabled { get; set; }

        /// <summary>
        /// Gets or sets Owner identifier
        /// </summary>
        public int? OwnerId { get; set; }

        /// <summary>
        /// Gets or sets Order of the Vms Panel
        /// </summary>
        public int? CustomOrder { get; set; }

        /// <summary>
        /// Gets or sets Filter of the Vms Panel
        /// </summary>
        public Int16? GUI_Filter { get; set; }

        /// <summary>
        /// Gets or sets Matrix type identifier
        /// </summary>
        public Int16? Id_Type { get; set; }

        /// <summary>
        /// Gets or sets if Vms panel is Deleted
        /// </summary>
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets Subsystem_Id
        /// </summary>
        public Int32? Id_System { get; set; }

        /// <summary>
        /// Gets or sets Orientation
        /// </summary>
        public Int16? Orientation { get; set; }

        /// <summary>
        /// Gets or sets IsVirtual flag
        /// </summary>
        public bool? IsVirtual { get; set; }

        /// <summary>
        /// Gets or sets DetailsURL
        /// </summary>
        public string DetailsURL { get; set; }

        /// <summary>
        /// Gets or sets Is Locked identifier
        /// </summary>
        public int? IsLocked { get; set; }

        /// <summary>
        /// Gets or sets the UniqueIdentifier
        /// </summary>
        public Guid GUID { get; set; }

        /// <summary>
        /// Gets or sets the IsHistoryEnabled flag
        /// </summary>
        public bool IsHistoryEnabled { get; set; }

        /// <summary>
        /// Gets or sets the CombineMaxPriorityMessages flag
        /// </summary>
        public bool CombineMaxPriorityMessages { get; set; }

        /// <summary>
        /// Gets or sets the CommunicationsTimeout
        /// </summary>
        public int? CommunicationsTimeout { get; set; }

        /// <summary>
        /// Gets or sets the DisabledDiagnosticStatusValidation
        /// </summary>
        public bool? DisabledDiagnosticStatusValidation { get; set; }

        /// <summary>
        /// Gets or sets the IsLaneManagement
        /// </summary>
        public bool IsLaneManagement { get; set; }
    }
}
