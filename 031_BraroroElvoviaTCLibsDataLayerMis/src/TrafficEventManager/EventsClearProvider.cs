using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	/// <summary>
	/// Provides methods to interact with event cleaning process in the database.
	/// </summary>
	public class EventsClearProvider : IEventsClearProvider
	{
		private readonly IQuery<EventsClearResultDataModel> cmd;
		public EventsClearProvider(IQuery<EventsClearResultDataModel> cmd)
		{
			this.cmd = cmd;
		}
		/// <summary>
		/// Each call runs the clean-up procedure again and returns the result rows it produces.
		/// </summary>
		public IEnumerable<EventsClearResultDataModel> Clear()
		{
			return cmd.Execute();
		}
	}
}
