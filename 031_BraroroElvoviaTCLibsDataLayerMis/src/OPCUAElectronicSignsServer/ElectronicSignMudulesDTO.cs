namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.OPCUAElectronicSignsServer
{
    /// <summary>
    /// Represents the dto model for storing result of the get electronic sign modules.
    /// </summary>
    public class ElectronicSignMudulesDTO
    {
        /// <summary>
        /// Gets or sets the identifier of electronic sign module.
        /// </summary>
        [MapToParameter]
        public int Identifier { get; set; }

        /// <summary>
        /// Gets or sets the object identifier in Elvovia.
        /// </summary>
        [MapToParameter]
        public int IdentifierModule { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier of the module.
        /// </summary>
        [MapToParameter]
        public string GUID { get; set; }

        /// <summary>
        /// Gets or sets the note describing the module.
        /// </summary>
        [MapToParameter]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a latitude of the module.
        /// </summary>
        [MapToParameter]
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets a longitude of the module.
        /// </summary>
        [MapToParameter]
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets a width of the module.
        /// </summary>
        [MapToParameter]
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets a height of the module.
        /// </summary>
        [MapToParameter]
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether module has flasher.
        /// </summary>
        [MapToParameter]
        public bool HasFlasher { get; set; }

        /// <summary>
        /// Gets or sets the VMS type identifier.
        /// </summary>
        [MapToParameter]
        public int VmsType { get; set; }

        /// <summary>
        /// Gets or sets the IP.
        /// </summary>
        [MapToParameter]
        public string IP { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        [MapToParameter]
        public string Port { get; set; }
    }
}
