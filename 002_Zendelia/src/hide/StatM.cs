namespace Zendelia.hide
{
    /// <summary>
    /// Vételi állapotgép állapotai
    /// </summary>
    public enum StatM
    {
        /// <summary>
        /// Receive state machine: WAIT waits for the header character, and PROC collects the frame
        /// bytes.
        /// </summary>
        OFF,
        WAIT,
        PROC,
        OK
    };

    /// <summary>
    /// Regiszter bájt és állapotjelzői
    /// </summary>
    internal struct RegBytes
    {
        /// <summary>
        /// Cached register byte with flags for validity, hardware sync and local modification.
        /// </summary>
        public byte val;
        public bool valid;
        public bool syncHW;
        public bool modify;
    }
} // Zendelia.hide
