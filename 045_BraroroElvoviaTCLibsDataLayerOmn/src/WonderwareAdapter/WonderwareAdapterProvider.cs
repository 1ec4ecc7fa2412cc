/*
 * Answers alarm-node requests for a tunnel type by running the tunnel alarm query with that type
 * ID and returning its results as a list.
 */
using System.Collections.Generic;
using System.Linq;

using Braroro.Elvovia.TC.Libs.DataLayer.WonderwareAdapter;
using Braroro.Elvovia.TC.Libs.DataModels.WonderwareAdapter;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WonderwareAdapter
{
	/// <summary>
	/// Provider for Wonderware adapter requests
	/// </summary>
	public class WonderwareAdapterProvider : IWonderwareAdapterProvider
	{
		#region Private data

		private readonly ITunnelAlarmSelect tunnelAlarmSelect;

		#endregion

		#region Construction and destruction

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tunnelAlarmSelect">Query calls for tunnel alarms</param>
		public WonderwareAdapterProvider(ITunnelAlarmSelect tunnelAlarmSelect)
		{
			this.tunnelAlarmSelect = tunnelAlarmSelect;
		}

		#endregion

		#region IWonderwareAdapterProvider interface

		/// <summary>
		/// <see cref="IWonderwareAdapterProvider.GetAlarmNodes(int)"/>
		/// </summary>
		public IReadOnlyList<TunnelAlarm> GetAlarmNodes(int tunnelTypeId)
		{
			// ToList runs the query immediately and collects its results, so the caller receives a
			// list that no longer depends on the query object.
			return tunnelAlarmSelect.WithParameters(tunnelTypeId).Execute().ToList();
		}

		#endregion
	}
}
