/*
 * Abstract base for the archive DTOs, holding id, GUID, codes, description and a deleted flag. It
 * also carries nullable WGS84 coordinates that satisfy IGeographyPointWgs84.
 * VariableMessageSignDto derives from it.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Geography;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public abstract class BaseDto : IGeographyPointWgs84
    {
        public int Id { get; set; }

        public string GUID { get; set; }

        public string ExternalCode { get; set; }

        public string Description { get; set; }

        public bool Deleted { get; set; }

        public double? WGS84Latitude { get; set; }

        public double? WGS84Longitude { get; set; }
    }
}
