namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// The position of an aligned asset; empty when the asset has no point geometry.
    /// </summary>
    public class GeoInfoData
    {
        public string Projection { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
