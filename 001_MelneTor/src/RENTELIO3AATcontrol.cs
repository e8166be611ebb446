/*
 * Describes one block of device settings as register-backed value objects: each private field
 * holds a REGDec, REGList or REGOption built with a group name, bounds or allowed values and a
 * default. Each public property hands that object out or replaces it, and its RegStore attribute
 * names the register and, for Mode, the bit span. The constructor fills the inherited Comms array
 * with preset strings that write raw hex values into the same registers the properties map. The
 * setters do no checking of their own, so whatever a caller assigns is stored as is.
 */
using Zendelia.Register;
using System.ComponentModel;

namespace MelneTor
{
    /// <summary>
    /// Summary description for CIDcontrol.
    /// </summary>
    [TypeConverter(typeof(RegObjConverter)),DefaultProperty("TestHour")]
    [RegName("CIDcontrol")]
    internal class RENTELIO3AATcontrol: RegBaseClass  
    {
        /// <summary>
        /// Register numbers in the RegStore attributes are a single address map shared with the
        /// other RENTELIO3AAT classes. Register 0x02 is split between Mode here and TamperMode in
        /// RENTELIO3AATinput.
        /// </summary>
        private REGDec recID = new REGDec(ACCONTS,1, 15, 1, 1);
        private REGDec recID2 = new REGDec(ACCONTS,0,15,0,1);
        /// <summary>
        /// The seven values are single bits 0x01 through 0x40, and the default 0x7F is their sum
        /// (1+2+4+8+16+32+64 = 127), so every option starts set.
        /// </summary>
        private REGOption recID2Options= new REGOption(ACCONTS, new uint[] {1,2,4,8,0x10,0x20,0x40}, 0x7F, "recID2Options");
        private REGList accontMode = new REGList(ACCONTS, new uint[] {0,1,2}, 0, "accontMode");
        private REGDec offset = new REGDec(ACCONTS,0, 9, 0, 1);
        private REGDec acTrbTime = new REGDec(ACDC, 1,255, 60, 1);
        private REGDec testHour = new REGDec(TEST,0,255,12,1);
        private REGDec testMinut = new REGDec(TEST,0,59,0,1);
        private REGDec testOffsHour = new REGDec(TEST,0,23,0,1);
        private REGDec testOffsMinut = new REGDec(TEST,0,59,0,1);
        /// <summary>
        /// 400/10 is constant integer arithmetic, so the default passed is 40. That is the same
        /// value the LongPre preset writes as R18=28 (0x28 = 40), while ShortPre writes 0x0F = 15,
        /// still inside 10..100.
        /// </summary>
        private REGDec txWakeUpTime = new REGDec(TXCONTR,10,100,400/10,10);

        private REGDec txBlockRepeat = new REGDec(TXCONTR,2,15,3,1);
        private REGDec txRepeat = new REGDec(TXCONTR,2,15,3,1);
        private REGDec txMinPauseTime = new REGDec(TXCONTR,2,60, 2, 1);
        /// <summary>
        /// Each allowed value is one less than a power of two, from 2^2-1 up to 2^6-1. Both
        /// TxOptimal presets write the default 15 through R1B=0F.
        /// </summary>
        private REGList txRndTime = new REGList(TXCONTR, new uint[] {3,7,15,31,63}, 15, "txRndTime");
        /// <summary>
        /// The default 21 is 0x15, which both TxOptimal presets write as R1D=15, because the preset
        /// digits are hex, not decimal.
        /// </summary>
        private REGDec txMaxBlock = new REGDec(TXCONTR,10,250,21,1);
        private REGList txPower = new REGList(TXCONTR,new uint[] {0,1},1, "txPower");
        private REGDec tLimitWeeks= new REGDec(TIMELIM,0,250,0,1);
        private REGOption tLimitRestart= new REGOption(TIMELIM, new uint[]{1,2,4,8},0,"tLimitRestart");
        private REGOption mode = new REGOption(OTHER, new uint[] {1,2,4},0,"mode");
        private REGOption afterUpdate = new REGOption(OTHER, new uint[]{1},0,"afterUpdate");
        /// <summary>
        /// The last argument is the double 1.0/6.0 rather than an integer. With the default 144 it
        /// gives 144 × 1/6 = 24, and the CommWdt12 preset's 0x48 = 72 gives 12, which matches the
        /// preset names.
        /// </summary>
        private REGDec telcoTestWdt = new REGDec(OTHER, 0, 240, 144, 1.0/6.0);

        /// <summary>
        /// Constants are fixed at compile time, so the field initializers above may use them even
        /// though they are declared further down.
        /// </summary>
        private const string ACCONTS = "Acconts";
        private const string ACDC = "AcDc";
        private const string TEST = "Test";
        private const string TXCONTR = "TxControl";
        private const string TIMELIM = "WorkTimeLimit";
        private const string OTHER = "Other";

