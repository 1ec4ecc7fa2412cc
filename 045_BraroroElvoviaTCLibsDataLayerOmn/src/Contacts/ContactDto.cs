/*
 * Holds one contact record: a numeric ID and GUID, first, last and display names, an SMS number
 * and an email address, and an enabled flag for each of the two channels.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class ContactDto
    {
        public string GUID { get; set; }
        public int ContactID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string Sms { get; set; }
        public string Email { get; set; }
        public bool SmsEnabled { get; set; }
        public bool EmailEnabled { get; set; }
    }
}
