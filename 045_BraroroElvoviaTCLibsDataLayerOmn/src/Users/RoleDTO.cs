/*
 * Holds one user's role in an area, with the role's code and description.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public class RoleDto
    {
        public int UserID {get; set;}
        public int RoleID { get; set; }
        public int AreaID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
