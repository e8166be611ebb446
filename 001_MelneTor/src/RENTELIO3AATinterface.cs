/*
 * Holds telephone and serial interface settings: a BCD call number, three handshake slots drawn
 * from one shared value array, a handshake time and a serial format. Properties return or replace
 * their fields, and RegStore places them at registers 0x01, 0x03 and 0x40..0x43.
 */
using Zendelia.Register;
using System.ComponentModel;

namespace MelneTor
{
	/// <summary>
	/// Summary description for CIDinterface.
	/// </summary>
	[TypeConverter(typeof(RegObjConverter)), DefaultProperty("SerFormat")]
	[RegName("CIDinterface")]
	internal class RENTELIO3AATinterface : RegBaseClass
	{
		/// <summary>
		/// One static array serves all three handshake lists, which differ only in their defaults
		/// (3, 2 and 1) and their registers.
		/// </summary>
		private static readonly uint[] HANDSHVAL = new uint[] { 0, 1, 2, 3 };

		private REGBcd callNumber = new REGBcd(TELCO, 0, 0x99,0x72,true);
		private REGList handshake1 = new REGList(TELCO, HANDSHVAL, 3, "handshake");
		private REGList handshake2 = new REGList(TELCO, HANDSHVAL, 2, "handshake");
		private REGList handshake3 = new REGList(TELCO, HANDSHVAL, 1, "handshake");
		/// <summary>
		/// 6000/60 is integer division that gives a default of 100, which is inside the 60..160
		/// range.
		/// </summary>
		private REGDec handshakeTime = new REGDec(TELCO, 60,160,6000/60,10);
		private REGList serFormat = new REGList(SERIAL, new uint[] { 0, 1, 2, 3, 4, 5 }, 0, "serFormat");

		private const string TELCO = "Telco";
		private const string HANDSH = "handshake";
		private const string SERIAL = "Serial";

		[RegStore(0x01)]
		public REGBcd CallNumber
		{
			get{return callNumber;}
			set{callNumber = value;}
		}

		[RegStore(0x40)]
		public REGList Handshake1
		{
			get{return handshake1;}
			set{handshake1 = value;}
		}

		[RegStore(0x41)]
		public REGList Handshake2
		{
			get{return handshake2;}
			set{handshake2 = value;}
		}

		[RegStore(0x42)]
		public REGList Handshake3
		{
			get{return handshake3;}
			set{handshake3 = value;}
		}

		[RegStore(0x43)]
		public REGDec HandshakeTime
		{
			get{return handshakeTime;}
			set{handshakeTime = value;}
		}

		[RegStore(0x03)]
		public REGList SerFormat
		{
			get{return serFormat;}
			set{serFormat = value;}
		}
	}
}
