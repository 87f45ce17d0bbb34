/*
 * Builds and shows merged tool data. MergeData pairs each tool-file record with the depth record
 * for its timestamp, or with placeholders when no depth data is loaded. DetectRuns then cuts the
 * merged records into runs and tags each record with the names of its runs. The merge button does
 * this on a worker thread under mergedDataLock while a modal progress dialog is shown, then
 * refreshes the graph, the run markers and the grid on the UI thread. Two virtual-mode grid
 * handlers read the depth and merged lists, and the rest handles plot toggles, start/end point
 * selection and writing a selection file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;




namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {
        #region Data Grids
        #region Depth File Data
        /// <summary>
        /// Virtual-mode handler for the depth grid: the grid asks for one cell at a time, and the
        /// value is read from DataRecordArrayDepth on demand.
        /// </summary>
        private void dataGridViewDataDepth_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord r = null;
            // The grid can ask for a row the list no longer has, for example while its row count
            // lags a reload. The cell is then left without a value.
            if (e.RowIndex >= DataRecordArrayDepth.Count) return;
            r = DataRecordArrayDepth[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 0:
                    // Column 0 is ticked when this record's number equals either depth index held
                    // for the job, so at most two rows show a tick.
                    if ((r.recordnumber == depth1idxjob) || (r.recordnumber == depth2idxjob))
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break;
                case 1: e.Value = r.recordnumber.ToString("D8"); break;//record number
                case 2: e.Value = r.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff"); break;//date
                case 3: e.Value = r.depth.ToString("F2"); break;//depth
                case 4: e.Value = r.valid; break;
                // The +1 offset lets a mode of -1 map to index 0 of DrillingMode.
                case 5: e.Value = DrillingMode[r.drillingmode + 1]; break;
                // Columns 6 and 7 show the first two values of the depth record. MergeData appends
                // these same two values to each merged record.
                case 6: e.Value = r.valuelist[0].ToString("F2"); break;
                case 7: e.Value = r.valuelist[1].ToString("F2"); break;

                default:
                    break;
            }
        }
        #endregion
        #region Run handling
        /// <summary>
        /// Draws run markers on the merged graph, as a start and an end annotation per run, placed
        /// at the bottom of the Y axis. All twenty annotations are hidden first, so markers of an
        /// earlier run list never linger.
        /// </summary>
        private void ChangeRunAnnotation(List<DataRunRecord> runlist)
        {
            xyPointAnnotationR1.Visible = false;
            xyPointAnnotationR2.Visible = false;
            xyPointAnnotationR3.Visible = false;
            xyPointAnnotationR4.Visible = false;
            xyPointAnnotationR5.Visible = false;
            xyPointAnnotationR6.Visible = false;
            xyPointAnnotationR7.Visible = false;
            xyPointAnnotationR8.Visible = false;
            xyPointAnnotationR9.Visible = false;
            xyPointAnnotationR10.Visible = false;
            xyPointAnnotationE1.Visible = false;
            xyPointAnnotationE2.Visible = false;
            xyPointAnnotationE3.Visible = false;
            xyPointAnnotationE4.Visible = false;
            xyPointAnnotationE5.Visible = false;
            xyPointAnnotationE6.Visible = false;
            xyPointAnnotationE7.Visible = false;
            xyPointAnnotationE8.Visible = false;
            xyPointAnnotationE9.Visible = false;
            xyPointAnnotationE10.Visible = false;
            // The slot is picked by list position, not by a count of visible runs. A hidden run
            // leaves its own pair hidden, and runs after the tenth get no markers.
            for (int i = 0; i < runlist.Count; i++)
            {
                if (runlist[i].visible)
                {
                    switch (i)
                    {
                        case 0:
                            xyPointAnnotationR1.Visible = true;
                            xyPointAnnotationR1.Caption = "--> " + runlist[i].name;
                            // DataConverter turns the DateTime into the double used on the graph's
                            // time axis, so the marker lines up with the plotted points. The
                            // caption goes on the start marker only.
                            xyPointAnnotationR1.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE1.Visible = true;
                            xyPointAnnotationE1.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 1:
                            xyPointAnnotationR2.Visible = true;
                            xyPointAnnotationR2.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR2.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE2.Visible = true;
                            xyPointAnnotationE2.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 2:
                            xyPointAnnotationR3.Visible = true;
                            xyPointAnnotationR3.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR3.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE3.Visible = true;
                            xyPointAnnotationE3.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 3:
                            xyPointAnnotationR4.Visible = true;
                            xyPointAnnotationR4.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR4.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE4.Visible = true;
                            xyPointAnnotationE4.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 4:
                            xyPointAnnotationR5.Visible = true;
                            xyPointAnnotationR5.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR5.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE5.Visible = true;
                            xyPointAnnotationE5.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 5:
                            xyPointAnnotationR6.Visible = true;
                            xyPointAnnotationR6.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR6.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE6.Visible = true;
                            xyPointAnnotationE6.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 6:
                            xyPointAnnotationR7.Visible = true;
                            xyPointAnnotationR7.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR7.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE7.Visible = true;
                            xyPointAnnotationE7.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 7:
                            xyPointAnnotationR8.Visible = true;
                            xyPointAnnotationR8.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR8.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE8.Visible = true;
                            xyPointAnnotationE8.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 8:
                            xyPointAnnotationR9.Visible = true;
                            xyPointAnnotationR9.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR9.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE9.Visible = true;
                            xyPointAnnotationE9.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 9:
                            xyPointAnnotationR10.Visible = true;
                            xyPointAnnotationR10.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR10.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime1, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE10.Visible = true;
                            xyPointAnnotationE10.SetPosition(
                                (double)DataConverter.Convert(runlist[i].datetime2, typeof(double)),
                                scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds datarunlist by walking the merged records in order. Invalid records and
        /// drilling mode 3 are skipped, and the first remaining record opens a run. When depth data
        /// exists, a record whose mode has a different parity (mode % 2) from the current run opens
        /// a new run. Otherwise it moves the last run's end forward.
        /// </summary>
        private void DetectRuns()
        {
            datarunlist = new List<DataRunRecord>();
            bool aftercalibration = false;
            // Without depth data MergeData gives every record mode 2, so all usable records form a
            // single run.
            if (DataRecordArrayDepth.Count > 0)
            {
                aftercalibration = true;
            }
            // -1 means no run is open yet, so the first usable record always starts one.
            int currentdrillingmode = -1;
            for (int i = 0; i < DataRecordArrayToolData.Count; i++)
            {
                DataRecord dr = DataRecordArrayToolData[i];
                if (dr.valid && dr.drillingmode != 3)
                {
                    if (currentdrillingmode == -1)
                    {
                        currentdrillingmode = dr.drillingmode;
                        // A new run starts and ends on the same record. Its end fields move
                        // forward as later records join it.
                        DataRunRecord runrec = new DataRunRecord();
                        runrec.recordnumber1 = dr.recordnumber;
                        runrec.depth1 = dr.depth;
                        runrec.datetime1 = dr.datetime;
                        runrec.recordnumber2 = dr.recordnumber;
                        runrec.depth2 = dr.depth;
                        runrec.datetime2 = dr.datetime;
                        runrec.valid = true;
                        datarunlist.Add(runrec);
                    }
                    else
                    {
                        if (aftercalibration)
                        {
                            // Only parity is compared, so mode 0 followed by mode 2 stays in one
                            // run, while mode 0 followed by mode 1 starts a new one.
                            if (currentdrillingmode % 2 != dr.drillingmode % 2)
                            {
                                currentrunid++;
                                currentdrillingmode = dr.drillingmode;
                                DataRunRecord runrec = new DataRunRecord();
                                runrec.recordnumber1 = dr.recordnumber;
                                runrec.depth1 = dr.depth;
                                runrec.datetime1 = dr.datetime;
                                runrec.recordnumber2 = dr.recordnumber;
                                runrec.depth2 = dr.depth;
                                runrec.datetime2 = dr.datetime;
                                runrec.valid = true;
                                datarunlist.Add(runrec);
                            }
                            else
                            {
                                datarunlist.Last().recordnumber2 = dr.recordnumber;
                                datarunlist.Last().depth2 = dr.depth;
                                datarunlist.Last().datetime2 = dr.datetime;
                            }
                        }
                        else
                        {
                            datarunlist.Last().recordnumber2 = dr.recordnumber;
                            datarunlist.Last().depth2 = dr.depth;
                            datarunlist.Last().datetime2 = dr.datetime;
                        }
                    }
                }
            }
            // Short runs are removed in passes. Each pass finds the first run whose depth span is
            // within rundepththreshold, folds it into its neighbours, drops the invalidated
            // entries, and starts again. It stops when a pass finds nothing or only one run is
            // left. A lone short run is kept.
            if (aftercalibration)
            {
                //scan incorrectly detected runs, if their depth start and end match, remove them
                bool foundoverlap = true;
                // The Count > 1 test is what keeps the i + 1 and i - 1 neighbour accesses below in
                // range.
                while (datarunlist.Count > 1 & foundoverlap)
                {
                    foundoverlap = false;
                    for (int i = 0; i < datarunlist.Count; i++)
                    {
                        if (Math.Abs(datarunlist[i].depth1 - datarunlist[i].depth2) <= rundepththreshold)
                        {
                            // A short first run gives its start to the next run, so that run now
                            // begins where the short one did.
                            if (i == 0)
                            {
                                datarunlist[i + 1].recordnumber1 = datarunlist[i].recordnumber1;
                                datarunlist[i + 1].depth1 = datarunlist[i].depth1;
                                datarunlist[i + 1].datetime1 = datarunlist[i].datetime1;
                                datarunlist[i].valid = false;
                            }
                            else if (i == datarunlist.Count - 1)
                            {
                                // A short last run gives its end to the previous run.
                                datarunlist[i - 1].recordnumber2 = datarunlist[i].recordnumber2;
                                datarunlist[i - 1].depth2 = datarunlist[i].depth2;
                                datarunlist[i - 1].datetime2 = datarunlist[i].datetime2;
                                datarunlist[i].valid = false;
                            }
                            else
                            {
                                // A short middle run joins three runs into one. Take spans
                                // 100→500, 500→500.05 and 500.05→900, with the middle one within
                                // the threshold. The first run takes the third's end and becomes
                                // 100→900, and the middle and third runs are both dropped.
                                datarunlist[i - 1].recordnumber2 = datarunlist[i + 1].recordnumber2;
                                datarunlist[i - 1].depth2 = datarunlist[i + 1].depth2;
                                datarunlist[i - 1].datetime2 = datarunlist[i + 1].datetime2;
                                datarunlist[i].valid = false;
                                datarunlist[i + 1].valid = false;
                            }
                            foundoverlap = true;
                            // The pass stops at the first merge, because the merge changes the
                            // list that the loop is walking.
                            break;
                        }
                    }
                    // Removal runs back to front, so indexes not yet visited stay valid.
                    for (int i = datarunlist.Count - 1; i >= 0; i--)
                    {
                        if (datarunlist[i].valid == false)
                        {
                            datarunlist.RemoveAt(i);
                        }
                    }
                }
            }
            // Names follow final list position (RUN1, RUN2, …) and are given after merging, so
            // there are no gaps. Every run starts visible.
            for (int i = datarunlist.Count - 1; i >= 0; i--)
            {
                datarunlist[i].name = "RUN" + (i + 1).ToString();
                datarunlist[i].visible = true;
            }
            ChangeRunInfoInDataArray();
        }
        /// <summary>
        /// Rewrites each merged record's runnames as a comma-terminated list of the visible runs
        /// whose record-number range holds it. For example, "RUN1," or "RUN1,RUN2," where ranges
        /// overlap. The merged grid strips the trailing comma when it shows this.
        /// </summary>
        private void ChangeRunInfoInDataArray()
        {
            for (int i = 0; i < DataRecordArrayToolData.Count; i++)
            {
                // Names are cleared first, so a hidden or removed run leaves no old tag behind.
                DataRecordArrayToolData[i].runnames = "";
            }
            for (int j = 0; j < datarunlist.Count; j++)
            {
                if (datarunlist[j].visible)
                {
                    for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                    {
                        if (DataRecordArrayToolData[i].recordnumber < datarunlist[j].recordnumber1) continue;
                        // The early break assumes records are in ascending record-number order.
                        // Both range ends are inclusive.
                        if (DataRecordArrayToolData[i].recordnumber > datarunlist[j].recordnumber2) break;
                        DataRecordArrayToolData[i].runnames += datarunlist[j].name + ",";
                    }
                }
            }
        }
        #endregion
        #region Merged Data
        /// <summary>
        /// Guards DataRecordArrayToolData and the run lists while MergeData rebuilds them on the
        /// worker thread. It also guards the merged grid's reads from the UI thread.
        /// </summary>
        private readonly object mergedDataLock = new object();
        /// <summary>
        /// Rebuilds DataRecordArrayToolData from DataRecordArrayToolDataFile, one new record per
        /// tool record, under mergedDataLock. Each record's valuelist is the tool values followed
        /// by two more values. These are the first two values of the matching depth record, or
        /// -999.25 twice when there is none. Ends by calling DetectRuns.
        /// </summary>
        private void MergeData()
        {
            lock (mergedDataLock)
            {
            // Holds the depth of the last kept record for the unchanged-depth test. It starts at
            // 0, so a first depth of exactly 0 also counts as unchanged.
            double[] depthvalue = new double[1];
            // The local holds the same list reference as DataRecordArrayDepth, not a copy.
            List<DataRecord> DataRecordArrayDepthForThisFunction = DataRecordArrayDepth;
            DataRecordArrayToolData.Clear();
            bool depthfilewasdefined = false;
            if (DataRecordArrayDepth.Count > 0)
            {
                depthfilewasdefined = true;
            }
            // Run state is reset here, because DetectRuns builds the run list from scratch.
            currentrunid = 0;
            runlistpoints = new List<DataRecord>();
            datarunlist = new List<DataRunRecord>();
            for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)//find the appropriate depth and tool rotation for the point
            {
                DataRecord newrecord = new DataRecord();
                newrecord.recordnumber = DataRecordArrayToolDataFile[i].recordnumber;
                newrecord.datetime = DataRecordArrayToolDataFile[i].datetime;
                newrecord.depth = 0;
                // Source id 6 marks merged records and is written out with each record by
                // SaveSelection.
                newrecord.sourceid = 6;
                newrecord.valuelist = new List<double>();
                if (depthfilewasdefined)
                {
                    // A negative index means the tool record's time falls outside the depth
                    // series, which is handled in the else branch below.
                    int depthindex = getDepthIndexByTime(DataRecordArrayToolDataFile[i].datetime, DataRecordArrayDepthForThisFunction);
                    if (depthindex >= 0)
                    {
                        newrecord.depth = DataRecordArrayDepthForThisFunction[depthindex].depth;
                        newrecord.visible = DataRecordArrayDepthForThisFunction[depthindex].visible;
                        newrecord.drillingmode = DataRecordArrayDepthForThisFunction[depthindex].drillingmode;
                        newrecord.rop = DataRecordArrayDepthForThisFunction[depthindex].rop;
                        newrecord.ropa = DataRecordArrayDepthForThisFunction[depthindex].ropa;
                        newrecord.valid = DataRecordArrayDepthForThisFunction[depthindex].valid;

                        newrecord.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                        // The two appended values follow the tool values, so the depth record's
                        // value 0 and value 1 land at tool-value count and count + 1.
                        for (int k = 0; k < 2; k++)
                        {
                            newrecord.valuelist.Add(DataRecordArrayDepthForThisFunction[depthindex].valuelist[k]);
                        }
                        // Mode 3 records are invalid and hidden, and DetectRuns skips them as
                        // well. They also do not update the stored depth.
                        if (newrecord.drillingmode == 3)
                        {
                            newrecord.valid = false;
                            newrecord.visible = false;
                        }
                        else
                        {
                            if (newrecord.drillingmode == 1)
                            {
                                // In mode 1, entries 4 and 5 of the combined list change sign.
                                newrecord.valuelist[4] = newrecord.valuelist[4] * -1;//reverse RPM at description mode
                                newrecord.valuelist[5] = newrecord.valuelist[5] * -1;//reverse WOB at drilling mode
                            }
                            // A record at the same depth as the last one that passed through here
                            // is hidden and marked invalid, so only records where depth changed
                            // stay valid.
                            if (newrecord.depth == depthvalue[0])//remove record if depth hasn't changed
                            {
                                newrecord.valid = false;
                                newrecord.visible = false;
                            }
                            // i % 1 is always 0, so this overwrites the single stored depth.
                            depthvalue[i % 1] = newrecord.depth;
                        }
                    }
                    else
                    {
                        //if point time is outside the depth information series, hide data
                        newrecord.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                        for (int k = 0; k < 2; k++)
                        {
                            // -999.25 is the empty marker. The merged grid shows a blank for it.
                            newrecord.valuelist.Add(-999.25);
                        }
                        newrecord.valid = false;
                        newrecord.visible = false;
                    }
                }
                else
                {
                    // With no depth data, every record is valid, visible and in mode 2 at depth 0.
                    // Entries 4 and 5 are zeroed.
                    newrecord.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                    for (int k = 0; k < 2; k++)
                    {
                        newrecord.valuelist.Add(-999.25);
                    }
                    newrecord.drillingmode = 2;
                    newrecord.valid = true;
                    newrecord.visible = true;
                    newrecord.valuelist[4] = 0;//speed
                    newrecord.valuelist[5] = 0;//weight
                }
                DataRecordArrayToolData.Add(newrecord);
            }
            DetectRuns();
            }
        }
        /// <summary>
        /// Runs MergeData on a worker thread while ShowDialog blocks the UI on the progress dialog.
        /// The worker posts the grid and graph refresh and the dialog close back to the UI thread
        /// with BeginInvoke. The close is what ends the modal wait.
        /// </summary>
        private void buttonMergeData_Click(object sender, EventArgs e)
        {
            ProgressDialog form = new ProgressDialog();
            form.Text = "Merging Data";
            Thread mergetask = new Thread(() => {
                // isProcessRunning is true for the whole worker body and cleared after the close
                // has been posted.
                isProcessRunning = true;
                form.UpdateLabel("Merging data...");
                form.UpdateProgress(30);
                form.UpdateLabel("Merging data...");
                MergeData();
                form.UpdateLabel("Merging data done");
                form.UpdateProgress(100);
                // The stored sync offset returns to 0 after each merge. SaveSelection writes it as
                // SPINNER PARAMETER.
                syncseconds = 0;
                if (dataGridViewDataDepth.InvokeRequired)
                {
                    dataGridViewDataDepth.BeginInvoke((Action)(() =>
                    {
                        // The refresh only happens when the merge produced records. Ticking the
                        // six checkboxes fires their handlers, which make plots 0–5 visible again
                        // before DisplayData redraws and tab 2 is selected.
                        if (DataRecordArrayToolData.Count > 0)
                        {
                            checkBox1.Checked = true;
                            checkBox2.Checked = true;
                            checkBox3.Checked = true;
                            checkBox4.Checked = true;
                            checkBox5.Checked = true;
                            checkBox6.Checked = true;
                            checkBoxAll.Checked = true;

                            DisplayData(5,true);
                            ChangeRunAnnotation(datarunlist);
                            tabControlData.SelectedIndex = 2;
                        }
                    })
                    );
                }
                // isSync is set on the worker thread once the merge has finished.
                isSync = true;
                if (form.InvokeRequired)
                {
                    form.BeginInvoke((Action)(() =>
                    {
                        form.Close();
                    })
                    );
                }
                isProcessRunning = false;
            });
            mergetask.Start();
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }
        /// <summary>
        /// Virtual-mode handler for the merged grid. Only the record fetch is under the lock, so a
        /// concurrent MergeData cannot clear the list between the bounds check and the read.
        /// </summary>
        private void dataGridViewMergedData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord r = null;
            lock (mergedDataLock)
            {
                if (e.RowIndex >= DataRecordArrayToolData.Count) return;
                r = DataRecordArrayToolData[e.RowIndex];
            }
            switch (e.ColumnIndex)
            {
                case 0:
                    // Unlike the depth grid, this compares the row index, not the record number,
                    // with the two depth indexes.
                    if ((e.RowIndex == depth1idxjob) || (e.RowIndex == depth2idxjob))
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break;
                case 1: e.Value = r.recordnumber.ToString("D8"); break;//record number
                case 2: e.Value = r.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff"); break;//date
                case 3: e.Value = r.depth.ToString("F2"); break;//depth
                case 4: e.Value = r.valid; break;
                case 5: e.Value = r.visible; break;//visibility
                case 6: e.Value = DrillingMode[r.drillingmode + 1]; break;
                case 7:
                    e.Value = "";
                    // Drops runnames' trailing comma. A string of length 1 or less shows blank.
                    if (r.runnames.Length > 1)
                    {
                        e.Value = r.runnames.Remove(r.runnames.Length - 1);
                    }
                    break;
                default:
                    // Columns from 8 on map to valuelist[column - 8]. -999.25 entries show blank,
                    // entry 2 is shown with no decimals and the others with two.
                    if (r.valuelist[e.ColumnIndex - 8] != -999.25)
                    {
                        if (e.ColumnIndex - 8 == 2)//temperature
                        {
                            e.Value = r.valuelist[e.ColumnIndex - 8].ToString("F0");
                        }
                        else
                        {
                            e.Value = r.valuelist[e.ColumnIndex - 8].ToString("F2");
                        }
                    }
                    else
                    {
                        e.Value = "";
                    }
                    break;
            }
        }
        #endregion
        #region Graph Controls
        /// <summary>
        /// checkBox1 to checkBox6 each copy their checked state to plot 0 to 5 of the merged graph.
        /// The merge refresh ticks all six to show every plot again.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                scatterGraphMergedData.Plots[0].Visible = true;
            }
            else
            {
                scatterGraphMergedData.Plots[0].Visible = false;
            }
        }
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                scatterGraphMergedData.Plots[1].Visible = true;
            }
            else
            {
                scatterGraphMergedData.Plots[1].Visible = false;
            }
        }
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                scatterGraphMergedData.Plots[2].Visible = true;
            }
            else
            {
                scatterGraphMergedData.Plots[2].Visible = false;
            }
        }
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                scatterGraphMergedData.Plots[3].Visible = true;
            }
            else
            {
                scatterGraphMergedData.Plots[3].Visible = false;
            }
        }
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                scatterGraphMergedData.Plots[4].Visible = true;
            }
            else
            {
                scatterGraphMergedData.Plots[4].Visible = false;
            }
        }
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox6.Checked)
            {
                scatterGraphMergedData.Plots[5].Visible = true;
            }
            else
            {
                scatterGraphMergedData.Plots[5].Visible = false;
            }
        }
        /// <summary>
        /// A double-click undoes any zoom or pan on the merged graph.
        /// </summary>
        private void scatterGraphMergedData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            scatterGraphMergedData.ResetZoomPan();
        }
        #endregion
        #region Selection
        /// <summary>
        /// Stores the point last picked on the merged graph (graphMergedX/Y/Idx) as the selection
        /// start. A negative X means nothing has been picked, and then the click does nothing.
        /// </summary>
        private void selectStartPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (graphMergedX >= 0)
            {
                xyPointAnnotationStart.Visible = true;
                selectionstarttime = graphMergedX;
                selectionstartdepth = graphMergedY;
                selectionstartindex = graphMergedIdx;
                DateTime d = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                xyPointAnnotationStart.Caption = "Start Point @ " + graphMergedY.ToString("F2") + CurrentPlotInfo.DepthUnit + "";
                xyPointAnnotationStart.SetPosition(
                   graphMergedX,
                   scatterGraphMergedData.YAxes[0].Range.Minimum + (scatterGraphMergedData.YAxes[0].Range.Interval * 0.05));
                // A 2×5000 shape draws as a thin vertical line spanning the plot.
                xyPointAnnotationStart.ShapeSize = new Size(2, 5000);//tall line
                textBoxDataRecord1.Text = selectionstartindex.ToString();
                // The grid scrolls to the start row only when the index is above 0 and below the
                // row count, so index 0 never scrolls.
                if (selectionstartindex < dataGridViewMergedData.RowCount & selectionstartindex > 0)
                {
                    dataGridViewMergedData.FirstDisplayedScrollingRowIndex = selectionstartindex;
                }

            }

        }

        /// <summary>
        /// Stores the picked point as the selection end and draws its marker. Unlike the start
        /// point, it does not scroll the grid.
        /// </summary>
        private void selectEndPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (graphMergedX >= 0)
            {
                DateTime d = (DateTime)DataConverter.Convert(selectionstarttime, typeof(DateTime));
                DateTime e1 = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));

                xyPointAnnotationEnd.Visible = true;
                selectionendtime = graphMergedX;
                selectionenddepth = graphMergedY;
                selectionendindex = graphMergedIdx;
                xyPointAnnotationEnd.Caption = "End Point @ " + graphMergedY.ToString("F2") + " " + CurrentPlotInfo.DepthUnit + "";
                xyPointAnnotationEnd.SetPosition(
                    graphMergedX,
                    scatterGraphMergedData.YAxes[0].Range.Minimum + (scatterGraphMergedData.YAxes[0].Range.Interval * 0.10));
                xyPointAnnotationEnd.ShapeSize = new Size(2, 5000);//tall line
                textBoxDataRecord2.Text = selectionendindex.ToString();

            }
        }

        private void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearSelection();
        }
        /// <summary>
        /// -1 in each selection field means unset, matching the &gt;= 0 test the point handlers
        /// apply to graph picks.
        /// </summary>
        private void ClearSelection()
        {
            selectionstarttime = -1;
            selectionendtime = -1;
            selectionstartindex = -1;
            selectionendindex = -1;
            selectionstartdepth = -1;
            selectionenddepth = -1;
            xyPointAnnotationStart.Visible = false;
            xyPointAnnotationEnd.Visible = false;
        }
        /// <summary>
        /// The chosen path is kept in FileName, so the next save dialog opens on it.
        /// </summary>
        private void buttonSaveSelection_Click(object sender, EventArgs e)
        {
            saveFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            saveFileDialogSelection.FileName = FileName;
            if (saveFileDialogSelection.ShowDialog() == DialogResult.OK)
            {
                FileName = saveFileDialogSelection.FileName;
                SaveSelection(FileName);
            }
        }
        /// <summary>
        /// Writes four KEY=VALUE header lines (depth file, depth parameter, spinner file, sync
        /// seconds). StreamWriter replaces any file already there.
        /// </summary>
        private void SaveSelection(string filename)
        {
            using (StreamWriter sw = new StreamWriter(filename))
            {
                sw.WriteLine("DEPTH FILE=" + depthfilestring);
                sw.WriteLine("DEPTH PARAMETER=" + textBoxROPA.Text);
                sw.WriteLine("SPINNER FILE=" + datafilenamestring);
                sw.WriteLine("SPINNER PARAMETER=" + syncseconds.ToString());
                // Record lines are written only when the data file name is longer than three
                // characters.
                if (datafilenamestring.Length > 3)
                {
                    for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                    {
                        // Each line is sourceid, record number, valid, visible. The two flags are
                        // the first letter of "True"/"False", so a line reads like "6,1234,T,F".
                        sw.WriteLine(DataRecordArrayToolData[i].sourceid + ","
                            + DataRecordArrayToolData[i].recordnumber + ","
                            + DataRecordArrayToolData[i].valid.ToString().First().ToString() + ","
                            + DataRecordArrayToolData[i].visible.ToString().First().ToString()
                            );
                    }
                }
            }
        }
        #endregion
        #endregion 
    }
}
