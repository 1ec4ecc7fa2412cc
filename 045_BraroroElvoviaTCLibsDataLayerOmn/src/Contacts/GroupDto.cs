/*
 * Holds one row of NS_Groups as read by GroupsSelect, before it is mapped to ContactGroup.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class GroupDto
    {
        public string GUID { get; set; }
        public int GroupID { get; set; }
        public string Description { get; set; }
        public string EmailTemplate { get; set; }
    }
}
