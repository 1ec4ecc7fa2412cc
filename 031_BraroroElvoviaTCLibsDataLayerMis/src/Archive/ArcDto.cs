namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    /// <summary>
    /// Detection unit fields; the ones marked MapToParameter are the ones tagged for use as
    /// parameters.
    /// </summary>
    public class ArcDto
    {
		/// <summary>
		/// Detection Unit Id
		/// </summary>
        public int Id { get; set; }

		/// <summary>
		/// Detection Unit GUID
		/// </summary>
		public string GUID { get; set; }

		/// <summary>
		/// Detection Unit ExternalCode
		/// </summary>
		public string ExternalCode { get; set; }

		/// <summary>
		/// Detection Unit Length in meters
		/// </summary>
		[MapToParameter]
        public double Length { get; set; }

		/// <summary>
		/// Detection Unit NodeVendorFrom
		/// </summary>
		[MapToParameter]
        public long NodeVendorFrom { get; set; }

		/// <summary>
		/// Detection Unit NodeVendorTo
		/// </summary>
		[MapToParameter]
        public long NodeVendorTo { get; set; }
	}
}
