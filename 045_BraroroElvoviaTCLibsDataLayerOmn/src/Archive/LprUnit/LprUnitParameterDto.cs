/*
 * Parameter row for an LPR unit, adding the unit's id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit
{
    public class LprUnitParameterDto : BaseParameterDto
    {
        public int LprUnitID { get; set; }
    }
}
