/*
 * Serializable account record holding a numeric id, a username, a password and the list of roles
 * granted to the user.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Hosting.Authentication
{
	[Serializable]
	public class User
	{
		#region Properties

		public int UserId { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public List<Role> Roles { get; set; }

		#endregion
	}
}
