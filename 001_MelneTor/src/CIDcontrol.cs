/*
 * Declares the CIDcontrol register group. Each public property wraps a private register object and
 * carries a RegStore number. Each private object is built with one of five category strings as its
 * first argument, matching the comment above it. The constructor also fills the inherited Comms
 * member with six RegCommClass entries, each with its own command string. The properties hold no
 * logic, so the attributes and initializers are the whole behaviour.
 */
using Zendelia.Register;

namespace MelneTor
{
	/// <summary>
	/// The DefaultProperty attribute names its property by a plain string, so renaming TestHour
	/// means updating this string as well.
	/// </summary>
	[RegName("CIDcontrol")]
	[System.ComponentModel.TypeConverter(typeof(RegObjConverter))]
	[System.ComponentModel.DefaultProperty("TestHour")]
	internal class CIDcontrol : RegBaseClass
	{
		#region Comments
            /// <summary>
            /// Every register field below takes one of these strings as its first argument, so
            /// fields under the same comment share one string. Changing a value here regroups every
            /// field built with it.
            /// </summary>
            private const string ACCONTS = "Acconts";
            private const string ACDC = "AcDc";
            private const string TEST = "Test";
            private const string TXCONTR = "TxControl";
            private const string OTHER = "Other";
		#endregion

		#region Constructor
		public CIDcontrol()
		{
			// The array size must match the six entries set below, or a slot would stay null when
			// handed to Comms.
			RegCommClass[] comms = new RegCommClass[6];
			comms[0] = new RegCommClass(this, "RegComm_ShortPre", "R18=0F", 1);
            comms[1] = new RegCommClass(this, "RegComm_LongPre", "R18=28", 1);
            // Entries 2 and 3 share their first four steps and differ only in the final R02 step,
            // one written with | and one with &. The trailing numbers pair the six entries as 1,
            // 1, 2, 2, 3, 3.
            comms[2] = new RegCommClass(this, "RegComm_TestLast15h", "R08=0F,R09=00,R0A=00,R0B=00,R02|01", 2);
            comms[3] = new RegCommClass(this, "RegComm_TestFix15h", "R08=0F,R09=00,R0A=00,R0B=00,R02&FE", 2);
            comms[4] = new RegCommClass(this, "RegComm_TxOptimal1", "R19=02,R1A=04,R1B=0F,R1C=02,R1D=15", 3);
            comms[5] = new RegCommClass(this, "RegComm_TxOptimal2", "R19=03,R1A=03,R1B=0F,R1C=02,R1D=15", 3);
			Comms = comms;
		}
		#endregion

