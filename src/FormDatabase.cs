/*
 * Lets the user pick a project run and tick data tags, then reads that run's records into lists
 * and shows them in three grids that fetch cell values on demand through CellValueNeeded. Setup
 * fills the run box and the tag tree. The open button turns the ticked leaves into TagList, flags
 * the chosen run and calls the loaders in a fixed order. LoadDBData does the per-run reading,
 * sorting and merging on a worker thread while a modal progress dialog blocks the caller, then
 * posts the grid refresh back to the UI thread. The record lists and the per-tag snapshot are
 * written on that worker and read by the grid handlers, and the save button merges the display and
 * depth lists into the public result list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using BerkeleyDB;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using TestShared;

namespace TORMENEX
{
    public partial class FormDatabase : System.Windows.Forms.Form
    {
        // Read by FormTormeNex.LoadDatabaseData after OK: the chosen run (a position in the run
        // list), the version of the data handed over, and the records themselves.
        public int currentrunid = -1;
        public int dataversion = 0;
        public List<DataRecordShort> DataRecordArrayDBFinal = new List<DataRecordShort>();
        public List<SurveyDataRecord> SurveyDataRecordArray = new List<SurveyDataRecord>();

        /// <summary>
        /// Positions in ProjectTags of the ticked leaves, rebuilt on every open click; a leaf whose
        /// text matches no tag adds -1. The depth reader keeps only records whose tag index is in
        /// this list.
        /// </summary>
        private List<short> TagList = new List<short>();
        /// <summary>
        /// A tag's position in this list is treated as its DataTag value, both when grouping the
        /// tree and when GetTagIdx maps a name back to an index.
        /// </summary>
        private List<CurveTag> ProjectTags = new List<CurveTag>();
        /// <summary>
        /// The open click sets each run's selected flag, and the worker loads every run whose flag
        /// is set.
        /// </summary>
        private List<RunInfo> ProjectBitRunList = new List<RunInfo>();
        private ProjectInfo CurrentProjectInfo = new ProjectInfo();
        private RunInfo CurrentRunInfo = new RunInfo();
        private string CurrentProjectName = "";
        private string CurrentBitRun = "";
        private string ProjectFolder = "";
        private string FileName = "";
        /// <summary>
        /// Set to true when the worker thread starts and back to false when it finishes.
        /// </summary>
        private bool isProcessRunning = false;
        /// <summary>
        /// True only while the show-all or hide-all handlers rewrite the visible column.
        /// </summary>
        private bool depthsetvisible = false;
        private bool bROPinMmin = false;
        /// <summary>
        /// Record numbers whose row shows a tick in column 0 of the data grid; both start at -1.
        /// </summary>
        private int depth1idxjob = -1;
        private int depth2idxjob = -1;
        /// <summary>
        /// Indexed by drillingmode + 1, so mode -1 shows "All", 0 "Drilling" and 3 "Trip I/O". A
        /// mode outside -1 to 3 throws when the cell is drawn.
        /// </summary>
        private string[] DrillingMode = { "All", "Drilling", "Ream Out", "Ream In", "Trip I/O" };

        /// <summary>
        /// Cleared for each run before its database reads, then sorted by time into
        /// DataRecordArrayDB.
        /// </summary>
        private List<DataRecordShort> RealtimeDataRecordArray = new List<DataRecordShort>();
        /// <summary>
        /// Filled by ReqUpdateDataFromDepthDB, sorted by time, shown in the depth grid and appended
        /// to the final list on save.
        /// </summary>
        private List<DataRecordShort> RealtimeDataRecordDepthArray = new List<DataRecordShort>();
        /// <summary>
        /// Merged into DataRecordArrayDB only when it holds records; otherwise the realtime list is
        /// sorted on its own.
        /// </summary>
        private List<DataRecordShort> RealtimeDataRecordExtraArray = new List<DataRecordShort>();
        /// <summary>
        /// Display buffer behind dataGridViewDataDB; it is replaced as a new list for each loaded
        /// run, and the grid reads rows from it by index.
        /// </summary>
        private List<DataRecordShort> DataRecordArrayDB = new List<DataRecordShort>();
        private List<DataRecord> DataRecordArrayLAS = new List<DataRecord>();
        private List<SurveyDataRecord> SurveyDataRecordExtraArray = new List<SurveyDataRecord>();
        /// <summary>
        /// Display buffer behind dataGridViewSurveyData, copied from SurveyDataRecordArray after
        /// the merge and sort.
        /// </summary>
        private List<SurveyDataRecord> SurveyDataRecordArrayDB = new List<SurveyDataRecord>();
        // The last reading kept per tag, one slot per DataTag.
        private DataRecordShort[] RealtimeDataRecordSnapshot = new DataRecordShort[Enum.GetValues(typeof(DataTag)).Length];

        /// <summary>
        /// Each snapshot slot starts with its own tag index and -999.25, the null value the grids
        /// show as "---".
        /// </summary>
        public FormDatabase()
        {
            InitializeComponent();
            for (short j = 0; j < RealtimeDataRecordSnapshot.Length; j++)
            {
                RealtimeDataRecordSnapshot[j] = new DataRecordShort(j, -999.25f);
            }
        }

        /// <summary>
        /// Takes the project, its runs and its tags, lists the runs and builds the tag tree. The
        /// run chosen last time stays chosen.
        /// </summary>
        public void Setup(ProjectInfo projectinfo, List<RunInfo> runlist, List<CurveTag> tags)
        {
            CurrentProjectInfo = projectinfo;
            CurrentProjectName = projectinfo.ProjectName;
            ProjectBitRunList = runlist;
            ProjectTags = tags;
            // Database paths are built as this folder + project name + "\\" + run name with no
            // separator added after the folder, so the folder string must already end in one.
            ProjectFolder = FormTormeNex.ProjectFolder;

            comboBoxRun.Items.Clear();
            foreach (RunInfo run in ProjectBitRunList)
            {
                comboBoxRun.Items.Add(run.runname);
            }
            // An index kept from an earlier call that is out of range falls back to the last run.
            // For example, with 5 runs and currentrunid -1 it becomes 4; with no runs it becomes
            // -1 and nothing is selected.
            if (currentrunid < 0 || currentrunid >= ProjectBitRunList.Count)
            {
                currentrunid = ProjectBitRunList.Count - 1;
            }
            if (currentrunid >= 0)
            {
                comboBoxRun.SelectedIndex = currentrunid;
                CurrentRunInfo = ProjectBitRunList[currentrunid];
            }
            // Rebuilt on every Setup, so ticks from an earlier session are lost and Gamma is
            // ticked again.
            InitializeMasterDataTree();
        }

        /// <summary>
        /// Root "All Data", one node per group of tags, the project's tag names as leaves. Gamma
        /// starts checked.
        /// </summary>
        private void InitializeMasterDataTree()
        {
            treeViewMasterData.Nodes.Clear();
            TreeNode rootNode = treeViewMasterData.Nodes.Add("All Data");
            string[] groups = { "Directional", "Gamma", "TVP", "WPR", "Drilling" };
            foreach (string group in groups)
            {
                // Added with the group name as key so that later lookups such as
                // rootNode.Nodes[group] find it by key.
                rootNode.Nodes.Add(group, group);
            }
            // The tests run in order and the first match wins: positions up to GT are Directional,
            // GAMMA and GAMMARAW are Gamma, ATBHX through TRX are WPR, and DEPTH or anything from
            // ROP up is Drilling. Any other position is TVP. This only works if ProjectTags lists
            // tags in DataTag order.
            for (int i = 0; i < ProjectTags.Count; i++)
            {
                string group;
                if (i <= (int)DataTag.GT) group = "Directional";
                else if (i == (int)DataTag.GAMMA || i == (int)DataTag.GAMMARAW) group = "Gamma";
                else if (i >= (int)DataTag.ATBHX && i <= (int)DataTag.TRX) group = "WPR";
                else if (i == (int)DataTag.DEPTH || i >= (int)DataTag.ROP) group = "Drilling";
                else group = "TVP";
                TreeNode tagNode = rootNode.Nodes[group].Nodes.Add(ProjectTags[i].DataTag);
                // Only Gamma leaves start ticked; the tree's check boxes are read back by the open
                // click.
                tagNode.Checked = (group == "Gamma");
            }
            // Ticks the Gamma group node as well; the open click reads only the leaves under the
            // groups, so the group tick itself selects nothing.
            rootNode.Nodes["Gamma"].Checked = true;
            treeViewMasterData.ExpandAll();
        }

        /// <summary>
        /// Linear search by exact name. Returns the first matching position as a short, or -1 when
        /// no tag has that name.
        /// </summary>
        private short GetTagIdx(string tag)
        {
            for (short i = 0; i < ProjectTags.Count; i++)
            {
                if (ProjectTags[i].DataTag == tag)
                {
                    return i;
                }
            }
            return -1;
        }

        #region load PPSDATA

        #region Load project info from file
        /// <summary>
        /// Collects the ticked tags, marks the run named in the combo box, then runs the loaders.
        /// It returns only after LoadDBData's dialog has closed.
        /// </summary>
        private void buttonOpenDataFile_Click(object sender, EventArgs e)
        {
            bool tagselected = false;
            TagList.Clear();
            if (treeViewMasterData.Nodes.Count > 0)
            {
                // Walks only the third level of the tree (root, then group, then leaf), so ticks
                // on the root or on group nodes add nothing.
                for (int i = 0; i < treeViewMasterData.Nodes[0].Nodes.Count; i++)
                {
                    for (int j = 0; j < treeViewMasterData.Nodes[0].Nodes[i].Nodes.Count; j++)
                    {
                        TreeNode subnode = treeViewMasterData.Nodes[0].Nodes[i].Nodes[j];
                        if (subnode.Checked)
                        {
                            tagselected = true;
                            TagList.Add(GetTagIdx(subnode.Text));
                        }

                    }
                }
            }
            // Stops before touching the run flags when no leaf is ticked, so earlier data stays as
            // it was.
            if (!tagselected)
            {
                System.Windows.Forms.MessageBox.Show("Please select the data tags to load.");
                return;
            }
            // Runs are matched by name against the combo text. If two runs share a name, both are
            // flagged and currentrunid ends on the later one. If none matches, no run is flagged
            // and the worker loads nothing.
            for (int i = 0; i < ProjectBitRunList.Count; i++)
            {


                if (ProjectBitRunList[i].runname == comboBoxRun.Text)
                {
                    this.currentrunid = i;
                    CurrentRunInfo = ProjectBitRunList[i];
                    ProjectBitRunList[i].selected = true;
                }
                else
                {
                    ProjectBitRunList[i].selected = false;
                }

            }
            // The button stays disabled until the loads return, because ShowDialog inside
            // LoadDBData blocks this handler until the worker closes the dialog.
            buttonOpenDataFile.Enabled = false;
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            // Zeroing the row counts empties the grids before the lists behind them are replaced.
            dataGridViewDataDB.RowCount = 0;
            dataGridViewSurveyData.RowCount = 0;
            toolStripProgressBar.Value = 20;



            // These run before LoadDBData because its worker merges the extra record and survey
            // lists into the results.
            LoadExtraDBData();
            LoadExtraDBSurveyData();
            
            LoadDBData();

            buttonOpenDataFile.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        
        /// <summary>
        /// Starts the worker and then shows the progress dialog modally. The call stays blocked in
        /// ShowDialog until the worker posts form.Close.
        /// </summary>
        private void LoadDBData() {
            ProgressDialog form = new ProgressDialog();
            form.Text = "Loading data...";
            // Runs on a background thread, so every control update inside it is posted to the UI
            // thread with BeginInvoke.
            Thread updateThread = new Thread(() =>
            {
                isProcessRunning = true;
                form.UpdateLabel("Loading data...");
                this.BeginInvoke(new Action(() => toolStripProgressBar.Value = 30));
                // For each flagged run, the buffers and snapshot are reset, the three databases
                // are read, and the results are sorted, merged and handed to the grids.
                for (int i = 0; i < ProjectBitRunList.Count; i++)
                {
                    if (ProjectBitRunList[i].selected)
                    {
                        this.currentrunid = i;
                        RealtimeDataRecordArray.Clear();
                        // The snapshot is reset per run so that last readings from one run do not
                        // carry into the next.
                        for (short j = 0; j < RealtimeDataRecordSnapshot.Length; j++) {
                            RealtimeDataRecordSnapshot[j] = new DataRecordShort(j, -999.25f);
                        }
                        SurveyDataRecordArray.Clear();
                        // The depth database is read first, then the project and survey databases,
                        // all under the folder for that project and run.
                        ReqUpdateDataFromDepthDB(CurrentProjectInfo.ProjectName + "\\" + ProjectBitRunList[i].runname, i);
                        ReqProjectDataFromDB(CurrentProjectInfo.ProjectName + "\\" + ProjectBitRunList[i].runname, i);
                        ReqProjectDataFromSurveyDB(CurrentProjectInfo.ProjectName + "\\" + ProjectBitRunList[i].runname, i);
                        // Sorted by time because the depth reader walks the database in key order,
                        // not time order.
                        this.RealtimeDataRecordDepthArray = this.RealtimeDataRecordDepthArray.OrderBy(p => p.datetime).ToList();
                        // Extra surveys are merged in and the whole list is sorted by time before
                        // CalculateTVD gets the run.
                        this.SurveyDataRecordArray = this.SurveyDataRecordArray.Concat(this.SurveyDataRecordExtraArray).OrderBy(v => v.datetime).ToList();
                        this.CalculateTVD(ProjectBitRunList[i]);

                        if (this.RealtimeDataRecordExtraArray.Count > 0)
                        {
                            this.DataRecordArrayDB = this.RealtimeDataRecordArray.Concat(this.RealtimeDataRecordExtraArray).OrderBy(v => v.datetime).ToList();
                        }
                        else
                        {
                            this.DataRecordArrayDB = this.RealtimeDataRecordArray.OrderBy(v => v.datetime).ToList();
                        }
                        // ToList makes a separate list for display, holding the same record
                        // objects as SurveyDataRecordArray.
                        this.SurveyDataRecordArrayDB = this.SurveyDataRecordArray.ToList(); // put realtimesurvey records in display buffer
                        // On the worker thread InvokeRequired is true, so the grid refresh is
                        // normally posted to the UI thread by the first branch.
                        if (dataGridViewGamma.InvokeRequired)
                        {
                            // update display
                            dataGridViewGamma.BeginInvoke(new Action(() =>
                            {
                                DisplayExtraData();
                                DisplayExtraSurveyData();
                                // Setting RowCount makes each grid ask CellValueNeeded again for
                                // its visible rows, which read from the lists just replaced.
                                this.dataGridViewDataDB.RowCount = this.DataRecordArrayDB.Count;
                                this.dataGridViewSurveyData.RowCount = this.SurveyDataRecordArrayDB.Count;
                                this.dataGridViewDepthData.RowCount = this.RealtimeDataRecordDepthArray.Count;
                                dataGridViewDataDB.Invalidate();
                                dataGridViewSurveyData.Invalidate();
                                dataGridViewDepthData.Invalidate();
                            }));

                        }
                        else
                        {
                            // update display
                            DisplayExtraData();
                            DisplayExtraSurveyData();
                            this.dataGridViewSurveyData.RowCount = this.SurveyDataRecordArrayDB.Count;
                            this.dataGridViewDataDB.RowCount = this.DataRecordArrayDB.Count;
                            this.dataGridViewDepthData.RowCount = this.RealtimeDataRecordDepthArray.Count;
                            dataGridViewDataDB.Invalidate();
                            dataGridViewSurveyData.Invalidate();
                        }
                    }
                }

                form.UpdateProgress(100);
                // Closing the dialog ends the ShowDialog call in LoadDBData and lets the open
                // click go on.
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(new Action(() =>
                    {
                        form.Close();
                    }));
                }
                isProcessRunning = false;
            });
            // The thread is started before ShowDialog because ShowDialog does not return until the
            // thread closes the dialog.
            updateThread.Start();
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }



        /// <summary>
        /// Called by the grid for each visible cell; it maps the column number to one field of the
        /// record at that row.
        /// </summary>
        private void dataGridViewDataDB_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecordShort record = null;
            // A row past the end of the list is left empty; this happens while RowCount and the
            // list are being changed.
            if (e.RowIndex >= DataRecordArrayDB.Count)
            {
                return;
            }

            record = DataRecordArrayDB[e.RowIndex];

            switch (e.ColumnIndex)
            {
                case 0:

                    // The tick in column 0 marks rows whose record number equals one of the two
                    // depth markers.
                    if (record.recordnumber == depth1idxjob || record.recordnumber == depth2idxjob)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }

                    break;

                case 1:

                    // runid 255 marks an extra record. Record 7 shows as "Ext 0007" and a normal
                    // record 123 as "00000123".
                    if (record.runid == 255)
                    {
                        e.Value = "Ext " + record.recordnumber.ToString("D4");
                    }
                    else
                    {
                        e.Value = record.recordnumber.ToString("D8");
                    }

                    break;

                case 2:

                    e.Value = record.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");

                    break;

                case 3:

                    e.Value = record.depth.ToString("F2");

                    break;

                case 4:

                    // -999.25 is exact in binary, so comparing the stored float with this literal
                    // matches the null value exactly.
                    if (record.tvdepth == -999.25)
                    {
                        e.Value = "---";
                    }
                    else
                    {
                        e.Value = record.tvdepth.ToString("F2");
                    }

                    break;

                case 5:

                    e.Value = record.visible;

                    break;

                case 6:

                    // drilling mode
                    e.Value = this.DrillingMode[record.drillingmode + 1];
                    break;

                case 7:

                    // The tag index is cast to DataTag and shown by name; an index the enum does
                    // not define shows as its number.
                    e.Value = ((DataTag)record.tagidx).ToString();

                    break;

                case 8:

                    if (record.value == -999.25)
                    {
                        e.Value = "---";
                    }
                    else
                    {
                        e.Value = record.value.ToString("F3");
                    }

                    break;
            }
        }

        /// <summary>
        /// Fills survey grid cells by column, with the same "Ext" numbering and "---" for -999.25
        /// as the data grid.
        /// </summary>
        private void dataGridViewSurveyData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= SurveyDataRecordArrayDB.Count)
            {
                return;
            }

            SurveyDataRecord record = SurveyDataRecordArrayDB[e.RowIndex];

            // Any exception while formatting is swallowed, which leaves that one cell blank
            // instead of breaking the paint.
            try
            {
                switch (e.ColumnIndex)
                {
                    case 0:

                        if (record.runid == 255)
                        {
                            e.Value = "Ext " + record.recordnumber.ToString("D4");
                        }
                        else
                        {
                            e.Value = record.recordnumber.ToString("D8");
                        }


                        break;

                    case 1:
                        // A record whose date formats as 70-01-01 is shown as the tie-in row. The
                        // test uses the two-digit year, so it also matches that day in any year
                        // ending 70.
                        if (record.datetime.ToString("yy-MM-dd HH:mm:ss").StartsWith("70-01-01"))
                        {
                            e.Value = "Tie-in";
                        }
                        else
                        {
                            e.Value = record.datetime.ToString("yy-MM-dd HH:mm:ss");
                        }


                        break;

                    case 2:

                        e.Value = record.depth.ToString("F2");

                        break;

                    case 3:

                        if (record.tvdepth == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.tvdepth.ToString("F2");
                        }

                        break;

                    case 4:

                        // Shows the valid flag, which the TVD interpolation also checks before it
                        // uses a survey.
                        e.Value = record.valid;

                        break;

                    case 5:

                        if (record.valueAZ == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueAZ.ToString("F3");
                        }

                        break;

                    case 6:

                        if (record.valueINC == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueINC.ToString("F3");
                        }

                        break;

                    case 7:

                        if (record.valueDIP == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueDIP.ToString("F3");
                        }

                        break;

                    case 8:

                        if (record.valueGT == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueGT.ToString("F3");
                        }

                        break;

                    case 9:

                        if (record.valueBT == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueBT.ToString("F3");
                        }

                        break;


                    case 10:

                        if (record.valueGX == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueGX.ToString("F3");
                        }

                        break;

                    case 11:

                        if (record.valueGY == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueGY.ToString("F3");
                        }

                        break;

                    case 12:

                        if (record.valueGZ == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueGZ.ToString("F3");
                        }

                        break;

                    case 13:

                        if (record.valueBX == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueBX.ToString("F3");
                        }

                        break;

                    case 14:

                        if (record.valueBY == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueBY.ToString("F3");
                        }

                        break;

                    case 15:

                        if (record.valueBZ == -999.25)
                        {
                            e.Value = "---";
                        }
                        else
                        {
                            e.Value = record.valueBZ.ToString("F3");
                        }

                        break;
                }

            }
            catch (Exception)
            {


            }

        }

        #endregion

        private void comboBoxReloggingFile_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
        }

        // Load data from files
        private void LoadDataFiles(string projectName, string bitRunName)
        {
            CurrentProjectName = projectName;
            CurrentBitRun = bitRunName;
            DirectoryInfo dInfo = new DirectoryInfo(ProjectFolder + projectName + "\\" + bitRunName);

        }

        /// <summary>
        /// Closes without touching the public result fields, so the caller sees whatever was last
        /// saved.
        /// </summary>
        private void buttoncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Commits edits in columns 0 and 4 as soon as the cell becomes dirty, so a click on a
        /// check box takes effect at once instead of when the cell loses focus.
        /// </summary>
        private void dataGridViewDataDepth_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewDataDB.CurrentCellAddress.X == 0 || dataGridViewDataDB.CurrentCellAddress.X == 4)
            {
                if (dataGridViewDataDB.IsCurrentCellDirty)
                {
                    dataGridViewDataDB.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// The caller reads this merged list. OrderBy is a stable sort, so when times are equal the
        /// display records stay ahead of the depth records.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            DataRecordArrayDBFinal = DataRecordArrayDB.Concat(RealtimeDataRecordDepthArray).OrderBy(v => v.datetime).ToList();

        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
        }

        private void buttonClearAll_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the visible column cell by cell in the grid, then clears the visible flag on
        /// every display record and repaints. Any exception in either pass shows the same message.
        /// </summary>
        private void buttonHideAll_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                for (int i = 0; i < dataGridViewDataDB.RowCount; i++)
                {
                    dataGridViewDataDB.Rows[i].Cells[5].Value = false;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Please input a correct record range");
            }

            try
            {
                foreach (DataRecordShort dt in DataRecordArrayDB)
                {
                    dt.visible = false;
                }
                dataGridViewDataDB.Invalidate();
            }
            catch (Exception)
            {

                System.Windows.Forms.MessageBox.Show("Please input a correct record range");
            }
            depthsetvisible = false;
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Needs at least four bytes. It swaps the two 16-bit halves and then decodes in the
        /// machine's byte order; on a little-endian machine the input {0x80,0x3F,0x00,0x00} becomes
        /// {0x00,0x00,0x80,0x3F}, which decodes to 1.0.
        /// </summary>
        private static float ToFloat(byte[] input)
        {
            // change byte order to little endian
            byte[] temp = new byte[4] { input[2], input[3], input[0], input[1] };
            return BitConverter.ToSingle(temp, 0);
        }



        #endregion

        /// <summary>
        /// Moves focus to the open button after a mode is picked.
        /// </summary>
        private void comboBoxDrillingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOpenDataFile.Focus();

        }

        private void textBoxDepthRecord1_TextChanged(object sender, EventArgs e)
        {

        }

        private void dataGridViewDataLAS_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ticks the visible cell only in rows whose number cell is drawn in black, but the second
        /// pass sets visible on every record in DataRecordArrayDB.
        /// </summary>
        private void buttonShowAllData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                for (int i = 0; i < dataGridViewDataDB.RowCount; i++)
                {
                    if (dataGridViewDataDB.Rows[i].Cells[1].Style.ForeColor == Color.Black)
                    {
                        dataGridViewDataDB.Rows[i].Cells[5].Value = true;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Please input a correct record range");
            }

            try
            {
                foreach (DataRecordShort dt in DataRecordArrayDB)
                {
                    dt.visible = true;
                }
                dataGridViewDataDB.Invalidate();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Please input a correct record range");
            }
            depthsetvisible = false;
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives each depth record a TVD by linear interpolation between the last valid survey
        /// before it in time and the first valid survey at or after it. Both lists must be sorted
        /// by time, because the survey index j only moves forward across records.
        /// </summary>
        private void CalculateTVDRealtimeDepthData()
        {
            if (this.RealtimeDataRecordDepthArray.Count == 0 || this.SurveyDataRecordArray.Count == 0)
            {
                return;
            }

            // Interpolation starts from the run's tie-in point, and records shallower than the
            // tie-in depth keep -999.25.
            double encDepth = this.CurrentRunInfo.depthtiein;
            double encTVD = this.CurrentRunInfo.TVDtiein;
            double preDepth = encDepth;
            double preTVD = encTVD;

            int si = 0, j = 0;

            for (si = 0; si < this.RealtimeDataRecordDepthArray.Count; si++)
            {
                DataRecordShort record = this.RealtimeDataRecordDepthArray[si];
                record.tvdepth = -999.25f;
                if (record.depth < encDepth)
                {
                    continue;
                }

                // Each valid survey passed on the way becomes the new lower point. The loop stops
                // at the first valid survey whose time is not earlier than the record's time.
                for (; j < this.SurveyDataRecordArray.Count; j++)
                {
                    if (this.SurveyDataRecordArray[j].datetime >= record.datetime && SurveyDataRecordArray[j].valid)
                    {
                        break;
                    }

                    if (this.SurveyDataRecordArray[j].valid)
                    {
                        preTVD = this.SurveyDataRecordArray[j].tvdepth;
                        preDepth = this.SurveyDataRecordArray[j].depth;
                    }

                }

                // When no later valid survey exists, the record keeps -999.25. Equal depths use
                // the lower TVD to avoid dividing by zero.
                if (j < this.SurveyDataRecordArray.Count)
                {
                    if (this.SurveyDataRecordArray[j].depth == preDepth)
                    {
                        record.tvdepth = (float)preTVD;
                    }
                    else
                    {
                        // Example: lower point depth 1000 and TVD 950, next survey depth 1030 and
                        // TVD 976, record depth 1015: (15 / 30) × 26 + 950 = 963.
                        record.tvdepth = (float)((record.depth - preDepth) / (SurveyDataRecordArray[j].depth - preDepth)
                        * (SurveyDataRecordArray[j].tvdepth - preTVD) + preTVD);
                    }
                }

            }

        }

        /// <summary>
        /// Walks Project_Depth_Data_Local.db in key order and keeps only records whose id is above
        /// the last one kept. It builds the display list of ticked tags, updates the per-tag
        /// snapshot and derives averaged ROP records.
        /// </summary>
        private void ReqUpdateDataFromDepthDB(string projectname, int runid)
        {
            int recordIdOld = 0;
            // Last depth accepted across all tags; a record shallower than it is hidden.
            double prevDepth = 0;

            this.RealtimeDataRecordDepthArray.Clear();

            MyDb db = null;
            BTreeCursor cursor = null;
            try
            {
                db = new MyDb(ProjectFolder + projectname, "Project_Depth_Data_Local.db");
                db.OpenDB();

                cursor = db.MyDB.Cursor();
                KeyValuePair<DatabaseEntry, DatabaseEntry> pair;

                DatabaseEntry key = new DatabaseEntry();
                // Keys are eight-digit ASCII numbers, so byte order matches numeric order. A key
                // of 0 starts the walk at the first record.
                key.Data = Encoding.ASCII.GetBytes(recordIdOld.ToString("D8"));
                int oldcount = this.RealtimeDataRecordDepthArray.Count;

                // With exact set to false the cursor moves to the first key not less than the one
                // given. An empty database skips the loop.
                if (cursor.Move(key, false))
                {
                    do
                    {
                        PPSDATA ppsdata = null;

                        pair = cursor.Current;
                        ppsdata = GetPPSDATAFromBuffer(pair.Value.Data);
                        if (ppsdata.recordid > recordIdOld)
                        {
                            ppsdata = GetPPSDATAFromBuffer(pair.Value.Data);
                            recordIdOld = ppsdata.recordid; // change last recordid

                            DataRecordShort myrecord = new DataRecordShort();
                            // The stored datatype is one-based. A datatype of 0 gives index -1
                            // into the snapshot below, which throws, and the outer catch then ends
                            // the walk with the records read so far.
                            myrecord.tagidx = (short)(ppsdata.datatype - 1);
                            myrecord.valueoriginal = ppsdata.value;
                            myrecord.recordnumber = ppsdata.recordid;
                            myrecord.depthoriginal = ppsdata.depth;
                            myrecord.depth = ppsdata.depth;
                            // The timestamp counts seconds from the Unix epoch; the
                            // unspecified-kind value is treated as UTC by ToLocalTime.
                            myrecord.datetime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(ppsdata.timestamp).ToLocalTime();
                            if (ppsdata.visible == 1)
                            {
                                myrecord.visible = true;
                            }
                            else
                            {
                                myrecord.visible = false;
                            }
                            // DEP valid only if it is bigger than the last
                            if (ppsdata.depth < prevDepth)
                            {
                                // Example: depths 100, 102, 101, 103 read in turn keep 100 and
                                // 102, hide 101 while prevDepth stays 102, and keep 103.
                                myrecord.visible = false;
                            }
                            else
                            {
                                prevDepth = ppsdata.depth;
                            }


                            // drillingmode here
                            myrecord.drillingmode = ppsdata.drillingmode;
                            // Mode 3, shown as "Trip I/O", is always hidden, whatever the stored
                            // visible flag says.
                            if (myrecord.drillingmode == 3)
                            {
                                myrecord.visible = false;
                            }
                            // Convert Rop unit


                            if (myrecord.tagidx == 43 &&
                                CurrentProjectInfo.ROPUnit == "m(ft)/min")
                            {
                                // Tag 43 values are divided by 60 only for this unit setting; for
                                // example, 30 becomes 0.5. Tag 44 is then averaged from the
                                // converted values.
                                myrecord.value = myrecord.valueoriginal / 60;
                            }
                            else
                            {
                                myrecord.value = myrecord.valueoriginal;
                            }
                            // end of Convert Rop unit

                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].value = myrecord.value;
                            // The snapshot is updated for every record read, ticked or not, so it
                            // ends up holding each tag's last reading in key order.
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].recordnumber = myrecord.recordnumber;
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].depth = myrecord.depth;
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].datetime = myrecord.datetime;
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].drillingmode = myrecord.drillingmode;

                            // Only tags ticked in the tree go into the depth list the grid shows.
                            if (TagList.Contains(myrecord.tagidx)) this.RealtimeDataRecordDepthArray.Add(myrecord);

                            float ropvalue = 0;
                            // Each tag-43 record yields a derived tag-44 record, but only when tag
                            // 44 is ticked.
                            if (myrecord.tagidx == 43 && TagList.Contains((short)44))
                            {
                                DataRecordShort myrecordrop = new DataRecordShort();

                                myrecordrop.tagidx = 44;

                                myrecordrop.valueoriginal = myrecord.valueoriginal;
                                myrecordrop.recordnumber = myrecord.recordnumber;
                                myrecordrop.depthoriginal = myrecord.depthoriginal;
                                myrecordrop.datetime = myrecord.datetime;
                                myrecordrop.visible = myrecord.visible;
                                myrecordrop.drillingmode = myrecord.drillingmode;

                                myrecordrop.depth = myrecordrop.depthoriginal;

                                float specifiedDepthInterval = 1;
                                // TryParse sets the step to 0 when the text does not parse, so no
                                // earlier record falls inside the window and the average is this
                                // value alone.
                                float.TryParse(this.textBoxROPAStep.Text, out specifiedDepthInterval);
                                ropvalue = myrecord.value;
                                int valuecount = 1;
                                // Averages ROP over the records just before this one. The walk
                                // goes backwards from the newest record in the depth list that is
                                // not this one (listed just above when ROP is ticked). It stops
                                // at the first record of any tag whose depth is at least the
                                // step away from this one, or once 100 values are counted. Only
                                // visible tag-43 records inside the window add to the sum.
                                // Example: step 1, this depth 500.4 and value 12, earlier visible
                                // tag-43 records at 500.2 (10) and 499.8 (14): the result is
                                // (12+10+14)/3 = 12.
                                for (int j = RealtimeDataRecordDepthArray.Count - (TagList.Contains(myrecord.tagidx) ? 2 : 1); j >= 0; j--)
                                {
                                    if (Math.Abs(myrecordrop.depth - RealtimeDataRecordDepthArray[j].depth) < specifiedDepthInterval && valuecount < 100)
                                    {
                                        if (RealtimeDataRecordDepthArray[j].visible && RealtimeDataRecordDepthArray[j].tagidx == 43)
                                        {
                                            ropvalue = ropvalue + RealtimeDataRecordDepthArray[j].value;
                                            valuecount++;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                // valuecount starts at 1 and only grows, so this division never
                                // divides by zero.
                                myrecordrop.value = ropvalue / valuecount;

                                RealtimeDataRecordSnapshot[myrecordrop.tagidx].value = myrecordrop.value;
                                RealtimeDataRecordSnapshot[myrecordrop.tagidx].recordnumber = myrecordrop.recordnumber;
                                RealtimeDataRecordSnapshot[myrecordrop.tagidx].depth = myrecordrop.depth;
                                RealtimeDataRecordSnapshot[myrecordrop.tagidx].datetime = myrecordrop.datetime;
                                RealtimeDataRecordSnapshot[myrecordrop.tagidx].drillingmode = myrecordrop.drillingmode;

                                if (!TagList.Contains(myrecordrop.tagidx))
                                {
                                    continue;
                                }

                                // The derived record goes right after its source in the depth
                                // list, so the next tag-43 record's backward walk begins at this
                                // tag-44 record.
                                RealtimeDataRecordDepthArray.Add(myrecordrop);
                            }

                        }
                    }
                    while (cursor.MoveNext());
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                // Exceptions during the walk are swallowed, so the depth list keeps what was read;
                // the cursor is closed before its database.
                if (cursor != null) cursor.Close();
                if (db != null) db.CloseDB();
            }
        }



    }
}
