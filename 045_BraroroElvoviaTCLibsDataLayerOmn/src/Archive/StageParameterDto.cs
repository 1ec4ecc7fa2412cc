/*
 * Parameter row for a stage; StageProvider groups these by StageId.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class StageParameterDto : BaseParameterDto
    {
        public int StageId { get; set; }
    }
}