        public RENTELIO3AATcontrol()
        {
            // Each string is a comma-separated list of register edits in hex: R08=0F puts 15 in
            // TestHour's register, and R02|01 and R02&FE only set or clear bit 0 of register 0x02.
            // Entries that share the final number write the same registers with different values:
            // 1 for 0x18, 2 for 0x08..0x0B plus bit 0 of 0x02, 3 for 0x19..0x1D, and 4 for 0x47.
            Comms = new RegCommClass[] {
            new RegCommClass(this, "RegComm_ShortPre", "R18=0F", 1),
            new RegCommClass(this, "RegComm_LongPre", "R18=28", 1),
            new RegCommClass(this, "RegComm_TestLast15h", "R08=0F,R09=00,R0A=00,R0B=00,R02|01", 2),
            new RegCommClass(this, "RegComm_TestFix15h", "R08=0F,R09=00,R0A=00,R0B=00,R02&FE", 2),
            new RegCommClass(this, "RegComm_TxOptimal1", "R19=02,R1A=04,R1B=0F,R1C=02,R1D=15", 3),
            new RegCommClass(this, "RegComm_TxOptimal2", "R19=03,R1A=03,R1B=0F,R1C=02,R1D=15", 3),
            new RegCommClass(this, "RegComm_CommWdt24", "R47=90", 4),
            new RegCommClass(this, "RegComm_CommWdt12", "R47=48", 4),
            new RegCommClass(this, "RegComm_CommWdtOff", "R47=00", 4)
            };
        }

        /// <summary>
        /// 19 is decimal here, meaning register 0x13, which lies between Offset at 0x12 and RecID2
        /// at 0x14. The other registers in this class are written in hex.
        /// </summary>
        [RegStore(19)]
        public REGDec RecID
        {
            get { return recID;}
            set { recID = value;}
        }
        
        [RegStore(0x14)]
        public REGDec RecID2
        {
            get { return recID2;}
            set { recID2 = value;}
        }

        [RegStore(0x70)]
        public REGOption RecID2Options
        {
            get { return recID2Options;}
            set { recID2Options = value;}
        }
        
        [RegStore(0x44)]
        public REGList AccontMode
        {
            get { return accontMode;}
            set { accontMode = value;}
        }

        [RegStore(0x12)]
        public REGDec Offset
        {
            get { return offset;}
            set { offset = value;}
        }

        [RegStore(0x25)]
        public REGDec AcTrbTime
        {
            get { return acTrbTime;}
            set { acTrbTime = value;}
        }

        [RegStore(0x8)]
        public REGDec TestHour
        {
            get { return testHour;}
            set { testHour = value;}
        }


        [RegStore(0x9)]
        public REGDec TestMinut
        {
            get { return testMinut;}
            set { testMinut = value;}
        }

        [RegStore(0xA)]
        public REGDec TestOffsHour
        {
            get { return testOffsHour;}
            set { testOffsHour = value;}
        }
        [RegStore(0xB)]
        public REGDec TestOffsMinut
        {
            get { return testOffsMinut;}
            set { testOffsMinut = value;}
        }

        [RegStore(0x18)]
        public REGDec TxWakeUpTime
        {
            get { return txWakeUpTime;}
            set { txWakeUpTime = value;}
        }

        [RegStore(0x19)]
        public REGDec TxBlockRepeat
        {
            get { return txBlockRepeat;}
            set { txBlockRepeat = value;}
        }

        [RegStore(0x1A)]
        public REGDec TxRepeat
        {
            get { return txRepeat;}
            set { txRepeat = value;}
        }

        [RegStore(0x1C)]
        public REGDec TxMinPauseTime
        {
            get { return txMinPauseTime;}
            set { txMinPauseTime = value;}
        }

        [RegStore(0x1B)]
        public REGList TxRndTime
        {
            get { return txRndTime;}
            set { txRndTime = value;}
        }

        [RegStore(0x1D)]
        public REGDec TxMaxBlock
        {
            get { return txMaxBlock;}
            set { txMaxBlock = value;}
        }

        [RegStore(0x1E)]
        public REGList TxPower
        {
            get { return txPower;}
            set { txPower = value;}
        }

        [RegStore(0x16)]
        public REGDec TLimitWeeks
        {
            get { return tLimitWeeks;}
            set { tLimitWeeks = value;}
        }

        [RegStore(0x15)]
        public REGOption TLimitRestart
        {
            get { return tLimitRestart;}
            set { tLimitRestart = value;}
        }

        /// <summary>
        /// Three bits from bit 0 of register 2, which fit option values 1, 2 and 4. Bit 3 of the
        /// same register belongs to TamperMode in RENTELIO3AATinput.
        /// </summary>
        [RegStore(0x2, 3, 0)]
        public REGOption Mode
        {
            get { return mode;}
            set { mode = value;}
        }

        [RegStore(0x0f,1)]
        public REGOption AfterUpdate
        {
            get { return afterUpdate;}
            set { afterUpdate = value;}
        }

        /// <summary>
        /// The CommWdt24, CommWdt12 and CommWdtOff presets write 0x90, 0x48 and 0x00 here, that is
        /// 144 (the default), 72 and 0, all within 0..240.
        /// </summary>
        [RegStore(0x47)]
        public REGDec TelcoTestWdt
        {
            get { return telcoTestWdt;}
            set { telcoTestWdt = value;}
        }

    }
}
