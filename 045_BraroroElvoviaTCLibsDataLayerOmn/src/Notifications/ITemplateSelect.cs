using System.Collections.Generic;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    /// <summary>
    /// Template query over notifications; the situation type, sub type and template id set narrow
    /// which templates are returned.
    /// </summary>
    public interface ITemplateSelect : INotificationSelect
    {
        /// <summary>
        /// Gets or sets situation type id.
        /// </summary>
        int? SituationTypeId { get; set; }

        /// <summary>
        /// Gets or sets situation sub type id.
        /// </summary>
        int? SubSituationTypeId { get; set; }

        /// <summary>
        /// Gets or sets template ids.
        /// </summary>
        HashSet<int> TemplateIds { get; set; }
    }
}
