/*
 * Serial port abstraction with the same member names and signatures as System.IO.Ports.SerialPort,
 * including its DataReceived event. Being IDisposable, an implementation is released with Dispose
 * or a using block.
 */
using System;
using System.IO.Ports;

namespace Zendelia
{
    public interface IUniSerialPort : IDisposable
    {
        string PortName { get; set; }
        int BaudRate { get; set; }
        int ReadTimeout { get; set; }
        byte ParityReplace { get; set; }
        int DataBits { get; set; }
        Parity Parity { get; set; }
        bool IsOpen { get; }
        int BytesToRead { get; }
        void Open();
        void Close();
        void DiscardOutBuffer();
        void DiscardInBuffer();
        int ReadChar();
        int ReadByte();
        void Write(byte[] buff, int offset, int count);
        void Write(string s);
        event SerialDataReceivedEventHandler DataReceived;
    }
} // Zendelia
