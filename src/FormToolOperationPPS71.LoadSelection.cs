/*
 * Restores a saved record selection. A worker thread reads a selection file that names a depth
 * file, a data file and their parameters. It loads both files and merges each tool data record
 * with the depth record matched by time into DataRecordArrayToolData. If a sync offset is given,
 * it shifts the tool times and merges again, then applies the saved valid and visible flags by
 * record number. A modal progress dialog blocks the caller until the thread closes it through
 * BeginInvoke. The button handlers then set valid and visible flags over an inclusive record range
 * or over all records, and redraw the merged grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TORMENEX
{
    public partial class FormToolOperationVELLABEX71 : Form
    {
        /// <summary>
        /// The whole load runs on a background thread, and ShowDialog at the end returns only once
        /// the thread posts progress.Close. The fields depthfilestring and datafilenamestring are
        /// replaced only when the file has the matching header line, so without one their earlier
        /// values are what get loaded.
        /// </summary>
        private void LoadSelection(string filename)
        {

            var progress = new ProgressDialog();
            progress.Text = "Load Selection";
            // These locals are written by the worker thread. resultmessage collects failures for
            // single files, and they are reported together at the end instead of stopping the
            // load.
            string depthparameter = "";
            string dataparameter = "";
            string resultmessage = "";
            var t1 = new Thread(() =>
            {
                // The flag is set on the worker thread and cleared on each of its return paths.
                isProcessRunning = true;
                progress.UpdateLabel("Reading the file...");
                progress.UpdateProgress(5);
                List<DataSelectionRecord> dataSelectionRecords = new List<DataSelectionRecord>();

                string line;
                try
                {
                    using (StreamReader sr = new StreamReader(filename))
                    {
                        while ((line = sr.ReadLine()) != null)
                        {

                            // Headers are tested in this order, and a line matching one is never
                            // read as a selection entry. The Substring offsets 11 and 16 are the
                            // lengths of the prefixes, so "DEPTH PARAMETER=2.5" yields "2.5".
                            if (line.StartsWith("DEPTH FILE="))
                            {
                                depthfilestring = line.Substring(11);
                            }
                            else
                                if (line.StartsWith("DEPTH PARAMETER="))
                                {
                                    depthparameter = line.Substring(16);
                                }
                                else
                                    if (line.StartsWith("PPS71 FILE="))
                                    {
                                        datafilenamestring = line.Substring(11);
                                    }
                                    else
                                    if (line.StartsWith("PPS71 PARAMETER="))
                                    {
                                        dataparameter = line.Substring(16);
                                    }
                                
                                    else
                                    {

                                        // Any other line is read as a selection entry of the form
                                        // "sourceid,recordnumber,valid,visible". For example,
                                        // "6,120,T,F" gives source 6, record 120, valid and
                                        // hidden. Only the exact text "F" means false, and any
                                        // other text, even an empty field, means true. Lines with
                                        // any other number of fields are skipped.
                                        string[] splitstring = line.Split(',');
                                        if (splitstring.Length == 4)
                                        {
                                            DataSelectionRecord r = new DataSelectionRecord();
                                            // An entry whose ids do not parse as integers is
                                            // dropped quietly, and reading goes on with the next
                                            // line.
                                            try
                                            {
                                                r.sourceid = int.Parse(splitstring[0]);
                                                r.recordnumber = int.Parse(splitstring[1]);
                                                if (splitstring[2] == "F") r.valid = false; else r.valid = true;
                                                if (splitstring[3] == "F") r.visible = false; else r.visible = true;
                                                dataSelectionRecords.Add(r);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                    }

                        }

                    }
                }
                catch (Exception)
                {
                    // Any failure while opening or reading the file ends the thread. The message
                    // and the close are posted to the dialog's UI thread.
                    if (progress.InvokeRequired)
                    {
                        progress.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("Failed to read the file");
                            progress.Close();

                        }));
                    }

                    isProcessRunning = false;
                    return;
                }

                // A file with headers but no usable entries ends the load here, before either data
                // file is touched.
                if (dataSelectionRecords.Count == 0)
                {
                    if (progress.InvokeRequired)
                    {
                        progress.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("No selected record in the selection file");
                            progress.Close();

                        }));


                    }
                    isProcessRunning = false;
                    return;
                }
                progress.UpdateLabel("Loading the depth file...");
                progress.UpdateProgress(10);
                string s = "";

                // A path of three characters or fewer is treated as no depth file.
                if (depthfilestring.Length > 3)
                {
                    // Depth Parameter
                    double rop = 1;
                    // rop stays 1 when the depth parameter is empty or not a number.
                    try
                    {
                        rop = double.Parse(depthparameter);
                    }
                    catch (Exception)
                    {
                    }
                    // The value is split on '=', and only the first piece is loaded, and only when
                    // it is longer than three characters. A failure is added to resultmessage and
                    // the load goes on.
                    string[] splits2 = depthfilestring.Split('=');
                    for (int index2 = 0; index2 < splits2.Length; index2++)
                    {
                        s = splits2[index2];
                        try
                        {
                            if (s.Length > 3 && index2 == 0)
                            {
                                LoadDataFromDepthFile(s, rop, false);
                            }
                        }
                        catch (Exception)
                        {
                            resultmessage += "Failed to read the depth file " + s + "\n";
                        }
                    }
                }

                progress.UpdateLabel("Loading the data file...");
                progress.UpdateProgress(15);
                // Data

                if (datafilenamestring.Length > 3)
                {
                    // A false return and an exception from LoadDataFromDataFileREC both add to
                    // resultmessage. Only on success is the start time picker set from startTime,
                    // on the UI thread.
                    try
                    {
                        if (datafilenamestring.Length > 3)
                            if (LoadDataFromDataFileREC(datafilenamestring, true,true))
                            {
                                if (dataGridViewDataDepth.InvokeRequired)
                                {
                                    dataGridViewDataDepth.BeginInvoke(new Action(() =>
                                    {

                                        dateTimePickerStartTime.Value = startTime;

                                    }));
                                }
                            }
                            else
                            {
                                resultmessage += "Failed to read the data file " + datafilenamestring +"\n";
                            }
                    }
                    catch (Exception e)
                    {

                        resultmessage += "Failed to read the data file " + datafilenamestring + " Exception: " + e.Message;
                    }
                }
                progress.UpdateProgress(30);

                progress.UpdateLabel("Merging data...");
                double[] tmpdepth = new double[1];
                List<DataRecord> dd = DataRecordArrayDepth;
                DataRecordArrayToolData.Clear();
                for (int j = 0; j < DataRecordArrayToolDataFile.Count; j++)
                {
                    // The default merged record has depth 0 and source id 7. Its values are the
                    // tool values followed by 20 values of -999.25 (7, then 13). It is kept as is
                    // when no depth record matches the time.
                    DataRecord r = new DataRecord();
                    r.recordnumber = DataRecordArrayToolDataFile[j].recordnumber;
                    r.datetime = DataRecordArrayToolDataFile[j].datetime;
                    r.depth = 0;
                    r.sourceid = 7;
                    r.valuelist = new List<double>();
                    r.valuelist.AddRange(DataRecordArrayToolDataFile[j].valuelist);
                    for (int i = 0; i < 7; i++)
                    {
                        r.valuelist.Add(-999.25);
                    }
                    for (int i = 0; i < 13; i++)
                    {
                        r.valuelist.Add(-999.25);
                    }

                    // A negative index means no depth record matched this time. The record is
                    // still added, but marked invalid and hidden.
                    int index = getDepthIndexByTime(DataRecordArrayToolDataFile[j].datetime, dd);
                    if (index >= 0)
                    {
                        r.depth = dd[index].depth;
                        r.visible = dd[index].visible;
                        r.drillingmode = dd[index].drillingmode;
                        r.rop = dd[index].rop;
                        r.ropa = dd[index].ropa;
                        r.valid = dd[index].valid;
                        // With a match, depth, visibility, mode, rop, ropa and validity come from
                        // the depth record, and the value list is rebuilt. The depth record must
                        // carry at least seven values.
                        r.valuelist = new List<double>();

                        // In mode 1 the layout is 13 fillers, then the tool values, then seven
                        // depth values. In any other mode it is the tool values, seven depth
                        // values, then 13 fillers. Both layouts hold the tool count plus 20
                        // values.
                        if (r.drillingmode == 1)
                        {
                            // WOB ROP at the end
                            for (int i = 0; i < 13; i++)
                            {
                                r.valuelist.Add(-999.25);
                            }
                            r.valuelist.AddRange(DataRecordArrayToolDataFile[j].valuelist);
                            for (int i = 0; i < 7; i++)
                            {
                                r.valuelist.Add(dd[index].valuelist[i]);
                            }
                            // Position 25 is counted in the mode 1 layout, so which value gets
                            // negated depends on the tool value count. With 6 tool values, the
                            // depth values sit at 19..25 (13 + 6 = 19), so the seventh depth value
                            // is negated.
                            r.valuelist[25] = r.valuelist[25] * -1;
                        }
                        else
                        {
                            r.valuelist.AddRange(DataRecordArrayToolDataFile[j].valuelist);
                            for (int i = 0; i < 7; i++)
                            {
                                r.valuelist.Add(dd[index].valuelist[i]);
                            }
                            for (int i = 0; i < 13; i++)
                            {
                                r.valuelist.Add(-999.25);
                            }
                        }

                        // check if depth is duplicate
                        if (r.depth == tmpdepth[0])
                        {
                            r.valid = false;
                            r.visible = false;
                        }
                        // Mode 3 records are always invalid and hidden, whatever flags the depth
                        // record had.
                        if (r.drillingmode == 3)
                        {
                            r.valid = false;
                            r.visible = false;
                        }
                        tmpdepth[j % 1] = r.depth;
                    }
                    else
                    {
                        r.valid = false;
                        r.visible = false;
                    }
                    DataRecordArrayToolData.Add(r);
                }

                // The slot is reset after the merge. The synced merge below uses its own array,
                // tmpdepth4.
                for (int i = 0; i < tmpdepth.Length; i++)
                {
                    tmpdepth[i] = 0;
                }

                //
                // Sync Data
                //
                if (dataparameter.Length > 0)
                {
                    double syncvalue;
                    // Sync runs only when the data parameter parses to a nonzero number. "0" or
                    // text that does not parse leaves syncseconds and the record times as they
                    // were.
                    if (double.TryParse(dataparameter, out syncvalue) && syncvalue != 0)
                    {
                        progress.UpdateLabel("Synchronizing data...");
                        syncseconds = syncvalue;
                        if (DataRecordArrayToolDataFile.Count > 0)
                        {
                            // Each tool record's time is moved by syncseconds; 30 moves 10:00:00
                            // to 10:00:30, and a negative value moves it earlier. The merge below
                            // then matches depths against the shifted times.
                            for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)
                            {
                                DataRecord r = DataRecordArrayToolDataFile[i];
                                DateTime d = DataRecordArrayToolDataFile[i].datetime;
                                r.datetime = d.AddSeconds(syncseconds);

                            }


                            double[] tmpdepth4 = new double[1];

                            List<DataRecord> dd2 = DataRecordArrayDepth;
                            // The merged list is rebuilt with the same layout, duplicate-depth and
                            // mode 3 rules as above. Only the times used for matching differ, and
                            // the earlier unshifted merge is discarded.
                            DataRecordArrayToolData.Clear();
                            for (int j = 0; j < DataRecordArrayToolDataFile.Count; j++)
                            {
                                DataRecord r = new DataRecord();
                                r.recordnumber = DataRecordArrayToolDataFile[j].recordnumber;
                                r.datetime = DataRecordArrayToolDataFile[j].datetime;
                                r.depth = 0;
                                r.sourceid = 7;
                                r.valuelist = new List<double>();
                                r.valuelist.AddRange(DataRecordArrayToolDataFile[j].valuelist);
                                for (int i = 0; i < 7; i++)
                                {
                                    r.valuelist.Add(-999.25);
                                }
                                for (int i = 0; i < 13; i++)
                                {
                                    r.valuelist.Add(-999.25);
                                }

                                int index = getDepthIndexByTime(DataRecordArrayToolDataFile[j].datetime, dd2);
                                if (index >= 0)
                                {
                                    r.depth = dd2[index].depth;
                                    r.visible = dd2[index].visible;
                                    r.drillingmode = dd2[index].drillingmode;
                                    r.rop = dd2[index].rop;
                                    r.ropa = dd2[index].ropa;
                                    r.valid = dd2[index].valid;
                                    r.valuelist = new List<double>();

                                    if (r.drillingmode == 1)
                                    {
                                        // WOB ROP at the end
                                        for (int i = 0; i < 13; i++)
                                        {
                                            r.valuelist.Add(-999.25);
                                        }
                                        r.valuelist.AddRange(DataRecordArrayToolDataFile[j].valuelist);
                                        for (int i = 0; i < 7; i++)
                                        {
                                            r.valuelist.Add(dd2[index].valuelist[i]);
                                        }
                                        r.valuelist[25] = r.valuelist[25] * -1;
                                    }
                                    else
                                    {
                                        r.valuelist.AddRange(DataRecordArrayToolDataFile[j].valuelist);
                                        for (int i = 0; i < 7; i++)
                                        {
                                            r.valuelist.Add(dd2[index].valuelist[i]);
                                        }
                                        for (int i = 0; i < 13; i++)
                                        {
                                            r.valuelist.Add(-999.25);
                                        }
                                    }

                                    // check if depth is duplicate
                                    if (r.depth == tmpdepth4[0])
                                    {
                                        r.valid = false;
                                        r.visible = false;
                                    }
                                    if (r.drillingmode == 3)
                                    {
                                        r.valid = false;
                                        r.visible = false;
                                    }

                                    tmpdepth4[j % 1] = r.depth;
                                }
                                else
                                {
                                    r.valid = false;
                                    r.visible = false;
                                }

                                DataRecordArrayToolData.Add(r);
                            }

                            for (int i = 0; i < tmpdepth4.Length; i++)
                            {
                                tmpdepth4[i] = 0;
                            }

                            // After the synced merge, the view is redrawn, both sync markers are
                            // hidden, and the chosen sync times are reset to -1.
                            if (dataGridViewDataDepth.InvokeRequired)
                            {
                                dataGridViewDataDepth.BeginInvoke(new Action(() =>
                                {
                                    DisplayData(5, true);

                                    xyPointAnnotationSyncData.Visible = false;
                                    xyPointAnnotationSyncDepth.Visible = false;
                                    synctimedata = -1;
                                    synctimedepth = -1;
                                }));
                            }
                        }
                        progress.UpdateProgress(40);

                    }
                }
                if (dataGridViewDataDepth.InvokeRequired)
                {
                    dataGridViewDataDepth.BeginInvoke(new Action(() =>
                    {

                        // Setting textBoxROPA also fills textBoxROPA2 through its TextChanged
                        // handler.
                        textBoxROPA.Text = depthparameter;



                    }));
                }

                progress.UpdateProgress(50);


                progress.UpdateLabel("Selecting data...");

                progress.UpdateProgress(90);
                // Saved flags are applied by position and override the flags set during the merge,
                // including duplicate and mode 3 marking. Only entries with source id 6 and a
                // record number below the merged count take effect. For example, with 500 merged
                // records an entry for record 500 is ignored.
                for (int i = 0; i < dataSelectionRecords.Count; i++)
                {
                    DataSelectionRecord r = dataSelectionRecords[i];
                    if (r.sourceid == 6 && r.recordnumber < DataRecordArrayToolData.Count)
                    {
                        DataRecordArrayToolData[r.recordnumber].valid = r.valid;
                        DataRecordArrayToolData[r.recordnumber].visible = r.visible;
                    }

                }

                progress.UpdateProgress(99);
                if (dataGridViewDataDepth.InvokeRequired)
                {
                    dataGridViewDataDepth.BeginInvoke(new Action(() =>
                    {

                        // The final redraw runs on the UI thread after all lists are built.
                        DisplayData(3, true);
                        DisplayData(4, true);
                        DisplayData(5, true);

                    }));
                }
                // isSync is set whether or not a sync offset was applied.
                isSync = true;
                if (progress.InvokeRequired)
                {
                    // The error summary is shown just before the close, so the dialog closes
                    // once it is answered.
                    progress.BeginInvoke(new Action(() =>
                    {
                        // A non-empty resultmessage means a depth or data file failed even though
                        // the selection was applied. The summary is shown before the dialog
                        // closes.
                        if (resultmessage.Length > 0)
                        {
                            MessageBox.Show("Load Selection failed:\n\n" + resultmessage);
                        }
                        progress.Close();

                    }));
                }
                isProcessRunning = false;
            });
            t1.Start();

            progress.StartPosition = FormStartPosition.CenterParent;
            progress.ShowDialog();
        }

        /// <summary>
        /// The user control's tool data replaces DataRecordArrayData only when it is non-empty, so
        /// an empty list keeps the earlier data. The drilling mode index is copied every time. On
        /// an exception, setting DialogResult to None keeps the form open.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (userControlLoadToolData.DataRecordArrayToolData.Count > 0)
                {
                    DataRecordArrayData = userControlLoadToolData.DataRecordArrayToolData;
                }

                drillingmode = userControlLoadToolData.comboBoxDrillingMode.SelectedIndex;
            }
            catch (Exception)
            {
                MessageBox.Show("Please make sure all Record Ranges are valid.");
                this.DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// Marks the inclusive range start..end valid and visible; 10 and 15 touch six records.
        /// Non-numeric text or an index outside the list shows the message, but records before the
        /// failing index keep their change. The grid is redrawn in every case. depthsetvisible is
        /// true only while the change runs.
        /// </summary>
        private void buttonValidDepth_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                int start = int.Parse(textBoxDataRecord1.Text);
                int end = int.Parse(textBoxDataRecord2.Text);
                for (int i = start; i <= end; i++)
                {
                    DataRecordArrayToolData[i].valid = true;
                    DataRecordArrayToolData[i].visible = true;
                }
            }
            catch (Exception)
            {

                MessageBox.Show("Please input a correct record range");
            }
            dataGridViewMergedData.Invalidate();
            DisplayData(5, false);
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        /// <summary>
        /// Uses the same inclusive range and error handling as the valid button, but marks each
        /// record invalid and hidden.
        /// </summary>
        private void buttonInvalidDepth_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                int start = int.Parse(textBoxDataRecord1.Text);
                int end = int.Parse(textBoxDataRecord2.Text);
                for (int i = start; i <= end; i++)
                {
                    DataRecordArrayToolData[i].valid = false;
                    DataRecordArrayToolData[i].visible = false;
                }
            }
            catch (Exception)
            {

                MessageBox.Show("Please input a correct record range");
            }

            dataGridViewMergedData.Invalidate();
            DisplayData(5, false);
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        /// <summary>
        /// Hides the range without touching valid, so Show All or the visible button can bring
        /// valid records back. Unlike the valid and invalid buttons, it does not call
        /// DisplayData(5), only invalidates the grid.
        /// </summary>
        private void buttonHiddenData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                int start = int.Parse(textBoxDataRecord1.Text);
                int end = int.Parse(textBoxDataRecord2.Text);
                for (int i = start; i <= end; i++)
                {
                    DataRecordArrayToolData[i].visible = false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        /// <summary>
        /// Only valid records in the range become visible. Invalid records stay hidden, so this
        /// undoes a hide without undoing an invalidation.
        /// </summary>
        private void buttonVisibleData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                int start = int.Parse(textBoxDataRecord1.Text);
                int end = int.Parse(textBoxDataRecord2.Text);
                for (int i = start; i <= end; i++)
                {
                    if (DataRecordArrayToolData[i].valid)
                        DataRecordArrayToolData[i].visible = true;
                }
            }
            catch (Exception)
            {

                MessageBox.Show("Please input a correct record range");
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;

            tabControlData.SelectedIndex = 3;
        }

        private void tabControlToolOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws with DisplayData(6) only when tabControlData is on index 3.
            if (tabControlData.SelectedIndex == 3)
            {
                DisplayData(6, true);
            }
        }

        private void buttonShowAllData_Click(object sender, EventArgs e)
        {

            depthsetvisible = true;
            try
            {
                // Applies the visible button's rule to every record: valid ones are shown, invalid
                // ones stay hidden.
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if (DataRecordArrayToolData[i].valid)
                        DataRecordArrayToolData[i].visible = true;
                }
            }
            catch (Exception)
            {
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        private void buttonHideAllData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                // Only visibility is cleared, so valid flags survive and Show All restores exactly
                // the valid records.
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    DataRecordArrayToolData[i].visible = false;
                }
            }
            catch (Exception)
            {
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        private void scatterGraphSelectedData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click undoes any zoom or pan on the graph.
            scatterGraphSelectedData.ResetZoomPan();
        }

        private void dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label19_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void textBoxROPA_TextChanged(object sender, EventArgs e)
        {
            // The two boxes mirror each other. WinForms raises TextChanged only when the text
            // actually changes, so the echo back stops after one round.
            textBoxROPA2.Text = textBoxROPA.Text;
        }

        private void textBoxROPA2_TextChanged(object sender, EventArgs e)
        {
            textBoxROPA.Text = textBoxROPA2.Text;
        }

        private void comboBoxDrillingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControlData.SelectedIndex = 3;

        }

        private void buttonBackToMergedData_Click(object sender, EventArgs e)
        {
            tabControlData.SelectedIndex = 2;

        }

        private void userControlLoadToolData_Load(object sender, EventArgs e)
        {

        }

    }
}
