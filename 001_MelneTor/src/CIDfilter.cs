/*
 * Groups the contact ID filter and swinger limit settings into one RegBaseClass object whose
 * properties carry RegStore attributes. It has twenty-six two-value filter options in RegStore
 * slots 104 to 111, one swinger option set at slot 80, and seven stay times at slots 81 to 86 and
 * 96. Each property only returns or replaces its backing field. The field initializers give every
 * property a starting value, so a new instance already holds a full set of defaults.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using Zendelia.Register;
using MelneTor;

namespace MelneTor
{
	/// <summary>
	/// Opis parametara filtera.
	/// </summary>
	[RegName("CIDfilter"), TypeConverter(typeof(RegObjConverter))]
	[DefaultProperty("SwingerOptions")]
	internal class CIDfilter : RegBaseClass
	{
		/// <summary>
		/// The two values offered by every filter option; the default of 3 given to each filter is
		/// their sum, 1 + 2.
		/// </summary>
		static readonly uint[] FILTERVAL = { 1, 2 };
		
		/// <summary>
		/// Shared last constructor argument of every filter option, while the first argument, one
		/// of the constants below, groups filters by kind: alarms, loop, trouble, open/close,
		/// bypass and test.
		/// </summary>
		const string FILTEROPT = "filterOptions";
		const string FILTERALARM = "FilterAlarms";
		const string FILTERLOOP = "FilterLoop";
		const string FILTERTRB = "FilterTrb";
		const string FILTEROC = "FilterOC";
		const string FILTERBYPASS = "FilterBypass";
		const string FILTERTEST = "FilterTest";
		/// <summary>
		/// SWINGERLIMIT is the first argument for the swinger option and for all seven stay times.
		/// </summary>
		const string SWINGERLIMIT = "SwingerLimit";
		
		/// <summary>
		/// Filter options all take FILTERVAL, default 3 and FILTEROPT, and only the first argument
		/// differs between kinds, so a new filter of an existing kind copies a line of its group
		/// and needs an unused RegStore position on its property.
		/// </summary>
		private REGOption filterMedicalAlarm = new REGOption(FILTERALARM, FILTERVAL, 3, FILTEROPT);
		private REGOption filterFireAlarm = new REGOption(FILTERALARM, FILTERVAL, 3, FILTEROPT);
		private REGOption filterPanicAlarm = new REGOption(FILTERALARM, FILTERVAL, 3, FILTEROPT);
		private REGOption filterBurglaryAlarm = new REGOption(FILTERALARM, FILTERVAL, 3, FILTEROPT);
		private REGOption filterAlarm = new REGOption(FILTERALARM, FILTERVAL, 3, FILTEROPT);
		private REGOption filter24hAlarm = new REGOption(FILTERALARM, FILTERVAL, 3, FILTEROPT);
		private REGOption filterFireLoop = new REGOption(FILTERLOOP, FILTERVAL, 3, FILTEROPT);
		private REGOption filterSysTrb = new REGOption(FILTERTRB, FILTERVAL, 3, FILTEROPT);
		private REGOption filterBellTrb = new REGOption(FILTERTRB, FILTERVAL, 3, FILTEROPT);
		private REGOption filterPerfTrb = new REGOption(FILTERTRB, FILTERVAL, 3, FILTEROPT);
		private REGOption filterCommTrb = new REGOption(FILTERTRB, FILTERVAL, 3, FILTEROPT);
		private REGOption filterLoopTrb = new REGOption(FILTERTRB, FILTERVAL, 3, FILTEROPT);
		private REGOption filterSensorTrb = new REGOption(FILTERTRB, FILTERVAL, 3, FILTEROPT);
		private REGOption filterOC = new REGOption(FILTEROC, FILTERVAL, 3, FILTEROPT);
		private REGOption filterSpecOC = new REGOption(FILTEROC, FILTERVAL, 3, FILTEROPT);
		private REGOption filterRemoteOC = new REGOption(FILTEROC, FILTERVAL, 3, FILTEROPT);
		private REGOption filterAccess = new REGOption(FILTEROC, FILTERVAL, 3, FILTEROPT);
		private REGOption filterSysBypass = new REGOption(FILTERBYPASS, FILTERVAL, 3, FILTEROPT);
		private REGOption filterPerfBypass = new REGOption(FILTERBYPASS, FILTERVAL, 3, FILTEROPT);
		private REGOption filterCommBypass = new REGOption(FILTERBYPASS, FILTERVAL, 3, FILTEROPT);
		private REGOption filterBypass = new REGOption(FILTERBYPASS, FILTERVAL, 3, FILTEROPT);
		private REGOption filterTest = new REGOption(FILTERTEST, FILTERVAL, 3, FILTEROPT);
		private REGOption filterLogTest = new REGOption(FILTERTEST, FILTERVAL, 3, FILTEROPT);
		private REGOption filterSchdTest = new REGOption(FILTERTEST, FILTERVAL, 3, FILTEROPT);
		private REGOption filterIdTest = new REGOption(FILTERTEST, FILTERVAL, 3, FILTEROPT);
		private REGOption filterOtherTest = new REGOption(FILTERTEST, FILTERVAL, 3, FILTEROPT);
		/// <summary>
		/// The swinger option differs from the filters: three values 1, 2 and 128, default 0, and
		/// its own last argument swlOptions instead of FILTEROPT.
		/// </summary>
		private REGOption swlOptions = new REGOption(SWINGERLIMIT, new uint[]{1,2,128}, 0, "swlOptions");
		/// <summary>
		/// Stay times all share the arguments 0 and 60 and a trailing 1; alarms, trouble and Stay42
		/// start at 15, the other four at 0.
		/// </summary>
		private REGDec stayAlarmsTime = new REGDec(SWINGERLIMIT, 0, 60, 15, 1);
		private REGDec staySupervisorTime = new REGDec(SWINGERLIMIT, 0, 60, 0, 1);
		private REGDec stayTrbTime = new REGDec(SWINGERLIMIT, 0, 60, 15, 1);
		private REGDec stayOpenCloseTime = new REGDec(SWINGERLIMIT, 0, 60, 0, 1);
		private REGDec stayDisablesTime = new REGDec(SWINGERLIMIT, 0, 60, 0, 1);
		private REGDec stayMiscTime = new REGDec(SWINGERLIMIT, 0, 60, 0, 1);
		private REGDec stay42Time = new REGDec(SWINGERLIMIT, 0, 60, 15, 1);
		
		/// <summary>
		/// Filter properties use RegStore(slot, 2, n), where n steps 0, 2, 4, 6 by the middle
		/// argument 2 within a slot. Slots 104, 106, 108, 109 and 110 use all four n values, while
		/// 105 leaves 6 free, 107 leaves 4 and 6, and 111 leaves 2, 4 and 6. A new filter must not
		/// reuse a slot and n pair already taken.
		/// </summary>
		[RegStore(104u,2,0)]
		public REGOption FilterMedicalAlarm {
			get { return filterMedicalAlarm;}
			set { filterMedicalAlarm = value;}
		}
		
		[RegStore(104u,2,2)]
		public REGOption FilterFireAlarm {
			get { return filterFireAlarm;}
			set { filterFireAlarm = value;}
		}
		
		[RegStore(104u,2,4)]
		public REGOption FilterPanicAlarm {
			get { return filterPanicAlarm;}
			set { filterPanicAlarm = value;}
		}
		
		[RegStore(104u,2,6)]
		public REGOption FilterBurglaryAlarm {
			get { return filterBurglaryAlarm;}
			set { filterBurglaryAlarm = value;}
		}
		
		[RegStore(105u,2,0)]
		public REGOption FilterAlarm {
			get { return filterAlarm;}
			set { filterAlarm = value;}
		}
		
		[RegStore(105u,2,2)]
		public REGOption Filter24hAlarm {
			get { return filter24hAlarm;}
			set { filter24hAlarm = value;}
		}
		
		[RegStore(105u,2,4)]
		public REGOption FilterFireLoop {
			get { return filterFireLoop;}
			set { filterFireLoop = value;}
		}
		
		[RegStore(106u,2,0)]
		public REGOption FilterSysTrb {
			get { return filterSysTrb;}
			set { filterSysTrb = value;}
		}
		
		[RegStore(106u,2,2)]
		public REGOption FilterBellTrb {
			get { return filterBellTrb;}
			set { filterBellTrb = value;}
		}
		
		[RegStore(106u,2,4)]
		public REGOption FilterPerfTrb {
			get { return filterPerfTrb;}
			set { filterPerfTrb = value;}
		}
		
		[RegStore(106u,2,6)]
		public REGOption FilterCommTrb {
			get { return filterCommTrb;}
			set { filterCommTrb = value;}
		}
		
		[RegStore(107u,2,0)]
		public REGOption FilterLoopTrb {
			get { return filterLoopTrb;}
			set { filterLoopTrb = value;}
		}
		
		[RegStore(107u,2,2)]
		public REGOption FilterSensorTrb {
			get { return filterSensorTrb;}
			set { filterSensorTrb = value;}
		}
		
		[RegStore(108u,2,0)]
		public REGOption FilterOC {
			get { return filterOC;}
			set { filterOC = value;}
		}
		
		[RegStore(108u,2,2)]
		public REGOption FilterSpecOC {
			get { return filterSpecOC;}
			set { filterSpecOC = value;}
		}
		
		[RegStore(108u,2,4)]
		public REGOption FilterRemoteOC {
			get { return filterRemoteOC;}
			set { filterRemoteOC = value;}
		}
		
		[RegStore(108u,2,6)]
		public REGOption FilterAccess {
			get { return filterAccess;}
			set { filterAccess = value;}
		}
		
		[RegStore(109u,2,0)]
		public REGOption FilterSysBypass {
			get { return filterSysBypass;}
			set { filterSysBypass = value;}
		}
		
		[RegStore(109u,2,2)]
		public REGOption FilterPerfBypass {
			get { return filterPerfBypass;}
			set { filterPerfBypass = value;}
		}
		
		[RegStore(109u,2,4)]
		public REGOption FilterCommBypass {
			get { return filterCommBypass;}
			set { filterCommBypass = value;}
		}
		
		[RegStore(109u,2,6)]
		public REGOption FilterBypass {
			get { return filterBypass;}
			set { filterBypass = value;}
		}
		
		[RegStore(110u,2,0)]
		public REGOption FilterTest {
			get { return filterTest;}
			set { filterTest = value;}
		}
		
		[RegStore(110u,2,2)]
		public REGOption FilterLogTest {
			get { return filterLogTest;}
			set { filterLogTest = value;}
		}
		
		[RegStore(110u,2,4)]
		public REGOption FilterSchdTest {
			get { return filterSchdTest;}
			set { filterSchdTest = value;}
		}
		
		[RegStore(110u,2,6)]
		public REGOption FilterIdTest {
			get { return filterIdTest;}
			set { filterIdTest = value;}
		}
		
		[RegStore(111u,2,0)]
		public REGOption FilterOtherTest {
			get { return filterOtherTest;}
			set { filterOtherTest = value;}
		}
		
		/// <summary>
		/// SwingerOptions and the stay times carry a single RegStore argument, unlike the filters;
		/// DefaultProperty on the class makes this the property a PropertyGrid selects first.
		/// </summary>
		[RegStore(80u)]
		public REGOption SwingerOptions {
			get {return swlOptions;}
			set {swlOptions = value;}
		}
		
		[RegStore(81u)]
		public REGDec StayAlarmsTime {
			get { return stayAlarmsTime;}
			set { stayAlarmsTime = value;}
		}
		
		/// <summary>
		/// Browsable(false) hides this and the other marked stay times from a PropertyGrid, leaving
		/// StayAlarmsTime, StayTrbTime and Stay42Time editable there; the hidden values still exist
		/// and still carry RegStore numbers.
		/// </summary>
		[Browsable(false)]
		[RegStore(82u)]
		public REGDec StaySupervisorTime {
			get { return staySupervisorTime;}
			set { staySupervisorTime = value;}
		}
		
		[RegStore(83u)]
		public REGDec StayTrbTime {
			get { return stayTrbTime;}
			set { stayTrbTime = value;}
		}
		
		[Browsable(false)]
		[RegStore(84u)]
		public REGDec StayOpenCloseTime {
			get { return stayOpenCloseTime;}
			set { stayOpenCloseTime = value;}
		}

		[Browsable(false)]
		[RegStore(85u)]
		public REGDec StayDisablesTime {
			get { return stayDisablesTime;}
			set { stayDisablesTime = value;}
		}
		
		[Browsable(false)]
		[RegStore(86u)]
		public REGDec StayMiscTime {
			get { return stayMiscTime;}
			set { stayMiscTime = value;}
		}
		
		/// <summary>
		/// Stay42Time sits at RegStore 96, apart from the consecutive 81 to 86 used by the other
		/// stay times.
		/// </summary>
		[RegStore(96u)]
		public REGDec Stay42Time {
			get { return stay42Time;}
			set { stay42Time = value;}
		}
	}
}
