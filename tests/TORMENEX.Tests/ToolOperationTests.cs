/*
 * Drives FormToolOperation end to end against a simulated tool on a loopback TCP socket, whose
 * port is published through the FTD2XX_PEER environment variable before the form connects.
 * FakeTool collects each request frame from ':' to ';' and sends back whatever Answer returns, so
 * each test controls the tool by matching request strings. OpenConnected shows the form and pumps
 * the message loop until the status reads Connected. Later steps call private form members by
 * reflection and check the frames sent, the records decoded and the controls filled. The
 * depth-file tests use no tool and read files written to a per-instance temp folder, which Dispose
 * deletes after closing the form and the fake tool.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// FormToolOperation with the tool played over FTD2XX_PEER: connecting and reading the tool's
    /// settings, the frames that program the clock and the cycle schedule, the job download and its
    /// decoding, and merging the tool data with a depth file into runs.
    /// </summary>
    public class ToolOperationTests : IDisposable
    {
        // The tool: answers each request frame with what the responder gives and keeps the frames.
        private sealed class FakeTool : IDisposable
        {
            /// <summary>
            /// Port 0 lets the operating system choose a free loopback port, so repeated runs do
            /// not collide; the chosen port is read back after Start.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Maps one complete request frame to the raw text to send back; null means send
            /// nothing.
            /// </summary>
            private readonly Func<string, string> answer;
            /// <summary>
            /// Set on the reader thread once the form connects; closing it from Dispose makes a
            /// blocked Receive throw, which ends the thread.
            /// </summary>
            private Socket socket;
            /// <summary>
            /// Shared between the reader thread and the test thread, so every access locks the list
            /// itself.
            /// </summary>
            public readonly List<string> Received = new List<string>();

            public FakeTool(Func<string, string> answer)
            {
                this.answer = answer;
                listener.Start();
                // The listener has to be started before LocalEndpoint reports the assigned port,
                // and the variable has to be set before the form opens its connection.
                Environment.SetEnvironmentVariable("FTD2XX_PEER", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
                // A background thread, so a reader still waiting in Accept or Receive cannot keep
                // the test process alive.
                Thread t = new Thread(Run);
                t.IsBackground = true;
                t.Start();
            }

            private void Run()
            {
                try
                {
                    // Only one connection is accepted; the reader serves that socket until it
                    // closes.
                    socket = listener.AcceptSocket();
                    StringBuilder frame = new StringBuilder();
                    byte[] buffer = new byte[512];
                    int n;
                    // Receive returns 0 when the peer closes cleanly, which ends the loop; a
                    // socket closed from Dispose throws instead and lands in the empty catch.
                    while ((n = socket.Receive(buffer)) > 0)
                    {
                        for (int i = 0; i < n; i++)
                        {
                            // Bytes map one to one to chars, which fits the ASCII the frames are
                            // made of.
                            char c = (char)buffer[i];
                            // A ':' starts a new frame and discards anything collected before it,
                            // so stray bytes between frames are ignored.
                            if (c == ':')
                                frame.Clear();
                            frame.Append(c);
                            // Frames are handled only at ';'; a frame split across two Receive
                            // calls is still assembled because the builder lives outside the loop.
                            if (c != ';')
                                continue;
                            lock (Received)
                                Received.Add(frame.ToString());
                            // Replies are sent synchronously from the reader thread, so each
                            // answer follows the frame that caused it.
                            string reply = answer(frame.ToString());
                            if (reply != null)
                                socket.Send(Encoding.ASCII.GetBytes(reply));
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Returns a copy taken under the lock, so the caller can enumerate it while the reader
            /// keeps appending.
            /// </summary>
            public List<string> Frames()
            {
                lock (Received)
                    return new List<string>(Received);
            }

            public void Dispose()
            {
                // Cleared so the port of a stopped listener does not stay in the process
                // environment for later tests.
                Environment.SetEnvironmentVariable("FTD2XX_PEER", null);
                if (socket != null)
                    socket.Close();
                listener.Stop();
            }
        }

        private FakeTool tool;
        private FormToolOperation form;
        /// <summary>
        /// A unique folder per test-class instance; xUnit creates a new instance for each test, so
        /// tests never share depth or job files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ToolOperationTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // form is null in a test that fails before creating it, and tool stays null in the
            // file-only tests.
            if (form != null)
            {
                form.Close();
                // The form keeps the tool open for its next showing; the next test's form opens it
                // anew.
                ((DataTranceiver)Field(form, "datatranceiver")).CloseUSBDevice();
                form.Dispose();
            }
            if (tool != null)
                tool.Dispose();
            // Deleted recursively because DepthFile and the selection test write several files
            // into it.
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        /// <summary>
        /// Reads an instance field, public or private, by exact name; the caller casts the result.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Invokes a non-public instance method; the arguments are boxed into an object array and
        /// must match the parameter types, and the return value comes back boxed.
        /// </summary>
        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Runs the WinForms message loop on the test thread so the form's work proceeds while
        /// waiting; at the deadline it returns without failing and leaves the check to the
        /// assertion that follows.
        /// </summary>
        private static void Pump(Func<bool> done, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private string Status()
        {
            // The connection label is where the form reports progress, so OpenConnected waits on
            // its text.
            return ((ToolStripStatusLabel)Field(form, "toolStripStatusLabelConnection")).Text;
        }

        // 8 bytes a line, 21 characters: ":SCN" + 16 hex digits + ";".
        private static string Lines(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            // A short last line is padded with zero bytes: 10 bytes give two lines, the second
            // holding bytes 8 and 9 and then twelve '0' digits.
            for (int i = 0; i < data.Length; i += 8)
            {
                sb.Append(":SCN");
                for (int k = i; k < i + 8; k++)
                    sb.Append((k < data.Length ? data[k] : (byte)0).ToString("X2"));
                sb.Append(";");
            }
            return sb.ToString();
        }

        private static byte Bcd(int v)
        {
            // Packs two decimal digits into one byte as binary-coded decimal: 26 gives 2 * 16 + 6
            // = 0x26, so the byte's hex text reads as the decimal value; this holds for 0 to 99
            // only.
            return (byte)(v / 10 * 16 + v % 10);
        }

        // The 148-byte schedule block: start 2026-12-14 08:30:00, repeat option 1, two cycles
        // (Alternating at high speed 01:30:00 every 00:01:30 sampled at 0.5 s; Sleep 00:10:00), air
        // level 20 and water level 40.
        private static byte[] Schedule()
        {
            // Unused bytes keep the 0xFF fill; only the first 16 bytes are zeroed before the
            // fields are written.
            byte[] s = Enumerable.Repeat((byte)0xFF, 148).ToArray();
            for (int i = 0; i < 16; i++)
                s[i] = 0;
            s[3] = 1;
            // The start time in BCD at offsets 4 to 9, two-digit year first: 26, 12, 14, 08, 30,
            // 00.
            new byte[] { Bcd(26), Bcd(12), Bcd(14), Bcd(8), Bcd(30), Bcd(0) }.CopyTo(s, 4);
            s[10] = 2;
            s[11] = 1;
            // Each cycle takes 8 bytes from offset 16, so the two cycles fill offsets 16 to 31 and
            // offsets 32 to 143 keep the 0xFF fill.
            new byte[] { 0x82, 0x00, 0x15, 0x18, 0x00, 0x5A, 0x00, 0x05 }.CopyTo(s, 16);
            new byte[] { 0x03, 0x00, 0x02, 0x58, 0x00, 0x00, 0x00, 0x0A }.CopyTo(s, 24);
            // The two levels as 16-bit big-endian values at 144 and 146: bytes 0, 20 read as 20
            // and 0, 40 as 40, which the connect test expects on the level labels.
            new byte[] { 0, 20, 0, 40 }.CopyTo(s, 144);
            return s;
        }

        // A block of the job stream: 8 lines for time, interval, 25 samples, humidity, temperature
        // and vibration.
        private static byte[] Block(DateTime t, int intervalTenths, Func<int, int> sample, int humidity, int temperature, short vibration)
        {
            // Six BCD time bytes with the year counted from 2000, so only years 2000 to 2099 fit.
            List<byte> b = new List<byte> { Bcd(t.Year - 2000), Bcd(t.Month), Bcd(t.Day), Bcd(t.Hour), Bcd(t.Minute), Bcd(t.Second) };
            // The interval goes high byte first in tenths of a second: 10 gives one second between
            // samples and 5 gives half a second, as the download test's timestamps show.
            b.Add((byte)(intervalTenths / 256));
            b.Add((byte)(intervalTenths % 256));
            for (int j = 0; j < 25; j++)
            {
                b.Add((byte)(sample(j) / 256));
                b.Add((byte)(sample(j) % 256));
            }
            // These six bytes bring the block to 6 + 2 + 50 + 6 = 64 bytes, exactly 8 lines;
            // temperature is offset by 50 so -5 is sent as 45, and vibration -2 goes as 0xFF,
            // 0xFE.
            b.AddRange(new byte[] { 0, 0, (byte)humidity, (byte)(temperature + 50), (byte)(vibration >> 8), (byte)vibration });
            return b.ToArray();
        }

        // Answers everything the form asks while connecting, plus the job stream for job 1.
        private string Answer(string f)
        {
            // Requests whose payload varies, such as the clock frame carrying the current time,
            // are matched by prefix; the others are matched by exact text.
            if (f.StartsWith(":S090N43")) return ":SCN4390;";
            if (f.StartsWith(":S090N42")) return ":SCN429026121401083000;";
            if (f == ":S090N440C000000000000;") return ":SCN44900003010200;";
            if (f == ":S090N440C010000000000;") return ":SCN449003" + "0014" + "0028" + ";";
            if (f == ":S090N0A0C020000000000;") return ":SCN0A9000TM00000042;";
            if (f == ":S090N100C01;") return ":SCN10900200;";
            // The 148 bytes produce 19 lines, the last padded with four zero bytes.
            if (f == ":S090N1B0C010030009400;") return Lines(Schedule());
            if (f == ":S090N100C030100;")
            {
                DateTime t0 = new DateTime(2026, 12, 14, 9, 0, 0);
                byte[] bad = Block(t0, 10, j => 1, 0, 0, 0);
                bad[1] = 0x13; // month 13: the block is skipped
                // A leading AA line and a trailing FF line frame three 64-byte blocks; the skipped
                // block still counts toward the 26 lines GetJobData reports.
                return ":SCNAAAAAAAAAAAAAAAA;"
                    + Lines(Block(t0, 10, j => 20 + j, 12, 25, 300))
                    + Lines(bad)
                    + Lines(Block(t0.AddSeconds(25), 5, j => 45 - j, 13, -5, -2))
                    + ":SCNFFFFFFFFFFFFFFFF;";
            }
            // Any other request is acknowledged by echoing the two characters after ":S090N": a
            // request starting ":S090N050C" gets ":SCN059000;".
            return ":SCN" + f.Substring(6, 2) + "9000;";
        }

        private void OpenConnected()
        {
            // The fake tool must exist before the form is created so that FTD2XX_PEER already
            // names its port.
            tool = new FakeTool(Answer);
            form = new FormToolOperation(null);
            form.Setup(new ProjectInfo(), new PlotInfo("Motor Spinner"));
            form.Show();
            // Connecting proceeds through the message loop, so pumping is needed; 20 seconds
            // bounds the wait for a tool that never answers.
            Pump(() => Status().StartsWith("Connected"), 20);
            Assert.Equal("Connected to PPS MOTOR SPINNER ( SN: TM00000042 )", Status());
        }

        [Fact]
        public void ConnectingSetsTheClockAndShowsTheToolsModeScheduleAndLevels()
        {
            DateTime before = DateTime.Now;
            OpenConnected();

            // The clock is written first: yy MM day-of-week dd HH mm ss of the computer's time.
            string rtc = tool.Frames()[0];
            Assert.Matches(@"^:S090N43\d{14};$", rtc);
            // After ":S090N43" come yy MM, the day of week at 12-13, then dd HH mm ss; the
            // day-of-week pair is cut out to rebuild the date.
            DateTime sent = DateTime.ParseExact(rtc.Substring(8, 4) + rtc.Substring(14, 8), "yyMMddHHmmss", CultureInfo.InvariantCulture);
            // One second of slack because the frame carries whole seconds, which can put the sent
            // time below the moment the test started.
            Assert.InRange(sent, before.AddSeconds(-1), DateTime.Now);
            Assert.Equal(((int)sent.DayOfWeek).ToString("D2"), rtc.Substring(12, 2));
            // The clock write is followed by the request that the responder answers at its
            // ":S090N42" prefix.
            Assert.Equal(":S090N42010000000000;", tool.Frames()[1]);

            Assert.Equal("TM00000042", form.DeviceSn);
            Assert.Equal("Configuration Mode", ((TextBox)Field(form, "textBoxMode")).Text);
            Assert.Equal("Temperature Calibrated", ((Label)Field(form, "labelTempCalib")).Text);
            Assert.Equal("20", ((Label)Field(form, "labelTorqueLevelAir")).Text);
            Assert.Equal("40", ((Label)Field(form, "labelTorqueLevelWater")).Text);

            Assert.Equal(new DateTime(2026, 12, 14, 8, 30, 0), ((DateTimePicker)Field(form, "dateTimePickerStartTime")).Value);
            Assert.Equal(1, ((ComboBox)Field(form, "comboBoxCycleRepeat")).SelectedIndex);
            DataGridView grid = (DataGridView)Field(form, "dataGridViewCycleConfiguration");
            Assert.Equal(2, grid.RowCount);
            Assert.Equal(new object[] { "1", "Alternating", "High", "01:30:00", "00:01:30", "0.5" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new object[] { "2", "Sleep", "Low", "00:10:00", "00:00:00", "1.0" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        }

        [Fact]
        public void CycleRowsAndOptionsGoOutAsTheScheduleFrames()
        {
            OpenConnected();
            // Frames sent while connecting are counted so that only the ones sent below are
            // compared.
            int sent = tool.Frames().Count;

            FormToolOperation.CycleConfiguration cycle = new FormToolOperation.CycleConfiguration();
            cycle.direction = 2;
            cycle.speed = 1;
            cycle.duration = 5400;
            cycle.alternativecycleinterval = 90;
            cycle.samplingrate = 5;
            // Each SendCycleConfiguration call is expected to send two frames; duration 5400
            // appears in hex as 1518, interval 90 as 005A and sampling rate 5 as 0005.
            Assert.True((bool)Call(form, "SendCycleConfiguration", cycle, 1));
            cycle.speed = 0;
            cycle.direction = 0;
            // 70000 is above 65535, and the expected frame carries it as the five hex digits
            // 11170.
            cycle.duration = 70000;
            Assert.True((bool)Call(form, "SendCycleConfiguration", cycle, 0));
            Assert.True((bool)Call(form, "SendCycleOptions", new DateTime(2024, 3, 15, 10, 30, 45), 1));

            // Worked packing: 24 gives 011000, 3 gives 0011, 15 gives 01111, 10 gives 01010, 30
            // gives 011110 and 45 gives 101101; joined and read in groups of four bits these give
            // 60 DE A7 AD, the end of the last expected frame.
            Assert.Equal(new[]
            {
                ":S090N050C0202001518" + "55;", ":S090N050C03005A000500;",
                ":S090N050C0000011170" + "00;", ":S090N050C01005A000500;",
                // year 24, month 3, day 15, 10:30:45 packed 6-4-5-5-6-6 bits, high byte first
                ":S090N050C200160DEA7AD;",
            }, tool.Frames().Skip(sent));
        }

        [Fact]
        public void DownloadedJobDecodesIntoRecordsAndTheJobGrid()
        {
            OpenConnected();

            // The AA line, 3 blocks of 8 lines and the FF line.
            Assert.Equal(26, (int)Call(form, "GetJobData", 1));
            // The job download goes out as the single request Answer matches for job 1, which is
            // the last frame the tool received.
            Assert.Equal(":S090N100C030100;", tool.Frames().Last());

            List<DataRecord> records = form.DataRecordArrayToolDataFile;
            // 50 records: 25 samples from each of the two valid blocks and none from the block
            // with month 13.
            Assert.Equal(50, records.Count);
            DateTime t0 = new DateTime(2026, 12, 14, 9, 0, 0);
            // Record numbers run on across blocks instead of restarting with each block.
            Assert.Equal(Enumerable.Range(0, 50), records.Select(r => r.recordnumber));
            Assert.Equal(t0, records[0].datetime);
            Assert.Equal(t0.AddSeconds(24), records[24].datetime);
            // The second block starts 25 s after the first and samples every 0.5 s, so its 24th
            // sample falls at 25 + 12 = 37 s.
            Assert.Equal(t0.AddSeconds(25 + 24 * 0.5), records[49].datetime);
            // Only a block's last record carries vibration, temperature and humidity; the other
            // records get -999.25 in those slots.
            Assert.Equal(new[] { 20.0, -999.25, -999.25, -999.25 }, records[0].valuelist);
            // Record 24 is the first block's last sample, 20 + 24 = 44, followed by vibration 300,
            // temperature 25 and humidity 12.
            Assert.Equal(new[] { 44.0, 300, 25, 12 }, records[24].valuelist);
            // Record 49 holds sample 45 - 24 = 21, and the temperature comes back as -5 once its
            // +50 offset is removed.
            Assert.Equal(new[] { 21.0, -2, -5, 13 }, records[49].valuelist);

            DataGridView grid = (DataGridView)Field(form, "dataGridViewJobData");
            Assert.Equal(50, grid.RowCount);
            Assert.Equal(new[] { "Record #", "Time", "TORQUEINDEX", "SPEED", "TEMPERATURE", "VOLTAGE" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("2026-12-14 09:00:24.000", grid.Rows[24].Cells[1].FormattedValue);
            Assert.Equal("300.00", grid.Rows[24].Cells[3].FormattedValue);
            // Row 23 is not a block's last record, and its cell in this column is expected to show
            // empty.
            Assert.Equal("", grid.Rows[23].Cells[3].FormattedValue);
        }

        // A depth file as the depth system writes it: day number and milliseconds of its start on
        // line 0, column names on line 7, units on line 8, rows of hours, depth and rate from line 10.
        private string DepthFile(DateTime start, IEnumerable<string> rows)
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "depth.dtr");
            // Day numbers count 1 January of year 1 as day 1, and the milliseconds give the time
            // of day: 09:00:00 is 32400000.
            int day = (start.Date - new DateTime(1, 1, 1)).Days + 1;
            List<string> lines = new List<string> { "Start:" + day + "." + (int)start.TimeOfDay.TotalMilliseconds, "", "", "", "", "", "",
                                                    "Time Depth Speed", "Units (hr) (m) (m/hr)", "" };
            lines.AddRange(rows);
            File.WriteAllLines(file, lines);
            return file;
        }

        [Fact]
        public void ASelectionLoadedInAFreshlyOpenedDialogIsShown()
        {
            DateTime t0 = new DateTime(2026, 12, 14, 9, 0, 0);
            // Twenty rows one second apart, time given in hours since the start, with the depth
            // rising 0.5 m per row at a constant 1800 m/hr.
            string depth = DepthFile(t0, Enumerable.Range(0, 20).Select(s => (s / 3600.0).ToString("F8", CultureInfo.InvariantCulture) + " " + (100 + s * 0.5).ToString("F2", CultureInfo.InvariantCulture) + " 1800"));
            string job = Path.Combine(dir, "job.REC");
            // The job's start, 09:00:05, comes from its first line and is what the start-time
            // picker is expected to show; ten data rows follow eight header lines.
            File.WriteAllLines(job, new[] { "Start Time: 2026-12-14 09:00:05", "  Tool Serial No.: 1234,100,200", "", "       Data Units:  hours, index, rpm, degC, V", "", "", "", "" }
                .Concat(Enumerable.Range(0, 10).Select(i => (i / 3600.0).ToString("F6", CultureInfo.InvariantCulture) + " " + (20 + i) + " 300 25 12")));
            string selection = Path.Combine(dir, "job.sel");
            // One line per job row follows the file settings; row 3 has F in its third field, and
            // the plot is expected to hold 9 of the 10 points.
            File.WriteAllLines(selection, new[] { "DEPTH FILE=" + depth, "DEPTH PARAMETER=1", "SPINNER FILE=" + job, "SPINNER PARAMETER=0" }
                .Concat(Enumerable.Range(0, 10).Select(i => "6," + i + "," + (i == 3 ? "F" : "T") + ",T")));

            // Load Selection at once: the merged data's tab pages have never been shown.
            form = new FormToolOperation(null);
            form.Setup(new ProjectInfo(), new PlotInfo("Motor Spinner"));
            form.Show();
            // Called right after Show without pumping, so the merged grid and graph are filled
            // before their tab pages have ever been displayed.
            Call(form, "LoadSelection", selection);

            Assert.Equal(t0.AddSeconds(5), ((DateTimePicker)Field(form, "dateTimePickerStartTime")).Value);
            Assert.Equal(10, ((DataGridView)Field(form, "dataGridViewMergedData")).RowCount);
            Assert.Equal(9, form.scatterGraphMergedData.Plots[0].GetYData().Length);
        }

        [Fact]
        public void MergeGivesToolRecordsTheirDepthAndDetectsRunsAtDirectionChanges()
        {
            form = new FormToolOperation(null);
            form.Setup(new ProjectInfo(), new PlotInfo("Motor Spinner"));
            DateTime t0 = new DateTime(2026, 12, 14, 9, 0, 0);

            // Depth every second from 09:00:00: 10 s going down 0.5 m/s, 10 s pulled up 0.5 m/s,
            // 2 s going down 0.1 m/s, 10 s pulled up.
            List<string> rows = new List<string>();
            double depth = 100;
            for (int s = 0; s < 32; s++)
            {
                // Rates are in m/hr: 1800 is 0.5 m/s and 360 is 0.1 m/s, so each row moves the
                // depth by rate / 3600 metres.
                double rate = s < 10 ? 1800 : s < 20 ? -1800 : s < 22 ? 360 : -1800;
                depth += rate / 3600;
                rows.Add((s / 3600.0).ToString("F8", CultureInfo.InvariantCulture) + " " + depth.ToString("F2", CultureInfo.InvariantCulture) + " " + rate.ToString(CultureInfo.InvariantCulture));
            }
            Assert.True((bool)Call(form, "LoadDataFromVELLABEXDepthFile", DepthFile(t0, rows), 1.0, true));
            Assert.Equal(32, form.DataRecordArrayDepth.Count);
            // Rows going down are expected to get drilling mode 2, and rows pulling up mode 1.
            Assert.Equal(2, form.DataRecordArrayDepth[0].drillingmode);
            Assert.Equal(1, form.DataRecordArrayDepth[12].drillingmode);

            // Tool records every second from 08:59:58, two before the depth file begins.
            for (int i = 0; i < 34; i++)
            {
                DataRecord r = new DataRecord();
                // Record i sits at t0 + (i - 2) s, so record 2 lines up with the first depth row
                // and record 7 with depth row 5.
                r.datetime = t0.AddSeconds(i - 2);
                r.recordnumber = i;
                r.valuelist = new List<double> { 20 + i, 300, 25, 12 };
                form.DataRecordArrayToolDataFile.Add(r);
            }
            Call(form, "MergeData");

            List<DataRecord> merged = form.DataRecordArrayToolData;
            Assert.Equal(34, merged.Count);
            // Records before the depth file's start get no depth: they stay invalid, with -999.25
            // in the fifth value.
            Assert.False(merged[0].valid);
            Assert.Equal(-999.25, merged[0].valuelist[4]);
            Assert.Equal(form.DataRecordArrayDepth[5].depth, merged[7].depth);
            Assert.True(merged[7].valid);
            // The fifth value is the depth rate per minute: 1800 / 60 = 30.
            Assert.Equal(new[] { 27.0, 300, 25, 12, 1800 / 60 }, merged[7].valuelist.Take(5));

            // The 2 s going down span 0.2 m, within the 1 m threshold, so it joins its neighbours.
            Assert.Equal(new[] { "RUN1", "RUN2" }, form.datarunlist.Select(r => r.name));
            // RUN1 covers records 2 to 11, the ten seconds going down; RUN2 starts at record 12
            // when pulling up begins and takes in the 2 s down at seconds 20 and 21, since 360
            // m/hr for 2 s is only 0.2 m.
            Assert.Equal(2, form.datarunlist[0].recordnumber1);
            Assert.Equal(11, form.datarunlist[0].recordnumber2);
            Assert.Equal(12, form.datarunlist[1].recordnumber1);
            Assert.Equal(33, form.datarunlist[1].recordnumber2);
            // Record 20 falls at 09:00:18 inside RUN2, and run names are kept as a
            // comma-terminated list.
            Assert.Equal("RUN2,", merged[20].runnames);

            form.DisplayData(5, true);
            // Only valid records are plotted, with the first value as Y.
            Assert.Equal(merged.Where(r => r.valid).Select(r => r.valuelist[0]), form.scatterGraphMergedData.Plots[0].GetYData());
            // The time axis follows the data; each Y axis is fitted to its channel, here a speed
            // that never changes.
            double[] times = form.scatterGraphMergedData.Plots[0].GetXData();
            // The first plotted X is record 2's time, converted to the graph's double time scale.
            Assert.Equal((double)NationalInstruments.DataConverter.Convert(merged[2].datetime, typeof(double)), times[0]);
            Assert.InRange(times[0], form.scatterGraphMergedData.XAxes[0].Range.Minimum, times.Last());
            Assert.InRange(times.Last(), times[0], form.scatterGraphMergedData.XAxes[0].Range.Maximum);
            // A channel that stays at 300 is expected to get the axis range 300 to 301 rather than
            // a zero-width range.
            Assert.Equal(300, form.scatterGraphMergedData.YAxes[1].Range.Minimum);
            Assert.Equal(301, form.scatterGraphMergedData.YAxes[1].Range.Maximum);
        }
    }
}
