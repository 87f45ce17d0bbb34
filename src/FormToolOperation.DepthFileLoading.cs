/*
 * Drives a connected tool through short ASCII commands and loads drilling depth files into
 * DataRecordArrayDepth. Every tool request clears a response flag, sends its command with
 * SendCommand, then spins on Environment.TickCount until that flag turns true (it is set outside
 * these methods) or a timeout passes. Replies that carry data are read from fixed character
 * positions and pushed into labels and button states. GetToolMode is the shared UI refresher,
 * called after mode changes and when the first data tab is selected. Two loaders read different
 * depth file layouts, each adding a running average of the penetration rate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Resources;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using FTD2XX_NET;

using NationalInstruments.UI;

using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {
        /// <summary>
        /// Asks the tool for its mode and calibration state, updates the mode text, buttons and
        /// calibration labels, and returns CurrentToolMode. Every exit path returns that field, so
        /// after a failure the caller gets the last known mode, not an error value.
        /// </summary>
        private int GetToolMode()
        {
            // :S090N440C000000000000;
            if (ToolConnectOK)
            {
                uint BytesWritten = 0;
                DateTime currenttime = DateTime.Now;
                string str = ":S090N440C000000000000;";
                byte[] TxBuffer = Encoding.ASCII.GetBytes(str);
                // Clearing the flag and the stored reply before sending means the wait below can
                // only end on a reply that arrives after this command.
                ReadWriteToolModeOK = false;
                ReponseGetToolMode = "";
                if (SendCommand(TxBuffer, out BytesWritten) == true)
                {
                    // Busy-wait of up to 3000 ms. The calling thread keeps spinning without
                    // sleeping until the flag becomes true.
                    int clicktime = Environment.TickCount;
                    int elapsedtime = 0;
                    do
                    {
                        elapsedtime = Environment.TickCount - clicktime;
                    } while (elapsedtime < 3000 && ReadWriteToolModeOK == false);
                    if (ReadWriteToolModeOK == true)
                    {
                        // Characters 8–9 give the mode, 10–11 temperature calibration, 12–13
                        // torque curve, 14–15 torque field and 16–17 monitoring, so at least 18
                        // characters are required. A mode code of 3 or more marks some other
                        // reply, such as the torque level reply, and the fields are not
                        // overwritten. Example: if characters 8–17 read "0103030300", the tool is
                        // in mode 1, all three calibrations read 3, and monitoring is 0.
                        if (ReponseGetToolMode.Length >= 18 && Int32.Parse(ReponseGetToolMode.Substring(8, 2)) < 3)
                        {
                            CurrentToolMode = Int32.Parse(ReponseGetToolMode.Substring(8, 2));
                            TemperatureCalibrated = Int32.Parse(ReponseGetToolMode.Substring(10, 2));
                            TorqueCurveCalibrated = Int32.Parse(ReponseGetToolMode.Substring(12, 2));
                            TorqueFieldLevelCalibrated = Int32.Parse(ReponseGetToolMode.Substring(14, 2));
                            IsMonitoring = Int32.Parse(ReponseGetToolMode.Substring(16, 2));
                        }
                        // This block runs even when the reply was rejected above. The buttons are
                        // then set from the previously stored CurrentToolMode. Any mode other than
                        // 0 or 1 is shown as calibrating.
                        if (CurrentToolMode == 0)
                        {
                            textBoxMode.Text = "Configuration Mode";
                            buttonStopRunning.Enabled = false;
                            buttonStartTempCalib.Enabled = true;
                            buttonStopTempCalib.Enabled = false;
                            buttonApplyConfigurationChange.Enabled = true;
                        }
                        else if (CurrentToolMode == 1)
                        {
                            textBoxMode.Text = "Running Mode";
                            buttonStopRunning.Enabled = true;
                            buttonStartTempCalib.Enabled = false;
                            buttonStopTempCalib.Enabled = false;
                            buttonApplyConfigurationChange.Enabled = false;
                        }
                        else
                        {
                            textBoxMode.Text = "Calibratinng Mode";
                            buttonStopRunning.Enabled = false;
                            buttonStartTempCalib.Enabled = false;
                            buttonStopTempCalib.Enabled = true;
                            buttonApplyConfigurationChange.Enabled = true;
                        }
                        // When monitoring is not active, only the start button is enabled. The
                        // stop button keeps whatever state it had before.
                        if (IsMonitoring == 1)
                        {
                            buttonStartMonitoring.Enabled = false;
                            buttonStopMonitoring.Enabled = true;
                        }
                        else
                        {
                            buttonStartMonitoring.Enabled = true;
                        }

                        // Each calibration field is read as 0 = none, 1 and 2 = one speed still
                        // missing, 3 = done (black text). A value outside 0–3 leaves the label
                        // untouched.
                        switch (TemperatureCalibrated)
                        {
                            case 0:
                                labelTempCalib.Text = "Temperature NOT Calibratedd";
                                labelTempCalib.ForeColor = Color.Red;
                                break;
                            case 1:
                                labelTempCalib.Text = "Temperature at High Speed NOT Calibrated";
                                labelTempCalib.ForeColor = Color.Red;
                                break;
                            case 2:
                                labelTempCalib.Text = "Temperature at Low Speed NOT Calibrated";
                                labelTempCalib.ForeColor = Color.Red;
                                break;
                            case 3:
                                labelTempCalib.Text = "Temperature Calibrated";
                                labelTempCalib.ForeColor = Color.Black;
                                break;
                        }
                        switch (TorqueCurveCalibrated)
                        {
                            case 0:
                                labelTorqueCurveCalib.Text = "Torque Curve NOT Calibrated";
                                labelTorqueCurveCalib.ForeColor = Color.Red;
                                break;
                            case 1:
                                labelTorqueCurveCalib.Text = "Torque Curve in High Speed NOT Calibrated";
                                labelTorqueCurveCalib.ForeColor = Color.Red;
                                break;
                            case 2:
                                labelTorqueCurveCalib.Text = "Torque Curve in Low Speed NOT Calibrated";
                                labelTorqueCurveCalib.ForeColor = Color.Red;
                                break;
                            case 3:
                                labelTorqueCurveCalib.Text = "Torque Curve Calibrated";
                                labelTorqueCurveCalib.ForeColor = Color.Black;
                                break;
                        }
                        switch (TorqueFieldLevelCalibrated)
                        {
                            case 0:
                                labelTorqueFieldCalib.Text = "Torque Field NOT Calibrated";
                                labelTorqueFieldCalib.ForeColor = Color.Red;
                                break;
                            case 1:
                                labelTorqueFieldCalib.Text = "Torque Field in High Speed NOT Calibrated";
                                labelTorqueFieldCalib.ForeColor = Color.Red;
                                break;
                            case 2:
                                labelTorqueFieldCalib.Text = "Torque Field in Low Speed NOT Calibrated";
                                labelTorqueFieldCalib.ForeColor = Color.Red;
                                break;
                            case 3:
                                labelTorqueFieldCalib.Text = "Torque Field Calibrated";
                                labelTorqueFieldCalib.ForeColor = Color.Black;
                                break;
                        }
                    }
                    else
                    {
                        // A timeout only logs a timestamped line through AddCommandMessage and
                        // shows no dialog, unlike the send and connection failures below.
                        AddCommandMessage("Failed to get response from the tool" + ":GetToolMode " + System.DateTime.Now.ToString("HH.mm.ss.fff"), 1);
                        return CurrentToolMode;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command");
                    return CurrentToolMode;
                }
            }
            else
            {
                MessageBox.Show("No tool connected");
                return CurrentToolMode;
            }
            return CurrentToolMode;
        }
        /// <summary>
        /// Reads the air and water torque levels into torquelevelair and torquelevelwater and shows
        /// them. It returns false on timeout, send failure or no connection. It also returns true
        /// when a reply arrived but did not match, in which case nothing is updated.
        /// </summary>
        private bool GetToolTorqueLevel()
        {
            // :S090N440C010000000000;
            if (ToolConnectOK)
            {
                uint BytesWritten = 0;
                DateTime currenttime = DateTime.Now;
                string str = ":S090N440C010000000000;";
                byte[] TxBuffer = Encoding.ASCII.GetBytes(str);
                ReadWriteToolModeOK = false;
                ReponseGetToolMode = "";
                if (SendCommand(TxBuffer, out BytesWritten) == true)
                {
                    int clicktime = Environment.TickCount;
                    int elapsedtime = 0;
                    do
                    {
                        elapsedtime = Environment.TickCount - clicktime;
                    } while (elapsedtime < 500 && ReadWriteToolModeOK == false);
                    if (ReadWriteToolModeOK == true)
                    {
                        // This method shares ReadWriteToolModeOK and ReponseGetToolMode with
                        // GetToolMode. A torque level reply is recognised by code 3 at characters
                        // 8–9, the code that GetToolMode rejects.
                        if (ReponseGetToolMode.Length >= 18 && Int32.Parse(ReponseGetToolMode.Substring(8, 2)) == 3)
                        {
                            // Characters 10–17 go through StringToByteArray, and the first four
                            // resulting bytes form two big-endian 16-bit values. Example: bytes
                            // 0x01, 0x2C give 1*256 + 44 = 300 for air.
                            byte[] torquelevelarray = StringToByteArray(ReponseGetToolMode.Substring(10, 8));
                            torquelevelair = (int)torquelevelarray[0] * 256 + (int)torquelevelarray[1];
                            torquelevelwater = (int)torquelevelarray[2] * 256 + (int)torquelevelarray[3];
                            labelTorqueLevelAir.Text = torquelevelair.ToString();
                            labelTorqueLevelWater.Text = torquelevelwater.ToString();
                        }
                    }
                    else
                    {
                        AddCommandMessage("Failed to get response from the tool" + ": GetToolTorqueLevel", 1);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No tool connected");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads the tool serial number into DeviceSn. On success DeviceSn holds characters 10–19
        /// of the reply. If the reply is shorter than 20 characters, DeviceSn stays empty and the
        /// method still returns true.
        /// </summary>
        private bool GetToolSerialNumber()
        {
            if (ToolConnectOK)
            {
                uint BytesWritten = 0;
                DateTime currenttime = DateTime.Now;
                string str = ":S090N0A0C020000000000;";
                byte[] TxBuffer = Encoding.ASCII.GetBytes(str);
                // The serial read uses ReadWriteRTCOK and ReponseWriteSerialNumber, the same flag
                // and reply slot used by the serial write and the mode-change commands.
                ReadWriteRTCOK = false;
                ReponseWriteSerialNumber = "";
                DeviceSn = "";
                if (SendCommand(TxBuffer, out BytesWritten) == true)
                {
                    int clicktime = Environment.TickCount;
                    int elapsedtime = 0;
                    do
                    {
                        elapsedtime = Environment.TickCount - clicktime;
                    } while (elapsedtime < 3000 && ReadWriteRTCOK == false);
                    if (ReadWriteRTCOK == true)
                    {
                        if (ReponseWriteSerialNumber.Length >= 20)
                        {
                            DeviceSn = ReponseWriteSerialNumber.Substring(10, 10);
                        }
                        // An all-F serial is replaced with a fixed default value before it is
                        // stored.
                        if (DeviceSn == "FFFFFFFFFF")
                        {
                            DeviceSn = "0000000001";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to get response from the tool");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No tool connected");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Refreshes tab contents on selection. Tab 0 loads the cycle configuration once (until
        /// isCycleConfigurationReady is set) and then re-reads the tool mode. Tab 3 redraws display
        /// set 6.
        /// </summary>
        private void tabControlData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlData.SelectedIndex == 0)
            {
                if(isCycleConfigurationReady == false && ToolConnectOK)
                {
                    GetCycleConfiguration();
                }
            }
            if (tabControlData.SelectedIndex == 3)
            {
                DisplayData(6, true);            
            }
            if (tabControlData.SelectedIndex == 0)
            {
                if (ToolConnectOK)
                {
                    GetToolMode();
                }
            }
        }
        /// <summary>
        /// Sends the same mode command as ExitWorkingMode but reports failures. GetToolMode is
        /// called on every path so the buttons reflect the tool's real state. With no tool
        /// connected, it shows its own "No tool connected" message as well.
        /// </summary>
        private void buttonStopRunning_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK)
            {
                uint BytesWritten = 0;
                DateTime currenttime = DateTime.Now;
                string str = ":S090N250C03;";
                byte[] TxBuffer = Encoding.ASCII.GetBytes(str);
                ReadWriteRTCOK = false;
                if (SendCommand(TxBuffer, out BytesWritten) == true)
                {
                    int clicktime = Environment.TickCount;
                    int elapsedtime = 0;
                    do
                    {
                        elapsedtime = Environment.TickCount - clicktime;
                    } while (elapsedtime < 3000 && ReadWriteRTCOK == false);
                    if (ReadWriteRTCOK == false)
                    {
                        MessageBox.Show("Failed to get response from the tool");
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command");
                }
            }
            else
            {
                MessageBox.Show("No tool connected");
            }
            GetToolMode();
        }
        /// <summary>
        /// Silent version of the stop command. It waits up to 3000 ms for ReadWriteRTCOK but shows
        /// no message and does not refresh the UI.
        /// </summary>
        private void ExitWorkingMode()
        {
            if (ToolConnectOK)
            {
                uint BytesWritten = 0;
                DateTime currenttime = DateTime.Now;
                string str = ":S090N250C03;";
                byte[] TxBuffer = Encoding.ASCII.GetBytes(str);
                ReadWriteRTCOK = false;
                if (SendCommand(TxBuffer, out BytesWritten) == true)
                {
                    int clicktime = Environment.TickCount;
                    int elapsedtime = 0;
                    do
                    {
                        elapsedtime = Environment.TickCount - clicktime;
                    } while (elapsedtime < 3000 && ReadWriteRTCOK == false);
                }
            }
        }
        /// <summary>
        /// Puts the tool into running mode. It returns false, after a message, on no connection,
        /// send failure or timeout. On success it refreshes the UI through GetToolMode before
        /// returning true.
        /// </summary>
        private bool EnterRunningMode()
        {
            if (ToolConnectOK)
            {
                uint BytesWritten = 0;
                DateTime currenttime = DateTime.Now;
                string str = ":S090N250C01;";
                byte[] TxBuffer = Encoding.ASCII.GetBytes(str);
                ReadWriteRTCOK = false;
                if (SendCommand(TxBuffer, out BytesWritten) == true)
                {
                    int clicktime = Environment.TickCount;
                    int elapsedtime = 0;
                    do
                    {
                        elapsedtime = Environment.TickCount - clicktime;
                    } while (elapsedtime < 3000 && ReadWriteRTCOK == false);
                    if (ReadWriteRTCOK == false)
                    {
                        MessageBox.Show("Failed to get response from the tool");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No tool connected");
                return false;
            }
            GetToolMode();
            return true;
        }

        private void buttonStartRunning_Click(object sender, EventArgs e)
        {
            EnterRunningMode();
        }

        /// <summary>
        /// Sends the debug query and waits up to 3000 ms for ReadWriteDebugOK. The debug box is
        /// cleared before sending, so any text that appears in it belongs to this request.
        /// </summary>
        private void buttonDebug_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK)
            {
                uint BytesWritten = 0;
                DateTime currenttime = DateTime.Now;
                string str = ":S090N660C;";
                byte[] TxBuffer = Encoding.ASCII.GetBytes(str);
                ReadWriteDebugOK = false;
                ReponseGetToolMode = "";
                richTextBoxDebug.Clear();
                if (SendCommand(TxBuffer, out BytesWritten) == true)
                {
                    int clicktime = Environment.TickCount;
                    int elapsedtime = 0;
                    do
                    {
                        elapsedtime = Environment.TickCount - clicktime;
                    } while (elapsedtime < 3000 && ReadWriteDebugOK == false);
                    if (ReadWriteDebugOK == false)
                    {
                        MessageBox.Show("Failed to get response from the tool");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command");
                    return;
                }
            }
            else
            {
                MessageBox.Show("No tool connected");
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes DataRecordArrayToolData to a fixed-width text file: a header block, then one row
        /// per record with elapsed hours and the first four values from valuelist. An empty list is
        /// refused before the dialog opens.
        /// </summary>
        private void buttonSaveToFile_Click(object sender, EventArgs e)
        {
            if (DataRecordArrayToolData.Count == 0)
            {
                MessageBox.Show("No data found");
                return;
            }
            saveFileDialogData.CheckFileExists = false;
            saveFileDialogData.CheckPathExists = false;
            // The dialog's own overwrite prompt is turned off. The replacement prompt below
            // defaults to No, so pressing Enter cancels the save.
            saveFileDialogData.OverwritePrompt = false;
            saveFileDialogData.FileName ="Spinner_" + DeviceSn + "_"+CurrentJobName + ".REC";
            if (saveFileDialogData.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string openFileName = saveFileDialogData.FileName;
                    if (System.IO.File.Exists(openFileName))
                    {
                        if (MessageBox.Show("Destination files already exist. Do you want to continue?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    Cursor = Cursors.WaitCursor;
                    // All elapsed times are measured from the first record's timestamp, which is
                    // also written as the header time stamp.
                    DateTime st = DataRecordArrayToolData[0].datetime;
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(openFileName))
                    {
                        file.WriteLine("       Time stamp:  "+st.ToString("yyyy-MM-dd HH:mm:ss"));
                        file.WriteLine("  Tool Serial No.:  "+DeviceSn);
                        file.WriteLine("      Calibration:  ");
                        file.WriteLine("       Data Units:  hours, ,RPM,degC,V");
                        file.WriteLine("    Atm. Pressure:");
                        file.WriteLine("");
                        file.WriteLine(@" Elapsed Time    TORQUEINDEX SPEED       TEMPERATURE VOLTAGE");
                        file.WriteLine("");
                        for (int i=0; i<DataRecordArrayToolData.Count;i++)
                        {
                            // Each row is right-aligned in columns of 10 and 12 characters.
                            // Example: a record 90 minutes after the first gives 1.50000 in the
                            // first column. A record whose valuelist has fewer than four entries
                            // throws, and the catch below reports the failure.
                            file.WriteLine("{0,10:0.00000}{1,12:0.000}{2,12:0.000}{3,12:0.000}{4,12:0.000}", (DataRecordArrayToolData[i].datetime - st).TotalHours, DataRecordArrayToolData[i].valuelist[0]
                                , DataRecordArrayToolData[i].valuelist[1], DataRecordArrayToolData[i].valuelist[2], DataRecordArrayToolData[i].valuelist[3]);
                        }
                    }
                    // If writing throws, the catch below resets the wait cursor.
                    Cursor = Cursors.Default;
                }
                catch (Exception)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Failed to export the data to SmartView file. Please try again");
                    return;
                }
            }
        }

        /// <summary>
        /// Opens FormSerialNumber with the current serial and, on OK, writes the new serial to the
        /// tool. DeviceSn and the status bar change only after the tool acknowledges within 3000
        /// ms.
        /// </summary>
        private void buttonWriteSerialNumber_Click(object sender, EventArgs e)
        {
            FormSerialNumber f = new FormSerialNumber(DeviceSn);
            f.StartPosition = FormStartPosition.CenterParent;

            if (f.ShowDialog() == DialogResult.OK)
            {
                if (ToolConnectOK)
                {
                    // WriteFTDIDescription runs before the serial command is sent, so it takes
                    // effect even if the tool later fails to answer.
                    WriteFTDIDescription();
                    uint BytesWritten = 0;
                    DateTime currenttime = DateTime.Now;
                    // The write uses sub-command 01 with the new serial appended.
                    // GetToolSerialNumber reads it back with sub-command 02.
                    string str = ":S090N0A0C01"+f.serialnumber+";";
                    byte[] TxBuffer = Encoding.ASCII.GetBytes(str);
                    ReadWriteRTCOK = false;
                    ReponseWriteSerialNumber = "";
                    if (SendCommand(TxBuffer, out BytesWritten) == true)
                    {
                        int clicktime = Environment.TickCount;
                        int elapsedtime = 0;
                        do
                        {
                            elapsedtime = Environment.TickCount - clicktime;
                        } while (elapsedtime < 3000 && ReadWriteRTCOK == false);
                        if (ReadWriteRTCOK == true)
                        {
                            DeviceSn = f.serialnumber;
                            toolStripStatusLabelConnection.Text = "Connected to " + DeviceDescription + " ( SN: "+DeviceSn+" )";
                        }
                        else
                        {
                            MessageBox.Show("Failed to get response from the tool");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to send command");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("No tool connected");
                    return;
                }
            }
        }

        private void labelPlot_Click(object sender, EventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick a depth file, starting in the current project folder if it exists and
        /// otherwise in ProjectFolder. The file is loaded with the averaging window from
        /// textBoxROPA, then displayed. On success depthfilestring is set and dataversion is
        /// incremented.
        /// </summary>
        private void buttonOpenDepthFile_Click(object sender, EventArgs e)
        {
            string projdir = ProjectFolder + CurrentProjectName;
            if (Directory.Exists(projdir) == true)
            {
                openFileDialogDepthFile.Reset();
                openFileDialogDepthFile.Filter = "VELLABEX Depth Files(*.dtr)|*.dtr";
                openFileDialogDepthFile.InitialDirectory = projdir;
            }
            else
            {
                openFileDialogDepthFile.Reset();
                openFileDialogDepthFile.Filter = "VELLABEX Depth Files(*.dtr)|*.dtr";
                openFileDialogDepthFile.InitialDirectory = ProjectFolder;
            }
            if (openFileDialogDepthFile.ShowDialog() == DialogResult.OK)
            {
                // Changing to tab 0 can raise tabControlData_SelectedIndexChanged, which may query
                // the tool before the file is read.
                tabControlData.SelectedIndex = 0;
                // Falls back to a 1-unit depth window when the text box does not hold a number.
                double ropstep = 1;
                try
                {
                    ropstep = Double.Parse(textBoxROPA.Text);
                }
                catch (Exception ex)
                {
                }
                dataGridViewDataDepth.Rows.Clear();
                // The loader returns false only when an exception occurs. A file rejected by its
                // format checks still returns true, so DisplayData runs with whatever records were
                // added before the rejection.
                if (LoadDataFromVELLABEXDepthFile(openFileDialogDepthFile.FileName, ropstep, true) == false)
                {
                    MessageBox.Show("Failed to load the depth file");
                    return;
                }
                DisplayData(3, true);
                depthfilestring = openFileDialogDepthFile.FileName;
                dataversion++;
            }
        }
        private bool LoadDataFromVELLABEXDepthFile(string filename,double ropstep,bool todisplay)
        {
            int count = 0;
            try
            {
                DateTime datestart = new DateTime();
                DataRecordArrayDepth.Clear();
                string[] lines = System.IO.File.ReadAllLines(filename);
                // Fewer than 10 lines leaves the list cleared and empty.
                if (lines.Length < 10)
                {
                    MessageBox.Show("It is not a correct VELLABEX Depth data file. Please check");
                    return true;
                }
                else
                {
                    if (!lines[7].Contains("Time") || !lines[7].Contains("Depth") || !lines[7].Contains("Speed"))
                    {
                        MessageBox.Show(("It is not a correct VELLABEX Depth data file. Please check"));
                        return true;
                    }
                    //read units
                    string[] separators1 = { "(" };
                    // Splitting on "(" puts each unit after an opening parenthesis. Elements 1–3
                    // are copied, with ")" removed, into depthunitsfromfile[0..2]. If there are
                    // fewer than four pieces, the previous units are kept.
                    string[] unitsarray = lines[8].Split(separators1, StringSplitOptions.RemoveEmptyEntries);
                    if (unitsarray.Length >= 4)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            depthunitsfromfile[i] = unitsarray[i + 1].Replace(")", "");
                        }
                    }
                    //read date of file
                    char[] separators = { ':' };
                    string[] dateandtime = lines[0].Split(separators);
                    if (dateandtime.Length != 2)
                    {
                        MessageBox.Show(("It is not a correct VELLABEX Depth data file. Please check"));
                        return true;
                    }
                    string[] dateparts = dateandtime[1].Split('.');
                    int jday = Int32.Parse(dateparts[0]);
                    int ms = Int32.Parse(dateparts[1]);
                    // The millisecond count is split into hours, minutes and whole seconds; the
                    // leftover milliseconds are dropped. Example: 45296000 ms gives 12 h, 2096000
                    // ms remaining → 34 min, 56000 ms remaining → 56 s, i.e. 12:34:56.
                    int hour = ms / 3600000;
                    int minute = (ms % 3600000) / 60000;
                    int sec = (ms % 3600000) % 60000 / 1000;
                    // Day number jday counts from 1 January of year 1, so jday = 1 is 0001-01-01.
                    // Year, month and day are all taken from that same computed date.
                    DateTime dtnew = new DateTime(1, 1, 1);
                    dtnew = dtnew.AddDays(jday - 1);
                    int year = dtnew.Year;
                    dtnew = new DateTime(1, 1, 1);
                    dtnew = dtnew.AddDays(jday - 1);
                    int month = dtnew.Month;
                    dtnew= new DateTime(1, 1, 1);
                    dtnew = dtnew.AddDays(jday - 1);
                    int day = dtnew.Day;
                    datestart = new DateTime(year, month, day, hour, minute, sec);

                    // This local is never changed, so a zero rate always gets mode 2. The modes
                    // end up as 2 for zero or positive rates and 1 for negative rates.
                    int drillingmode = 2;
                    for (int i = 10; i < lines.Length; i++)
                    {
                        // Each data row needs at least three fields: hours since the start date,
                        // depth, and rate. A short row stops loading but keeps the rows already
                        // added.
                        dateandtime = lines[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (dateandtime.Length < 3)
                        {
                            MessageBox.Show("It is not a correct VELLABEX Depth data file. Please check");
                            return true;
                        }
                        DataRecord dr = new DataRecord();
                        DateTime dtc = datestart.AddHours(double.Parse(dateandtime[0]));
                        dr.datetime = dtc;
                        double depth = float.Parse(dateandtime[1]);
                        // The file's rate is divided by 60 before being stored. Example: row "1.5
                        // 120.3 30" gives a time 1.5 h after the start, depth 120.3 and rop 0.5.
                        double rop = double.Parse(dateandtime[2]) / 60;
                        dr.depth = depth;
                        dr.rop = rop;
                        if (rop == 0)
                        {
                            dr.drillingmode = drillingmode;
                        }
                        else if (rop > 0)
                        {
                            dr.drillingmode = 2;
                        }
                        else
                        {
                            dr.drillingmode = 1;
                        }
                        dr.sourceid = 8;
                        double sum_of_rop = rop;
                        int count1 = 1;
                        // Builds the averaged rate by walking back from the newest stored record.
                        // Records count while they are valid, within ropstep of the current depth,
                        // and fewer than 100 values have been collected; the first record that
                        // fails stops the walk. Example with ropstep 1: a current depth of 100.0
                        // with rop 0.5, after records at 99.5 (0.3), 99.2 (0.4) and 98.8, stops at
                        // 98.8 and gives ropa = 1.2 / 3 = 0.4.
                        for (int j = DataRecordArrayDepth.Count - 1; j >= 0; j--)
                        {
                            if (Math.Abs(depth - DataRecordArrayDepth[j].depth) < ropstep && count1 < 100 && DataRecordArrayDepth[j].valid == true)
                            {
                                sum_of_rop += DataRecordArrayDepth[j].rop;
                                count1++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        dr.ropa = sum_of_rop / count1;
                        // For this format, valuelist holds the raw rate and then the average.
                        dr.valuelist = new List<double>();
                        dr.valuelist.Add(rop);
                        dr.valuelist.Add(dr.ropa);
                        dr.visible = true;
                        dr.recordnumber = count++;
                        DataRecordArrayDepth.Add(dr);
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to read depth file"+": "+e.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads a comma-separated depth file with 12 fields per line. A line with a different
        /// field count rejects the file but returns true. A field that fails to parse shows a
        /// message and returns false.
        /// </summary>
        private bool LoadDataFromDepthFile(string filename, double ropstep, bool todisplay)
        {
            int count = 0;
            try
            {
                // Resets both depth indexes so no earlier selection points into the reloaded list.
                depth1idxdepth = -1;
                depth2idxdepth = -1;
                DataRecordArrayDepth.Clear();
                string[] lines = System.IO.File.ReadAllLines(filename);
                double lastdepth=-1;
                int lastmode=-1;
                foreach (string line in lines)
                {
                    DataRecord dr = new DataRecord();
                    // Expected fields: 1 date, 2 time, 3 depth, 4 board rate, 5 speed, 6 weight on
                    // bit, 7 torque, 8 hook load, 9 pump pressure, 10 an integer that is parsed
                    // but not stored, 11 drilling mode. Field 0 is not read.
                    string[] words = line.Split(',');
                    if (words.Length != 12)
                    {
                        MessageBox.Show("It is not a correct depth data file. Please check");
                        return true;
                    }
                    try
                    {
                        // Date and time must match yyyy-MM-dd HH:mm:ss exactly in the invariant
                        // culture, or the inner catch aborts the whole load.
                        DateTime dt = DateTime.ParseExact(words[1] + " " + words[2], "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                        double depth = float.Parse(words[3]);
                        double boardrop = float.Parse(words[4]);
                        double speed = float.Parse(words[5]);
                        double wob = float.Parse(words[6]);
                        double torque = float.Parse(words[7]);
                        double hookload = float.Parse(words[8]);
                        double ppressure = float.Parse(words[9]);
                        int wildcard2 = Int32.Parse(words[10]);
                        int drillingmode = Int32.Parse(words[11]);
                        dr.datetime = dt;
                        dr.depth = depth;
                        dr.rop = boardrop;
                        dr.sourceid = 3;
                        // Same backward averaging as the other loader. It only sees records
                        // already added, so lines skipped as duplicates do not take part.
                        double sum_of_rop = boardrop;
                        int count1 = 1;
                        for (int j = DataRecordArrayDepth.Count-1; j >=0; j--)
                        {
                            if (Math.Abs(depth-DataRecordArrayDepth[j].depth)<ropstep && count1<100 && DataRecordArrayDepth[j].valid == true)
                            {
                                sum_of_rop += DataRecordArrayDepth[j].rop;
                                count1++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        dr.ropa = sum_of_rop/count1;
                        dr.drillingmode = drillingmode;
                        dr.valuelist = new List<double>();
                        dr.valuelist.Add(speed);
                        dr.valuelist.Add(wob);
                        dr.valuelist.Add(torque);
                        dr.valuelist.Add(hookload);
                        dr.valuelist.Add(ppressure);
                        // A line repeating the previous line's depth and drilling mode is dropped.
                        // It gets no record number and is not added. Both last values are still
                        // updated, so a run of identical lines keeps only its first.
                        if (dr.depth == lastdepth)
                        {
                            if (dr.drillingmode == lastmode)
                            {
                                dr.valid = false;
                                dr.visible = false;
                                lastdepth = dr.depth;
                                lastmode = dr.drillingmode;
                                continue;
                            }
                        }
                        lastdepth = dr.depth;
                        lastmode = dr.drillingmode;
                        dr.recordnumber = count++;
                        DataRecordArrayDepth.Add(dr);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Failed to read depth file"+": "+e.Message);
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to read depth file"+": "+e.Message);
                return false;
            }
            // The filter runs only after every line has loaded. It adjusts the valid and visible
            // flags of the records just added before they are displayed.
            ProcessDrillingDataRecordArray(DataRecordArrayDepth);
            if (todisplay)
            {
                DisplayData(3, true);
            }
            return true;
        }
        /// <summary>
        /// Marks out-of-order depths in runs of the same drilling mode. The records are ordered by
        /// datetime into a new list, so the caller's list order is unchanged. Flags are written on
        /// the elements taken from that new list. The up and down lists collect accepted records
        /// but are always cleared again, so the flags are the only lasting effect.
        /// </summary>
        private void ProcessDrillingDataRecordArray(List<DataRecord> DataRecordArray)
        {
            DataRecordArray = DataRecordArray.OrderBy(x => x.datetime).ToList();
            List<DataRecord> uplist = new List<DataRecord>();
            List<DataRecord> uplist1 = new List<DataRecord>();
            double upmax = 0;
            bool foundup = false;

            List<DataRecord> downlist = new List<DataRecord>();
            double downmin = 0;
            bool founddown = false;
            for (int i = 0; i < DataRecordArray.Count; i++)
            {
                DataRecord dr = DataRecordArray[i];
                // Records already invalid are skipped. They still count as the previous record in
                // the run checks below, because those look at index i - 1 in sorted order.
                if (dr.valid == false)
                {
                    continue;
                }
                switch (dr.drillingmode)
                {
                    // Mode 0 ends any open run and makes the record visible without changing its
                    // valid flag.
                    case 0://stop
                        if (foundup == true)
                        {
                            uplist.Clear();
                            foundup = false;
                        }
                        if (founddown == true)
                        {
                            downlist.Clear();
                            founddown = false;
                        }
                        dr.visible = true;
                        continue;
                    case 1://pull up
                        if (founddown==true)
                        {
                            downlist.Clear();
                            founddown = false;
                        }
                        // A pull-up run starts at the first record or after a record of another
                        // mode. Its first depth becomes upmax and its flags are left as they are.
                        if (i == 0 || DataRecordArray[i - 1].drillingmode !=1)
                        {
                            uplist.Add(dr);
                            double depth = dr.depth;
                            upmax = dr.depth;
                            foundup = true;
                            continue;
                        }
                        // Within a pull-up run, depths must not increase. A record deeper than the
                        // last accepted one is hidden and invalidated. Example: 500, 498, 499, 495
                        // rejects 499 and accepts 495, which becomes the new upmax.
                        if (dr.depth > upmax)
                        {
                            dr.visible = false;
                            dr.valid = false;
                        }
                        else
                        {
                            uplist.Add(dr);
                            dr.visible = true;
                            dr.valid = true;
                            upmax = dr.depth;
                            foundup = true;
                        }
                        continue;
                    case 2://going down
                        if (foundup == true)
                        {
                            uplist.Clear();
                            foundup = false;
                        }
                        // The going-down run starts the same way, with its first depth as downmin.
                        if (i==0 || DataRecordArray[i - 1].drillingmode != 2)
                        {
                            downlist.Add(dr);
                            double depth = dr.depth;
                            downmin = dr.depth;
                            founddown = true;
                            continue;
                        }
                        // Within a going-down run, depths must not decrease. Example: 100, 102,
                        // 101, 103 rejects 101 and accepts 103.
                        if (dr.depth < downmin)
                        {
                            dr.visible = false;
                            dr.valid = false;
                        }
                        else
                        {
                            downlist.Add(dr);
                            downmin = dr.depth;
                            dr.visible = true;
                            dr.valid = true;
                            founddown = true;
                        }
                        continue;
                    // Mode 3 ends any open run and marks the record invalid but leaves its
                    // visibility alone.
                    case 3:
                        if (foundup == true)
                        {
                            uplist.Clear();
                            foundup = false;
                        }
                        if (founddown == true)
                        {
                            downlist.Clear();
                            founddown = false;
                        }
                        dr.valid = false;
                        continue;
                    // Any other mode value leaves the record untouched and does not end an open
                    // run.
                    default:
                        continue;
                }
            }
            // Clears runs still open after the last record, leaving only the flags set above.
            if (foundup == true)
            {
                uplist.Clear();
                foundup = false;
            }
            if (founddown == true)
            {
                downlist.Clear();
                founddown = false;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            StopSpinning();
        }

        /// <summary>
        /// Shuts down on close. The realtime timer, monitoring and spinning are stopped and the
        /// receive loops are told to stop before the datatranceiver handlers are removed. Removing
        /// with a new delegate works because delegates compare equal when they have the same target
        /// and method.
        /// </summary>
        private void FormToolOperation_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerRealtimeData.Enabled = false;
            StopMomintoring();
            StopSpinning();
            DataReceivingStopping = true;
            datatranceiver.DataReceivingStopping = true;
            datatranceiver.StatusDiagnosis -= new DataTranceiver.StatusDiagnosisHandler(HandleReponseStatusDiagnosis);
            datatranceiver.NewJob -= new DataTranceiver.NewJobHandler(HandleReponseNewJob);
            datatranceiver.MemoryErase -= new DataTranceiver.MemoryEraseHandler(HandleReponseMemoryErase);
            datatranceiver.WriteRTC -= new DataTranceiver.WriteRTCHandler(HandleReponseWriteRTC);
            datatranceiver.ReadRTC -= new DataTranceiver.ReadRTCHandler(HandleReponseReadRTC);
            datatranceiver.StartStopMonitoring -= new DataTranceiver.StartStopMonitoringHandler(HandleReponseStartStopMonitoring);
            datatranceiver.TempCalibrating -= new DataTranceiver.TempCalibratingHandler(HandleReponseTempCalibrating);
            datatranceiver.TorqueCalibrating -= new DataTranceiver.TorqueCalibratingHandler(HandleReponseTorqueCalibrating);
            datatranceiver.Calibration -= new DataTranceiver.CalibrationHandler(HandleReponseCalibration);
            datatranceiver.CycleConfiguration -= new DataTranceiver.CycleConfigurationHandler(HandleReponseCycleConfiguration);
            datatranceiver.StartStop -= new DataTranceiver.StartStopHandler(HandleReponseStartStop);
            datatranceiver.GetToolMode -= new DataTranceiver.GetToolModeHandler(HandleReponseGetToolMode);
            datatranceiver.GetDebugInfo -= new DataTranceiver.GetDebugInfoHandler(HandleReponseGetDebugInfo);
            datatranceiver.WriteSerialNumber -= new DataTranceiver.WriteSerialNumberHandler(HandleReponseWriteSerialNumber);
            datatranceiver.SpinCommand -= new DataTranceiver.SpinCommandHandler(HandleReponseSpinCommand);
            datatranceiver.RetrieveJob -= new DataTranceiver.RetrieveJobHandler(HandleReponseRetrieveJob);
            datatranceiver.RetrieveJobData -= new DataTranceiver.RetrieveJobDataHandler(HandleReponseRetrieveJobData);
            datatranceiver.EndRetrieveJobData -= new DataTranceiver.EndRetrieveJobDataHandler(HandleReponseEndRetrieveJobData);
            datatranceiver.MemoryMapRetrieval -= new DataTranceiver.MemoryMapRetrievalHandler(HandleReponseMemoryMapRetrieval);
            datatranceiver.EndMemoryMapRetrieval -= new DataTranceiver.EndMemoryMapRetrievalHandler(HandleReponseEndMemoryMapRetrieval);
            datatranceiver.USBError -= new DataTranceiver.USBErrorHandler(USBError);
        }

        private void buttonClearPlot_Click(object sender, EventArgs e)
        {
            scatterGraphRealtime.Plots[0].ClearData();
            scatterGraphRealtime.Plots[1].ClearData();
            // Restores the default axis ranges after clearing both realtime plots.
            xAxisR1.Range = new NationalInstruments.UI.Range(0, 3600);
            yAxisR1.Range = new NationalInstruments.UI.Range(0, 30);
            yAxisR2.Range = new NationalInstruments.UI.Range(270, 290);
            yAxisR3.Range = new NationalInstruments.UI.Range(0, 50);
        }

        /// <summary>
        /// Double-clicking undoes any zoom or pan on the realtime graph.
        /// </summary>
        private void scatterGraphRealtime_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            scatterGraphRealtime.ResetZoomPan();
        }

        private void buttonNow_Click(object sender, EventArgs e)
        {
            dateTimePickerStartTime.Value = DateTime.Now;
        }

        /// <summary>
        /// An edit in column 0 or 4 is committed as soon as the cell becomes dirty. The grid's
        /// value-changed handling then runs immediately, rather than when focus leaves the cell.
        /// </summary>
        private void dataGridViewDataDepth_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewDataDepth.CurrentCellAddress.X == 0 || dataGridViewDataDepth.CurrentCellAddress.X == 4)
            {
                if (dataGridViewDataDepth.IsCurrentCellDirty)
                {
                    dataGridViewDataDepth.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void buttonVisible_Click(object sender, EventArgs e)
        {

        }

        private void buttonHidden_Click(object sender, EventArgs e)
        {

        }

        private void buttonValidDepth_Click(object sender, EventArgs e)
        {

        }

        private void buttonHideAll_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same immediate commit for columns 0 and 4 of the job data grid.
        /// </summary>
        private void dataGridViewJobData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewJobData.CurrentCellAddress.X == 0 || dataGridViewJobData.CurrentCellAddress.X==4)
            {
                if (dataGridViewJobData.IsCurrentCellDirty)
                {
                    dataGridViewJobData.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

    }
}
