/*
 * Keeps a running number in an append-only text log whose lines read "number|time|message", and
 * skips lines starting with '#'. The constructor recovers the last number by scanning the file, or
 * creates the file with a header. GetNextNumber and SetNumber append entries. GetSerialNumber
 * packs the BCD year offset, the BCD week and the low 16 bits of the number into one uint.
 */
namespace Zendelia.hide
{
    using System;
    using System.IO;
    using System.Globalization;


    public class SerialNumLog {


        private string fileName;
        private int numb;


        public SerialNumLog(string fileName) {
            this.fileName = fileName;  

            if(!File.Exists(fileName)) {
                string buff = string.Format("# Start File ({0})\r\n", DateTime.Now);
                File.WriteAllText(fileName, buff);
                // In a new file the first GetNextNumber returns 0. In an existing file with no
                // entries, numb stays 0 and the first one returns 1.
                numb = -1;
                return;
            }

            StreamReader reader = File.OpenText(fileName);
            while(!reader.EndOfStream) {
                string buff = reader.ReadLine();
                // An empty line throws at buff[0], and a field that does not parse throws; both
                // are skipped, and the last good entry wins.
                try {
                    if(buff[0] != '#') {
                        int index = buff.IndexOf('|');
                        if(index > 0) {
                            numb = int.Parse(buff.Substring(0, index));
                        }
                    }
                }
                catch { }
            }
            reader.Close();
        }


        public int GetNumber() {
            return numb;
        }

        public int GetNextNumber(string mess) {
            StreamWriter writer = File.AppendText(fileName);
            if(mess == null) mess = "";
            // The time is written with the current culture's format.
            string line = string.Format("{0}|{1}|{2}", ++numb, DateTime.Now, mess);
            writer.WriteLine(line);
            writer.Flush();
            writer.Close();
            return numb;
        }

        public void SetNumber(int number, string mess) {
            StreamWriter writer = File.AppendText(fileName);
            if(mess == null) mess = "";
            string line = string.Format("{0}|{1}|{2}", number, DateTime.Now, mess);
            // The '#' marker line is skipped when the file is read back, and the next
            // GetNextNumber returns number + 1.
            writer.WriteLine("# Serial modify");
            writer.WriteLine(line);
            writer.Flush();
            writer.Close();
            numb = number;
        }

        private int toBcd(int val) {
            string str = val.ToString();
            // Reads the decimal digits as hex: 24 becomes 0x24, which is 36.
            return Convert.ToInt32(str, 16);
        }

        public uint GetSerialNumber() {
			CultureInfo ci = CultureInfo.InvariantCulture;
            Calendar cal = CultureInfo.InvariantCulture.Calendar;

            int year = toBcd(DateTime.Now.Year - 2000);
            int week = toBcd(cal.GetWeekOfYear(DateTime.Now, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek));
            // Layout: bits 24–31 hold the year offset, bits 16–23 the week and bits 0–15 the
            // number. Example: year offset 24, week 7 and number 300 give 0x2407012C. A number of
            // -1 packs as 0xFFFF.
            uint serial = (uint)(numb & 0xFFFF);
            serial |= (uint)((week & 0xFF) << 16);
            serial |= (uint)((year & 0xFF) << 24);
            return serial;
        }

        public uint GetNextSerialNumber(string mess) {
            // The log entry is written before packing, so the serial always carries the newly
            // logged number.
            GetNextNumber(mess);
            return GetSerialNumber();
        }
    }
}
