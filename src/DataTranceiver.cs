/*
 * Turns the USB byte stream from the tool into frames that run from a ':' to a ';', raises one
 * event per frame chosen by the hex command code inside it, and sends command frames out through
 * the same Communication object. ReceiveData loops on its own thread. Each pass appends what was
 * read to a local buffer and lets GetDataFrame cut complete frames out of it. Two stream modes
 * replace the per-code dispatch: job data runs from a 0xaa frame to a 0xff frame, and memory-map
 * counting runs while RetrievingMemoryMapDataExpectedSize is positive. Two failed reads in a row
 * end any open stream, close the device and raise USBError.
 */
using System;
using System.IO;
using System.Text;

namespace TORMENEX
{
    class DataTranceiver
    {
        //USB communication
        Communication comm=new Communication();

        //general variables
        byte[] _dataremainder;           // remaining bytes passed from last reading

        //low level event declaration
        public event DataFrameReceivedHandler DataFrameReceived;

        public event SensorListReadHandler SensorListRead;
        public event SensorListWrittenHandler SensorListWritten;

        public event USBErrorHandler USBError;

        //High level event declaration
        public event StatusDiagnosisHandler StatusDiagnosis;
        /// <summary>
        /// Along with StatusDiagnosis above, each event from here through EndMemoryMapRetrieval is
        /// raised by ReceiveData; the switch there and the stream branches after it give the
        /// mapping from command code to event.
        /// </summary>
        public event MemoryStatusHandler MemoryStatus;
        public event CalibrationHandler Calibration;
        public event CommunicationTestHandler CommunicationTest;
        public event RetrieveJobHandler RetrieveJob;
        public event CycleConfigurationHandler CycleConfiguration;
        public event SpinCommandHandler SpinCommand;
        public event FlashHandler Flash;
        public event ResetHandler Reset;
        public event NewJobHandler NewJob;
        public event StartStopHandler StartStop;
        public event WriteSerialNumberHandler WriteSerialNumber;
        public event WriteRTCHandler WriteRTC;
        public event GetToolModeHandler GetToolMode;
        public event GetDebugInfoHandler GetDebugInfo;
        public event TempCalibratingHandler TempCalibrating;
        public event TorqueCalibratingHandler TorqueCalibrating;
        public event StartStopMonitoringHandler StartStopMonitoring;
        public event ReadRTCHandler ReadRTC;
        public event RetrieveJobDataHandler RetrieveJobData;
        public event EndRetrieveJobDataHandler EndRetrieveJobData;
        public event MemoryEraseHandler MemoryErase;
        public event MemoryMapRetrievalHandler MemoryMapRetrieval;
        public event EndMemoryMapRetrievalHandler EndMemoryMapRetrieval;

        public event ConfigurationReadHandler ConfigurationRead;
        public event RTCWriteHandler RTCWrite;
        public event ConfigurationWrittenHandler ConfigurationWritten;

        //USB transmission flags
        public bool IsStreaming = false;

        /// <summary>
        /// Set when a 0xaa frame arrives in normal dispatch. While it is set, ReceiveData routes
        /// every frame to RetrieveJobData. A 0xff frame or a lost connection clears it and raises
        /// EndRetrieveJobData.
        /// </summary>
        private bool isDownloadingJobData = false;
        /// <summary>
        /// Set by a 0xff frame in normal dispatch and cleared when the memory-map count is reached
        /// or the connection is lost. Dispatch is gated by RetrievingMemoryMapDataExpectedSize, not
        /// by this flag. The flag only decides whether a lost connection must also raise
        /// EndMemoryMapRetrieval.
        /// </summary>
        private bool isRetrievingMemoryMapData = false;

        /// <summary>
        /// Any value above zero switches ReceiveData into memory-map counting, where each frame
        /// adds 8 to RetrievingMemoryMapDataReceivedSize. Once the received count is at least this
        /// value, EndMemoryMapRetrieval is raised. Neither counter is reset in this class, so both
        /// keep their values until some code assigns them.
        /// </summary>
        public int RetrievingMemoryMapDataExpectedSize;
        public int RetrievingMemoryMapDataReceivedSize;
        int RetrievingMemoryMapDataLength;  //should not update unless new data session

