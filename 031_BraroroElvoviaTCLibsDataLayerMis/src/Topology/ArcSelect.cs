/*
 * Reads the arcs of the S_ARC table in the Mistic database, skipping rows whose DISABLED flag is
 * not 0, and streams them as ArcDto objects. The SQL comes from GetExecuteQuery, and ExecuteYield
 * builds each DTO in its own lambda instead of going through the mapper.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
	public class ArcSelect : QueryBase<ArcDto>, IArcSelect
	{
		public ArcSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public IEnumerable<ArcDto> ExecuteYield()
		{
			// Each id is unboxed as int first, because a boxed int cannot be cast straight to
			// uint.
			return base.ExecuteYield(null, dr => new ArcDto
			{
				IdArc     = (uint) (int) dr["ID_ARC"],
				NA        = (uint) (int) dr["NA"],
				NB        = (uint) (int) dr["NB"],
				Length    = (float) dr["length"],
				TheGeom   = dr["THE_GEOM"].ToString()
			});
		}

		protected override string GetExecuteQuery()
		{
			return @"SELECT 
				ID_ARC,
                id_arc_vendor, 
                GUID,
				NA,
				NB,
				LENGTH,
				ST.AsText(THE_GEOM) AS THE_GEOM
			FROM S_ARC
			WHERE (DISABLED = 0)";
		}

	}
}
