/*
 * Declares five RegBaseClass subclasses, RENTELIO3AAPXcontrol, RENTELIO3AAPXevent,
 * RENTELIO3AAPXinterface, RENTELIO3AAPXinput and RENTELIO3AATfilter, each describing one register
 * set as typed register objects. Each public property wraps a private REGDec, REGList, REGOption,
 * REGHex or REGBcd field, and its RegStoreAttribute carries the numbers that tie it to a stored
 * position. The field initializers give each register its category string and numeric arguments.
 * The classes share no state: each instance builds its own register objects when it is
 * constructed. Only the control class adds anything in its constructor, where it fills the
 * inherited Comms array with named command strings.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Zendelia.Register;

namespace MelneTor
{
    // RenteLio registres pro vysilace 3AAT

    [RegNameAttribute("CIDcontrol")]
    [TypeConverter(typeof(RegObjConverter))]
    [DefaultPropertyAttribute("TestHour")]
    internal class RENTELIO3AAPXcontrol : RegBaseClass
    {
        /// <summary>
        /// Register set named CIDcontrol. Each string constant below is passed as the first
        /// argument of several field initializers, so fields that share a constant share that
        /// category; renaming a constant changes it for every field that uses it.
        /// </summary>
        private const string ACCONTS = "Acconts";
        private const string ACDC = "AcDc";
        private const string TEST = "Test";
        private const string TXCONTR = "TxControl";
        private const string TIMELIM = "WorkTimeLimit";
        private const string OTHER = "Other";

        /// <summary>
        /// Every property follows one pattern: the getter returns the private field and the setter
        /// replaces the field wholesale. The RegStoreAttribute number, not the declaration order,
        /// is what ties a property to its stored position.
        /// </summary>
        [RegStoreAttribute(19)]
        public REGDec RecID
        {
            get { return recID; }
            set { recID = value; }
        }
        /// <summary>
        /// Store numbers need not be contiguous within a category: RecID and RecID2 sit at 19 and
        /// 20, while RecID2Options, also in ACCONTS, uses 112.
        /// </summary>
        [RegStoreAttribute(20)]
        public REGDec RecID2
        {
            get { return recID2; }
            set { recID2 = value; }
        }
        [RegStoreAttribute(112)]
        public REGOption RecID2Options
        {
            get { return recID2Options; }
            set { recID2Options = value; }
        }
        [RegStoreAttribute(68)]
        public REGList AccontModePx
        {
            get { return accontModePx; }
            set { accontModePx = value; }
        }
        [RegStoreAttribute(18)]
        public REGDec Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        [RegStoreAttribute(37)]
        public REGDec AcTrbTime
        {
            get { return acTrbTime; }
            set { acTrbTime = value; }
        }

        /// <summary>
        /// The class's DefaultPropertyAttribute names TestHour, so a PropertyGrid showing this
        /// object selects this property first.
        /// </summary>
        [RegStoreAttribute(8)]
        public REGDec TestHour
        {
            get { return testHour; }
            set { testHour = value; }
        }
        [RegStoreAttribute(9)]
        public REGDec TestMinut
        {
            get { return testMinut; }
            set { testMinut = value; }
        }
        [RegStoreAttribute(10)]
        public REGDec TestOffsHour
        {
            get { return testOffsHour; }
            set { testOffsHour = value; }
        }
        [RegStoreAttribute(11)]
        public REGDec TestOffsMinut
        {
            get { return testOffsMinut; }
            set { testOffsMinut = value; }
        }

        [RegStoreAttribute(24)]
        public REGDec TxWakeUpTime
        {
            get { return txWakeUpTime; }
            set { txWakeUpTime = value; }
        }
        [RegStoreAttribute(25)]
        public REGDec TxBlockRepeat
        {
            get { return txBlockRepeat; }
            set { txBlockRepeat = value; }
        }
        [RegStoreAttribute(26)]
        public REGDec TxRepeat
        {
            get { return txRepeat; }
            set { txRepeat = value; }
        }
        /// <summary>
        /// TxMinPauseTime is declared before TxRndTime although its store number (28) is higher
        /// than TxRndTime's (27); TLimitWeeks (22) and TLimitRestart (21) below are reversed the
        /// same way.
        /// </summary>
        [RegStoreAttribute(28)]
        public REGDec TxMinPauseTime
        {
            get { return txMinPauseTime; }
            set { txMinPauseTime = value; }
        }
        [RegStoreAttribute(27)]
        public REGList TxRndTime
        {
            get { return txRndTime; }
            set { txRndTime = value; }
        }
        [RegStoreAttribute(29)]
        public REGDec TxMaxBlock
        {
            get { return txMaxBlock; }
            set { txMaxBlock = value; }
        }
        [RegStoreAttribute(30)]
        public REGList TxPower
        {
            get { return txPower; }
            set { txPower = value; }
        }

        [RegStoreAttribute(22)]
        public REGDec TLimitWeeks
        {
            get { return tLimitWeeks; }
            set { tLimitWeeks = value; }
        }
        [RegStoreAttribute(21)]
        public REGOption TLimitRestart
        {
            get { return tLimitRestart; }
            set { tLimitRestart = value; }
        }

        /// <summary>
        /// Mode passes three numbers to RegStoreAttribute and AfterUpdate passes two, where most
        /// properties pass one; RegStoreAttribute consumes the extra numbers, and this class does
        /// nothing with them.
        /// </summary>
        [RegStoreAttribute(2, 3, 0)]
        public REGOption Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        
        [RegStoreAttribute(15, 1)]
        public REGOption AfterUpdate
        {
            get { return afterUpdate; }
            set { afterUpdate = value; }
        }
        [RegStoreAttribute(71)]
        public REGDec TelcoTestWdt
        {
            get { return telcoTestWdt; }
            set { telcoTestWdt = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so every register exists by the time
        /// Comms is filled. In every REGDec here the fourth argument lies between the second and
        /// third, for example recID's 1 within 1 to 15, and acTrbTime's 60 within 1 to 255.
        /// </summary>
        private REGDec recID = new REGDec(ACCONTS, 1, 15, 1, 1);
        private REGDec recID2 = new REGDec(ACCONTS, 0, 15, 0, 1);
        /// <summary>
        /// The option values are the powers of two from 1 to 64, and 127 is their sum
        /// (1+2+4+8+16+32+64), so the third argument combines all seven; tLimitRestart and mode
        /// below pass 0 there, which combines none.
        /// </summary>
        private REGOption recID2Options = new REGOption(ACCONTS, new uint[]{1, 2, 4, 8, 16, 32, 64}, 127, "recID2Options");
        private REGList accontModePx = new REGList(ACCONTS, new uint[]{0, 1}, 0, "accontModePx");
        private REGDec offset = new REGDec(ACCONTS, 0, 9, 0, 1);
        private REGDec acTrbTime = new REGDec(ACDC, 1, 255, 60, 1);
        private REGDec testHour = new REGDec(TEST, 0, 255, 12, 1);
        private REGDec testMinut = new REGDec(TEST, 0, 59, 0, 1);
        private REGDec testOffsHour = new REGDec(TEST, 0, 23, 0, 1);
        private REGDec testOffsMinut = new REGDec(TEST, 0, 59, 0, 1);
        /// <summary>
        /// txWakeUpTime passes 10 as its last argument where its neighbours pass 1, and its other
        /// numbers, 10, 100 and 40, are all multiples of 10.
        /// </summary>
        private REGDec txWakeUpTime = new REGDec(TXCONTR, 10, 100, 40, 10);
        private REGDec txBlockRepeat = new REGDec(TXCONTR, 2, 15, 3, 1);
        private REGDec txRepeat = new REGDec(TXCONTR, 2, 15, 3, 1);
        private REGDec txMinPauseTime = new REGDec(TXCONTR, 2, 60, 2, 1);
        /// <summary>
        /// Each txRndTime choice is one less than a power of two (3 = 4−1, 7 = 8−1, up to 63 =
        /// 64−1). The third argument, 15, is one of them; every REGList in this document picks its
        /// third argument from its own array.
        /// </summary>
        private REGList txRndTime = new REGList(TXCONTR, new uint[]{3, 7, 15, 31, 63}, 15, "txRndTime");
        private REGDec txMaxBlock = new REGDec(TXCONTR, 10, 250, 21, 1);
        private REGList txPower = new REGList(TXCONTR, new uint[]{0, 1}, 1, "txPower");
        private REGDec tLimitWeeks = new REGDec(TIMELIM, 0, 250, 0, 1);
        /// <summary>
        /// Like recID2Options, the choices are powers of two (1, 2, 4, 8), but here the third
        /// argument is 0 and combines none of them.
        /// </summary>
        private REGOption tLimitRestart = new REGOption(TIMELIM, new uint[]{1, 2, 4, 8}, 0, "tLimitRestart");
        private REGOption mode = new REGOption(OTHER, new uint[]{1, 2, 4}, 0, "mode");
        private REGOption afterUpdate = new REGOption(OTHER, new uint[]{1}, 0, "afterUpdate");
        /// <summary>
        /// This is the only REGDec with a fractional last argument, 0.16666667, about one sixth;
        /// every other REGDec passes a whole number there, either 1 or 10.
        /// </summary>
        private REGDec telcoTestWdt = new REGDec(OTHER, 0, 240, 144, 0.16666667);

        /// <summary>
        /// Fills the inherited Comms array with nine RegCommClass entries, each built from this
        /// instance, a name, a command string and a number. Each command string is a
        /// comma-separated list of items, and each item is R plus two hex digits, then =, | or
        /// &amp;, then two more hex digits. Consecutive entries share the trailing number: 1 for
        /// the two Pre entries, 2 for the two Test entries, 3 for the two TxOptimal entries and 4
        /// for the three CommWdt entries.
        /// </summary>
        public RENTELIO3AAPXcontrol()
        {
            // The entries must be created here rather than in a field initializer, because C# does
            // not let a field initializer refer to this. TestLast15h and TestFix15h share their
            // first four items and differ only in the last, R02|01 versus R02&FE.
            Comms = new RegCommClass[]{
                new RegCommClass(this, "RegComm_ShortPre", "R18=0F",     1),
                new RegCommClass(this, "RegComm_LongPre",  "R18=28",     1),
                new RegCommClass(this, "RegComm_TestLast15h", "R08=0F,R09=00,R0A=00,R0B=00,R02|01", 2),
                new RegCommClass(this, "RegComm_TestFix15h",  "R08=0F,R09=00,R0A=00,R0B=00,R02&FE", 2),
                new RegCommClass(this, "RegComm_TxOptimal1",  "R19=02,R1A=04,R1B=0F,R1C=02,R1D=15", 3),
                new RegCommClass(this, "RegComm_TxOptimal2",  "R19=03,R1A=03,R1B=0F,R1C=02,R1D=15", 3),
                new RegCommClass(this, "RegComm_CommWdt24",  "R47=90", 4),
                new RegCommClass(this, "RegComm_CommWdt12",  "R47=48", 4),
                new RegCommClass(this, "RegComm_CommWdtOff", "R47=00", 4),
            };
        }
    }

    /// <summary>
    /// Register set named CIDevent, split between the Internal and Inputs categories; its
    /// constructor is empty, so all of its state comes from the field initializers.
    /// </summary>
    [TypeConverter(typeof(RegObjConverter))]
    [RegNameAttribute("CIDevent")]
    [DefaultPropertyAttribute("TestCode")]
    internal class RENTELIO3AAPXevent : RegBaseClass
    {
        private const string INTERNAL = "Internal";
        private const string INPUTS = "Inputs";

        /// <summary>
        /// The store numbers are not in declaration order: BattCode uses 36 and AcCode 38, while
        /// TestCode, declared after them, uses 12.
        /// </summary>
        [RegStoreAttribute(36)]
        public REGList BattCode
        {
            get { return battCode; }
            set { battCode = value; }
        }
        [RegStoreAttribute(38)]
        public REGList AcCode
        {
            get { return acCode; }
            set { acCode = value; }
        }

        [RegStoreAttribute(12)]
        public REGList TestCode
        {
            get { return testCode; }
            set { testCode = value; }
        }

        /// <summary>
        /// The three alarm codes use consecutive store numbers 49, 50 and 51 and pass identical
        /// constructor arguments, so all three start out with the same settings.
        /// </summary>
        [RegStoreAttribute(49)]
        public REGHex AlarmCode1
        {
            get { return alarmCode1; }
            set { alarmCode1 = value; }
        }
        [RegStoreAttribute(50)]
        public REGHex AlarmCode2
        {
            get { return alarmCode2; }
            set { alarmCode2 = value; }
        }
        [RegStoreAttribute(51)]
        public REGHex AlarmCode3
        {
            get { return alarmCode3; }
            set { alarmCode3 = value; }
        }
        /// <summary>
        /// The zones pass a second RegStoreAttribute argument of 16, and their first numbers step
        /// by two (55, 57, 59); no property in this class uses 56, 58 or 60.
        /// </summary>
        [RegStoreAttribute(55, 16)]
        public REGBcd Zone1
        {
            get { return zone1; }
            set { zone1 = value; }
        }
        [RegStoreAttribute(57, 16)]
        public REGBcd Zone2
        {
            get { return zone2; }
            set { zone2 = value; }
        }
        [RegStoreAttribute(59, 16)]
        public REGBcd Zone3
        {
            get { return zone3; }
            set { zone3 = value; }
        }

        /// <summary>
        /// battCode and acCode each offer 0 and one nonzero code, and that nonzero code is also
        /// their third argument; testCode offers 0, 121 and 122 and passes 122.
        /// </summary>
        private REGList battCode = new REGList(INTERNAL, new uint[]{0, 52}, 52, "battCode");
        private REGList acCode = new REGList(INTERNAL, new uint[]{0, 51}, 51, "acCode");
        private REGList testCode = new REGList(INTERNAL, new uint[]{0, 121, 122}, 122, "testCode");
        private REGHex alarmCode1 = new REGHex(INPUTS, 0, 255, 17, true);
        private REGHex alarmCode2 = new REGHex(INPUTS, 0, 255, 17, true);
        private REGHex alarmCode3 = new REGHex(INPUTS, 0, 255, 17, true);
        /// <summary>
        /// 0x999 is the largest value three BCD digits can hold, since each nibble is 9. The fourth
        /// argument differs per zone: 1, 2 and 3.
        /// </summary>
        private REGBcd zone1 = new REGBcd(INPUTS, 0, 0x999, 1, true);
        private REGBcd zone2 = new REGBcd(INPUTS, 0, 0x999, 2, true);
        private REGBcd zone3 = new REGBcd(INPUTS, 0, 0x999, 3, true);

        public RENTELIO3AAPXevent()
        {
        }
    }

    [TypeConverter(typeof(RegObjConverter))]
    [DefaultPropertyAttribute("SerFormat")]
    [RegNameAttribute("CIDinterface")]
    internal class RENTELIO3AAPXinterface : RegBaseClass
    {
        /// <summary>
        /// Register set named CIDinterface, holding only the SerFormat list in the Serial category.
        /// </summary>
        private const string SERIAL = "Serial";
        [RegStoreAttribute(3)]
        public REGList SerFormat
        {
            get { return serFormat; }
            set { serFormat = value; }
        }

        /// <summary>
        /// The choices run without a gap from 0 to 5, and the third argument, 0, is the first of
        /// them.
        /// </summary>
        private REGList serFormat = new REGList(SERIAL, new uint[]{0, 1, 2, 3, 4, 5}, 0, "serFormat");

        public RENTELIO3AAPXinterface()
        {
        }
    }

    [RegNameAttribute("CIDinput")]
    [TypeConverter(typeof(RegObjConverter))]
    [DefaultPropertyAttribute("InMode1")]
    internal class RENTELIO3AAPXinput : RegBaseClass
    {
        /// <summary>
        /// Register set named CIDinput: three inputs with identical settings, each in its own
        /// category, In1, In2 or In3.
        /// </summary>
        private const string IN1 = "In1";
        private const string IN2 = "In2";
        private const string IN3 = "In3";
        /// <summary>
        /// Store numbers are grouped by kind rather than by input: modes use 40–42, alarm times
        /// 43–45 and restore times 46–48, so input n uses 39+n, 42+n and 45+n. Only the mode
        /// properties pass the extra 3, 0 to RegStoreAttribute.
        /// </summary>
        [RegStoreAttribute(40, 3, 0)]
        public REGList InMode1
        {
            get { return inMode1; }
            set { inMode1 = value; }
        }

        [RegStoreAttribute(43)]
        public REGDec StayAlarmTime1
        {
            get { return stayAlarmTime1; }
            set { stayAlarmTime1 = value; }
        }

        [RegStoreAttribute(46)]
        public REGDec StayRestoreTime1
        {
            get { return stayRestoreTime1; }
            set { stayRestoreTime1 = value; }
        }

        [RegStoreAttribute(41, 3, 0)]
        public REGList InMode2
        {
            get { return inMode2; }
            set { inMode2 = value; }
        }

        [RegStoreAttribute(44)]
        public REGDec StayAlarmTime2
        {
            get { return stayAlarmTime2; }
            set { stayAlarmTime2 = value; }
        }

        [RegStoreAttribute(47)]
        public REGDec StayRestoreTime2
        {
            get { return stayRestoreTime2; }
            set { stayRestoreTime2 = value; }
        }

        [RegStoreAttribute(42, 3, 0)]
        public REGList InMode3
        {
            get { return inMode3; }
            set { inMode3 = value; }
        }

        [RegStoreAttribute(45)]
        public REGDec StayAlarmTime3
        {
            get { return stayAlarmTime3; }
            set { stayAlarmTime3 = value; }
        }

        [RegStoreAttribute(48)]
        public REGDec StayRestoreTime3
        {
            get { return stayRestoreTime3; }
            set { stayRestoreTime3 = value; }
        }

        /// <summary>
        /// All three inputs pass the same list name, inMode, and the same choices 0, 1, 2, 4 and 5,
        /// which leave out 3. Each time register passes a last argument of 10, as txWakeUpTime
        /// does.
        /// </summary>
        private REGList inMode1 = new REGList(IN1, new uint[]{0, 1, 2, 4, 5}, 0, "inMode");
        private REGDec stayAlarmTime1 = new REGDec(IN1, 0, 255, 0, 10);
        private REGDec stayRestoreTime1 = new REGDec(IN1, 0, 255, 0, 10);
        private REGList inMode2 = new REGList(IN2, new uint[]{0, 1, 2, 4, 5}, 0, "inMode");
        private REGDec stayAlarmTime2 = new REGDec(IN2, 0, 255, 0, 10);
        private REGDec stayRestoreTime2 = new REGDec(IN2, 0, 255, 0, 10);
        private REGList inMode3 = new REGList(IN3, new uint[]{0, 1, 2, 4, 5}, 0, "inMode");
        private REGDec stayAlarmTime3 = new REGDec(IN3, 0, 255, 0, 10);
        private REGDec stayRestoreTime3 = new REGDec(IN3, 0, 255, 0, 10);

        public RENTELIO3AAPXinput()
        {
        }
    }

    [System.ComponentModel.TypeConverterAttribute(typeof(RegObjConverter))]
    [RegNameAttribute("CIDfilter")]
    [DefaultPropertyAttribute("SwingerOptions")]
    internal class RENTELIO3AATfilter : RegBaseClass
    {
        /// <summary>
        /// Register set named CIDfilter. All 26 options pass FILTERVAL, a third argument of 3 and
        /// the name held in FILTEROPT, so they differ only in category and store position.
        /// </summary>
        private const string FILTEROPT = "filterOptions";
        private const string FILTERALARM = "FilterAlarms";
        private const string FILTERLOOP = "FilterLoop";
        private const string FILTERTRB = "FilterTrb";
        private const string FILTEROC = "FilterOC";
        private const string FILTERBYPASS = "FilterBypass";
        private const string FILTERTEST = "FilterTest";

        /// <summary>
        /// One static array is passed to all 26 filter options. The third argument they all pass,
        /// 3, is 1+2, the two values combined.
        /// </summary>
        static readonly uint[] FILTERVAL = new uint[]{1, 2};
        /// <summary>
        /// Filter properties share store numbers. The first argument is a number from 104 to 111,
        /// the second is always 2, and the third steps through 0, 2, 4 and 6, so up to four options
        /// share one number without repeating a third argument.
        /// </summary>
        [RegStoreAttribute(104, 2, 0)]
        public REGOption FilterMedicalAlarm
        {
            get { return filterMedicalAlarm; }
            set { filterMedicalAlarm = value; }
        }
        [RegStoreAttribute(104, 2, 2)]
        public REGOption FilterFireAlarm
        {
            get { return filterFireAlarm; }
            set { filterFireAlarm = value; }
        }
        [RegStoreAttribute(104, 2, 4)]
        public REGOption FilterPanicAlarm
        {
            get { return filterPanicAlarm; }
            set { filterPanicAlarm = value; }
        }
        [RegStoreAttribute(104, 2, 6)]
        public REGOption FilterBurglaryAlarm
        {
            get { return filterBurglaryAlarm; }
            set { filterBurglaryAlarm = value; }
        }
        /// <summary>
        /// FilterAlarm and Filter24hAlarm use the FilterAlarms category like the four options at
        /// 104, but FilterFireLoop, also at 105, uses FilterLoop; categories therefore do not map
        /// one to one onto store numbers.
        /// </summary>
        [RegStoreAttribute(105, 2, 0)]
        public REGOption FilterAlarm
        {
            get { return filterAlarm; }
            set { filterAlarm = value; }
        }
        [RegStoreAttribute(105, 2, 2)]
        public REGOption Filter24hAlarm
        {
            get { return filter24hAlarm; }
            set { filter24hAlarm = value; }
        }
        [RegStoreAttribute(105, 2, 4)]
        public REGOption FilterFireLoop
        {
            get { return filterFireLoop; }
            set { filterFireLoop = value; }
        }

        [RegStoreAttribute(106, 2, 0)]
        public REGOption FilterSysTrb
        {
            get { return filterSysTrb; }
            set { filterSysTrb = value; }
        }
        [RegStoreAttribute(106, 2, 2)]
        public REGOption FilterBellTrb
        {
            get { return filterBellTrb; }
            set { filterBellTrb = value; }
        }
        [RegStoreAttribute(106, 2, 4)]
        public REGOption FilterPerfTrb
        {
            get { return filterPerfTrb; }
            set { filterPerfTrb = value; }
        }
        [RegStoreAttribute(106, 2, 6)]
        public REGOption FilterCommTrb
        {
            get { return filterCommTrb; }
            set { filterCommTrb = value; }
        }

        /// <summary>
        /// Store 107 holds only two options, both in the FilterTrb category that store 106 also
        /// uses.
        /// </summary>
        [RegStoreAttribute(107, 2, 0)]
        public REGOption FilterLoopTrb
        {
            get { return filterLoopTrb; }
            set { filterLoopTrb = value; }
        }
        [RegStoreAttribute(107, 2, 2)]
        public REGOption FilterSensorTrb
        {
            get { return filterSensorTrb; }
            set { filterSensorTrb = value; }
        }
        
        [RegStoreAttribute(108, 2, 0)]
        public REGOption FilterOC
        {
            get { return filterOC; }
            set { filterOC = value; }
        }
        [RegStoreAttribute(108, 2, 2)]
        public REGOption FilterSpecOC
        {
            get { return filterSpecOC; }
            set { filterSpecOC = value; }
        }
        [RegStoreAttribute(108, 2, 4)]
        public REGOption FilterRemoteOC
        {
            get { return filterRemoteOC; }
            set { filterRemoteOC = value; }
        }
        [RegStoreAttribute(108, 2, 6)]
        public REGOption FilterAccess
        {
            get { return filterAccess; }
            set { filterAccess = value; }
        }

        [RegStoreAttribute(109, 2, 0)]
        public REGOption FilterSysBypass
        {
            get { return filterSysBypass; }
            set { filterSysBypass = value; }
        }
        [RegStoreAttribute(109, 2, 2)]
        public REGOption FilterPerfBypass
        {
            get { return filterPerfBypass; }
            set { filterPerfBypass = value; }
        }
        [RegStoreAttribute(109, 2, 4)]
        public REGOption FilterCommBypass
        {
            get { return filterCommBypass; }
            set { filterCommBypass = value; }
        }
        [RegStoreAttribute(109, 2, 6)]
        public REGOption FilterBypass
        {
            get { return filterBypass; }
            set { filterBypass = value; }
        }

        [RegStoreAttribute(110, 2, 0)]
        public REGOption FilterTest
        {
            get { return filterTest; }
            set { filterTest = value; }
        }
        [RegStoreAttribute(110, 2, 2)]
        public REGOption FilterLogTest
        {
            get { return filterLogTest; }
            set { filterLogTest = value; }
        }
        [RegStoreAttribute(110, 2, 4)]
        public REGOption FilterSchdTest
        {
            get { return filterSchdTest; }
            set { filterSchdTest = value; }
        }
        [RegStoreAttribute(110, 2, 6)]
        public REGOption FilterIdTest
        {
            get { return filterIdTest; }
            set { filterIdTest = value; }
        }
        /// <summary>
        /// FilterOtherTest is alone at 111 and is the only FilterTest option outside store 110.
        /// </summary>
        [RegStoreAttribute(111, 2, 0)]
        public REGOption FilterOtherTest
        {
            get { return filterOtherTest; }
            set { filterOtherTest = value; }
        }

        /// <summary>
        /// Each field's category constant follows its property's store group: 104 and 105 use
        /// FILTERALARM except fire loop, which uses FILTERLOOP; 106 and 107 use FILTERTRB; 108 uses
        /// FILTEROC; 109 uses FILTERBYPASS; and 110 and 111 use FILTERTEST.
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

        public RENTELIO3AATfilter()
        {
        }
    }
}
