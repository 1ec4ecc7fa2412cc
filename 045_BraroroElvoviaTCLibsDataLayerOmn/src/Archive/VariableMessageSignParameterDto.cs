/*
 * Parameter row tied to a sign by VariableMessageSignID.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class VariableMessageSignParameterDto : BaseParameterDto
    {
        public int VariableMessageSignID { get; set; }
    }
}
