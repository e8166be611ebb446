/*
 * Holds the program's user settings (password, hardware menu switch, language and two logging
 * flags) as plain properties, with the flags off and the strings null until set.
 */
using System;
using System.Xml.Serialization;

namespace MelneTor
{
	public class ProgOptions : ICloneable
	{
		private string pass;
		private bool enbleHwMenu = false;
		private string language;
		private bool logMsg = false;
		private bool logWarn = false;
		
		public string Password {
			get {return pass;}
			set {pass = value;}
		}
		
		public bool EnableHwMenu {
			get {return enbleHwMenu;}
			set {enbleHwMenu = value;}
		}
		
		public string Language {
			get {return language;}
			set {language = value;}
		}
		
		public bool LogMsg {
			get {return logMsg;}
			set {logMsg = value;}
		}
		
		public bool LogWarn {
			get {return logWarn;}
			set {logWarn = value;}
		}
		
		/// <summary>
		/// MemberwiseClone is a shallow copy, which covers this class: the fields are bools and
		/// immutable strings, so changes to the clone never reach the original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		
	}
	
}
