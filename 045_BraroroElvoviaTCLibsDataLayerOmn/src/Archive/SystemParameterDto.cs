/*
 * Parameter row for a subsystem, keyed to it by SubSystemId.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SystemParameterDto : BaseParameterDto
    {
        public int SubSystemId { get; set; }
    }
}
