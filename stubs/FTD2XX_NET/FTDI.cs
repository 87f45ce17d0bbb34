// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll over the Windows driver FTD2XX.DLL),
// through which the program reaches the downhole tool on a USB serial converter. It holds only the
// members the program calls. There is no USB here: when the environment variable FTD2XX_PEER names
// a TCP peer on this machine (host:port), one FT232R device described "PPS MOTOR SPINNER" is listed,
// with the peer address as its serial number; opening it connects to the peer, written bytes go to
// the peer and the peer's bytes come back through GetRxBytesAvailable and Read. Whatever plays the
// tool (a test, a script) answers there; this file answers nothing itself. With FTD2XX_PEER unset no
// device is listed. As with the real driver, only one handle can have the device open at a time, a
// call on a handle that is not open returns FT_OTHER_ERROR, and the peer closing the connection
// reads as the device being unplugged (FT_IO_ERROR).
using System;
using System.Net.Sockets;
using System.Text;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_232R
        }

        public class FT_DATA_BITS
        {
            public const byte FT_BITS_8 = 8;
        }

        public class FT_STOP_BITS
        {
            public const byte FT_STOP_BITS_1 = 0;
        }

        public class FT_PARITY
        {
            public const byte FT_PARITY_NONE = 0;
        }

        public class FT_FLOW_CONTROL
        {
            public const UInt16 FT_FLOW_RTS_CTS = 0x0100;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public FT_DEVICE Type;
            public string SerialNumber;
            public string Description;
        }

        public class FT_EEPROM_DATA
        {
            public string Description = "";
        }

        public class FT232R_EEPROM_STRUCTURE : FT_EEPROM_DATA
        {
        }

        public class FT_EXCEPTION : Exception
        {
            public FT_EXCEPTION(string message) : base(message) { }
        }

        // The one device of this machine: its EEPROM description and the handle that has it open.
        static string eepromDescription = "PPS MOTOR SPINNER";
        static FTDI openedBy;
        static readonly object deviceLock = new object();

        Socket socket;
        uint readTimeout;
        byte latency = 16;

        static string Peer
        {
            get { return Environment.GetEnvironmentVariable("FTD2XX_PEER"); }
        }

        public bool IsOpen
        {
            get { return socket != null; }
        }

        public FT_STATUS GetNumberOfDevices(ref UInt32 devcount)
        {
            devcount = string.IsNullOrEmpty(Peer) ? 0u : 1u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (!string.IsNullOrEmpty(Peer) && devicelist.Length > 0)
            {
                devicelist[0] = new FT_DEVICE_INFO_NODE();
                devicelist[0].Type = FT_DEVICE.FT_DEVICE_232R;
                devicelist[0].SerialNumber = Peer;
                devicelist[0].Description = eepromDescription;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByDescription(string description)
        {
            return Open(description == eepromDescription);
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            return Open(serialnumber == Peer);
        }

        FT_STATUS Open(bool matches)
        {
            string peer = Peer;
            if (string.IsNullOrEmpty(peer) || !matches)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            lock (deviceLock)
            {
                if (openedBy != null)
                    return FT_STATUS.FT_DEVICE_NOT_OPENED;
                try
                {
                    int colon = peer.LastIndexOf(':');
                    TcpClient client = new TcpClient(peer.Substring(0, colon), int.Parse(peer.Substring(colon + 1)));
                    client.NoDelay = true;
                    socket = client.Client;
                    openedBy = this;
                    return FT_STATUS.FT_OK;
                }
                catch (Exception)
                {
                    return FT_STATUS.FT_DEVICE_NOT_OPENED;
                }
            }
        }

        public FT_STATUS Close()
        {
            lock (deviceLock)
            {
                if (socket == null)
                    return FT_STATUS.FT_OTHER_ERROR;
                socket.Close();
                socket = null;
                openedBy = null;
                return FT_STATUS.FT_OK;
            }
        }

        // Re-enumerating the port drops the handle, so the device has to be opened again.
        public FT_STATUS CyclePort()
        {
            return Close();
        }

        public FT_STATUS SetBaudRate(UInt32 baudrate)
        {
            return OpenStatus();
        }

        public FT_STATUS SetDataCharacteristics(byte databits, byte stopbits, byte parity)
        {
            return OpenStatus();
        }

        public FT_STATUS SetFlowControl(UInt16 flowcontrol, byte xon, byte xoff)
        {
            return OpenStatus();
        }

        public FT_STATUS SetTimeouts(UInt32 readtimeout, UInt32 writetimeout)
        {
            readTimeout = readtimeout;
            return OpenStatus();
        }

        public FT_STATUS SetLatency(byte latencytimer)
        {
            latency = latencytimer;
            return OpenStatus();
        }

        public FT_STATUS GetLatency(ref byte latencytimer)
        {
            latencytimer = latency;
            return OpenStatus();
        }

        FT_STATUS OpenStatus()
        {
            return socket == null ? FT_STATUS.FT_OTHER_ERROR : FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref UInt32 rxqueue)
        {
            Socket s = socket;
            if (s == null)
                return FT_STATUS.FT_OTHER_ERROR;
            try
            {
                int available = s.Available;
                // Readable with nothing to read: the peer has gone.
                if (available == 0 && s.Poll(0, SelectMode.SelectRead) && s.Available == 0)
                    return FT_STATUS.FT_IO_ERROR;
                rxqueue = (uint)s.Available;
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        // Reads at most dataBuffer.Length bytes; waits for the rest of numBytesToRead up to the read
        // timeout (0 = no limit) and then returns FT_OK with what has come.
        public FT_STATUS Read(byte[] dataBuffer, UInt32 numBytesToRead, ref UInt32 numBytesRead)
        {
            numBytesRead = 0;
            Socket s = socket;
            if (s == null)
                return FT_STATUS.FT_OTHER_ERROR;
            int want = (int)Math.Min(numBytesToRead, (uint)dataBuffer.Length);
            DateTime deadline = DateTime.Now.AddMilliseconds(readTimeout);
            try
            {
                while (numBytesRead < want)
                {
                    int wait = -1;
                    if (readTimeout > 0)
                    {
                        wait = (int)Math.Max(0, (deadline - DateTime.Now).TotalMilliseconds) * 1000;
                    }
                    if (!s.Poll(wait, SelectMode.SelectRead))
                        break;
                    int n = s.Receive(dataBuffer, (int)numBytesRead, want - (int)numBytesRead, SocketFlags.None);
                    if (n == 0)
                        return FT_STATUS.FT_IO_ERROR;
                    numBytesRead += (uint)n;
                }
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        public FT_STATUS Read(out string dataBuffer, UInt32 numBytesToRead, ref UInt32 numBytesRead)
        {
            byte[] bytes = new byte[numBytesToRead];
            FT_STATUS status = Read(bytes, numBytesToRead, ref numBytesRead);
            dataBuffer = Encoding.ASCII.GetString(bytes, 0, (int)numBytesRead);
            return status;
        }

        public FT_STATUS Write(byte[] dataBuffer, Int32 numBytesToWrite, ref UInt32 numBytesWritten)
        {
            numBytesWritten = 0;
            Socket s = socket;
            if (s == null)
                return FT_STATUS.FT_OTHER_ERROR;
            try
            {
                numBytesWritten = (uint)s.Send(dataBuffer, 0, Math.Min(numBytesToWrite, dataBuffer.Length), SocketFlags.None);
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        public FT_STATUS Write(string dataBuffer, Int32 numBytesToWrite, ref UInt32 numBytesWritten)
        {
            return Write(Encoding.ASCII.GetBytes(dataBuffer), numBytesToWrite, ref numBytesWritten);
        }

        // Purge mask bit 1 empties the receive queue, bit 2 the transmit queue (sent at once here).
        public FT_STATUS Purge(UInt32 purgemask)
        {
            Socket s = socket;
            if (s == null)
                return FT_STATUS.FT_OTHER_ERROR;
            if ((purgemask & 1) != 0 && s.Available > 0)
                s.Receive(new byte[s.Available]);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS ReadFT232REEPROM(FT232R_EEPROM_STRUCTURE ee232r)
        {
            if (socket == null)
                return FT_STATUS.FT_OTHER_ERROR;
            ee232r.Description = eepromDescription;
            return FT_STATUS.FT_OK;
        }

        // The new description is what the device lists from then on (for this process).
        public FT_STATUS WriteFT232REEPROM(FT232R_EEPROM_STRUCTURE ee232r)
        {
            if (socket == null)
                return FT_STATUS.FT_OTHER_ERROR;
            eepromDescription = ee232r.Description;
            return FT_STATUS.FT_OK;
        }
    }
}
