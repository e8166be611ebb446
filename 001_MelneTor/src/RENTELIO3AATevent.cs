/*
 * Maps event report codes to registers. List fields pick from fixed code sets, hex fields hold a
 * one-byte code for each input and for tamper, and BCD fields hold the matching zone numbers. Each
 * property returns or replaces its field object, and RegStore gives the register, with the zone
 * fields using a two-argument form.
 */
using Zendelia.Register;
using System.ComponentModel;

namespace MelneTor
{
	/// <summary>
	/// Summary description for CIDevent.
	/// </summary>
	[TypeConverter(typeof(RegObjConverter)), DefaultProperty("TestCode")]
	[RegName("CIDevent")]
	internal class RENTELIO3AATevent : RegBaseClass
	{
		/// <summary>
		/// The constructor is empty, so all state comes from the field initializers below, which
		/// run before its body.
		/// </summary>
		public RENTELIO3AATevent()
		{
		}

		/// <summary>
		/// Each list pairs 0 with the code or codes on offer, and the defaults are the nonzero
		/// codes 52, 51, 122 and 75.
		/// </summary>
		private REGList battCode = new REGList(INTERNAL, new uint[] { 0, 52 }, 52, "battCode");
		private REGList acCode = new REGList(INTERNAL, new uint[] { 0, 51 }, 51, "acCode");
		private REGList testCode = new REGList(INTERNAL, new uint[] { 0, 121, 122 }, 122, "testCode");
		private REGList telcoCode = new REGList(TELCO, new uint[] { 0, 75, 76 }, 75, "telcoCode");
		/// <summary>
		/// The three alarm codes start out identical at 17, within 0..255, and differ only in their
		/// registers 0x31, 0x32 and 0x33.
		/// </summary>
		private REGHex alarmCode1 = new REGHex(INPUTS, 0, 255, 17, true);
		private REGHex alarmCode2 = new REGHex(INPUTS, 0, 255, 17, true);
		private REGHex alarmCode3 = new REGHex(INPUTS, 0, 255, 17, true);
		/// <summary>
		/// 0x999 is a BCD upper bound: its hex digits read as decimal 999, while its binary value
		/// is 2457. The defaults 1, 2 and 3 number the zones in order.
		/// </summary>
		private REGBcd zone1 = new REGBcd(INPUTS, 0, 0x999, 1, true);
		private REGBcd zone2 = new REGBcd(INPUTS, 0, 0x999, 2, true);
		private REGBcd zone3 = new REGBcd(INPUTS, 0, 0x999, 3, true);
		private REGHex tamperCode = new REGHex(INPUTS, 0, 255, 24, true);
		private REGBcd tamperZone = new REGBcd(INPUTS, 0, 0x999, 0, true);

		private const string INTERNAL = "Internal";
		private const string TELCO = "Telco";
		private const string INPUTS = "Inputs";

		[RegStore(0x24)]
		public REGList BattCode
		{
			get { return battCode; }
			set { battCode = value; }
		}

		[RegStore(0x26)]
		public REGList AcCode
		{
			get { return acCode; }
			set { acCode = value; }
		}


		/// <summary>
		/// TestCode at 0x0C follows the test timing registers 0x08..0x0B in RENTELIO3AATcontrol.
		/// </summary>
		[RegStore(0xC)]
		public REGList TestCode
		{
			get { return testCode; }
			set { testCode = value; }
		}

		[RegStore(0x46)]
		public REGList TelcoCode
		{
			get { return telcoCode; }
			set { telcoCode = value; }
		}

		[RegStore(0x31)]
		public REGHex AlarmCode1
		{
			get { return alarmCode1; }
			set { alarmCode1 = value; }
		}

		[RegStore(0x32)]
		public REGHex AlarmCode2
		{
			get { return alarmCode2; }
			set { alarmCode2 = value; }
		}

		[RegStore(0x33)]
		public REGHex AlarmCode3
		{
			get { return alarmCode3; }
			set { alarmCode3 = value; }
		}

		/// <summary>
		/// The zones sit two registers apart at 0x37, 0x39 and 0x3B, which leaves 0x38 and 0x3A
		/// with no property in this class.
		/// </summary>
		[RegStore(0x37, 0x10)]
		public REGBcd Zone1
		{
			get { return zone1; }
			set { zone1 = value; }
		}

		[RegStore(0x39, 0x10)]
		public REGBcd Zone2
		{
			get { return zone2; }
			set { zone2 = value; }
		}

		[RegStore(0x3B, 0x10)]
		public REGBcd Zone3
		{
			get { return zone3; }
			set { zone3 = value; }
		}


		[RegStore(0x0D)]
		public REGHex TamperCode
		{
			get { return tamperCode; }
			set { tamperCode = value; }
		}

		/// <summary>
		/// This uses the same 0x10 argument as the zones, so it takes 0x10 and the register after
		/// it. RENTELIO3AATcontrol continues at 0x12.
		/// </summary>
		[RegStore(0x10, 0x10)]
		public REGBcd TamperZone
		{
			get { return tamperZone; }
			set { tamperZone = value; }
		}
	}
}
