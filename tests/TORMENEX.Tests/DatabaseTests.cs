/*
 * Tests of the Database dialog (FormDatabase) against a throwaway project folder. Each test
 * instance creates project WELL_A with run RUN_1 under a fresh temp folder and points the static
 * FormTormeNex.ProjectFolder at it; Dispose restores that value and deletes the folder. A test
 * writes records straight into the run's Berkeley DB files, keyed by eight-digit ids, before the
 * form opens, because the form reads them when its open button is clicked. The test then shows the
 * form, finds controls by name and clicks buttons. It checks the grids, the fields the form hands
 * on, or the files read back.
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
    /// The Database dialog of an MWD project: a run's stored records, their visibility, manual
    /// gamma records and the TVD of the surveys.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance through the Guid, and ends with a slash so that project and
        /// file names can be appended directly.
        /// </summary>
        private readonly string folder;
        private readonly ProjectInfo project = new ProjectInfo { ProjectName = "WELL_A", ProjectType = "MWD" };
        private readonly List<RunInfo> runs = new List<RunInfo>();
        /// <summary>
        /// One CurveTag per DataTag name, in the order of the enum's values, passed to Setup as the
        /// dialog's tag list.
        /// </summary>
        private readonly List<CurveTag> tags = Enum.GetNames(typeof(DataTag)).Select(n => new CurveTag(n)).ToList();
        /// <summary>
        /// ProjectFolder is static and shared by every form, so its value is kept here and restored
        /// in Dispose.
        /// </summary>
        private readonly string savedProjectFolder = FormTormeNex.ProjectFolder;

        public DatabaseTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "tormenex_db_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(folder + "WELL_A/RUN_1");
            FormTormeNex.ProjectFolder = folder;
            // The survey tests start from this tie-in (MD 1000, TVD 990); a gamma coefficient and
            // collar correction of 1 leave gamma values unchanged by those two factors.
            runs.Add(new RunInfo { runname = "RUN_1", depthtiein = 1000, TVDtiein = 990, gammacoefficient = 1, collarcorrection = 1 });
        }

        public void Dispose()
        {
            FormTormeNex.ProjectFolder = savedProjectFolder;
            // Recursive, so the Berkeley DB files the forms wrote go too.
            Directory.Delete(folder, true);
        }

        private string RunFolder { get { return folder + "WELL_A\\RUN_1"; } }

        /// <summary>
        /// Whole seconds since 1970; the argument is taken as UTC, e.g. one minute after the epoch
        /// gives 60.
        /// </summary>
        private static uint Unix(DateTime utc)
        {
            return (uint)(utc - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>
        /// The key is the id as eight ASCII digits (id 2 gives "00000002", the same text the grid
        /// shows in its id column). The database is opened and closed for each record, so it is
        /// closed again before the form opens the file.
        /// </summary>
        private void Put(string file, int id, byte[] value)
        {
            MyDb db = new MyDb(RunFolder, file);
            db.OpenDB();
            db.MyDB.Put(new DatabaseEntry(Encoding.ASCII.GetBytes(id.ToString("D8"))), new DatabaseEntry(value));
            db.CloseDB();
        }

        /// <summary>
        /// Walks the B-tree from its first key. The zero-padded keys make byte order match numeric
        /// order, so records come back by id ("00000010" after "00000009").
        /// </summary>
        private List<PPSDATA> ReadAll(string file)
        {
            List<PPSDATA> list = new List<PPSDATA>();
            MyDb db = new MyDb(RunFolder, file);
            db.OpenDB();
            BTreeCursor cursor = db.MyDB.Cursor();
            if (cursor.MoveFirst())
            {
                do
                {
                    list.Add(GlobalClass.GetPPSDATAFromBuffer(cursor.Current.Value.Data));
                }
                while (cursor.MoveNext());
            }
            cursor.Close();
            db.CloseDB();
            return list;
        }

        private FormDatabase OpenAndLoad()
        {
            FormDatabase form = new FormDatabase();
            form.Setup(project, runs, tags);
            // The form must be shown before any click, because Button.PerformClick acts only on a
            // control that can be selected, which requires it to be visible.
            form.Show();
            Click(form, "buttonOpenDataFile");
            // Lets queued window messages run before the test reads the grids.
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls and takes the first match; a name that isn't found throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Ids 1 to 3, one minute apart from 08:01 UTC, at depths 1001 to 1003 with raw values 51
        /// to 53. The datatype is stored as the tag's index plus one.
        /// </summary>
        private FormDatabase OpenAndLoadThreeGammaReadings()
        {
            DateTime t0 = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc);
            for (int i = 1; i <= 3; i++)
            {
                PPSDATA gamma = new PPSDATA { recordid = i, datatype = (int)DataTag.GAMMA + 1, timestamp = Unix(t0.AddMinutes(i)), depth = 1000 + i, value = 50 + i, valid = 1, visible = 1 };
                Put("Project_Data_Local.db", i, GlobalClass.GetBufferFromPPSDATA(gamma));
            }
            return OpenAndLoad();
        }

        [Fact]
        public void HidingARecordIsWrittenToTheRunDatabaseAndReadBack()
        {
            FormDatabase form = OpenAndLoadThreeGammaReadings();
            DataGridView grid = Find<DataGridView>(form, "dataGridViewDataDB");
            // Each gamma reading is listed with its raw copy (GAMMARAW).
            Assert.Equal(6, grid.RowCount);
            // Cells[1] holds the record id, Cells[5] the Visible check box and Cells[7] the tag
            // name.
            int row = Enumerable.Range(0, grid.RowCount).First(r => (string)grid.Rows[r].Cells[1].Value == "00000002" && (string)grid.Rows[r].Cells[7].Value == "GAMMA");
            Assert.Equal(true, grid.Rows[row].Cells[5].Value);

            // A click on the Visible check box of the row.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(5, row) });
            form.Close();

            PPSDATA stored = ReadAll("Project_Data_Local.db").Single(d => d.recordid == 2);
            Assert.Equal(0, stored.visible);
            // Record 3 remains visible, so the click changed only the record clicked.
            Assert.Equal(1, ReadAll("Project_Data_Local.db").Single(d => d.recordid == 3).visible);

            form = OpenAndLoad();
            grid = Find<DataGridView>(form, "dataGridViewDataDB");
            List<string> hidden = Enumerable.Range(0, grid.RowCount).Where(r => !(bool)grid.Rows[r].Cells[5].Value)
                .Select(r => (string)grid.Rows[r].Cells[1].Value + " " + (string)grid.Rows[r].Cells[7].Value).ToList();
            // Hiding the gamma reading also hides its raw copy with the same id. The rows are
            // sorted so the assertion does not depend on grid order.
            Assert.Equal(new[] { "00000002 GAMMA", "00000002 GAMMARAW" }, hidden.OrderBy(s => s));

            // OK hands the run and its visible records to the main window.
            Click(form, "buttonSave");
            // Index 0 is RUN_1, the only run in the list.
            Assert.Equal(0, form.currentrunid);
            // Six rows, less the two hidden, leaves four.
            Assert.Equal(4, form.DataRecordArrayDBFinal.Count(d => d.visible));
            form.Close();
        }

        [Fact]
        public void StoredGammaIsCorrectedWithTheZonesInEffectWhenItWasRead()
        {
            // A zone is in effect from its time on: the second mud zone from the second reading.
            DateTime t0 = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc).ToLocalTime();
            // The zone times are local times of the same instants that the stored UTC timestamps
            // count from.
            runs[0].MudDensityZoneList = new List<MudDensityZone> {
                new MudDensityZone { datetime = t0, mudcorrection = 1 },
                new MudDensityZone { datetime = t0.AddMinutes(2), mudcorrection = 2 } };
            // A single KCl zone of 1 covers all three readings.
            runs[0].KCIZoneList = new List<KCIZone> { new KCIZone { datetime = t0, KCIcorrection = 1 } };
            FormDatabase form = OpenAndLoadThreeGammaReadings();
            // Reading 1 (08:01) has mud 1: (51-1)/1*1*1 = 50. Reading 2 (08:02) falls exactly on
            // the second zone's start, so it gets mud 2: (52-1)*2 = 102, which shows a zone counts
            // from its own time. Reading 3: (53-1)*2 = 104.
            Click(form, "buttonSave");
            // (raw - KCl) / coefficient * collar * mud, for the raw readings 51, 52 and 53.
            Assert.Equal(new[] { 50f, 102f, 104f }, form.DataRecordArrayDBFinal.Where(d => d.tagidx == (int)DataTag.GAMMA).Select(d => d.value));
            form.Close();
        }

        [Fact]
        public void HideAllAndShowAllDecideWhatOKHandsOn()
        {
            FormDatabase form = OpenAndLoadThreeGammaReadings();
            DataGridView grid = Find<DataGridView>(form, "dataGridViewDataDB");
            Click(form, "buttonHideAll");
            Assert.All(Enumerable.Range(0, grid.RowCount), r => Assert.Equal(false, grid.Rows[r].Cells[5].Value));
            // OK leaves the form open, so the same form is used for the next clicks.
            Click(form, "buttonSave");
            Assert.Equal(0, form.DataRecordArrayDBFinal.Count(d => d.visible));

            Click(form, "buttonShowAllData");
            Click(form, "buttonSave");
            Assert.Equal(6, form.DataRecordArrayDBFinal.Count(d => d.visible));
            form.Close();
        }

        [Fact]
        public void DepthIndexedRecordsAreListedInTheDepthDataGrid()
        {
            // ROP, stored and from the depth port, is kept in the depth list, not the data list,
            // and shown on the Depth Data tab; ROPA averages the ROP records within the step.
            DateTime t0 = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc);
            for (int i = 0; i < 2; i++)
            {
                // Two ROP records 10 s apart, at depths 1001 and 1006 with values 25 and 30.
                PPSDATA rop = new PPSDATA { recordid = i + 1, datatype = (int)DataTag.ROP + 1, timestamp = Unix(t0.AddSeconds(10 * i)), depth = 1001 + 5 * i, value = 25 + 5 * i, valid = 1, visible = 1 };
                Put("Project_Data_Local.db", i + 1, GlobalClass.GetBufferFromPPSDATA(rop));
                // The depth port's records, an hour earlier.
                rop.depth -= 100;
                rop.timestamp -= 3600;
                // Both files use keys 1 and 2; the depth file's copy is shifted in depth and time
                // together.
                Put("Project_Depth_Data_Local.db", i + 1, GlobalClass.GetBufferFromPPSDATA(rop));
            }

            FormDatabase form = new FormDatabase();
            form.Setup(project, runs, tags);
            form.Show();
            TreeView tree = Find<TreeView>(form, "treeViewMasterData");
            foreach (TreeNode node in tree.Nodes[0].Nodes["Drilling"].Nodes)
            {
                // Only ROP and ROPA are checked among the Drilling tags of the first root node.
                node.Checked = node.Text == "ROP" || node.Text == "ROPA";
            }
            // Set before the open click that loads and lists the records.
            Find<TextBox>(form, "textBoxROPAStep").Text = "20";
            Click(form, "buttonOpenDataFile");
            Application.DoEvents();

            DataGridView depth = Find<DataGridView>(form, "dataGridViewDepthData");
            // 1006 lies within the 20 step of 1001, so the second ROPA is (25+30)/2 = 27.5, while
            // the first ROPA has only its own 25. Each of the two sources yields the same four
            // rows.
            Assert.Equal(new[] { "ROP 25.000", "ROPA 25.000", "ROP 30.000", "ROPA 27.500", "ROP 25.000", "ROPA 25.000", "ROP 30.000", "ROPA 27.500" },
                Enumerable.Range(0, depth.RowCount).Select(r => depth.Rows[r].Cells[6].Value + " " + depth.Rows[r].Cells[7].Value));
            form.Close();
        }

        [Fact]
        public void ManualGammaRecordsAreStoredInTheExtraDatabaseInTimeOrder()
        {
            FormDatabase form = OpenAndLoad();
            // Selecting the gamma tab makes its buttons visible, so PerformClick acts on them.
            Find<TabControl>(form, "tabControlData").SelectedIndex = 3;
            DataGridView gamma = Find<DataGridView>(form, "dataGridViewGamma");
            Click(form, "buttonAddRowTemp");
            Click(form, "buttonAddRowTemp");
            // The rows are entered out of time order: 10:30 first, then 09:15.
            gamma.Rows[0].Cells[0].Value = "2026-03-01 10:30:00";
            gamma.Rows[0].Cells[1].Value = "1210.5";
            gamma.Rows[0].Cells[2].Value = "80";
            gamma.Rows[1].Cells[0].Value = "2026-03-01 09:15:00";
            gamma.Rows[1].Cells[1].Value = "1200";
            gamma.Rows[1].Cells[2].Value = "65.5";
            Click(form, "buttonSaveGamma");
            form.Close();

            List<PPSDATA> stored = ReadAll("Project_Extra_Data_Local.db");
            // Ids are given in time order from 0, so the 09:15 row (65.5) gets id 0.
            Assert.Equal(new[] { 0, 1 }, stored.Select(d => d.recordid));
            Assert.Equal(new[] { 65.5f, 80f }, stored.Select(d => d.value));
            Assert.All(stored, d => Assert.Equal((int)DataTag.GAMMA + 1, d.datatype));

            form = OpenAndLoad();
            gamma = Find<DataGridView>(form, "dataGridViewGamma");
            Assert.Equal(2, gamma.RowCount);
            // Depth and value are shown with two decimals.
            Assert.Equal("1200.00", gamma.Rows[0].Cells[1].Value);
            Assert.Equal("65.50", gamma.Rows[0].Cells[2].Value);
            Assert.Equal("1210.50", gamma.Rows[1].Cells[1].Value);
            DataGridView data = Find<DataGridView>(form, "dataGridViewDataDB");
            // The manual record heads the data list as "Ext" plus its id in four digits.
            Assert.Equal("Ext 0000", data.Rows[0].Cells[1].Value);
            form.Close();
        }

        [Fact]
        public void SurveyTVDIsComputedFromTheTieInByMinimumCurvature()
        {
            // Tie-in MD 1000, TVD 990, vertical. Station 1: MD 1100, INC 10. Dogleg 10 deg, ratio
            // factor 2/0.174533*tan(0.0872665) = 1.0025462, TVD = 990 + 50*(1+cos 10)*1.0025462
            // = 1089.49. Station 2: MD 1200, INC 10, straight on: TVD = 1089.49 + 100*cos 10
            // = 1187.97. Stored depths include the run's default survey offset of 8.5.
            FormDatabase writer = new FormDatabase();
            DateTime t0 = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc);
            // This form instance only serializes the survey records. The stored depths 1108.5 and
            // 1208.5 are MD 1100 and 1200 plus the 8.5 offset.
            Put("Project_SurveyData_Local.db", 1, writer.GetBufferFromPPSSURVEYDATA(new PPSSURVEYDATA { recordid = 1, timestamp = Unix(t0), depth = 1108.5f, valueINC = 10, valid = 1 }));
            Put("Project_SurveyData_Local.db", 2, writer.GetBufferFromPPSSURVEYDATA(new PPSSURVEYDATA { recordid = 2, timestamp = Unix(t0.AddHours(1)), depth = 1208.5f, valueINC = 10, valid = 1 }));
            writer.Dispose();

            FormDatabase form = OpenAndLoad();
            DataGridView survey = Find<DataGridView>(form, "dataGridViewSurveyData");
            // The tie-in row plus the two stations.
            Assert.Equal(3, survey.RowCount);
            Assert.Equal("Tie-in", survey.Rows[0].Cells[1].Value);
            Assert.Equal("990.00", survey.Rows[0].Cells[3].Value);
            // Cells[3] holds the TVD with two decimals.
            Assert.Equal("1089.49", survey.Rows[1].Cells[3].Value);
            Assert.Equal("1187.97", survey.Rows[2].Cells[3].Value);
            form.Close();
        }

        [Fact]
        public void ManualSurveysSavedAgainAreListedOnce()
        {
            FormDatabase writer = new FormDatabase();
            DateTime t0 = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc);
            // A manual station identical to station 1 of the previous test, stored under id 0.
            Put("Project_Extra_SurveyData_Local.db", 0, writer.GetBufferFromPPSSURVEYDATA(new PPSSURVEYDATA { recordid = 0, timestamp = Unix(t0), depth = 1108.5f, valueINC = 10, valid = 1 }));
            writer.Dispose();

            FormDatabase form = OpenAndLoad();
            DataGridView survey = Find<DataGridView>(form, "dataGridViewSurveyData");
            // The tie-in row plus the one manual station.
            Assert.Equal(2, survey.RowCount);
            // Tab 4 holds the survey save button, which must be visible for PerformClick.
            Find<TabControl>(form, "tabControlData").SelectedIndex = 4;
            Click(form, "buttonSaveSurvey");
            // The second save writes the same station again.
            Click(form, "buttonSaveSurvey");
            Assert.Equal(2, survey.RowCount);
            // Same MD and inclination from the same tie-in as station 1 above, so the same TVD.
            Assert.Equal("1089.49", survey.Rows[1].Cells[3].Value);
            form.Close();
        }
    }
}
