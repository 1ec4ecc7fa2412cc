using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Internal query for workflow template parameters; the id set holds each id once.
    /// </summary>
    internal interface ITemplateParametersQuery : IQuery<TemplateParameterDto>
    {
        /// <summary>
        /// Gets or sets template ids.
        /// </summary>
        HashSet<int> TemplateIds { get; set; }
    }
}
