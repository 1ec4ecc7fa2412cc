namespace Braroro.Elvovia.TC.Libs.DataModels.OPCUAElectronicSignsServer
{
    /// <summary>
    /// An electronic sign module record. Port is held as a string, while the panel model uses an
    /// integer, so it must be converted where the two meet.
    /// </summary>
    public class ElectronicSignMudules
    {
        /// <summary>
        /// Gets or sets Module identifier
        /// </summary>
        public int Identifier { get; set; }

        /// <summary>
        /// Gets or sets Module Identifier
        /// </summary>
        public int IdentifierModule { get; set; }

        /// <summary>
        /// Gets or sets Module guid
        /// </summary>
        public string GUID { get; set; }

        /// <summary>
        /// Gets or sets Module description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets Module latitude
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets Module longitude
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets Module Width
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets Module Height
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets flag that signals module flasher existance
        /// </summary>
        public bool HasFlasher { get; set; }

        /// <summary>
        /// Gets or sets module type
        /// </summary>
        public int VmsType { get; set; }

        /// <summary>
        /// Gets or sets IP address
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// Gets or sets connection Port
        /// </summary>
        public string Port { get; set; }
    }
}
