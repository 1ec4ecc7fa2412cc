using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Query for users who may own a workflow. Area and template filters are optional, and Limit
    /// caps the rows. ExcludeId leaves one user out of the result.
    /// </summary>
    public interface IPossibleOwnerSelect : IQuery<PossibleOwnerDto>
    {
        /// <summary>
        /// Gets or sets area id.
        /// </summary>
        int? AreaID { get; set; }

        /// <summary>
        /// Gets or sets template id.
        /// </summary>
        int? TemplateID { get; set; }

        /// <summary>
        /// Gets or sets limit on returned number of users.
        /// </summary>
        int Limit { get; set; }

        /// <summary>
        /// Gets or sets user id tu be excluded from result.
        /// </summary>
        int? ExcludeId { get; set; }
    }
}
