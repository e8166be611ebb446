using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Zendelia
{
    /// <summary>
    /// Local copy of the unit's register memory with per-byte valid, modified and in-sync flags,
    /// plus batched and blocking transfers to the hardware.
    /// </summary>
    public class Regs
    {
        hide.RegBytes[] regBytes;
        Os18Control ZENDELIA;
        /// <summary>
        /// akkor <b> true </b> ha regiszter fogadás, vagy küldés folyamatban van 
        /// </summary>
        bool process;
        bool writeErr;
        bool readErr;
        string readHdr;
        string writeHdr;
        int maxBytePerLine;
        bool readFixSize;
        bool inicRegsCommand = false;
        int retStat;
        Result retRResult;
        Result retWResult;

        /// <summary>
        /// A regiszter osztály konstruktora
        /// </summary>
        /// <param name="zendelia">a vezérlő osztály referenciája</param>
        public Regs(Os18Control zendelia)
        {
            ZENDELIA = zendelia;
        }


        // minden regiszter bit értékét nullázza és invalidra állítja 
        private void inicRegBytes()
        {
            for (int i = 0; i < regBytes.Length; i++)
            {
                regBytes[i].val = 0;
                regBytes[i].valid = false;
                regBytes[i].modify = false;
                regBytes[i].syncHW = false;
            }
        }

        // numérikus string konvertálásra
        private bool str2uint(ref string numStr, ref uint num,int len,bool hexmode)
        {
            int numBase;
            numBase = 10;
            if (hexmode) numBase = 16;

            try
            {
                // Converts only the first len characters and removes them from numStr; fails on
                // zero length, short input or bad digits.
                if (len > 0 && numStr.Length >= len)
                {
                    num = Convert.ToUInt32(numStr.Substring(0, len), numBase);
                    numStr = numStr.Substring(len);
                    return true;
                }
            }
            catch (FormatException)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// hozzáfér a regiszterekhez közvetlenül, nyelve C#
        /// </summary>
        /// <param name="addr">regiszter address</param>
        /// <returns>glob val</returns>
        public byte this[int addr]
        {
            get
            {
                if (!inicRegsCommand) throw new Exception("Regiszterek nincsenek inicializálva");
                return regBytes[addr].val;
            }
            set
            {
                if (!inicRegsCommand) throw new Exception("Regiszterek nincsenek inicializálva");
                // modify is set only when the value changes, but syncHW is cleared on any write,
                // so a full WriteHW resends the byte.
                if (value != regBytes[addr].val) regBytes[addr].modify = true;
                regBytes[addr].syncHW = false;
                regBytes[addr].valid = true;
                regBytes[addr].val = value;
            }
        }
        /// <returns>UInt32 regiszter érték az "addr" címen és a "len" hosszban</returns>
        public UInt32 GetWord(int addr, int len)
        {
            UInt32 val = 0;
            // Len is clamped to 1..4; zero stays zero and yields 0.
            if (len < 0) len = 1;
            if (len > 4) len = 4;
            // Bytes are little-endian: the loop starts at the highest address. Example: bytes 0x34
            // at addr and 0x12 at addr+1 with len 2 give 0x1234.
            addr += len - 1;
            while (len-- > 0)
            {
                val <<= 8;
                val |= (UInt32)this[addr--];
            }
            return val;
        }
        /// <param name="addr">kezdő cím</param>
        /// <param name="len">hossz</param>
        /// <param name="val">érték</param>
        public void SetWord(int addr, int len, UInt32 val)
        {
            if (len < 0) len = 1;
            if (len > 4) len = 4;
            // Stores the low byte first, matching GetWord. Example: 0x1234 with len 2 stores 0x34
            // then 0x12.
            while (len-- > 0)
            {
                this[addr++] = (byte)(val & 0xFF);
                val >>= 8;
            }
        }

        /// <summary>
        /// A felhasznált kommunikációs protokol beállíása
        /// </summary>
        /// <param name="lenght">Regiszter tömb hossza</param>
        /// <param name="readHeader">Regiszter olvasás fejléc</param>
        /// <param name="writeHeader">ergiszter ir esetén fejléce</param>
        /// <param name="maxCommByte">regiszter kommunikáció adat per parancs</param>
        /// <param name="readFix">olvasásnal küldés hossza kódban benne legyen</param>
        public void InicProtocol(
            int lenght, 
            string readHeader, string writeHeader,
            int maxCommByte, bool readFix)
        {
            // Replaces the whole register array, so every earlier value and flag is lost.
            regBytes = new hide.RegBytes[lenght];
            readHdr = readHeader;
            writeHdr = writeHeader;
            maxBytePerLine = maxCommByte;
            readFixSize = readFix;
            inicRegBytes();
            inicRegsCommand = true;
        }

        /// <summary>
        /// minden regiszterre szinkronizáló utasítást ad
        /// </summary>
        public void SetAllSyncHw()
        {
            for (int i = 0; i < regBytes.Length; i++) regBytes[i].syncHW = true;
        }

        /// <summary>
        /// regiszter lista törlése
        /// </summary>
        public void RemoveAllReg()
        {
            for (int i = 0; i < regBytes.Length; i++)
            {
                regBytes[i].valid = false;
                regBytes[i].modify = false;
                regBytes[i].syncHW = false;
            }
        }

        /// <summary>
        /// Regiszterek felirása, A regiszter ZENDELIA saját formátumban ír az ZENDELIA utasításokkal 
        /// </summary>
        /// <param name="all">
        ///     'true' akkor minden érvényes regiszter írás <br/>
        ///     'false' akkor csak azok ahol 'modify' == 'true' 
        ///     </param>
        public  void WriteHW(bool all)
        {
            if (!inicRegsCommand) throw new Exception("Regiszterek nincsenek inicializálva");
            // Re-entry is ignored while a batch is being built.
            if (process) return;
            process = true;
            StringBuilder rw = new StringBuilder(80);
            int maxRW = 0;
            int[] bRW = null;
            bool skip = false;
            writeErr = false;
            for (int i = 0; i < regBytes.Length; i++)
            {
                if (writeErr)
                {   // fogadás közben  hiba történt
                    maxRW = 0;
                    break;
                }
                // A command is sent when it holds maxBytePerLine bytes or when a skipped byte
                // breaks the run of consecutive addresses, because each command covers one
                // contiguous range.
                if (maxRW == maxBytePerLine ||
                    (maxRW > 0 && skip != false))
                {
                    ZENDELIA.COMM.SendAsync(rw.ToString(), callBackWriteHW, (object)bRW);
                    maxRW = 0;
                }
                if (!regBytes[i].valid)
                {   // ha invalid akkor kihagyja a byte-ot
                    skip = true;
                }
                else if ((regBytes[i].syncHW && !all))
                {   // szinkronban van a HW-vel
                    skip = true;
                }
                else
                {
                    if (maxRW == 0)
                    {
                        skip = false;
                        rw.Length = 0;
                        rw.Append(writeHdr);
                        
                        // Old protocol puts the address as two hex digits; the new one as hex
                        // followed by a space.
                        if(ZENDELIA.EnableOldCommand) rw.Append(i.ToString("X2")); else 
                        rw.Append(i.ToString("X") + " ");
                        // Slots left at -1 mark the end of the addresses in this command for the
                        // callback.
                        bRW = new int[maxBytePerLine];
                        for (int j = 0; j < bRW.Length; j++) bRW[j] = -1;
                    }
                    rw.Append(regBytes[i].val.ToString("X2"));
                    bRW[maxRW] = i;
                    maxRW++;
                }
            }
            if (maxRW > 0)
            {
                ZENDELIA.COMM.SendAsync(rw.ToString(), callBackWriteHW, (object)bRW);
            }
            // Empty command fires the callback with NONE after all batches, which raises the
            // write-end event.
            ZENDELIA.COMM.SendAsync("", callBackWriteHW, null);
            process = false;
        }

        private void callBackWriteHW(Result result)
        {
            int[] tempRW = result.temp as int[];
            if (result.Stat == ResultStat.OK)
            {
                for (int j = 0; j < tempRW.Length; j++)
                {
                    // -1 ends the used part of the address list.
                    if (tempRW[j] < 0) return;
                    regBytes[tempRW[j]].modify = false;
                    regBytes[tempRW[j]].syncHW = true;
                }
                return;
            }
            // NONE only comes from the closing empty command; any other non-OK status stops the
            // queue and reports failure.
            if (result.Stat != ResultStat.NONE)
            {
                writeErr = true;
                ZENDELIA.COMM.StopAll();
            }
            ZENDELIA.eventRegsWriteEnd(this, !writeErr);
        }


        /// <summary>
        /// <para>Regiszterek feltöltése, A regiszter ZENDELIA saját formátumban
        /// ír az ZENDELIA utasításokkal </para>
        /// </summary>
        /// <param name="all">
        /// 'true'   akkor mindent kér
        /// 'false'  akkor csak azokat ahol syncHW == fasle
        /// </param>
        public void ReadHw( bool all)
        {
            if (!inicRegsCommand) throw new Exception("Regiszterek nincsenek inicializálva");
            if (process) return;
            process = true;
            StringBuilder rw = new StringBuilder(80);
            int maxRW = 0;
            int[] bRW = null;
            bool skip = false;
            readErr = false;

            for (int i = 0; i < regBytes.Length; i++)
            {
                if (readErr)
                {   // fogadás közben  hiba történt
                    maxRW = 0;
                    break;
                }
                if (maxRW == maxBytePerLine ||
                    (maxRW > 0 && skip != false))
                {
                    // Unless the protocol has a fixed length, the byte count is appended. Example:
                    // 3 bytes gives "03" in old mode or " 3" in new mode.
                    if (!readFixSize){
                        if(ZENDELIA.EnableOldCommand) rw.Append(maxRW.ToString("X2")); else
                        rw.Append(" " + maxRW.ToString("X"));
                    }
                    ZENDELIA.COMM.SendAsync(rw.ToString(), callBackReadHW, (object)bRW);
                    maxRW = 0;
                }
                if (!regBytes[i].valid)
                {   // ha invalid akkor kihagyja a byte-ot
                    skip = true;
                }
                else if ((regBytes[i].syncHW && !all))
                {   // szinkronban van a HW-vel
                    skip = true;
                }
                else
                {
                    if (maxRW == 0)
                    {
                        skip = false;
                        rw.Length = 0;
                        rw.Append(readHdr);

                        if(ZENDELIA.EnableOldCommand) rw.Append(i.ToString("X2")); else
                        rw.Append(i.ToString("X") + " ");
                        bRW = new int[maxBytePerLine];
                        for (int j = 0; j < bRW.Length; j++)
                        {
                            bRW[j] = -1;
                        }
                    }
                    bRW[maxRW] = i;
                    maxRW++;
                }
            }
            if (maxRW > 0)
            {
                if (!readFixSize){
                    if(ZENDELIA.EnableOldCommand) rw.Append(maxRW.ToString("X2")); else
                    rw.Append(" " + maxRW.ToString("X"));
                }
                ZENDELIA.COMM.SendAsync(rw.ToString(), callBackReadHW, (object)bRW);
            }
            ZENDELIA.COMM.SendAsync("", callBackReadHW, null);
            process = false;
        }

        private void callBackReadHW(Result result)
        {
            int[] tempRW = result.temp as int[];
            StringBuilder rw = new StringBuilder(result.mess);

            if (result.Stat == ResultStat.OK)
            {
                for (int j = 0; j < tempRW.Length; j++)
                {
                    if (tempRW[j] < 0) return;
                    try
                    {
                        // Each register takes two hex characters from the reply, in address order.
                        regBytes[tempRW[j]].val = Convert.ToByte(rw.ToString(0, 2), 16);
                        rw.Remove(0, 2);
                        regBytes[tempRW[j]].modify = false;
                        regBytes[tempRW[j]].syncHW = true;
                    }
                    catch
                    {
                        readErr = true;
                        ZENDELIA.COMM.StopAll();
                        // StopAll dropped the closing command, so report the failure here.
                        ZENDELIA.eventRegsReadEnd(this, false);
                        return;
                    }
                }
                return;
            }
            if (result.Stat != ResultStat.NONE)
            {
                readErr = true;
                ZENDELIA.COMM.StopAll();
            }
            ZENDELIA.eventRegsReadEnd(this, !readErr);
        }

        /// <summary>
        /// Közvetlenül olvas a HW regiszterből. Az aszinkron commad osztály
        /// is ezt használja. 
        /// </summary>
        /// <param name="addr">Control register addresse</param>
        /// <param name="len">hossza byte-ban</param>
        public UInt32 DirectReadHwReg(int addr,int len)
        {
            StringBuilder wr = new StringBuilder();
             if (len > 4) len = 4;
            wr.Append(readHdr);
            if(ZENDELIA.EnableOldCommand) wr.Append(addr.ToString("X2")); else
            {
                wr.Append(addr.ToString("X") + " ");
                wr.Append(len.ToString());
            }
            // Starts a countdown of 100 ticks of 10 ms; the callback sets retStat to 1. If no
            // callback arrives, the loop ends after about one second with no result, a read error.
            retStat = -100;
            retRResult = null;
            ZENDELIA.COMM.SendAsync(wr.ToString(), callBackRR, (object)null);
            while (retStat <= 0)
            {
                Thread.Sleep(10);
                // DoEvents keeps the message loop running while this method waits, because
                // callbacks may be marshalled to the UI thread.
                Application.DoEvents();
                retStat++;
            }
            if (retRResult == null || retRResult.Stat != ResultStat.OK)
            {
                throw new Exception("Hw read error");
            }
            UInt32 val=0;
            if(ZENDELIA.EnableOldCommand)
            {   
                // Old replies are little-endian hex byte pairs. Example: "3412" with len 2 gives
                // 0x1234.
                val=Convert.ToUInt32(retRResult.mess.Substring(0,2),16); --len;
                if(len>0) {val+=Convert.ToUInt32(retRResult.mess.Substring(2,2),16)*256;--len;}
                if(len>0) {val+=Convert.ToUInt32(retRResult.mess.Substring(4,2),16)*65536;--len;}
                if(len>0) {val+=Convert.ToUInt32(retRResult.mess.Substring(6,2),16)*16777216;--len;}
            }else
            {   // $11 4
                // New protocol replies with a single hex number.
                val = Convert.ToUInt32(retRResult.mess,16);
            }
             return val;
        }
        /// <summary>
        /// a gyors "DirectWriteHwReg" kiolvasás függvény válaszát kezeli
        /// Használja a 
        /// </summary>
        /// <param name="result">
        /// cimzett fel olvasott érték vagy null mit <b>ResultStat</b> 
        /// </param>
        private void callBackRR(Result result) {
            retRResult = result;
            retStat=1;
        }
        /// <summary>
        /// Feltöltés a HW regiszterből, megvárja amíg beírja a
        /// a értéket a HW-be.
        /// </summary>
        /// <param name="addr">címe</param>
        /// <param name="len">hossza</param>
        /// <param name="val">érték</param>
        public void DirectWriteHwReg(int addr, int len, UInt32 val)
        {
            StringBuilder wr = new StringBuilder();
            if (len > 4) len = 4;
            wr.Append(writeHdr);
            if(ZENDELIA.EnableOldCommand)
            {
                wr.Append(addr.ToString("X2"));
                for (int i = 0; i < len; i++)
                {
                    wr.Append((val & 0xFF).ToString("X2"));
                    val >>= 8;
                }
            }else
            {   // $11 4
                wr.Append(addr.ToString("X") + " ");
                // Digit count is twice the byte length. Example: len 2 and val 0x1A gives "001A".
                len*=2;
                wr.Append(val.ToString("X"+len.ToString()));
            }
            retStat = -100;
            retWResult = null;
            ZENDELIA.COMM.SendAsync(wr.ToString(), callBackWR, null);
            while (retStat <=0)
            {   // megvárja amíg megérkezik a válasz
                Thread.Sleep(10);
                Application.DoEvents();
                retStat++;
            }
            if (retWResult == null || retWResult.Stat != ResultStat.OK)
            {
                throw new Exception("Hw write error");
            }
        }
        private void callBackWR(Result result) {
            retWResult = result;
            retStat=1;
        }
    }
}
