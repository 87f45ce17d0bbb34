/*
 * Drives the main window's realtime acquisition end to end against a local data server. Each test
 * appends records to the text file the server answers from. It then runs one of the window's
 * private request methods through reflection on a worker task while pumping the window's messages.
 * Afterwards it reads back the status label, the server's request log and the Berkeley DB files
 * under the run folder. The constructor builds a fresh temp project whose settings profile points
 * at the server's port, and connects; Dispose disconnects, stops the server and restores the
 * static project folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BerkeleyDB;
using TestShared;
using TORMENEX;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// Realtime acquisition of an MWD run: the main window polls the data server (the stand-in of
    /// stubs/RealtimeServer, started here on a free port) through TcpComms.NetworkClient at the
    /// address of SYSTEMSETTINGS.profile, and stores what it is sent in the run's Berkeley DB files.
    /// </summary>
    public class RealtimeTests : IDisposable
    {
        /// <summary>
        /// Run path relative to the project folder, with the backslash that the window's request
        /// and store methods take; the server log shows it quoted inside each request.
        /// </summary>
        private const string Run = "WELL_R\\RUN_1";
        private readonly string folder;
        private readonly string dataFile;
        /// <summary>
        /// ProjectFolder is static, so its value before the test is kept here and put back in
        /// Dispose; otherwise later tests would point at a deleted folder.
        /// </summary>
        private readonly string savedProjectFolder = FormTormeNex.ProjectFolder;
        /// <summary>
        /// The server writes what it answers into this writer, one line per request; Requests
        /// splits it back into lines.
        /// </summary>
        private readonly StringWriter serverLog = new StringWriter();
        private readonly RealtimeServer.Server server;
        private readonly FormTormeNex form;

        public RealtimeTests()
        {
            // A unique folder per test instance keeps runs from sharing database files; the
            // trailing slash lets the paths below be built by plain concatenation.
            folder = Path.Combine(Path.GetTempPath(), "tormenex_realtime_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(folder + "WELL_R/RUN_1");
            dataFile = folder + "served.txt";
            // The data file starts with only a comment line, so a poll before any Serve call gets
            // no records back, as AnAnswerWithoutRecordsStoresNothing checks.
            File.WriteAllText(dataFile, "# records the server has\n");
            // Port 0 lets the server choose the port; server.Port is read only after Start, when
            // the chosen port is known, and goes into the profile.
            server = new RealtimeServer.Server(0, dataFile, serverLog);
            server.Start();
            File.WriteAllLines(folder + "SYSTEMSETTINGS.profile", new[] { "<----SERVER SETTINGS ---->", "IPADDRESS=127.0.0.1;", "PORT=" + server.Port + ";" });
            form = new FormTormeNex();
            // The folder is set before LoadSystemSettings so the settings come from the profile
            // just written for this server.
            FormTormeNex.ProjectFolder = folder;
            Call("LoadSystemSettings");
            // initialClient takes the address and port that LoadSystemSettings left in the
            // window's private fields; ConnectToServer must succeed before any test can poll.
            Call("initialClient", Field("IPAddress"), Field("Port"));
            Assert.True((bool)Call("ConnectToServer"));
            // The window's handles, so the request's status updates go through its message queue
            // as from the acquisition thread (Show would open the project dialog).
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            Assert.NotEqual(IntPtr.Zero, ((Control)Field("statusStripMain")).Handle);
        }

        public void Dispose()
        {
            // Teardown runs in reverse of setup, and the folder is deleted last, after the test's
            // reads have closed every database file they opened.
            Call("DisconnectFromServer");
            form.Dispose();
            server.Stop();
            FormTormeNex.ProjectFolder = savedProjectFolder;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Reads a private instance field of the window by name; an unknown name makes GetField
        /// return null and the call throw NullReferenceException.
        /// </summary>
        private object Field(string name)
        {
            return typeof(FormTormeNex).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Invokes a private instance method of the window by name; the result is boxed, null for a
        /// void method, and an exception thrown inside arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private object Call(string name, params object[] args)
        {
            return typeof(FormTormeNex).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>One poll as the acquisition thread makes it, the window handling its messages meanwhile.</summary>
        private void Poll(string request)
        {
            // The request runs on a thread-pool task while this thread, which created the window,
            // pumps its messages with DoEvents, so updates the request marshals onto the window
            // are processed rather than left waiting.
            Task poll = Task.Run(() => Call(request, Run));
            while (!poll.IsCompleted)
            {
                Application.DoEvents();
            }
            // Wait rethrows any exception from the request, wrapped in AggregateException.
            poll.Wait();
            // The status updates the poll posted run before this marker, posted after them.
            bool handled = false;
            ((Control)Field("statusStripMain")).BeginInvoke(new Action(() => handled = true));
            // The wait gives up after 10 seconds without failing, leaving the assertions that
            // follow to catch a status that never arrived.
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!handled && DateTime.Now < deadline)
            {
                Application.DoEvents();
            }
        }

        private string Received
        {
            // Text of the status label that a poll sets, for example "25 records received" or "No
            // record received".
            get { return ((ToolStripStatusLabel)Field("toolStripStatusLabelReceived")).Text; }
        }

        private void Serve(params string[] lines)
        {
            // Appends rather than replaces, so the server keeps answering with every record served
            // earlier in the test; this is what lets the tests check that only new ids are stored.
            File.AppendAllLines(dataFile, lines);
        }

        private static string Realtime(int id, int datatype, float value)
        {
            // For id 8 with datatype 3 and value 20 this gives timestamp 1700000080 and depth
            // 1004, the values the first test checks at stored[7]; the trailing 1|1|1|0 fill the
            // last four fields.
            return "V;" + id + "|" + datatype + "|" + (1700000000 + id * 10) + "|" + (1000 + id * 0.5) + "|" + value + "|1|1|1|0";
        }

        private static string Survey(int id, float inc)
        {
            // Timestamp is 1700000000 + id*60 and depth is 1000 + id*30 (1060 for id 2). AZ 120.5,
            // the given INC and BZ 0.8 sit among fixed sensor values, in the field order that
            // SurveyRecordRoundTripsEveryField checks.
            return "S;" + id + "|" + (1700000000 + id * 60) + "|" + (1000 + id * 30) + "|0|120.5|" + inc + "|0|60|1|50000|0|0|1|0.5|0|0.8|1|1|1|0";
        }

        private List<byte[]> Stored(string file)
        {
            List<byte[]> list = new List<byte[]>();
            // Walking the file with a cursor returns records in key order, which the 8-digit keys
            // make the order of record ids.
            MyDb db = new MyDb(FormTormeNex.ProjectFolder + Run, file);
            db.OpenDB();
            BTreeCursor cursor = db.MyDB.Cursor();
            if (cursor.MoveFirst())
            {
                do
                {
                    list.Add(cursor.Current.Value.Data);
                }
                while (cursor.MoveNext());
            }
            // Closing cursor and database before returning leaves the file free for the next poll
            // to open.
            cursor.Close();
            db.CloseDB();
            return list;
        }

        private string[] Requests()
        {
            // One entry per logged line, in the order the server wrote them, so index 0 is the
            // test's first request and index 1 its second.
            return serverLog.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void RealtimeRecordsAreStoredAndTheNextRequestAsksFromTheLastStoredBlock()
        {
            // Datatypes cycle 2, 3, 1 (1 + id % 3) and values are id*2.5, so stored[7], id 8, has
            // datatype 3 and value 20.
            Serve(Enumerable.Range(1, 25).Select(id => Realtime(id, 1 + id % 3, id * 2.5f)).ToArray());

            Poll("ReqProjectDataFromServer");

            Assert.Equal("25 records received", Received);
            List<PPSDATA> stored = Stored("Project_Data_Local.db").Select(GlobalClass.GetPPSDATAFromBuffer).ToList();
            Assert.Equal(Enumerable.Range(1, 25), stored.Select(r => r.recordid));
            Assert.Equal(3, stored[7].datatype);
            Assert.Equal(20f, stored[7].value);
            Assert.Equal(1004f, stored[7].depth);
            Assert.Equal(1700000080u, stored[7].timestamp);
            // With nothing stored yet, the first request names 00000001.
            Assert.StartsWith("type 1 \"WELL_R\\RUN_1|00000001\"", Requests()[0]);

            // The next poll asks from the block of the last stored id (25: block 2, ids 11 on);
            // of what comes back only the records after id 25 are new.
            Serve(Realtime(26, 1, 7), Realtime(27, 2, 8));
            Poll("ReqProjectDataFromServer");

            // 17 records is ids 11 to 27, the block resent from id 11 plus the two new ones; only
            // 26 and 27 are added.
            Assert.StartsWith("type 1 \"WELL_R\\RUN_1|00000002\": 17 records", Requests()[1]);
            stored = Stored("Project_Data_Local.db").Select(GlobalClass.GetPPSDATAFromBuffer).ToList();
            Assert.Equal(Enumerable.Range(1, 27), stored.Select(r => r.recordid));
            Assert.Equal(8f, stored[26].value);
        }

        [Fact]
        public void RopaCountsEachRopSampleOnceAndAReloadRebuildsTheDepthList()
        {
            // ROP (datatype 44) 10, 20, 30 at 1000.5, 1001 and 1001.5: each ROPA is the mean of
            // the visible ROP samples less than 1 away, the new one counted once.
            Serve(Realtime(1, 44, 10), Realtime(2, 44, 20), Realtime(3, 44, 30));
            Poll("ReqProjectDataFromServer");
            // The depth list is static; emptying it leaves only the entries the call below adds.
            FormTormeNex.RealtimeDataRecordDepthArray.Clear();

            Call("ReqUpdateDataFromDB", Run, 1);
            // Sample 1 sees only itself, giving 10. Sample 2 at 1001 sees 10 and 20, mean 15.
            // Sample 3 at 1001.5 sees 20 and 30, mean 25, because 1000.5 is exactly 1 away and not
            // less.
            Assert.Equal(new[] { 10f, 15f, 25f }, FormTormeNex.RealtimeDataRecordDepthArray.Where(r => r.tagidx == (int)DataTag.ROPA).Select(r => r.value));

            // Load DB Data and each reconnect reload the stored records into a rebuilt list.
            Call("ReqProjectDataFromDB", Run, new DataFilter());
            Call("ReqProjectDataFromDB", Run, new DataFilter());
            // Six entries after two reloads, each ROP followed by its ROPA, show that the second
            // load rebuilt the list instead of appending to it.
            Assert.Equal(new[] { 10f, 10f, 20f, 15f, 30f, 25f }, FormTormeNex.RealtimeDataRecordDepthArray.Select(r => r.value));
        }

        [Fact]
        public void AfterAPullUpReadingsStayHiddenUntilTheDeepestDepthIsPassed()
        {
            // One tag at 1000 and 1005 m, pulled up to 1002, then down again to 1003 and 1004.
            float[] depths = { 1000, 1005, 1002, 1003, 1004 };
            // Tuples are built inline because these depths do not follow from the id; all have
            // datatype 3 and value 7.
            Serve(depths.Select((d, i) => "V;" + (i + 1) + "|3|" + (1700000000 + i * 10) + "|" + d + "|7|1|1|1|0").ToArray());
            Poll("ReqProjectDataFromServer");
            // RealtimeDataRecordArray is static; clearing it leaves only the records the call
            // below adds.
            FormTormeNex.RealtimeDataRecordArray.Clear();

            Call("ReqUpdateDataFromDB", Run, 1);

            // Once 1005 is reached it is the deepest depth, so 1002, 1003 and 1004 are all
            // shallower and stay hidden.
            Assert.Equal(new[] { true, true, false, false, false }, FormTormeNex.RealtimeDataRecordArray.Select(r => r.visible));
        }

        [Fact]
        public void TieInOfTheFilterTabRecomputesTheRealtimeSurveysTVD()
        {
            // The survey list is static and shared, so it is saved here and put back in the
            // finally block.
            List<SurveyDataRecord> saved = FormTormeNex.SurveyDataRecordArray;
            try
            {
                // One survey at 1100 m measured depth with zero inclination and azimuth, vertical
                // below the tie-in.
                FormTormeNex.SurveyDataRecordArray = new List<SurveyDataRecord> { new SurveyDataRecord { depth = 1100, valueINC = 0, valueAZ = 0 } };
                ((TextBox)Field("textBoxTieInMDepth")).Text = "1000";
                ((TextBox)Field("textBoxTieInTVD")).Text = "900";
                ((TextBox)Field("textBoxTieInINC")).Text = "0";
                // The handler is called directly with the window as sender and reads the three
                // tie-in boxes set above: 900 m TVD at 1000 m plus 100 m straight down gives 1000
                // m, checked to 3 decimals.
                Call("buttonTieIn_Click", form, EventArgs.Empty);
                // Straight down 100 m from the new tie-in.
                Assert.Equal(1000, FormTormeNex.SurveyDataRecordArray[0].tvdepth, 3);
            }
            finally
            {
                FormTormeNex.SurveyDataRecordArray = saved;
            }
        }

        [Fact]
        public void SurveyRecordsAreStoredAsNotYetValidAndOnlyNewOnesAreAdded()
        {
            // Survey 2 has depth 1060 and INC 12.5, the values checked below.
            Serve(Survey(1, 10), Survey(2, 12.5f));

            Poll("ReqProjectDataFromSurveyServer");

            Assert.Equal("2 records received", Received);
            List<PPSSURVEYDATA> stored = Stored("Project_SurveyData_Local.db").Select(GlobalClass.GetPPSSURVEYDATAFromBuffer).ToList();
            Assert.Equal(new[] { 1, 2 }, stored.Select(r => r.recordid));
            Assert.Equal(12.5f, stored[1].valueINC);
            Assert.Equal(120.5f, stored[1].valueAZ);
            Assert.Equal(1060f, stored[1].depth);
            Assert.Equal(0.8f, stored[1].valueBZ);
            // valid stays 0 for each received survey.
            Assert.All(stored, r => Assert.Equal(0, r.valid));

            Serve(Survey(3, 15));
            Poll("ReqProjectDataFromSurveyServer");

            Assert.Equal("1 records received", Received);
            // The survey request names 00000000 and the server returns all three surveys; only id
            // 3 is new, so the status counts 1.
            Assert.StartsWith("type 0 \"WELL_R\\RUN_1|00000000\": 3 records", Requests()[1]);
            Assert.Equal(new[] { 1, 2, 3 }, Stored("Project_SurveyData_Local.db").Select(GlobalClass.GetPPSSURVEYDATAFromBuffer).Select(r => r.recordid));
        }

        [Fact]
        public void MalformedRealtimeTuplesAreSkippedAndTheOthersStored()
        {
            // A tuple short of a field, one with a value that is no number, then a good one.
            Serve("V;1|1|1700000010|1000|5|1|1|1", "V;2|1|1700000020|1000|five|1|1|1|0", Realtime(3, 2, 9));

            Poll("ReqProjectDataFromServer");

            List<PPSDATA> stored = Stored("Project_Data_Local.db").Select(GlobalClass.GetPPSDATAFromBuffer).ToList();
            Assert.Equal(new[] { 3 }, stored.Select(r => r.recordid));
            // The status counts only the stored record, not the three tuples received.
            Assert.Equal("1 records received", Received);
        }

        [Fact]
        public void AnAnswerWithoutRecordsStoresNothing()
        {
            // Only the comment line is in the data file, so the server answers with no records.
            Poll("ReqProjectDataFromServer");

            // Stored can open the file even if the poll never wrote it, because opening creates a
            // missing file (see MissingDatabaseFileIsCreatedOnOpen).
            Assert.Empty(Stored("Project_Data_Local.db"));
            Assert.Equal("No record received", Received);
        }
    }
}
