/*
 * Declares the CIDinput register group for three numbered inputs and one tamper setting, grouped
 * by the In1, In2, In3 and Tamper strings. Each input has a mode, an acknowledge flag and two stay
 * times, all exposed through pass-through properties. An input's mode and acknowledge flag share
 * one store number, and their RegStore arguments differ only in the second and third values. The
 * empty constructor adds nothing beyond RegBaseClass.
 */
using Zendelia.Register;

namespace MelneTor
{
	[RegName("CIDinput")]
	[System.ComponentModel.TypeConverter(typeof(RegObjConverter))]
	[System.ComponentModel.DefaultProperty("InMode1")]
	internal class CIDinput : RegBaseClass
	{
		#region Comments
            private const string IN1 = "In1";
            private const string IN2 = "In2";
            private const string IN3 = "In3";
            private const string TAMPER = "Tamper";
		#endregion

		#region Constructor
		public CIDinput()
		{
		}
		#endregion

		#region Fields
		// In1
		[RegStore(40, 3, 0)]
		public REGList InMode1
		{
			// InMode1 and InModeAck1 both use store 40, as (40, 3, 0) and (40, 1, 3). Keep the
			// extra arguments of both attributes in step when changing either.
			get { return inMode1; }
			set { inMode1 = value; }
		}
		// In1
		[RegStore(40, 1, 3)]
		public REGList InModeAck1
		{
			get { return inModeAck1; }
			set { inModeAck1 = value; }
		}
		// In1
		[RegStore(43)]
		public REGDec StayAlarmTime1
		{
			// Alarm stay times use stores 43 to 45 and restore times use 46 to 48, one per input.
			// All six are built with the same arguments, ending in 10.
			get { return stayAlarmTime1; }
			set { stayAlarmTime1 = value; }
		}
		// In1
		[RegStore(46)]
		public REGDec StayRestoreTime1
		{
			get { return stayRestoreTime1; }
			set { stayRestoreTime1 = value; }
		}
		// In2
		[RegStore(41, 3, 0)]
		public REGList InMode2
		{
			get { return inMode2; }
			set { inMode2 = value; }
		}
		// In2
		[RegStore(41, 1, 3)]
		public REGList InModeAck2
		{
			get { return inModeAck2; }
			set { inModeAck2 = value; }
		}
		// In2
		[RegStore(44)]
		public REGDec StayAlarmTime2
		{
			get { return stayAlarmTime2; }
			set { stayAlarmTime2 = value; }
		}
		// In2
		[RegStore(47)]
		public REGDec StayRestoreTime2
		{
			get { return stayRestoreTime2; }
			set { stayRestoreTime2 = value; }
		}
		// In3
		[RegStore(42, 3, 0)]
		public REGList InMode3
		{
			// The In3 mode list ends with a trailing comma, which C# allows. It holds the same
			// values as the other inputs, 0, 1, 2, 4 and 5, with 3 absent from all three.
			get { return inMode3; }
			set { inMode3 = value; }
		}
		// In3
		[RegStore(42, 1, 3)]
		public REGList InModeAck3
		{
			get { return inModeAck3; }
			set { inModeAck3 = value; }
		}
		// In3
		[RegStore(45)]
		public REGDec StayAlarmTime3
		{
			get { return stayAlarmTime3; }
			set { stayAlarmTime3 = value; }
		}
		// In3
		[RegStore(48)]
		public REGDec StayRestoreTime3
		{
			get { return stayRestoreTime3; }
			set { stayRestoreTime3 = value; }
		}
		// Tamper
		[RegStore(2, 1, 3)]
		public REGList TamperMode
		{
			// TamperMode uses store 2 as (2, 1, 3), the same store number as Mode in CIDcontrol.
			get { return tamperMode; }
			set { tamperMode = value; }
		}
		// In1
		private REGList inMode1 = new REGList(IN1, new uint[] { 0, 1, 2, 4, 5 }, 0, "inMode");
		// In1
		private REGList inModeAck1 = new REGList(IN1, new uint[] { 0, 1 }, 0, "inModeAck");
		// In1
		private REGDec stayAlarmTime1 = new REGDec(IN1, 0, 255, 0, 10);
		// In1
		private REGDec stayRestoreTime1 = new REGDec(IN1, 0, 255, 0, 10);
		// In2
		private REGList inMode2 = new REGList(IN2, new uint[] { 0, 1, 2, 4, 5 }, 0, "inMode");
		// In2
		private REGList inModeAck2 = new REGList(IN2, new uint[] { 0, 1 }, 0, "inModeAck");
		// In2
		private REGDec stayAlarmTime2 = new REGDec(IN2, 0, 255, 0, 10);
		// In2
		private REGDec stayRestoreTime2 = new REGDec(IN2, 0, 255, 0, 10);
		// In3
		private REGList inMode3 = new REGList(IN3, new uint[] { 0, 1, 2, 4, 5, }, 0, "inMode");
		// In3
		private REGList inModeAck3 = new REGList(IN3, new uint[] { 0, 1 }, 0, "inModeAck");
		// In3
		private REGDec stayAlarmTime3 = new REGDec(IN3, 0, 255, 0, 10);
		// In3
		private REGDec stayRestoreTime3 = new REGDec(IN3, 0, 255, 0, 10);
		// Tamper
		private REGList tamperMode = new REGList(TAMPER, new uint[] { 0, 1 }, 0, "tamperMode");
		#endregion
	}
}
