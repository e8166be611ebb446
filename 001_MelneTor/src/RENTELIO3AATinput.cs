/*
 * Configures three alarm inputs and one tamper bit. Each input has a mode and an acknowledge flag
 * packed into one register (0x28, 0x29 and 0x2A for inputs 1 to 3), plus alarm and restore stay
 * times in the consecutive runs 0x2B..0x2D and 0x2E..0x30. The input number is therefore a plain
 * offset into each run. The three-argument RegStore form lets several properties share one byte,
 * and each property only returns or replaces its field.
 */
using Zendelia.Register;
using System.ComponentModel;

namespace MelneTor
{
    /// <summary>
    /// Summary description for CIDinput.
    /// </summary>
    [TypeConverter(typeof(RegObjConverter)), DefaultProperty("InMode1")]
    [RegName("CIDinput")]
    internal class RENTELIO3AATinput : RegBaseClass
    {
        /// <summary>
        /// The allowed modes 0, 1, 2, 4 and 5 all fit the three bits given to InMode1, the largest
        /// being 5 = 0b101, and 3 is not offered. All three inputs use the same list name "inMode".
        /// </summary>
        private REGList inMode1 = new REGList(IN1, new uint[] { 0, 1, 2, 4, 5 }, 0, "inMode");
        /// <summary>
        /// Ack is 0 or 1, which are the only values its one-bit slot can hold.
        /// </summary>
        private REGList inModeAck1 = new REGList(IN1, new uint[] { 0, 1 }, 0, "inModeAck");
        /// <summary>
        /// Stay times keep a raw byte 0..255 at scale 10, so raw 255 shows as 2550. This is the
        /// same pattern as TelcoTestWdt's 1/6 scale in RENTELIO3AATcontrol.
        /// </summary>
        private REGDec stayAlarmTime1 = new REGDec(IN1, 0, 255, 0, 10);
        /// <summary>
        /// This uses the same range and last argument as the alarm time, and its register 0x2E is
        /// three above the alarm time's 0x2B.
        /// </summary>
        private REGDec stayRestoreTime1 = new REGDec(IN1, 0, 255, 0, 10);
        private REGList inMode2 = new REGList(IN2, new uint[] { 0, 1, 2, 4, 5 }, 0, "inMode");
        private REGList inModeAck2 = new REGList(IN2, new uint[] { 0, 1 }, 0, "inModeAck");
        private REGDec stayAlarmTime2 = new REGDec(IN2, 0, 255, 0, 10);
        private REGDec stayRestoreTime2 = new REGDec(IN2, 0, 255, 0, 10);
        private REGList inMode3 = new REGList(IN3, new uint[] { 0, 1, 2, 4, 5 }, 0, "inMode");
        private REGList inModeAck3 = new REGList(IN3, new uint[] { 0, 1 }, 0, "inModeAck");
        private REGDec stayAlarmTime3 = new REGDec(IN3, 0, 255, 0, 10);
        private REGDec stayRestoreTime3 = new REGDec(IN3, 0, 255, 0, 10);
        private REGList tamperMode = new REGList(TAMPER, new uint[] { 0, 1 }, 0, "tamperMode");

        /// <summary>
        /// These are constants, so the field initializers above can use them despite being declared
        /// later.
        /// </summary>
        private const string IN1 = "In1";
        private const string IN2 = "In2";
        private const string IN3 = "In3";
        private const string TAMPER = "Tamper";

        /// <summary>
        /// Mode and ack share register 0x28: with InMode1 = 5 (0b101) in bits 0..2 and InModeAck1 =
        /// 1 in bit 3, the byte holds 0b1101 = 0x0D.
        /// </summary>
        [RegStore(0x28, 3, 0)]
        public REGList InMode1
        {
            get { return inMode1; }
            set { inMode1 = value; }
        }

        [RegStore(0x28, 1, 3)]
        public REGList InModeAck1
        {
            get { return inModeAck1; }
            set { inModeAck1 = value; }
        }

        [RegStore(0x2B)]
        public REGDec StayAlarmTime1
        {
            get { return stayAlarmTime1; }
            set { stayAlarmTime1 = value; }
        }

        [RegStore(0x2E)]
        public REGDec StayRestoreTime1
        {
            get { return stayRestoreTime1; }
            set { stayRestoreTime1 = value; }
        }

        [RegStore(0x29, 3, 0)]
        public REGList InMode2
        {
            get { return inMode2; }
            set { inMode2 = value; }
        }

        [RegStore(0x29, 1, 3)]
        public REGList InModeAck2
        {
            get { return inModeAck2; }
            set { inModeAck2 = value; }
        }

        [RegStore(0x2C)]
        public REGDec StayAlarmTime2
        {
            get { return stayAlarmTime2; }
            set { stayAlarmTime2 = value; }
        }

        [RegStore(0x2F)]
        public REGDec StayRestoreTime2
        {
            get { return stayRestoreTime2; }
            set { stayRestoreTime2 = value; }
        }

        [RegStore(0x2A, 3, 0)]
        public REGList InMode3
        {
            get { return inMode3; }
            set { inMode3 = value; }
        }

        [RegStore(0x2A, 1, 3)]
        public REGList InModeAck3
        {
            get { return inModeAck3; }
            set { inModeAck3 = value; }
        }

        [RegStore(0x2D)]
        public REGDec StayAlarmTime3
        {
            get { return stayAlarmTime3; }
            set { stayAlarmTime3 = value; }
        }

        [RegStore(0x30)]
        public REGDec StayRestoreTime3
        {
            get { return stayRestoreTime3; }
            set { stayRestoreTime3 = value; }
        }

        /// <summary>
        /// Bit 3 of register 2, whose bits 0..2 are Mode in RENTELIO3AATcontrol. The test presets there
        /// change only bit 0.
        /// </summary>
        [RegStore(0x02, 1, 3)]
        public REGList TamperMode
        {
            get { return tamperMode; }
            set { tamperMode = value; }
        }
    }
}
