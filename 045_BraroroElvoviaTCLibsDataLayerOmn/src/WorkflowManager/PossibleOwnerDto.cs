/*
 * Row shape for the possible-owner lookup, filled from the four same-named columns that it
 * selects.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class PossibleOwnerDto
    {
        public int UserID { get; set; }

        public string Firstname { get; set; }
        
        public string Lastname { get; set; }

        public string Username { get; set; }
    }
}
