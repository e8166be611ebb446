using System;
using System.Text;

namespace MelneTor {
	/// <summary>
	/// This class contains all user information for a radio user and the real "unit".
	/// There will be one instance of this class for _every_ user-file found at startup.
	/// </summary>
	public class UserInfo : Zendelia.hide.IXmlStore {
		/// <summary>
		/// The initializer bypasses the setter check; 1 is the lowest valid account.
		/// </summary>
		private int		  accont	  = 1;
		private string	  userName;
		/// <summary>
		/// MinValue means never saved; ToString shows it as "-".
		/// </summary>
		private DateTime  lastModify  = DateTime.MinValue;
		private DateTime  lastHwWrite = DateTime.MinValue;
		private string	  userDesc;
		private string	  patternName = SetsAppl.XML.DefaultPatternName;

		/// <summary>
		/// Constructor for UserInfo
		/// </summary>
		/// <param name="name">The users name, can be empty</param>
		/// <param name="desc">The users description, can be empty</param>
		public UserInfo(string name, string desc) {
			userName = name;
			userDesc = desc;
		}

		/// <summary>
		/// The user accont
		/// </summary>
		[Zendelia.hide.XmlStore()]
		public int Accont {
			get { return accont; }
			set {
				// The upper bound keeps the account within the four digits the d4 formats assume.
				if (value < 1 || value > 9999)
					throw new Exception( "Valid range: 1 - 9999" );
				accont = value;
			}
		}

		/// <summary>
		/// The users name. 
		/// </summary>
		[Zendelia.hide.XmlStore()]
		public string UserName {
			get { return userName; }
			set { userName = value; }
		}

		/// <summary>
		/// The last date/time this file was modified (no seconds)
		/// </summary>
		[Zendelia.hide.XmlStore()]
		public DateTime LastModify {
			get { return lastModify; }
			set { lastModify = value; }
		}

		/// <summary>
		/// The last date/time the radio was programmed with this account
		/// </summary>
		[Zendelia.hide.XmlStore()]
		public DateTime LastHwWrite {
			get { return lastHwWrite; }
			set { lastHwWrite = value; }
		}

		/// <summary>
		/// The user description
		/// </summary>
		[Zendelia.hide.XmlStore()]
		public string UserDesc {
			get { return userDesc; }
			set { userDesc = value; }
		}


		/// <summary>
		/// The name of the used patterns
		/// </summary>
		[Zendelia.hide.XmlStore()]
		public string PatternName {
			get { return patternName; }
			set { patternName = value; }
		}

		/// <summary>
		/// Displayable information about this accont
		/// </summary>
		/// <param name="verbose">true for all known information</param>
		/// <returns>A string of information</returns>
		public string ToString(bool verbose) {
			System.Text.StringBuilder str = new StringBuilder();
			object lm, lw;

			str.AppendFormat( "Acc:\t{0:d4}\r\n", accont );
			str.AppendFormat( "Name:\t{0}\r\n",   userName );
			// The file name follows the account, e.g. 42 gives RenteLio0042.xacc.
			str.AppendFormat( "File:\tRenteLio{0:d4}.xacc\r\n", accont );

			if (lastModify == DateTime.MinValue) lm = "-"; else lm = lastModify;
			str.AppendFormat( "Save:\t{0}\r\n", lm );

			if (lastHwWrite == DateTime.MinValue) lw = "-"; else lw = lastHwWrite;
			str.AppendFormat( "Write:\t{0}", lw );

			if (verbose) {
				str.AppendLine();
				str.AppendFormat( "Patt:\t{0}\r\n", patternName );
				str.AppendLine();
				str.Append( userDesc );
			}

			return str.ToString();
		}

		#region IXmlStore implementation

		/// <summary>
		/// Reports store version 0 for the XmlStore-marked properties.
		/// </summary>
		public int GetXmlStoreVersion() {
			return 0;
		}

		#endregion
	}
}
