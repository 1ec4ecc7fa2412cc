using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	/// <summary>
	/// Runs the profile procedure in Mistic.
	/// </summary>
	public class ProfileSelect : QueryBase<ProfileDto>, IProfileSelect
	{
		public ProfileSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public int ProfileDayOffset { get; set; }

		protected override string GetExecuteQuery()
		{
			// We must set the commandTimeout to zero or else the query sometimes doesn't
			// finish for huge amount of data!
			this.link.CommandTimeout = 0;
			this.link.CommandType = CommandType.StoredProcedure;
			// Unlike the step codes, the offset is sent as Int.
			this.link.AddParameter("@ProfileDayOffset", this.ProfileDayOffset, SqlDbType.Int);
			return "[dbo].[TrafficDataProfile_Select]";
		}
	}
}