        //thread control
        public bool DataReceivingStopping = false;

        //command control
        public static bool CmdSent=false;

        ///Evnt Handler
        public delegate void DataFrameReceivedHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Each On method here raises its event only when at least one handler is attached, passing
        /// sender and args through unchanged. Handlers run synchronously on the calling thread,
        /// which for frame events is the ReceiveData thread, so a slow handler delays the next
        /// read.
        /// </summary>
        protected void OnDataFrameReceived(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (DataFrameReceived != null)
            {
                DataFrameReceived(dataframe, dataFrameInformation);
            }
        }

        public delegate void SensorListReadHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        protected void OnSensorListRead(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (SensorListRead != null)
            {
                SensorListRead(dataframe, dataFrameInformation);
            }
        }

        public delegate void SensorListWrittenHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        protected void OnSensorListWritten(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (SensorListWritten != null)
            {
                SensorListWritten(dataframe, dataFrameInformation);
            }
        }

        public delegate void USBErrorHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised by ReceiveData once the retried read has failed and the device is closed. The
        /// args carry cmdCode 1 and the most recently extracted frame, or an empty array if no
        /// frame has been extracted yet.
        /// </summary>
        protected void OnUSBError(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (USBError != null)
            {
                USBError(dataframe, dataFrameInformation);
            }
        }

        public delegate void StatusDiagnosisHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x01 in normal dispatch, that is, outside job-data download and
        /// memory-map counting.
        /// </summary>
        protected void OnStatusDiagnosis(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (StatusDiagnosis != null)
            {
                StatusDiagnosis(dataframe, dataFrameInformation);
            }
        }

        public delegate void MemoryStatusHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x02 in normal dispatch.
        /// </summary>
        protected void OnMemoryStatus(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (MemoryStatus != null)
            {
                MemoryStatus(dataframe, dataFrameInformation);
            }
        }

        public delegate void CalibrationHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x08 in normal dispatch.
        /// </summary>
        protected void OnCalibration(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (Calibration != null)
            {
                Calibration(dataframe, dataFrameInformation);
            }
        }

        public delegate void CommunicationTestHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x03 in normal dispatch.
        /// </summary>
        protected void OnCommunicationTest(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (CommunicationTest != null)
            {
                CommunicationTest(dataframe, dataFrameInformation);
            }
        }

        public delegate void RetrieveJobHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x10 in normal dispatch.
        /// </summary>
        protected void OnRetrieveJob(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (RetrieveJob != null)
            {
                RetrieveJob(dataframe, dataFrameInformation);
            }
        }

        public delegate void CycleConfigurationHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x05 in normal dispatch.
        /// </summary>
        protected void OnCycleConfiguration(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (CycleConfiguration != null)
            {
                CycleConfiguration(dataframe, dataFrameInformation);
            }
        }

        public delegate void SpinCommandHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x15 in normal dispatch.
        /// </summary>
        protected void OnSpinCommand(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (SpinCommand != null)
            {
                SpinCommand(dataframe, dataFrameInformation);
            }
        }

        public delegate void FlashHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x1C in normal dispatch.
        /// </summary>
        protected void OnFlash(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (Flash != null)
            {
                Flash(dataframe, dataFrameInformation);
            }
        }

        public delegate void ResetHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x1e in normal dispatch.
        /// </summary>
        protected void OnReset(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (Reset != null)
            {
                Reset(dataframe, dataFrameInformation);
            }
        }

        public delegate void NewJobHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x1f in normal dispatch.
        /// </summary>
        protected void OnNewJob(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (NewJob != null)
            {
                NewJob(dataframe, dataFrameInformation);
            }
        }

        public delegate void StartStopHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x25 in normal dispatch.
        /// </summary>
        protected void OnStartStop(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (StartStop != null)
            {
                StartStop(dataframe, dataFrameInformation);
            }
        }

