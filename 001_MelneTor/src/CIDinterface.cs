/*
 * Declares the CIDinterface register group. It holds a call number, three handshake lists and a
 * handshake time under the Telco string, and a serial format under the Serial string, each behind
 * a pass-through property.
 */
using Zendelia.Register;

namespace MelneTor
{
	[RegName("CIDinterface")]
	[System.ComponentModel.TypeConverter(typeof(RegObjConverter))]
	[System.ComponentModel.DefaultProperty("SerFormat")]
	internal class CIDinterface : RegBaseClass
	{
		#region Comments
            private const string TELCO = "Telco";
            private const string HANDSH = "handshake";
            private const string SERIAL = "Serial";
		#endregion

		#region Constructor
		public CIDinterface()
		{
		}
		#endregion

		#region Fields
		// Telco
		[RegStore(1)]
		public REGBcd CallNumber
		{
			get { return callNumber; }
			set { callNumber = value; }
		}
		// Telco
		[RegStore(64)]
		public REGList Handshake1
		{
			// All three handshake lists share one static value array and the HANDSH name string,
			// and differ only in their defaults of 3, 2 and 1. Stores 64 to 67 run through them
			// and HandshakeTime.
			get { return handshake1; }
			set { handshake1 = value; }
		}
		// Telco
		[RegStore(65)]
		public REGList Handshake2
		{
			get { return handshake2; }
			set { handshake2 = value; }
		}
		// Telco
		[RegStore(66)]
		public REGList Handshake3
		{
			get { return handshake3; }
			set { handshake3 = value; }
		}
		// Telco
		[RegStore(67)]
		public REGDec HandshakeTime
		{
			get { return handshakeTime; }
			set { handshakeTime = value; }
		}
		// Serial
		[RegStore(3)]
		public REGList SerFormat
		{
			// SerFormat is the DefaultProperty named by string on the class, so that attribute
			// must follow any rename.
			get { return serFormat; }
			set { serFormat = value; }
		}
		// Telco
		private REGBcd callNumber = new REGBcd(TELCO, 0, 153, 114, true);
		// Telco
		private static readonly uint[] HANDSHVAL = new uint[] { 0, 1, 2, 3 };
		// Telco
		private REGList handshake1 = new REGList(TELCO, HANDSHVAL, 3, HANDSH);
		// Telco
		private REGList handshake2 = new REGList(TELCO, HANDSHVAL, 2, HANDSH);
		// Telco
		private REGList handshake3 = new REGList(TELCO, HANDSHVAL, 1, HANDSH);
		// Telco
		private REGDec handshakeTime = new REGDec(TELCO, 60, 160, 100, 10);
		// Serial
		private REGList serFormat = new REGList(SERIAL, new uint[] { 0, 1, 2, 3, 4, 5 }, 0, "serFormat");
		#endregion
	}
}