		#region Fields
		// Acconts
		[RegStore(19)]
		public REGDec RecID
		{
			// Each property is a plain pass-through. The setter swaps in a whole register object,
			// so the arguments built into the initializer go away with the replaced one.
			get { return recID; }
			set { recID = value; }
		}
		// Acconts
		[RegStore(20)]
		public REGDec RecID2
		{
			get { return recID2; }
			set { recID2 = value; }
		}
		// Acconts
		[RegStore(112)]
		public REGOption RecID2Options
		{
			// The backing option list holds the seven single-bit values 1 through 64 and a default
			// of 127, which is their sum, so by default every listed bit is set.
			get { return recID2Options; }
			set { recID2Options = value; }
		}
		// Acconts
		[RegStore(68)]
		public REGList AccontMode
		{
			get { return accontMode; }
			set { accontMode = value; }
		}
		// Acconts
		[RegStore(18)]
		public REGDec Offset
		{
			get { return offset; }
			set { offset = value; }
		}
		// AcDc
		[RegStore(32)]
		public REGDec BattOkVolt
		{
			// The two battery-voltage fields are the only ones built with a fractional last
			// argument, 0.1. Each default, 134 and 110, lies between the two numbers before it.
			get { return battOkVolt; }
			set { battOkVolt = value; }
		}
		// AcDc
		[RegStore(33)]
		public REGDec BattTrbVolt
		{
			get { return battTrbVolt; }
			set { battTrbVolt = value; }
		}
		// AcDc
		[RegStore(34)]
		public REGDec BattOkTime
		{
			get { return battOkTime; }
			set { battOkTime = value; }
		}
		// AcDc
		[RegStore(35)]
		public REGDec BattTrbTime
		{
			get { return battTrbTime; }
			set { battTrbTime = value; }
		}
		// AcDc
		[RegStore(37)]
		public REGDec AcTrbTime
		{
			get { return acTrbTime; }
			set { acTrbTime = value; }
		}
		// Test
		[RegStore(8)]
		public REGDec TestHour
		{
			get { return testHour; }
			set { testHour = value; }
		}
		// Test
		[RegStore(9)]
		public REGDec TestMinut
		{
			get { return testMinut; }
			set { testMinut = value; }
		}
		// Test
		[RegStore(10)]
		public REGDec TestOffsHour
		{
			get { return testOffsHour; }
			set { testOffsHour = value; }
		}
		// Test
		[RegStore(11)]
		public REGDec TestOffsMinut
		{
			get { return testOffsMinut; }
			set { testOffsMinut = value; }
		}
		// TxControl
		[RegStore(24)]
		public REGDec TxWakeUpTime
		{
			get { return txWakeUpTime; }
			set { txWakeUpTime = value; }
		}
		// TxControl
		[RegStore(25)]
		public REGDec TxBlockRepeat
		{
			get { return txBlockRepeat; }
			set { txBlockRepeat = value; }
		}
		// TxControl
		[RegStore(26)]
		public REGDec TxRepeat
		{
			get { return txRepeat; }
			set { txRepeat = value; }
		}
		// TxControl
		[RegStore(28)]
		public REGDec TxMinPauseTime
		{
			get { return txMinPauseTime; }
			set { txMinPauseTime = value; }
		}
		// TxControl
		[RegStore(27)]
		public REGList TxRndTime
		{
			// TxRndTime is declared after TxMinPauseTime although its store number, 27, is lower,
			// so declaration order does not follow store order.
			get { return txRndTime; }
			set { txRndTime = value; }
		}
		// TxControl
		[RegStore(29)]
		public REGDec TxMaxBlock
		{
			get { return txMaxBlock; }
			set { txMaxBlock = value; }
		}
		// Other
		[RegStore(2, 3, 0)]
		public REGOption Mode
		{
			// Store 2 is also used by TamperMode in CIDinput, with different second and third
			// arguments, so check both attributes together when changing either.
			get { return mode; }
			set { mode = value; }
		}
		// Other
		[RegStore(15, 1)]
		public REGOption AfterUpdate
		{
			get { return afterUpdate; }
			set { afterUpdate = value; }
		}
		// Acconts
		private REGDec recID = new REGDec(ACCONTS, 1, 15, 1, 1);
		// Acconts
		private REGDec recID2 = new REGDec(ACCONTS, 0, 15, 0, 1);
		// Acconts
		private REGOption recID2Options = new REGOption(ACCONTS, new uint[] { 1, 2, 4, 8, 16, 32, 64 }, 127, "recID2Options");
		// Acconts
		private REGList accontMode = new REGList(ACCONTS, new uint[] { 0, 1, 2 }, 0, "accontMode");
		// Acconts
		private REGDec offset = new REGDec(ACCONTS, 0, 9, 0, 1);
		// AcDc
		private REGDec battOkVolt = new REGDec(ACDC, 125, 140, 134, 0.1);
		// AcDc
		private REGDec battTrbVolt = new REGDec(ACDC, 105, 120, 110, 0.1);
		// AcDc
		private REGDec battOkTime = new REGDec(ACDC, 5, 255, 60, 1);
		// AcDc
		private REGDec battTrbTime = new REGDec(ACDC, 1, 255, 1, 1);
		// AcDc
		private REGDec acTrbTime = new REGDec(ACDC, 1, 255, 60, 1);
		// Test
		private REGDec testHour = new REGDec(TEST, 0, 255, 12, 1);
		// Test
		private REGDec testMinut = new REGDec(TEST, 0, 59, 0, 1);
		// Test
		private REGDec testOffsHour = new REGDec(TEST, 0, 23, 0, 1);
		// Test
		private REGDec testOffsMinut = new REGDec(TEST, 0, 59, 0, 1);
		// TxControl
		private REGDec txWakeUpTime = new REGDec(TXCONTR, 10, 100, 40, 10);
		// TxControl
		private REGDec txBlockRepeat = new REGDec(TXCONTR, 2, 15, 3, 1);
		// TxControl
		private REGDec txRepeat = new REGDec(TXCONTR, 2, 15, 3, 1);

		// TxControl
		private REGDec txMinPauseTime = new REGDec(TXCONTR, 2, 60, 2, 1);
		// TxControl
		private REGList txRndTime = new REGList(TXCONTR, new uint[] { 3, 7, 15, 31, 63 }, 15, "txRndTime");
		// TxControl
		private REGDec txMaxBlock = new REGDec(TXCONTR, 10, 250, 21, 1);
		// Other
		private REGOption mode = new REGOption(OTHER, new uint[] { 1, 2, 4 }, 0, "mode");
		// Other
		private REGOption afterUpdate = new REGOption(OTHER, new uint[] { 1 }, 0, "afterUpdate");
		#endregion
	}
}