        public delegate void WriteSerialNumberHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x0A in normal dispatch.
        /// </summary>
        protected void OnWriteSerialNumber(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (WriteSerialNumber != null)
            {
                WriteSerialNumber(dataframe, dataFrameInformation);
            }
        }

        public delegate void WriteRTCHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x43 in normal dispatch.
        /// </summary>
        protected void OnWriteRTC(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (WriteRTC != null)
            {
                WriteRTC(dataframe, dataFrameInformation);
            }
        }

        public delegate void GetToolModeHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x44 in normal dispatch.
        /// </summary>
        protected void OnGetToolMode(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (GetToolMode != null)
            {
                GetToolMode(dataframe, dataFrameInformation);
            }
        }

        public delegate void GetDebugInfoHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x55 in normal dispatch.
        /// </summary>
        protected void OnGetDebugInfo(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (GetDebugInfo != null)
            {
                GetDebugInfo(dataframe, dataFrameInformation);
            }
        }

        public delegate void TempCalibratingHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x06 in normal dispatch.
        /// </summary>
        protected void OnTempCalibrating(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (TempCalibrating != null)
            {
                TempCalibrating(dataframe, dataFrameInformation);
            }
        }

        public delegate void TorqueCalibratingHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x07 in normal dispatch.
        /// </summary>
        protected void OnTorqueCalibrating(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (TorqueCalibrating != null)
            {
                TorqueCalibrating(dataframe, dataFrameInformation);
            }
        }

        public delegate void StartStopMonitoringHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x66 in normal dispatch.
        /// </summary>
        protected void OnStartStopMonitoring(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (StartStopMonitoring != null)
            {
                StartStopMonitoring(dataframe, dataFrameInformation);
            }
        }

        public delegate void ReadRTCHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x42 in normal dispatch.
        /// </summary>
        protected void OnReadRTC(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (ReadRTC != null)
            {
                ReadRTC(dataframe, dataFrameInformation);
            }
        }

        public delegate void RetrieveJobDataHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for the 0xaa frame that opens a job-data download, then for every later frame
        /// until the closing 0xff frame, whatever code those frames carry.
        /// </summary>
        protected void OnRetrieveJobData(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (RetrieveJobData != null)
            {
                RetrieveJobData(dataframe, dataFrameInformation);
            }
        }

        public delegate void EndRetrieveJobDataHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised either with the 0xff frame that ends a job-data download or with a synthesized
        /// end frame carrying cmdCode 1 when the connection is lost mid-download.
        /// </summary>
        protected void OnEndRetrieveJobData(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (EndRetrieveJobData != null)
            {
                EndRetrieveJobData(dataframe, dataFrameInformation);
            }
        }

        public delegate void MemoryEraseHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised for command code 0x1d in normal dispatch.
        /// </summary>
        protected void OnMemoryErase(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (MemoryErase != null)
            {
                MemoryErase(dataframe, dataFrameInformation);
            }
        }

        public delegate void MemoryMapRetrievalHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised in normal dispatch for both 0x1b and 0xff frames. During memory-map counting it
        /// is also raised for each frame that does not yet bring the count up to the expected size.
        /// </summary>
        protected void OnMemoryMapRetrieval(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (MemoryMapRetrieval != null)
            {
                MemoryMapRetrieval(dataframe, dataFrameInformation);
            }
        }

        public delegate void EndMemoryMapRetrievalHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raised with the frame whose count reaches RetrievingMemoryMapDataExpectedSize. It is
        /// also raised with a synthesized end frame carrying cmdCode 1 if the connection is lost
        /// while isRetrievingMemoryMapData is set.
        /// </summary>
        protected void OnEndMemoryMapRetrieval(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (EndMemoryMapRetrieval != null)
            {
                EndMemoryMapRetrieval(dataframe, dataFrameInformation);
            }
        }

