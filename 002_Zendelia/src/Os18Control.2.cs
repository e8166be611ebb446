using System.IO.Ports;

using System.Windows.Forms;


using Zendelia.Register;
using Zendelia.Resource;
using Zendelia.hide;
using Zendelia.DebugTrace;


namespace Zendelia
{
    public delegate void PortEventHandler(object sender, bool isOk);
    public delegate void RegEventHandler(object sender, bool isOk);
    /// <summary>
    /// Aszinkron parancsvégrehajtás visszahívása
    /// </summary>
    public delegate void CallBackReturn(Result result);
    /// <summary>
    /// Aszinkron parancsvégrehajtás eredménye
    /// </summary>
    public enum ResultStat { NONE, OK, TOUT, ERR, Ok = OK };
    /// <summary>
    /// Aszinkron parancs
    /// </summary>
    public struct AsyncCommand
    {
        public string comm;
        public CallBackReturn callBack;
        /// <summary>
        /// Caller data carried through unchanged with the command.
        /// </summary>
        public object temp;
    }
} // Zendelia
