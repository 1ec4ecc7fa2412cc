/*
 * Runs the SP_EVT_ManageEvents stored procedure in the Mistic database and maps its result rows to
 * EventsClearResultDataModel; EventsClearProvider.Clear returns these results unchanged.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	public class EventsClearCmd : QueryBase<EventsClearResultDataModel>
	{
		public EventsClearCmd(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		protected override string GetExecuteQuery()
		{
			// Set here because the returned text is a procedure name.
			link.CommandType = CommandType.StoredProcedure;
			return "dbo.SP_EVT_ManageEvents";
		}
	}
}
