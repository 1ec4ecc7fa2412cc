/*
 * Lists the kinds of memory update, each with a fixed integer value; none of them has the value
 * zero.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
	/// <summary>
	/// Possibilety to update memory
	/// </summary>
	public enum UpdateAction
	{
		HashSet	= 1,

		HasDelete = 2,

		HashDeleteAll = 3,

		SetAdd = 4,

		SetRemove = 5,

		SetDelete = 6,

		ListAdd = 7,

		ListRemove = 8,

		ListDelete = 9,

		DatabaseTrucate = 99
	}
}
