/*
 * Declares the CIDevent register group: twelve pass-through properties over private register
 * objects, each tagged with a RegStore number and grouped under the Internal, Telco and Inputs
 * strings. It has no constructor of its own and sets no Comms entries.
 */
using Zendelia.Register;

namespace MelneTor
{
	[RegName("CIDevent")]
	[System.ComponentModel.TypeConverter(typeof(RegObjConverter))]
	[System.ComponentModel.DefaultProperty("TestCode")]
	internal class CIDevent : RegBaseClass
	{
		#region Comments
            private const string INTERNAL = "Internal";
            private const string TELCO = "Telco";
            private const string INPUTS = "Inputs";
		#endregion

		#region Fields
		// Internal
		[RegStore(36)]
		public REGList BattCode
		{
			// Each list-backed code here offers 0 plus one or two other values, and its default is
			// one of the nonzero entries, for example 52 for the battery code.
			get { return battCode; }
			set { battCode = value; }
		}
		// Internal
		[RegStore(38)]
		public REGList AcCode
		{
			get { return acCode; }
			set { acCode = value; }
		}
		// Internal
		[RegStore(12)]
		public REGList TestCode
		{
			get { return testCode; }
			set { testCode = value; }
		}
		// Telco
		[RegStore(70)]
		public REGList TelcoCode
		{
			get { return telcoCode; }
			set { telcoCode = value; }
		}
		// Inputs
		[RegStore(49)]
		public REGHex AlarmCode1
		{
			// The three alarm codes are built with identical arguments, including a default of 17,
			// so every input starts with the same code.
			get { return alarmCode1; }
			set { alarmCode1 = value; }
		}
		// Inputs
		[RegStore(50)]
		public REGHex AlarmCode2
		{
			get { return alarmCode2; }
			set { alarmCode2 = value; }
		}
		// Inputs
		[RegStore(51)]
		public REGHex AlarmCode3
		{
			get { return alarmCode3; }
			set { alarmCode3 = value; }
		}
		// Inputs
		[RegStore(55, 16)]
		public REGBcd Zone1
		{
			// The zone stores sit two apart, at 55, 57 and 59, and each RegStore carries a second
			// argument of 16. The backing defaults 1, 2 and 3 differ only by input.
			get { return zone1; }
			set { zone1 = value; }
		}
		// Inputs
		[RegStore(57, 16)]
		public REGBcd Zone2
		{
			get { return zone2; }
			set { zone2 = value; }
		}
		// Inputs
		[RegStore(59, 16)]
		public REGBcd Zone3
		{
			get { return zone3; }
			set { zone3 = value; }
		}
		// Inputs
		[RegStore(13)]
		public REGHex TamperCode
		{
			get { return tamperCode; }
			set { tamperCode = value; }
		}
		// Inputs
		[RegStore(16, 16)]
		public REGBcd TamperZone
		{
			// TamperZone uses the same RegStore second argument and REGBcd arguments as the zones,
			// except for its default of 0.
			get { return tamperZone; }
			set { tamperZone = value; }
		}
		// Internal
		private REGList battCode = new REGList(INTERNAL, new uint[] { 0, 52 }, 52, "battCode");
		// Internal
		private REGList acCode = new REGList(INTERNAL, new uint[] { 0, 51 }, 51, "acCode");
		// Internal
		private REGList testCode = new REGList(INTERNAL, new uint[] { 0, 121, 122 }, 122, "testCode");
		// Telco
		private REGList telcoCode = new REGList(TELCO, new uint[] { 0, 75, 76 }, 75, "telcoCode");
		// Inputs
		private REGHex alarmCode1 = new REGHex(INPUTS, 0, 255, 17, true);
		// Inputs
		private REGHex alarmCode2 = new REGHex(INPUTS, 0, 255, 17, true);
		// Inputs
		private REGHex alarmCode3 = new REGHex(INPUTS, 0, 255, 17, true);
		// Inputs
		private REGBcd zone1 = new REGBcd(INPUTS, 0, 2457, 1, true);
		// Inputs
		private REGBcd zone2 = new REGBcd(INPUTS, 0, 2457, 2, true);
		// Inputs
		private REGBcd zone3 = new REGBcd(INPUTS, 0, 2457, 3, true);
		// Inputs
		private REGHex tamperCode = new REGHex(INPUTS, 0, 255, 24, true);
		// Inputs
		private REGBcd tamperZone = new REGBcd(INPUTS, 0, 2457, 0, true);
		#endregion
	}
}
