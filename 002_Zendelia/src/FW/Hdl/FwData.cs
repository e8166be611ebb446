using System;
using System.IO;

namespace Zendelia.FW.Hdl
{
    /// <summary>
    /// Intel Hx8 formátum beolvasása és tárolása.
    /// </summary>
    public class FwData
    {
        /// <summary>
        /// Set only after a successful load: the count from a ";HdlVer" header when it is 3 or
        /// more, otherwise 0, 1 or 2 depending on which header style was seen. Reset to 0 on any
        /// read error.
        /// </summary>
        private int hdlTypeNumb; // HdlVer; 3 .. 3.05 .. 255
        private bool isOk;       // Sikeres beolvasás
        private int lenght;      // Sorok száma
        private int allByte;     // Összes adat (bájt) száma
        private FwType type;   // Firmware típusa
        private StreamReader f;       // Beolvasó
        /// <summary>
        /// Row layout: column 0 holds the byte count of the record and columns 1..79 hold the
        /// bytes. A data line longer than 79 bytes (158 hex digits) overflows the row and aborts
        /// the load.
        /// </summary>
        private byte[,] data = null;  // Képi memória
        private int rowCount; // Jelenleg kijelölt sor
        private int byteCount;// Jelenleg visszaadott bájt
        private int maxRow = 1024;      // Sorok max.száma
        private string ver = "";
        private string name = "";
        private string convTm = "";
        private string dlVer = "";
        private string errMess = "";

        /// <summary>
        /// A maxRow of zero or less keeps the default of 1024 rows. The image buffer is allocated
        /// once here and reused by every later LoadFile call.
        /// </summary>
        public FwData(int maxRow)
        {
            if (maxRow > 0)
            {
                this.maxRow = maxRow;
            }
            data = new byte[this.maxRow, 80];
        }

        /// <summary>
        /// Sorok max. száma
        /// </summary>
        public int MaxRow
        {
            get { return maxRow; }
        }

        /// <summary>
        /// Verziószám szöveges formában: _xx
        /// </summary>
        public string HdlVer
        {
            get { return ver; }
        }

        /// <summary>
        /// Megnevezés
        /// </summary>
        public string HdlName
        {
            get { return name; }
        }

        /// <summary>
        /// Konvertálás ideje
        /// </summary>
        public string HdlConvTm
        {
            get { return convTm; }
        }

        /// <summary>
        /// Letöltő verziója
        /// </summary>
        public string HdlDlVer
        {
            get { return dlVer; }
        }

        /// <summary>
        /// Verziószám, HW típusa
        /// </summary>
        public int HdlTypeNumber
        {
            get { return hdlTypeNumb; }
        }

        /// <summary>
        /// Hibaüzenet
        /// </summary>
        public string ErrMessage
        {
            get { return errMess; }
        }

        /// <summary>
        /// Beolvasás eredménye
        /// </summary>
        public bool IsOk
        {
            get { return isOk; }
        }

        /// <summary>
        /// Sorok száma
        /// </summary>
        public int Lenght
        {
            get { return lenght; }
        }

        /// <summary>
        /// Összes adat (bájt) száma
        /// </summary>
        public int AllByte
        {
            get { return allByte; }
        }

        /// <summary>
        /// Firmware típusa
        /// </summary>
        public FwType HdlType
        {
            get { return type; }
        }


