/*
 * Handles selection on the merged tool-data view. Checkbox handlers show or hide plots of the
 * merged scatter graph, and right-click menu items capture start, end and sync points from the
 * graph cursor into shared fields and into the two record text boxes. Buttons parse those boxes to
 * mark records valid, invalid or visible, or to add a named run to datarunlist. Sync needs both
 * sync points first; it shifts the data by their time difference and adds that difference to
 * syncseconds. A selection file stores the source file names, parameters, sync total and
 * per-record flags, and loading it replays the file loads, merge, sync and flags on a worker
 * thread behind a progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using NationalInstruments;
using NationalInstruments.UI;

namespace TORMENEX {
    public partial class UserControlLoadToolData : UserControl {
        // select data plots
        private void checkBoxReading1_CheckedChanged(object sender, EventArgs e) {
            // For a PPSGAUGE project the handler returns at once, so the checkbox has no effect on
            // the graph. Otherwise checkbox N drives plot N-1 and Y axis N-1 together, so hiding a
            // reading also hides its axis scale.
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading1.Checked) {
                scatterGraphMergedData.Plots[0].Visible = true;
                scatterGraphMergedData.YAxes[0].Visible = true;
            } else {
                scatterGraphMergedData.Plots[0].Visible = false;
                scatterGraphMergedData.YAxes[0].Visible = false;
            }

        }
        /// <summary>
        /// Same pattern as reading 1, one index higher: reading 2 maps to Plots[1] and YAxes[1],
        /// and so on up to reading 10 at index 9.
        /// </summary>
        private void checkBoxReading2_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading2.Checked) {
                scatterGraphMergedData.Plots[1].Visible = true;
                scatterGraphMergedData.YAxes[1].Visible = true;
            } else {
                scatterGraphMergedData.Plots[1].Visible = false;
                scatterGraphMergedData.YAxes[1].Visible = false;
            }
        }
        private void checkBoxReading3_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading3.Checked) {
                scatterGraphMergedData.Plots[2].Visible = true;
                scatterGraphMergedData.YAxes[2].Visible = true;
            } else {
                scatterGraphMergedData.Plots[2].Visible = false;
                scatterGraphMergedData.YAxes[2].Visible = false;
            }
        }
        private void checkBoxReading4_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading4.Checked) {
                scatterGraphMergedData.Plots[3].Visible = true;
                scatterGraphMergedData.YAxes[3].Visible = true;
            } else {
                scatterGraphMergedData.Plots[3].Visible = false;
                scatterGraphMergedData.YAxes[3].Visible = false;
            }
        }
        private void checkBoxReading5_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading5.Checked) {
                scatterGraphMergedData.Plots[4].Visible = true;
                scatterGraphMergedData.YAxes[4].Visible = true;
            } else {
                scatterGraphMergedData.Plots[4].Visible = false;
                scatterGraphMergedData.YAxes[4].Visible = false;
            }
        }
        private void checkBoxReading6_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading6.Checked) {
                scatterGraphMergedData.Plots[5].Visible = true;
                scatterGraphMergedData.YAxes[5].Visible = true;
            } else {
                scatterGraphMergedData.Plots[5].Visible = false;
                scatterGraphMergedData.YAxes[5].Visible = false;
            }
        }
        private void checkBoxReading7_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading7.Checked) {
                scatterGraphMergedData.Plots[6].Visible = true;
                scatterGraphMergedData.YAxes[6].Visible = true;
            } else {
                scatterGraphMergedData.Plots[6].Visible = false;
                scatterGraphMergedData.YAxes[6].Visible = false;
            }
        }
        private void checkBoxReading8_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading8.Checked) {
                scatterGraphMergedData.Plots[7].Visible = true;
                scatterGraphMergedData.YAxes[7].Visible = true;
            } else {
                scatterGraphMergedData.Plots[7].Visible = false;
                scatterGraphMergedData.YAxes[7].Visible = false;
            }
        }
        private void checkBoxReading9_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading9.Checked) {
                scatterGraphMergedData.Plots[8].Visible = true;
                scatterGraphMergedData.YAxes[8].Visible = true;
            } else {
                scatterGraphMergedData.Plots[8].Visible = false;
                scatterGraphMergedData.YAxes[8].Visible = false;
            }
        }
        private void checkBoxReading10_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxReading10.Checked) {
                scatterGraphMergedData.Plots[9].Visible = true;
                scatterGraphMergedData.YAxes[9].Visible = true;
            } else {
                scatterGraphMergedData.Plots[9].Visible = false;
                scatterGraphMergedData.YAxes[9].Visible = false;
            }
        }
        /// <summary>
        /// Unlike the readings, depth toggles only Plots[10]. No YAxes entry is touched, so the
        /// axis state stays as it was.
        /// </summary>
        private void checkBoxDepth_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxDepth.Checked) {
                scatterGraphMergedData.Plots[10].Visible = true;
            } else {
                scatterGraphMergedData.Plots[10].Visible = false;
            }
        }
        /// <summary>
        /// PVEL uses index 11 for both plot and axis, after depth at index 10. These twelve
        /// checkboxes are the ones LoadSelection switches on after loading.
        /// </summary>
        private void checkBoxPVEL_CheckedChanged(object sender, EventArgs e) {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE") return;
            if (checkBoxPVEL.Checked) {
                scatterGraphMergedData.Plots[11].Visible = true;
                scatterGraphMergedData.YAxes[11].Visible = true;
            } else {
                scatterGraphMergedData.Plots[11].Visible = false;
                scatterGraphMergedData.YAxes[11].Visible = false;
            }
        }
        // detect run button
        private void buttonDetectRuns_Click(object sender, EventArgs e) {
            // The dialog is seeded with the current threshold and with depthunitsfromfile[1] as
            // the unit. A cancel returns before anything changes.
            FormDetectRun form = new FormDetectRun(rundepththreshold, depthunitsfromfile[1]);
            form.StartPosition = FormStartPosition.CenterParent;
            if (form.ShowDialog() != DialogResult.OK) return;
            // The threshold is kept in the field, so the next opening of the dialog starts from
            // it. The runs are then rebuilt, the display is redrawn, and the run annotations are
            // refreshed from datarunlist, in that order.
            rundepththreshold = form.depththreshold;
            DetectRuns();
            DisplayData(5, true);
            ChangeRunAnnotation(datarunlist);
        }
        // set as valid button click
        private void buttonValidData_Click(object sender, EventArgs e) {
            // depthsetvisible is set true around the flag changes and cleared after the redraw,
            // the same bracket the other range buttons use.
            depthsetvisible = true;
            try {
                // The range is inclusive and the numbers are used as list indices, so 3 and 5
                // change entries 3, 4 and 5. A non-numeric box or an index past the end throws
                // into the catch, and entries already changed before the throw keep their new
                // flags.
                for (int i = int.Parse(textBoxDataRecord1.Text); i <= int.Parse(textBoxDataRecord2.Text); i++) {
                    // Records marked valid are also made visible, so they reappear in the plots.
                    DataRecordArrayToolData[i].valid = true;
                    DataRecordArrayToolData[i].visible = true;
                }
            } catch (Exception) {
                MessageBox.Show("Please input a correct record range");
            }
            // The repaint and redraw run even after a range error. Selecting tab 3 then triggers
            // DisplayData(6, true) through tabControlData_SelectedIndexChanged.
            dataGridViewMergedData.Invalidate();
            DisplayData(5,false);
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }
        // set as invalid button click
        private void buttonInvalidData_Click(object sender, EventArgs e) {
            // Counterpart of buttonValidData_Click: invalid records are also hidden, over the same
            // inclusive index range.
            depthsetvisible = true;
            try {
                for (int i = int.Parse(textBoxDataRecord1.Text); i <= int.Parse(textBoxDataRecord2.Text); i++) {
                    DataRecordArrayToolData[i].valid = false;
                    DataRecordArrayToolData[i].visible = false;
                }
            } catch (Exception) {
                MessageBox.Show("Please input a correct record range");
            }
            dataGridViewMergedData.Invalidate();
            DisplayData(5, false);
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }
        /// <summary>
        /// -1 marks each start and end field as unset, and the two point annotations are hidden so
        /// the graph shows no stale markers.
        /// </summary>
        private void ClearSelection() {
            selectionstarttime = selectionendtime = -1;
            selectionstartindex = selectionendindex = -1;
            selectionstartdepth = selectionenddepth = -1;
            xyPointAnnotationStart.Visible = xyPointAnnotationEnd.Visible = false;
        }
        // run button click
        private void buttonNewRun_Click(object sender, EventArgs e) {
            // Both boxes are parsed before the name dialog opens, so a bad entry stops here with
            // nothing changed.
            int record1 = 0, record2 = 0;
            try {
                record1 = int.Parse(textBoxDataRecord1.Text);
                record2 = int.Parse(textBoxDataRecord2.Text);
            } catch (Exception) {
                MessageBox.Show("Please input a correct record range");
                return;
            }
            // Equal numbers are rejected, so a run spans at least two records, for example 10 to
            // 11; a reversed range is rejected too.
            if (record1 >= record2) {
                MessageBox.Show("Please select a range with more than one record");
                return;
            }
            // get run name
            string runname = "";
            // FormNewRun receives datarunlist. A cancel returns before the selection is cleared or
            // the list changes.
            FormNewRun form = new FormNewRun(datarunlist);
            form.StartPosition = FormStartPosition.CenterParent;
            if (form.ShowDialog() != DialogResult.OK) return;
            runname = form.name;

            // The graph markers are cleared once a name is chosen. The text boxes keep their
            // values and are parsed again below.
            ClearSelection();

            DataRunRecord runrecord = new DataRunRecord();
            runrecord.recordnumber1 = int.Parse(textBoxDataRecord1.Text);
            runrecord.recordnumber2 = int.Parse(textBoxDataRecord2.Text);
            runrecord.valid = true;
            runrecord.name = runname;
            runrecord.visible = true;
            // Depth and time for each end are found by matching recordnumber, not list index. If
            // no record matches, that end is not filled in by this loop.
            for (int i = 0; i < DataRecordArrayToolData.Count; i++) {
                if (DataRecordArrayToolData[i].recordnumber == runrecord.recordnumber1) {
                    runrecord.depth1 = DataRecordArrayToolData[i].depth;
                    runrecord.datetime1 = DataRecordArrayToolData[i].datetime;
                }
                if (DataRecordArrayToolData[i].recordnumber == runrecord.recordnumber2) {
                    runrecord.depth2 = DataRecordArrayToolData[i].depth;
                    runrecord.datetime2 = DataRecordArrayToolData[i].datetime;
                }
            }
            // datarunlist is kept ordered by starting record: the new run goes before the first
            // run that starts later, otherwise at the end. With runs starting at 5 and 20, a run
            // from 12 lands at position 1; a run with an equal start goes after the existing one.
            bool inserted = false;
            for (int i = 0; i < datarunlist.Count; i++) {
                if (runrecord.recordnumber1 < datarunlist[i].recordnumber1) {
                    datarunlist.Insert(i, runrecord);
                    inserted = true;
                    break;
                }
            }
            if (!inserted) {
                datarunlist.Add(runrecord);
            }
            // After the list changes, run info is written into the data array first, and then the
            // annotations are redrawn from the list.
            ChangeRunInfoInDataArray();
            ChangeRunAnnotation(datarunlist);
        }

        // plot selected records button click
        private void buttonPlotSelected_Click(object sender, EventArgs e) {
            // Visibility is recomputed for every record. Only valid records whose recordnumber
            // lies in the inclusive range stay visible, so invalid records stay hidden even inside
            // the range. This matches by recordnumber, not list index, and leaves the redraw to
            // the switch to tab 3.
            ClearSelection();
            depthsetvisible = true;
            try {
                int record1 = int.Parse(textBoxDataRecord1.Text);
                int record2 = int.Parse(textBoxDataRecord2.Text);
                for (int i = 0; i < DataRecordArrayToolData.Count; i++) {
                    if (DataRecordArrayToolData[i].recordnumber >= record1 && DataRecordArrayToolData[i].recordnumber <= record2 &&
                        DataRecordArrayToolData[i].valid) {
                            DataRecordArrayToolData[i].visible = true;
                        } else {
                            DataRecordArrayToolData[i].visible = false;
                        }
                }                    
            } catch (Exception) {
                MessageBox.Show("Please input a correct record range");
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }
        // show all valid records button click
        private void buttonShowAllData_Click(object sender, EventArgs e) {
            // Only valid records are turned visible, which undoes a narrower plotted range.
            // Invalid records keep whatever flag they have.
            depthsetvisible = true;
            try {
                for (int i = 0; i < DataRecordArrayToolData.Count; i++) {
                    if (DataRecordArrayToolData[i].valid) {
                        DataRecordArrayToolData[i].visible = true;
                    }
                }
            } catch (Exception) {
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        // sync button click
        private void buttonSync_Click(object sender, EventArgs e) {
            // Both sync fields use -1 as unset, and each is filled by its own menu item.
            if (synctimedata == -1 || synctimedepth == -1) {
                MessageBox.Show("Please select Synchronizing Points first");
                return;
            }
            // time difference
            double diff = ((DateTime)DataConverter.Convert(synctimedepth, typeof(DateTime)) - 
                (DateTime)DataConverter.Convert(synctimedata, typeof(DateTime))).TotalSeconds;
            // syncseconds adds up every shift so that SaveSelection can write the total: two syncs
            // of +30 and -10 leave 20. SyncData itself receives only this step's diff.
            syncseconds += diff;
            SyncData(diff);
            DisplayData(5, true);  // update run data grid and graphs
            xyPointAnnotationSyncData.Visible = false;
            xyPointAnnotationSyncDepth.Visible = false;
            // Sync points and the start and end selection are reset, as ClearSelection does, so no
            // marker refers to positions taken before the shift.
            synctimedata = synctimedepth = -1;
            selectionstarttime = selectionendtime = -1;
            selectionstartindex = selectionendindex = -1;
            selectionstartdepth = selectionenddepth = -1;
            xyPointAnnotationStart.Visible = xyPointAnnotationEnd.Visible = false;
        }
        // right click menu to select start time and sync points
        private void selectStartPointToolStripMenuItem_Click(object sender, EventArgs e) {
            // A negative graphMergedX is treated as no point under the cursor, and the item does
            // nothing.
            if (graphMergedX >= 0) {
                xyPointAnnotationStart.Visible = true;
                selectionstarttime = graphMergedX;
                selectionstartdepth = graphMergedY;
                // graphMergedIdx becomes the start record in textBoxDataRecord1, which the range
                // buttons parse.
                selectionstartindex = graphMergedIdx;
                DateTime t = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                xyPointAnnotationStart.Caption = "Start Point @ " + graphMergedY.ToString("F2") + CurrentPlotInfo.DepthUnit;
                // The start marker sits 5% of the first Y axis interval above its minimum. The end
                // marker uses 10%, which keeps the two captions at different heights.
                xyPointAnnotationStart.SetPosition(graphMergedX, scatterGraphMergedData.YAxes[0].Range.Minimum +
                    scatterGraphMergedData.YAxes[0].Range.Interval * 0.05);
                // A 2 by 5000 shape draws a thin, tall line at the chosen X.
                xyPointAnnotationStart.ShapeSize = new Size(2, 5000);
                textBoxDataRecord1.Text = selectionstartindex.ToString();
                // The grid scrolls to the start row only when the index is an existing row; the
                // strict test also excludes row 0.
                if (selectionstartindex < dataGridViewMergedData.RowCount && selectionstartindex > 0) {
                    dataGridViewMergedData.FirstDisplayedScrollingRowIndex = selectionstartindex;
                }
            }
        }
        private void selectEndPointToolStripMenuItem_Click(object sender, EventArgs e) {
            if (graphMergedX >= 0) {
                DateTime t1 = (DateTime)DataConverter.Convert(selectionstarttime, typeof(DateTime));
                DateTime t2 = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                xyPointAnnotationEnd.Visible = true;
                // The end point fills textBoxDataRecord2. Unlike the start point, it does not
                // scroll the grid.
                selectionendtime = graphMergedX;
                selectionenddepth = graphMergedY;
                selectionendindex = graphMergedIdx;
                xyPointAnnotationEnd.Caption = "End Point @ " + graphMergedY.ToString("F2") + " " + CurrentPlotInfo.DepthUnit;
                xyPointAnnotationEnd.SetPosition(graphMergedX, scatterGraphMergedData.YAxes[0].Range.Minimum +
                    scatterGraphMergedData.YAxes[0].Range.Interval * 0.1);
                xyPointAnnotationEnd.ShapeSize = new Size(2, 5000);
                textBoxDataRecord2.Text = selectionendindex.ToString();
            }
        }
        private void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e) {
            ClearSelection();
        }
        /// <summary>
        /// The data sync point is drawn at 5% of the axis interval and the depth sync point at 10%.
        /// Both captions show only the time of day.
        /// </summary>
        private void selectSyncDataPointToolStripMenuItem_Click(object sender, EventArgs e) {
            if (graphMergedX >= 0) {
                xyPointAnnotationSyncData.Visible = true;
                synctimedata = graphMergedX;
                DateTime t = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                xyPointAnnotationSyncData.Caption = "Sync. Data Point @" + t.ToString("HH:mm:ss");
                xyPointAnnotationSyncData.SetPosition(graphMergedX, scatterGraphMergedData.YAxes[0].Range.Minimum +
                    scatterGraphMergedData.YAxes[0].Range.Interval * 0.05);
                xyPointAnnotationSyncData.ShapeSize = new Size(2, 5000);
            }
        }
        private void selectToolStripMenuItem_Click(object sender, EventArgs e) {
            if (graphMergedX >= 0) {
                xyPointAnnotationSyncDepth.Visible = true;
                // Sets the depth sync time, which buttonSync_Click uses as the later term of its
                // difference.
                synctimedepth = graphMergedX;
                DateTime t = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                xyPointAnnotationSyncDepth.Caption = "Sync. Depth Point @" + t.ToString("HH:mm:ss");
                xyPointAnnotationSyncDepth.SetPosition(graphMergedX, scatterGraphMergedData.YAxes[0].Range.Minimum +
                    scatterGraphMergedData.YAxes[0].Range.Interval * 0.1);
                xyPointAnnotationSyncDepth.ShapeSize = new Size(2, 5000);
            }
        }
        private void clearSyncPointsToolStripMenuItem_Click(object sender, EventArgs e) {
            xyPointAnnotationSyncData.Visible = false;
            xyPointAnnotationSyncDepth.Visible = false;
            // Only sync state is reset here; the start and end selection stay.
            synctimedata = synctimedepth = -1;
        }
        private void buttonBackToMergedData_Click(object sender, EventArgs e) {
            tabControlData.SelectedIndex = 2;
        }

        private void tabControlData_SelectedIndexChanged(object sender, EventArgs e) {
            // Showing tab 3 redraws it with DisplayData(6, true). The range buttons rely on this
            // when they select that tab.
            if (tabControlData.SelectedIndex == 3) {
                DisplayData(6, true);
            }
        }
        // save and load run files
        private void buttonLoadSelection_Click(object sender, EventArgs e) {
            // Reset clears earlier dialog settings before the .sel filter is applied.
            openFileDialogSelection.Reset();
            openFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            if (openFileDialogSelection.ShowDialog() == DialogResult.OK) {
                LoadSelection(openFileDialogSelection.FileName);                
            }
        }
        private void LoadSelection(string filename) {
            // The file work runs on a new thread while ShowDialog blocks the UI thread on the
            // progress dialog. The thread closes the dialog through BeginInvoke when it finishes
            // or fails.
            ProgressDialog dialog = new ProgressDialog();
            dialog.Text = "Load Selection";
            string resultmessage = "";

            Thread t1 = new Thread(() => {
                isProcessRunning = true;
                // read the file
                dialog.UpdateLabel("Reading the file...");
                dialog.UpdateProgress(5);
                string depthparameter = "";
                string dataparameter = "";
                // Selection lines are collected before any data is loaded, so an unreadable or
                // empty file stops before the depth and data files are touched.
                List<DataSelectionRecord> datatoolselecctionlist = new List<DataSelectionRecord>();
                try {
                    using (StreamReader sr = new StreamReader(filename)) {
                        string line;
                        while ((line = sr.ReadLine()) != null) {
                            // Values are taken after their key: "DEPTH FILE=" is 11 characters and
                            // "DEPTH PARAMETER=" is 16, while the SPINNER keys are cut after the
                            // first '='. depthfilestring and datafilenamestring are fields, so
                            // they take the file's values even if the load stops later.
                            if (line.StartsWith("DEPTH FILE=")) {
                                depthfilestring = line.Substring(11);
                            } else if (line.StartsWith("DEPTH PARAMETER=")) {
                                depthparameter = line.Substring(16);
                            } else if (line.StartsWith("SPINNER FILE=")) {
                                datafilenamestring = line.Substring(line.IndexOf('=') + 1);
                            } else if (line.StartsWith("SPINNER PARAMETER=")) {
                                dataparameter = line.Substring(line.IndexOf('=') + 1);
                            } else {
                                // Any other line must have exactly four comma fields (source id,
                                // record number, valid, visible), as SaveSelection writes them.
                                // Only "F" reads as false, so "3,17,T,F" gives a valid but hidden
                                // record 17 of source 3. Lines with a non-numeric id or number are
                                // skipped.
                                string[] sections = line.Split(',');
                                if (sections.Length == 4) {
                                    DataSelectionRecord record = new DataSelectionRecord();
                                    try {
                                        record.sourceid = int.Parse(sections[0]);
                                        record.recordnumber = int.Parse(sections[1]);
                                        if (sections[2] == "F") record.valid = false;
                                        else record.valid = true;
                                        if (sections[3] == "F") record.visible = false;
                                        else record.visible = true;
                                        datatoolselecctionlist.Add(record);
                                    } catch (Exception) {
                                    }
                                }
                            }
                        }
                    }
                } catch (Exception) {
                    // Message and Close are queued on the dialog's thread through BeginInvoke, and
                    // only when InvokeRequired reports the call comes from another thread.
                    if (dialog.InvokeRequired) {
                        dialog.BeginInvoke((Action)delegate () {
                            MessageBox.Show("Failed to read the file");
                            dialog.Close();
                        });
                    }
                    return;
                }
                if (datatoolselecctionlist.Count == 0) {
                    if (dialog.InvokeRequired) {
                        dialog.BeginInvoke((Action)delegate () {
                            MessageBox.Show("No selected record in the selection file");
                            dialog.Close();
                        });
                    }
                    return;
                }
                // open depth file
                dialog.UpdateLabel("Loading the depth file...");
                dialog.UpdateProgress(10);
                string depthfilename = "";
                // depthfilestring may hold several names separated by '=', but only the first one
                // is loaded, and only if it is longer than three characters. For example,
                // "a.csv=b.csv" loads only a.csv. A .CSV extension in any case selects the depth
                // tracker loader; any other extension uses the VELLABEX36 loader.
                if (depthfilestring.Length > 3) {
                    // depthmult stays 1 when the saved depth parameter is not a number.
                    double depthmult = 1;
                    try {
                        depthmult = double.Parse(depthparameter);
                    } catch (Exception) {
                    }
                    string[] sections = depthfilestring.Split('=');
                    for (int i = 0; i < sections.Length; i++) {
                        depthfilename = sections[i];
                        try {
                            if (depthfilename.Length > 3 && i == 0) {
                                if (System.IO.Path.GetExtension(depthfilename).ToUpper() == ".CSV") {
                                    LoadDataFromDepthTrackerFile(depthfilename, depthmult, false);
                                } else {
                                    LoadDataFromVELLABEX36DepthFile(depthfilename, depthmult, false);
                                }
                            }
                        } catch (Exception) {
                            // A failed depth load is added to resultmessage, and loading continues
                            // with the data file.
                            resultmessage = resultmessage + "Failed to read the depth file " + depthfilename + "\n";
                        }
                    }                
                }
                // load data file
                dialog.UpdateLabel("Loading the data file...");
                dialog.UpdateProgress(15);
                if (datafilenamestring.Length > 3) {
                    try {
                        if (datafilenamestring.Length > 3) {
                            // The data file is read with the loader of the project type, as when
                            // it was opened.
                            bool loaded = CurrentProjectInfo.ProjectType == "PPSGAUGE" ?
                                LoadDataFromDataFilePPSGAUGE(datafilenamestring, true, true) :
                                LoadDataFromDataFileVELLABEX71(datafilenamestring, true, true);
                            // A false return and a thrown exception are both recorded in
                            // resultmessage; the merge below still runs.
                            if (!loaded) {
                                resultmessage = resultmessage + "Failed to read the data file " + datafilenamestring + "\n";
                            }
                        }
                    } catch (Exception ex) {
                        resultmessage = resultmessage + "Failed to read the data file " + datafilenamestring + " Exception: " + ex.Message;
                    }
                }                
                // merge data
                dialog.UpdateProgress(30);
                dialog.UpdateLabel("Merging data...");
                // MergeData runs whatever the depth and data loads returned.
                MergeData();
                dialog.UpdateLabel("Merging data done.");
                // The saved sync offset is applied once after merging, replacing syncseconds
                // instead of adding to it. An offset of 0 is skipped. A value that is not numeric
                // is skipped as well.
                double savedsync;
                if (dataparameter.Length > 0 && double.TryParse(dataparameter, out savedsync)) {
                    if (savedsync != 0) {
                        dialog.UpdateLabel("Synchronizing data...");
                        syncseconds = savedsync;
                        SyncData(syncseconds);
                        dialog.UpdateProgress(40);
                    }
                }
                // textBoxROPA is filled on the UI thread with the saved depth parameter, which
                // SaveSelection writes back as DEPTH PARAMETER.
                if (dataGridViewDataDepth.InvokeRequired) {
                    dataGridViewDataDepth.BeginInvoke((Action)delegate () {
                        textBoxROPA.Text = depthparameter;
                    });
                }                
                // display selection
                dialog.UpdateProgress(50);                
                dialog.UpdateLabel("Selecting data...");
                dialog.UpdateProgress(90);                
                // For example, a line "2,40,F,F" clears valid and visible on entry 40 only if that
                // entry exists and its sourceid is 2.
                for (int i = 0; i < datatoolselecctionlist.Count; i++) {
                    DataSelectionRecord record = datatoolselecctionlist[i];
                    // A saved line is restored on the record of the same source, and
                    // recordnumber is used as the list index. Entries past the end of the list
                    // are ignored.
                    if (record.recordnumber < DataRecordArrayToolData.Count && record.sourceid == DataRecordArrayToolData[record.recordnumber].sourceid) {
                        DataRecordArrayToolData[record.recordnumber].valid = record.valid;
                        DataRecordArrayToolData[record.recordnumber].visible = record.visible;
                    }
                }
                dialog.UpdateProgress(99);
                if (dataGridViewDataDepth.InvokeRequired) {
                    dataGridViewDataDepth.BeginInvoke((Action)delegate () {
                        // All readings are switched on so that every plot and axis is visible
                        // after loading.
                        checkBoxReading1.Checked = true;
                        checkBoxReading2.Checked = true;
                        checkBoxReading3.Checked = true;
                        checkBoxReading4.Checked = true;
                        checkBoxReading5.Checked = true;
                        checkBoxReading6.Checked = true;
                        checkBoxReading7.Checked = true;
                        checkBoxReading8.Checked = true;
                        checkBoxReading9.Checked = true;
                        checkBoxReading10.Checked = true;
                        checkBoxDepth.Checked = true;
                        checkBoxPVEL.Checked = true;
                        checkBoxAll.Checked = true;
                        // The three DisplayData calls run after the checkbox changes, in the order
                        // 3, 4, 5.
                        DisplayData(3, true);
                        DisplayData(4, true);
                        DisplayData(5, true);
                    });
                }
                // Close is queued after the UI update above, so it runs once the redraw has been
                // posted.
                if (dialog.InvokeRequired) {
                    // The final message collects the depth and data file failures. It is shown
                    // just before the close, so the dialog closes once it is answered.
                    dialog.BeginInvoke((Action)delegate () {
                        if (resultmessage.Length > 0) {
                            MessageBox.Show("Load Selection failed:\n\n" + resultmessage);
                        }
                        dialog.Close();
                    });
                }
                // The flag is cleared as the thread's last step on this path.
                isProcessRunning = false;
            });

            t1.Start();
            dialog.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks here until the Close queued by the thread runs.
            dialog.ShowDialog();
        }
        private void buttonSaveSelection_Click(object sender, EventArgs e) {
            // The save dialog starts from FileName, and the chosen path replaces FileName for the
            // next save.
            saveFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            saveFileDialogSelection.FileName = FileName;
            if (saveFileDialogSelection.ShowDialog() == DialogResult.OK) {
                FileName = saveFileDialogSelection.FileName;
                SaveSelection(FileName);
            }
        }
        private void SaveSelection(string filename) {
            // The four header lines are written in the order LoadSelection reads them. syncseconds
            // is written as SPINNER PARAMETER, so the total shift is applied again on load.
            using (StreamWriter sw = new StreamWriter(filename)) {
                sw.WriteLine("DEPTH FILE=" + depthfilestring);
                sw.WriteLine("DEPTH PARAMETER=" + textBoxROPA.Text);
                sw.WriteLine("SPINNER FILE=" + datafilenamestring);
                sw.WriteLine("SPINNER PARAMETER=" + syncseconds.ToString());
                // Record lines are written only when a data file name is set. Each line takes the
                // first letter of True or False, so a valid, hidden record 7 of source 1 becomes
                // "1,7,T,F".
                if (datafilenamestring.Length > 3) {
                    for (int i = 0; i < DataRecordArrayToolData.Count; i++) {
                        sw.WriteLine(DataRecordArrayToolData[i].sourceid + "," + DataRecordArrayToolData[i].recordnumber + "," +
                            DataRecordArrayToolData[i].valid.ToString().First() + "," + DataRecordArrayToolData[i].visible.ToString().First());
                    }
                }
            }
        }
        /// <summary>
        /// Raised by buttonSave_Click after the record range and data array are handed over; the
        /// sender is a new object, not this control.
        /// </summary>
        public event EventHandler PlotDataEventHandler;
        // save button click
        private void buttonSave_Click(object sender, EventArgs e) {
            try {
                // With no records, nothing happens. Otherwise both range boxes must parse, or the
                // message is shown; recordnumber1 is already set if only the second box fails.
                if (DataRecordArrayToolData.Count > 0) {
                    recordnumber1 = int.Parse(textBoxDataRecord1.Text);
                    recordnumber2 = int.Parse(textBoxDataRecord2.Text);
                    DataRecordArrayData = DataRecordArrayToolData;
                    if (PlotDataEventHandler != null) {
                        PlotDataEventHandler(new object(), new EventArgs());
                    }
                }
            } catch (Exception) {
                MessageBox.Show("Please make sure all Record Ranges are valid.");
            }
        }
    }
}