        public delegate void ConfigurationReadHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        protected void OnConfigurationRead(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (ConfigurationRead != null)
            {
                ConfigurationRead(dataframe, dataFrameInformation);
            }
        }

        public delegate void RTCWriteHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        /// <summary>
        /// Raises RTCWrite, which is a separate event from WriteRTC; ReceiveData raises WriteRTC
        /// for 0x43 frames.
        /// </summary>
        protected void OnWriteRTCReceived(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (RTCWrite != null)
            {
                RTCWrite(dataframe, dataFrameInformation);
            }
        }

        public delegate void ConfigurationWrittenHandler(object dataframe, DataFrameEventArgs dataFrameInformation);
        protected void OnConfigurationWritten(object dataframe, DataFrameEventArgs dataFrameInformation)
        {
            if (ConfigurationWritten != null)
            {
                ConfigurationWritten(dataframe, dataFrameInformation);
            }
        }

        /// <summary>
        /// log for debug
        /// </summary>
        /// <param name="logMessage">massage be logged</param>
        /// <param name="w">log storage</param>
        public static void Log(string logMessage, TextWriter w)
        {
            // Stamps each line with the local date and time, taken from two separate DateTime.Now
            // reads. The writer must not be null.
            w.WriteLine("{0} {1} ：{2}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString(), logMessage);
        }

        /// <summary>
        /// This routine must be assigned to a thread.  It always gets back the data send from the tool through USB port
        /// dispatch the event when get data frame
        /// </summary>
        public void ReceiveData()
        {
            byte[] dataReceived;
            // Holds bytes read but not yet cut into frames. It lives across loop passes, so a
            // frame split between two reads is joined here before extraction.
            byte[] dataremainder = new byte[0];
            // Starts empty so USBError has args to send before any frame has been extracted;
            // afterwards it holds the most recent frame.
            byte[] dataframe = new byte[0];
            int dataremainderlength=0;

            bool frameFound;

            // Used as the cmdCode of the events this loop builds itself, the synthesized end
            // frames and USBError, because those have no parsed code.
            byte defaultChanNum = 1;

            while (DataReceivingStopping == false)
            {
                try
                {
                    // Sized to the byte count the device reports as available, which may be zero.
                    // Because the array is passed by ref, its length after the call is what gets
                    // appended below.
                    dataReceived = new byte[comm.GetRxBytesAvailable()];

                    if (!comm.ReceiveData(ref dataReceived))
                    {                      
                        //retry once after a short pause, then conclude that the connection is lost
                        System.Threading.Thread.Sleep(10);
                        if (!comm.ReceiveData(ref dataReceived))
                        {
                            // An open stream is closed first so its listeners receive an end
                            // event. Both checks run, so both end events can fire in the same
                            // pass.
                            if (isDownloadingJobData)
                            {
                                isDownloadingJobData = false;

                                string endMessage = ":SCNFFFFFFFFFFFFFFFF;";
                                OnEndRetrieveJobData(this, new DataFrameEventArgs(defaultChanNum, System.Text.Encoding.ASCII.GetBytes(endMessage)));
                            }

                            if (isRetrievingMemoryMapData)
                            {
                                isRetrievingMemoryMapData = false;

                                string endMessage = ":SCNFFFFFFFFFFFFFFFF;";
                                OnEndMemoryMapRetrieval(this, new DataFrameEventArgs(defaultChanNum, System.Text.Encoding.ASCII.GetBytes(endMessage)));
                            }

                            // The loop keeps running after this; only DataReceivingStopping ends
                            // it.
                            comm.CloseUSBDevice();
                            DataFrameEventArgs USBErrorArgs = new DataFrameEventArgs(defaultChanNum, dataframe);
                            OnUSBError(this, USBErrorArgs);
                        }
                    }

                    // New bytes go after whatever was left unframed last pass. For example, 3
                    // leftover bytes plus 10 new ones give a 13-byte buffer with the new data
                    // starting at index 3.
                    dataremainderlength = dataremainder.Length;
                    if (dataReceived.Length > 0)
                    {
                        Array.Resize(ref dataremainder, dataremainderlength + dataReceived.Length);
                        Array.Copy(dataReceived, 0, dataremainder, dataremainderlength, dataReceived.Length);
                    }

                    // Drains every complete frame already buffered before the next read; the break
                    // leaves the loop once GetDataFrame finds no complete frame.
                    do
                    {
                        frameFound = GetDataFrame(ref dataremainder, out dataframe);
                        if (frameFound==false)
                            break;

                        // Characters 4 and 5 of the frame, read as text, are parsed as two hex
                        // digits; for example "1C" gives 0x1C. A frame shorter than six
                        // characters, or one with non-hex characters there, throws into the catch
                        // below.
                        byte cmdcode = Convert.ToByte(Encoding.Default.GetString(dataframe).Substring(4, 2), 16);

                        DataFrameEventArgs dataArgs = new DataFrameEventArgs(cmdcode, dataframe);

                        // Normal per-code dispatch applies only when neither a job-data download
                        // is open nor a memory-map expected size is set.
                        if (!isDownloadingJobData && RetrievingMemoryMapDataExpectedSize==0)
                        {
                            switch (cmdcode)
                            {
                                case 0x01:
                                    OnStatusDiagnosis(this, dataArgs);
                                    break;
                                case 0x02:
                                    OnMemoryStatus(this, dataArgs);
                                    break;
                                case 0x03:
                                    OnCommunicationTest(this, dataArgs);
                                    break;
                                case 0x05:
                                    OnCycleConfiguration(this, dataArgs);
                                    break;
                                case 0x06:
                                    OnTempCalibrating(this, dataArgs);
                                    break;
                                case 0x07:
                                    OnTorqueCalibrating(this, dataArgs);
                                    break;
                                case 0x08:
                                    OnCalibration(this, dataArgs);
                                    break;
                                case 0x10:
                                    OnRetrieveJob(this, dataArgs);
                                    break;
                                case 0x15:
                                    OnSpinCommand(this, dataArgs);
                                    break;
                                case 0x1C:
                                    OnFlash(this, dataArgs);
                                    break;
                                case 0x1b:
                                    OnMemoryMapRetrieval(this, dataArgs);
                                    break;
                                case 0x1d:
                                    OnMemoryErase(this, dataArgs);
                                    break;
                                case 0x1e:
                                    OnReset(this, dataArgs);
                                    break;
                                case 0x1f:
                                    OnNewJob(this, dataArgs);
                                    break;
                                case 0x25:
                                    OnStartStop(this, dataArgs);
                                    break;
                                case 0x0A:
                                    OnWriteSerialNumber(this, dataArgs);
                                    break;
                                case 0x42:
                                    OnReadRTC(this, dataArgs);
                                    break;
                                case 0x43:
                                    OnWriteRTC(this, dataArgs);
                                    break;
                                case 0x44:
                                    OnGetToolMode(this, dataArgs);
                                    break;
                                case 0x66:
                                    OnStartStopMonitoring(this, dataArgs);
                                    break;
                                case 0x55:
                                    OnGetDebugInfo(this, dataArgs);
                                    break;
                                case 0xaa:
                                    // Enters job-data mode; this opening frame is itself delivered
                                    // as the first RetrieveJobData.
                                    isDownloadingJobData = true;
                                    OnRetrieveJobData(this, dataArgs);
                                    break;
                                case 0xff:
                                    // In normal dispatch, 0xff opens a memory-map session, but
                                    // per-frame counting starts only once
                                    // RetrievingMemoryMapDataExpectedSize is above zero.
                                    isRetrievingMemoryMapData = true;
                                    OnMemoryMapRetrieval(this, dataArgs);
                                    RetrievingMemoryMapDataLength = 8;
                                    break;
                                // Codes not listed here raise nothing, including 0x64 and 0x80 to
                                // 0x85, which IsCmdorResponse accepts.
                                default:
                                    break;
                            }
                        }
                        else 
                        {
                            // Job-data mode is checked first, so while a download is open the
                            // memory-map count does not advance even if an expected size is set.
                            if (isDownloadingJobData)
                            {
                                if (cmdcode == 0xff)  //job data ended
                                {
                                    isDownloadingJobData = false;
                                    OnEndRetrieveJobData(this, dataArgs);
                                }
                                else
                                    OnRetrieveJobData(this, dataArgs);
                            }
                            else
                            {
                                if (RetrievingMemoryMapDataExpectedSize > 0)
                                {
                                    // Each frame counts as 8 bytes, whatever its actual length.
                                    // For example, with an expected size of 24, the first two
                                    // frames raise MemoryMapRetrieval at counts 8 and 16, and the
                                    // third raises EndMemoryMapRetrieval at 24.
                                    RetrievingMemoryMapDataReceivedSize += 8;
                                    // Because the counters are not reset here, any further frame
                                    // also raises EndMemoryMapRetrieval for as long as the
                                    // expected size stays positive.
                                    if (RetrievingMemoryMapDataReceivedSize >= RetrievingMemoryMapDataExpectedSize)
                                    {
                                        isRetrievingMemoryMapData = false; 
                                        OnEndMemoryMapRetrieval(this, dataArgs);
                                    }
                                    else
                                        OnMemoryMapRetrieval(this, dataArgs);
                                }
                            }
                        }

                        
                    } while (frameFound);
                }
                catch (Exception)
                {
                    // Bytes still in the buffer stay there, so a bad frame that was already cut
                    // out is lost, not retried. A job-data download goes on, and its 0xff frame
                    // still ends it.
                }
            }
        }

        /// <summary>
        /// Extract Data frame from data packet
        /// </summary>
        /// <param name="datapacket">reference of byte array, which will be return the left data for next round reading</param>
        /// <param name="dataframe">the extracted single data frame</param>
        /// <returns></returns>
        bool GetDataFrame(ref byte[] datapacket, out byte[] dataframe)
        {
             int copyLength,leftLength;
             bool ret = false;

            dataframe = new byte[0];
            
            byte[] leftpacket;

            int framestartsign = -1;
            int framefinishsign = -1;

            // Buffers under 8 bytes are not searched even if they hold a complete frame, so a
            // short final frame waits in the buffer until more bytes arrive.
            if (datapacket.Length >= 8)
            {
                // The start index moves to each ':' until a ';' follows one, so the frame begins
                // at the last ':' before the first qualifying ';'. A ';' seen before any ':' is
                // skipped.
                for (int i = 0; i < datapacket.Length; i++)
                {
                    if (datapacket[i] == ':')
                    {
                        framestartsign = i;                       
                    }
                    else if (datapacket[i] == ';' && framestartsign >= 0)
                    {
                        
                        framefinishsign = i;
                        break;
                    }
                }

                // Without a closing ';' the finish index stays -1, so nothing is cut and the
                // buffer is returned unchanged.
                if (framefinishsign > framestartsign)
                {
                    dataframe = new byte[framefinishsign - framestartsign + 1];
                    Array.Copy(datapacket, framestartsign, dataframe, 0, framefinishsign - framestartsign + 1);

                    // Everything up to and including the ';' is removed, including any bytes
                    // before the ':'. For example, for the 9 bytes "z:0102;:0" the frame is
                    // indices 1 to 6 (":0102;"), copyLength is 7, and the 2 bytes ":0" remain for
                    // the next call.
                    copyLength = framefinishsign + 1;
                    leftLength = datapacket.Length - framefinishsign - 1;

                    // A buffer that ends exactly at the ';' becomes an empty array rather than
                    // null, so the caller's Length checks keep working.
                    if (leftLength > 0)
                    {
                        leftpacket = new byte[leftLength];

                        Array.Copy(datapacket, copyLength, leftpacket, 0, leftLength);
                        datapacket = leftpacket;
                    }
                    else
                        Array.Resize(ref datapacket, 0);
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Determine whether the received data frame is a command given or a response sent from the device
        /// </summary>
        /// <param name="cmd_code">Command byte : the second byte of the command</param>
        /// <returns>True if it is a command given or a response; false otherwise</returns>
        bool IsCmdorResponse(byte cmd_code)
        {
            bool ret = false;

            // Returns true only for 0x64, 0x66 and 0x80 through 0x85; every other code gives
            // false.
            switch (cmd_code)
            {
                case 0x64:
                case 0x66:
                case 0x80:
                case 0x81:
                case 0x82:
                case 0x83:
                case 0x84:
                case 0x85:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Calculate the check sum byte of the command
        /// </summary>
        /// <param name="cmdData">command body with SOT and EOT as the start and end tags</param>
        /// <returns>true if the check sum is correct, false otherwise</returns>
        bool IsCheckSumOK(byte[] cmdData)
        {
            // Compares the XOR from GetCheckSum with the last byte. An empty array throws here
            // because index -1 is read.
            if (GetCheckSum(cmdData) == cmdData[cmdData.Length-1])
                return true;
            else
                return false;
        }

        public byte GetCheckSum(byte[] commandData)
        {
            // Starts from the constant 0x37 and XORs bytes 3 through Length-2, skipping the first
            // three bytes and the trailing checksum byte. For example, {x, x, x, 0x01, 0x02, c}
            // gives 0x37^0x01^0x02 = 0x34. With four bytes or fewer the loop never runs and 0x37
            // is returned.
            byte checksum = 0x37;

            for (int i = 3; i < commandData.Length - 1; i++)
            {
                checksum ^= commandData[i];
            }
            return checksum;
        }

        public bool CalculateCheckSum(byte[] dataReceived)
        {
            bool ret;
            // Unlike GetCheckSum, the seed is byte 2 of the data rather than 0x37, so the XOR
            // covers bytes 2 through Length-2. For example, {x, x, 0x10, 0x01, c} passes when c is
            // 0x11. Fewer than three bytes throws; with exactly three, byte 2 is compared with
            // itself and the result is true.
            byte checksum = dataReceived[2];

            for (int i = 3; i < (dataReceived.Length - 1); i++)
            {
                checksum ^= dataReceived[i];
            }

            if (checksum == dataReceived[dataReceived.Length - 1])
                ret = true;
            else
                ret = false;

            return ret;
        }
       
        /// <summary>
        /// Send command to device
        /// </summary>
        /// <param name="cmdDataFrame">command frame to be sent to device</param>
        /// <returns>true if command is sent properly, false otherwise</returns>
        public bool SendCommand(byte[] cmdDataFrame)
        {
            // Counts as sent only when SendData reports the whole frame length. A partial write
            // returns false, and nothing is resent.
            if (comm.SendData(cmdDataFrame, cmdDataFrame.Length) == cmdDataFrame.Length)
                return true;
            return false;
        }

        /// <summary>
        /// Open USB communication from PC to the tool
        /// </summary>
        /// <returns>Device serial number in string</returns>
        public bool ConnectTool(string DeviceDescription, out string usbSN)
        {

            // Passes straight through. The bool is whatever ConnectDevice returns, and the serial
            // number comes back only through usbSN.
            return comm.ConnectDevice(DeviceDescription, out usbSN);

        }

        public bool SetupTool()
        {
            // Pass-through to the shared Communication object; its result is returned unchanged.
            return comm.SetupDevice();
        }

        public bool OpenBySerialNumber(string usbSN)
        {
            // Pass-through to the shared Communication object; its result is returned unchanged.
            return comm.OpenBySerialNumber(usbSN);
        }

        /// <summary>
        /// Close, disconnect, and terminate USB communication between PC and device
        /// </summary>
        public void CloseUSBDevice()
        {
            // Closes the same Communication instance the receive thread reads from. ReceiveData
            // also closes it on its own after two failed reads.
            comm.CloseUSBDevice();
        }
        public byte[] dataRemainder
        {
            get { return _dataremainder; }
            set { _dataremainder = value; }
        }
    }
}
