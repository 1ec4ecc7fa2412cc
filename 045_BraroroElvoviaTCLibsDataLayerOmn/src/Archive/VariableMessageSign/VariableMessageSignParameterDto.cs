/*
 * Parameter row for a variable message sign, adding its id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign
{
    public class VariableMessageSignParameterDto : BaseParameterDto
    {
        public int VariableMessageSignID { get; set; }
    }
}
