/*
 * Holds an account number and name for one user-list entry. Its text form follows the shared
 * static FirstAccont flag, and UserItemCompare sorts entries by account or by name.
 */
using System;
using System.Collections.Generic;

namespace MelneTor {
	/// <summary>
	/// This class is an item in the user list. 
	/// </summary>
	public class UserItem {
		/// <summary>
		/// Static, so setting FirstAccont changes how every item displays at once.
		/// </summary>
		private static bool firstAccont;

		private int accont;
		private string name;

		public UserItem(int accont, string name) {
			this.accont = accont;
			this.name = name;
		}

		public static bool FirstAccont {
			get { return firstAccont; }
			set { firstAccont = value; }
		}

		public int Accont { get { return accont; } }
		public string Name { get { return name; } }

		public override string ToString() {
			// For account 42 and name Ann, this gives "0042 - Ann", and otherwise "Ann (0042)".
			if (firstAccont)
				return String.Format( "{0:d4} - {1}", accont, name );
			else
				return String.Format( "{0} ({1:d4})", name, accont );
		}
	}

	public class UserItemCompare : IComparer<UserItem> {
		private bool		sortAccont;				// Sort accont else on name

		public UserItemCompare (bool sortAccont) {
			this.sortAccont			= sortAccont;
		}

		#region IComparer<UserItem> Members

		public int Compare( UserItem x, UserItem y ) {
			if (sortAccont) {
				return x.Accont - y.Accont;
			}
			else {
				// Name order ignores case.
				return new System.Collections.CaseInsensitiveComparer().Compare( x.Name, y.Name );
			}
		}

		#endregion
	}
}
