using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.Requests;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    /// <summary>
    /// The select interface for get requets by ids.
    /// </summary>
    public interface IGetRequestsByIds : IQuery<RequestDto>
    {
        /// <summary>
        /// Gets or sets enumerable of ids.
        /// </summary>
        IEnumerable<int> Ids { get; set; }
    }
}
