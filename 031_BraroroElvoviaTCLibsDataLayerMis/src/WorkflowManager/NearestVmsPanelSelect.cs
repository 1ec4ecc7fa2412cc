/*
 * Finds the VMS panels nearest a point by calling dbo.WM_GetNearestVmsPanel. Longitude is sent as
 * LOCATION_X_1, latitude as LOCATION_Y_1, and the row limit as TopN. Callers set the properties
 * before executing.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.WorkflowManager;

public class NearestVmsPanelSelect : QueryBase<VmsPanel>, INearestVmsPanelSelect
{
	public NearestVmsPanelSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
	{
		// Use database
		this.link.Database = "Mistic";
	}

	public double Latitude { get; set; }
	public double Longitude { get; set; }
	public int? Total { get; set; }

	protected override string GetExecuteQuery()
	{
		link.CommandType = CommandType.StoredProcedure;
		link.AddParameter("LOCATION_X_1", Longitude);
		link.AddParameter("LOCATION_Y_1", Latitude);
		// A null Total sends TopN 10, so a caller that sets nothing asks for ten panels.
		link.AddParameter("TopN", Total ?? 10);
		return "dbo.WM_GetNearestVmsPanel";
	}
}
