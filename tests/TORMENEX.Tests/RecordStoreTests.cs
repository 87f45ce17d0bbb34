/*
 * Checks how the main window writes server replies into the run's Berkeley DB files and how they
 * read back. Save builds a window, points the static project folder at a fresh temp folder and
 * invokes a private save method with a reply string. ReadAll walks the resulting B-tree with a
 * cursor to get keys and record buffers, which the tests decode with GlobalClass. The constructor
 * creates the run folder, and Dispose restores the project folder and deletes the temp tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using BerkeleyDB;
using TestShared;
using TORMENEX;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// The run's record store: realtime and survey records saved by the main window into Berkeley
    /// DB B-tree files through MyDb, under 8-digit ASCII keys, and read back as the loaders do.
    /// </summary>
    public class RecordStoreTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance; the trailing slash lets the paths below be built by
        /// concatenation.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "RecordStoreTests_" + Guid.NewGuid().ToString("N")) + "/";
        private readonly string savedProjectFolder = FormTormeNex.ProjectFolder;

        public RecordStoreTests()
        {
            Directory.CreateDirectory(folder + "WELL/RUN_1");
        }

        public void Dispose()
        {
            FormTormeNex.ProjectFolder = savedProjectFolder;
            Directory.Delete(folder, true);
        }

        /// <summary>Hands a server reply to the main window's save method, as the realtime loop does.</summary>
        private int Save(string method, string response)
        {
            // Each save gets its own window, disposed on return; the static ProjectFolder is
            // pointed at this test's folder so the files land under it.
            using (FormTormeNex form = new FormTormeNex())
            {
                FormTormeNex.ProjectFolder = folder;
                // Returns the count the save method reports; the run path is passed with a
                // backslash as in the realtime loop.
                return (int)typeof(FormTormeNex).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { response, "WELL\\RUN_1" });
            }
        }

        private List<KeyValuePair<string, byte[]>> ReadAll(string file)
        {
            List<KeyValuePair<string, byte[]>> records = new List<KeyValuePair<string, byte[]>>();
            MyDb db = new MyDb(folder + "WELL\\RUN_1", file);
            db.OpenDB();
            BTreeCursor cursor = db.MyDB.Cursor();
            if (cursor.MoveFirst())
            {
                do
                {
                    // Keys are decoded as ASCII to compare with the 8-digit strings; values stay
                    // raw buffers for the decoders.
                    records.Add(new KeyValuePair<string, byte[]>(Encoding.ASCII.GetString(cursor.Current.Key.Data), cursor.Current.Value.Data));
                }
                while (cursor.MoveNext());
            }
            db.CloseDB();
            return records;
        }

        [Fact]
        public void RealtimeRecordsComeBackEqualInKeyOrder()
        {
            // One V; prefix, then four tuples separated by ';' and sent out of id order (12, 3,
            // 100, 7).
            int saved = Save("SaveBytesToDB", "V;12|21|1700000012|1012.5|55.25|1|1|2|0;3|8|1700000003|1003|0.5|1|0|1|0;"
                                              + "100|21|1700000100|1100.75|80|0|0|3|1;7|44|1700000007|1007|12.5|1|1|2|0");

            Assert.Equal(4, saved);
            List<KeyValuePair<string, byte[]>> stored = ReadAll("Project_Data_Local.db");
            // Zero padding makes byte order numeric: without it "100" would sort before "12".
            Assert.Equal(new[] { "00000003", "00000007", "00000012", "00000100" }, stored.ConvertAll(r => r.Key));
            List<PPSDATA> records = stored.ConvertAll(r => GlobalClass.GetPPSDATAFromBuffer(r.Value));
            Assert.Equal(new[] { 3, 7, 12, 100 }, records.ConvertAll(r => r.recordid));
            PPSDATA last = records[3];
            // The last tuple's trailing fields 0|0|3|1 land in valid, visible, drillingmode and
            // status, in that order.
            Assert.Equal(21, last.datatype);
            Assert.Equal(1700000100u, last.timestamp);
            Assert.Equal(1100.75f, last.depth);
            Assert.Equal(80f, last.value);
            Assert.Equal(0, last.valid);
            Assert.Equal(0, last.visible);
            Assert.Equal(3, last.drillingmode);
            Assert.Equal(1, last.status);
            Assert.Equal(0, records[0].visible);
            Assert.Equal(8, records[0].datatype);
        }

        [Fact]
        public void SurveyRecordRoundTripsEveryField()
        {
            // Every numeric field gets a distinct value, so two fields swapped in the buffer
            // layout would fail the array comparison below.
            int saved = Save("SaveBytesToSurveyDB", "S;5|1700000123|1523.25|1498.5|181.5|12.75|45.5|60.125|1.0015|50123.5|"
                                                    + "0.125|-0.25|0.96875|12000.5|-8000.25|46000.75|1|1|3|2");

            Assert.Equal(1, saved);
            KeyValuePair<string, byte[]> stored = Assert.Single(ReadAll("Project_SurveyData_Local.db"));
            Assert.Equal("00000005", stored.Key);
            PPSSURVEYDATA back = GlobalClass.GetPPSSURVEYDATAFromBuffer(stored.Value);
            Assert.Equal(5, back.recordid);
            Assert.Equal(1700000123u, back.timestamp);
            Assert.Equal(new[] { 1523.25f, 1498.5f, 181.5f, 12.75f, 45.5f, 60.125f, 1.0015f, 50123.5f, 0.125f, -0.25f, 0.96875f, 12000.5f, -8000.25f, 46000.75f },
                         new[] { back.depth, back.tvdepth, back.valueAZ, back.valueINC, back.valueTF, back.valueDIP, back.valueGT, back.valueBT,
                                 back.valueGX, back.valueGY, back.valueGZ, back.valueBX, back.valueBY, back.valueBZ });
            // A received survey is always stored as not valid.
            Assert.Equal(0, back.valid);
            // The trailing 1|3|2 of the reply become visible, drillingmode and status.
            Assert.Equal(1, back.visible);
            Assert.Equal(3, back.drillingmode);
            Assert.Equal(2, back.status);
        }

        [Fact]
        public void MissingDatabaseFileIsCreatedOnOpen()
        {
            string file = folder + "WELL/RUN_1/Project_Extra_Data_Local.db";
            Assert.False(File.Exists(file));

            MyDb db = new MyDb(folder + "WELL\\RUN_1", "Project_Extra_Data_Local.db");
            db.OpenDB();
            BTreeCursor cursor = db.MyDB.Cursor();
            // The newly created database is empty, so MoveLast finds no record.
            Assert.False(cursor.MoveLast());
            db.CloseDB();

            // The file exists only after OpenDB, so opening created it.
            Assert.True(File.Exists(file));
        }
    }
}
