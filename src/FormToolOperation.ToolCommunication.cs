/*
 * Drives a USB tool through an FTDI driver and a data transceiver object, and turns the tool's
 * replies into form state and displays. A background loop reconnects every two seconds while no
 * tool is connected, then reads settings and torque levels on the UI thread. Commands go out as
 * ASCII frames through SendCommand, and the sender busy-waits with a 2 or 3 second timeout on a
 * flag. That flag is set by the matching HandleReponse handler after it stores the decoded reply
 * in a field; many handlers share ReadWriteRTCOK, so sends waiting on it must not overlap. Debug
 * replies feed a bounded sample queue, and job-data replies build up in lists. Applying a new
 * configuration runs a fixed sequence: validate the grid, stop the tool, optionally erase memory,
 * create a job, set the clock, send cycles and options, and enter running mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using FTD2XX_NET;

// to use these namespaces, add a reference to FTD2XX_NET and the System.*;

using System.Threading;
using NationalInstruments;
using NationalInstruments.UI;


namespace TORMENEX
{
    public partial class FormToolOperation: Form
    {
        #region FTDI Driver Responses

        /// <summary>
        /// Opens the first FTDI device found. On an FT232R it rewrites the EEPROM description, then
        /// sets 57600 baud, 8N1, RTS/CTS flow control and a 5 s read timeout, sends one status
        /// command and reads the answer. Nothing is returned or reported: every failing step closes
        /// the device and returns silently, and the data that is read is dropped when the method
        /// ends.
        /// </summary>
        private void WriteFTDIDescription()
        {
            //Determine the number of FTDI devices connected to the machine
                UInt32 ftdiDeviceCount = 0;
                // Starts at FT_OK, so each later check only reflects the call that assigned res
                // last.
                FTDI.FT_STATUS res = FTDI.FT_STATUS.FT_OK;

                // Create new instance of the FTDI device class
                FTD2XX_NET.FTDI myFtdiDevice = new FTD2XX_NET.FTDI();

                // Determine the number of FTDI devices connected to the machine
                res = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);
                // Check status
                if (ftdiDeviceCount == 0)
                    return;

                // Allocate storage for device info list
                FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[] devicelist = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];

                // Populate our device list
                res = myFtdiDevice.GetDeviceList(devicelist);
                if (res == FTDI.FT_STATUS.FT_OK)
                {
                    for (UInt32 i = 0; i < ftdiDeviceCount; i++)
                    {
                    }
                }

                // Open the first device in our list by serial number
                res = myFtdiDevice.OpenBySerialNumber(devicelist[0].SerialNumber);
                // A failed open returns without Close, since there is no open handle to release.
                if (res != FTDI.FT_STATUS.FT_OK)
                    return;

                // If this is an FT232R device then we can read\write the user area in
                // the internal EEPROM. N.B. This code will not run on other devices,
                // the FT232R_EEPROM_STRUCTURE structure will cause an exception when
                // calling ReadFT232REEPROM. This structure is only valid for FT232R devices.
                if (devicelist[0].Type == FTDI.FT_DEVICE.FT_DEVICE_232R)
                {
                    FTDI.FT232R_EEPROM_STRUCTURE ft232REEData = new FTDI.FT232R_EEPROM_STRUCTURE();

                    try
                    {
                        // Read the EEPROM data
                        res = myFtdiDevice.ReadFT232REEPROM(ft232REEData);
                    }
                    catch (FTDI.FT_EXCEPTION)
                    {
                    }

                    // Check result
                    if (res != FTDI.FT_STATUS.FT_OK)
                    {
                        // Closes before leaving so a failed EEPROM read does not leave the device
                        // handle open.
                        myFtdiDevice.Close();
                        return;
                    }

                    // Fill out structure with new data
                    ((FTDI.FT_EEPROM_DATA)(ft232REEData)).Description = "VELLABEX MOTOR SPINNER";

                    try
                    {
                        // Update the EEPROM with new data
                        res = myFtdiDevice.WriteFT232REEPROM(ft232REEData);
                    }
                    catch (FTDI.FT_EXCEPTION)
                    {
                    }

                    // Check result
                    if (res != FTDI.FT_STATUS.FT_OK)
                    {
                        myFtdiDevice.Close();
                        return;
                    }
                }

                // Set the baud rate
                res = myFtdiDevice.SetBaudRate(57600);
                // Every configuration step below follows the same pattern: any status other than
                // FT_OK closes the device and abandons the exchange, so later settings are never
                // applied to a half-configured port.
                if (res != FTDI.FT_STATUS.FT_OK)
                {
                    myFtdiDevice.Close();
                    return;
                }

                // Set the Data characteristics - Data bits, Stop bits and Parity
                res = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8,
                    FTDI.FT_STOP_BITS.FT_STOP_BITS_1,
                    FTDI.FT_PARITY.FT_PARITY_NONE);
                if (res != FTDI.FT_STATUS.FT_OK)
                {
                    myFtdiDevice.Close();
                    return;
                }

                // Set flow control - set RTS/CTS flow control
                res = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_RTS_CTS,
                    0x11, 0x13);
                if (res != FTDI.FT_STATUS.FT_OK)
                {
                    myFtdiDevice.Close();
                    return;
                }

                // Set read timeout to 5 seconds
                res = myFtdiDevice.SetTimeouts(5000, 0);
                if (res != FTDI.FT_STATUS.FT_OK)
                {
                    myFtdiDevice.Close();
                    return;
                }

                // Write to the device
                // Note that the Write method is overloaded, so can write string or byte array data
                string textData = ":S090N010C00;";
                UInt32 numBytesWritten = 0;
                // The command string is 13 characters long, and that length doubles as the minimum
                // reply size the poll below waits for.
                res = myFtdiDevice.Write(textData, textData.Length, ref numBytesWritten);
                if (res != FTDI.FT_STATUS.FT_OK)
                {
                    myFtdiDevice.Close();
                    return;
                }

                // Check the amount of data available to read
                // In this case we know how much data we are expecting, 
                // so wait until we have received it all
                UInt32 bytesToRead = 0;
                // Polls every 10 ms until at least the command length is waiting. A status
                // error, or no full answer within the 5 s read timeout, stops the wait.
                int pollStart = Environment.TickCount;
                do
                {
                    res = myFtdiDevice.GetRxBytesAvailable(ref bytesToRead);
                    if (res != FTDI.FT_STATUS.FT_OK)
                    {
                        myFtdiDevice.Close();
                        return;
                    }

                    // The 10 ms pause keeps the poll from spinning; with the 5000 ms limit below,
                    // this comes to roughly 500 polls at most.
                    System.Threading.Thread.Sleep(10);
                } while (bytesToRead < textData.Length && Environment.TickCount - pollStart < 5000);

                // Reached when the 5 s window ran out with fewer than 13 bytes queued; the partial
                // data is left unread and the device is closed.
                if (bytesToRead < textData.Length)
                {
                    myFtdiDevice.Close();
                    return;
                }

                // Now that we have the amount of data we want available, read it
                string readData;
                UInt32 numBytesRead = 0;
                // Reads every byte counted as available, which can be more than the 13 that were
                // awaited.
                res = myFtdiDevice.Read(out readData, bytesToRead, ref numBytesRead);
                if (res != FTDI.FT_STATUS.FT_OK)
                {
                    myFtdiDevice.Close();
                    return;
                }

                // Close our device
                res = myFtdiDevice.Close();
        }

        /// <summary>
        /// Loops until DataReceivingStopping becomes true. It sleeps 2 s on every pass, even while
        /// connected, so that after USBError clears ToolConnectOK the next pass reconnects on its
        /// own. UI work goes through panelControl.BeginInvoke, so the loop is meant to run off the
        /// UI thread; a ThreadAbortException ends it without an error.
        /// </summary>
        public void findVELLABEXTool()
        {
            try
            {
                while (DataReceivingStopping == false)
                {
                    if (ToolConnectOK == false)
                    {
                        // ConnectTool fills DeviceSn through its out parameter, and the status
                        // label shows that serial number after a successful setup.
                        ToolConnectOK = datatranceiver.ConnectTool(DeviceDescription, out DeviceSn);

                        if (ToolConnectOK == true)
                        {

                            // If setup fails, the device is closed and the flag is cleared, so the
                            // attempt repeats about 2 s later.
                            if (datatranceiver.SetupTool() == true)
                            {
                                // BeginInvoke queues the block on the UI thread and returns at
                                // once. ToolConnectOK is already true, so the loop does not start
                                // a second connection while the block runs, unless the block
                                // itself clears the flag.
                                panelControl.BeginInvoke((Action)(() =>
                                {
                                    // Clearing the flag when settings or torque level cannot be
                                    // read makes the background loop call ConnectTool again on a
                                    // later pass.
                                    if (GetToolSettings() == false)
                                    {
                                        ToolConnectOK = false;
                                        return;
                                    }
                                                                        
                                    if (GetToolTorqueLevel() == false)
                                    {
                                        ToolConnectOK = false;
                                        return;
                                    }
                                    
                                    SetxyPointAnnotationAirWaterRealtime();
                                    toolStripStatusLabelConnection.Text = "Connected to " + DeviceDescription + " ( SN: " + DeviceSn + " )";
                                    toolStripStatusLabelConnection.ForeColor = Color.Green;
                                    // Re-applies the speed chosen in the radio buttons to the
                                    // newly connected tool.
                                    if (radioButtonSpeed1.Checked == true)
                                    {
                                        buttonLowSpeed_Click();
                                    }
                                    else

                                    {
                                        buttonHighSpeed_Click();
                                    }
                                    // The torque level is read a second time after the speed
                                    // command; unlike the first read, its result is not checked.
                                    GetToolTorqueLevel();

                                }));
                            }
                            else
                            {
                                
                                datatranceiver.CloseUSBDevice();
                                ToolConnectOK = false;
                            }
                        }

                    }
                    // Sets the pace of the loop, both for reconnect attempts and for noticing
                    // DataReceivingStopping.
                    Thread.Sleep(2000);
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Handler for a transceiver error. Clearing ToolConnectOK makes findVELLABEXTool attempt a
        /// reconnect, and BeginInvoke keeps the label update on the UI thread whatever thread
        /// raises the event.
        /// </summary>
        private void USBError(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            ToolConnectOK = false;
           
            panelControl.BeginInvoke((Action)(() =>
            {
                toolStripStatusLabelConnection.Text = "No tool connected!";
                toolStripStatusLabelConnection.ForeColor = Color.Red;
            }));
        }

        #endregion

        #region Send Commands
        //Send command using data transceiver
        private System.Boolean SendCommand(Byte[] cmdData, out UInt32 dataBytesSent)
        {
            // The out parameter must be assigned before returning, so callers always receive 0
            // here rather than a real byte count.
            dataBytesSent = 0;

            return datatranceiver.SendCommand(cmdData);
        }

        #endregion


        #region Button Click Events

        /// <summary>
        /// Sends the status command and waits up to 2000 ms for HandleReponseStatusDiagnosis to
        /// raise ReadWriteRTCOK. The wait loop neither sleeps nor pumps messages, so it only ends
        /// early if the handler runs on a thread other than the UI thread.
        /// </summary>
        private void buttonStatusDiagnosis_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK == true)
            {
                UInt32 numBytesWritten;

                string szCommand1 = ":S090N010C00;";

                Byte[] cmdData = System.Text.Encoding.ASCII.GetBytes(szCommand1);

                // Cleared before sending so that a true left over from an earlier reply is not
                // taken as this reply. Any handler that sets the same flag inside the window also
                // ends the wait.
                ReadWriteRTCOK = false;

                if (SendCommand(cmdData, out numBytesWritten))
                {
                    //wait for response
                    int startTime = Environment.TickCount;
                    int timeOut = 0;

                    do
                    {

                        // Elapsed time is a plain int difference of TickCount values, which still
                        // gives the right interval when TickCount wraps, because the subtraction
                        // is unchecked by default.
                        timeOut = Environment.TickCount - startTime;

                    } while (timeOut < 2000 && ReadWriteRTCOK == false);

                    if (ReadWriteRTCOK == true)
                    {
                        //Process the response

                        System.Windows.Forms.MessageBox.Show("ReponseStatusDiagnosis:" + ReponseStatusDiagnosis);
                    }
                    else
                    {
                        // Only a missing reply is reported; if SendCommand itself returns false,
                        // nothing is shown.
                        System.Windows.Forms.MessageBox.Show("Failed to get response for Status Diagnosis");
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No tool connected!");
            }
        }

        /// <summary>
        /// Decodes the frame with Encoding.Default, the system ANSI code page, and stores the text
        /// before raising the flag. A caller polling the flag therefore finds the new text already
        /// in place.
        /// </summary>
        private void HandleReponseStatusDiagnosis(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseStatusDiagnosis = reponse;
            ReadWriteRTCOK = true;
        }
        /// <summary>
        /// Same store-then-signal order as the status handler; the waiting sender reads
        /// ReponseNewJob once ReadWriteRTCOK turns true.
        /// </summary>
        private void HandleReponseNewJob(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseNewJob = reponse;
            ReadWriteRTCOK = true;
        }
        private void HandleReponseMemoryErase(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseMemoryErase = reponse;
            ReadWriteRTCOK = true;
        }
        private void HandleReponseWriteRTC(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseWriteRTC = reponse;
            ReadWriteRTCOK = true;
        }
        private void HandleReponseStartStop(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseStartStop = reponse;
            ReadWriteRTCOK = true;
        }
        /// <summary>
        /// Uses its own flag, ReadWriteToolModeOK, so a wait for the tool mode is not ended by
        /// replies that set ReadWriteRTCOK.
        /// </summary>
        private void HandleReponseGetToolMode(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseGetToolMode = reponse;
            ReadWriteToolModeOK = true;
        }
        /// <summary>
        /// Stores a debug reply, decodes temperature, rpm and torque from it, and appends a
        /// time-stamped sample to RecordQueue.
        /// </summary>
        private void HandleReponseGetDebugInfo(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);

            ReadWriteDebugOK = true;

            ReponseGetDebugInfo = reponse;

          {
                // Takes the 16 characters from position 4 onward; a reply shorter than 20
                // characters makes Substring throw before any sample is queued.
                byte[] debugData = StringToByteArray(ReponseGetDebugInfo.Substring(4, 16));

                //Calculate temerature
                int temp = debugData[1] - 50;

                // Rpm is big-endian across bytes 3 and 4: for example, 0x05 and 0xDC give
                // 5*256+220 = 1500. The temperature on the line above is byte 1 minus 50, so 75
                // gives 25.
                int rpm = debugData[3] * 256 + debugData[4];

                // The bytes are passed in the order 6 then 5. On a little-endian machine this
                // makes byte 5 the high byte of a signed value, so 0xFF followed by 0x38 gives
                // -200.
                Int16 torque = BitConverter.ToInt16(new Byte[]{debugData[6],debugData[5]},0);

                double[] record = new double[4];
                // The timestamp is stored as a double through DataConverter, the same conversion
                // buttonSync_Click reverses back to DateTime.
                double dt = (double)DataConverter.Convert(DateTime.Now, typeof(double));
                record[0] = dt;
                record[1] = (double)rpm;
                record[2] = (double)torque;
                record[3] = (double)temp;

                // Locks the queue object so that other code locking the same object never sees it
                // in the middle of an enqueue.
                lock (RecordQueue)
                {
                    RecordQueue.Enqueue(record);
                }

                // Each call adds one sample and then drops the oldest once there are more than
                // 300, so the queue settles at 300. For example, 301 samples become 300 again.
                if (RecordQueue.Count > 300)
                {
                    lock (RecordQueue)
                    {
                        RecordQueue.Dequeue();

                    }
                }
        }
        }

        /// <summary>
        /// Places the realtime graph's air and water reference markers at the stored torque levels,
        /// with the x position at the current axis minimum and a 5000 by 2 shape. A level of
        /// exactly 0 hides its marker instead of drawing it.
        /// </summary>
        private void SetxyPointAnnotationAirWaterRealtime()
        {


            if (torquelevelair != 0)
            {
                xyPointAnnotationAir.XPosition = xAxisR1.Range.Minimum;
                xyPointAnnotationAir.YPosition = torquelevelair;
                xyPointAnnotationAir.ShapeSize =new Size(5000, 2);
                xyPointAnnotationAir.Visible = true;

            }
            else
            {
                xyPointAnnotationAir.Visible = false;
            }

            if (torquelevelwater != 0)
            {
                xyPointAnnotationWater.XPosition = xAxisR1.Range.Minimum;
                xyPointAnnotationWater.YPosition = torquelevelwater;
                xyPointAnnotationWater.ShapeSize =new Size(5000, 2);
                xyPointAnnotationWater.Visible = true;

            }
            else
            {
                xyPointAnnotationWater.Visible = false;
            }
        }

        /// <summary>
        /// Same marker logic as the realtime version, but for the file graph: it uses xAxisM1 and
        /// the levels loaded with a file.
        /// </summary>
        private void SetxyPointAnnotationAirWaterFile()
        {


            if (torquelevelairfile != 0)
            {
                xyPointAnnotationAirFile.XPosition = xAxisM1.Range.Minimum;
                xyPointAnnotationAirFile.YPosition = torquelevelairfile;
                xyPointAnnotationAirFile.ShapeSize = new Size(5000, 2);
                xyPointAnnotationAirFile.Visible = true;

            }
            else
            {
                xyPointAnnotationAirFile.Visible = false;
            }

            if (torquelevelwaterfile != 0)
            {
                xyPointAnnotationWaterFile.XPosition = xAxisM1.Range.Minimum;
                xyPointAnnotationWaterFile.YPosition = torquelevelwaterfile;
                xyPointAnnotationWaterFile.ShapeSize = new Size(5000, 2);
                xyPointAnnotationWaterFile.Visible = true;

            }
            else
            {
                xyPointAnnotationWaterFile.Visible = false;
            }
        }

        /// <summary>
        /// Store-then-signal like the other handlers, sharing the ReadWriteRTCOK flag.
        /// </summary>
        private void HandleReponseWriteSerialNumber(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseWriteSerialNumber = reponse;
            ReadWriteRTCOK = true;
        }

        /// <summary>
        /// Calibration replies raise ReadWriteCaliOK, a flag of their own, and store the text in
        /// ReponseCalibration.
        /// </summary>
        private void HandleReponseCalibration(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReadWriteCaliOK = true;
            ReponseCalibration = reponse;
        }

        /// <summary>
        /// Shares ReadWriteRTCOK with most other command replies.
        /// </summary>
        private void HandleReponseStartStopMonitoring(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReadWriteRTCOK = true;
            ReponseStartStopMonitoring = reponse;
        }

        private void HandleReponseTorqueCalibrating(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReadWriteRTCOK = true;
            ReponseTorqueCalibrating = reponse;
        }

        private void HandleReponseTempCalibrating(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReadWriteRTCOK = true;
            ReponseTempCalibrating = reponse;
        }

        /// <summary>
        /// The RTC reply text stays in ReponseReadRTC for whichever caller waited on
        /// ReadWriteRTCOK.
        /// </summary>
        private void HandleReponseReadRTC(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseReadRTC = reponse;
            ReadWriteRTCOK = true;
        }

        private void HandleReponseCycleConfiguration(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseCycleConfiguration = reponse;
            ReadWriteRTCOK = true;
        }

        private void HandleReponseSpinCommand(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseSpinCommand = reponse;
            ReadWriteRTCOK = true;
        }

        /// <summary>
        /// RetrieveJobOK is shared by GetJobCount and GetJobList, because both read their answer
        /// from ReponseRetrieveJob.
        /// </summary>
        private void HandleReponseRetrieveJob(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseRetrieveJob = reponse;
            RetrieveJobOK = true;
        }

        private void buttonJobList_Click(object sender, EventArgs e)
        {
            LoadJobList();
        }

        /// <summary>
        /// Fills the job grid from GetJobList and records the number of jobs in CurrentJobCount. If
        /// the count request fails, the list is empty, so the grid is emptied and the label reports
        /// that no job was found.
        /// </summary>
        private void LoadJobList()
        {
            if (ToolConnectOK == true)
            {
                List<string> joblist = GetJobList();

                dataGridViewJobList.RowCount = joblist.Count;

                for (int i = 0; i < joblist.Count; i++)
                {
                    // The first column holds 1-based numbers with at least two digits: i=0 shows
                    // "01" and i=99 shows "100".
                    dataGridViewJobList.Rows[i].Cells[0].Value = (i + 1).ToString("D2");
                    dataGridViewJobList.Rows[i].Cells[1].Value = joblist[i];

                }

                if (joblist.Count > 0)
                {
                    labelJobCount.Text = "Totally " + joblist.Count.ToString() + " jobs";
                    labelJobCount.ForeColor = Color.Black;

                }
                else
                {
                    labelJobCount.Text = "No job found !";
                    labelJobCount.ForeColor = Color.Red;
                }

                CurrentJobCount = joblist.Count;

            }
        }

        /// <summary>
        /// Asks for the job count, then requests each job by index and waits up to 2 s for each
        /// reply. DoEvents before and after each request lets the window repaint during what is
        /// otherwise a blocking loop.
        /// </summary>
        List<string> GetJobList()
        {
            List<string> joblist = new List<string>();

            if (ToolConnectOK == true)
            {
                System.Windows.Forms.Application.DoEvents();

                int numjobs = GetJobCount();

                // A count of -1 means the count request got no reply or could not be sent, so an
                // empty list comes back.
                if (numjobs < 0)
                {
                    System.Windows.Forms.MessageBox.Show("Failed to get job count. Please check the connection of the tool");
                    return joblist;

                }

                for (int i = 0; i < numjobs; i++)
                {
                    UInt32 numBytesWritten;

                    string szCommand1 = ":S090N100C02";
                    // The index goes out as two hex bytes, low byte first. For example, i=300
                    // appends "2C" (300 % 256 = 44) and then "01" (300 / 256 = 1).
                    szCommand1 += (i % 256).ToString("X2");
                    szCommand1 += (i / 256).ToString("X2");
                    szCommand1 += ";";

                    Byte[] cmdData = System.Text.Encoding.ASCII.GetBytes(szCommand1);

                    // Cleared for every job so that each wait only ends on a reply that arrives
                    // after its own send.
                    RetrieveJobOK = false;

                    if (SendCommand(cmdData, out numBytesWritten))
                    {
                        //wait for response
                        int startTime = Environment.TickCount;
                        int timeOut = 0;

                        do
                        {

                            timeOut = Environment.TickCount - startTime;

                        } while (timeOut < 2000 && RetrieveJobOK == false);

                        // The entry is reply characters 10-15 and 16-19 joined by an underscore; a
                        // reply shorter than 20 characters throws here.
                        if (RetrieveJobOK == true)
                        {
                            //Process the response

                            //join=5054000009030027 DDMMYYMM
                            joblist.Add(ReponseRetrieveJob.Substring(10, 6) + "_" + ReponseRetrieveJob.Substring(16, 4));

                        }
                        else
                        {
                            // A missing reply is reported and the loop moves on, so the list can
                            // hold fewer entries than numjobs, and later grid numbers then shift
                            // up.
                            System.Windows.Forms.MessageBox.Show("Failed to get response for RetrieveJob");
                        }
                    }

                    System.Windows.Forms.Application.DoEvents();

                }

                return joblist;

            }
            else
            {
                return joblist;
            }
        }

        /// <summary>
        /// Returns -1 when no tool is connected, the send fails, or no reply comes within 2 s.
        /// Otherwise it decodes the count from reply characters 8-11 as two hex bytes, low byte
        /// first: "03" followed by "01" gives 1*256+3 = 259.
        /// </summary>
        int GetJobCount()
        {
            int jobCount = -1;

            if (ToolConnectOK == true)
            {
                UInt32 numBytesWritten;

                //The command S090N100C01 is to request the job count
                string szCommand1 = ":S090N100C01;";

                Byte[] cmdData = System.Text.Encoding.ASCII.GetBytes(szCommand1);

                // Shares RetrieveJobOK with the per-job requests in GetJobList, which is why these
                // two must not run at the same time.
                RetrieveJobOK = false;

                if (SendCommand(cmdData, out numBytesWritten))
                {


                    //wait for response
                    int startTime = Environment.TickCount;
                    int timeOut = 0;

                    do
                    {

                        timeOut = Environment.TickCount - startTime;

                    } while (timeOut < 2000 && RetrieveJobOK == false);

                    if (RetrieveJobOK == true)
                    {
                        //Process the response

                        jobCount = Convert.ToByte(ReponseRetrieveJob.Substring(10, 2), 16) * 256 + Convert.ToByte(ReponseRetrieveJob.Substring(8, 2), 16);
                        System.Windows.Forms.Application.DoEvents();

                    }
                }


            }

            return jobCount;
        }


        #endregion

        #region DataGridView Events

        private void dataGridViewDataSpinner_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }


        #endregion

        /// <summary>
        /// Adds every memory-map frame to ReponseRetrieveJobData without raising a flag; completion
        /// is signalled only by HandleReponseEndMemoryMapRetrieval.
        /// </summary>
        private void HandleReponseMemoryMapRetrieval(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseRetrieveJobData.Add(reponse);
        }

        /// <summary>
        /// The end frame is added to the list too, and only then is RetrieveJobDataOK raised, so a
        /// waiter sees the complete list.
        /// </summary>
        private void HandleReponseEndMemoryMapRetrieval(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseRetrieveJobData.Add(reponse);
            for (int i = 0; i < ReponseRetrieveJobData.Count; i++)
            {
            }
            RetrieveJobDataOK = true;

        }

        /// <summary>
        /// Collects job-data frames and keeps downloadlasttimestamp up to date as the frames
        /// arrive.
        /// </summary>
        private void HandleReponseRetrieveJobData(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseRetrieveJobDataOnly.Add(reponse);

            // This is the index of the frame just added; index 0 is excluded below, so the
            // timestamp is refreshed at frames 80, 160, 240 and so on.
            int numofurn = ReponseRetrieveJobDataOnly.Count - 1;

            if (numofurn % 80 == 0 && numofurn != 0)
            {
                string ts = ReponseRetrieveJobDataOnly[numofurn].Substring(4);
                // Builds the timestamp from the twelve characters after position 4. The first pair
                // follows a literal "20", then dashes, a space and colons are put between the
                // later pairs.
                downloadlasttimestamp = "20" + ts.Substring(0, 2) + "-" + ts.Substring(2, 2) + "-" + ts.Substring(4, 2) + " " + ts.Substring(6, 2) + ":" + ts.Substring(8, 2) + ":" + ts.Substring(10, 2);
            }
        }

        /// <summary>
        /// The final frame joins the same list before RetrieveJobDataOK is raised, so the list is
        /// complete when the waiter resumes.
        /// </summary>
        private void HandleReponseEndRetrieveJobData(object theDataTranceiver, DataFrameEventArgs dataFrameInfo)
        {
            byte cmdcode = dataFrameInfo.cmdCode;
            string reponse = System.Text.Encoding.Default.GetString(dataFrameInfo.dataFrame);
            ReponseRetrieveJobDataOnly.Add(reponse);

            RetrieveJobDataOK = true;
        }

        /// <summary>
        /// Supplies cell text on demand for the job-data grid. Row indices past the end of
        /// DataRecordArrayToolDataFile leave e.Value unset.
        /// </summary>
        private void dataGridViewJobData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord Tablerecord = null;
            if (e.RowIndex < DataRecordArrayToolDataFile.Count)
            {
                Tablerecord = (DataRecord)(DataRecordArrayToolDataFile[e.RowIndex]);

                switch (e.ColumnIndex)
                {
                    case 0:
                        // The record number is padded to eight digits, so 42 shows as "00000042".
                        e.Value = Tablerecord.recordnumber.ToString("D8");
                        break;
                    case 1:
                        e.Value = Tablerecord.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        break;
                    default:
                        // Columns from 2 onward map to valuelist[column - 2] with two decimals, so
                        // 3.14159 shows as "3.14"; a value equal to -999.250 is shown as an empty
                        // cell.
                        if (Tablerecord.valuelist[e.ColumnIndex - 2] != -999.250)
                            e.Value = Tablerecord.valuelist[e.ColumnIndex - 2].ToString("F2");
                        else
                            e.Value = "";
                        break;

                }

            }
        }

        #region menu operations

        #region synchiorization

        /// <summary>
        /// Binary search that assumes the list is sorted by ascending datetime. It returns -1 when
        /// the list is empty or dt is before the first record, and the last index when dt is after
        /// the last record. Otherwise it returns the index of a record equal to dt, or the latest
        /// one before it. For example, with times 10, 20, 30 and dt=25, the result is 1, and dt=30
        /// gives 2.
        /// </summary>
        private int getDepthIndexByTime(DateTime dt, List<DataRecord> DataRecordArrayDepthValid)
        {
            if (DataRecordArrayDepthValid.Count == 0)
            {
                return -1;
            }

            int val, i = 0, j = DataRecordArrayDepthValid.Count - 1;


            if (DataRecordArrayDepthValid[i].datetime > dt)
            {
                return -1;
            }
            else if (DataRecordArrayDepthValid[j].datetime < dt)
            {
                return j;
            }

            // Invariant: list[i] <= dt <= list[j]. The loop narrows the range until i and j are
            // adjacent.
            while (j - i > 1)
            {
                // Writing the midpoint as (j - i) / 2 + i keeps the sum of the two indices out of
                // the computation.
                val = (j - i) / 2 + i;

                if (DataRecordArrayDepthValid[val].datetime < dt)
                {
                    i = val;
                }
                else
                {
                    j = val;
                }
            }




            // With i and j adjacent, an exact match at j wins; otherwise i is the latest record
            // before dt. A one-element list equal to dt returns 0.
            return DataRecordArrayDepthValid[j].datetime == dt ? j : i;
        }

        /// <summary>
        /// Needs both sync points selected, where -1 means unset. The data-file times are shifted
        /// by depth time minus data time: a data point at 10:00:05 against a depth point at
        /// 10:00:00 gives -5 s, moving every file record 5 s earlier.
        /// </summary>
        private void buttonSync_Click(object sender, EventArgs e)
        {
            if (synctimedata == -1 || synctimedepth == -1)
            {
                MessageBox.Show("Please select Synchronizing Points first");
                return;
            }

            double ts = ((DateTime)DataConverter.Convert(synctimedepth, typeof(DateTime))
                        - (DateTime)DataConverter.Convert(synctimedata, typeof(DateTime))).TotalSeconds;

            // syncseconds adds up every shift applied, so several syncs in a row build up to the
            // total offset.
            syncseconds += ts;

            SyncData(ts);

            DisplayData(5, true);

            xyPointAnnotationSyncData.Visible = false;
            xyPointAnnotationSyncDepth.Visible = false;
            // Sync points, selection bounds and their markers are all reset, so the next sync or
            // selection starts from scratch against the shifted times.
            synctimedata = -1;
            synctimedepth = -1;

            selectionstarttime = -1;
            selectionendtime = -1;
            selectionstartindex = -1;
            selectionendindex = -1;
            selectionstartdepth = -1;
            selectionenddepth = -1;

            xyPointAnnotationStart.Visible = false;
            xyPointAnnotationEnd.Visible = false;

        }
        /// <summary>
        /// Adds ts seconds to every file record and then calls MergeData on the shifted times. With
        /// no records it does nothing, including leaving the sync points as they are.
        /// </summary>
        private void SyncData(double ts)
        {
            if (DataRecordArrayToolDataFile.Count > 0)
            {
                //add seconds difference
                for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)
                {
                    DataRecordArrayToolDataFile[i].datetime = DataRecordArrayToolDataFile[i].datetime.AddSeconds(ts);
                }

                MergeData();

                xyPointAnnotationSyncData.Visible = false;
                xyPointAnnotationSyncDepth.Visible = false;
                synctimedata = -1;
                synctimedepth = -1;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Every grid row is parsed into a CycleConfiguration before anything is sent, so bad input
        /// aborts with the tool untouched. After that, the tool is stopped and memory is optionally
        /// erased on a worker thread behind a modal progress dialog. A new job is then created, the
        /// clock is written, the cycles and options are sent, and running mode is entered; any
        /// failing step stops the rest.
        /// </summary>
        private void buttonApplyConfigurationChange_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK == false)
            {
                System.Windows.Forms.MessageBox.Show("No tool connected!");
                return;
            }

            List<CycleConfiguration> newcyclelist = new List<CycleConfiguration>();
            for (int i = 0; i < dataGridViewCycleConfiguration.Rows.Count; i++)
            {
                try
                {



                    CycleConfiguration cycle = default(CycleConfiguration);

                    // "Forward", "Backward" and "Alternating" map to 0x00, 0x01 and 0x02, and any
                    // other text maps to 0x03. A null cell throws and is reported by the catch
                    // below as an invalid row.
                    if (dataGridViewCycleConfiguration.Rows[i].Cells[1].Value.ToString() == "Forward")
                        cycle.direction = 0x00;
                    else if (dataGridViewCycleConfiguration.Rows[i].Cells[1].Value.ToString() == "Backward")
                        cycle.direction = 0x01;
                    else if (dataGridViewCycleConfiguration.Rows[i].Cells[1].Value.ToString() == "Alternating")
                        cycle.direction = 0x02;
                    else
                        cycle.direction = 0x03;


                    // Only "Low" gives 0x00; any other text selects 0x01.
                    if (dataGridViewCycleConfiguration.Rows[i].Cells[2].Value.ToString() == "Low")
                        cycle.speed = 0x00;
                    else
                        cycle.speed = 0x01;

                    string[] ts = dataGridViewCycleConfiguration.Rows[i].Cells[3].Value.ToString().Split(new char[] { ':' });

                    if (ts.Length != 3)
                    {
                        System.Windows.Forms.MessageBox.Show("The input at row #" + (i + 1).ToString() + " has invalid Duration value. Please check.");

                        return;
                    }

                    // Duration is hh:mm:ss in seconds, so "01:30:15" gives 3600+1800+15 = 5415.
                    // Fields that are not numbers make int.Parse throw, which the catch reports.
                    cycle.duration = int.Parse(ts[0]) * 3600 + int.Parse(ts[1]) * 60 + int.Parse(ts[2]);

                    ts = dataGridViewCycleConfiguration.Rows[i].Cells[4].Value.ToString().Split(new char[] { ':' });

                    if (ts.Length != 3)
                    {
                        System.Windows.Forms.MessageBox.Show("The input at row #" + (i + 1).ToString() + " has invalid alternative Cycle Interval value. Please check.");

                        return;
                    }

                    cycle.alternativecycleinterval = int.Parse(ts[0]) * 3600 + int.Parse(ts[1]) * 60 + int.Parse(ts[2]);

                    // The sampling rate is scaled by 10 and truncated: "2.5" gives 25 and "0.15"
                    // gives 1. float.Parse follows the current culture's decimal separator.
                    cycle.samplingrate = (int)(float.Parse(dataGridViewCycleConfiguration.Rows[i].Cells[5].Value.ToString()) * 10);

                    newcyclelist.Add(cycle);

                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("The input at row #" + (i + 1).ToString() + " has invalid value. Please check.");
                    return;
                }
            }

            // Accepted start years are 2000 through 2063.
            if (dateTimePickerStartTime.Value.Year >= 2064 ||
                dateTimePickerStartTime.Value.Year < 2000)
            {

                System.Windows.Forms.MessageBox.Show("The start time has to be between the year of 2000 and 2064");
                return;
            }

            //Stop monitoring mode
            StopMomintoring();

            //Stop toll spin
            StopSpinning();

            // startprogram is three-state: 0 while pending, 1 once the job may be created and
            // started, and -1 on failure.
            startprogram = 0;

            CurrentJobCount = GetJobCount();

            {
                //Ask user if he wants to erase memory first
                DialogResult drEraseMemory = MessageBox.Show("Do you want to erase all data files in the tool before Start?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                // Cancel returns after monitoring and spinning have already been stopped, so the
                // tool stays stopped.
                if (drEraseMemory == DialogResult.Cancel)
                {
                    return;
                }
                else if (drEraseMemory == DialogResult.Yes)
                {
                    UInt32 numBytesWritten;

                    //The command S090N1DOC01 is to erase memory
                    string szCommand1 = ":S090N1D0C01;";

                    Byte[] cmdData = System.Text.Encoding.ASCII.GetBytes(szCommand1);

                    // Cleared before the erase command so the 3 s wait only ends on a reply that
                    // arrives after the send.
                    ReadWriteRTCOK = false;

                    if (SendCommand(cmdData, out numBytesWritten))
                    {


                        //wait for response
                        int startTime = Environment.TickCount;
                        int timeOut = 0;

                        do
                        {


                            timeOut = Environment.TickCount - startTime;


                        } while (timeOut < 3000 && ReadWriteRTCOK == false);

                        if (ReadWriteRTCOK == true)
                        {


                            // The dialog is shown modally after the worker starts, and the worker
                            // closes it when erasing ends, which lets ShowDialog return.
                            ProgressDialog dlProgress = new ProgressDialog();
                            dlProgress.Text = "Erasing memory...";
                            dlProgress.UpdateLabel("Erasing job data. Please wait...");

                            Thread tMemAccess = new Thread(delegate()
                                {
                                    RetrieveJobDataCancelled = false;

                                    int n = 0;
                                    // Polls CheckEraseMemoryProgress about every 2 s while it
                                    // returns 0 and the tool stays connected.
                                    while (ToolConnectOK && CheckEraseMemoryProgress() == 0)
                                    {
                                        do
                                        {
                                            timeOut = Environment.TickCount - startTime;

                                        } while (timeOut < 3000 && RetrieveJobDataCancelled == false);

                                        System.Windows.Forms.Application.DoEvents();

                                        // The bar cycles instead of measuring progress: 3, 6, …
                                        // 99, then (99+3) % 100 = 2.
                                        n = (n + 3) % 100;

                                        dlProgress.UpdateProgress(n);

                                        Thread.Sleep(2000);//wait for 2 seconds




                                    }

                                    startprogram = 1;

                                    dlProgress.UpdateLabel("Finished");
                                    dlProgress.UpdateProgress(100);

                                    // On the worker thread InvokeRequired is true, so Close is
                                    // marshalled to the UI thread, where it ends the modal
                                    // ShowDialog.
                                    if (dlProgress.InvokeRequired)
                                    {
                                        dlProgress.BeginInvoke((Action)(() =>
                                            {
                                                dlProgress.Close();
                                            }));
                                    }
                                    else
                                    {
                                        dlProgress.Close();
                                    }

                                });


                            // The thread has to start before ShowDialog, because ShowDialog blocks
                            // until the dialog is closed.
                            tMemAccess.Start();
                            dlProgress.StartPosition = FormStartPosition.CenterParent;
                            dlProgress.ShowDialog();


                        }
                        else
                        {
                            // Setting -1 and returning means no job is created after a failed
                            // erase request.
                            startprogram = -1;
                            System.Windows.Forms.MessageBox.Show("Failed to get response for the tool");
                            return;
                        }
                    }
                    else
                    {
                        startprogram = -1;
                        System.Windows.Forms.MessageBox.Show("Failed to get response for the tool");
                        return;
                    }
                }
                else
                {
                    // Choosing No skips the erase and allows the job to start right away.
                    startprogram = 1;
                }
                CreateNewJob();

                //Get current job count
                CurrentJobCount = GetJobCount();
                int startTime1 = Environment.TickCount;
                int timeOut1 = 0;
                // Waits in 500 ms steps for up to 1,200,000 ms (20 minutes) until startprogram is
                // 1. The check comes after the sleep, so even a value already at 1 costs one 500
                // ms pause.
                do
                {
                    timeOut1 = Environment.TickCount - startTime1;
                    Thread.Sleep(500);
                } while (timeOut1 < 1200000 && startprogram != 1);

                // After the wait, -1 returns without a message, and a value still at 0 is reported
                // as a timeout.
                if (startprogram == -1)
                {
                    return;
                }
                else if (startprogram == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Sending command timed out!");
                    return;
                }

                // ReadRTC runs only after a successful WriteRTC; the cycles are sent either way.
                if (WriteRTC() == true)
                {
                    ReadRTC();
                }

                //Send cycle configurations
                for (int i = 0; i < newcyclelist.Count; i++)
                {
                    // Cycles are sent in grid order with their row index. The first failure stops
                    // the method, so options are not sent and running mode is not entered.
                    if (SendCycleConfiguration(newcyclelist[i], i) == false)
                    {
                        return;
                    }
                }


                //Send cycle configuration option: Start time and repeat time
                if (SendCycleOptions(dateTimePickerStartTime.Value, comboBoxCycleRepeat.SelectedIndex) == false)
                {
                    // A failure here also returns before running mode, and the local cycle list is
                    // left unchanged.
                    return;
                }

                //Update Cycle Configuration Display
                GetCycleConfiguration();

                //Enter into Running Mode
                
                EnterRunningMode();

                //Update Tool Mode Display
                GetToolMode();

                //Save cycle configuration to local variable
                cyclelist.Clear();
                // cyclelist is replaced only after every step above has succeeded, so a failed
                // apply keeps the previous local configuration.
                cyclelist.AddRange(newcyclelist);
            }
        }


    }
}
