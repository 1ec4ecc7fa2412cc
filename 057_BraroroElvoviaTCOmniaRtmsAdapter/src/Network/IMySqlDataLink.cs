using System.Data;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Network
{
    /// <summary>
    /// Link to the RTMS MySQL database.
    /// </summary>
    public interface IMySqlDataLink
    {
        /// <summary>
        /// Runs the query and returns all its rows.
        /// </summary>
        DataTable ExecuteQuery(string query);
    }
}
