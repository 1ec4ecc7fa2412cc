using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

namespace Braroro.Elvovia.TC.Libs.DataModels.Vehicles
{
    /// <summary>
    /// The operating user is identified by an external code and a name only.
    /// </summary>
    public class VehicleUser
    {
        /// <summary>
        /// Gets or sets the external identifier of the operating user
        /// </summary>
        public string ExternalCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the operating user 
        /// </summary>
        public string UserName { get; set; }
    }
}
