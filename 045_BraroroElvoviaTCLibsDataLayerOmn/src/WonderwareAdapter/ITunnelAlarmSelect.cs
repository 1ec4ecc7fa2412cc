using Braroro.Elvovia.TC.Libs.DataAccess;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WonderwareAdapter
{
    /// <summary>
    /// Query for tunnel alarms; WithParameters returns the query itself, so calls can be chained.
    /// </summary>
    public interface ITunnelAlarmSelect : IQuery<Braroro.Elvovia.TC.Libs.DataModels.WonderwareAdapter.TunnelAlarm>
    {
        /// <summary>
        /// Set filter to fetch data only of specific tunnel type.
        /// </summary>
        /// <param name="TunnelTypeID">Tunnel ID of type to filter results with.</param>
        ITunnelAlarmSelect WithParameters(int? TunnelTypeID = null);

    }
}
