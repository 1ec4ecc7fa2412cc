using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Query for open scheduled HT over requests.
    /// </summary>
    public interface IOpenScheduledHTOverRequestsSelect : IQuery<OpenScheduledHTOverRequestDto>
    {
    }
}
