/*
 * Describes three groups of device settings (control, event codes and inputs) as classes built on
 * the Zendelia register framework. In each class, a private field holds a register value object
 * tagged with a category string, and a public property wraps that field. The property's RegStore
 * attribute names the store it maps to. Properties marked Browsable(false) are hidden from a
 * property grid but still keep their RegStore mapping. DefaultProperty picks the property selected
 * first in the grid, and only the control class defines preset commands, through its Comms array.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;

using Zendelia;
using Zendelia.Register;


namespace MelneTor {
    // Register information class [CIDcontrol (REG_CIDcontrol)]
    [DefaultProperty("TestHour")]
    [RegName("CIDcontrol")]
    [TypeConverter(typeof(RegObjConverter))]
    class RENTELIO3AAHcontrol : RegBaseClass {

        /// <summary>
        /// Each field passes one of these strings as its first constructor argument, which groups
        /// the fields into the sections marked by the comments below.
        /// </summary>
        const string ACCONTS = "Acconts";
        const string ACDC    = "AcDc";
	const string TEST    = "Test";
        const string TXCONTR = "TxControl";
        const string TIMELIM = "WorkTimeLimit";
	const string OTHER   = "Other";

        /// <summary>
        /// Builds the preset list once per instance. Each entry gets this object, a name key, a
        /// comma-separated string of register steps and a number that is shared by related presets:
        /// 1 for the two pre presets, 2 for the two test presets, 3 for the two transmit presets.
        /// </summary>
        public RENTELIO3AAHcontrol() {
            // The two test presets write the same four registers with the same values and differ
            // only in their last R02 step (|01 versus &FE), so any change to the shared steps has
            // to be made in both.
            Comms = new RegCommClass[]{
		new RegCommClass(this, "RegComm_ShortPre", "R18=0F", 1),
		new RegCommClass(this, "RegComm_LongPre", "R18=28", 1),
		new RegCommClass(this, "RegComm_TestLast15h", "R08=0F,R09=00,R0A=00,R0B=00,R02|01", 2),
		new RegCommClass(this, "RegComm_TestFix15h", "R08=0F,R09=00,R0A=00,R0B=00,R02&FE", 2),
    		new RegCommClass(this, "RegComm_TxOptimal1", "R19=02,R1A=04,R1B=0F,R1C=02,R1D=15", 3),
    		new RegCommClass(this, "RegComm_TxOptimal2", "R19=03,R1A=03,R1B=0F,R1C=02,R1D=15", 3)
	    };
        }

        // Acconts 
	REGDec recID			    = new REGDec(ACCONTS, 1, 15, 1, 1);	// Zone number to be transmitted
	REGDec recID2			    = new REGDec(ACCONTS, 0, 15, 0, 1);	// Transmission reserve zone number
        /// <summary>
        /// The 126 passed after the list equals 2+4+8+16+32+64, the bitwise OR of all six
        /// single-bit values in the list.
        /// </summary>
        REGOption recID2Options     	    = new REGOption(ACCONTS, new uint[]{2, 4, 8, 16, 32, 64}, 126, "recID2Options2");
	REGConst accontMode		    = new REGConst(ACCONTS, 0);
	REGConst offset	   		    = new REGConst(ACCONTS, 0); // Transmit starting time
        /// <summary>
        /// Store numbers do not follow field order: the account group maps to stores 19, 20, 112,
        /// 68 and 18, so the attribute alone decides where a property goes.
        /// </summary>
        [RegStore(19)] public REGDec RecID			{get {return(recID);}			set {recID = value;}}
        [RegStore(20)] public REGDec RecID2                     {get {return(recID2);}                  set {recID2 = value;}}
        [RegStore(112)] public REGOption RecID2Options          {get {return(recID2Options);}            set {recID2Options = value;}}
        /// <summary>
        /// AccontMode and Offset are hidden constants, yet they still carry stores 68 and 18, so
        /// removing them would drop those mappings.
        /// </summary>
        [RegStore(68), Browsable(false)] public REGConst AccontMode		    {get {return(accontMode);}			set {accontMode = value;}}
        [RegStore(18), Browsable(false)] public REGConst Offset			    {get {return(offset);}			set {offset = value;}}

	// AcDc 
	REGDec acTrbTime 		    = new REGDec(ACDC, 1, 255, 60, 1);
        [RegStore(37)] public REGDec AcTrbTime			{get {return(acTrbTime);}		    set {acTrbTime = value;}}

	// Test
	REGDec testHour		            = new REGDec(TEST, 0, 255, 12, 1);
	REGDec testMinut		    = new REGDec(TEST, 0, 59, 0, 1);
	REGDec testOffsHour		    = new REGDec(TEST, 0, 23, 0, 1);
	REGDec testOffsMinut		    = new REGDec(TEST, 0, 59, 0, 1);
        /// <summary>
        /// The four test time properties take consecutive stores 8 to 11, in the order hour,
        /// minute, offset hour, offset minute.
        /// </summary>
        [RegStore(8)] public REGDec TestHour			{get {return(testHour);}		    set {testHour = value;}}
        [RegStore(9)] public REGDec TestMinut			{get {return(testMinut);}		    set {testMinut = value;}}
        [RegStore(10)] public REGDec TestOffsHour		{get {return(testOffsHour);}		    set {testOffsHour = value;}}
        [RegStore(11)] public REGDec TestOffsMinut              {get {return(testOffsMinut);}               set {testOffsMinut = value;}}


	// TxControl 
	REGDec txWakeUpTime   		    = new REGDec(TXCONTR, 10, 100, 40, 10);
	/// <summary>
	/// TxBlockRepeat and TxRepeat are built with identical arguments and differ only in their
	/// store, 25 versus 26.
	/// </summary>
	REGDec txBlockRepeat    	    = new REGDec(TXCONTR, 2, 15, 3, 1);
	REGDec txRepeat                     = new REGDec(TXCONTR, 2, 15, 3, 1);
        REGDec txMinPauseTime   	    = new REGDec(TXCONTR, 2, 60, 2, 1);
        /// <summary>
        /// Every listed value is one less than a power of two (3, 7, 15, 31, 63), and the 15 passed
        /// after the list is one of them.
        /// </summary>
        REGList txRndTime               = new REGList(TXCONTR, new uint[]{3, 7, 15, 31, 63}, 15, "txRndTime");
	REGDec txMaxBlock 		    = new REGDec(TXCONTR, 10, 250, 21, 1);
	/// <summary>
	/// A two-value list of 0 and 1, with 1 passed after it.
	/// </summary>
	REGList txPower 		    = new REGList(TXCONTR, new uint[]{0, 1}, 1, "txPower");
        [RegStore(24)] public REGDec TxWakeUpTime 		{get {return(txWakeUpTime);}		    set {txWakeUpTime = value;}}
        [RegStore(25)] public REGDec TxBlockRepeat		{get {return(txBlockRepeat);}		    set {txBlockRepeat = value;}}
        [RegStore(26)] public REGDec TxRepeat 			{get {return(txRepeat);}		    set {txRepeat = value;}}
        /// <summary>
        /// TxMinPauseTime maps to store 28 and TxRndTime to 27, so the declaration order here is
        /// not the store order.
        /// </summary>
        [RegStore(28)] public REGDec TxMinPauseTime		{get {return(txMinPauseTime);}		    set {txMinPauseTime = value;}}
        [RegStore(27)] public REGList TxRndTime                 {get {return(txRndTime);}                   set {txRndTime = value;}}
	[RegStore(29)] public REGDec TxMaxBlock			{get {return(txMaxBlock);}		    set {txMaxBlock = value;}}          
	[RegStore(30)] public REGList TxPower			{get {return(txPower);}			    set {txPower = value;}}


	// Work time limit
	REGDec tLimitWeeks 		    = new REGDec(TIMELIM, 0, 250, 0, 1);
	/// <summary>
	/// The option set holds only the value 1, and the 0 passed after it is not one of the listed
	/// values.
	/// </summary>
	REGOption tLimitRestart             = new REGOption(TIMELIM, new uint[]{1}, 0, "tLimitRestart2");
        [RegStore(22)] public REGDec TLimitWeeks		{get {return(tLimitWeeks);}		    set {tLimitWeeks = value;}}
        /// <summary>
        /// TLimitRestart is store 21 and TLimitWeeks store 22, the reverse of their declaration
        /// order.
        /// </summary>
        [RegStore(21)] public REGOption TLimitRestart		{get {return(tLimitRestart);}		    set {tLimitRestart = value;}}

	// HelpBeep
	REGOption helpBeep    		    = new REGOption(OTHER, new uint[]{32, 64, 128}, 224, "helpBeep");
        /// <summary>
        /// The 224 passed for helpBeep equals 32+64+128, the OR of all three listed bits.
        /// </summary>
        [RegStore(4)] public REGOption HelpBeep			{get {return(helpBeep);}		    set {helpBeep = value;}}

	// Mode
	REGConst mode			    = new REGConst(OTHER, 2);
	REGConst afterUpdate		    = new REGConst(OTHER, 0);
        /// <summary>
        /// Store 2 is shared. TamperMode in RENTELIO3AAHinput also maps to it, and the test presets
        /// change bit 0 of R02 directly, so each writer has to leave the others' bits intact.
        /// </summary>
        [RegStore(2,3,0), Browsable(false)] public REGConst Mode			{get {return(mode);}			    set {mode = value;}}
        /// <summary>
        /// AfterUpdate is a hidden constant with a second RegStore argument of 1, unlike the
        /// three-argument form used on Mode.
        /// </summary>
        [RegStore(15,1), Browsable(false)] public REGConst AfterUpdate    {get {return(afterUpdate);}		    set {afterUpdate = value;}}
    }

    // Register information class [CIDevent (REG_CIDevent)]
    [TypeConverter(typeof(RegObjConverter))]
    [RegName("CIDevent")]
    [DefaultProperty("TestCode")]
    class RENTELIO3AAHevent : RegBaseClass {

	const string INTERNAL = "Internal";
	const string TELCO    = "Telco";
	const string INPUTS   = "Inputs";

	// Internal event codes
	REGList battCode 	    = new REGList(INTERNAL, new uint[]{0, 52}, 52, "battCode");     // Battery Low/Mising event
	/// <summary>
	/// Each internal code list offers 0 alongside its event code or codes, and the value passed
	/// after each list is a nonzero code from that list.
	/// </summary>
	REGList acCode 		    = new REGList(INTERNAL, new uint[]{0,51}, 51, "acCode");        // Ac fail event
	REGList testCode 	    = new REGList(INTERNAL, new uint[]{0, 121,122}, 122, "testCode");    // Test event 
        [RegStore(36)] public REGList BattCode		    {get {return(battCode);}		set {battCode = value;}}
        [RegStore(38)] public REGList AcCode		    {get {return(acCode);}		set {acCode = value;}}
        [RegStore(12)] public REGList TestCode		    {get {return(testCode);}		set {testCode = value;}}

	// Telco
	REGConst telcoCode	    = new REGConst(TELCO, 0);	// Not visible
        [RegStore(70), Browsable(false)] public REGConst TelcoCode {get {return(telcoCode);}		set {telcoCode = value;}}

	// Inputs event codes
	REGHex buttonCode1 	    = new REGHex(INPUTS, 0, 255, 1, true);	// Foot switch 1   
	REGHex buttonCode2 	    = new REGHex(INPUTS, 0, 255, 2, true);	// Foot switch 2
	REGHex remBattLoCode 	    = new REGHex(INPUTS, 0, 255, 89, true); // Remote battery low event
        [RegStore(49)] public REGHex ButtonCode1	    {get {return(buttonCode1);}		set {buttonCode1 = value;}}
        [RegStore(50)] public REGHex ButtonCode2	    {get {return(buttonCode2);}		set {buttonCode2 = value;}}
        [RegStore(51)] public REGHex RemBattLoCode               {get {return(remBattLoCode);}              set {remBattLoCode = value;}}

	/// <summary>
	/// The zone stores step by two (55, 57, 59), and each zone property passes 16 as its second
	/// RegStore argument.
	/// </summary>
	REGBcd buttonZone1 	    = new REGBcd(INPUTS, 0, 2457, 1, true);
	REGBcd buttonZone2 	    = new REGBcd(INPUTS, 0, 2457, 2, true);	// Foot switch 2
	/// <summary>
	/// Zone3 is a hidden constant that still holds store 59, the third slot in the zone store
	/// sequence.
	/// </summary>
	REGConst zone3 		    = new REGConst(INPUTS, 0);			// Not visible
        [RegStore(55,16)] public REGBcd ButtonZone1		    {get {return(buttonZone1);}		set {buttonZone1 = value;}}
        [RegStore(57,16)] public REGBcd ButtonZone2		    {get {return(buttonZone2);}		set {buttonZone2 = value;}}
        [RegStore(59,16), Browsable(false)] public REGConst Zone3			    {get {return(zone3);}		set {zone3 = value;}}

	REGHex ackButtCode 	    = new REGHex(INPUTS, 0, 255, 96, true);  	// Acknowledge event
	REGConst tamperZone 	    = new REGConst(INPUTS, 0);	// Not visible
        [RegStore(13)] public REGHex AckButtCode		    {get {return(ackButtCode);}	        set {ackButtCode = value;}}
        /// <summary>
        /// TamperZone uses the same 16 second argument as the button zones but sits at store 16,
        /// apart from them.
        /// </summary>
        [RegStore(16,16), Browsable(false)] public REGConst TamperZone		    {get {return(tamperZone);}		set {tamperZone = value;}}
    }

    // Register information class [CIDinput (REG_CIDinput)]
    [DefaultProperty("InMode1")]
    [RegName("CIDinput")]
    [TypeConverter(typeof(RegObjConverter))]
    class RENTELIO3AAHinput : RegBaseClass {

	const string IN1    = "In1";
	const string IN2    = "In2";
	const string IN3    = "In3";
	const string TAMPER = "Tamper";

	// In 1
	REGConst inMode1		    = new REGConst(IN1, 0);	// In mode (RENTELIO3PM) --> not visible
	/// <summary>
	/// Both acknowledge lists pass the same name string "inModeAck", while every other field in the
	/// document passes its own name.
	/// </summary>
	REGList inModeAck1 		    = new REGList(IN1, new uint[]{0, 1}, 0, "inModeAck");
	REGConst stayAlarmTime1		    = new REGConst(IN1, 0);	// Stay alarm time (RENTELIO3PM) --> not visible
	REGConst stayRestoreTime1 	    = new REGConst(IN1, 0);	// Stay restore time (RENTELIO3PM) --> not visible
        /// <summary>
        /// Store 40 is split between InMode1 (3,0) and InModeAck1 (1,3), the same argument pattern
        /// Mode and TamperMode use on shared store 2. A writer to one of them has to keep the
        /// other's part intact, and the same holds for stores 41 and 42.
        /// </summary>
        [RegStore(40,3,0), Browsable(false)] public REGConst InMode1           {get {return(inMode1);}                 set {inMode1 = value;}}
        [RegStore(40,1,3)] public REGList InModeAck1                        {get {return(inModeAck1);}                 set {inModeAck1 = value;}}
        /// <summary>
        /// Stay times are grouped by kind rather than by input: the alarm times take stores 43 to
        /// 45 and the restore times take stores 46 to 48.
        /// </summary>
        [RegStore(43), Browsable(false)] public REGConst StayAlarmTime1               {get {return(stayAlarmTime1);}             set {stayAlarmTime1 = value;}}
        [RegStore(46), Browsable(false)] public REGConst StayRestoreTime1             {get {return(stayRestoreTime1);}           set {stayRestoreTime1 = value;}}

	// In2
	REGConst inMode2		    = new REGConst(IN2, 0);	// In mode (RENTELIO3PM) --> not visible
	REGList inModeAck2 		    = new REGList(IN2, new uint[]{0, 1}, 0, "inModeAck");
	REGConst stayAlarmTime2		    = new REGConst(IN2, 0);	// Stay alarm time (RENTELIO3PM) --> not visible
	REGConst stayRestoreTime2	    = new REGConst(IN2, 0);	// Stay restore time (RENTELIO3PM) --> not visible
        [RegStore(41,3,0), Browsable(false)] public REGConst InMode2		    {get {return(inMode2);}		    set {inMode2 = value;}}
        [RegStore(41,1,3)] public REGList InModeAck2		    {get {return(inModeAck2);}		    set {inModeAck2 = value;}}
        [RegStore(44), Browsable(false)] public REGConst StayAlarmTime2		    {get {return(stayAlarmTime2);}	    set {stayAlarmTime2 = value;}}
        [RegStore(47), Browsable(false)] public REGConst StayRestoreTime2	    {get {return(stayRestoreTime2);}	    set {stayRestoreTime2 = value;}}

	// In3
	REGConst inMode3	   	    = new REGConst(IN3, 0);	// In mode (RENTELIO3PM) --> not visible
	/// <summary>
	/// Unlike In1 and In2, whose acknowledge setting is a visible list, In3's acknowledge setting
	/// is a hidden constant, but it still maps to the bit position shared with InMode3 on store 42.
	/// </summary>
	REGConst inModeAck3 		    = new REGConst(IN3, 0);	// Ack mode
	REGConst stayAlarmTime3		    = new REGConst(IN3, 0);	// Stay alarm time (RENTELIO3PM) --> not visible
	REGConst stayRestoreTime3 	    = new REGConst(IN3, 0);	// Stay restore time (RENTELIO3PM) --> not visible
        [RegStore(42,3,0), Browsable(false)] public REGConst InMode3	   	    {get {return(inMode3);}		    set {inMode3 = value;}}
        [RegStore(42,1,3), Browsable(false)] public REGConst InModeAck3 		    {get {return(inModeAck3);}		    set {inModeAck3 = value;}}
        [RegStore(45), Browsable(false)] public REGConst StayAlarmTime3		    {get {return(stayAlarmTime3);}	    set {stayAlarmTime3 = value;}}
        [RegStore(48), Browsable(false)] public REGConst StayRestoreTime3 	    {get {return(stayRestoreTime3);}	    set {stayRestoreTime3 = value;}}

	// Tamper
	REGConst tamperMode		    = new REGConst(TAMPER, 1);
        /// <summary>
        /// This is the same store 2 as Mode in RENTELIO3AAHcontrol, which is also touched by the test
        /// presets.
        /// </summary>
        [RegStore(2,1,3), Browsable(false)] public REGConst TamperMode {get {return(tamperMode);}              set {tamperMode = value;}}
    }
}
