/*
 * Handles the calibration and monitoring controls of the tool form. It edits the temperature and
 * torque calibration grids, packs their rows into ASCII command frames, and sends start, stop,
 * reset and air/water calibration commands to a connected tool. Each exchange with the tool here
 * follows one pattern: clear a shared acknowledgement flag (ReadWriteRTCOK, or ReadWriteCaliOK in
 * SendCalibration), call SendCommand, then spin on Environment.TickCount until the flag turns true
 * or a timeout passes. Sending a table calls StartEndCalibrationRecord with 0, then
 * SendCalibrationRecord once per row in ascending order of the first value, then
 * StartEndCalibrationRecord with 2, and finally GetToolMode. speedInCali is shared state, set from
 * radioButtonLow just before those calls and appended to each frame.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {
        private void dataGridViewJobData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Handles clicks in the job grid. Column 0 picks up to two rows whose record numbers
        /// (Cells[1]) go to textBoxDataRecord1 and textBoxDataRecord2. Column 4 toggles the visible
        /// flag of the matching entry in DataRecordArrayToolData. depth1idxjob and depth2idxjob
        /// hold the chosen row indexes, with -1 meaning none, and whenever both are set
        /// depth1idxjob is the smaller one.
        /// </summary>
        private void dataGridViewJobData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1 and are ignored, since they have no row to index.
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == 0)         // for setting the output depth to the DataRecord
            {
                // The check box value read here is the one from before this click takes effect, so
                // false is treated as the row being checked now and true as it being unchecked.
                if (!(bool)dataGridViewJobData.Rows[e.RowIndex].Cells[0].Value)
                {
                    // A new check fills the free slot while keeping depth1idxjob below
                    // depth2idxjob. Example: with depth1idxjob -1 and depth2idxjob 5, checking row
                    // 8 moves 5 into depth1idxjob and sets depth2idxjob to 8, while checking row 2
                    // sets depth1idxjob to 2. Checking a row equal to the index already held
                    // changes nothing.
                    if (depth1idxjob == -1 && depth2idxjob == -1)
                        depth1idxjob = e.RowIndex;
                    else if (depth1idxjob == -1)
                    {
                        if (e.RowIndex < depth2idxjob)
                            depth1idxjob = e.RowIndex;
                        else if (e.RowIndex > depth2idxjob)
                        {
                            depth1idxjob = depth2idxjob;
                            depth2idxjob = e.RowIndex;
                        }
                    }
                    else if (depth2idxjob == -1)
                    {
                        if (e.RowIndex > depth1idxjob)
                            depth2idxjob = e.RowIndex;
                        else if (e.RowIndex < depth1idxjob)
                        {
                            depth2idxjob = depth1idxjob;
                            depth1idxjob = e.RowIndex;
                        }
                    }
                    else
                    {
                        // Both slots are taken, so the third check is refused: the box is set back
                        // to false and RefreshEdit is called on the cell being edited so that the
                        // grid shows the reverted value.
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        ((DataGridViewCheckBoxCell)dataGridViewJobData.Rows[e.RowIndex].Cells[0]).Value = false;
                        dataGridViewJobData.RefreshEdit();
                    }
                }
                else
                {
                    // Unchecking clears whichever slot held this row. Both ifs are tested, so the
                    // row is dropped from either slot.
                    if (e.RowIndex == depth1idxjob)
                        depth1idxjob = -1;
                    if (e.RowIndex == depth2idxjob)
                        depth2idxjob = -1;
                }

                // With nothing chosen, both boxes show the text 00000000. With one row chosen,
                // both boxes show that row's record number. With two rows, box 1 gets the lower
                // row and box 2 the higher one. Example: depth1idxjob 2 and depth2idxjob -1 put
                // row 2's Cells[1] text into both boxes.
                if (depth1idxjob == -1 && depth2idxjob == -1)
                {
                    textBoxDataRecord1.Text = "00000000";
                    textBoxDataRecord2.Text = "00000000";
                }
                else if (depth1idxjob == -1)
                {
                    textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth2idxjob].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth2idxjob].Cells[1].Value.ToString();
                }
                else if (depth2idxjob == -1)
                {
                    textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth1idxjob].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth1idxjob].Cells[1].Value.ToString();
                }
                else
                {
                    textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth1idxjob].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth2idxjob].Cells[1].Value.ToString();
                }
            }
            else if (e.ColumnIndex == 4 && !depthsetvisible)  // for setting the visible of the DataRecord
            {
                // Column 4 is handled only while depthsetvisible is false. The row index is first
                // tried as a direct index into DataRecordArrayToolData. When that entry's
                // recordnumber differs from the row's Cells[1], the list is searched for the first
                // entry with that number and the search stops there. The new flag is the negation
                // of the check box's pre-click value. Cells[1] must hold an integer string,
                // because int.Parse throws otherwise.
                if (DataRecordArrayToolData[e.RowIndex].recordnumber == int.Parse(dataGridViewJobData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    DataRecordArrayToolData[e.RowIndex].visible = !(bool)dataGridViewJobData.Rows[e.RowIndex].Cells[4].Value;
                else
                {
                    for (int ii = 0; ii < DataRecordArrayToolData.Count; ii++)
                    {
                        if (DataRecordArrayToolData[ii].recordnumber == int.Parse(dataGridViewJobData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                        {
                            DataRecordArrayToolData[ii].visible = !(bool)dataGridViewJobData.Rows[e.RowIndex].Cells[4].Value;
                            break;
                        }
                    }
                }
            }
        }

        private void scatterGraphMain_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Adds the current calibTemperature and calibTorqueIndex pair as a new row of the
        /// temperature grid, capped at 16 rows. The row goes at the position that keeps the
        /// temperature column ascending, provided it already was ascending.
        /// </summary>
        private void toolStripMenuItemAddToCalib_Click(object sender, System.EventArgs e)
        {
            if (dataGridViewCalibTemp.Rows.Count >= 16)
            {
                MessageBox.Show("Temperate / Torque Index Calibration Table is full");
                return;
            }

            try
            {
                int insertidx = dataGridViewCalibTemp.Rows.Count;       // if new data is larger than all data in grid to be appended to the end

                // Finds the first row whose temperature is strictly greater than the new value and
                // inserts in front of it, so equal temperatures go after the existing ones.
                // Example: rows 10, 20, 30 with calibTemperature 25 give insertidx 2, while 35
                // leaves insertidx at 3 and appends.
                for (int ii = 0; ii < dataGridViewCalibTemp.Rows.Count; ii++)
                {
                    if (calibTemperature < double.Parse(dataGridViewCalibTemp.Rows[ii].Cells[1].Value.ToString()))
                    {
                        insertidx = ii;
                        break;
                    }
                }
                dataGridViewCalibTemp.Rows.Insert(insertidx, 1);
                dataGridViewCalibTemp.Rows[insertidx].Cells[0].Value = ((int)(insertidx + 1)).ToString();
                // F0 writes both values with no decimals, rounding any fraction, which keeps them
                // parseable by the int.Parse in buttonSendTempCalib_Click.
                dataGridViewCalibTemp.Rows[insertidx].Cells[1].Value = calibTemperature.ToString("F0");
                dataGridViewCalibTemp.Rows[insertidx].Cells[2].Value = calibTorqueIndex.ToString("F0");

                // Rows.Insert shifts later rows down, so their numbers in column 0 are rewritten
                // from insertidx+1 onward.
                for (int ii = insertidx + 1; ii < dataGridViewCalibTemp.Rows.Count; ii++)
                {
                    dataGridViewCalibTemp.Rows[ii].Cells[0].Value = ((int)(ii + 1)).ToString();
                }
                dataGridViewCalibTemp.Rows[insertidx].Selected = true;
            }
            catch (Exception)
            {
                // Reached when a temperature cell is empty or not a number, because double.Parse
                // or the ToString call on a null Value throws during the search. The row is not
                // added in that case.
                MessageBox.Show("The temperature calibration table has invalid value. Please check.");
            }
        }

        private void tableLayoutPanel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void buttonStartMonitoring_Click(object sender, System.EventArgs e)
        {
            // StartMonitoring runs only with a tool connected; otherwise only a message is shown.
            if (ToolConnectOK)
                StartMonitoring();
            else
                MessageBox.Show("No tool connected");
        }

        /// <summary>
        /// Sends the start-real-time-data frame and waits up to 3000 ms for ReadWriteRTCOK to
        /// become true. ReponseStartStop and richTextBoxDebug are cleared before sending, so they
        /// hold nothing from earlier exchanges when the reply arrives. The method returns the same
        /// way on timeout as on success; only a failed SendCommand is reported.
        /// </summary>
        private void StartMonitoring()
        {
            uint byteswritten = 0;

            // send command to start read real-time data
            string command = ":S090N660C010000000000;";            // software version: S090
            byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);

            // The flag is cleared before SendCommand. If it were cleared afterwards, an
            // acknowledgement arriving quickly would be wiped and the loop would run to its
            // timeout.
            ReadWriteRTCOK = false;
            ReponseStartStop = "";
            richTextBoxDebug.Clear();
            if (SendCommand(buffer1, out byteswritten))
            {
                int time1 = Environment.TickCount;
                int time2 = 0;
                // Spins on Environment.TickCount without sleeping until the flag turns true or
                // 3000 ms pass. The subtraction stays correct across the TickCount wrap because
                // int arithmetic wraps the same way.
                do
                {
                    time2 = Environment.TickCount - time1;
                } while (time2 < 3000 && !ReadWriteRTCOK);
            }
            else
                MessageBox.Show("Failed to send command");
        }

        private void buttonStopMonitoring_Click(object sender, System.EventArgs e)
        {
            // The start button is re-enabled even when no tool is connected and StopMomintoring
            // sends nothing.
            StopMomintoring();
            buttonStartMonitoring.Enabled = true;
        }

        /// <summary>
        /// Sends the stop frame, which differs from the start frame only in C02 instead of C01, and
        /// waits at most 1000 ms instead of 3000. Does nothing at all when ToolConnectOK is false,
        /// and reports only a failed send.
        /// </summary>
        private void StopMomintoring()
        {
            if (ToolConnectOK)
            {
                uint byteswritten = 0;

                // send command to stop read real-time data
                string command = ":S090N660C020000000000;";            // software version: S090
                byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);
                ReadWriteRTCOK = false;
                ReponseStartStop = "";
                richTextBoxDebug.Clear();
                if (SendCommand(buffer1, out byteswritten))
                {
                    int time1 = Environment.TickCount;
                    int time2 = 0;
                    do
                    {
                        time2 = Environment.TickCount - time1;
                    } while (time2 < 1000 && !ReadWriteRTCOK);
                }
                else
                    MessageBox.Show("Failed to send command");
            }
        }

        /// <summary>
        /// Starts a temperature calibration run. It makes room in the tool's job list if needed,
        /// creates a new job, sets the tool clock, sends the start-calibration frame and calls
        /// GetToolMode. startprogram is set to 0 on entry, to -1 when the erase frame cannot be
        /// sent, and to 1 once the run goes on.
        /// </summary>
        private void buttonStartTempCalib_Click(object sender, System.EventArgs e)
        {
            if (!ToolConnectOK)
            {
                MessageBox.Show("No tool connected!");
                return;
            }

            startprogram = 0;

            // At 20 or more jobs the user chooses: Cancel aborts, No goes on without erasing, and
            // Yes sends the erase frame. Button2 makes No the default.
            CurrentJobCount = GetJobCount();
            if (CurrentJobCount >= 20)
            {
                DialogResult dr = MessageBox.Show("Job list is full. Do you want to erase all data files in the tool?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Cancel)
                    return;
                else if (dr == DialogResult.Yes)
                {
                    uint byteswritten = 0;

                    // send command to erase all job data in the tool
                    string command = ":S090N1D0C01;";
                    byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);

                    ReadWriteRTCOK = false;
                    if (SendCommand(buffer1, out byteswritten))
                    {
                        int time1 = Environment.TickCount;
                        int time2 = 0;
                        do
                        {
                            time2 = Environment.TickCount - time1;
                        } while (time2 < 3000 && !ReadWriteRTCOK);

                        // The progress dialog and erase thread are used only when the tool
                        // acknowledged the erase within 3000 ms. Without that acknowledgement the
                        // method goes straight on to CreateNewJob.
                        if (ReadWriteRTCOK)
                        {
                            ProgressDialog progressDialog = new ProgressDialog();
                            progressDialog.Text = "Erasing memory...";
                            progressDialog.UpdateLabel("Erasing job data. Please wait...");
                            // The worker thread polls erase progress while ShowDialog below blocks
                            // this method. The worker closes the dialog, through BeginInvoke when
                            // InvokeRequired is true, so the code after ShowDialog runs only once
                            // the polling loop has ended.
                            System.Threading.Thread eraseThread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                            {
                                // RetrieveJobDataCancelled is reset so that only a later change to
                                // it can cut the inner wait short.
                                RetrieveJobDataCancelled = false;
                                int progress = 0;
                                // The tool is polled until CheckEraseMemoryProgress returns
                                // nonzero or the tool is disconnected. Progress rises by 3 per
                                // pass and wraps at 100, so it only shows activity, not real
                                // completion.
                                while (ToolConnectOK && CheckEraseMemoryProgress() == 0)
                                {
                                    // time1 and time2 are locals of the enclosing method, captured
                                    // by the lambda. time1 is not reset on each pass, so once 3000
                                    // ms have passed since the erase frame this wait ends at once
                                    // and each pass is paced by the 2000 ms Sleep.
                                    do
                                    {
                                        time2 = Environment.TickCount - time1;
                                    } while (time2 < 3000 && !RetrieveJobDataCancelled);

                                    Application.DoEvents();
                                    progress += 3;
                                    // Example: after 34 passes progress is 102 and the bar shows
                                    // 2.
                                    progressDialog.UpdateProgress(progress % 100);
                                    System.Threading.Thread.Sleep(2000);
                                }
                                // startprogram becomes 1 whether the loop ended on a nonzero
                                // progress result or on a disconnect.
                                startprogram = 1;
                                progressDialog.UpdateLabel("Finished");
                                progressDialog.UpdateProgress(100);
                                if (progressDialog.InvokeRequired)
                                    progressDialog.BeginInvoke(new Action(() => progressDialog.Close()));
                                else
                                    progressDialog.Close();
                            }));
                            eraseThread.Start();
                            progressDialog.StartPosition = FormStartPosition.CenterParent;
                            progressDialog.ShowDialog();
                        }
                    }
                    else
                    {
                        // Only a failed send of the erase frame stops the method here; it is
                        // marked with -1 before returning.
                        startprogram = -1;
                        MessageBox.Show("Failed to get response for the tool");
                        return;
                    }
                }
                else
                    startprogram = 1;
            }


            // CreateNewJob runs on every path that reaches this point, including when the list was
            // full and the user chose No. The job count is then read again.
            CreateNewJob();

            CurrentJobCount = GetJobCount();
            startprogram = 1;

            // ReadRTC is called only when WriteRTC reports success.
            if (WriteRTC())        // set RTC time for the new job
                ReadRTC();

            uint byteswritten1 = 0;

            // send command to start calibration
            string commandStartCali = ":S090N250C020000000000;";            // software version: S090
            byte[] bufferStartCali = System.Text.Encoding.ASCII.GetBytes(commandStartCali);
            ReadWriteRTCOK = false;
            // The start-calibration frame uses the same wait pattern. On a missing reply or a
            // failed send the method returns early, so GetToolMode runs only after an acknowledged
            // start.
            if (SendCommand(bufferStartCali, out byteswritten1))
            {
                int time1 = Environment.TickCount;
                int time2 = 0;
                do
                {
                    time2 = Environment.TickCount - time1;
                } while (time2 < 3000 && !ReadWriteRTCOK);

                if (!ReadWriteRTCOK)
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

            GetToolMode();
        }

        private void buttonStopTempCalib_Click(object sender, System.EventArgs e)
        {
            // GetToolMode runs after StopTempCalib in every case, even when nothing was sent.
            StopTempCalib();
            GetToolMode();
        }


        /// <summary>
        /// Sends the stop-calibration frame (C03, where starting uses C02) and waits up to 3000 ms.
        /// Neither a failed send nor a missing reply is reported, and without a connected tool
        /// nothing happens.
        /// </summary>
        private void StopTempCalib()
        {
            if (ToolConnectOK)
            {
                uint byteswritten = 0;

                // send command to stop calibration
                string command = ":S090N250C030000000000;";            // software version: S090
                byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);
                ReadWriteRTCOK = false;
                if (SendCommand(buffer1, out byteswritten))
                {
                    int time1 = Environment.TickCount;
                    int time2 = 0;
                    do
                    {
                        time2 = Environment.TickCount - time1;
                    } while (time2 < 3000 && !ReadWriteRTCOK);
                }
            }
        }

        /// <summary>
        /// Reads the temperature grid into records, sorts them by temperature and sends them
        /// between START and STOP frames of type 6. speedInCali is set first because
        /// StartEndCalibrationRecord and SendCalibrationRecord append it to every frame: 00 when
        /// radioButtonLow is checked, FF otherwise.
        /// </summary>
        private void buttonSendTempCalib_Click(object sender, System.EventArgs e)
        {
            if (radioButtonLow.Checked)
                speedInCali = "00";
            else
                speedInCali = "FF";

            // An empty grid sends nothing, not even the START frame.
            if (dataGridViewCalibTemp.RowCount == 0)
                return;

            List<CalibrationRecord> calibrationRecordArray = new List<CalibrationRecord>();
            for (int ii = 0; ii < dataGridViewCalibTemp.Rows.Count; ii++)
            {
                // A cell that is empty or not an integer stops the whole send before any frame
                // goes out, and the message names its 1-based row.
                try
                {
                    CalibrationRecord singleRecord;
                    singleRecord.parameter1 = int.Parse(dataGridViewCalibTemp.Rows[ii].Cells[1].Value.ToString());
                    singleRecord.parameter2 = int.Parse(dataGridViewCalibTemp.Rows[ii].Cells[2].Value.ToString());

                    calibrationRecordArray.Add(singleRecord);
                }
                catch (Exception)
                {
                    MessageBox.Show("The input at row #" + (ii + 1).ToString() + " has invalid value. Please check.");
                    return;
                }
            }

            // OrderBy is stable, so rows with equal temperatures keep their grid order. The tool
            // receives ascending temperatures even when the grid rows were entered out of order.
            calibrationRecordArray = calibrationRecordArray.OrderBy(x => x.parameter1).ToList();

            StartEndCalibrationRecord(0, 6);                        // 0 indicats START, 6 indicated Temperature

            // A failed record returns at once, skipping the STOP frame, GetToolMode and the
            // success message.
            for (int ii = 0; ii < calibrationRecordArray.Count; ii++)
            {
                if (!SendCalibrationRecord(calibrationRecordArray[ii], 6))          // Temperature
                    return;
            }

            StartEndCalibrationRecord(2, 6);                        // 2 indicats STOP, 6 indicated Temperature

            GetToolMode();
            MessageBox.Show("Temperature calibration table has been sent to the tool");
        }

        /// <summary>
        /// Builds and sends a START (0) or STOP (2) frame for calibration type 6 or 7, waits up to
        /// 3000 ms for ReadWriteRTCOK, and returns true only when the tool acknowledged. Each
        /// failure path shows its own message before returning false.
        /// </summary>
        private bool StartEndCalibrationRecord(int StartEnd, int type)
        {
            if (ToolConnectOK)
            {
                uint byteswritten = 0;

                // Frame layout: the type as two decimal digits, then 0C, then StartEnd as two
                // digits, then zeros and speedInCali. Example: type 7, StartEnd 0 and speedInCali
                // FF give :S090N070C0000000000FF;.
                string command = ":S090N" + type.ToString("D2") + "0C" + StartEnd.ToString("D2") + "00" + "000000" + speedInCali + ";";            // 0 indicats START, 6 indicated Temperature
                // Only the temperature STOP frame carries the room temperature. The value from
                // numericUpDownRoomTemp is truncated to an integer and written as hex in the byte
                // after StartEnd. Example: 25 becomes 19, giving :S090N060C0219000000 followed by
                // speedInCali and a semicolon. X2 keeps two digits only for values from 0 to 255.
                if (type == 6 && StartEnd == 2)
                    command = ":S090N" + type.ToString("D2") + "0C" + StartEnd.ToString("D2") + ((int)numericUpDownRoomTemp.Value).ToString("X2") + "000000" + speedInCali + ";";
                byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);

                ReadWriteRTCOK = false;
                if (SendCommand(buffer1, out byteswritten))
                {
                    int time1 = Environment.TickCount;
                    int time2 = 0;
                    do
                    {
                        time2 = Environment.TickCount - time1;
                    } while (time2 < 3000 && !ReadWriteRTCOK);

                    if (!ReadWriteRTCOK)
                    {
                        MessageBox.Show("Failed to get response from the tool");
                        return false;
                    }

                }
                else
                {
                    MessageBox.Show("Failed to send command for Start or End Calibration");
                    return false;
                }
                return true;
            }
            MessageBox.Show("No tool connected");
            return false;
        }

        /// <summary>
        /// Sends one table row as a frame with subcommand C01, waits up to 3000 ms for
        /// ReadWriteRTCOK and returns true only on acknowledgement. Values are split into bytes
        /// with / 256 and % 256 and each byte is written as two hex digits, so each field stays two
        /// digits only for values from 0 to 65535. Any type other than 6 uses the torque layout.
        /// </summary>
        private bool SendCalibrationRecord(CalibrationRecord calibrationRecord, int type)                // the type will be enough
        {
            if (ToolConnectOK)
            {
                uint byteswritten = 0;
                string command = "";
                // Temperature frames carry only the low byte of parameter1, then parameter2 as
                // high and low bytes, then 00. Example: parameter1 25 and parameter2 1000 give 19,
                // 03 and E8, so the data part before speedInCali is 1903E800.
                if (type == 6)          // for temperature calibration
                    command = ":S090N" + type.ToString("D2") + "0C01" + (calibrationRecord.parameter1 % 256).ToString("X2") + (calibrationRecord.parameter2 / 256).ToString("X2") + (calibrationRecord.parameter2 % 256).ToString("X2") + "00" + speedInCali + ";";
                else                    // for torque calibration
                    command = ":S090N" + type.ToString("D2") + "0C01" + (calibrationRecord.parameter1 / 256).ToString("X2") + (calibrationRecord.parameter1 % 256).ToString("X2") + (calibrationRecord.parameter2 / 256).ToString("X2") + (calibrationRecord.parameter2 % 256).ToString("X2") + speedInCali + ";";
                // In the torque layout both values are sent as high and low bytes. Example:
                // parameter1 300 and parameter2 50 give the data part 012C0032 before speedInCali.
                byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);
                ReadWriteRTCOK = false;
                if (SendCommand(buffer1, out byteswritten))
                {
                    int time1 = Environment.TickCount;
                    int time2 = 0;
                    do
                    {
                        time2 = Environment.TickCount - time1;
                    } while (time2 < 3000 && !ReadWriteRTCOK);

                    if (!ReadWriteRTCOK)
                    {
                        MessageBox.Show("Failed to get response from the tool");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command for Send Calibration Table");
                    return false;
                }
                return true;
            }
            MessageBox.Show("No tool connected");
            return false;
        }


        /// <summary>
        /// Appends a row numbered with the new row count, with both values set to 0, then selects
        /// it. Appending stops at 15 rows, while inserting and toolStripMenuItemAddToCalib_Click
        /// allow 16. Exceptions are swallowed and the grid is left as it stands at that point.
        /// </summary>
        private void buttonAddRowTemp_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewCalibTemp.RowCount >= 15)
                {
                    MessageBox.Show("Already reach the maximum of 15 rows.");
                    return;
                }

                dataGridViewCalibTemp.Rows.Add();
                dataGridViewCalibTemp.Rows[dataGridViewCalibTemp.Rows.Count - 1].Cells[0].Value = dataGridViewCalibTemp.Rows.Count.ToString();
                dataGridViewCalibTemp.Rows[dataGridViewCalibTemp.Rows.Count - 1].Cells[1].Value = "0";
                dataGridViewCalibTemp.Rows[dataGridViewCalibTemp.Rows.Count - 1].Cells[2].Value = "0";

                dataGridViewCalibTemp.Rows[dataGridViewCalibTemp.RowCount - 1].Selected = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks before removing the first selected row, with No as the default. After removal,
        /// column 0 is renumbered from the index of whichever row is selected then, through to the
        /// end; rows above that index keep their numbers. Nothing happens without a selection, and
        /// exceptions are swallowed.
        /// </summary>
        private void buttonRemoveRowTemp_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewCalibTemp.SelectedRows.Count > 0)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to remove the row #" + (dataGridViewCalibTemp.SelectedRows[0].Index + 1).ToString() + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes && dataGridViewCalibTemp.RowCount > 0)         // remove selected branch
                    {
                        // The selection is checked again after the dialog; if it is empty by then,
                        // the last row is removed instead.
                        if (dataGridViewCalibTemp.SelectedRows.Count == 0)
                        {
                            dataGridViewCalibTemp.Rows.RemoveAt(dataGridViewCalibTemp.Rows.Count - 1);
                            return;
                        }

                        dataGridViewCalibTemp.Rows.RemoveAt(dataGridViewCalibTemp.SelectedRows[0].Index);
                        if (dataGridViewCalibTemp.SelectedRows.Count != 0)
                        {
                            for (int ii = dataGridViewCalibTemp.SelectedRows[0].Index; ii < dataGridViewCalibTemp.Rows.Count; ii++)
                            {
                                dataGridViewCalibTemp.Rows[ii].Cells[0].Value = (ii + 1).ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Inserts a zero row above the first selected row, renumbers every row below it and
        /// selects the new row. The 16-row limit is checked first, and without a selection nothing
        /// is inserted.
        /// </summary>
        private void buttonInsertRowTemp_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewCalibTemp.RowCount == 16)
                {
                    MessageBox.Show("Already reach the maximum of 16 rows.");
                    return;
                }

                if (dataGridViewCalibTemp.RowCount < 16 && dataGridViewCalibTemp.SelectedRows.Count != 0)
                {
                    int insertidx = dataGridViewCalibTemp.SelectedRows[0].Index;
                    dataGridViewCalibTemp.Rows.Insert(insertidx, 1);
                    dataGridViewCalibTemp.Rows[insertidx].Cells[0].Value = ((int)(insertidx + 1)).ToString();
                    dataGridViewCalibTemp.Rows[insertidx].Cells[1].Value = "0";
                    dataGridViewCalibTemp.Rows[insertidx].Cells[2].Value = "0";

                    for (int ii = insertidx + 1; ii < dataGridViewCalibTemp.Rows.Count; ii++)
                    {
                        dataGridViewCalibTemp.Rows[ii].Cells[0].Value = ((int)(ii + 1)).ToString();
                    }
                    dataGridViewCalibTemp.Rows[insertidx].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same as buttonAddRowTemp_Click but for the torque grid, including the 15-row limit.
        /// </summary>
        private void buttonAddRowTorque_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewCalibTorque.RowCount >= 15)
                {
                    MessageBox.Show("Already reach the maximum of 15 rows.");
                    return;
                }

                dataGridViewCalibTorque.Rows.Add();
                dataGridViewCalibTorque.Rows[dataGridViewCalibTorque.Rows.Count - 1].Cells[0].Value = dataGridViewCalibTorque.Rows.Count.ToString();
                dataGridViewCalibTorque.Rows[dataGridViewCalibTorque.Rows.Count - 1].Cells[1].Value = "0";
                dataGridViewCalibTorque.Rows[dataGridViewCalibTorque.Rows.Count - 1].Cells[2].Value = "0";

                dataGridViewCalibTorque.Rows[dataGridViewCalibTorque.RowCount - 1].Selected = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same confirm, remove and renumber steps as buttonRemoveRowTemp_Click, applied to the
        /// torque grid.
        /// </summary>
        private void buttonRemoveRowTorque_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewCalibTorque.SelectedRows.Count > 0)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to remove the row #" + (dataGridViewCalibTorque.SelectedRows[0].Index + 1).ToString() + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes && dataGridViewCalibTorque.RowCount > 0)         // remove selected branch
                    {
                        if (dataGridViewCalibTorque.SelectedRows.Count == 0)
                        {
                            dataGridViewCalibTorque.Rows.RemoveAt(dataGridViewCalibTorque.Rows.Count - 1);
                            return;
                        }

                        dataGridViewCalibTorque.Rows.RemoveAt(dataGridViewCalibTorque.SelectedRows[0].Index);
                        if (dataGridViewCalibTorque.SelectedRows.Count != 0)
                        {
                            for (int ii = dataGridViewCalibTorque.SelectedRows[0].Index; ii < dataGridViewCalibTorque.Rows.Count; ii++)
                            {
                                dataGridViewCalibTorque.Rows[ii].Cells[0].Value = (ii + 1).ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as buttonInsertRowTemp_Click but for the torque grid, with the same 16-row limit.
        /// </summary>
        private void buttonInsertRowTorque_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewCalibTorque.RowCount == 16)
                {
                    MessageBox.Show("Already reach the maximum of 16 rows.");
                    return;
                }

                if (dataGridViewCalibTorque.RowCount < 16 && dataGridViewCalibTorque.SelectedRows.Count != 0)
                {
                    int insertidx = dataGridViewCalibTorque.SelectedRows[0].Index;
                    dataGridViewCalibTorque.Rows.Insert(insertidx, 1);
                    dataGridViewCalibTorque.Rows[insertidx].Cells[0].Value = ((int)(insertidx + 1)).ToString();
                    dataGridViewCalibTorque.Rows[insertidx].Cells[1].Value = "0";
                    dataGridViewCalibTorque.Rows[insertidx].Cells[2].Value = "0";

                    for (int ii = insertidx + 1; ii < dataGridViewCalibTorque.Rows.Count; ii++)
                    {
                        dataGridViewCalibTorque.Rows[ii].Cells[0].Value = ((int)(ii + 1)).ToString();
                    }
                    dataGridViewCalibTorque.Rows[insertidx].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same flow as buttonSendTempCalib_Click but with type 7. Rows are sorted by the first
        /// torque column, and each record is sent with both values split into two bytes.
        /// </summary>
        private void buttonSendTorqueCalib_Click(object sender, System.EventArgs e)
        {
            if (radioButtonLow.Checked)
                speedInCali = "00";
            else
                speedInCali = "FF";

            if (dataGridViewCalibTorque.RowCount == 0)
                return;

            List<CalibrationRecord> calibrationRecordArray = new List<CalibrationRecord>();
            for (int ii = 0; ii < dataGridViewCalibTorque.Rows.Count; ii++)
            {
                try
                {
                    CalibrationRecord singleRecord;
                    singleRecord.parameter1 = int.Parse(dataGridViewCalibTorque.Rows[ii].Cells[1].Value.ToString());
                    singleRecord.parameter2 = int.Parse(dataGridViewCalibTorque.Rows[ii].Cells[2].Value.ToString());

                    calibrationRecordArray.Add(singleRecord);
                }
                catch (Exception)
                {
                    MessageBox.Show("The input at row #" + (ii + 1).ToString() + " has invalid value. Please check.");
                    return;
                }
            }

            calibrationRecordArray = calibrationRecordArray.OrderBy(x => x.parameter1).ToList();

            StartEndCalibrationRecord(0, 7);                        // 0 indicats START, 7 indicated TORQUE

            for (int ii = 0; ii < calibrationRecordArray.Count; ii++)
            {
                if (!SendCalibrationRecord(calibrationRecordArray[ii], 7))          // Torque
                    return;
            }

            StartEndCalibrationRecord(2, 7);                        // 2 indicats STOP, 7 indicated TORQUE
            GetToolMode();
            MessageBox.Show("Torque calibration table has been sent to the tool");
        }


        /// <summary>
        /// After a confirmation that defaults to No, sends a type 6 reset frame (subcommand 03)
        /// ending in speedInCali, which is read from radioButtonLow before the dialog. GetToolMode
        /// and the success message follow only when the reply arrives within 3000 ms. The grid
        /// itself is not changed.
        /// </summary>
        private void buttonResetTempCalib_Click(object sender, System.EventArgs e)
        {
            if (radioButtonLow.Checked)
                speedInCali = "00";
            else
                speedInCali = "FF";

            DialogResult dr = MessageBox.Show("Are you sure to reset temperature calibration table in the tool?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                if (ToolConnectOK)
                {
                    uint byteswritten = 0;

                    // send command to reset calibration data
                    string command = ":S090N060C0300000000" + speedInCali + ";";            // 03 is for reset
                    byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);
                    ReadWriteRTCOK = false;
                    if (SendCommand(buffer1, out byteswritten))
                    {
                        int time1 = Environment.TickCount;
                        int time2 = 0;
                        do
                        {
                            time2 = Environment.TickCount - time1;
                        } while (time2 < 3000 && !ReadWriteRTCOK);

                        if (!ReadWriteRTCOK)
                        {
                            MessageBox.Show("Failed to get response from the tool");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to send command for Start or End Calibration");
                        return;
                    }
                    GetToolMode();
                    MessageBox.Show("Temperature calibration table has been reset in the tool");
                }
                else
                {
                    MessageBox.Show("No tool connected");
                    return;
                }
            }
        }

        private void button1_Click_1(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Same as buttonResetTempCalib_Click but sends the type 7 frame for the torque table.
        /// </summary>
        private void buttonResetTorqueCalib_Click(object sender, System.EventArgs e)
        {
            if (radioButtonLow.Checked)
                speedInCali = "00";
            else
                speedInCali = "FF";

            DialogResult dr = MessageBox.Show("Are you sure to reset torque calibration table in the tool?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                if (ToolConnectOK)
                {
                    uint byteswritten = 0;

                    // send command to reset calibration data
                    string command = ":S090N070C0300000000" + speedInCali + ";";            // 03 is for reset
                    byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);
                    ReadWriteRTCOK = false;
                    if (SendCommand(buffer1, out byteswritten))
                    {
                        int time1 = Environment.TickCount;
                        int time2 = 0;
                        do
                        {
                            time2 = Environment.TickCount - time1;
                        } while (time2 < 3000 && !ReadWriteRTCOK);

                        if (!ReadWriteRTCOK)
                        {
                            MessageBox.Show("Failed to get response from the tool");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to send command for Start or End Calibration");
                        return;
                    }
                    GetToolMode();
                    MessageBox.Show("Torque calibration table has been reset in the tool");
                }
                else
                {
                    MessageBox.Show("No tool connected");
                    return;
                }
            }
        }

        /// <summary>
        /// Clears only the grid after confirmation; nothing is sent to the tool.
        /// </summary>
        private void buttonClearTemp_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are you sure to remove all rows from temperature calibration table?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                dataGridViewCalibTemp.Rows.Clear();
            }
        }

        /// <summary>
        /// Same as buttonClearTemp_Click but for the torque grid; the tool is not contacted.
        /// </summary>
        private void buttonClearTorque_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are you sure to remove all rows from torque calibration table?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                dataGridViewCalibTorque.Rows.Clear();
            }
        }

        private void buttonVisibleData_Click_1(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Air calibration logs a command message before sending type 1. The water and reset
        /// buttons call SendCalibration directly without that log entry.
        /// </summary>
        private void buttonAirCalibration_Click(object sender, System.EventArgs e)
        {
            if (ToolConnectOK)
            {
                AddCommandMessage("Air Calibration", 0);
                SendCalibration(1);
            }
            else
                MessageBox.Show("No tool connected");
        }

        private void buttonWaterCalibration_Click(object sender, System.EventArgs e)
        {
            if (ToolConnectOK)
            {
                SendCalibration(2);
            }
            else
                MessageBox.Show("No tool connected");
        }

        private void buttonResetCalibration_Click(object sender, System.EventArgs e)
        {
            if (ToolConnectOK)
            {
                SendCalibration(0);
            }
            else
                MessageBox.Show("No tool connected");
        }

        /// <summary>
        /// Sends a type 8 frame with subcommand C01 for 1, C02 for 2 and C00 for any other value,
        /// then waits up to 3000 ms on ReadWriteCaliOK rather than ReadWriteRTCOK. On a reply,
        /// ReponseCalibration is logged; after a short pause the torque level is read and
        /// SetxyPointAnnotationAirWaterRealtime is called. A missing reply is logged at level 1
        /// with a timestamp instead of shown in a message box, while a failed send still shows one.
        /// </summary>
        private void SendCalibration(int type)
        {
            uint byteswritten = 0;

            string command = "";

            switch (type)
            {
                case 1:
                    command = ":S090N080C010000000000;";
                    break;
                case 2:
                    command = ":S090N080C020000000000;";
                    break;
                default:
                    command = ":S090N080C000000000000;";
                    break;
            }

            byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(command);

            ReadWriteCaliOK = false;
            ReponseWriteSerialNumber = "";
            if (SendCommand(buffer1, out byteswritten))
            {
                int time1 = Environment.TickCount;
                int time2 = 0;
                do
                {
                    time2 = Environment.TickCount - time1;
                } while (time2 < 3000 && !ReadWriteCaliOK);

                if (ReadWriteCaliOK)
                {
                    AddCommandMessage("ReponseCalibration: " + ReponseCalibration, 0);
                }
                else
                {
                    AddCommandMessage("Failed to get response from the tool:SendCalibration " + DateTime.Now.ToString("HH.mm.ss.fff"), 1);
                    return;
                }

            }
            else
            {
                MessageBox.Show("Failed to send command");
                return;
            }

            // Calls Application.DoEvents in a loop for about 10 ms before the torque reads, so
            // pending window messages are handled during the pause.
            int time3 = Environment.TickCount;
            while (Environment.TickCount - time3 < 10)       // wait 10ms
                Application.DoEvents();

            // Calls GetToolTorqueLevel up to 3 times, stopping at the first call that returns
            // true. SetxyPointAnnotationAirWaterRealtime runs even if all 3 calls fail.
            for (int ii = 0; ii < 3 && !GetToolTorqueLevel(); ii++)
                ;

            SetxyPointAnnotationAirWaterRealtime();
        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBoxMode_TextChanged(object sender, System.EventArgs e)
        {
        }


        private void label3_Click(object sender, System.EventArgs e)
        {

        }
    }
}
