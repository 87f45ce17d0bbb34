using System;

namespace TcpComms
{
    // Sent as the message mode enumeration
    [Flags]
    internal enum MessageMode : byte
    {
        /// <summary>
        /// KeepAlive sets all eight bits, so flag tests for Session or OneWay are also true for it.
        /// </summary>
        None = 0x00,

        // Single reliable request and response
        Session = 0x01,

        // Send without response (ack)
        OneWay = 0x02 ,

        // Send at keep alive rate
        KeepAlive = 0xFF
    }
}
