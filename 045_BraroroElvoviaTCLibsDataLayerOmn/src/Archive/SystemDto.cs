/*
 * Subsystem data; adds no members, so all its fields come from BaseDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SystemDto : BaseDto
    {        
    }
}
