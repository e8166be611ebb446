/*
 * Collects event messages from the device character by character, parses each into a SurguardEvent
 * and queues it for the application. In WAIT, a message starts on '1', '5', '9' or '['; while
 * statM is PROC, characters go to getBlock until 0x14 ends the message. A good message sets
 * ackSend, and the next Tick100m sends ACK (0x06) unless in passive mode.
 */
using System.Collections.Generic;

namespace Zendelia
{
    public class Event:hide.OS18group
    {

        /// <summary>
        /// Only filled here; readers take events through EventQ.
        /// </summary>
        Queue<DebugTrace.SurguardEvent> eventQ;
        bool ackSend;

        public Event(Os18Control zendelia)
            : base(zendelia)
        {
            eventQ = new Queue<DebugTrace.SurguardEvent>(100);
            statM = hide.StatM.WAIT;
        }

        public Queue<DebugTrace.SurguardEvent> EventQ { get { return eventQ; } }

        internal override bool StatReadChar(int c)
        {
            char val = (char)c;
            if (statM == hide.StatM.OFF) return false;

            if (statM == hide.StatM.PROC)
            {
                getBlock(c);
                return true;
            }

            if (statM == hide.StatM.WAIT)
            {
                if (val == '1' || val == '5' || val == '9' || val == '[')
                {
                    inicRec();
                    // The start character stays in recBuff as the first character of the message
                    // text.
                    recBuff.AppendFormat("{0}", val);
                    return true; 
                }
            }
            return false;
        }

        protected override void getBlock(int c)
        {
            if (c == 0x14)
            {   // vége felismerve
                DebugTrace.SurguardEvent s = new DebugTrace.SurguardEvent(recBuff.ToString());
                if (s.IsOk)
                {
                    eventQ.Enqueue(s);
                    if (!ZENDELIA.passiveMode) ackSend = true; 
                }
                else
                {   // hiba nincs ACK
                    // An unparsable message is discarded and no ACK is sent.
                    inicRec();
                }
                statM = hide.StatM.WAIT;
            }
            else
            {
                recBuff.AppendFormat("{0}", (char)c);
            }
        }

        public override void Tick100m(int t)
        {
            base.Tick100m(t);
            if (ackSend)
            {
                ackSend = false;
                ZENDELIA.DataSend("\x06");
            }
        }
    }

}
