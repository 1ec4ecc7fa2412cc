/*
 * Internal query contract that yields TemplateParameterDto rows for the template ids collected in
 * TemplateIds.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    /// <summary>
    /// Because the filter is a HashSet, each template id appears at most once.
    /// </summary>
    internal interface ITemplateParametersQuery : IQuery<TemplateParameterDto>
    {
        /// <summary>
        /// Gets or sets template ids.
        /// </summary>
        HashSet<int> TemplateIds { get; set; }
    }
}
