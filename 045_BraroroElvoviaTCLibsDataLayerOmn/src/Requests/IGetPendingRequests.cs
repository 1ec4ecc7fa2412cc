using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    /// <summary>
    /// This interface defines select query.
    /// </summary>
    public interface IGetPendingRequests : IQuery<RequestDto>
    {
        /// <summary>
        /// Gets or sets command name.
        /// </summary>
        string CommandName { get; set; }
    }
}
