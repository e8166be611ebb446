/*
 * Hardware types that FwData.LoadFile picks from a firmware file's header lines.
 */
namespace Zendelia.FW.Hdl
{
    /// <summary>
    /// HW-típuok
    /// </summary>
    public enum FwType
    {
        NONE,
        PIC16F87X,
        PIC18F45X,
        PIC18FX52X,
        PIC18EXT
    };	
} // Zendelia.FW.Hdl
