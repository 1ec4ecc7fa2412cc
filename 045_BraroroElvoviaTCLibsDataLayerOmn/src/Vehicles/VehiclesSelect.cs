using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
	/// <summary>
	/// Returns a list of vehicles. If needed, results may be filtered by external code and vehicle type.
	/// </summary>
	public class VehiclesSelect : QueryBase<VehicleDto>, IVehiclesSelect
	{
		#region Construction and destruction

		/// <summary>
		/// Constructor
		/// </summary>
		public VehiclesSelect(ISqlServerLink link, IMapperResolver mapper) :
			base(link, mapper)
		{
			// All vehicle procedures run in the Omnia database as stored procedures.
			this.link.Database = "Omnia";
			this.link.CommandType = CommandType.StoredProcedure;
		}

		#endregion

		#region IVehiclesSelect interface

	    public string ExternalCode { get; set; }

        public int? VehicleType { get; set; }

		#endregion

		#region Protected methods

		/// <summary>
		/// Build SQL Command
		/// </summary>
		protected override string GetExecuteQuery()
		{
		    // Blank or whitespace codes are sent as DBNull, so "" and "  " act the same as no
		    // code.
		    link.AddParameter(
			    "@ExternalCode", string.IsNullOrWhiteSpace(ExternalCode) ? DBNull.Value : (object)ExternalCode);

		    // A null vehicle type sends DBNull, which leaves type unfiltered.
		    link.AddParameter(
		        "@VehicleTypeID", VehicleType.HasValue ? (object)VehicleType.Value : DBNull.Value);

			return "[dbo].[GetVehicles]";
		}

		#endregion
	}
}
