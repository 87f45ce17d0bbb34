/*
 * Drives FormMemoryData's private loaders and sync steps through reflection and checks the record
 * lists they fill. Each test gets a fresh temp folder and a dialog from NewDialog, which sets the
 * private ProjectFolder and calls Setup for MWD project WELL_A with the one run below; Dispose
 * deletes the folder. Files are written with Write and loaded through Call, and
 * DismissingMessageBoxes answers any message box a step shows. The expected values are computed
 * from the run's coefficients and offsets, and the dialog's degF temperature unit decides how
 * temperature files are converted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BerkeleyDB;
using TestShared;
using TORMENEX;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// The Memory Data dialog of an MWD project: the memory file readers, the time-to-depth sync
    /// and the TVD of the surveys.
    /// </summary>
    public class MemoryDataTests : IDisposable
    {
        private readonly string folder;
        private readonly FormMemoryData form;
        /// <summary>
        /// gammacoefficient 2 and collarcorrection 1.1 enter the gamma correction; surveyoffset 10,
        /// gammaoffset 5 and temperatureoffset 3 are subtracted from synced depths in the sync
        /// test.
        /// </summary>
        private readonly RunInfo run = new RunInfo
        {
            runname = "RUN_1", gammacoefficient = 2, collarcorrection = 1.1,
            surveyoffset = 10, gammaoffset = 5, temperatureoffset = 3,
            depthtiein = 0, TVDtiein = 0, collarsize = 4.75, holesize = 8.5,
            surfacemudresistivity = 0.1, surfacetemp = 25
        };

        public MemoryDataTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "tormenex_mem_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            form = NewDialog(new List<RunInfo> { run });
        }

        /// <summary>A Memory Data dialog of project WELL_A whose project folder is the test's folder.</summary>
        private FormMemoryData NewDialog(List<RunInfo> runs)
        {
            FormMemoryData dialog = new FormMemoryData();
            // Set before Setup, with a trailing '/'.
            typeof(FormMemoryData).GetField("ProjectFolder", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, folder + "/");
            dialog.Setup(new ProjectInfo { ProjectName = "WELL_A", ProjectType = "MWD", TemperatureUnit = "degF" }, runs, new List<CurveTag>());
            return dialog;
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private string Write(string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private object Call(string method, params object[] args)
        {
            // Invoked on the dialog made in the constructor, not on one from NewDialog.
            return typeof(FormMemoryData).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, args);
        }

        /// <summary>Runs action, answering each message box it shows with OK; returns how many it showed.</summary>
        internal static int DismissingMessageBoxes(Action action)
        {
            int shown = 0;
            // A Windows Forms timer ticks on the UI thread, so it runs while a modal message box
            // pumps messages; each tick answers with OK every open form whose type name holds
            // MessageBox and counts it once for that tick.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        shown++;
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped and disposed even if action throws, so it cannot answer boxes of later
                // tests.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        private static string DirectionalLine(string time, string az, string inc)
        {
            // Nineteen fields: the time at 2, az and inc at 4 and 5, fixed numbers at 6 to 10 and
            // at 17, and filler text elsewhere.
            return "1,1," + time + ",x," + az + "," + inc + ",45,46,50000,1.0,60.1,a,b,c,d,e,f,75.0,g";
        }

        [Fact]
        public void DirectionalFileGivesOneRecordPerParsedField()
        {
            string file = Write("dir.csv", "header", "header",
                DirectionalLine("03/15/2023 10:00:00", "123.4", "12.5"),
                DirectionalLine("03/15/2023 10:00:30", "124.0", "bad"));

            Assert.True((bool)Call("LoadDataFromDirectionalFile", file, true));

            List<DataRecordShort> records = form.DataRecordShortArrayDirectional;
            // AZ, INC, MTF, GTF, BT, GT, DIP, TEMP from fields 4-10 and 17; the unparsable INC of
            // the second line is left out.
            Assert.Equal(new short[] { 1, 0, 2, 3, 11, 15, 6, 7, 1, 2, 3, 11, 15, 6, 7 },
                records.Select(r => r.tagidx).ToArray());
            // The second line gives seven values, tag 0 missing, yet record numbers run 0..14 with
            // no gap.
            Assert.Equal(Enumerable.Range(0, 15), records.Select(r => r.recordnumber));
            Assert.Equal(123.4f, records[0].value);
            Assert.Equal(12.5f, records[1].value);
            // records[7] is field 17 of the first line; records[8] starts the second line, at
            // 10:00:30.
            Assert.Equal(75.0f, records[7].value);
            Assert.Equal(new DateTime(2023, 3, 15, 10, 0, 0), records[0].datetime);
            Assert.Equal(new DateTime(2023, 3, 15, 10, 0, 30), records[8].datetime);
        }

        [Fact]
        public void DirectionalFileWithABadLineStopsThereKeepingWhatWasRead()
        {
            string file = Write("dir.csv", "header", "header",
                DirectionalLine("03/15/2023 10:00:00", "123.4", "12.5"),
                "1,1,03/15/2023 10:00:30,too,few,fields",
                DirectionalLine("03/15/2023 10:01:00", "125.0", "13.0"));

            bool result = false;
            // The short line shows one message and ends the read, so the good line after it is
            // never reached.
            int messages = DismissingMessageBoxes(() => result = (bool)Call("LoadDataFromDirectionalFile", file, true));

            Assert.True(result);
            Assert.Equal(1, messages);
            // Only the first line's 8 records, all at its time.
            Assert.Equal(8, form.DataRecordShortArrayDirectional.Count);
            Assert.All(form.DataRecordShortArrayDirectional,
                r => Assert.Equal(new DateTime(2023, 3, 15, 10, 0, 0), r.datetime));
        }

        [Fact]
        public void GammaFileSpreadsSixtyOneSamplesOverTheIntervalAsCorrectedAndRaw()
        {
            // Sample k reads 10 + k counts, from 10 to 70.
            string samples = string.Join(",", Enumerable.Range(0, 61).Select(k => (10 + k) + " counts"));
            string file = Write("gamma.csv", "header", "header",
                "a,b,c,d,e",
                "1,1,03/15/2023 10:00:00,x," + samples);
            // The run's zones, in effect from before the samples.
            run.KCIZoneList[0].KCIcorrection = 3;
            run.KCIZoneList[0].datetime = new DateTime(2023, 3, 15, 9, 0, 0);
            run.MudDensityZoneList[0].mudcorrection = 1.5;
            run.MudDensityZoneList[0].datetime = new DateTime(2023, 3, 15, 9, 0, 0);

            Assert.True((bool)Call("LoadDataFromGammaFile", file, true));

            List<DataRecordShort> records = form.DataRecordShortArrayGamma;
            // 61 samples, each giving a corrected record followed by a raw one.
            Assert.Equal(122, records.Count);
            // Indexes 6 and 7 are sample 3, raw 13 counts.
            DataRecordShort corrected = records[2 * 3];
            DataRecordShort raw = records[2 * 3 + 1];
            // With KCl 3 and mud 1.5, raw 13 corrects to (13 - 3) / 2 * 1.1 * 1.5 = 8.25.
            Assert.Equal(20, corrected.tagidx);
            Assert.Equal(52, raw.tagidx);
            Assert.Equal(13f, raw.value);
            // (raw - KCl) / gamma coefficient * collar correction * mud correction.
            Assert.Equal((13 - 3) / 2.0 * 1.1 * 1.5, corrected.value, 3);
            // Sample 3 is 30 s after the line's time, so samples are 10 s apart, and the last,
            // sample 60, is at 10:10:00.
            Assert.Equal(new DateTime(2023, 3, 15, 10, 0, 30), corrected.datetime);
            Assert.Equal(new DateTime(2023, 3, 15, 10, 10, 0), records[121].datetime);
        }

        [Fact]
        public void TemperatureFileTakesItsStartFromTheHeaderAndConvertsToTheProjectUnit()
        {
            // Six header lines, then rows of hours, pressure and temperature; the first row's
            // pressure yields a record, the second row's 0 pressure does not.
            string file = Write("temp.rec", "Start:738595.45296000", "h1", "h2", "Time,Pressure,degC", "h4", "h5",
                "0.5 1013.5 85.0",
                "1.0 0 90.0");
            // As buttonOpenTempFile_Click does, the file name is set before the first load.
            typeof(FormMemoryData).GetField("textBoxTempFileName", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(form, file);

            // The current time passed in is not what the records carry: their times count from the
            // header's start.
            Assert.True((bool)Call("LoadDataFromTempFile", file, true, DateTime.Now, true));

            List<DataRecordShort> records = form.DataRecordShortArrayTemp;
            DateTime start = new DateTime(2023, 3, 16, 12, 34, 56);
            Assert.Equal(new short[] { 18, 16, 16 }, records.Select(r => r.tagidx).ToArray());
            Assert.Equal(new[] { 0, 1, 2 }, records.Select(r => r.recordnumber).ToArray());
            Assert.Equal(1013.5f, records[0].value);
            // 85 degC in the project's degF is 85 * 9 / 5 + 32 = 185.
            Assert.Equal(185f, records[1].value, 3);
            // Each row's hours are added to the start: 0.5 h and 1 h.
            Assert.Equal(start.AddHours(0.5), records[0].datetime);
            Assert.Equal(start.AddHours(1), records[2].datetime);
        }

        [Fact]
        public void SyncPutsEachMemoryRecordAtTheSurfaceDepthOfItsTime()
        {
            DateTime t = new DateTime(2023, 3, 15, 10, 0, 0);
            // Surface depths of tag 24 at t, t + 10 s and t + 20 s; the last one is not visible.
            form.DataRecordArrayDB.AddRange(new[]
            {
                new DataRecordShort(24, 1000) { datetime = t, depth = 1000 },
                new DataRecordShort(24, 1001) { datetime = t.AddSeconds(10), depth = 1001 },
                new DataRecordShort(24, 1002) { datetime = t.AddSeconds(20), depth = 1002, visible = false },
            });
            // Memory records placed against the surface times: 5 s before the first, between the
            // first two, exactly on the second, and between the second and third.
            DataRecordShort before = new DataRecordShort(0, 5) { datetime = t.AddSeconds(-5) };
            DataRecordShort between = new DataRecordShort(0, 5) { datetime = t.AddSeconds(5) };
            DataRecordShort exact = new DataRecordShort(0, 6) { datetime = t.AddSeconds(10) };
            DataRecordShort sameDepth = new DataRecordShort(0, 7) { datetime = t.AddSeconds(15) };
            form.DataRecordShortArrayDirectional.AddRange(new[] { before, between, exact, sameDepth });
            DataRecordShort gamma = new DataRecordShort(20, 50) { datetime = t.AddSeconds(25) };
            form.DataRecordShortArrayGamma.Add(gamma);
            DataRecordShort temp = new DataRecordShort(16, 80) { datetime = t.AddSeconds(12) };
            form.DataRecordShortArrayTemp.Add(temp);

            Call("MergeData");

            // Earlier than every surface record, so hidden.
            Assert.False(before.visible);
            Assert.Equal(1000f, between.depthoriginal);
            // Takes the surface depth at or before its time, 1000 (kept in depthoriginal), minus
            // surveyoffset 10.
            Assert.Equal(1000f - 10, between.depth);
            Assert.True(between.visible);
            Assert.Equal(1001f - 10, exact.depth);
            // A repeated depth of the same tag is hidden.
            Assert.Equal(1001f - 10, sameDepth.depth);
            Assert.False(sameDepth.visible);
            // After the last surface record: its depth and visibility.
            Assert.Equal(1002f - 5, gamma.depth);
            Assert.False(gamma.visible);
            // Temp at t + 12 s follows the second surface record: 1001 minus temperatureoffset 3.
            Assert.Equal(1001f - 3, temp.depth);
        }

        [Fact]
        public void TvdFollowsTheSurveysFromTheTieIn()
        {
            DateTime t = new DateTime(2023, 3, 15, 10, 0, 0);
            List<SurveyDataRecord> surveys = form.SurveyDataRecordArray;
            // Tie-in at zero depth and zero TVD; each later survey's TVD is built from the one
            // before.
            surveys.Add(new SurveyDataRecord { datetime = new DateTime(1970, 1, 1), depth = 0, tvdepth = 0, valueINC = 0, valueAZ = 0, valid = true });
            surveys.Add(new SurveyDataRecord { datetime = t, depth = 100, valueINC = 0, valueAZ = 0, valid = true });
            surveys.Add(new SurveyDataRecord { datetime = t.AddHours(1), depth = 200, valueINC = 30, valueAZ = 0, valid = true });
            surveys.Add(new SurveyDataRecord { datetime = t.AddHours(2), depth = 300, valueINC = 30, valueAZ = 0, valid = true });
            // A log record halfway between the last two surveys in both time and depth.
            DataRecordShort record = new DataRecordShort(24, 250) { datetime = t.AddHours(1.5), depth = 250 };
            form.RealtimeDataRecordArray.Add(record);

            Call("CalculateTVD", run);

            // Minimum curvature: a vertical 100 m, a build from 0 to 30 degrees over 100 m, then a
            // straight 100 m at 30 degrees.
            double build = 50 * (1 + Math.Cos(Math.PI / 6)) * (2 / (Math.PI / 6) * Math.Tan(Math.PI / 12));
            Assert.Equal(100, surveys[1].tvdepth, 2);
            Assert.Equal(100 + build, surveys[2].tvdepth, 2);
            Assert.Equal(100 + build + 100 * Math.Cos(Math.PI / 6), surveys[3].tvdepth, 2);
            // Half of the straight 100 m: 50 * cos 30, about 43.30.
            Assert.Equal(100 + build + 50 * Math.Cos(Math.PI / 6), record.tvdepth, 2);
        }

        [Fact]
        public void ResistivityFileGivesTemperatureRawAndCalibratedCurvesPerRow()
        {
            // Six header lines; each row holds a number, a time, a temperature, a flag and eight
            // channel values, and the second row has flag 1 and a blank last value.
            string file = Write("wpr.txt", "h0", "h1", "h2", "h3", "h4", "h5",
                "1, 23/03/15 10:00:00,60.0,0,0.5,10.0,0.4,8.0,0.3,2.0,0.2,1.5",
                "2, 23/03/15 10:00:10,61.0,1,0.5,10.0,0.4,8.0,0.3,2.0,0.2, ");

            Assert.True((bool)Call("LoadDataFromWPRFile", file, true));

            List<DataRecordShort> records = form.DataRecordShortArrayWPR;
            // Seventeen records per row: the temperature, eight raw curves and eight calibrated
            // curves.
            Assert.Equal(34, records.Count);
            Assert.Equal(new short[] { 42, 26, 28, 27, 29, 30, 32, 31, 33, 34, 36, 35, 37, 38, 40, 39, 41 },
                records.Take(17).Select(r => r.tagidx).ToArray());
            Assert.Equal(60f, records[0].value);
            Assert.Equal(10f, records[2].value);
            // Flag 0: every channel is calibrated; any other flag leaves the calibrated curves null.
            Assert.All(records.Skip(9).Take(8), r => Assert.True(r.value > 0));
            Assert.All(records.Skip(26).Take(8), r => Assert.Equal(-999.25f, r.value));
            // records[25] is the second row's eighth raw channel, and its blank field also gives
            // -999.25.
            Assert.Equal(-999.25f, records[25].value);
        }

        [Fact]
        public void RopaOfTheRunDataAveragesEachRopRecordWithinTheStepOnce()
        {
            // The database goes under WELL_A\RUN_1 in the project folder.
            Directory.CreateDirectory(folder + "/WELL_A/RUN_1");
            MyDb db = new MyDb(folder + "/WELL_A\\RUN_1", "Project_Data_Local.db");
            db.OpenDB();
            for (int i = 0; i < 2; i++)
            {
                // datatype is the tag plus one; the two ROP readings are 10 s and 5 ft apart, with
                // values 25 and 30.
                PPSDATA rop = new PPSDATA { recordid = i + 1, datatype = (int)DataTag.ROP + 1, timestamp = (uint)(1678874400 + 10 * i), depth = 1001 + 5 * i, value = 25 + 5 * i, valid = 1, visible = 1 };
                // Keys are the record id as eight ASCII digits.
                db.MyDB.Put(new DatabaseEntry(Encoding.ASCII.GetBytes(rop.recordid.ToString("D8"))), new DatabaseEntry(GlobalClass.GetBufferFromPPSDATA(rop)));
                // A steady hook load beside it, of which only the first reading is kept.
                PPSDATA hkld = new PPSDATA { recordid = i + 3, datatype = (int)DataTag.HKLD + 1, timestamp = rop.timestamp, depth = rop.depth, value = 120, valid = 1, visible = 1 };
                db.MyDB.Put(new DatabaseEntry(Encoding.ASCII.GetBytes(hkld.recordid.ToString("D8"))), new DatabaseEntry(GlobalClass.GetBufferFromPPSDATA(hkld)));
            }
            db.CloseDB();
            ((TextBox)form.Controls.Find("textBoxROPAStep", true)[0]).Text = "20";

            // Reads RUN_1 with a ROPA step of 20.
            Call("ReqProjectDataFromDB", "WELL_A\\RUN_1", 0, 20f);

            // The first ROPA is 25 alone; the second averages both readings once each, (25 + 30) /
            // 2 = 27.5.
            Assert.Equal(new[] { 25f, 27.5f }, form.RealtimeDataRecordArray.Where(r => r.tagidx == (int)DataTag.ROPA).Select(r => r.value));

            // Load Data again, twice: each load keeps both ROP readings and the first hook load.
            Call("buttonOpenDataFile_Click", null, EventArgs.Empty);
            Call("buttonOpenDataFile_Click", null, EventArgs.Empty);
            // Two loads still give each ROP reading once, not twice.
            Assert.Equal(new[] { 25f, 30f }, form.DataRecordArrayDB.Where(r => r.tagidx == (int)DataTag.ROP).Select(r => r.value));
            Assert.Single(form.DataRecordArrayDB, r => r.tagidx == (int)DataTag.HKLD);
        }

        [Fact]
        public void ALoadSelectionFailureClosesTheProgressDialogOnceItsMessageIsAnswered()
        {
            Directory.CreateDirectory(folder + "/WELL_A/RUN_1");
            // The named temperature file does not exist, so the load fails with one message.
            string selection = Write("run.sel", "RUNIDX=0", "TEMP FILE=" + Path.Combine(folder, "missing.txt"), "TEMP PARAMETER=2023-03-15 10:00:00", "GAMMA PARAMETER=12", "4,0,T");
            form.Show();
            // A progress dialog still open after its message was answered would keep the program
            // stuck: the watchdog closes it and the test fails.
            bool stuck = false;
            Timer watchdog = new Timer { Interval = 3000 };
            // Ticks on the UI thread while the message is up; after 3 s any ProgressDialog still
            // open is closed and marked stuck.
            watchdog.Tick += (s, e) => Application.OpenForms.OfType<ProgressDialog>().ToList().ForEach(p => { stuck = true; p.Close(); });
            watchdog.Start();
            int shown = DismissingMessageBoxes(() => Call("LoadSelection", selection));
            // Disposing stops the watchdog before the asserts.
            watchdog.Dispose();

            Assert.False(stuck);
            Assert.Equal(1, shown);
        }

        [Fact]
        public void OKHandsOnTheRunTheDataWasLoadedFor()
        {
            Directory.CreateDirectory(folder + "/WELL_A/RUN_2");
            List<RunInfo> runs = new List<RunInfo> { run, new RunInfo { runname = "RUN_2" } };
            // Setup again with two runs; the RUN_2 folder made above exists for the save.
            form.Setup(new ProjectInfo { ProjectName = "WELL_A", ProjectType = "MWD", TemperatureUnit = "degF" }, runs, new List<CurveTag>());

            // Memory files only, then OK and Yes to "continue without synchronizing".
            ((ComboBox)form.Controls.Find("comboBoxRealtimeRun", true)[0]).SelectedIndex = 1;
            // With index 1 chosen in the realtime run box, currentrunid becomes 1 after OK.
            DismissingMessageBoxes(() => Call("buttonSave_Click", null, EventArgs.Empty));
            Assert.Equal(1, form.currentrunid);

            // A selection saved for the second run, loaded in a new dialog.
            using (FormMemoryData loaded = NewDialog(runs))
            {
                // RUNIDX=1 in the selection sets the new dialog's run to the second one.
                typeof(FormMemoryData).GetMethod("LoadSelection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loaded, new object[] { Write("run.sel", "RUNIDX=1", "3,0,T") });
                Assert.Equal(1, loaded.currentrunid);
            }
        }

        [Fact]
        public void MasterFileLoadsOnlyTheChosenTags()
        {
            // 41 blank fields; only 0 to 2 (two numbers and the time) and 9, 10, 23 and 24 are
            // filled.
            string[] fields = Enumerable.Repeat(" ", 41).ToArray();
            fields[0] = "1";
            fields[1] = "1";
            fields[2] = "03/15/2023 10:00:00";
            fields[9] = "12.5";
            fields[10] = "123.4";
            fields[23] = "88";
            fields[24] = "70.5";
            string file = Write("master.csv", "header", "header", string.Join(",", fields));
            List<string> tagList = (List<string>)typeof(FormMemoryData)
                .GetField("TagList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            // Only INC and GAMMA are chosen, so the values in fields 10 and 24 give no record.
            tagList.AddRange(new[] { "INC", "GAMMA" });

            Assert.True((bool)Call("LoadDataFromMasterFile", file, true));

            List<DataRecordShort> records = form.DataRecordShortArrayMaster;
            // GAMMA from field 23, corrected and then raw, then INC from field 9.
            Assert.Equal(new short[] { 20, 52, 0 }, records.Select(r => r.tagidx).ToArray());
            // The run's default zones: KCl 0, mud 1.
            Assert.Equal(88 / 2.0 * 1.1, records[0].value, 3);
            Assert.Equal(88f, records[1].value);
            Assert.Equal(12.5f, records[2].value);
        }
    }
}
