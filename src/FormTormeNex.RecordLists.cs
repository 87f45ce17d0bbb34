/*
 * Reads the first or last record of a project run's local Berkeley DB B-tree files, loads a run's
 * database data into the grids, plot and sample panel, and saves and loads small pipe-delimited or
 * key=value text files for samples, tubing, annotations and server settings. It also sizes and
 * renders a preview bitmap of a plot. The methods share the form's fields. LoadSamples and the
 * edit dialog fill RealtimeDataRecordSamples from RealtimeDataRecordSnapshot.
 * InitialSampleControls then builds one control per usable sample, and UpdateSampleControls later
 * refreshes those same controls in the same order. BitmapPlotPreviewShort writes the scale, offset
 * and paging fields that PlotPaintShort then draws from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;

using TestShared;
using System.Data.SqlClient;
using BerkeleyDB;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Opens Project_Data_Local.db in the run's folder and moves a cursor to the entry with the
        /// highest key in B-tree order. It decodes that entry's value bytes with
        /// GetPPSDATAFromBuffer. An empty database, or any exception while opening, positioning or
        /// decoding, returns a default record whose recordid is 0.
        /// </summary>
        private PPSDATA GetLastDBRecord(string projectname)
        {
            PPSDATA record = new PPSDATA();
            // The recordid of 0 marks the default record that is returned when nothing is read.
            record.recordid = 0;
            MyDb db = null;
            BTreeCursor dbcursor = null;
            // Every exception in the try block is swallowed, so a missing file or a failed decode
            // looks the same to the caller as an empty database.
            try
            {
                db = new MyDb(ProjectFolder + projectname, "Project_Data_Local.db");
                db.OpenDB();
                dbcursor = db.MyDB.Cursor();
                // MoveLast returns false on an empty database, and the default record is kept.
                if (dbcursor.MoveLast())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> current = dbcursor.Current;
                    // Only the value bytes are decoded; the key of the entry is not used.
                    record = GetPPSDATAFromBuffer(current.Value.Data);
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // The cursor and database are closed whether or not a record was found.
                if (dbcursor != null) dbcursor.Close();
                if (db != null) db.CloseDB();
            }
            return record;
        }
        /// <summary>
        /// Does the same as GetLastDBRecord but reads Project_Depth_Data_Local.db, and returns a
        /// recordid 0 default when that file is empty or fails to open.
        /// </summary>
        private PPSDATA GetLastDepthDBRecord(string projectname)
        {
            PPSDATA record = new PPSDATA();
            record.recordid = 0;
            MyDb db = null;
            BTreeCursor dbcursor = null;
            try
            {
                db = new MyDb(ProjectFolder + projectname, "Project_Depth_Data_Local.db");
                db.OpenDB();
                dbcursor = db.MyDB.Cursor();
                if (dbcursor.MoveLast())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> current = dbcursor.Current;
                    record = GetPPSDATAFromBuffer(current.Value.Data);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (dbcursor != null) dbcursor.Close();
                if (db != null) db.CloseDB();
            }
            return record;
        }
        /// <summary>
        /// Reads the last entry of Project_SurveyData_Local.db as a PPSSURVEYDATA through
        /// GetPPSSURVEYDATAFromBuffer. It returns a recordid 0 default on an empty file or any
        /// exception.
        /// </summary>
        private PPSSURVEYDATA GetLastDBSurveyRecord(string projectname)
        {
            PPSSURVEYDATA record = new PPSSURVEYDATA();
            record.recordid = 0;
            MyDb db = null;
            BTreeCursor dbcursor = null;
            try
            {
                db = new MyDb(ProjectFolder + projectname, "Project_SurveyData_Local.db");
                db.OpenDB();
                dbcursor = db.MyDB.Cursor();
                if (dbcursor.MoveLast())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> current = dbcursor.Current;
                    record = GetPPSSURVEYDATAFromBuffer(current.Value.Data);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (dbcursor != null) dbcursor.Close();
                if (db != null) db.CloseDB();
            }
            return record;
        }
        /// <summary>
        /// Mirror of GetLastDBRecord that uses MoveFirst, so it returns the entry with the lowest
        /// key in Project_Data_Local.db.
        /// </summary>
        private PPSDATA GetFirstDBRecord(string projectname)
        {
            PPSDATA record = new PPSDATA();
            record.recordid = 0;
            MyDb db = null;
            BTreeCursor dbcursor = null;
            try
            {
                db = new MyDb(ProjectFolder + projectname, "Project_Data_Local.db");
                db.OpenDB();
                dbcursor = db.MyDB.Cursor();
                if (dbcursor.MoveFirst())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> current = dbcursor.Current;
                    record = GetPPSDATAFromBuffer(current.Value.Data);
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (dbcursor != null) dbcursor.Close();
                if (db != null) db.CloseDB();
            }
            return record;
        }
        /// <summary>
        /// Returns the lowest-key entry of the survey database, or the recordid 0 default.
        /// </summary>
        private PPSSURVEYDATA GetFirstDBSurveyRecord(string projectname)
        {
            PPSSURVEYDATA record = new PPSSURVEYDATA();
            record.recordid = 0;
            MyDb db = null;
            BTreeCursor dbcursor = null;
            try
            {
                db = new MyDb(ProjectFolder + projectname, "Project_SurveyData_Local.db");
                db.OpenDB();
                dbcursor = db.MyDB.Cursor();
                if (dbcursor.MoveFirst())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> current = dbcursor.Current;
                    record = GetPPSSURVEYDATAFromBuffer(current.Value.Data);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (dbcursor != null) dbcursor.Close();
                if (db != null) db.CloseDB();
            }
            return record;
        }
        
        private void buttonRequestData_Click(object sender, EventArgs e)
        {
            // The server request names the run as project folder, a backslash, then run name, the
            // same path form LoadDBData passes to the database readers.
            ReqProjectDataFromServer(CurrentProjectName+"\\"+CurrentRunInfoRealtime.runname);
        }

        private void toolStripStatusLabelPlot_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void checkBoxEndTime_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void textBoxStartDepth_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Loads the current run from the local databases and refreshes every view. The filter is
        /// read first, and both the main and survey reads use it. CalculateTVD runs only after both
        /// reads. The grids and plot are then sized and redrawn from the loaded arrays.
        /// </summary>
        private void LoadDBData()
        {
            EnablePanels(1);
            // The filter is kept in the currentdatafilter field, so later code can see which
            // filter the loaded data came from.
            currentdatafilter = GetDataFilter();
            // The plot layout is emptied before the reads so DrawRealtimePlot builds its columns
            // from scratch.
            tableLayoutPanelPlot.Controls.Clear();
            tableLayoutPanelPlot.ColumnStyles.Clear();
            ReqProjectDataFromDB(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname, currentdatafilter);
            ReqProjectDataFromSurveyDB(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname, currentdatafilter);
            CalculateTVD();
            // The grid's row count is taken straight from the loaded array, so the grid shows
            // exactly as many rows as records were read.
            dataGridViewRealtime.RowCount = RealtimeDataRecordArray.Count;
            dataGridViewRealtime.Invalidate();
            DrawRealtimePlot();
            // UpdateSampleControls expects the controls built by the last InitialSampleControls
            // call to still match RealtimeDataRecordSamples and projectTags.
            UpdateSampleControls();
            dataGridViewDepthData.RowCount = RealtimeDataRecordDepthArray.Count;
            // currentplottags is rebuilt from the current plot's tracks in track order. A tag used
            // by two curves appears twice.
            currentplottags.Clear();
            foreach (TrackInfo tinfo in Plots[currentplotindex].TrackInfoList)
            {
                foreach (CurveTag ctag in tinfo.CurveTagList)
                {
                    currentplottags.Add(ctag.DataTag);
                }
            }
            // These panels are enabled only when every step above returns normally; the caller's
            // finally block restores only its own three controls.
            splitContainerMain.Panel2.Enabled = true;
            splitContainerFileOption.Panel2.Enabled = true;
            splitContainerSettings.Panel2.Enabled = true;
            panelControl.Visible = true;
            tabControlSettingsFilter.TabPages[0].Enabled = true;
        }
        
        /// <summary>
        /// The settings and request panels are disabled during the load so they cannot start
        /// another action part way through. They are re-enabled even if LoadDBData throws.
        /// </summary>
        private void buttonDBData_Click(object sender, EventArgs e)
        {
            splitContainerSettings.Enabled = false;
            panelRealTimeRequest.Enabled = false;
            panelReport.Enabled = false;
            try
            {
                LoadDBData();
            }
            finally
            {
                splitContainerSettings.Enabled = true;
                panelRealTimeRequest.Enabled = true;
                panelReport.Enabled = true;
            }
        }

        private void tableLayoutPanelPlot_Paint_2(object sender, PaintEventArgs e)
        {

        }

        private void panelSnapshot_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows the edit dialog with the tag indices already sampled. On OK it rebuilds the sample
        /// list in the dialog's order from the snapshot, then rebuilds the sample controls and
        /// writes SAMPLES.dat.
        /// </summary>
        private void labelEditSamples_Click(object sender, EventArgs e)
        {
            List<short> existingsamples = new List<short>();
            for(int i=0; i<RealtimeDataRecordSamples.Count; i++)
            {
                existingsamples.Add(RealtimeDataRecordSamples[i].tagidx);
            }
            EditSamples dlg = new EditSamples(projectTags, existingsamples);
            dlg.StartPosition = FormStartPosition.CenterParent;
            if(dlg.ShowDialog()==DialogResult.OK)
            {
                // The list is cleared only after OK, so cancelling leaves the samples and their
                // controls untouched.
                RealtimeDataRecordSamples.Clear();
                for (int i = 0; i < dlg.samples.Count; i++)
                {
                    // A chosen tag with no entry in RealtimeDataRecordSnapshot is dropped without
                    // notice.
                    for (int j = 0; j < RealtimeDataRecordSnapshot.Length; j++)
                    {
                        if (dlg.samples[i] == RealtimeDataRecordSnapshot[j].tagidx)
                        {
                            RealtimeDataRecordSamples.Add(RealtimeDataRecordSnapshot[j]);
                            // Only the first snapshot entry with a matching tagidx is taken,
                            // unlike LoadSamples, which adds every match.
                            break;
                        }
                    }
                }
                InitialSampleControls();
                string projectpath = ProjectFolder + CurrentProjectName;
                // The file is rewritten after every accepted edit, so it always holds the list
                // shown in the panel.
                SaveSamples(projectpath + "\\SAMPLES.dat");
            }
        }
        /// <summary>
        /// Overwrites the file with one tagidx per line in list order. LoadSamples reads these back
        /// by comparing each line as a string with tagidx.ToString().
        /// </summary>
        public void SaveSamples(string filenamme)
        {
            using (StreamWriter outFile = new StreamWriter(filenamme))
            {
                for (int i = 0; i < RealtimeDataRecordSamples.Count; i++)
                {
                    string s = RealtimeDataRecordSamples[i].tagidx.ToString();
                    outFile.WriteLine(s);
                }
            }
        }
        /// <summary>
        /// The first line is a header, and each later line is recordnumber|depth|depthend with two
        /// decimals. For example, a record 3 from 1520.5 to 1600 is written as 3|1520.50|1600.00,
        /// so depths beyond two decimals are rounded on save.
        /// </summary>
        public void SaveTubingRecordList(string filenamme)
        {
            using (StreamWriter outFile = new StreamWriter(filenamme))
            {
                
                // The header is written as TubingVisible||True|. Splitting it on '|' gives four
                // fields with the flag at index 2, which is where LoadTubingRecordList looks
                // first.
                outFile.WriteLine("TubingVisible" + "||" + TubingVisible.ToString() +"|");
                for (int i = 0; i < TubingRecordList.Count; i++)
                {
                    string s = TubingRecordList[i].recordnumber.ToString() + "|" + TubingRecordList[i].depth.ToString("F2")+"|" + TubingRecordList[i].depthend.ToString("F2"); 
                    outFile.WriteLine(s);
                }
            }
        }
        /// <summary>
        /// Writes one line of 13 '|'-separated fields per annotation. LoadAnnotationRecordList
        /// accepts only lines that split into exactly 13 fields, so a '|' or a line break inside
        /// datatag or comment makes that record be skipped on load.
        /// </summary>
        public void SaveAnnotationRecordList(string filenamme)
        {
            using (StreamWriter outFile = new StreamWriter(filenamme))
            {
                for (int i = 0; i < AnnotationRecordList.Count; i++)
                {
                    // The date is written to whole seconds in yyyy-MM-dd HH:mm:ss, and depth and
                    // rptinterval are written to two decimals, so those values come back rounded.
                    string s = AnnotationRecordList[i].recordnumber.ToString() + "|" + AnnotationRecordList[i].type.ToString() + "|" + AnnotationRecordList[i].depth.ToString("F2") + "|" + AnnotationRecordList[i].datetime.ToString("yyyy-MM-dd HH:mm:ss") + "|" + AnnotationRecordList[i].xposition.ToString() + "|" + AnnotationRecordList[i].trackid.ToString() + "|" + AnnotationRecordList[i].datatag+ "|"+
                        AnnotationRecordList[i].arrowdirection.ToString() + "|" + AnnotationRecordList[i].arrowsize.ToString()+ "|" + AnnotationRecordList[i].fontsize.ToString() + "|" + AnnotationRecordList[i].comment + "|" + AnnotationRecordList[i].repeat.ToString() + "|" + AnnotationRecordList[i].rptinterval.ToString("F2") ;
                    outFile.WriteLine(s);
                }
            }
        }

        /// <summary>
        /// Clears the list, so a missing file leaves no tubing records. TubingVisible is changed
        /// only by a valid header.
        /// </summary>
        public void LoadTubingRecordList(string filenamme)
        {
            TubingRecordList.Clear();
            if (File.Exists(filenamme))
            {
                string[] lines = File.ReadAllLines(filenamme);
                for (int i = 0; i < lines.Length; i++)
                {
                    string[] sp = lines[i].Split(new char[] { '|' });
                    // The header is recognised only on the first line. The same text on a later
                    // line splits into four fields and is skipped by the three-field check.
                    if (i == 0 && sp[0] == "TubingVisible")
                    {
                        bool visible;
                        // Index 2 matches what SaveTubingRecordList writes. Index 1 also accepts a
                        // TubingVisible|True form. A header whose flag fails both parses leaves
                        // TubingVisible as it was.
                        if (sp.Length > 2 && bool.TryParse(sp[2], out visible))
                            TubingVisible = visible;
                        else if (sp.Length > 1 && bool.TryParse(sp[1], out visible))
                            TubingVisible = visible;
                        continue;
                    }
                    // Only lines with exactly three fields become records. A number that fails to
                    // parse drops that line alone, through the empty catch.
                    if (sp.Length == 3)
                    {
                        try
                        {
                            TubingRecord record = new TubingRecord();
                            record.recordnumber = int.Parse(sp[0]);
                            record.depth = float.Parse(sp[1]);
                            record.depthend = float.Parse(sp[2]);
                            TubingRecordList.Add(record);
                        }
                        catch (Exception ex) { }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the list and rebuilds it from lines with exactly 13 fields in the order
        /// SaveAnnotationRecordList writes them. Any field that fails to parse drops the whole
        /// line, and a missing file leaves the list empty.
        /// </summary>
        public void LoadAnnotationRecordList(string filenamme)
        {
            AnnotationRecordList.Clear();
            if (File.Exists(filenamme))
            {
                string[] lines = File.ReadAllLines(filenamme);
                for (int i = 0; i < lines.Length; i++)
                {
                    string[] sp = lines[i].Split(new char[] { '|' });
                    if (sp.Length == 13)
                    {
                        try
                        {
                            AnnotationRecord record = new AnnotationRecord();
                            record.recordnumber = int.Parse(sp[0]);
                            record.type = int.Parse(sp[1]);
                            record.depth = float.Parse(sp[2]);
                            // DateTime.Parse reads back the yyyy-MM-dd HH:mm:ss text written by
                            // the save method.
                            record.datetime = DateTime.Parse(sp[3]);
                            record.xposition = int.Parse(sp[4]);
                            record.trackid = int.Parse(sp[5]);
                            record.datatag = sp[6];
                            record.arrowdirection = int.Parse(sp[7]);
                            record.arrowsize = int.Parse(sp[8]);
                            record.fontsize = int.Parse(sp[9]);
                            record.comment = sp[10];
                            // bool.Parse accepts the True or False text that bool.ToString wrote.
                            record.repeat = bool.Parse(sp[11]);
                            record.rptinterval = float.Parse(sp[12]);
                            AnnotationRecordList.Add(record);
                        }
                        catch (Exception ex) { }
                    }
                }
            }
        }

        /// <summary>
        /// RealtimeDataRecordSnapshot must already be filled, since each line is matched against
        /// it. Lines that match nothing, including lines with extra spaces, are ignored.
        /// InitialSampleControls runs even when the file is missing, which empties the panel.
        /// </summary>
        public void LoadSamples(string filenamme)
        {
            RealtimeDataRecordSamples.Clear();
            if (File.Exists(filenamme))
            {
                string[] lines = File.ReadAllLines(filenamme);
                for (int i = 0; i < lines.Length; i++)
                {
                    for (int j = 0; j < RealtimeDataRecordSnapshot.Length; j++)
                    {
                        // There is no break here, so a tagidx that appears several times in the
                        // snapshot adds one sample for each match.
                        if (lines[i] == RealtimeDataRecordSnapshot[j].tagidx.ToString())
                        {
                            RealtimeDataRecordSamples.Add(RealtimeDataRecordSnapshot[j]);
                        }
                    }
                }
            }
            InitialSampleControls();
        }
        /// <summary>
        /// Rebuilds the sample panel. The loop walks the list backwards and adds each control with
        /// DockStyle.Top, so the first sample ends up at the top. Insert(0) keeps
        /// userControlSamples in list order.
        /// </summary>
        private void InitialSampleControls()
        {
            userControlSamples.Clear();
            this.panelSamples.Controls.Clear();
            for (int i = RealtimeDataRecordSamples.Count - 1; i >= 0; i--)
            {
                DataRecordShort record = RealtimeDataRecordSamples[i];
                // A sample whose tagidx is not a valid index into projectTags gets no control.
                // UpdateSampleControls skips the same samples so the two stay aligned.
                if (record.tagidx < projectTags.Count)
                {
                    CurveTag ctag = projectTags[(int)record.tagidx];
                    UserControlSample control = new UserControlSample();
                    control.BackColor = SystemColors.Window;
                    control.BorderStyle = BorderStyle.FixedSingle;
                    control.Dock = DockStyle.Top;
                    // The control name uses the sample's list index, so names can skip numbers
                    // where samples were skipped.
                    control.Name = "userControlSample" + i;
                    control.Size = new Size(188, 65);
                    userControlSamples.Insert(0, control);
                    this.panelSamples.Controls.Add(control);
                    string val = "---"; string timestr = "---";
                    // A value of exactly -999.25 is shown as --- for both value and time.
                    if (record.value != -999.25)
                    {
                        // The value is shown with four decimals, so 12.5 appears as 12.5000, with
                        // the time as HH:mm:ss.
                        val = record.value.ToString("F4");
                        timestr = record.datetime.ToString("HH:mm:ss");
                    }
                    control.ShowValue(ctag.DataTag, ctag.Unit, val, timestr);
                }
            }
        }
        /// <summary>
        /// Samples skipped by InitialSampleControls are skipped here too, so each remaining sample
        /// updates the control built for it.
        /// </summary>
        private void UpdateSampleControls()
        {
            // c starts at the control count and drops by one for each usable sample while walking
            // backwards, so the last usable sample updates the last control. For example, with
            // tags 0, 99 and 2 and ten project tags, two controls exist: tag 2 updates control 1,
            // tag 99 is skipped, and tag 0 updates control 0.
            int c = userControlSamples.Count;
            for (int i = RealtimeDataRecordSamples.Count - 1; i >= 0; i--)
            {
                DataRecordShort record = RealtimeDataRecordSamples[i];
                if (record.tagidx >= projectTags.Count)
                    continue;
                // If samples or projectTags changed since the last InitialSampleControls call, c
                // can stop matching the controls and go out of range.
                c--;
                string val = "---"; string timestr = "---";
                if (record.value != -999.25)
                {
                    val = record.value.ToString("F4");
                    timestr = record.datetime.ToString("HH:mm:ss");
                }
                userControlSamples[c].UpdateValue(val, timestr);
            }
        }

        private void panelSamples_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void panelEditSamples_Paint(object sender, PaintEventArgs e)
        {

        }

        private void labelDataTag_Click(object sender, EventArgs e)
        {

        }

        private void panelSamples_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void FormTormeNex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing bReceivingData when the form closes lets code that checks this flag see
            // receiving as stopped.
            bReceivingData = false;
        }

        private void textBoxEndDepth_TextChanged(object sender, EventArgs e)
        {

        }

        private void panelDepthData_Paint(object sender, PaintEventArgs e)
        {

        }

        private void buttonGoLast_Click(object sender, EventArgs e)
        {
            // Each grid is checked separately because setting FirstDisplayedScrollingRowIndex to
            // -1 on an empty grid throws.
            if (dataGridViewRealtime.RowCount > 0)
                dataGridViewRealtime.FirstDisplayedScrollingRowIndex = dataGridViewRealtime.RowCount - 1;
            if (dataGridViewSurveyData.RowCount > 0)
                dataGridViewSurveyData.FirstDisplayedScrollingRowIndex = dataGridViewSurveyData.RowCount - 1;
        }

        private void dataGridViewRealtime_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void toolStripMenuItem2_Click_1(object sender, EventArgs e)
        {

        }



        private void finalPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // isFinalPrint must be set before StartPrintShort, which reads it to pick final or
            // field printing.
            isFinalPrint = true;
            StartPrintShort();
        }

        private void fieldPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isFinalPrint = false;
            StartPrintShort();
        }

        private void loadReportFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createLASFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateLASFileShort();
        }

        private void openDataFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadLASFile();
        }

        private void systemSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current address and port. They are changed and saved only
            // when it returns OK.
            FormSystemSettings dlg = new FormSystemSettings(IPAddress, Port);
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                IPAddress = dlg.IPAddress;
                Port = dlg.Port;
                SaveSystemSettings();
            }
        }
        /// <summary>
        /// The dialog edits the open project's settings and runs in place; the runs are read again
        /// from their folders when it closes.
        /// </summary>
        private void projectSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty name means no project is open, and the settings dialog would have nothing
            // to edit.
            if (CurrentProjectName == "")
            {
                MessageBox.Show("Please select a project first.");
                return;
            }
            FormSettings dlg = new FormSettings(CurrentProjectInfo, ProjectBitRunList);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog();
            // The runs are reloaded whether the dialog closed with OK or not.
            LoadBitRuns(CurrentProjectName);
        }
        private void SaveSystemSettings()
        {
            // The file sits directly in ProjectFolder, not in a project folder, so one server
            // setting covers all projects.
            string filename = ProjectFolder + "\\SYSTEMSETTINGS.profile";
            try
            {
                // The header line is written for the reader's benefit only; LoadSystemSettings
                // ignores every line that does not start with IPADDRESS= or PORT=.
                using (StreamWriter outFile = new StreamWriter(filename))
                {
                    outFile.WriteLine("<----SERVER SETTINGS ---->");
                    outFile.WriteLine("IPADDRESS=" + IPAddress + ";");
                    outFile.WriteLine("PORT=" + Port + ";");
                }
            }
            catch (Exception ex) { MessageBox.Show("Failed to save settings to  " + filename); }
        }
        /// <summary>
        /// A missing file keeps the current address and port. Each value is the text between the
        /// first '=' and the first ';'. For example, PORT=5000; gives start 4 and end 9, so
        /// Substring(5, 4) is 5000.
        /// </summary>
        private void LoadSystemSettings()
        {
            string filename = ProjectFolder + "\\SYSTEMSETTINGS.profile";
            if (File.Exists(filename))
            {
                string[] lines = File.ReadAllLines(filename);
                foreach (string s in lines)
                {
                    if (s.StartsWith("IPADDRESS="))
                    {
                        int start = s.IndexOf('=');
                        int end = s.IndexOf(';');
                        // end - start must exceed 1, so an empty value such as IPADDRESS=; or a
                        // line without ';' leaves the address unchanged. The address text itself
                        // is not validated.
                        if (start >= 0 && end >= 0 && (end - start) > 1)
                        {
                            IPAddress = s.Substring(start + 1, end - start - 1);
                        }
                    }
                    if (s.StartsWith("PORT="))
                    {
                        try
                        {
                            int start = s.IndexOf('=');
                            int end = s.IndexOf(';');
                            if (start >= 0 && end >= 0 && (end - start) > 1)
                            {
                                // A port that fails int.Parse shows a message and keeps the
                                // previous Port.
                                Port = int.Parse(s.Substring(start + 1, end - start - 1));
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Failed to load settings from  " + filename);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the arguments into form fields and resets the paging and legend state. It then
        /// works out the vertical scale, the interval, the plot's start point and the pixel offsets
        /// of the requested range. It sizes a bitmap to fit and calls PlotPaintShort, which draws
        /// from all of these fields, so every field must be set before that call.
        /// </summary>
        public Bitmap BitmapPlotPreviewShort(PlotInfo currentPlotInfo, ProjectInfo currentProjectInfo, List<CurveTag> projecttags, double depth1_in, double depth2_in, DateTime dt1_in, DateTime dt2_in)
        {
            previewpagemax = 110000;
            depth1 = depth1_in;
            depth2 = depth2_in;
            dt1 = dt1_in;
            dt2 = dt2_in;
            CurrentPlotInfo = currentPlotInfo;
            CurrentProjectInfo = currentProjectInfo;
            projectTags = projecttags;
            pagenumber = 0;

            ystart = 0; ilegend1 = -1; ilegend2 = 0; imaxlegend2 = 0;
            printstep = 0; previewystartinpage = -1;
            valuepoint = 0;
            ycnt = 0;
            previewplotpagepoint = 0; yfirst = true;

            // Each scale interval takes previewystep * 10 pixels: 100 for feet, and 394 when
            // DepthUnit is m.
            previewystep = 10;
            if (CurrentPlotInfo.DepthUnit == "m")
            {
                previewystep = 39.4;
            }

            int legendheight = GetPlotLegendHeight();
            // A YAxisType of 0 or 1 takes the depth branch; any larger value plots against time.
            if (CurrentPlotInfo.YAxisType <= 1)
            {
                // A DepthScale of 0 means the scale is worked out from the depth range below.
                scale = (int)CurrentPlotInfo.DepthScale;
                if (CurrentPlotInfo.DepthUnit == "ft")
                {
                    if (scale == 0)
                    {
                        //convert to inch by /1200
                        scale = Math.Ceiling(((depth2 - depth1) * 1200) / (double)(1100 - legendheight) / 2.0);
                    }

                    // In feet, one scale interval is scale/12. A scale of 240 gives an interval of
                    // 20 depth units. The int cast truncates, so a scale below 12 is held at an
                    // interval of 1.
                    previewscaleinterval = Math.Max(1, (int)(scale / 12.0));
                }
                else
                {
                    if (scale == 0)
                    {
                        // The metre branch uses the same formula with an extra factor of 3.9.
                        scale = Math.Ceiling(((depth2 - depth1) * 1200) / (double)(1100 - legendheight) / 2.0 * 3.9); //convert to inch by /1200
                    }
                    // In metres the interval is scale/10. A scale of 200 gives 20. A scale below
                    // 10 is held at an interval of 1.
                    previewscaleinterval = Math.Max(1, (int)scale / 10);
                }
                // This is the number of whole intervals below depth1. For depth1 1234 and interval
                // 50 it is 24, so the plot starts at 1200.
                zeroscalepoint = (int)Math.Floor(depth1 / (double)previewscaleinterval);
                previewstartdepthonplot = zeroscalepoint * previewscaleinterval;

                minscale = 0;

                // This is the number of intervals from the start point to the interval boundary at
                // or above depth2. For depth2 2000 it is ceil(2000 / 50) - 24 = 16.
                maxscale = (int)Math.Ceiling((double)depth2 / (double)previewscaleinterval) - zeroscalepoint;
                // Each pass doubles the scale until the plot body fits in 33000 pixels. For 16
                // intervals at 100 pixels (1600 pixels) no pass runs. The interval here has no
                // floor of 1, unlike the first calculation.
                while (previewystep*10*maxscale > 33000)
                {
                    scale*=2;
                    if (CurrentPlotInfo.DepthUnit == "ft")
                    {
                        previewscaleinterval = (int)(scale / 12.0);
                    }
                    else
                    {
                        previewscaleinterval = (int)(scale / 10.0);
                    }
                    zeroscalepoint = (int)Math.Floor(depth1 / (double)previewscaleinterval);
                    previewstartdepthonplot = zeroscalepoint * previewscaleinterval;

                    minscale = 0;

                    maxscale = (int)Math.Ceiling((double)depth2 / (double)previewscaleinterval) - zeroscalepoint;
                }
                // This is the pixel distance from the plot start down to depth1, rounded to the
                // nearest pixel. For the example above, (1234 - 1200) / 50 * 100 + 0.5 floors to
                // 68.
                depth1offset = (int)Math.Floor((depth1 - zeroscalepoint * previewscaleinterval) / (double)previewscaleinterval * previewystep * (double)10.0 + (double)0.5);
                // This is the pixel distance from depth2 down to the next interval boundary. For
                // depth2 2000 with interval 50 the boundary is 2000, so the offset is 0.
                depth2offset = (int)Math.Floor(((double)(Math.Ceiling(depth2 / (double)previewscaleinterval)) * previewscaleinterval - depth2) / previewscaleinterval * previewystep * 10 + 0.5);
            }
            else
            {
                // In time mode, scale is the number of hours per interval, and 0 again means it is
                // worked out from the range.
                scale = CurrentPlotInfo.TimeScale;
                if (scale == 0)
                {
                    scale = Math.Ceiling(((dt2 - dt1).TotalHours * 12 * 1200) / (double)(1100 - legendheight) / 2.0); //convert to inch by /1200
                }
                // The span is the hours times 3600 seconds times 10,000,000 ticks per second. The
                // long cast drops any fraction of a second.
                previewscaleintervaltime = new TimeSpan((long)(scale * 3600) * 10000000); //10000 ticks is 1 ms

                // The time axis starts at the whole hour of the first record in
                // ActiveDataRecordShortArray, so that array must not be empty. The axis covers
                // that array's range, not dt1 to dt2.
                previewstarttimeonplot =new DateTime(ActiveDataRecordShortArray[0].datetime.Year,ActiveDataRecordShortArray[0].datetime.Month, ActiveDataRecordShortArray[0].datetime.Day, ActiveDataRecordShortArray[0].datetime.Hour, 0, 0);
                minscale = 0;
                TimeSpan ts=ActiveDataRecordShortArray[ActiveDataRecordShortArray.Count-1].datetime - previewstarttimeonplot;
                // For example, a first record at 08:20 and a last at 14:05 give a start of 08:00
                // and 6.08 hours; with scale 2, maxscale is ceil(3.04) = 4.
                maxscale=(int)Math.Ceiling((ts.TotalHours / (double)scale));
                while (previewystep * 10 * maxscale > 33000)
                {
                    scale*=2;
                    previewscaleintervaltime = new TimeSpan((long)(scale * 3600) * 10000000); //10000 ticks is 1 ms

                    previewstarttimeonplot = new DateTime(ActiveDataRecordShortArray[0].datetime.Year, ActiveDataRecordShortArray[0].datetime.Month, ActiveDataRecordShortArray[0].datetime.Day, ActiveDataRecordShortArray[0].datetime.Hour, 0, 0);
                    minscale = 0;
                    ts = ActiveDataRecordShortArray[ActiveDataRecordShortArray.Count - 1].datetime - previewstarttimeonplot;
                    maxscale = (int)Math.Ceiling((ts.TotalHours / (double)scale));
                }
                ts = dt1 - previewstarttimeonplot;
                // This is the pixel offset of dt1 below the start hour, rounded to the nearest
                // pixel.
                depth1offset = (int)Math.Floor(ts.TotalHours / (double)scale * previewystep * (double)10.0 + (double)0.5);
                // This is the pixel gap between dt2 and the end of the last interval, which is
                // 16:00 in the example above.
                ts = previewstarttimeonplot.AddHours(maxscale * scale) - dt2;
                depth2offset = (int)Math.Floor(ts.TotalHours / (double)scale * previewystep * (double)10.0 + (double)0.5);
            }
            icurrentscale = minscale;
            //get max plot depth
            ilegend1 = 0;
            trackcnt = 0;

            for (int i = 0; i < CurrentPlotInfo.TrackInfoList.Count; i++)
            {
                if (CurrentPlotInfo.TrackInfoList[i].Visible)
                    trackcnt++;
                if (CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1 > ilegend1 && CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    ilegend1 = CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1;
                    imaxlegend2 = ilegend1;
                }
                for (int j = 0; j < CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count; j++)
                {
                    // Each curve's previous depth or time and value are reset to -999.25 before
                    // drawing, so nothing carries over from an earlier call.
                    CurrentPlotInfo.TrackInfoList[i].CurveTagList[j].PrevDepthTime = -999.25;
                    CurrentPlotInfo.TrackInfoList[i].CurveTagList[j].PrevVal = -999.25;
                }
            }

            // The height starts with 30 blank pixels plus the plot body of previewystep * 10
            // pixels per interval.
            int totalheight = 0;
            totalheight += 30; //blank
            totalheight += (int)(previewystep * 10 * maxscale);

            int sum = 0;
            for (int i = 0; i < CurrentPlotInfo.TrackInfoList.Count; i++)
            {
                if (CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1 > ilegend1
                    && CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    ilegend1 = CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1;
                    imaxlegend2 = ilegend1;
                }
                int jj = 0;
                for (int j = 0; j < CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count; j++)
                {
                    // DataDensityList is indexed in step with CurveTagList, so it must have at
                    // least as many entries.
                    if (CurrentPlotInfo.TrackInfoList[i].DataDensityList[j])
                    {
                        jj++;
                        sum++;
                    }
                }
                // idensity1 is not reset in this method, so the largest per-track count of density
                // curves can carry over from an earlier call.
                if (jj > idensity1 && CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    idensity1 = jj;
                    imaxdensity2 = idensity1;
                }
            }
            // Each legend block takes 66 pixels per extra curve, 20 per density curve and 66 more.
            // With imaxlegend2 2 and sum 3 that is 258, and the next line adds it a second time.
            totalheight += 66 * imaxlegend2 + sum * 20 + 66;
            totalheight += 66 * imaxlegend2 + sum * 20 + 66;

            // A height at or above previewpagemax (110000) is cut down by this formula before the
            // bitmap is made.
            if (totalheight >= previewpagemax)
            {
                totalheight = totalheight - previewpagemax - 66 * imaxlegend2 + imaxdensity2 * 20 - 66;
            }

            Bitmap pg;
            Graphics dc;

            // 32-bit RGB: libgdiplus can make no Graphics on the 16-bit formats, and a 24-bit
            // image comes out blank when the picture box paints it through its double buffer.
            pg = new Bitmap(870, totalheight, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            // The bitmap is a fixed 870 pixels wide; only its height depends on the data.
            dc = Graphics.FromImage(pg);
            // PlotPaintShort draws into this Graphics from the fields set above. The Graphics is
            // disposed after drawing, and the caller owns the returned bitmap.
            PlotPaintShort(dc);
            dc.Dispose();
            return pg;
        }
    }
}
