/*
 * Adds the owning LPR unit's ID to the base parameter fields.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class LprUnitParameterDto : BaseParameterDto
    {
        public int LprUnitID { get; set; }
    }
}
