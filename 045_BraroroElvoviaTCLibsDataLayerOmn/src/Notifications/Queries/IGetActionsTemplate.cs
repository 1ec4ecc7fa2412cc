using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    /// <summary>
    /// Query for action templates; TemplateId is nullable, so a filter may be left unset.
    /// </summary>
    public interface IGetActionsTemplate : IQuery<ActionTemplateDto>
    {
        /// <summary>
        /// Gets or sets template id to filter for.
        /// </summary>
        int? TemplateId { get; set; }
    }
}
