/*
 * Data source contract for contacts: one by uid, or a sequence without arguments.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Contacts
{
	public interface IContactProvider
	{
        Contact Select(string uid);

        IEnumerable<Contact> Select();
	}
}
