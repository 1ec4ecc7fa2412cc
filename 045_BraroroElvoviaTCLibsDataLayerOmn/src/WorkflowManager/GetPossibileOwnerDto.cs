/*
 * Plain data holder with one nullable area id, so a caller can leave the area unset.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class GetPossibileOwnerDto
    {
        public int? AreaID { get; set; }
    }
}
