/*
 * Holds the 26 options of one filter register block. Each option is a Zendelia.Register.REGOption
 * built from a group name, the shared value array, the number 3u and the common key FILTEROPT.
 * Every option is exposed through a get/set property tagged with a RegStore triple of numbers. The
 * class has no logic of its own, so all behavior comes from the base class and the attributes it
 * carries. The class attributes name the block CIDfilter and attach RegObjConverter as its type
 * converter.
 */
namespace MelneTor {
	#region RENTELIO3AAPX filter region
	/// <summary>
	/// Definition of filter data block
	/// </summary>
	[Zendelia.Register.RegName("CIDfilter"), System.ComponentModel.TypeConverter(typeof(Zendelia.Register.RegObjConverter)), System.ComponentModel.DefaultProperty("SwingerOptions")]
	internal class RENTELIO3AAPXfilter : Zendelia.Register.RegBaseClass {
		/// <summary>
		/// Passed as the last constructor argument to every option, so all groups share this one
		/// key while the group constants below tell them apart.
		/// </summary>
		private const string FILTEROPT = "filterOptions";
		private const string FILTERALARM = "FilterAlarms";
		/// <summary>
		/// Only filterFireLoop uses this name, so it forms a group of its own although its property
		/// is stored among the alarms under 105.
		/// </summary>
		private const string FILTERLOOP = "FilterLoop";
		private const string FILTERTRB = "FilterTrb";
		private const string FILTEROC = "FilterOC";
		private const string FILTERBYPASS = "FilterBypass";
		private const string FILTERTEST = "FilterTest";
		/// <summary>
		/// A single static array instance, holding 1 and 2, is handed to all 26 options rather than
		/// one array each.
		/// </summary>
		private static readonly uint[] FILTERVAL = new uint[] { 1, 2 };
		// filter alarm
		private Zendelia.Register.REGOption filterMedicalAlarm = new Zendelia.Register.REGOption(FILTERALARM, FILTERVAL, 3u, FILTEROPT);
		/// <summary>
		/// The alarm options are built with identical arguments and differ only through the
		/// RegStore triple on their properties.
		/// </summary>
		private Zendelia.Register.REGOption filterFireAlarm = new Zendelia.Register.REGOption(FILTERALARM, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterPanicAlarm = new Zendelia.Register.REGOption(FILTERALARM, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterBurglaryAlarm = new Zendelia.Register.REGOption(FILTERALARM, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterAlarm = new Zendelia.Register.REGOption(FILTERALARM, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filter24hAlarm = new Zendelia.Register.REGOption(FILTERALARM, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterFireLoop = new Zendelia.Register.REGOption(FILTERLOOP, FILTERVAL, 3u, FILTEROPT);
		// filter troubles
		private Zendelia.Register.REGOption filterSysTrb = new Zendelia.Register.REGOption(FILTERTRB, FILTERVAL, 3u, FILTEROPT);
		/// <summary>
		/// The six trouble options share FILTERTRB and are stored across two first values, 106 and
		/// 107.
		/// </summary>
		private Zendelia.Register.REGOption filterBellTrb = new Zendelia.Register.REGOption(FILTERTRB, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterPerfTrb = new Zendelia.Register.REGOption(FILTERTRB, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterCommTrb = new Zendelia.Register.REGOption(FILTERTRB, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterLoopTrb = new Zendelia.Register.REGOption(FILTERTRB, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterSensorTrb = new Zendelia.Register.REGOption(FILTERTRB, FILTERVAL, 3u, FILTEROPT);
		// Filter Open/close
		private Zendelia.Register.REGOption filterOC = new Zendelia.Register.REGOption(FILTEROC, FILTERVAL, 3u, FILTEROPT);
		/// <summary>
		/// The four open/close options share FILTEROC and fill 108 completely.
		/// </summary>
		private Zendelia.Register.REGOption filterSpecOC = new Zendelia.Register.REGOption(FILTEROC, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterRemoteOC = new Zendelia.Register.REGOption(FILTEROC, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterAccess = new Zendelia.Register.REGOption(FILTEROC, FILTERVAL, 3u, FILTEROPT);
		// Filter Bypass
		private Zendelia.Register.REGOption filterSysBypass = new Zendelia.Register.REGOption(FILTERBYPASS, FILTERVAL, 3u, FILTEROPT);
		/// <summary>
		/// The four bypass options share FILTERBYPASS and fill 109.
		/// </summary>
		private Zendelia.Register.REGOption filterPerfBypass = new Zendelia.Register.REGOption(FILTERBYPASS, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterCommBypass = new Zendelia.Register.REGOption(FILTERBYPASS, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterBypass = new Zendelia.Register.REGOption(FILTERBYPASS, FILTERVAL, 3u, FILTEROPT);
		// Filter Test
		private Zendelia.Register.REGOption filterTest = new Zendelia.Register.REGOption(FILTERTEST, FILTERVAL, 3u, FILTEROPT);
		/// <summary>
		/// The five test options share FILTERTEST; four fill 110 and the fifth alone takes 111.
		/// </summary>
		private Zendelia.Register.REGOption filterLogTest = new Zendelia.Register.REGOption(FILTERTEST, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterSchdTest = new Zendelia.Register.REGOption(FILTERTEST, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterIdTest = new Zendelia.Register.REGOption(FILTERTEST, FILTERVAL, 3u, FILTEROPT);
		private Zendelia.Register.REGOption filterOtherTest = new Zendelia.Register.REGOption(FILTERTEST, FILTERVAL, 3u, FILTEROPT);

		#region Properties for filter alarm
		/// <summary>
		/// Get/Set Medical alarm
		/// </summary>
		[Zendelia.Register.RegStore(104, 2, 0)]
		public Zendelia.Register.REGOption FilterMedicalAlarm {
			// Under each first value the second value stays 2 and the third steps by 2 through 0,
			// 2, 4 and 6, so at most four options share a first value; the first four alarms fill
			// 104 completely.
			get { return filterMedicalAlarm; }
			// The setter stores whatever it receives, null included, replacing the field as is;
			// every setter in this class behaves the same way.
			set { filterMedicalAlarm = value; }
		}
		/// <summary>
		/// Get/Set Fire alarm
		/// </summary>
		[Zendelia.Register.RegStore(104, 2, 2)]
		public Zendelia.Register.REGOption FilterFireAlarm {
			get { return filterFireAlarm; }
			set { filterFireAlarm = value; }
		}
		/// <summary>
		/// Get/Set Panic alarm
		/// </summary>
		[Zendelia.Register.RegStore(104, 2, 4)]
		public Zendelia.Register.REGOption FilterPanicAlarm {
			get { return filterPanicAlarm; }
			set { filterPanicAlarm = value; }
		}
		/// <summary>
		/// Get/Set Burglary Alarm
		/// </summary>
		[Zendelia.Register.RegStore(104, 2, 6)]
		public Zendelia.Register.REGOption FilterBurglaryAlarm {
			get { return filterBurglaryAlarm; }
			set { filterBurglaryAlarm = value; }
		}
		/// <summary>
		/// Get/Set Filter Alarm
		/// </summary>
		[Zendelia.Register.RegStore(105, 2, 0)]
		public Zendelia.Register.REGOption FilterAlarm {
			// FilterAlarm starts 105 at third value 0 once 104 is full; 105 ends at 4 with
			// FilterFireLoop, and no property here uses 105 with 6.
			get { return filterAlarm; }
			set { filterAlarm = value; }
		}
		/// <summary>
		/// Get/Set Filter 24H Alarm
		/// </summary>
		[Zendelia.Register.RegStore(105, 2, 2)]
		public Zendelia.Register.REGOption Filter24hAlarm {
			get { return filter24hAlarm; }
			set { filter24hAlarm = value; }
		}
		/// <summary>
		/// Get/Set Filter FireLoop
		/// </summary>
		[Zendelia.Register.RegStore(105, 2, 4)]
		public Zendelia.Register.REGOption FilterFireLoop {
			// Although grouped under FILTERLOOP rather than FILTERALARM, this option sits at 105
			// with third value 4, right after Filter24hAlarm.
			get { return filterFireLoop; }
			set { filterFireLoop = value; }
		}
		#endregion
		#region Properties for Filter Troubles
		/// <summary>
		/// Get/Set System trouble
		/// </summary>
		[Zendelia.Register.RegStore(106, 2, 0)]
		public Zendelia.Register.REGOption FilterSysTrb {
			// Troubles begin a fresh first value, 106, instead of continuing into the third value
			// 6 that 105 leaves open.
			get { return filterSysTrb; }
			set { filterSysTrb = value; }
		}
		/// <summary>
		/// Get/Set Bell trouble
		/// </summary>
		[Zendelia.Register.RegStore(106, 2, 2)]
		public Zendelia.Register.REGOption FilterBellTrb {
			// Bell trouble follows system trouble at third value 2; throughout the class the order
			// of the triples follows the order of the field declarations.
			get { return filterBellTrb; }
			set { filterBellTrb = value; }
		}
		/// <summary>
		/// Get/Set Perferiphal trouble
		/// </summary>
		[Zendelia.Register.RegStore(106, 2, 4)]
		public Zendelia.Register.REGOption FilterPerfTrb {
			get { return filterPerfTrb; }
			set { filterPerfTrb = value; }
		}
		/// <summary>
		/// Get/Set Comnunication trouble
		/// </summary>
		[Zendelia.Register.RegStore(106, 2, 6)]
		public Zendelia.Register.REGOption FilterCommTrb {
			get { return filterCommTrb; }
			set { filterCommTrb = value; }
		}
		/// <summary>
		/// Get/Set Loop trouble
		/// </summary>
		[Zendelia.Register.RegStore(107, 2, 0)]
		public Zendelia.Register.REGOption FilterLoopTrb {
			// With 106 full after four options, FilterLoopTrb restarts the third value at 0 under
			// 107, which holds only it and FilterSensorTrb.
			get { return filterLoopTrb; }
			set { this.filterLoopTrb = value; }
		}
		/// <summary>
		/// Get/Set Sensor trouble
		/// </summary>
		[Zendelia.Register.RegStore(107, 2, 2)]
		public Zendelia.Register.REGOption FilterSensorTrb {
			get { return filterSensorTrb; }
			set { filterSensorTrb = value; }
		}
		#endregion
		#region Properties for Filter Open/Close
		/// <summary>
		/// Get/Set Open Close
		/// </summary>
		[Zendelia.Register.RegStore(108, 2, 0)]
		public Zendelia.Register.REGOption FilterOC {
			// Open/close again starts a fresh first value; 108 takes four options, 0 through 6.
			get { return filterOC; }
			set { filterOC = value; }
		}
		/// <summary>
		/// Get/Set Specify Open/close
		/// </summary>
		[Zendelia.Register.RegStore(108, 2, 2)]
		public Zendelia.Register.REGOption FilterSpecOC {
			get { return filterSpecOC; }
			set { filterSpecOC = value; }
		}
		/// <summary>
		/// Remote Open/Close
		/// </summary>
		[Zendelia.Register.RegStore(108, 2, 4)]
		public Zendelia.Register.REGOption FilterRemoteOC {
			get { return filterRemoteOC; }
			set { filterRemoteOC = value; }
		}
		/// <summary>
		/// Get/Set Access Open/Close
		/// </summary>
		[Zendelia.Register.RegStore(108, 2, 6)]
		public Zendelia.Register.REGOption FilterAccess {
			get { return filterAccess; }
			set { filterAccess = value; }
		}
		#endregion
		#region Properties for Filter Bypass
		/// <summary>
		/// Get/Set system bypass
		/// </summary>
		[Zendelia.Register.RegStore(109, 2, 0)]
		public Zendelia.Register.REGOption FilterSysBypass {
			// Bypass options occupy 109 in the same 0, 2, 4, 6 order as their field declarations.
			get { return filterSysBypass; }
			set { filterSysBypass = value; }
		}
		/// <summary>
		/// Get/Set perferiphral bypass
		/// </summary>
		[Zendelia.Register.RegStore(109, 2, 2)]
		public Zendelia.Register.REGOption FilterPerfBypass {
			get { return filterPerfBypass; }
			set { filterPerfBypass = value; }
		}
		/// <summary>
		/// Get/Set communication Bypass
		/// </summary>
		[Zendelia.Register.RegStore(109, 2, 4)]
		public Zendelia.Register.REGOption FilterCommBypass {
			get { return filterCommBypass; }
			set { filterCommBypass = value; }
		}
		/// <summary>
		/// Get/Set Bypass
		/// </summary>
		[Zendelia.Register.RegStore(109, 2, 6)]
		public Zendelia.Register.REGOption FilterBypass {
			get { return filterBypass; }
			set { filterBypass = value; }
		}
		#endregion
		#region Properties for Filter Test
		/// <summary>
		/// Get/Set Test
		/// </summary>
		[Zendelia.Register.RegStore(110, 2, 0)]
		public Zendelia.Register.REGOption FilterTest {
			// Test options follow 109 directly, and 110 holds four of them.
			get { return filterTest; }
			set { filterTest = value; }
		}
		/// <summary>
		/// Get/Set Log Test
		/// </summary>
		[Zendelia.Register.RegStore(110, 2, 2)]
		public Zendelia.Register.REGOption FilterLogTest {
			get { return filterLogTest; }
			set { filterLogTest = value; }
		}
		/// <summary>
		/// get/Set Schedulered Test
		/// </summary>
		[Zendelia.Register.RegStore(110, 2, 4)]
		public Zendelia.Register.REGOption FilterSchdTest {
			get { return filterSchdTest; }
			set { filterSchdTest = value; }
		}
		/// <summary>
		/// Get/Set ID Test
		/// </summary>
		[Zendelia.Register.RegStore(110, 2, 6)]
		public Zendelia.Register.REGOption FilterIdTest {
			get { return filterIdTest; }
			set { filterIdTest = value; }
		}
		/// <summary>
		/// Get/Set Other Test
		/// </summary>
		[Zendelia.Register.RegStore(111, 2, 0)]
		public Zendelia.Register.REGOption FilterOtherTest {
			// FilterOtherTest is the fifth test option, so it moves to 111 at third value 0.
			// Across the class each pair of first and third value appears once: 26 pairs for 26
			// properties.
			get { return filterOtherTest; }
			set { filterOtherTest = value; }
		}
		#endregion
	}
	#endregion
}
