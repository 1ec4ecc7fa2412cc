/*
 * Serializable data holder pairing a numeric role identifier with a code and a description.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Hosting.Authentication
{
	[Serializable]
	public class Role
	{
		#region Properties

		public int RoleId { get; set; }

		public string Code { get; set; }

		public string Description { get; set; }

		#endregion
	}
}
