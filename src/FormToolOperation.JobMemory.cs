/*
 * Runs tool commands for job memory, spinner control, cycle-configuration editing and
 * real-time-clock sync on the tool operation form. Each command is an ASCII string written with
 * SendCommand. Before sending, the code clears a shared flag (ReadWriteRTCOK or
 * RetrieveJobDataOK), then busy-waits up to a fixed time for that flag to turn true, and reads
 * reply text from shared fields such as ReponseMemoryErase and ReponseSpinCommand. Erasing memory
 * and downloading a job poll on a worker thread while a modal ProgressDialog blocks the calling
 * thread. The worker closes that dialog through BeginInvoke when it finishes. Downloaded lines are
 * decoded in blocks of eight into DataRecord lists, which DisplayData then shows.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Drawing;
using System.Threading;
using System.Text.RegularExpressions;

using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using TcpComms;
namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {
        /// <summary>
        /// Sends a command stamped with the current local time and waits up to 3000 ms for
        /// ReadWriteRTCOK. It shows a message box if no tool is connected or no reply arrives. A
        /// failed SendCommand returns silently.
        /// </summary>
        private void CreateNewJob()
        {
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                DateTime dt = DateTime.Now;
                // The timestamp is appended as ten digits in yyMMddHHmm form. For example, 14:05
                // on any day makes the string end in "1405" before the closing ";".
                string cmd_str = ":S090N1F0C01" + dt.ToString("yyMMddHHmm") + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                // The flag is cleared before sending, so a true value left over from an earlier
                // command cannot end the wait below at once.
                ReadWriteRTCOK = false;
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    int timeOut = 0;
                    // Subtracting two TickCount readings gives the right elapsed time even across
                    // TickCount wraparound, because int arithmetic is unchecked by default. The
                    // loop spins without sleeping, so the calling thread is held for the whole
                    // wait.
                    int startTime = System.Environment.TickCount;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                    if (!ReadWriteRTCOK)
                    {
                        MessageBox.Show("Failed to get response for the tool");
                    }
                }
            }
            else
            {
                MessageBox.Show("No tool connected!");
            }
        }

        /// <summary>
        /// Asks the tool for erase status and returns 1 only when a reply arrives within 3000 ms
        /// and starts with one of the two accepted prefixes. Every other outcome returns 0: no
        /// tool, send failure, timeout, or any other reply text. The erase worker thread calls this
        /// in a loop until it returns 1.
        /// </summary>
        private int CheckEraseMemoryProgress()
        {
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                DateTime dt = DateTime.Now;
                string cmd_str = ":S090N1D0C02" + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                // The reply field is emptied before sending, so a reply from an earlier status
                // request cannot satisfy the prefix test.
                ReponseMemoryErase = "";
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    int timeOut = 0;
                    int startTime = System.Environment.TickCount;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                    if (ReadWriteRTCOK)
                    {
                        if (ReponseMemoryErase.StartsWith(":SCN1D900201") || ReponseMemoryErase.StartsWith(":SCN1D9002FF"))
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to get response for the tool");
                    }
                }
            }
            else
            {
                MessageBox.Show("No tool connected!");
            }
            return 0;
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button, then sends the erase command. If
        /// the tool replies within 3000 ms, the handler opens a modal progress dialog while a
        /// worker thread polls CheckEraseMemoryProgress until the erase is reported finished or the
        /// tool disconnects. If the reply times out, nothing is shown and the method just ends.
        /// </summary>
        private void buttonEraseMemory_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to erase all data jobs in the tool?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (ToolConnectOK)
                {
                    uint numBytesWritten = 0;
                    DateTime dt = DateTime.Now;
                    string cmd_str = ":S090N1D0C01" + @";";
                    Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                    ReadWriteRTCOK = false;
                    if (SendCommand(WriteBytes, out numBytesWritten))
                    {
                        int startTime = System.Environment.TickCount;
                        int timeOut = 0;
                        do
                        {
                            timeOut = System.Environment.TickCount - startTime;
                        } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                        if (ReadWriteRTCOK)
                        {
                            ProgressDialog progressDialog = new ProgressDialog();
                            progressDialog.Text = "Erasing memory...";
                            progressDialog.UpdateLabel("Erasing job data. Please wait...");
                            // The worker thread owns the polling. The UI thread sits in ShowDialog
                            // below until the worker closes the dialog, so the handler does not
                            // return before the erase loop ends.
                            Thread newThread = new Thread(() =>
                            {
                                // The cancel flag is shared with the download methods and is reset
                                // here so that an earlier cancellation does not cut this wait
                                // short.
                                RetrieveJobDataCancelled = false;
                                int percent = 0;
                                // Polling continues until the tool reports finished or is
                                // disconnected. Each pass waits up to
                                // 3 s and then sleeps 2 s.
                                while (ToolConnectOK && CheckEraseMemoryProgress() == 0)
                                {
                                    // startTime is the moment the erase command was sent and is
                                    // never reset. Once 3000 ms have passed since then, this wait
                                    // ends immediately, and each pass is then paced by
                                    // CheckEraseMemoryProgress's own reply wait and the 2000 ms
                                    // sleep.
                                    do
                                    {
                                        timeOut = System.Environment.TickCount - startTime;
                                    } while ((timeOut < 3000) && (!RetrieveJobDataCancelled));
                                    System.Windows.Forms.Application.DoEvents();
                                    // The bar only shows activity, not real progress. It rises 3
                                    // per pass and wraps through the modulo, so pass 34 gives 102
                                    // % 100 = 2.
                                    percent += 3;
                                    progressDialog.UpdateProgress(percent % 100);
                                    Thread.Sleep(2000);
                                }
                                progressDialog.UpdateLabel("Finished");
                                progressDialog.UpdateProgress(100);
                                // From the worker thread InvokeRequired is true, so Close is
                                // posted to the dialog's UI thread with BeginInvoke. The return
                                // only ends the worker's delegate.
                                if (progressDialog.InvokeRequired)
                                {
                                    progressDialog.BeginInvoke(new Action(() =>
                                    {
                                        progressDialog.Close();
                                    }));
                                    return;
                                }
                                else
                                {
                                    progressDialog.Close();
                                }
                            });
                            newThread.Start();
                            progressDialog.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks here until the worker closes the dialog. The
                            // return then skips the send-failure message in the else branch.
                            progressDialog.ShowDialog();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to get response for the tool");
                    }
                }
                else
                {
                    MessageBox.Show("No tool connected!");
                }
            }
        }

        /// <summary>
        /// Downloads one job from the tool and decodes it into DataRecordArrayToolDataFile, then
        /// shows it with DisplayData(4, true). It returns the number of raw reply lines in
        /// ReponseRetrieveJobDataOnly. That count is set on the worker thread before the dialog
        /// closes, and ShowDialog blocks until then, so the caller sees it. The result stays -1
        /// when no tool is connected, the send fails, or the download is cancelled.
        /// </summary>
        private int GetJobData(int jobnumber)
        {
            int datafilesize = -1;
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                // The job number is sent as two hex bytes, low byte first. For example, job 300
                // gives 300 % 256 = 44 = "2C" and 300 / 256 = 1 = "01", so the command ends
                // "2C01;". Each part stays two digits only for job numbers 0 to 65535.
                string cmd_str = ":S090N100C03" + (jobnumber % 256).ToString("X2") + ((int)(jobnumber / 256)).ToString("X2") + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                // All download state is reset before sending: the success and cancel flags, the
                // in-progress marker, the raw line list and the output record list. Records from a
                // previous job cannot mix into this one.
                RetrieveJobDataOK = false;
                RetrieveJobDataCancelled = false;
                isRetrievingJobData = true;
                ReponseRetrieveJobDataOnly.Clear();
                DataRecordArrayToolDataFile.Clear();
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    int startTime = System.Environment.TickCount;
                    int timeOut = 0;

                    ProgressDialog progressDialog = new ProgressDialog();
                    progressDialog.Text = "Downloading job data...";
                    progressDialog.UpdateLabel("Downloading data ... ");
                    Thread newThread = new Thread(() =>
                    {
                        int percent = 0;
                        progressDialog.UpdateProgress(10);
                        // The outer loop has no overall time limit and repeats until the download
                        // succeeds or is cancelled. After the first 3000 ms the inner wait falls
                        // straight through, so each pass is about one second: it refreshes the
                        // label with downloadlasttimestamp and moves the bar through 1, 50 and 99.
                        do
                        {
                            progressDialog.UpdateProgress(1);

                            do
                            {
                                timeOut = System.Environment.TickCount - startTime;
                            } while ((timeOut < 3000) && (!RetrieveJobDataCancelled) && (!RetrieveJobDataOK));
                            System.Windows.Forms.Application.DoEvents();
                            percent += 3;
                            progressDialog.UpdateLabel("Downloading data ... " + downloadlasttimestamp);

                            progressDialog.UpdateProgress(50);
                            Thread.Sleep(1000);
                            progressDialog.UpdateProgress(99);
                        } while ((!RetrieveJobDataCancelled) && (!RetrieveJobDataOK));
                        if (RetrieveJobDataOK)
                        {
                            int timeSpan = timeOut;
                            // The raw line count is taken before decoding. It becomes the method's
                            // return value whether or not any records decode.
                            datafilesize = ReponseRetrieveJobDataOnly.Count;
                            isRetrievingJobData = false;
                            System.Windows.Forms.Application.DoEvents();
                            // Decoding starts only when the ReponseRetrieveJobData list has more
                            // than 10 entries. Otherwise the record list stays empty and
                            // DisplayData is not called.
                            if (ReponseRetrieveJobData.Count > 10)
                            {
                                int datacounter = 0;
                                // Lines are consumed in blocks of eight. Filler lines, those
                                // ending in "AAAAAAAA;" or starting with ":SCNAAAA", are skipped
                                // one at a time. A data line starts a block only if seven more
                                // lines follow it. Otherwise it is passed over and decoding ends
                                // with the list.
                                for (int i = 0; i < ReponseRetrieveJobDataOnly.Count; i++)
                                {
                                    if (!ReponseRetrieveJobDataOnly[i].EndsWith("AAAAAAAA;") && !ReponseRetrieveJobDataOnly[i].StartsWith(":SCNAAAA"))
                                    {
                                        string temp = ReponseRetrieveJobDataOnly[i];
                                        {
                                            string tempstr = "";
                                            if ((i + 7) < ReponseRetrieveJobDataOnly.Count)
                                            {
                                                // Characters 4 to 19 of each of the eight lines are
                                                // joined into one 128-character string. Bytes 0 to
                                                // 63 of its converted form are read below.
                                                tempstr = ReponseRetrieveJobDataOnly[i].Substring(4, 16) + ReponseRetrieveJobDataOnly[i + 1].Substring(4, 16) +
                                                    ReponseRetrieveJobDataOnly[i + 2].Substring(4, 16) + ReponseRetrieveJobDataOnly[i + 3].Substring(4, 16) +
                                                    ReponseRetrieveJobDataOnly[i + 4].Substring(4, 16) + ReponseRetrieveJobDataOnly[i + 5].Substring(4, 16) +
                                                    ReponseRetrieveJobDataOnly[i + 6].Substring(4, 16) + ReponseRetrieveJobDataOnly[i + 7].Substring(4, 16);
                                                try
                                                {
                                                    // The first twelve characters are read as six
                                                    // decimal pairs: year after 2000, month, day, hour,
                                                    // minute and second. A pair that is not a number, or
                                                    // an impossible date, throws and is caught below, so
                                                    // the whole block is dropped.
                                                    DateTime recordtime = new DateTime(2000 + Int32.Parse(tempstr.Substring(0, 2)), Int32.Parse(tempstr.Substring(2, 2)), Int32.Parse(tempstr.Substring(4, 2)), Int32.Parse(tempstr.Substring(6, 2)), Int32.Parse(tempstr.Substring(8, 2)), Int32.Parse(tempstr.Substring(10, 2)));
                                                    byte[] dataBytes = StringToByteArray(tempstr);
                                                    // The sample interval is bytes 6 and 7 taken as a
                                                    // big-endian number in tenths of a second. For
                                                    // example, 0x01 and 0x2C give 300 / 10 = 30.0 s.
                                                    double interval = (dataBytes[6] * 256 + dataBytes[7]) / 10.0;
                                                    double[] speedValues = new double[25];
                                                    for (int j = 0; j < 25; j++)
                                                    {
                                                        // There are 25 speed samples. Each is a big-endian
                                                        // pair starting at byte 8, so sample j uses bytes
                                                        // 8+2j and 9+2j, and the last sample (j = 24) uses
                                                        // bytes 56 and 57.
                                                        speedValues[j] = dataBytes[8 + 2 * j] * 256 + dataBytes[8 + 2 * j + 1];
                                                    }
                                                    // Bytes 60 and 61 are read as single values, and
                                                    // byte 61 is offset by 50. For example, a stored 75
                                                    // gives 25. Bytes 58 and 59 are not read.
                                                    double Humidity = dataBytes[60];
                                                    double Temperature = dataBytes[61] - 50;
                                                    // The two bytes are passed in reversed order, so on
                                                    // a little-endian machine ToInt16 reads byte 62 as
                                                    // the high byte of a signed value. For example, 0xFF
                                                    // then 0x38 gives -200.
                                                    double Vibration = BitConverter.ToInt16(new byte[] { dataBytes[63], dataBytes[62] }, 0);
                                                    for (int j = 0; j < 25; j++)
                                                    {
                                                        DataRecord record = new DataRecord();
                                                        // Each sample is placed interval × j seconds after
                                                        // the block's start time. With a 30.0 s interval,
                                                        // the 25 records run from +0 s to +720 s.
                                                        record.datetime = recordtime.AddSeconds(j * interval);
                                                        record.depth = 0;
                                                        record.sourceid = 6;
                                                        record.valid = true;
                                                        record.visible = true;
                                                        record.valuelist = new List<double>();
                                                        record.valuelist.Add(speedValues[j]);
                                                        // Every record holds four values: the speed plus
                                                        // three more. The first 24 records of a block carry
                                                        // -999.25 in the last three slots. Only the 25th
                                                        // carries the vibration, temperature and humidity
                                                        // decoded from the block.
                                                        if (j != 24)
                                                        {
                                                            record.valuelist.Add(-999.25);
                                                            record.valuelist.Add(-999.25);
                                                            record.valuelist.Add(-999.25);
                                                        }
                                                        else
                                                        {
                                                            record.valuelist.Add(Vibration);
                                                            record.valuelist.Add(Temperature);
                                                            record.valuelist.Add(Humidity);
                                                        }
                                                        // Record numbers run on across blocks and restart at
                                                        // 0 for each download.
                                                        record.recordnumber = datacounter++;
                                                        DataRecordArrayToolDataFile.Add(record);
                                                    }
                                                }
                                                catch (Exception)
                                                {

                                                }
                                                // The index moves past the other seven lines of the
                                                // block, and the loop's i++ then steps to the next
                                                // line. This happens even when decoding threw, so a
                                                // bad block is skipped as a whole.
                                                i = i + 7;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        progressDialog.UpdateLabel("Finished");
                        progressDialog.UpdateProgress(100);
                        if (progressDialog.InvokeRequired)
                        {
                            // DisplayData runs inside the posted delegate, so it executes on the
                            // UI thread. It is called only when at least one record was decoded.
                            progressDialog.BeginInvoke(new Action(() =>
                            {
                                if (DataRecordArrayToolDataFile.Count > 0)
                                {
                                    DisplayData(4, true);
                                }
                                progressDialog.Close();
                            }));
                            return;
                        }
                        else
                        {
                            if (DataRecordArrayToolDataFile.Count > 0)
                            {
                                DisplayData(4, true);
                            }
                            progressDialog.Close();
                        }
                    });
                    newThread.Start();

                    progressDialog.StartPosition = FormStartPosition.CenterParent;
                    progressDialog.ShowDialog();
                }
            }
            return datafilesize;
        }

        /// <summary>
        /// Same download and eight-line decoding as GetJobData. The difference is that records go
        /// into DataRecordArrayToolDataTemp, and DisplayData is called with 7 instead of 4. Return
        /// values follow the same rules: the raw line count on success, otherwise -1.
        /// </summary>
        private int GetJobDataTemp(int jobnumber)
        {
            int datafilesize = -1;
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                string cmd_str = ":S090N100C03" + (jobnumber % 256).ToString("X2") + ((int)(jobnumber / 256)).ToString("X2") + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                RetrieveJobDataOK = false;
                RetrieveJobDataCancelled = false;
                isRetrievingJobData = true;
                ReponseRetrieveJobDataOnly.Clear();
                // Only the temporary record list is cleared here. DataRecordArrayToolDataFile is
                // left as it is.
                DataRecordArrayToolDataTemp.Clear();
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    int startTime = System.Environment.TickCount;
                    int timeOut = 0;

                    ProgressDialog progressDialog = new ProgressDialog();
                    progressDialog.Text = "Downloading job data...";
                    progressDialog.UpdateLabel("Downloading data ... ");
                    Thread newThread = new Thread(() =>
                    {
                        int percent = 0;
                        progressDialog.UpdateProgress(10);
                        do
                        {
                            progressDialog.UpdateProgress(1);

                            do
                            {
                                timeOut = System.Environment.TickCount - startTime;
                            } while ((timeOut < 3000) && (!RetrieveJobDataCancelled) && (!RetrieveJobDataOK));
                            System.Windows.Forms.Application.DoEvents();
                            percent += 3;
                            progressDialog.UpdateLabel("Downloading data ... " + downloadlasttimestamp);

                            progressDialog.UpdateProgress(50);
                            Thread.Sleep(1000);
                            progressDialog.UpdateProgress(99);
                        } while ((!RetrieveJobDataCancelled) && (!RetrieveJobDataOK));
                        if (RetrieveJobDataOK)
                        {
                            int timeSpan = timeOut;
                            datafilesize = ReponseRetrieveJobDataOnly.Count;
                            isRetrievingJobData = false;
                            System.Windows.Forms.Application.DoEvents();
                            if (ReponseRetrieveJobData.Count > 10)
                            {
                                int datacounter = 0;
                                for (int i = 0; i < ReponseRetrieveJobDataOnly.Count; i++)
                                {
                                    if (!ReponseRetrieveJobDataOnly[i].EndsWith("AAAAAAAA;") && !ReponseRetrieveJobDataOnly[i].StartsWith(":SCNAAAA"))
                                    {
                                        string temp = ReponseRetrieveJobDataOnly[i];
                                        {
                                            string tempstr = "";
                                            if ((i + 7) < ReponseRetrieveJobDataOnly.Count)
                                            {
                                                tempstr = ReponseRetrieveJobDataOnly[i].Substring(4, 16) + ReponseRetrieveJobDataOnly[i + 1].Substring(4, 16) +
                                                    ReponseRetrieveJobDataOnly[i + 2].Substring(4, 16) + ReponseRetrieveJobDataOnly[i + 3].Substring(4, 16) +
                                                    ReponseRetrieveJobDataOnly[i + 4].Substring(4, 16) + ReponseRetrieveJobDataOnly[i + 5].Substring(4, 16) +
                                                    ReponseRetrieveJobDataOnly[i + 6].Substring(4, 16) + ReponseRetrieveJobDataOnly[i + 7].Substring(4, 16);
                                                try
                                                {
                                                    DateTime recordtime = new DateTime(2000 + Int32.Parse(tempstr.Substring(0, 2)), Int32.Parse(tempstr.Substring(2, 2)), Int32.Parse(tempstr.Substring(4, 2)), Int32.Parse(tempstr.Substring(6, 2)), Int32.Parse(tempstr.Substring(8, 2)), Int32.Parse(tempstr.Substring(10, 2)));
                                                    byte[] dataBytes = StringToByteArray(tempstr);
                                                    double interval = (dataBytes[6] * 256 + dataBytes[7]) / 10.0;
                                                    double[] speedValues = new double[25];
                                                    for (int j = 0; j < 25; j++)
                                                    {
                                                        speedValues[j] = dataBytes[8 + 2 * j] * 256 + dataBytes[8 + 2 * j + 1];
                                                    }
                                                    double Humidity = dataBytes[60];
                                                    double Temperature = dataBytes[61] - 50;
                                                    double Vibration = BitConverter.ToInt16(new byte[] { dataBytes[63], dataBytes[62] }, 0);
                                                    for (int j = 0; j < 25; j++)
                                                    {
                                                        DataRecord record = new DataRecord();
                                                        record.datetime = recordtime.AddSeconds(j * interval);
                                                        record.depth = 0;
                                                        record.sourceid = 6;
                                                        record.valid = true;
                                                        record.visible = true;
                                                        record.valuelist = new List<double>();
                                                        record.valuelist.Add(speedValues[j]);
                                                        if (j != 24)
                                                        {
                                                            record.valuelist.Add(-999.25);
                                                            record.valuelist.Add(-999.25);
                                                            record.valuelist.Add(-999.25);
                                                        }
                                                        else
                                                        {
                                                            record.valuelist.Add(Vibration);
                                                            record.valuelist.Add(Temperature);
                                                            record.valuelist.Add(Humidity);
                                                        }
                                                        record.recordnumber = datacounter++;
                                                        DataRecordArrayToolDataTemp.Add(record);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {

                                                }
                                                i = i + 7;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        progressDialog.UpdateLabel("Finished");
                        progressDialog.UpdateProgress(100);
                        if (progressDialog.InvokeRequired)
                        {
                            progressDialog.BeginInvoke(new Action(() =>
                            {
                                if (DataRecordArrayToolDataTemp.Count > 0)
                                {
                                    // Display mode 7 is used for the temporary list, matching the
                                    // list filled above.
                                    DisplayData(7, true);
                                }
                                progressDialog.Close();
                            }));
                            return;
                        }
                        else
                        {
                            if (DataRecordArrayToolDataTemp.Count > 0)
                            {
                                DisplayData(7, true);
                            }
                            progressDialog.Close();
                        }
                    });
                    newThread.Start();

                    progressDialog.StartPosition = FormStartPosition.CenterParent;
                    progressDialog.ShowDialog();
                }
            }
            return datafilesize;
        }

        /// <summary>
        /// Stops any spin first, waits 500 ms, then sends the forward-spin command. If the reply
        /// arrives within 3000 ms and is not the fixed refusal string, monitoring starts. With no
        /// reply, nothing more is logged and monitoring does not start.
        /// </summary>
        private void buttonSpinForward_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK)
            {
                StopSpinning();
                Thread.Sleep(500);

                uint numBytesWritten = 0;
                string cmd_str = ":S090N150C01" + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                // The spin reply text is emptied so that the refusal comparison below only matches
                // a reply to this command.
                ReponseSpinCommand = "";
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    // Fonts switch as soon as the command is sent, before any reply, so the bold
                    // button marks the last direction requested.
                    buttonSpinForward.Font = new Font(buttonSpinForward.Font.Name, buttonSpinForward.Font.Size, FontStyle.Bold);
                    buttonSpinBackward.Font = new Font(buttonSpinBackward.Font.Name, buttonSpinBackward.Font.Size, FontStyle.Regular);
                    buttonStop.Font = new Font(buttonStop.Font.Name, buttonStop.Font.Size, FontStyle.Regular);
                    AddCommandMessage("Spin Forward ... ");
                    int startTime = System.Environment.TickCount;
                    int timeOut = 0;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                    if (ReadWriteRTCOK)
                    {
                        // An exact match with this reply string means the tool refused the spinner
                        // test. The refusal is logged in red and monitoring is not started.
                        if (ReponseSpinCommand == ":SCN1590000000000000;")
                        {
                            AddCommandMessage("the tool is in cycle running mode. Spinner Test is not allow." + "\n", 1);
                            return;
                        }
                        StartMonitoring();
                    }
                }
                else
                {
                    AddCommandMessage("failed to send command." + "\n", 1);
                }
            }
            else
            {
                AddCommandMessage("no tool connected." + "\n", 1);
            }
        }

        /// <summary>
        /// Appends text to the debug box, in red when flag is 1 and in the box's normal colour
        /// otherwise.
        /// </summary>
        private void AddCommandMessage(string message, int flag = 0)
        {
            // Once the box holds 20000 characters it is emptied before appending, which caps its
            // size.
            if (richTextBoxDebug.TextLength >= 20000)
            {
                richTextBoxDebug.Clear();
            }
            if (flag == 1)
            {
                // Placing a zero-length selection at the end makes AppendText use the red
                // SelectionColor. Restoring ForeColor afterwards keeps later default-colour
                // messages from turning red.
                richTextBoxDebug.SelectionStart = richTextBoxDebug.TextLength;
                richTextBoxDebug.SelectionLength = 0;
                richTextBoxDebug.SelectionColor = Color.Red;
                richTextBoxDebug.AppendText(message);
                richTextBoxDebug.SelectionColor = richTextBoxDebug.ForeColor;
            }
            else
            {
                richTextBoxDebug.AppendText(message);
            }
            // Scrolls so the newest message stays visible.
            richTextBoxDebug.ScrollToCaret();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same sequence as the forward handler but with the backward command: stop, wait 500 ms,
        /// send, set the fonts, wait for the reply, then check for refusal. Here ReponseSpinCommand
        /// is not emptied before sending.
        /// </summary>
        private void buttonSpinBackward_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK)
            {
                StopSpinning();

                Thread.Sleep(500);

                uint numBytesWritten = 0;
                string cmd_str = ":S090N150C02" + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    buttonSpinForward.Font = new Font(buttonSpinForward.Font.Name, buttonSpinForward.Font.Size, FontStyle.Regular);
                    buttonSpinBackward.Font = new Font(buttonSpinBackward.Font.Name, buttonSpinBackward.Font.Size, FontStyle.Bold);
                    buttonStop.Font = new Font(buttonStop.Font.Name, buttonStop.Font.Size, FontStyle.Regular);
                    AddCommandMessage("Spin Backward ... ");
                    int startTime = System.Environment.TickCount;
                    int timeOut = 0;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                    if (ReadWriteRTCOK)
                    {
                        if (ReponseSpinCommand == ":SCN1590000000000000;")
                        {
                            AddCommandMessage("the tool is in cycle running mode. Spinner Test is not allow." + "\n", 1);
                            return;
                        }
                        StartMonitoring();
                    }
                }
                else
                {
                    AddCommandMessage("failed to send command." + "\n", 1);
                }
            }
            else
            {
                AddCommandMessage("no tool connected." + "\n", 1);
            }
        }

        /// <summary>
        /// Sends the accelerate command without changing the button fonts. It logs "done." on a
        /// non-refusal reply within 3000 ms and a red timeout message otherwise. Monitoring is not
        /// started here.
        /// </summary>
        private void buttonAccelerate_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                string cmd_str = ":S090N150C04" + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    AddCommandMessage("Accelerate ... ");
                    int startTime = System.Environment.TickCount;
                    int timeOut = 0;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                    if (ReadWriteRTCOK)
                    {
                        if (ReponseSpinCommand == ":SCN1590000000000000;")
                        {
                            AddCommandMessage("the tool is in cycle running mode. Spinner Test is not allow." + "\n", 1);
                            return;
                        }
                        AddCommandMessage("done." + "\n");
                    }
                    else
                    {
                        AddCommandMessage("failed to get response from the tool." + "\n", 1);
                    }
                }
                else
                {
                    AddCommandMessage("failed to send command." + "\n", 1);
                }
            }
            else
            {
                AddCommandMessage("no tool connected." + "\n", 1);
            }
        }

        /// <summary>
        /// Mirrors the accelerate handler with the decelerate command and the same reply, refusal
        /// and timeout handling.
        /// </summary>
        private void buttonDecelerate_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                string cmd_str = ":S090N150C05" + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    AddCommandMessage("Decelerate ... ");
                    int startTime = System.Environment.TickCount;
                    int timeOut = 0;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                    if (ReadWriteRTCOK)
                    {
                        if (ReponseSpinCommand == ":SCN1590000000000000;")
                        {
                            AddCommandMessage("the tool is in cycle running mode. Spinner Test is not allow." + "\n", 1);
                            return;
                        }
                        AddCommandMessage("done." + "\n");
                    }
                    else
                    {
                        AddCommandMessage("failed to get response from the tool." + "\n", 1);
                    }
                }
                else
                {
                    AddCommandMessage("failed to send command." + "\n", 1);
                }
            }
            else
            {
                AddCommandMessage("no tool connected." + "\n", 1);
            }
        }

        /// <summary>
        /// Sends the stop command, bolds the Stop button and restarts monitoring once the tool
        /// replies within 3000 ms. No refusal check is made for stop.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                string cmd_str = ":S090N150C03" + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    buttonSpinForward.Font = new Font(buttonSpinForward.Font.Name, buttonSpinForward.Font.Size, FontStyle.Regular);
                    buttonSpinBackward.Font = new Font(buttonSpinBackward.Font.Name, buttonSpinBackward.Font.Size, FontStyle.Regular);
                    buttonStop.Font = new Font(buttonStop.Font.Name, buttonStop.Font.Size, FontStyle.Bold);
                    AddCommandMessage("Stop Spinning ... ");
                    int startTime = System.Environment.TickCount;
                    int timeOut = 0;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                    if (ReadWriteRTCOK)
                    {
                        StartMonitoring();
                    }
                }
                else
                {
                    AddCommandMessage("failed to send command." + "\n", 1);
                }
            }
            else
            {
                AddCommandMessage("no tool connected." + "\n", 1);
            }
        }

        /// <summary>
        /// Sends the same stop command as the Stop button but changes no fonts and logs nothing. It
        /// waits at most 2000 ms and ignores whether a reply came. The spin handlers call it before
        /// their own command.
        /// </summary>
        private void StopSpinning()
        {
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                string cmd_str = ":S090N150C03" + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    int timeOut = 0;
                    int startTime = System.Environment.TickCount;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 2000) && (!ReadWriteRTCOK));
                }
            }
        }

        /// <summary>
        /// The dirty state changes as soon as a cell is edited, before the value is committed, so
        /// EnableApplyRefresh runs on the first keystroke or selection.
        /// </summary>
        private void dataGridViewCycleConfiguration_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            EnableApplyRefresh();
        }

        /// <summary>
        /// Checks the committed value of a configuration cell and warns by message box. An invalid
        /// value is still kept, and EnableApplyRefresh runs either way. Header-row changes
        /// (RowIndex -1) are ignored.
        /// </summary>
        private void dataGridViewCycleConfiguration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                try
                {
                    switch (e.ColumnIndex)
                    {
                        // Column 1 controls column 4. Choosing "Alternating" makes the interval
                        // cell editable in black. Any other value greys it out and makes it
                        // read-only.
                        case 1:
                            if (dataGridViewCycleConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "Alternating")
                            {
                                dataGridViewCycleConfiguration.Rows[e.RowIndex].Cells[4].Style.ForeColor = Color.Black;
                                dataGridViewCycleConfiguration.Rows[e.RowIndex].Cells[4].ReadOnly = false;
                            }
                            else
                            {
                                dataGridViewCycleConfiguration.Rows[e.RowIndex].Cells[4].Style.ForeColor = SystemColors.GrayText;
                                dataGridViewCycleConfiguration.Rows[e.RowIndex].Cells[4].ReadOnly = true;
                            }
                            break;
                        case 3:
                            // Accepts hours of one or two digits, and minutes and seconds of one
                            // or two digits whose first digit is 0 to 5 when there are two. For
                            // example, "1:05:30" and "99:59:59" pass, while "01:60:00" fails.
                            Regex timeformat1 = new Regex(@"^([0-9]?\d):([0-5]?\d):([0-5]?\d)$");
                            if (!timeformat1.IsMatch(dataGridViewCycleConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                            {
                                MessageBox.Show("The input of Duration is not in correct format (HH:mm:ss)");
                            }
                            break;
                        case 4:
                            Regex timeformat2 = new Regex(@"^([0-9]?\d):([0-5]?\d):([0-5]?\d)$");
                            if (!timeformat2.IsMatch(dataGridViewCycleConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                            {
                                MessageBox.Show("The input of Alternating Cycle Interval is not in correct format (HH:mm:ss)");
                            }
                            break;
                        case 5:
                            // Accepts digits with an optional decimal point and fraction, such as
                            // "12", "12." and ".5". An empty string also matches. Signs and
                            // exponents like "-1" or "1e3" are rejected.
                            Regex floatformat = new Regex(@"^[0-9]*(?:\.[0-9]*)?$");
                            if (!floatformat.IsMatch(dataGridViewCycleConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                            {
                                MessageBox.Show("The input of Sampling Rate is not in correct format");
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the switch shows this same message whatever the column, for
                    // example a null cell Value whose ToString throws.
                    MessageBox.Show("The input of Speed is not in correct format");
                }
                EnableApplyRefresh();
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            GetToolSettings();
        }

        /// <summary>
        /// Writes the PC clock to the tool and reads it back only if the write reported success.
        /// </summary>
        private void buttonSyncRTC_Click(object sender, EventArgs e)
        {
            if (WriteRTC())
            {
                ReadRTC();
            }
        }

        /// <summary>
        /// Sends the current local time to the tool's clock. It returns false after showing a
        /// message when the send fails or no reply arrives within 3000 ms. When no tool is
        /// connected, nothing is sent and it returns true.
        /// </summary>
        private bool WriteRTC()
        {
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                DateTime dt = DateTime.Now;
                // Fields are two digits each, in this order: year minus 2000, month, day of week,
                // day, hour, minute and second. Day of week comes from DayOfWeek, which counts
                // Sunday as 00 through Saturday as 06, so a Wednesday is 03.
                string cmd_str = ":S090N43" + (dt.Year - 2000).ToString("D2") + dt.Month.ToString("D2") + ((int)dt.DayOfWeek).ToString("D2") + dt.Day.ToString("D2") + dt.Hour.ToString("D2") + dt.Minute.ToString("D2") + dt.Second.ToString("D2") + @";";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    int timeOut = 0;
                    int startTime = System.Environment.TickCount;
                    do
                    {
                        timeOut = System.Environment.TickCount - startTime;
                    } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                    if (!ReadWriteRTCOK)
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
            return true;
        }

        /// <summary>
        /// Sends a fixed clock-read command and confirms only that a reply flag was set within 3000
        /// ms. The reply itself is not read here. Like WriteRTC, it returns true without sending
        /// when no tool is connected.
        /// </summary>
        private bool ReadRTC()
        {
            if (ToolConnectOK)
            {
                uint numBytesWritten = 0;
                DateTime dt = DateTime.Now;
                string cmd_str = ":S090N42010000000000;";
                Byte[] WriteBytes = System.Text.Encoding.ASCII.GetBytes(cmd_str);
                ReadWriteRTCOK = false;
                if (SendCommand(WriteBytes, out numBytesWritten))
                {
                    int timeOut = 0;
                    int startTime = System.Environment.TickCount;
                    {
                        do
                        {
                            timeOut = System.Environment.TickCount - startTime;
                        } while ((timeOut < 3000) && (!ReadWriteRTCOK));
                        if (!ReadWriteRTCOK)
                        {
                            MessageBox.Show("Failed to get response from the tool");
                            return false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The return value of ReadRTC is ignored. Failures are already reported by ReadRTC's own
        /// message boxes.
        /// </summary>
        private void buttonReadRTC_Click(object sender, EventArgs e)
        {
            ReadRTC();
        }
    }
}
