/*
 * Saves and restores which records of each loaded data set are visible, using a ".sel" text file
 * that mixes "KEY=value" lines (bit run index, depth step, source file names and parameters,
 * master tag list) with "sourceid,recordnumber,T|F" lines. SaveSelection writes the file from the
 * form's current state. LoadSelection reads it on a worker thread behind a modal progress dialog,
 * reloads the depth data and each named source file, merges them, then applies the saved
 * visibility flags by source id and record index and resizes the grids on the UI thread. Both
 * methods use the same source ids: 0 directional, 1 gamma, 2 WPR, 3 depth, 4 temperature, 5
 * master. The rest of the file loads a raw resistivity text file, turning mode-0 lines into
 * resistivity values through the WPR calculation library, opens a master CSV for the tags checked
 * in a tree view, and handles a few grid, checkbox and filter-dialog events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using FTD2XX_NET;
using System.Globalization;

namespace TORMENEX
{
    public partial class FormMemoryData : Form
    {
        /// <summary>
        /// Writes the keys in the order LoadSelection expects, and their spelling must stay in step
        /// with the Substring offsets there, since keys are matched by prefix. Each record line is
        /// "sourceid,recordnumber,X", where X is the first character of bool.ToString(): true gives
        /// "T" and false gives "F". LoadSelection treats only "F" as hidden. The StreamWriter
        /// constructor replaces any existing file rather than appending to it.
        /// </summary>
        void SaveSelection(string filename)
        {
            using (StreamWriter sw = new StreamWriter(filename))
            {
                // runidx is the index into ProjectBitRunList that LoadSelection marks as selected,
                // and it decides whether depth data is reloaded.
                sw.WriteLine("RUNIDX=" + runidx);

                sw.WriteLine("DEPTH PARAMETER=" + textBoxROPAStep.Text);

                // Depth records use source id 3 and are written whenever the list has entries,
                // with no file-name check.
                for (int i = 0; i < DataRecordArrayDB.Count; i++)
                {
                    sw.WriteLine("3," + DataRecordArrayDB[i].recordnumber + "," + DataRecordArrayDB[i].visible.ToString().First().ToString());
                }

                // textBoxMasterFileName is used here as a string field holding a path, and its
                // value is written as is.
                sw.WriteLine("MASTER FILE=" + textBoxMasterFileName);

                string tgs = "";    // The data tags from master data file that has been loaded
                foreach (string tg in TagList)
                {
                    tgs += tg + ",";
                }
                // Joins the tags with commas and drops the trailing one, so tags "A" and "B"
                // become "A,B," and then "A,B". With no tags the line ends at "="; on load, Split
                // returns one empty string, so TagList then holds a single empty entry.
                sw.WriteLine("MASTER TAGLIST=" + (tgs.Length > 0 ? tgs.Substring(0, tgs.Length - 1) : tgs));

                // Master records use source id 5.
                for (int i = 0; i < DataRecordShortArrayMaster.Count; i++)
                {
                    sw.WriteLine("5," + DataRecordShortArrayMaster[i].recordnumber + "," + DataRecordShortArrayMaster[i].visible.ToString().First().ToString());
                }

                sw.WriteLine("DIRECTIONAL FILE=" + textBoxDirectionalFileName);

                // A file name of three characters or fewer counts as no file. The same test gates
                // each source here and in LoadSelection. The file-name line is always written, but
                // its records only when a file is set.
                if (textBoxDirectionalFileName.Length > 3)
                {
                    for (int i = 0; i < DataRecordShortArrayDirectional.Count; i++)
                    {
                        // Directional records use source id 0.
                        sw.WriteLine("0," + DataRecordShortArrayDirectional[i].recordnumber + "," + DataRecordShortArrayDirectional[i].visible.ToString().First().ToString());
                    }
                }

                sw.WriteLine("GAMMA FILE=" + textBoxGammaFileName);
                // The gamma interval text is stored verbatim. LoadSelection parses it with
                // int.Parse and skips the gamma file if that fails.
                sw.WriteLine("GAMMA PARAMETER=" + textBoxGammaInterval.Text);

                if (textBoxGammaFileName.Length > 3)
                {
                    for (int i = 0; i < DataRecordShortArrayGamma.Count; i++)
                    {
                        // Gamma records use source id 1.
                        sw.WriteLine("1," + DataRecordShortArrayGamma[i].recordnumber + "," + DataRecordShortArrayGamma[i].visible.ToString().First().ToString());
                    }
                }

                sw.WriteLine("WPR FILE=" + textBoxWPRFileName);

                if (textBoxWPRFileName.Length > 3)
                {
                    for (int i = 0; i < DataRecordShortArrayWPR.Count; i++)
                    {
                        // WPR records use source id 2.
                        sw.WriteLine("2," + DataRecordShortArrayWPR[i].recordnumber + "," + DataRecordShortArrayWPR[i].visible.ToString().First().ToString());
                    }
                }

                sw.WriteLine("TEMP FILE=" + textBoxTempFileName);
                // The picker's display text is stored. LoadSelection reads it back with
                // DateTime.Parse, so it must be in a form that parses under the current culture.
                sw.WriteLine("TEMP PARAMETER=" + dateTimePickerStartTime.Text);

                // When a temperature file is set but the start-time text is under three
                // characters, a message is shown and the method returns. Everything above has
                // already been written, so the file ends after the TEMP PARAMETER line with no
                // temperature records. The using block still closes the writer.
                if ((dateTimePickerStartTime.Text.Length < 3) && (textBoxTempFileName.Length > 3))
                {
                    MessageBox.Show("Can not get the start time for temperature data. Please try again");
                    return;
                }

                if (textBoxTempFileName.Length > 3)
                {
                    for (int i = 0; i < DataRecordShortArrayTemp.Count; i++)
                    {
                        // Temperature records use source id 4.
                        sw.WriteLine("4," + DataRecordShortArrayTemp[i].recordnumber + "," + DataRecordShortArrayTemp[i].visible.ToString().First().ToString());
                    }
                }
            }
        }

        private void dataGridViewDataDepth_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void buttonLoadSelection_Click(object sender, EventArgs e)
        {
            // Reset clears any earlier dialog settings before the filter is set, so only .sel
            // files are offered.
            openFileDialogSelection.Reset();
            openFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            if (openFileDialogSelection.ShowDialog() == DialogResult.OK)
            {
                LoadSelection(openFileDialogSelection.FileName);
            }
        }

        /// <summary>
        /// Rebuilds the form from a selection file. The UI-thread part empties every grid and
        /// TagList, starts the worker, then blocks in pd.ShowDialog until the worker closes the
        /// dialog through BeginInvoke. As a result, this method returns only after loading ends.
        /// </summary>
        void LoadSelection(string filename)
        {
            ProgressDialog pd = new ProgressDialog();
            pd.Text = "Load Selection";

            string resultmessage = "";

            // The grids drop to zero rows before the worker starts replacing the record lists they
            // display, and are resized to the new list sizes at the end.
            dataGridViewDataDB.RowCount = 0;
            dataGridViewSurveyData.RowCount = 0;
            dataGridViewMaster.RowCount = 0;
            dataGridViewDataDirectional.RowCount = 0;
            dataGridViewDataGamma.RowCount = 0;
            dataGridViewWPR.RowCount = 0;
            dataGridViewDataTemp.RowCount = 0;

            TagList.Clear();
            Thread t = new Thread(new ThreadStart(() =>
            {
                // isProcessRunning is set when the worker starts and cleared as its last step.
                isProcessRunning = true;
                pd.UpdateLabel("Reading the file...");
                pd.UpdateProgress(5);
                string depthparameter = "";
                string masterfilename = "";
                string directionalfilename = "";
                string gammafilename = "";
                string gammaparameter = "";
                string wprfilename = "";
                string tempfilename = "";
                string tempparameter = "";
                // Holds every parsed record line until all source files are loaded, because the
                // flags index into lists that exist only after those loads.
                List<DataSelectionRecord> lsloadedselection = new List<DataSelectionRecord>();
                
                try{
                    // Open the file
                    using (StreamReader sr = new StreamReader(filename))
                    {
                        // Read line by line
                        // Process one line each time
                        string ln;
                        // Each line is tested against the known prefixes in turn, and a line that
                        // matches none is read as a record line. Any exception while handling one
                        // line is swallowed, and reading goes on with the next line.
                        while ((ln = sr.ReadLine()) != null)
                        {
                            try
                            {
                                if (ln.StartsWith("RUNIDX="))
                                {
                                    // The text after "RUNIDX=" (7 characters) goes straight into
                                    // the runidx field. If it doesn't parse, TryParse sets runidx
                                    // to 0.
                                    int.TryParse(ln.Substring(7), out runidx);
                                }
                                else if (ln.StartsWith("DEPTH PARAMETER="))
                                {
                                    // Each Substring offset equals its prefix length; for example,
                                    // "DEPTH PARAMETER=" is 16 characters. ropstep gets the parsed
                                    // value, or 0 if parsing fails, and the raw text is kept for
                                    // the textbox.
                                    depthparameter = ln.Substring(16);
                                    float.TryParse(depthparameter, out ropstep);
                                }
                                else if (ln.StartsWith("MASTER FILE="))
                                {
                                    masterfilename = ln.Substring(12);
                                }
                                else if (ln.StartsWith("MASTER TAGLIST="))	// The master data tag list
                                {
                                    // Tags are added in file order to TagList, which was cleared
                                    // before the worker started. TagList is filled here, before
                                    // the master file is loaded below.
                                    string[] tgs = ln.Substring(15).Split(new char[] { ',' });
                                    for (int i = 0; i < tgs.Length; i++)
                                    {
                                        TagList.Add(tgs[i]);
                                    }
                                }
                                else if (ln.StartsWith("DIRECTIONAL FILE="))
                                {
                                    directionalfilename = ln.Substring(17);
                                }
                                else if (ln.StartsWith("GAMMA FILE="))
                                {
                                    gammafilename = ln.Substring(11);
                                }
                                else if (ln.StartsWith("GAMMA PARAMETER="))
                                {
                                    gammaparameter = ln.Substring(16);
                                }
                                else if (ln.StartsWith("WPR FILE="))
                                {
                                    wprfilename = ln.Substring(9);
                                }
                                else if (ln.StartsWith("TEMP FILE="))
                                {
                                    tempfilename = ln.Substring(10);
                                }
                                else if (ln.StartsWith("TEMP PARAMETER="))
                                {
                                    tempparameter = ln.Substring(15);
                                }
                                else
                                {
                                    // A record line must have exactly three comma-separated
                                    // fields, or it is ignored. A non-numeric id or record number
                                    // makes int.Parse throw and drops just that line. Any third
                                    // field other than "F", including "T" or "f", means visible.
                                    string[] InfoList = ln.Split(new char[] { ',' });
                                    if (InfoList.Length == 3)
                                    {
                                        DataSelectionRecord rs = new DataSelectionRecord();
                                        try
                                        {
                                            rs.sourceid = int.Parse(InfoList[0]);
                                            rs.recordnumber = int.Parse(InfoList[1]);
                                            if (InfoList[2] == "F")
                                            {
                                                rs.visible = false;
                                            }
                                            else
                                            {
                                                rs.visible = true;
                                            }
                                            lsloadedselection.Add(rs);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            } // Do nothing temprarilly
                        }
                    }
                }
                catch(Exception)
                {
                    // If opening or reading the file throws, the message and the dialog close are
                    // posted to the UI thread, and the worker stops before any data is reloaded.
                    if (pd.InvokeRequired) pd.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("Failed to read the file");
                        pd.Close();
                    }));
                    return;
                }

                // A file with no valid record lines is rejected. Values already parsed into
                // runidx, ropstep and TagList are kept.
                if (lsloadedselection.Count == 0)
                {
                    if (pd.InvokeRequired) pd.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("The file is not correct");
                        pd.Close();
                    }));
                    return;
                }

                // Load depth data
                pd.UpdateLabel("Loading the depth data...");
                pd.UpdateProgress(10);
                bool foundbitrun = false;
                // Marks only the run whose index equals runidx as selected and makes it the
                // current run; all others are deselected. If runidx is outside 0..Count-1, no run
                // is selected, currentrunid is unchanged and depth data isn't reloaded.
                for (int i = 0; i < ProjectBitRunList.Count; i++)
                {
                    if (runidx == i)
                    {
                        foundbitrun = true;
                        ProjectBitRunList[i].selected = true;
                        currentrunid = i;
                    }
                    else
                    {
                        ProjectBitRunList[i].selected = false;
                    }
                }

                if (foundbitrun) LoadDBData();

                // Load master data
                pd.UpdateLabel("Loading the master file...");
                pd.UpdateProgress(35);
                // The master loader reports failure through its return value, while the other
                // sources are checked through caught exceptions. textBoxMasterFileName is set
                // before the call, even if the load then fails.
                if (masterfilename.Length > 3)
                {
                    textBoxMasterFileName = masterfilename;
                    if (!LoadDataFromMasterFile(textBoxMasterFileName, true))
                    {
                        resultmessage += "Failed to read the master data file " + masterfilename + "\n";
                    }
                }

                // Load directional data
                pd.UpdateLabel("Loading the directional file...");
                pd.UpdateProgress(45);
                // A throw from the directional loader adds a line to resultmessage instead of
                // stopping the remaining loads.
                if (directionalfilename.Length > 3)
                {
                    try
                    {
                        if (directionalfilename.Length > 3)
                        {
                            LoadDataFromDirectionalFile(directionalfilename, false);
                        }
                    }
                    catch (Exception)
                    {
                        resultmessage += "Failed to read the directional data file " + directionalfilename + "\n";
                    }
                }

                // Load gamma data
                pd.UpdateLabel("Loading the gamma file...");
                pd.UpdateProgress(55);
                if (gammafilename.Length > 3)
                {
                    try
                    {
                        // The interval is parsed before the file is loaded, so an empty or
                        // non-integer parameter skips the gamma file and reports it as failed.
                        // GammaInterval is assigned before the loader runs.
                        int interval = int.Parse(gammaparameter);
                        GammaInterval = interval;
                        if (gammafilename.Length > 3)
                        {
                            LoadDataFromGammaFile(gammafilename, false);
                        }
                    }
                    catch (Exception)
                    {
                        resultmessage += "Failed to read the gamma file " + gammafilename + "\n";
                    }
                }

                // Load WPR data
                pd.UpdateLabel("Loading the wpr file...");
                pd.UpdateProgress(57);
                if (wprfilename.Length > 3)
                {
                    try
                    {
                        if (wprfilename.Length > 3)
                        {
                            LoadDataFromWPRFile(wprfilename, false);
                        }
                    }
                    catch (Exception)
                    {
                        resultmessage += "Failed to read the wpr file " + wprfilename + "\n";
                    }
                }

                // Load Temperature data
                pd.UpdateLabel("Loading the temperature file...");
                pd.UpdateProgress(58);
                if (tempfilename.Length > 3)
                {
                    try
                    {
                        // The saved start time must parse with DateTime.Parse; otherwise the
                        // temperature file is reported as failed without being read.
                        System.DateTime dtstart = DateTime.Parse(tempparameter);
                        if (tempfilename.Length > 3)
                        {
                            LoadDataFromTempFile(tempfilename, false, dtstart, false);
                        }
                    }
                    catch (Exception)
                    {
                        resultmessage += "Failed to read the temperature file " + tempfilename + "\n";
                    }
                }
                // The control values are posted to the UI thread without waiting, and the worker
                // goes straight on to MergeData.
                if (dataGridViewDataDB.InvokeRequired) dataGridViewDataDB.BeginInvoke(new Action(() =>
                {
                    textBoxROPAStep.Text = depthparameter;
                    textBoxDirectionalFileName = directionalfilename;
                    textBoxGammaInterval.Text = gammaparameter;
                    textBoxGammaFileName = gammafilename;
                    textBoxWPRFileName = wprfilename;
                    dateTimePickerStartTime.Text = tempparameter;
                    textBoxTempFileName = tempfilename;
                }));

                pd.UpdateLabel("Merging...");
                pd.UpdateProgress(60);
                // MergeData runs after every individual source is loaded and before the saved
                // flags are applied.
                MergeData();

                pd.UpdateLabel("Selecting data...");
                pd.UpdateProgress(90);
                // Applies each saved flag to the record at that index in the list chosen by its
                // source id. Indices at or beyond the list's current count, and unknown source
                // ids, are ignored, so a source that changed length since the save keeps only the
                // flags that still fit. For example, "1,12,F" hides gamma record 12 only if the
                // gamma list has at least 13 entries.
                for (int i = 0;i<lsloadedselection.Count;i++)
                {
                    DataSelectionRecord rs = lsloadedselection[i];
                    switch (rs.sourceid)
                    {
                        case 0: // Directional
                            if (rs.recordnumber < DataRecordShortArrayDirectional.Count)
                            {
                                DataRecordShortArrayDirectional[rs.recordnumber].visible = rs.visible;
                            }
                            break;
                        case 1: // Gamma
                            if (rs.recordnumber < DataRecordShortArrayGamma.Count)
                            {
                                DataRecordShortArrayGamma[rs.recordnumber].visible = rs.visible;
                            }
                            break;
                        case 2: // WPR
                            if (rs.recordnumber < DataRecordShortArrayWPR.Count)
                            {
                                DataRecordShortArrayWPR[rs.recordnumber].visible = rs.visible;
                            }
                            break;
                        case 3: // Depth
                            if (rs.recordnumber < DataRecordArrayDB.Count)
                            {
                                DataRecordArrayDB[rs.recordnumber].visible = rs.visible;
                            }
                            break;
                        case 4: // Temperature
                            if (rs.recordnumber < DataRecordShortArrayTemp.Count)
                            {
                                DataRecordShortArrayTemp[rs.recordnumber].visible = rs.visible;
                            }
                            break;
                        case 5: // Master
                            if (rs.recordnumber < DataRecordShortArrayMaster.Count)
                            {
                                DataRecordShortArrayMaster[rs.recordnumber].visible = rs.visible;
                            }
                            break;
                    }
                }
                pd.UpdateProgress(99);
                // The grids show the record lists by row count. Setting each RowCount to its
                // list's new size and invalidating redraws them from the updated data.
                if (dataGridViewDataDB.InvokeRequired) dataGridViewDataDB.BeginInvoke(new Action(() =>
                {
                    dataGridViewDataDB.RowCount = DataRecordArrayDB.Count;
                    dataGridViewSurveyData.RowCount = SurveyDataRecordArrayDB.Count;
                    dataGridViewMaster.RowCount = DataRecordShortArrayMaster.Count;
                    dataGridViewDataDirectional.RowCount = DataRecordShortArrayDirectional.Count;
                    dataGridViewDataGamma.RowCount = DataRecordShortArrayGamma.Count;
                    dataGridViewWPR.RowCount = DataRecordShortArrayWPR.Count;
                    dataGridViewDataTemp.RowCount = DataRecordShortArrayTemp.Count;
                    dataGridViewDataDB.Invalidate();
                    dataGridViewSurveyData.Invalidate();
                    dataGridViewMaster.Invalidate();
                    dataGridViewDataDirectional.Invalidate();
                    dataGridViewDataGamma.Invalidate();
                    dataGridViewWPR.Invalidate();
                    dataGridViewDataTemp.Invalidate();
                }));
                isSync = true;
                // This last UI-thread step shows any collected per-source failures, then closes
                // the dialog, which ends ShowDialog in the calling method.
                if (pd.InvokeRequired) pd.BeginInvoke(new Action(() =>
                {
                    if (resultmessage.Length > 0)
                    {
                        MessageBox.Show("Load Selection failed:\n\n" + resultmessage);
                    }
                    pd.Close();
                }));
                isProcessRunning = false;
            }));
            t.Start();
            pd.StartPosition = FormStartPosition.CenterParent;
            pd.ShowDialog();
        }

        private void dataGridViewDataTemp_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing as soon as the cell turns dirty makes a checkbox click raise
            // CellValueChanged at once, instead of when the cell loses focus.
            if (dataGridViewDataTemp.CurrentCellAddress.X == 0 ||
                dataGridViewDataTemp.CurrentCellAddress.X == 4) // it is check box, start commit edit, by default it does not, we change it by here
            {
                DataGridViewCheckBoxCell combo = (DataGridViewCheckBoxCell)dataGridViewDataTemp.CurrentRow.Cells[0];
                if (dataGridViewDataTemp.IsCurrentCellDirty)
                {
                    dataGridViewDataTemp.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// Swaps the two 16-bit halves of a 4-byte value and decodes the result in the machine's
        /// byte order. For example, input {0x80,0x3F,0x00,0x00} becomes {0x00,0x00,0x80,0x3F},
        /// which is 1.0f on a little-endian machine. The input needs at least four bytes, and extra
        /// bytes are ignored.
        /// </summary>
        private static float ToFloat(byte[] input)
        {
            byte[] output = new byte[] { input[2], input[3], input[0], input[1] };
            return BitConverter.ToSingle(output, 0);
        }
        
        /// <summary>
        /// Initialises the WPR library from fixed library and hardware folders, then runs four
        /// resistivity calculations with fixed inputs and shows each result in a message box. If
        /// initialisation throws, the message is shown but the calculations still run.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Test if the res_calc.dll library has been loaded correctly

            try
            {
                WPR_Init(@"E:\WPR\lib\", @"E:\WPR\Hardware\");
            }
            catch (Exception) // Try to fix it
            {
                MessageBox.Show("Please make sure WPRC library files under E:\\WPR are not corrupted");
            }

            // calculation comparison
            double raw = 0.508516;
            double res = 0;
            // This assigns the form's Mud_res field, not a local, so the value persists after the
            // handler returns.
            Mud_res = 14.132867132867133;
            res = WPR_ResCalc(4100, (float)raw, (float)(0), (float)(0), (float)(0), (float)(0), (float)(Mud_res),
                                (float)(4.906), 8.5f, "");
            MessageBox.Show(res.ToString());

            raw = 0.347708;
            res = WPR_ResCalc(4101, (float)raw, (float)(0), (float)(0), (float)(0), (float)(0), (float)(Mud_res),
                                (float)(4.906), 8.5f, "");
            MessageBox.Show(res.ToString());

            raw = 0.506746;
            res = WPR_ResCalc(4104, (float)raw, (float)(0), (float)(0), (float)(0), (float)(0), (float)(Mud_res),
                                (float)(4.906), 8.5f, "");
            MessageBox.Show(res.ToString());

            raw = 0.346316;
            res = WPR_ResCalc(4105, (float)raw, (float)(0), (float)(0), (float)(0), (float)(0), (float)(Mud_res),
                                (float)(4.906), 8.5f, "");
            MessageBox.Show(res.ToString());
        }

        /// <summary>
        /// Lets the user pick a raw resistivity text file, starting in the project's own folder
        /// when it exists and otherwise in ProjectFolder. Only a successful load records the file
        /// name and increments dataversion.
        /// </summary>
        private void buttonWPRRaw_Click(object sender, EventArgs e)
        {
            // Input data
            string foldername = ProjectFolder + CurrentProjectName;
            openFileDialogMemoryData.Filter = "Resistivity raw data files(*.txt)|*.txt";
            if (Directory.Exists(foldername))
            {
                openFileDialogMemoryData.InitialDirectory = foldername;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }
            if (openFileDialogMemoryData.ShowDialog() == DialogResult.OK)
            {
                if (!LoadDataFromWPRRawFile(openFileDialogMemoryData.FileName, true))
                {
                    MessageBox.Show("Failed to load the memory file");
                    return;
                }
                textBoxWPRFileName = openFileDialogMemoryData.FileName;
                dataversion++;
            }
        }

        /// <summary>
        /// Reads a raw resistivity export into DataRecordArrayWPRRaw, which is cleared first. The
        /// first six lines are skipped as header, and every later line must have 44 comma-separated
        /// fields. Field 1 is a "yy/MM/dd HH:mm:ss" timestamp, and fields 2 and 3 are hexadecimal
        /// values used as calibration temperature and channel mode. Returns true when every line
        /// passes the field-count check, even if some were dropped by parse errors.
        /// </summary>
        bool LoadDataFromWPRRawFile(string filename, bool todisplay)
        {
            depth1idxwpr = -1;
            depth2idxwpr = -1;
            DataRecordArrayWPRRaw.Clear();
            string[] lines = File.ReadAllLines(filename);
            int recordnumber = 0;
            // Each record's valuelist ends with 49 entries: the constant time 50, the 40 fields
            // 4..43, then eight results. A line that throws inside the try is skipped without
            // using up a record number, so record numbers stay consecutive over the accepted
            // lines.
            for (int i = 6; i < lines.Length; i++)
                {
                string[] byts = lines[i].Split(new char[] { ',' });
                // A line with the wrong field count stops the load and returns false. Records
                // read before that line stay in DataRecordArrayWPRRaw.
                if (byts.Length != 44) { MessageBox.Show("It is not a correct resistivity data file. Please check"); return false; }
                try
                {
                    DataRecord dr = new DataRecord();

                    DateTime dt = DateTime.ParseExact(byts[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    double time = 50;
                    // AllowHexSpecifier reads the digits as hex without a "0x" prefix, so "1A"
                    // gives 26. Trim runs first because this style does not accept surrounding
                    // spaces.
                    int cal_temp = int.Parse(byts[2].Trim(), System.Globalization.NumberStyles.AllowHexSpecifier);
                    int ch_mode = int.Parse(byts[3].Trim(), System.Globalization.NumberStyles.AllowHexSpecifier);
                    dr.datetime = dt;
                    dr.depth = 0;
                    dr.sourceid = 2;
                    dr.valuelist = new List<double>();
                    dr.valuelist.Add(time);
                    for (int j = 4; j < byts.Length; j++)
                    {
                        double value = -999.25;
                        // A field holding exactly one space means no value and is stored as
                        // -999.25. Any other text goes through double.Parse with the current
                        // culture, and a field that fails to parse drops the whole line.
                        if (byts[j] != " ")
                        {
                            value = double.Parse(byts[j]);
                        }
                        dr.valuelist.Add(value);
                    }
                    // Only channel mode 0 gets computed resistivities. Other modes get eight
                    // -999.25 placeholders, so every record has the same length.
                    if (ch_mode == 0)
                    {
                        // Mud_res is derived from the selected run's surface mud resistivity and
                        // surface temperature; for example, 0.2 at 28.5 gives 0.2 × 50 / 71.5 ≈
                        // 0.14. runidx must index ProjectBitRunList; otherwise the exception drops
                        // every mode-0 line.
                        Mud_res = ProjectBitRunList[runidx].surfacemudresistivity * (ProjectBitRunList[runidx].surfacetemp + 21.5) / (71.5);
                        try
                        {
                            // The library is initialised again for every mode-0 line. A failure
                            // here shows a message and stops the load.
                            WPR_Init(@"E:\WPR\lib\", @"E:\WPR\Hardware\");
                            
                        }
                        catch (Exception) // Try to fix it
                        {
                            MessageBox.Show("Please make sure WPRC library files under E:\\WPR are not corrupted");
                            return false;
                        }

                        /*
                        * Raw1, 7,  ADR8 / ADR7
                        * 8,  ADR6 / ADR5
                        * 9,  ADR4 / ADR3
                        * 10, ADR2 / ADR1
                        * */
                        float raw1 = float.Parse(byts[5]);	// ADR7
                        // The raw inputs are parsed with float.Parse, so a single-space field here
                        // throws and drops the line, even though the value loop above accepts it.
                        float raw2 = float.Parse(byts[4]);	// ADR8
                        float raw3 = float.Parse(byts[10]);	// ADR2
                        float raw4 = float.Parse(byts[11]);	// ADR1

                        // Each WPR_ResCalc call takes an integer code, four raw values, the
                        // calibration temperature, Mud_res, the run's collar and hole sizes, and
                        // the calibration file name. The four results draw on fields 4–11 and
                        // 24–31 in the pairings shown.
                        double result1 = WPR_ResCalc(4000, (float)raw1, (float)raw2, (float)raw3, (float)raw4, (float)(cal_temp), (float)(Mud_res),
                                (float)(ProjectBitRunList[runidx].collarsize), (float)ProjectBitRunList[runidx].holesize, "WPR_CalFile_SN128.txt");

                        /*
                        * Raw2, 12, ADR10 / ADR9
                        * 13, ADR8 / ADR7
                        * 14, ADR6 / ADR5
                        * 15, ADR4 / ADR3
                        * */
                        float raw21 = float.Parse(byts[7]);
                        float raw22 = float.Parse(byts[6]);
                        float raw23 = float.Parse(byts[8]);
                        float raw24 = float.Parse(byts[9]);
                        double result2 = WPR_ResCalc(4001, (float)raw21, (float)raw22, (float)raw23, (float)raw24, (float)(cal_temp), (float)(Mud_res),
                                (float)(ProjectBitRunList[runidx].collarsize), (float)(ProjectBitRunList[runidx].holesize), "WPR_CalFile_SN128.txt");

                        float raw41 = float.Parse(byts[25]);	// ADR7
                        float raw42 = float.Parse(byts[24]);	// ADR8
                        float raw43 = float.Parse(byts[30]);	// ADR2
                        float raw44 = float.Parse(byts[31]);	// ADR1
                        double result4 = WPR_ResCalc(4004, (float)raw41, (float)raw42, (float)raw43, (float)raw44, (float)(cal_temp), (float)(Mud_res),
                                (float)(ProjectBitRunList[runidx].collarsize), (float)(ProjectBitRunList[runidx].holesize), "WPR_CalFile_SN128.txt");

                        float raw51 = float.Parse(byts[27]);	// ADR10
                        float raw52 = float.Parse(byts[26]);	// ADR9
                        float raw53 = float.Parse(byts[28]);	// ADR4
                        float raw54 = float.Parse(byts[29]);	// ADR3
                        double result5 = WPR_ResCalc(4005, (float)raw51, (float)raw52, (float)raw53, (float)raw54, (float)(cal_temp), (float)(Mud_res),
                                (float)(ProjectBitRunList[runidx].collarsize), (float)(ProjectBitRunList[runidx].holesize), "WPR_CalFile_SN128.txt");

                        // The four results are appended twice in the same order, filling the eight
                        // trailing slots that other modes fill with -999.25.
                        dr.valuelist.Add(result1);
                        dr.valuelist.Add(result2);
                        dr.valuelist.Add(result4);
                        dr.valuelist.Add(result5);


                        dr.valuelist.Add(result1);
                        dr.valuelist.Add(result2);
                        dr.valuelist.Add(result4);
                        dr.valuelist.Add(result5);
                    }

                    else
                    {
                        dr.valuelist.Add(-999.25);
                        dr.valuelist.Add(-999.25);
                        dr.valuelist.Add(-999.25);
                        dr.valuelist.Add(-999.25);
                        dr.valuelist.Add(-999.25);
                        dr.valuelist.Add(-999.25);
                        dr.valuelist.Add(-999.25);
                        dr.valuelist.Add(-999.25);
                    }

                    dr.recordnumber = recordnumber++;
                    DataRecordArrayWPRRaw.Add(dr);
                }
                catch (Exception)
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors this checkbox onto the master-tab checkbox. Setting Checked to the value it
        /// already has raises no CheckedChanged event.
        /// </summary>
        private void checkBoxWPRFilter_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxWPRFilterMaster.Checked = checkBoxWPRFilter.Checked;
        }

        /// <summary>
        /// Passes the eight current filter values to the dialog and copies them back only when it
        /// closes with OK. SetFilter receives them by position, so this argument order, which
        /// differs from the order of the assignments below, must match its parameter list.
        /// </summary>
        private void buttonSetWPRFilter_Click(object sender, EventArgs e)
        {
            FormWPRFilter f = new FormWPRFilter();
            f.SetFilter(FilterRACECHX, FilterRACECLX, FilterRACECSLX, FilterRACECSHX,
                FilterRPCECHX, FilterRPCECSLX, FilterRPCECSHX, FilterRPCECLX);
            if (f.ShowDialog() == DialogResult.OK)
            {
                FilterRACECHX = f.FilterRACECHX;
                FilterRACECLX = f.FilterRACECLX;
                FilterRACECSLX = f.FilterRACECSLX;
                FilterRACECSHX = f.FilterRACECSHX;
                FilterRPCECHX = f.FilterRPCECHX;
                FilterRPCECSLX = f.FilterRPCECSLX;
                FilterRPCECSHX = f.FilterRPCECSHX;
                FilterRPCECLX = f.FilterRPCECLX;
            }
        }



        private void comboBoxDrillingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a drilling mode moves keyboard focus to the Save button.
            buttonSave.Focus();
        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Collects the checked nodes two levels below the first root of the master tree into
        /// TagList. The list is cleared first, even if the user later cancels, and at least one
        /// checked tag is needed before the file dialog opens.
        /// </summary>
        private void buttonOpenMasterFile_Click(object sender, EventArgs e)
        {
            TagList.Clear();
            bool tagfound = false;
            if (treeViewMasterData.Nodes.Count > 0)
            {
                for (int i = 0; i < treeViewMasterData.Nodes[0].Nodes.Count; i++)
                {
                    foreach(TreeNode tn in treeViewMasterData.Nodes[0].Nodes[i].Nodes)
                    {
                        if(tn.Checked)
                        {
                            tagfound = true;
                            TagList.Add(tn.Text);
                        }
                    }
                }
            }
            if (!tagfound)
            {
                MessageBox.Show("Please select the data tags to load.");
                return;
            }

            string foldername = ProjectFolder + CurrentProjectName;
            openFileDialogMemoryData.Filter = "Master Data files in CSV format(*.csv)|*.csv";
            if (Directory.Exists(foldername))
            {
                openFileDialogMemoryData.InitialDirectory = foldername;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }
            if (openFileDialogMemoryData.ShowDialog() == DialogResult.OK)
            {
                // ClearOthers runs before the load. The master grid is then emptied and, after the
                // load, sized to the master record count whether the load succeeded or not;
                // dataversion increments only on success.
                ClearOthers();
                textBoxMasterFileName = openFileDialogMemoryData.FileName;
                dataGridViewMaster.RowCount = 0;
                if (!LoadDataFromMasterFile(openFileDialogMemoryData.FileName, true))
                {
                    MessageBox.Show("Failed to load the memory file");
                }
                else
                {
                    dataversion++;
                }
                dataGridViewMaster.RowCount = DataRecordShortArrayMaster.Count;
            }
        }
    }
}
