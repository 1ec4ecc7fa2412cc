/*
 * Parameter row for a subsystem, adding its id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System
{
    public class SystemParameterDto : BaseParameterDto
    {
        public int SubSystemId { get; set; }
    }
}
