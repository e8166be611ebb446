/*
 * Collects debug trace records from the receive state machine of the base class. inicRec starts
 * each record in a fresh 8-byte buffer and sets the state to PROC, and getBlock stores the low
 * byte of each received value. A complete record is queued in traceQ and the state returns to
 * WAIT. The queue is shared through TraceQ and handed to the trace form.
 */
using Zendelia.DebugTrace;
using System.Collections.Generic;

namespace Zendelia
{
    /// <summary>
    /// Hibakereshes
    /// </summary>
    public class Debug : Zendelia.hide.OS18group
    {
        private const char DEBUG_OK = '!';
        private byte[] buff;
        private int buffIdx;
        private int buffPar;
        private bool parRec;
        private Queue<byte[]> traceQ;
        private FormTrace formTrace;
        //--------------------

        public Debug(Os18Control zendelia) : base(zendelia)
		{
            traceQ = new System.Collections.Generic.Queue<byte[]>(100);
            base.recHeaderChar = DEBUG_OK;
            base.statM = Zendelia.hide.StatM.WAIT;
		}
        /// <summary>
        /// Üzenetek queue-ja.
        /// </summary>
        public Queue<byte[]> TraceQ
        {
            get { return traceQ; }
        }

        public void ShowTraceForm()
        {
            formTrace = new FormTrace(traceQ);
            formTrace.Show();
        }

        protected override void inicRec()
        {
            buff = new byte[8];
            buffIdx = 0;
            buffPar = 0;
            parRec = false;
            statM = Zendelia.hide.StatM.PROC;
        }
        protected override void getBlock(int dat)
        {
            if (buffIdx < buff.Length)
            {
                buff[buffIdx++] = (byte)(dat & 0xFF);
                buffPar--;
                if (buffIdx == 4)
                {
                    parRec = true;
                    // The low two bits of the fourth byte give how many bytes follow, with 3 read
                    // as 4, so a record is 4, 5, 6 or 8 bytes long; for example 0x02 means two
                    // more bytes.
                    buffPar = buff[3] & 3;
                    if (buffPar == 3) buffPar++;
                }
                if (parRec && buffPar == 0)
                {
                    traceQ.Enqueue(buff);
                    statM = Zendelia.hide.StatM.WAIT;
                }
            }
            else
            {
                statM = Zendelia.hide.StatM.WAIT;
            }
        }
    } // Debug

} // Zendelia
