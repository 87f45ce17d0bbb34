/*
 * Exercises DataTranceiver over a loopback socket. Connect opens a TcpListener on a free port,
 * publishes the port in FTD2XX_PEER, requires ConnectTool and SetupTool to succeed, accepts the
 * connection and starts ReceiveData on a background thread. Tests write ASCII frames with Send,
 * read outgoing requests with ReadRequest, and turn each raised event into text in a list shared
 * with the receive thread. WaitForEvents blocks on an AutoResetEvent until enough events have
 * arrived or five seconds pass. Dispose stops the loop, closes the device, socket and listener,
 * and clears FTD2XX_PEER.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// Each test plays the tool: a TcpListener on 127.0.0.1 that FTD2XX_PEER points the FTDI
    /// stand-in at, with DataTranceiver's receive loop running as FormToolOperation starts it.
    /// </summary>
    public class DeviceLinkTests : IDisposable
    {
        TcpListener listener;
        Socket tool;
        Thread receiver;
        readonly DataTranceiver datatranceiver = new DataTranceiver();
        /// <summary>
        /// Filled by Record on the receive thread and read by the test thread; Record,
        /// WaitForEvents and Events lock on the list itself.
        /// </summary>
        readonly List<string> events = new List<string>();
        /// <summary>
        /// Set once per recorded event; several Sets before a wait collapse into one signal, so
        /// WaitForEvents rechecks the count instead of counting signals.
        /// </summary>
        readonly AutoResetEvent raised = new AutoResetEvent(false);

        void Connect()
        {
            // Port 0 lets the system pick a free port, which LocalEndpoint then reports.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Set before ConnectTool: with no peer set, connecting fails, as
            // WithNoPeerSetConnectingReportsNoDevice shows.
            Environment.SetEnvironmentVariable("FTD2XX_PEER", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            string sn;
            Assert.True(datatranceiver.ConnectTool("PPS MOTOR SPINNER", out sn));
            Assert.NotEqual("", sn);
            Assert.True(datatranceiver.SetupTool());
            // The listener has queued the connection that ConnectTool or SetupTool made since
            // Start, so this accepts it.
            tool = listener.AcceptSocket();
            StartReceiving();
        }

        void StartReceiving()
        {
            receiver = new Thread(datatranceiver.ReceiveData);
            // Background, so a loop that never stops cannot keep the test process alive.
            receiver.IsBackground = true;
            receiver.Start();
        }

        // Records "<event> <cmdCode hex> <frame text>" for every event raised.
        void Record(string name, DataFrameEventArgs e)
        {
            // For example, code 0x15 raised as SpinCommand with ':SCN1590000000000000;' is stored
            // as 'SpinCommand 15 :SCN1590000000000000;'.
            lock (events)
                events.Add(name + " " + e.cmdCode.ToString("X2") + " " + Encoding.ASCII.GetString(e.dataFrame));
            raised.Set();
        }

        void WaitForEvents(int count)
        {
            // One deadline for the whole wait, so looping after early signals never stretches it
            // past five seconds.
            DateTime until = DateTime.Now.AddSeconds(5);
            while (true)
            {
                // The count is checked before every wait, so events recorded before the call still
                // count even if their signal was already consumed.
                lock (events)
                    if (events.Count >= count)
                        return;
                // The remaining time is clamped at zero because WaitOne rejects negative timeouts;
                // on timeout the assert fails with the events so far, or passes if the last one
                // just arrived and the next pass returns.
                if (!raised.WaitOne(until - DateTime.Now > TimeSpan.Zero ? until - DateTime.Now : TimeSpan.Zero))
                    lock (events)
                        Assert.True(events.Count >= count, "events so far: " + string.Join(" | ", events));
            }
        }

        // A copy taken under the lock: once the link is lost the receive loop goes on raising
        // USBError until the test ends.
        List<string> Events()
        {
            lock (events)
                return new List<string>(events);
        }

        void Send(string text)
        {
            tool.Send(Encoding.ASCII.GetBytes(text));
        }

        string ReadRequest()
        {
            StringBuilder sb = new StringBuilder();
            byte[] b = new byte[1];
            // After 5 s of silence Receive throws instead of hanging the test.
            tool.ReceiveTimeout = 5000;
            // One byte at a time, so reading stops right after ';' and later bytes stay unread; if
            // the peer closes, Receive returns 0 and the partial text is returned.
            while (!sb.ToString().EndsWith(";") && tool.Receive(b) == 1)
                sb.Append((char)b[0]);
            return sb.ToString();
        }

        public void Dispose()
        {
            // The loop is asked to stop and given up to 2 s before the device is closed.
            datatranceiver.DataReceivingStopping = true;
            if (receiver != null)
                receiver.Join(2000);
            datatranceiver.CloseUSBDevice();
            if (tool != null)
                tool.Close();
            if (listener != null)
                listener.Stop();
            Environment.SetEnvironmentVariable("FTD2XX_PEER", null);
        }

        [Fact]
        public void ClockReadGoesOutAsItsFrameAndTheReplyReachesTheReadRTCHandler()
        {
            Connect();
            datatranceiver.ReadRTC += (s, e) => Record("ReadRTC", e);

            // The request FormToolOperation.ReadRTC builds.
            Assert.True(datatranceiver.SendCommand(Encoding.ASCII.GetBytes(":S090N42010000000000;")));
            Assert.Equal(":S090N42010000000000;", ReadRequest());

            // The tool answers with its clock in the fields the clock write uses: yy MM dow dd HH mm ss.
            DateTime chosen = new DateTime(2024, 3, 5, 14, 7, 9);
            // After ':SCN4290' come four digits yyMM, two digits of day of week, then ddHHmmss and
            // ';'.
            Send(":SCN4290" + chosen.ToString("yyMM") + ((int)chosen.DayOfWeek).ToString("D2") + chosen.ToString("ddHHmmss") + ";");

            WaitForEvents(1);
            // The code 42 right after ':SCN' is what sends the reply to ReadRTC.
            Assert.Equal("ReadRTC 42 :SCN429024030205140709;", events[0]);
            string r = events[0].Substring("ReadRTC 42 ".Length);
            // Offsets count from ':SCN4290', 8 characters: Substring(8, 4) is yyMM, and
            // Substring(14, 8) skips the day-of-week digits at 12 and 13 to take ddHHmmss.
            Assert.Equal(chosen, DateTime.ParseExact(r.Substring(8, 4) + r.Substring(14, 8), "yyMMddHHmmss", CultureInfo.InvariantCulture));
        }

        [Fact]
        public void FramesAreCutFromNoiseJoinedAcrossReadsAndDispatchedByCode()
        {
            Connect();
            datatranceiver.SpinCommand += (s, e) => Record("SpinCommand", e);
            datatranceiver.GetToolMode += (s, e) => Record("GetToolMode", e);

            // The CR LF before the first ':' is noise; the second frame is cut after ':SCN4490',
            // and its tail is sent only after the first frame was dispatched, so it must be joined
            // to the buffered start.
            Send("\r\n:SCN1590000000000000;:SCN4490");
            WaitForEvents(1);
            Send("01030300;");

            WaitForEvents(2);
            // Codes 15 and 44 go to different events, in arrival order.
            Assert.Equal(new[] { "SpinCommand 15 :SCN1590000000000000;", "GetToolMode 44 :SCN449001030300;" }, events);
        }

        [Fact]
        public void JobDataStreamFromAAToFFEndsWithItsEndEvent()
        {
            Connect();
            datatranceiver.RetrieveJob += (s, e) => Record("RetrieveJob", e);
            datatranceiver.RetrieveJobData += (s, e) => Record("RetrieveJobData", e);
            datatranceiver.EndRetrieveJobData += (s, e) => Record("EndRetrieveJobData", e);

            // A block of 8 data lines; its first line begins with 10 (a 2010 date), the job-list
            // code, which inside the stream is job data.
            StringBuilder stream = new StringBuilder(":SCNAAAAAAAAAAAAAAAA;");
            stream.Append(":SCN100305140709000A;");
            for (int i = 1; i < 8; i++)
                stream.Append(":SCN00" + i.ToString("X2") + "000000000000;");
            stream.Append(":SCNFFFFFFFFFFFFFFFF;");
            // After the FF frame the stream is over, so code 10 again raises RetrieveJob.
            stream.Append(":SCN1090010000;");
            Send(stream.ToString());

            // Eleven events: the AA opener, eight data lines, the FF closer and the job-list
            // frame.
            WaitForEvents(11);
            Assert.StartsWith("RetrieveJobData AA ", events[0]);
            Assert.Equal("RetrieveJobData 10 :SCN100305140709000A;", events[1]);
            Assert.All(events.GetRange(2, 7), e => Assert.StartsWith("RetrieveJobData 00 ", e));
            Assert.Equal("EndRetrieveJobData FF :SCNFFFFFFFFFFFFFFFF;", events[9]);
            Assert.Equal("RetrieveJob 10 :SCN1090010000;", events[10]);

            // A garbled frame inside the stream is lost; the lines after it are still job data.
            lock (events)
                events.Clear();
            // ':SCNZZ;' raises no event, so the four events are AA, the data line, FF and the
            // job-list frame; Skip(1) drops the AA one.
            Send(":SCNAAAAAAAAAAAAAAAA;:SCNZZ;:SCN100305140709000A;:SCNFFFFFFFFFFFFFFFF;:SCN1090010000;");
            WaitForEvents(4);
            Assert.Equal(new[] { "RetrieveJobData 10 :SCN100305140709000A;", "EndRetrieveJobData FF :SCNFFFFFFFFFFFFFFFF;", "RetrieveJob 10 :SCN1090010000;" },
                Events().Skip(1));
        }

        [Fact]
        public void ToolLostDuringJobDataEndsTheDownloadAndReportsUSBError()
        {
            Connect();
            datatranceiver.RetrieveJobData += (s, e) => Record("RetrieveJobData", e);
            datatranceiver.EndRetrieveJobData += (s, e) => Record("EndRetrieveJobData", e);
            datatranceiver.USBError += (s, e) => Record("USBError", e);

            Send(":SCNAAAAAAAAAAAAAAAA;:SCN100305140709000A;");
            WaitForEvents(2);
            // The two data events are in, so seen[2] and seen[3] are what losing the connection
            // raises.
            tool.Close();

            WaitForEvents(4);
            List<string> seen = Events();
            // The download is closed with an FF frame under code 01 before USBError is reported.
            Assert.Equal("EndRetrieveJobData 01 :SCNFFFFFFFFFFFFFFFF;", seen[2]);
            Assert.StartsWith("USBError 01", seen[3]);
        }

        [Fact]
        public void MemoryMapReadEndsAfterTheExpectedSize()
        {
            Connect();
            datatranceiver.MemoryMapRetrieval += (s, e) => Record("MemoryMapRetrieval", e);
            datatranceiver.EndMemoryMapRetrieval += (s, e) => Record("EndMemoryMapRetrieval", e);

            // Two lines of 8 bytes; codes 55 and 01 would otherwise be debug info and status.
            datatranceiver.RetrievingMemoryMapDataReceivedSize = 0;
            datatranceiver.RetrievingMemoryMapDataExpectedSize = 16;
            Send(":SCN5555550300000000;:SCN0100000000004842;");

            WaitForEvents(2);
            Assert.Equal(new[] { "MemoryMapRetrieval 55 :SCN5555550300000000;", "EndMemoryMapRetrieval 01 :SCN0100000000004842;" }, events);
        }

        [Fact]
        public void WithNoPeerSetConnectingReportsNoDevice()
        {
            Environment.SetEnvironmentVariable("FTD2XX_PEER", null);
            datatranceiver.USBError += (s, e) => Record("USBError", e);

            string sn;
            Assert.False(datatranceiver.ConnectTool("PPS MOTOR SPINNER", out sn));
            // A failed connect leaves the serial number empty.
            Assert.Equal("", sn);
            // The receive loop still runs with no device and reports USBError.
            StartReceiving();
            WaitForEvents(1);
            Assert.StartsWith("USBError", Events()[0]);
        }
    }
}
