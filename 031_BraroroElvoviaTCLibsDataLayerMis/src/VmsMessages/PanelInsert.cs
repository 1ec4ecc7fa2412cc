/*
 * Inserts a panel's module images into the VU queue by calling dbo.VmsInsertMessageInVuQueue. Each
 * status becomes a PanelId, ModuleId and ImgTag row in a DataTable, which is passed as a
 * structured parameter together with the layout id.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages;

public class PanelInsert : CommandBase<PanelStatus>
{
	public PanelInsert(ISqlServerLink link) : base(link)
	{
		this.link.Database = "Mistic";
	}

	protected override string GetExecuteQuery(PanelStatus dto)
	{
		// Call stored procedure
		this.link.CommandType = System.Data.CommandType.StoredProcedure;

		var dt = new DataTable();
		dt.Columns.Add("PanelId");
		dt.Columns.Add("ModuleId");
		dt.Columns.Add("ImgTag");
		// Both branches build the same rows: with two statuses for panel 7, two rows are sent,
		// each with PanelId 7. An empty statuses list takes the loop and sends an empty table.
		if (dto.Panel.statuses.Count == 1)
		{
			var row = dt.NewRow();
			row["PanelId"] = dto.Panel.PanelId;
			row["ModuleId"] = dto.Panel.statuses[0].ModuleId;
			row["ImgTag"] = dto.Panel.statuses[0].ImgTag;
			dt.Rows.Add(row);
		} else {
			foreach (var status in dto.Panel.statuses) {
				var row = dt.NewRow();
				row["PanelId"] = dto.Panel.PanelId;
				row["ModuleId"] = status.ModuleId;
				row["ImgTag"] = status.ImgTag;
				dt.Rows.Add(row);
			}
		}
		this.link.AddParameter("@modulePanelList", dt, ParameterDirection.Input, SqlDbType.Structured);
	    this.link.AddParameter("@LayoutId", dto.Panel.LayoutId, SqlDbType.Int);
	    return "dbo.VmsInsertMessageInVuQueue";
	}
}
