/*
 * Data source contract for contact groups: one by uid, or a parameterless sequence.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Contacts
{
	public interface IGroupProvider
	{
		ContactGroup Select(string uid);

        IEnumerable<ContactGroup> Select();
	}
}
