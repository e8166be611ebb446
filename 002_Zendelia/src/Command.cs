/*
 * Sends text commands to the device one at a time and hands each reply, error or timeout to that
 * command's callback. SendAsync either claims the idle channel and sends at once, or queues the
 * command. send frames the command as '#', the text and CRLF, and marks the channel WAIT. A
 * finished reply in getBlock or a timeout in Tick100m ends in callBackReturn, which runs the
 * callback, frees the channel and sends the next queued command. StopAll clears the channel and
 * the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Zendelia
{

    public class Command : hide.OS18group
    {
        /// <summary>
        /// SendAsync refuses new commands and returns false once this many are waiting.
        /// </summary>
        private const int QLEN=32;
        private Queue<AsyncCommand> CommandQ;

        public Command(Os18Control zendelia)
            : base(zendelia)
        {
            // The reply header depends on the EnableOldCommand protocol flag: ':' for the old
            // protocol, '$' otherwise.
            recHeaderChar = ZENDELIA.EnableOldCommand ? ':' : '$';
            sendHeaderChar = '#';
            CommandQ = new Queue<AsyncCommand>(QLEN);
        }

        protected override void getBlock(int c)
        {
            base.getBlock(c);
            if (statM == hide.StatM.OK)
            {
                lock (this)
                {
                    result.mess = recBuff.ToString();
                    result.Stat = ResultStat.OK;
                }
                callBackReturn();
            }
        }

        public override void Tick100m(int t)
        {
            base.Tick100m(t);
            if (statM != hide.StatM.OFF)
            {
                // timer100m is zeroed on each send; once it passes 10 while a command is pending,
                // that command ends as TOUT.
                if (timer100m > 10)
                {
                    result.Stat = ResultStat.TOUT;
                    callBackReturn();
                }
            }
        }

        public bool IsFree
        {
            get
            {
                // A channel that is OFF but still has a callback set counts as busy.
                return statM == hide.StatM.OFF && callBack == null;
            }
        }

        private void send(string comm,CallBackReturn callBack,object temp) 
        {
            
            result.Stat = ResultStat.NONE;
            result.mess = "";
            result.temp = temp;
            this.callBack = callBack;
            // An empty command is never transmitted: its callback runs at once with Stat NONE, so
            // callers can queue "" as an end marker that fires after all earlier commands.
            if (comm.Length == 0)
            {
                callBackReturn();
                return;
            }
            StringBuilder s = new StringBuilder();
            lock(this) 
            {
                timer100m = 0;
                statM=hide.StatM.WAIT;
            }
            s.AppendFormat("{0}{1}",sendHeaderChar,comm);
            s.Append("\r\n");
            ZENDELIA.DataSend(s.ToString());
        }

        private void callBackReturn()
        { // válasz vagy hibakezelés
           // Only these two exact spellings mark an error; any other text keeps the OK or TOUT
           // status set before.
           if (result.mess == "!ERR" || result.mess == "!Err")
            {
                result.Stat = ResultStat.ERR;
            }
            if (callBack != null)
            {
                if (ZENDELIA.SyncObject == null || !ZENDELIA.SyncObject.InvokeRequired) callBack(result);
                else ZENDELIA.SyncObject.Invoke(callBack, new object[] {result});
            }
            Thread.Sleep(10);
            AsyncCommand c;
            lock(this) 
            {
                // State is cleared after the callback, so the callback cannot start a new send
                // directly; anything it submits is queued and sent below. A queued command keeps
                // the state busy, so SendAsync on another thread queues behind it.
                statM=hide.StatM.OFF;
                callBack=null;
                if (CommandQ.Count == 0) return;
                c = CommandQ.Dequeue();
                statM = hide.StatM.WAIT;
                timer100m = 0;
            }
            send(c.comm, c.callBack, c.temp);
        }

        public bool SendAsync(string comm, CallBackReturn callBack,object temp)
        {
            if (CommandQ.Count < QLEN)
            {
                AsyncCommand c;
                lock (this)
                {
                    // Checked and claimed (or queued) in one step, so a reply ending on another
                    // thread cannot send at the same time.
                    if (IsFree)
                    {
                        statM = hide.StatM.WAIT;
                        timer100m = 0;
                    }
                    else
                    {
                        c.comm = comm;
                        c.callBack = callBack;
                        c.temp = temp;
                        CommandQ.Enqueue(c);
                        return true;
                    }
                }
                send(comm, callBack, temp);
                return true;
            }
            return false;
        }

        public void StopAll() {
            // Queued commands are dropped without their callbacks being run, including any "" end
            // marker behind them.
            lock (this)
            {
                statM = hide.StatM.OFF;
                callBack = null;
                CommandQ.Clear();
            }
        }
    }
}
