/*
 * Parameter row for a stage, adding the stage's id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage
{
    public class StageParameterDto : BaseParameterDto
    {
        public int StageId { get; set; }
    }
}
