/*
 * Carries one memory update as event data: the action, the key and optional ids. Creation time and
 * process id are never set by a constructor, so callers must fill them. The keyed constructors
 * reject a null key, id or ids.
 */
using System;
using System.Linq;


namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
	/// <summary>
	/// Informations about update
	/// </summary>
	[Serializable]
	public class UpdateEventArgs : EventArgs
	{
		public UpdateEventArgs()
		{
		}

		public UpdateEventArgs(UpdateAction action, string key)
		{
			this.Action = action;
			this.Key =key ?? throw new ArgumentNullException(nameof(key));
		}

		public UpdateEventArgs(UpdateAction action, string key, string id) 
		: this(action, key)
		{
			this.Ids = new string[] { id ?? throw new ArgumentNullException(nameof(id)) };
		}

		public UpdateEventArgs(UpdateAction action, string key, System.Collections.Generic.IEnumerable<string> ids) 
		: this(action, key)
		{
			// ToArray takes a separate snapshot, so later changes to the caller's sequence leave
			// Ids unchanged.
			this.Ids = ids?.ToArray() ?? throw new ArgumentNullException(nameof(ids));
		}

		/// <summary>
		/// Moment 
		/// </summary>
		public DateTime CreationTime { get; set; }

		public string ProcessId { get; set; }

		public UpdateAction Action { get; set; }
		
		public string Key { get; set; }

		public string[] Ids { get; set; }

		public override string ToString()
		{
			// Ids a and b print as "[ a | b ]", and a null Ids prints as "[  ]".
			return string.Format("{0} {1} => {2} : {3} [ {4} ]", this.CreationTime, this.ProcessId, this.Action, this.Key, this.Ids != null ? string.Join(" | ", this.Ids) : "");
		}
	}
}
