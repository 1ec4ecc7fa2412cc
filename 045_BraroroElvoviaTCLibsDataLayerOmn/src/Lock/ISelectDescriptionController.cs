/*
 * Query contract for DescriptionControllerDto rows, with the controller id passed as a string.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public interface ISelectDescriptionController : IQuery<DescriptionControllerDto>
    {
        string ControllerId { get; set; }
    }
}
