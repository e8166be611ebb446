/*
 * Base receive state machine for a group on the serial link. StatReadChar takes each incoming
 * character: in WAIT a receive header starts a record, in PROC characters collect in recBuff until
 * a CR moves the state to OK, and '*' is consumed in other states. Tick100m keeps an elapsed-tick
 * counter that subclasses can read.
 */
namespace Zendelia.hide
{
    using System.Text;


    public class OS18group {

        protected Os18Control ZENDELIA;
        protected Result result;
        protected CallBackReturn callBack;
        protected int timer100m;

        protected StatM statM;
        protected char sendHeaderChar = '#';
        protected char recHeaderChar = '$';
        protected StringBuilder recBuff = new StringBuilder(80);


        public OS18group(Os18Control zendelia) {
            ZENDELIA = zendelia;
            result = new Result();
        }


        public virtual void Tick100m(int t) {
            // Counts up to 600 ticks and then stays there.
            if(timer100m < (60 * 10)) {
                timer100m++;
            }
            // The reset runs after the increment, so a call with t 0 always leaves the counter at
            // 0.
            if(t == 0) {
                timer100m = 0;
            }
        }


        public char RecHeaderChar {
            set {
                recHeaderChar = value;
            }
        }

        public char SendHeaderChar {
            set {
                sendHeaderChar = value;
            }
        }

        internal virtual bool StatReadChar(int c) {
            char chr = (char)c;

            // In the zero state nothing is consumed and the caller keeps the character.
            if(statM == 0) {
                return false;
            }

            if(statM == StatM.PROC) {
                getBlock(c);
                return true;
            }
            else if(statM == StatM.WAIT && chr == recHeaderChar) {
                inicRec();
                return true;
            }
            else if(chr == '*') {
                return true;
            }
            return false;
        }

        protected virtual void inicRec() {
            recBuff.Length = 0;
            statM = StatM.PROC;
        }

        protected virtual void getBlock(int c) {
            // The CR is not stored, and recBuff keeps the record until the next header clears it.
            if(c == 13) {
                statM = StatM.OK;
                return;
            }
            recBuff.AppendFormat("{0}", (char)c);
        }
    }
}
