/*
 * Wraps one FTDI D2XX device handle so the program can find, open, configure and exchange raw
 * bytes with a USB serial device. ConnectDevice or OpenBySerialNumber opens the handle,
 * SetupDevice applies the line settings, the send, receive and flush methods move data, and
 * CloseUSBDevice releases it. All of them share the single Device handle, so the methods only work
 * in that order. Most wrappers store the driver's result in ftStatus before turning it into a
 * bool, a byte count or a returned status.
 */
using System;
using System.IO;
using FTD2XX_NET;



namespace TORMENEX
{
    public class Communication
    {
        /// <summary>
        /// Holds the result of the most recent driver call made through a wrapper that assigns it,
        /// so it describes only the last such operation and not the connection as a whole.
        /// </summary>
        FTD2XX_NET.FTDI.FT_STATUS ftStatus = FTD2XX_NET.FTDI.FT_STATUS.FT_OK;
        // Initialise a new instance of the FTDI class.
        FTD2XX_NET.FTDI Device = new FTD2XX_NET.FTDI();
        public static bool USBConnectionStatus = false;
        private static byte[] ReturnArray = new byte[0];

        /// <summary>
        /// Lists the attached devices and first opens one whose description equals
        /// DeviceDescription exactly, returning that device's serial number. If none matches or
        /// none opens, it opens the first device that opens at all and leaves deviceSN empty. For
        /// example, with devices "A" and "B" and a request for "C", the first pass finds nothing,
        /// the second opens "A", and the method returns true with deviceSN "".
        /// </summary>
        public bool ConnectDevice(string DeviceDescription, out string deviceSN)
        {
            bool result = false;
            deviceSN = "";
            try
            {
                uint deviceCount = 0;
                ftStatus = FTDI.FT_STATUS.FT_OK;
                // Determine the number of FTDI devices connected to the machine
                ftStatus = Device.GetNumberOfDevices(ref deviceCount);
                // The array is sized before the status is checked; with zero devices the block
                // below is skipped and the method returns false.
                FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[deviceCount];
                // Check status.
                if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK && deviceCount > 0)
                {
                    // Populate our device list
                    ftStatus = Device.GetDeviceList(ftdiDeviceList);
                    //Check for states
                    if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        bool devicefound = false;
                        for (uint i = 0; i < deviceCount; i++)
                        {
                            if (ftdiDeviceList[i].Description.ToString() == DeviceDescription)
                            {
                                ftStatus = Device.OpenByDescription(ftdiDeviceList[i].Description);
                                if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                                {
                                    result = true;
                                    deviceSN = ftdiDeviceList[i].SerialNumber;
                                    devicefound = true;
                                    break;
                                }
                            }
                        }
                        // The fallback runs when no description matched or a matching device
                        // failed to open, so a true result does not mean the requested device was
                        // found.
                        if (!devicefound)
                        {
                            for (uint i = 0; i < deviceCount; i++)
                            {
                                ftStatus = Device.OpenByDescription(ftdiDeviceList[i].Description);
                                if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                                {
                                    result = true;
                                    deviceSN = "";
                                    break;
                                }
                            }
                        }

                    }
                    else
                    {
                        result = false;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // The message is captured, but the caller only ever sees false.
                string exceptionMessage = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Applies 57600 baud, 8 data bits, one stop bit, no parity, RTS/CTS flow control and a
        /// read timeout of 5000 ms with a write timeout of 0. It stops at the first step that
        /// fails, which can leave the port partly configured. It needs a device already opened on
        /// Device.
        /// </summary>
        public bool SetupDevice()
        {   //set communication
            ftStatus = Device.SetBaudRate(57600);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            ftStatus = Device.SetDataCharacteristics((byte)FTDI.FT_DATA_BITS.FT_BITS_8, (byte)FTDI.FT_STOP_BITS.FT_STOP_BITS_1, (byte)FTDI.FT_PARITY.FT_PARITY_NONE);//8 data bits, one stop bit, no parity.
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            // The SetFlowControl call requires 0x11 and 0x13, the standard XON and XOFF bytes, as
            // arguments even though the mode chosen is RTS/CTS.
            ftStatus = Device.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_RTS_CTS, 0x11, 0x13);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            ftStatus = Device.SetTimeouts(5000, 0);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Only inspects the device list and opens nothing. It returns true when a listed device
        /// matches both the description and the serial number, so it can check whether a device
        /// found by ConnectDevice is still attached.
        /// </summary>
        public bool  DetectDevice(string DeviceDescription, string deviceSN)
        {
            bool result = false;
            try
            {
                uint deviceCount = 0;
                ftStatus = FTDI.FT_STATUS.FT_OK;
                // Determine the number of FTDI devices connected to the machine
                ftStatus = Device.GetNumberOfDevices(ref deviceCount);
                FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[deviceCount];
                // Check status.
                if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK && deviceCount > 0)
                {
                    // Populate our device list
                    ftStatus = Device.GetDeviceList(ftdiDeviceList);
                    //Check for states
                    if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        for (uint i = 0; i < deviceCount; i++)
                        {
                            if (ftdiDeviceList[i].Description.ToString() == DeviceDescription)
                            {
                                if(deviceSN==ftdiDeviceList[i].SerialNumber)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                string exceptionMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes one line made of the long date, the long time, a full-width colon and the
        /// message.
        /// </summary>
        public static void Log(string logMessage, TextWriter w)
        {
            w.WriteLine("{0} {1} ：{2}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString(), logMessage);
        }

        /// <summary>
        /// Cycles the port through the driver, which forces the device to re-enumerate. The caller
        /// should expect to open the handle again afterwards.
        /// </summary>
        public bool ResetUSBDevice()
        {
            try
            {
                ftStatus = Device.CyclePort();
                if (ftStatus == FTDI.FT_STATUS.FT_OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                string exceptionMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the number of bytes the driver reports as written, or 0 on failure, so 0 cannot
        /// tell a failure apart from an empty write.
        /// </summary>
        public UInt32 SendData(byte[] DataBytes, Int32 Count)
        {
            UInt32 BytesSend = 0;
            ftStatus = Device.Write(DataBytes, Count, ref BytesSend);
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                return BytesSend;
            }
            else
                return 0;

        }

        /// <summary>
        /// Reads every byte currently queued into the caller's array, which must have room for all
        /// of them. The number of bytes actually read is not passed back, and an empty queue still
        /// counts as success.
        /// </summary>
        public bool ReceiveData(ref byte[] DataBytes)
        {
            uint bytesAvailable = 0;
            uint bytesRead = 0;
            ftStatus = Device.GetRxBytesAvailable(ref bytesAvailable);

            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                ftStatus = Device.Read(DataBytes, bytesAvailable, ref bytesRead);
                if (ftStatus == FTDI.FT_STATUS.FT_OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Does not wait for data: it reads only when at least dataBytesExpected bytes are already
        /// queued. It then replaces dataBytes with a new array sized to everything available. For
        /// example, expecting 4 with 6 queued returns true, a 6-byte array and bytesRead of 6. With
        /// only 3 queued it returns false, reads nothing, leaves dataBytes unchanged and sets
        /// bytesRead to 0.
        /// </summary>
        public bool ReceiveDataBytes(UInt32 dataBytesExpected, ref byte[] dataBytes, ref uint bytesRead)
        {
            bool result = false;
            uint bytesAvailable = 0;
            bytesRead = 0;
            ftStatus = Device.GetRxBytesAvailable(ref bytesAvailable);

            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                if (bytesAvailable >= dataBytesExpected)
                {
                    // Create a Byte Array (Or Buffer) to hold response
                    dataBytes = new byte[bytesAvailable];
                    ftStatus = Device.Read(dataBytes, bytesAvailable, ref bytesRead);
                    if (ftStatus == FTDI.FT_STATUS.FT_OK)
                    {

                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the whole array. A true result means only that the driver call succeeded;
        /// dataBytesSent may still be less than the array length.
        /// </summary>
        public bool SendDatabytes(byte[] dataBytes, ref UInt32 dataBytesSent)
        {

            int count = dataBytes.Length;
            ftStatus = Device.Write(dataBytes, count, ref dataBytesSent);
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public FTD2XX_NET.FTDI.FT_STATUS CloseUSBDevice()
        {
            ftStatus = Device.Close();
            return ftStatus;
        }

        /// <summary>
        /// Unlike SetupDevice, this lets the caller choose both timeouts and returns the raw driver
        /// status.
        /// </summary>
        public FTD2XX_NET.FTDI.FT_STATUS SetTimeOut(uint readTimeOut, uint wrtieTimeOut)
        {
            ftStatus = Device.SetTimeouts(readTimeOut, wrtieTimeOut);
            return ftStatus;
        }

        public FTD2XX_NET.FTDI.FT_STATUS FlushTxBuffer()
        {
            // Purges only the driver's transmit buffer; the receive side is cleared by
            // FlushRxBuffer.
            ftStatus = Device.Purge(2); // Purge transmit buffer
            return ftStatus;
        }

        public FTD2XX_NET.FTDI.FT_STATUS FlushRxBuffer()
        {
            ftStatus = Device.Purge(1); // Purge receive buffer
            return ftStatus;
        }

        public FTD2XX_NET.FTDI.FT_STATUS SetLatencyTime(byte latencyTime)
        {
            ftStatus = Device.SetLatency(latencyTime);
            return ftStatus;
        }

        /// <summary>
        /// The latency value is returned through the ref parameter, and the method's return value
        /// is only the driver status.
        /// </summary>
        public FTD2XX_NET.FTDI.FT_STATUS GetLatencyTime(ref byte latencyTime)
        {
            ftStatus = Device.GetLatency(ref latencyTime);
            return ftStatus;
        }

        /// <summary>
        /// This is an alternative to ConnectDevice that opens a device by its exact serial number.
        /// The caller still has to run SetupDevice afterwards.
        /// </summary>
        public bool OpenBySerialNumber(string serialNumber)
        {
            ftStatus = Device.OpenBySerialNumber(serialNumber);
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Ignores the driver status and does not update ftStatus, so a failed query returns 0 just
        /// like an empty queue.
        /// </summary>
        public uint GetRxBytesAvailable()
        {
            uint noOfBytesAvailable = 0;
            Device.GetRxBytesAvailable(ref noOfBytesAvailable);
            return noOfBytesAvailable;
        }

        /// <summary>
        /// Reports whether the driver handle is open, not whether the device is still physically
        /// attached; DetectDevice checks that.
        /// </summary>
        public bool USBisOpen()
        {
            return Device.IsOpen;
        }


    }
}
