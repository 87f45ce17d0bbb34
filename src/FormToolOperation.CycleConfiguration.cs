/*
 * Reads and writes a tool's cycle programme over an ASCII command protocol, and lets the user edit
 * that programme in a grid. Write methods send commands through SendCommand, clear ReadWriteRTCOK
 * first, then spin until it turns true or 3 seconds pass. Read methods clear
 * ReponseRetrieveJobData and the retrieval flags, and set the expected byte count on
 * datatranceiver. They then spin up to 5 seconds on RetrieveJobDataOK or RetrieveJobDataCancelled
 * and decode the 21-character response lines into bytes. The add, insert and remove handlers keep
 * cyclelist and the grid rows index-aligned, up to 16 cycles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using FTD2XX_NET;
using NationalInstruments.UI;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using TestShared;
using TcpComms;

namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {

        #region Reusable Functions
        /// <summary>
        /// Writes one cycle to the tool as two register commands, 2*idx and 2*idx+1, and each must
        /// be acknowledged. It returns true only when both are acknowledged, and shows a message
        /// box and returns false on the first failure. Cycle idx 3 therefore uses registers 06 and
        /// 07, so idx is expected to stay in 0..15 to keep the two-digit hex register within range.
        /// </summary>
        bool SendCycleConfiguration(CycleConfiguration cycleConfiguration, int idx)
        {
            // The connection is checked before each of the two commands, so a disconnect between
            // them stops the second write.
            if (ToolConnectOK == true)
            {
                UInt32 ftdftc = 0;

                String command = "";
                // The direction, a 24-bit big-endian duration and a speed flag are packed as hex
                // pairs; speed 0 ends in "00", any other speed in "55". Example: idx 3, direction
                // 2, duration 600 gives ":S090N050C060200025800;", since 600/65536=0,
                // (600%65536)/256=2 and 600%256=0x58. Each part stays two hex digits only while
                // duration is below 16777216 and direction below 256.
                if (cycleConfiguration.speed == 0)
                    command = ":S090N050C" + (idx * 2).ToString("X2") + cycleConfiguration.direction.ToString("X2") + (cycleConfiguration.duration / (256 * 256)).ToString("X2") +
                        ((cycleConfiguration.duration % (256 * 256)) / 256).ToString("X2") + (cycleConfiguration.duration % 256).ToString("X2") + "00;";
                else
                    command = ":S090N050C" + (idx * 2).ToString("X2") + cycleConfiguration.direction.ToString("X2") + (cycleConfiguration.duration / (256 * 256)).ToString("X2") +
                        ((cycleConfiguration.duration % (256 * 256)) / 256).ToString("X2") + (cycleConfiguration.duration % 256).ToString("X2") + "55;";
                byte[] array = Encoding.ASCII.GetBytes(command);
                // The flag is cleared before sending, so a true left over from an earlier reply
                // cannot end the wait below early.
                ReadWriteRTCOK = false;
                if (SendCommand(array,out ftdftc))
                {
                    int starttick = Environment.TickCount;
                    int duration = 0;
                    // Busy-waits on the UI thread without sleeping. The loop ends early only when
                    // ReadWriteRTCOK becomes true, which this method never sets, so the
                    // acknowledgement has to be flagged by code running elsewhere. The TickCount
                    // subtraction stays correct across its wrap-around because int arithmetic is
                    // unchecked by default.
                    do
                    {
                        duration = Environment.TickCount - starttick;
                    }
                    while (duration < 3000 && ReadWriteRTCOK == false);
                    // A false flag after the loop means the 3000 ms passed with no
                    // acknowledgement.
                    if (ReadWriteRTCOK == false)
                    {
                        MessageBox.Show("Failed to get response from the tool");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command for Cycle Options");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No tool connected");
                return false;
            }

            if (ToolConnectOK == true)
            {
                UInt32 ftdftc = 0;
                // The second register holds two 16-bit big-endian values plus a "00" pad. Example:
                // idx 3, interval 60, sampling rate 10 gives ":S090N050C07003C000A00;".
                String command = ":S090N050C" + (idx * 2 + 1).ToString("X2") + (cycleConfiguration.alternativecycleinterval / 256).ToString("X2") + (cycleConfiguration.alternativecycleinterval % 256).ToString("X2") +
                    (cycleConfiguration.samplingrate / 256).ToString("X2") + (cycleConfiguration.samplingrate % 256).ToString("X2") + "00;";
                byte[] array = Encoding.ASCII.GetBytes(command);
                ReadWriteRTCOK = false;
                if (SendCommand(array, out ftdftc))
                {
                    int starttick = Environment.TickCount;
                    int duration = 0;
                    do
                    {
                        duration = Environment.TickCount - starttick;
                    }
                    while (duration < 3000 && ReadWriteRTCOK == false);
                    if (ReadWriteRTCOK == false)
                    {
                        MessageBox.Show("Failed to get response from the tool");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command for Cycle Options");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No tool connected");
                return false;
            }

            // Reached only when both registers were sent and acknowledged.
            return true;
        }

        /// <summary>
        /// Sends the programme start time and the repeat value in one command and waits up to 3
        /// seconds for the acknowledgement. It returns false, with a message box, when no tool is
        /// connected, the send fails or no reply arrives.
        /// </summary>
        bool SendCycleOptions(DateTime starttime, int repeat)
        {
            if (ToolConnectOK == true)
            {
                UInt32 ftdftc = 0;

                // The year is stored as an offset from 2000 in 6 bits, so only years 2000 to 2063
                // survive the packing below.
                byte yyyy = (byte)(starttime.Year - 2000);
                byte MM = (byte)starttime.Month;
                byte dd = (byte)starttime.Day;
                byte HH = (byte)starttime.Hour;
                byte mm = (byte)starttime.Minute;
                byte ss = (byte)starttime.Second;

                // The date and time are packed into one 32-bit word, from the top: year 6 bits,
                // month 4, day 5, hour 5, minute 6, second 6. The byte casts drop the bits that
                // belong to the next byte. Example: minute 30, second 45 gives (30<<6)|45 = 1965,
                // which truncates to 0xAD. Minute's upper four bits, 30>>2 = 7, then go into the
                // low nibble of nibble5.
                byte nibble4 = (byte)((mm << 6) | ss);
                byte nibble5 = (byte)((HH << 4) | (mm >> 2));
                byte nibble6 = (byte)((MM << 6) | (dd << 1) | (HH >> 4));
                byte nibble7 = (byte)((yyyy << 2) | (MM >> 2));

                /* Start Time and Total Cycle NC */
                String command = ":S090N050C20" + repeat.ToString("D2") + nibble7.ToString("X2") + nibble6.ToString("X2") + nibble5.ToString("X2") + nibble4.ToString("X2") + ";";
                // The repeat value is written in decimal ("D2"), not hex, and the packed word
                // follows with its most significant byte (nibble7) first.
                byte[] array = Encoding.ASCII.GetBytes(command);

                // Same acknowledgement handshake as in SendCycleConfiguration: clear the flag,
                // send, and spin for up to 3000 ms.
                ReadWriteRTCOK = false;
                if (SendCommand(array, out ftdftc))
                {
                    int starttick = Environment.TickCount;
                    int duration = 0;
                    do
                    {
                        duration = Environment.TickCount - starttick;
                    }
                    while (duration < 3000 && ReadWriteRTCOK == false);
                    if (ReadWriteRTCOK == false)
                    {
                        MessageBox.Show("Failed to get response from the tool");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to send command for Cycle Options");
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
        /// Syncs the clock and then refreshes the mode, serial number, job count and cycle
        /// configuration from the tool. It returns false only when WriteRTC fails; it ignores the
        /// results of the later reads and returns true even if they fail.
        /// </summary>
        bool GetToolSettings()
        {
            // ReadRTC runs only after a successful WriteRTC, and no other step runs when the write
            // fails.
            if (WriteRTC() == true)
                ReadRTC();
            else
                return false;

            GetToolMode();
            GetToolSerialNumber();
            // CurrentJobCount is overwritten with GetJobCount's return value each time settings
            // are fetched.
            CurrentJobCount = GetJobCount();
            GetCycleConfiguration();

            return true;
        }

        /// <summary>
        /// Reads two calibration tables, torque then temperature, from the tool's memory map and
        /// fills dataGridViewCalibTorque and dataGridViewCalibTemp. The speed radio button chooses
        /// which address range is read. It always returns 1, and reports failures only through
        /// message boxes.
        /// </summary>
        int GetTorqueTempCalibration()
        {
            // isLowSpeed is refreshed from the radio button on every call, before the connection
            // check.
            if (radioButtonLow.Checked)
                isLowSpeed = true;
            else
                isLowSpeed = false;

            if (ToolConnectOK == true)
            {
                StopMomintoring();
                GetToolMode();          // no need but to retrieval retrieval data

                UInt32 ftdftc = 0;
                String command = "";

                /* torque  g cm */

                if (isLowSpeed)
                    command = ":S090N1B0C010000028000;";            
                else
                    command = ":S090N1B0C010080028000;";

                // Each read resets the completion and cancel flags, marks a retrieval in progress
                // and empties the response list. Lines from an earlier read therefore cannot be
                // mixed into this one.
                byte[] array = Encoding.ASCII.GetBytes(command);
                RetrieveJobDataOK = false;
                RetrieveJobDataCancelled = false;
                isRetrievingJobData = true;
                ReponseRetrieveJobData.Clear();
                // 128 bytes is 16 response lines of 8 bytes each, which is the line count the
                // decoder below requires.
                datatranceiver.RetrievingMemoryMapDataExpectedSize = 128;
                datatranceiver.RetrievingMemoryMapDataReceivedSize = 0;

                // The wait ends on success, on cancellation or after 5000 ms. The expected and
                // received sizes are then zeroed so the transceiver stops collecting memory-map
                // data.
                if (SendCommand(array, out ftdftc))
                {
                    int starttick = Environment.TickCount;
                    int duration = 0;
                    do
                    {
                        duration = Environment.TickCount - starttick;
                    }
                    while (duration < 5000 && RetrieveJobDataCancelled == false && RetrieveJobDataOK == false);
                    datatranceiver.RetrievingMemoryMapDataExpectedSize = 0;
                    datatranceiver.RetrievingMemoryMapDataReceivedSize = 0;
                    if (RetrieveJobDataOK == true)
                    {
                        int j = ReponseRetrieveJobData.Count;
                        // Retrieval is marked finished and pending UI messages are processed
                        // before the lines are decoded.
                        isRetrievingJobData = false;
                        Application.DoEvents();

                        if (ReponseRetrieveJobData.Count == 16)
                        {
                            List<int> clockwisetable = new List<int>();
                            List<int> counterclockwisetable = new List<int>();

                            int clockwisevoltage = 0;
                            byte[] data;
                            float v;

                            for (int i = 0; i < 8; ++i)
                            {
                                // A valid line is 21 characters, and characters 4 to 19 are its 16
                                // hex digits, which give 8 bytes. Lines of any other length are
                                // skipped, which shifts later values up in the table.
                                if (ReponseRetrieveJobData[i].Length == 21)
                                {
                                    data = StringToByteArray(ReponseRetrieveJobData[i].Substring(4, 16));
                                    // A line whose first three bytes are 0x55 is a marker: byte 3
                                    // holds a count, and only the float in bytes 4 to 7 is a table
                                    // value. Any other line contributes two floats, read in the
                                    // machine's byte order and truncated to int.
                                    if (ReponseRetrieveJobData[i].Substring(4, 6) != "555555")
                                    {
                                        v = BitConverter.ToSingle(data, 0);
                                        clockwisetable.Add((int)v);
                                        v = BitConverter.ToSingle(data, 4);
                                        clockwisetable.Add((int)v);
                                    }
                                    else
                                    {
                                        // clockwisevoltage stays 0 unless a marker line is found,
                                        // and then no grid rows are shown.
                                        clockwisevoltage = data[3];
                                        v = BitConverter.ToSingle(data, 4);
                                        clockwisetable.Add((int)v);
                                    }
                                }
                            }

                            int counterclockwisevoltage = 0;
                            for (int i = 8; i < 16; ++i)
                            {
                                if (ReponseRetrieveJobData[i].Length == 21)
                                {
                                    data = StringToByteArray(ReponseRetrieveJobData[i].Substring(4, 16));
                                    if (ReponseRetrieveJobData[i].Substring(4, 6) != "555555")
                                    {
                                        v = BitConverter.ToSingle(data, 0);
                                        counterclockwisetable.Add((int)v);
                                        v = BitConverter.ToSingle(data, 4);
                                        counterclockwisetable.Add((int)v);
                                    }
                                    else
                                    {
                                        counterclockwisevoltage = data[3];
                                        v = BitConverter.ToSingle(data, 4);
                                        counterclockwisetable.Add((int)v);
                                    }
                                }
                            }

                            int j1 = 1;
                            dataGridViewCalibTorque.Rows.Clear();
                            // Row count is the smallest of both table lengths and both marker
                            // counts. Example: 15 values on each side with marker counts 5 and 7
                            // gives 5 rows.
                            for (int k = 0; k < clockwisetable.Count && k < counterclockwisetable.Count && k < clockwisevoltage && k < counterclockwisevoltage; ++k)
                            {
                                dataGridViewCalibTorque.Rows.Add();
                                dataGridViewCalibTorque.Rows[k].Cells[0].Value = (j1++).ToString();
                                dataGridViewCalibTorque.Rows[k].Cells[1].Value = clockwisetable[k].ToString();
                                dataGridViewCalibTorque.Rows[k].Cells[2].Value = counterclockwisetable[k].ToString();
                            }
                        }
                        else
                            MessageBox.Show("Failed to load calibration data from the tool");
                    }
                    else
                        MessageBox.Show("Failed to load calibration data from the tool. Timeout.");

                    /* temperature */

                    if (isLowSpeed)
                        command = ":S090N1B0C010000018000;";
                    else
                        command = ":S090N1B0C010080018000;";

                    // The temperature table is requested only when the torque request was sent
                    // successfully, even if its reply timed out or was malformed.
                    array = Encoding.ASCII.GetBytes(command);
                    RetrieveJobDataOK = false;
                    RetrieveJobDataCancelled = false;
                    isRetrievingJobData = true;
                    ReponseRetrieveJobData.Clear();
                    datatranceiver.RetrievingMemoryMapDataExpectedSize = 128;
                    datatranceiver.RetrievingMemoryMapDataReceivedSize = 0;

                    if (SendCommand(array, out ftdftc))
                    {
                        starttick = Environment.TickCount;
                        duration = 0;
                        do
                        {
                            duration = Environment.TickCount - starttick;
                        }
                        while (duration < 5000 && RetrieveJobDataCancelled == false && RetrieveJobDataOK == false);
                        datatranceiver.RetrievingMemoryMapDataExpectedSize = 0;
                        datatranceiver.RetrievingMemoryMapDataReceivedSize = 0;
                        if (RetrieveJobDataOK == true)
                        {
                            int j = ReponseRetrieveJobData.Count;
                            isRetrievingJobData = false;
                            Application.DoEvents();

                            if (ReponseRetrieveJobData.Count == 16)
                            {
                                List<int> clockwisetable = new List<int>();
                                // The second column of the temperature table is kept as float,
                                // because it holds a reciprocal rather than the raw value.
                                List<float> counterclockwisetable = new List<float>();

                                int clockwisevoltage = 0;
                                byte[] data;
                                float v;

                                for (int i = 0; i < 8; ++i)
                                {
                                    if (ReponseRetrieveJobData[i].Length == 21)
                                    {
                                        data = StringToByteArray(ReponseRetrieveJobData[i].Substring(4, 16));
                                        if (ReponseRetrieveJobData[i].Substring(4, 6) != "555555")
                                        {
                                            v = BitConverter.ToSingle(data, 0);
                                            clockwisetable.Add((int)v);
                                            v = BitConverter.ToSingle(data, 4);
                                            clockwisetable.Add((int)v);
                                        }
                                        else
                                        {
                                            clockwisevoltage = data[3];
                                            v = BitConverter.ToSingle(data, 4);
                                            clockwisetable.Add((int)v);
                                        }
                                    }
                                }

                                int counterclockwisevoltage = 0;
                                for (int i = 8; i < 16; ++i)
                                {
                                    if (ReponseRetrieveJobData[i].Length == 21)
                                    {
                                        data = StringToByteArray(ReponseRetrieveJobData[i].Substring(4, 16));
                                        if (ReponseRetrieveJobData[i].Substring(4, 6) != "555555")
                                        {
                                            v = BitConverter.ToSingle(data, 0);
                                            // Counter-clockwise temperature values are shown as
                                            // 1000 divided by the stored float. Example: a stored
                                            // 4.0 is shown as 250.
                                            counterclockwisetable.Add(1000 / v);
                                            v = BitConverter.ToSingle(data, 4);
                                            counterclockwisetable.Add(1000 / v);
                                        }
                                        else
                                        {
                                            counterclockwisevoltage = data[3];
                                            v = BitConverter.ToSingle(data, 4);
                                            counterclockwisetable.Add(1000 / v);
                                        }
                                    }
                                }

                                int j1 = 1;
                                dataGridViewCalibTemp.Rows.Clear();
                                for (int k = 0; k < clockwisetable.Count && k < counterclockwisetable.Count && k < clockwisevoltage && k < counterclockwisevoltage; ++k)
                                {
                                    dataGridViewCalibTemp.Rows.Add();
                                    dataGridViewCalibTemp.Rows[k].Cells[0].Value = (j1++).ToString();
                                    dataGridViewCalibTemp.Rows[k].Cells[1].Value = clockwisetable[k].ToString();
                                    // "F0" rounds the reciprocal to a whole number for display.
                                    dataGridViewCalibTemp.Rows[k].Cells[2].Value = counterclockwisetable[k].ToString("F0");
                                }
                            }
                            else
                                MessageBox.Show("Failed to load calibration data from the tool");
                        }
                        else
                            MessageBox.Show("Failed to load calibration data from the tool. Timeout.");
                    }
                }
            }

            // Returns 1 on every path, including no connection and failed reads, so callers cannot
            // detect failure from the result.
            return 1;
        }

        /// <summary>
        /// Reads the cycle programme block from the tool's memory map. It decodes the record
        /// interval, start time, cycle count, repeat option, both torque levels and up to 16 cycle
        /// entries into fields, controls, cyclelist and the grid. It returns -1 when a response
        /// line is malformed and 1 otherwise; isCycleConfigurationReady is set only after a full
        /// decode.
        /// </summary>
        int GetCycleConfiguration()
        {
            if (ToolConnectOK == true)
            {
                StopMomintoring();
                GetToolMode();          // no need but to retrieval retrieval data

                UInt32 ftdftc = 0;

                String command = ":S090N1B0C010030009400;";

                byte[] array = Encoding.ASCII.GetBytes(command);
                RetrieveJobDataOK = false;
                RetrieveJobDataCancelled = false;
                isRetrievingJobData = true;
                ReponseRetrieveJobData.Clear();
                // 148 bytes covers the 16-byte header, 16 cycle entries of 8 bytes (bytes 16 to
                // 143) and two 16-bit torque levels at bytes 144 to 147.
                datatranceiver.RetrievingMemoryMapDataExpectedSize = 148;
                datatranceiver.RetrievingMemoryMapDataReceivedSize = 0;

                if (SendCommand(array, out ftdftc))
                {
                    int starttick = Environment.TickCount;
                    int duration = 0;
                    do
                    {
                        duration = Environment.TickCount - starttick;
                    }
                    while (duration < 5000 && RetrieveJobDataCancelled == false && RetrieveJobDataOK == false);
                    datatranceiver.RetrievingMemoryMapDataExpectedSize = 0;
                    datatranceiver.RetrievingMemoryMapDataReceivedSize = 0;
                    if (RetrieveJobDataOK == true)
                    {
                        int j = ReponseRetrieveJobData.Count;
                        isRetrievingJobData = false;
                        Application.DoEvents();

                        // Fewer than 11 lines is silently ignored: no message is shown and the
                        // grid is left as it was.
                        if (ReponseRetrieveJobData.Count > 10)
                        {
                            string startreocrd = "";

                            for (int i = 0; i < ReponseRetrieveJobData.Count; ++i)
                            {
                                // Each line must be 21 characters. Its 16 payload hex digits are
                                // appended in arrival order, so the concatenated string is the
                                // memory block from byte 0 on.
                                if (ReponseRetrieveJobData[i].Length == 21)
                                    startreocrd += ReponseRetrieveJobData[i].Substring(4, 16);
                                else
                                {
                                    MessageBox.Show("Failed to read cycle configuration from the tool");
                                    return -1;
                                }
                            }

                            try
                            {
                                byte[] starttime_bytes = StringToByteArray(startreocrd);

                                // Bytes 2 and 3 hold the record interval as a big-endian 16-bit
                                // value.
                                recordinterval = (starttime_bytes[2] * 256 + starttime_bytes[3]);

                                // Bytes 4 to 9 are formatted as hex digits and read as decimal
                                // text, so each byte holds two packed decimal digits. Example:
                                // 0x24 becomes "24", not 36.
                                String _starttime = "20" + starttime_bytes[4].ToString("X2") + "-" + starttime_bytes[5].ToString("X2") + "-" + starttime_bytes[6].ToString("X2")
                                                        + " " + starttime_bytes[7].ToString("X2")
                                                        + ":" + starttime_bytes[8].ToString("X2")
                                                        + ":" + starttime_bytes[9].ToString("X2");
                                // If the decoded text is not a valid date, for example an erased
                                // 0xFF byte giving month "FF", the fixed fallback in the catch is
                                // used instead.
                                try
                                {
                                    starttime = DateTime.Now;
                                    starttime = DateTime.Parse(_starttime);
                                }
                                catch (Exception)
                                {
                                    starttime = DateTime.Parse("2000-01-01");
                                }

                                // 0xFF in byte 10 is treated as zero cycles.
                                if (starttime_bytes[10] == 0xFF)
                                    totalcycle = 0;
                                else
                                    totalcycle = starttime_bytes[10];

                                repeatoption = (int)starttime_bytes[11];

                                // A repeat byte outside the combo box's item range throws here,
                                // and the outer catch turns that into the failure message.
                                comboBoxCycleRepeat.SelectedIndex = (int)repeatoption;

                                dateTimePickerStartTime.Value = starttime;

                                // Both torque levels are big-endian 16-bit values taken from the
                                // last four bytes of the block.
                                torquelevelair = starttime_bytes[144] * 256 + starttime_bytes[145];
                                torquelevelwater = starttime_bytes[146] * 256 + starttime_bytes[147];

                                labelTorqueLevelAir.Text = torquelevelair.ToString();
                                labelTorqueLevelWater.Text = torquelevelwater.ToString();

                                richTextBoxDebug.AppendText("[Torque Level Air] = " + torquelevelair + "  [Torque Level Water] = " + torquelevelwater);

                                // cyclelist is rebuilt from scratch, and the grid is given one row
                                // per slot before empty slots are pruned.
                                cyclelist.Clear();
                                dataGridViewCycleConfiguration.RowCount = totalcycle;
                                for (int i = 0; i < totalcycle; ++i)
                                {
                                    try
                                    {
                                        // Each cycle entry is 8 bytes starting at offset 16. A
                                        // first byte of 0xFF marks an empty slot. Its grid row is
                                        // removed after the loop, and no CycleConfiguration is added for it.
                                        if (starttime_bytes[16 + 8 * i] == 0xFF) continue;

                                        CycleConfiguration cc = new CycleConfiguration();
                                        // Bit 7 of the first entry byte is the speed flag and the
                                        // remaining bits are the direction. Example: 0x82 (130)
                                        // gives direction 2 with speed 1 (High), and 0x02 gives
                                        // direction 2 with speed 0 (Low).
                                        int firstbyte = starttime_bytes[16 + 8 * i];
                                        if (firstbyte >= 128)
                                        {
                                            cc.direction = firstbyte - 128;
                                            cc.speed = 1;
                                        }
                                        else
                                        {
                                            cc.direction = firstbyte;
                                            cc.speed = 0;
                                        }
                                        // Duration is a 24-bit big-endian value in bytes 1 to 3;
                                        // the interval and sampling rate are 16-bit big-endian
                                        // values in bytes 4 to 5 and 6 to 7.
                                        cc.duration = starttime_bytes[16 + 8 * i + 1] * 256 * 256 + starttime_bytes[16 + 8 * i + 2] * 256 + starttime_bytes[16 + 8 * i + 3];
                                        cc.alternativecycleinterval = starttime_bytes[16 + 8 * i + 4] * 256 + starttime_bytes[16 + 8 * i + 5];
                                        cc.samplingrate = starttime_bytes[16 + 8 * i + 6] * 256 + starttime_bytes[16 + 8 * i + 7];

                                        cyclelist.Add(cc);

                                        dataGridViewCycleConfiguration.Rows[i].Cells[0].Value = (i + 1).ToString();

                                        // Only Alternating makes the interval cell (column 4)
                                        // editable. Forward and Backward gray it out and lock it,
                                        // and Sleep leaves its read-only state and colour as they
                                        // were.
                                        switch (cc.direction)
                                        {
                                            case 0:
                                                dataGridViewCycleConfiguration.Rows[i].Cells[1].Value = "Forward";
                                                dataGridViewCycleConfiguration.Rows[i].Cells[4].ReadOnly = true;
                                                dataGridViewCycleConfiguration.Rows[i].Cells[4].Style.ForeColor = SystemColors.GrayText;
                                                break;
                                            case 1:
                                                dataGridViewCycleConfiguration.Rows[i].Cells[1].Value = "Backward";
                                                dataGridViewCycleConfiguration.Rows[i].Cells[4].ReadOnly = true;
                                                dataGridViewCycleConfiguration.Rows[i].Cells[4].Style.ForeColor = SystemColors.GrayText;
                                                break;
                                            case 2:
                                                dataGridViewCycleConfiguration.Rows[i].Cells[1].Value = "Alternating";
                                                dataGridViewCycleConfiguration.Rows[i].Cells[4].ReadOnly = false;
                                                dataGridViewCycleConfiguration.Rows[i].Cells[4].Style.ForeColor = Color.Black;
                                                break;
                                            case 3:
                                                dataGridViewCycleConfiguration.Rows[i].Cells[1].Value = "Sleep";
                                                break;
                                        }

                                        switch (cc.speed)
                                        {
                                            case 0:
                                                dataGridViewCycleConfiguration.Rows[i].Cells[2].Value = "Low";
                                                break;
                                            case 1:
                                                dataGridViewCycleConfiguration.Rows[i].Cells[2].Value = "High";
                                                break;
                                        }

                                        // Seconds are shown as hh:mm:ss. Example: 3725 gives
                                        // "01:02:05". Hours are not capped at 24, so a large
                                        // duration shows more than two hour digits.
                                        dataGridViewCycleConfiguration.Rows[i].Cells[3].Value = (cc.duration / 3600).ToString("D2") + ":" +
                                                ((cc.duration % 3600) / 60).ToString("D2") + ":" +
                                                ((cc.duration % 60)).ToString("D2");

                                        dataGridViewCycleConfiguration.Rows[i].Cells[4].Value = (cc.alternativecycleinterval / 3600).ToString("D2") + ":" +
                                                ((cc.alternativecycleinterval % 3600) / 60).ToString("D2") + ":" +
                                                ((cc.alternativecycleinterval % 60)).ToString("D2");

                                        // The sampling rate is stored in tenths. Example: 10 is
                                        // shown as "1.0" and 25 as "2.5".
                                        dataGridViewCycleConfiguration.Rows[i].Cells[5].Value = (cc.samplingrate / 10.0).ToString("####0.0");
                                    }
                                    catch (Exception e)
                                    {
                                    }
                                }

                                // Rows of empty slots are removed, and the remaining rows are renumbered.
                                for (int i = totalcycle - 1; i >= 0; --i)
                                    if (starttime_bytes[16 + 8 * i] == 0xFF)
                                        dataGridViewCycleConfiguration.Rows.RemoveAt(i);
                                // Renumbering after the pruning keeps column 0 sequential, so it
                                // matches the positions in cyclelist.
                                for (int i = 0; i < dataGridViewCycleConfiguration.Rows.Count; ++i)
                                    dataGridViewCycleConfiguration.Rows[i].Cells[0].Value = (i + 1).ToString();

                                isCycleConfigurationReady = true;
                            }
                            catch (Exception e)
                            {
                                // Any decoding or UI error in the block ends the update here,
                                // leaving isCycleConfigurationReady unchanged.
                                MessageBox.Show("Failed to read cycle configuration from the tool");
                            }
                        }
                    }
                    else
                        MessageBox.Show("Failed to read cycle configuration from the tool. Timeout.");
                }
            }

            return 1;
        }


        #endregion
        /// <summary>
        /// Re-reads the cycle configuration from the tool, replacing any unsaved grid edits.
        /// </summary>
        void button8_Click(object sender, EventArgs e)
        {
            GetCycleConfiguration();
        }
        /// <summary>
        /// Marks unsent edits by enabling the apply button and showing it in bold; every edit
        /// handler calls this.
        /// </summary>
        void EnableApplyRefresh()
        {
            this.buttonApplyConfigurationChange.Enabled = true;
            this.buttonApplyConfigurationChange.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point);
        }
        /// <summary>
        /// Appends a default cycle to the end of cyclelist and the grid and selects the new row.
        /// The grid is capped at 16 rows, matching the 16 entry slots in the tool's memory block,
        /// and any exception is swallowed.
        /// </summary>
        void buttonAddRow_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewCycleConfiguration.RowCount >= 16)
                {
                    MessageBox.Show("Already reach the maximum of 16 rows.");
                    return;
                }
                CycleConfiguration cc = new CycleConfiguration();
                cc.direction = 0;
                cc.speed = 0;
                // Defaults: forward, low speed, 600 s duration (shown as "00:10:00"), 60 s
                // interval ("00:01:00") and sampling value 10 ("1.0").
                cc.duration = 10 * 60;
                cc.alternativecycleinterval = 60;
                cc.samplingrate = 10;
                // The list entry is added before the grid row, so both stay at the same index.
                cyclelist.Add(cc);

                dataGridViewCycleConfiguration.Rows.Add();
                // After Rows.Add the new row is last, so its number equals the new row count.
                dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[0].Value = dataGridViewCycleConfiguration.Rows.Count.ToString();
                switch (cc.direction)
                {
                    case 0:
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[1].Value = "Forward";
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[4].ReadOnly = true;
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[4].Style.ForeColor = SystemColors.GrayText;
                        break;
                    case 1:
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[1].Value = "Backward";
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[4].ReadOnly = true;
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[4].Style.ForeColor = SystemColors.GrayText;
                        break;
                    case 2:
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[1].Value = "Alternating";
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[4].ReadOnly = false;
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[4].Style.ForeColor = Color.Black;
                        break;
                    case 3:
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[1].Value = "Sleep";
                        break;
                }
                switch (cc.speed)
                {
                    case 0:
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[2].Value = "Low";
                        break;
                    case 1:
                        dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[2].Value = "High";
                        break;
                }
                dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[3].Value = (cc.duration / 3600).ToString("D2") + ":" +
                        ((cc.duration % 3600) / 60).ToString("D2") + ":" +
                        ((cc.duration % 60)).ToString("D2");
                dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[4].Value = (cc.alternativecycleinterval / 3600).ToString("D2") + ":" +
                        ((cc.alternativecycleinterval % 3600) / 60).ToString("D2") + ":" +
                        ((cc.alternativecycleinterval % 60)).ToString("D2");
                dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.Rows.Count - 1].Cells[5].Value = (cc.samplingrate / 10.0).ToString("####0.0");

                // Selecting the new row gives the remove and insert handlers a target.
                dataGridViewCycleConfiguration.Rows[dataGridViewCycleConfiguration.RowCount - 1].Selected = true;
                EnableApplyRefresh();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Removes the selected cycle after confirmation, from cyclelist and the grid at the same
        /// index, and then renumbers the rows. Nothing is removed when no row is selected, and any
        /// exception is swallowed.
        /// </summary>
        void buttonRemoveRow_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewCycleConfiguration.SelectedRows.Count > 0)
                {
                    // The confirmation defaults to No (Button2), so pressing Enter does not delete
                    // the row.
                    if (MessageBox.Show("Are you sure to remove the row #" + (dataGridViewCycleConfiguration.SelectedRows[0].Index + 1).ToString() + "?", "Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (dataGridViewCycleConfiguration.RowCount > 0)
                        {
                            if (dataGridViewCycleConfiguration.SelectedRows.Count > 0)
                            {
                                // The list entry is removed first, while SelectedRows[0].Index
                                // still points at the row being deleted; the grid row is removed
                                // at that same index next.
                                cyclelist.RemoveAt(dataGridViewCycleConfiguration.SelectedRows[0].Index);
                                dataGridViewCycleConfiguration.Rows.RemoveAt(dataGridViewCycleConfiguration.SelectedRows[0].Index);

                                /* Reseqeuence the index */
                                if (dataGridViewCycleConfiguration.SelectedRows.Count > 0)
                                {
                                    // Renumbering starts from whichever row the grid selects after
                                    // the removal and runs to the end.
                                    for (int i = dataGridViewCycleConfiguration.SelectedRows[0].Index; i < dataGridViewCycleConfiguration.Rows.Count; ++i)
                                        dataGridViewCycleConfiguration.Rows[i].Cells[0].Value = (i + 1).ToString();
                                }
                            }
                            else
                                dataGridViewCycleConfiguration.Rows.RemoveAt(dataGridViewCycleConfiguration.Rows.Count - 1);
                        }
                    }
                    EnableApplyRefresh();
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Inserts a default cycle above the selected row, at the same index in cyclelist and the
        /// grid, and selects it. Nothing is inserted when no row is selected or the grid already
        /// has 16 rows.
        /// </summary>
        void buttonInsertRow_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewCycleConfiguration.RowCount == 16)
                {
                    MessageBox.Show("Already reach the maximum of 16 rows.");
                    return;
                }

                if (dataGridViewCycleConfiguration.RowCount < 16)
                {
                    if (dataGridViewCycleConfiguration.SelectedRows.Count > 0)
                    {
                        // The new cycle takes the selected row's index, which pushes that row and
                        // all later rows down by one.
                        int idx = dataGridViewCycleConfiguration.SelectedRows[0].Index;

                        CycleConfiguration cc = new CycleConfiguration();
                        cc.direction = 0;
                        cc.duration = 10 * 60;
                        cc.alternativecycleinterval = 60;
                        cc.samplingrate = 10;
                        // Speed is not set here, so the inserted cycle keeps whatever default
                        // CycleConfiguration gives it, and the Low/High cell follows that value.
                        cyclelist.Insert(idx, cc);

                        dataGridViewCycleConfiguration.Rows.Insert(idx, 1);
                        dataGridViewCycleConfiguration.Rows[idx].Cells[0].Value = (idx + 1).ToString();
                        switch (cc.direction)
                        {
                            case 0:
                                dataGridViewCycleConfiguration.Rows[idx].Cells[1].Value = "Forward";
                                dataGridViewCycleConfiguration.Rows[idx].Cells[4].ReadOnly = true;
                                dataGridViewCycleConfiguration.Rows[idx].Cells[4].Style.ForeColor = SystemColors.GrayText;
                                break;
                            case 1:
                                dataGridViewCycleConfiguration.Rows[idx].Cells[1].Value = "Backward";
                                dataGridViewCycleConfiguration.Rows[idx].Cells[4].ReadOnly = true;
                                dataGridViewCycleConfiguration.Rows[idx].Cells[4].Style.ForeColor = SystemColors.GrayText;
                                break;
                            case 2:
                                dataGridViewCycleConfiguration.Rows[idx].Cells[1].Value = "Alternating";
                                dataGridViewCycleConfiguration.Rows[idx].Cells[4].ReadOnly = false;
                                dataGridViewCycleConfiguration.Rows[idx].Cells[4].Style.ForeColor = Color.Black;
                                break;
                            case 3:
                                dataGridViewCycleConfiguration.Rows[idx].Cells[1].Value = "Sleep";
                                break;
                        }
                        switch (cc.speed)
                        {
                            case 0:
                                dataGridViewCycleConfiguration.Rows[idx].Cells[2].Value = "Low";
                                break;
                            case 1:
                                dataGridViewCycleConfiguration.Rows[idx].Cells[2].Value = "High";
                                break;
                        }
                        dataGridViewCycleConfiguration.Rows[idx].Cells[3].Value = (cc.duration / 3600).ToString("D2") + ":" +
                                ((cc.duration % 3600) / 60).ToString("D2") + ":" +
                                ((cc.duration % 60)).ToString("D2");
                        dataGridViewCycleConfiguration.Rows[idx].Cells[4].Value = (cc.alternativecycleinterval / 3600).ToString("D2") + ":" +
                                ((cc.alternativecycleinterval % 3600) / 60).ToString("D2") + ":" +
                                ((cc.alternativecycleinterval % 60)).ToString("D2");
                        dataGridViewCycleConfiguration.Rows[idx].Cells[5].Value = (cc.samplingrate / 10.0).ToString("####0.0");

                        // Only the rows after the insertion point need new numbers, because
                        // earlier rows keep their positions.
                        for (int i = idx + 1; i < dataGridViewCycleConfiguration.Rows.Count; ++i)
                            dataGridViewCycleConfiguration.Rows[i].Cells[0].Value = (i + 1).ToString();

                        dataGridViewCycleConfiguration.Rows[idx].Selected = true;
                    }
                }
                EnableApplyRefresh();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Asks for confirmation, defaulting to No, before calling CreateNewJob.
        /// </summary>
        void buttonNewJob_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to create a new job?", "Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                CreateNewJob();
            }
        }
    }
}