        /// <summary>
        /// Hdl firmware fájl beolvasása képi memóriába
        /// </summary>
        /// <param name="fileName">Fájl neve</param>
        /// <returns>True, ha beolvasta.</returns>
        public bool LoadFile(string fileName)
        {
            int row = 0; // Képi memória sora
            int line = 0; // Fájl sora
            int all = 0; // Összes adat
            this.isOk = false;
            // Nothing of an earlier load counts for this file.
            this.lenght = 0;
            ver = name = convTm = dlVer = "";
            this.type = FwType.NONE;
            this.hdlTypeNumb = 0;

            int i;
            string buff;
            bool isSie16 = false;
            bool isAvr = false;
            bool isPic = false;
            int n = 0;
            try
            {
                 // The reader stays open while parsing. Both the error path and the normal path
                 // close it.
                 f = File.OpenText(fileName);

                //Sort beolvasni, képi memóriába alakítani
                while ((buff = f.ReadLine()) != null)
                {
                    // The message prefix is set for every line before any parsing, so an
                    // exception's text is appended after the number of the line that failed.
                    errMess = "Line(" + line + "): ";
                    line++;
                    if (buff.Length > 0)
                    {
                        if (buff[0] == ';')
                        { // Paraméterek
                            // The header tests are matched in this order. The ";v" prefix test has
                            // to stay after ";Ver\t", or ";Ver" headers would be taken as SIE16
                            // headers. Any other ';' line counts as a PIC-style header.
                            if (buff.IndexOf(";HdlVer\t") == 0)
                            { // HW-típus ! fejléc ver 4
                                // A value that is not an integer throws and aborts the whole load.
                                n = Convert.ToInt32(buff.Substring(8));
                            }
                            else if (buff.IndexOf(";Ver\t") == 0)
                            { // HW-típus #1 (régi) fejléc ver 1
                                ver = buff.Substring(5);
                                isAvr = true;
                            }
                            else if (buff.IndexOf(";Name\t") == 0)
                            {
                                name = buff.Substring(6);
                            }
                            else if (buff.IndexOf(";ConvTm\t") == 0)
                            {
                                convTm = buff.Substring(8);
                            }
                            else if (buff.IndexOf(";Dl.Ver\t") == 0)
                            {
                                dlVer = buff.Substring(8);
                            }
                            else if (buff.IndexOf(";v") == 0)
                            { // HW-típus #2 (SIE16 szokás) fejléc ver 2
                                ver = buff.Substring(2);
                                isSie16 = true;
                            }
                            else
                            { // HW-típus #3 (PIC szokás) fejléc ver 3
                                isPic = true;
                            }
                        }
                        else if (buff[0] == ':')
                        { // Firmware kód
                            if (buff.Length > 1)
                            {
                                buff = buff.Substring(1);
                                i = 0;
                                // Pairs are stored from column 1 upwards; i ends as the count of
                                // bytes. For example, ":0A1B" stores 0x0A and 0x1B and sets i = 2.
                                while (buff.Length >= 2)
                                {
                                    data[row, ++i] = (byte)Convert.ToUInt32(buff.Substring(0, 2), 16);
                                    buff = buff.Substring(2);
                                }
                                // An odd number of hex digits leaves one character behind and is
                                // rejected.
                                if (buff.Length != 0)
                                {
                                    throw new Exception("Felesleges karakter a sor végén!");
                                }
                                data[row, 0] = (byte)(i & 0xff);
                                all += i;
                                // The limit is reached one row before the array is full, so at
                                // most maxRow - 1 records can be loaded.
                                if (++row >= maxRow)
                                {
                                    throw new Exception("A sorok száma átlépte a megadott határértéket!");
                                }
                            }
                            else
                            { // végjel
                                // The end mark fixes the record count. Records after it are still
                                // parsed into the buffer, but they are beyond Lenght and SelectRow
                                // cannot reach them.
                                lenght = row;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (f != null)
                {
                    f.Close();
                }
                this.isOk = false;
                errMess += e.Message;
                this.type = FwType.NONE;
                this.hdlTypeNumb = 0;
                return false;
            }

            f.Close();
            rowCount = 0;
            byteCount = 0;
            this.allByte = all;
            // A file with no end mark (lenght still 0) fails here, but the header fields parsed so
            // far stay set.
            if (lenght > 0)
            {
                // The hardware type is chosen in priority order: a ";HdlVer" value of 3 or more,
                // then a ";v" header, then a ";Ver" header split by whether any unknown ';' line
                // was seen. If none of these match, type stays NONE and hdlTypeNumb 0.
                if (n >= 3)
                {
                    hdlTypeNumb = n;
                    type = FwType.PIC18EXT;
                }
                else if (isSie16)
                {
                    hdlTypeNumb = 0;
                    type = FwType.PIC16F87X;
                }
                else if (isAvr)
                {
                    if (isPic)
                    {
                        hdlTypeNumb = 1;
                        type = FwType.PIC18F45X;
                    }
                    else
                    {
                        hdlTypeNumb = 2;
                        type = FwType.PIC18FX52X;
                    }
                }
                errMess = "";
                isOk = true;
            }
            else
            {
                errMess = "Hiányos paraméterek!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Kiválaszt egy sort
        /// </summary>
        /// <param name="i">sor száma</param>
        /// <returns>false, ha sorok közötti</returns>
        public bool SelectRow(int i)
        {
            // Every row change resets the byte cursor, so GetNext starts again at the first byte.
            // A negative index is not rejected.
            byteCount = 0;
            if (i < lenght)
            {
                rowCount = i;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A következő sorra ugrik
        /// </summary>
        /// <returns>false, ha utolsó sorban volt</returns>
        public bool SelectNextRow()
        {
            byteCount = 0;
            // At the last row the cursor stays on that row and false is returned.
            if (++rowCount < lenght)
            {
                return true;
            }
            else
            {
                rowCount--;
                return false;
            }
        }

        /// <summary>
        /// A következő adatot adja vissza
        /// </summary>
        /// <param name="val">Visszaadott bájt</param>
        /// <returns>false, ha a sornak vége</returns>
        public bool GetNext(out byte val)
        {
            // byteCount runs from 0 up to the count stored in column 0. The pre-increment skips
            // the count column.
            if (byteCount < data[rowCount, 0])
            {
                val = data[rowCount, ++byteCount];
                return true;
            }
            else
            {
                val = 0;
                return false;
            }
        }

        /// <summary>
        /// A copy of the selected row's bytes, without the count column.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                int i = data[rowCount, 0];
                byte[] ret = new byte[i];

                while (i-- > 0)
                {
                    ret[i] = data[rowCount, i + 1];
                }
                return ret;
            }
        }

        /// <summary>
        /// Bájtok mérete
        /// </summary>
        public int ByteLenght
        {
            get { return data[rowCount, 0]; }
        }


    } // FwData
} // Zendelia.FW.Hdl
