/*
 * Builds the merged tool-and-depth record table shown in the grid and graph, splits it into runs,
 * and lets the user inspect and adjust it. SyncData shifts tool timestamps and calls MergeData.
 * MergeData pairs each tool record with the depth record at or just before its time and then calls
 * DetectRuns. DetectRuns rebuilds datarunlist and ends with ChangeRunInfoInDataArray, which writes
 * run names back onto the records. The grid reads DataRecordArrayToolData by row index on demand,
 * and run edits made in the run dialog replace datarunlist and refresh the record run names and
 * graph markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TORMENEX
{
    public partial class UserControlLoadToolData : UserControl
    {
        /// <summary>
        /// Marks each run on the graph with a start annotation at datetime1, captioned with the run
        /// name, and an end annotation at datetime2, both at the bottom of the first Y axis. Every
        /// marker is hidden first, so runs that were removed or hidden leave nothing behind.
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

            // The list index picks the marker pair, so R3/E3 always shows the third run in the
            // list even when earlier runs are hidden. Only positions 0 to 9 have markers: a run at
            // position 10 or later falls to the default case and is not drawn.
            for (int i = 0; i < runlist.Count; i++)
            {
                if (runlist[i].visible)
                {
                    switch (i)
                    {
                        case 0:
                            xyPointAnnotationR1.Visible = true;
                            xyPointAnnotationR1.Caption = "--> " + runlist[i].name;
                            // The run start DateTime is converted to the graph's double x value
                            // with the Measurement Studio data converter, so the marker lines up
                            // with the time axis.
                            xyPointAnnotationR1.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE1.Visible = true;
                            xyPointAnnotationE1.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 1:
                            xyPointAnnotationR2.Visible = true;
                            xyPointAnnotationR2.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR2.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE2.Visible = true;
                            xyPointAnnotationE2.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 2:
                            xyPointAnnotationR3.Visible = true;
                            xyPointAnnotationR3.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR3.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE3.Visible = true;
                            xyPointAnnotationE3.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 3:
                            xyPointAnnotationR4.Visible = true;
                            xyPointAnnotationR4.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR4.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE4.Visible = true;
                            xyPointAnnotationE4.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 4:
                            xyPointAnnotationR5.Visible = true;
                            xyPointAnnotationR5.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR5.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE5.Visible = true;
                            xyPointAnnotationE5.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 5:
                            xyPointAnnotationR6.Visible = true;
                            xyPointAnnotationR6.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR6.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE6.Visible = true;
                            xyPointAnnotationE6.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 6:
                            xyPointAnnotationR7.Visible = true;
                            xyPointAnnotationR7.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR7.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE7.Visible = true;
                            xyPointAnnotationE7.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 7:
                            xyPointAnnotationR8.Visible = true;
                            xyPointAnnotationR8.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR8.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE8.Visible = true;
                            xyPointAnnotationE8.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 8:
                            xyPointAnnotationR9.Visible = true;
                            xyPointAnnotationR9.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR9.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE9.Visible = true;
                            xyPointAnnotationE9.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        case 9:
                            xyPointAnnotationR10.Visible = true;
                            xyPointAnnotationR10.Caption = "--> " + runlist[i].name;
                            xyPointAnnotationR10.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime1, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            xyPointAnnotationE10.Visible = true;
                            xyPointAnnotationE10.SetPosition((double)NationalInstruments.DataConverter.Convert(runlist[i].datetime2, typeof(double)), scatterGraphMergedData.YAxes[0].Range.Minimum);
                            break;
                        default: break;
                    }
                }
            }
        }
    
        /// <summary>
        /// Shifts every loaded tool record by ts seconds and rebuilds the merge. The shift is
        /// written into DataRecordArrayToolDataFile itself, so calls with 5 and then -2 leave the
        /// records 3 seconds later than loaded.
        /// </summary>
        private void SyncData(double ts)
        {
            if (DataRecordArrayToolDataFile.Count > 0)
            {
                for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)
                {
                    DataRecordArrayToolDataFile[i].datetime = DataRecordArrayToolDataFile[i].datetime.AddSeconds(ts);
                }
                MergeData();
            }
            // The sync markers are hidden and synctimedata and synctimedepth reset to -1 even when
            // no tool data is loaded and nothing was merged.
            xyPointAnnotationSyncData.Visible = false;
            xyPointAnnotationSyncDepth.Visible = false;
            synctimedata = -1;
            synctimedepth = -1;
        }
        /// <summary>
        /// Rebuilds DataRecordArrayToolData with one record per tool record, in tool file order,
        /// then runs DetectRuns. Each record takes the tool readings and, when depth data exists,
        /// the depth, mode, rate and flag fields of the depth record found by time.
        /// </summary>
        private void MergeData()
        {
            // Holds the depth of the last accepted record. It starts at 0, so a first matched
            // record at exactly depth 0 is marked invalid and hidden as a repeat.
            double[] prevdepth = new double[1];

            // This is the same list object as DataRecordArrayDepth, not a copy;
            // getDepthIndexByTime needs it sorted by ascending time.
            List<DataRecord> DataRecordArrayDepthValid = DataRecordArrayDepth;
            DataRecordArrayToolData.Clear();
            bool depthisvalid = false;
            if (DataRecordArrayDepth.Count > 0)
                depthisvalid = true;
            // Run state is reset before the loop. DetectRuns then adds one to currentrunid at each
            // parity split.
            currentrunid = 0;
            runlistpoints = new List<DataRecord>();
            datarunlist = new List<DataRunRecord>();
            for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)
            {
                DataRecord datarecord = new DataRecord();
                datarecord.recordnumber = DataRecordArrayToolDataFile[i].recordnumber;
                datarecord.datetime = DataRecordArrayToolDataFile[i].datetime;
                datarecord.depth = 0;
                // Only these two project types set sourceid; for any other type it keeps the
                // DataRecord default.
                if (CurrentProjectInfo.ProjectType=="VELLABEX71")
                    datarecord.sourceid = 7;
                else if (CurrentProjectInfo.ProjectType == "SPINNER")
                    datarecord.sourceid = 6;
                    
                datarecord.valuelist = new List<double>();
                if (depthisvalid)   //find index in depthvalid based on time
                {
                    // Gets the last depth record at or before the tool time, or -1 when the tool
                    // time is earlier than every depth record.
                    int depthidx = getDepthIndexByTime(DataRecordArrayToolDataFile[i].datetime, DataRecordArrayDepthValid);
                    if (depthidx >= 0)
                    {
                        datarecord.depth = DataRecordArrayDepthValid[depthidx].depth;
                        datarecord.visible = DataRecordArrayDepthValid[depthidx].visible;
                        datarecord.drillingmode = DataRecordArrayDepthValid[depthidx].drillingmode;
                        datarecord.rop = DataRecordArrayDepthValid[depthidx].rop;
                        datarecord.ropa = DataRecordArrayDepthValid[depthidx].ropa;
                        datarecord.valid = DataRecordArrayDepthValid[depthidx].valid;   //no need recalculate here

                        datarecord.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                        // With a depth match, only the first value of the depth record is appended
                        // after the tool readings.
                        datarecord.valuelist.Add(DataRecordArrayDepthValid[depthidx].valuelist[0]);

                        // Records in drilling mode 3 are excluded from both the run search and the
                        // plot, and they do not update prevdepth.
                        if (datarecord.drillingmode == 3)
                        {
                            datarecord.valid = false;
                            datarecord.visible = false;
                        }
                        else
                        {
                            // A record whose depth equals the previous accepted depth is hidden:
                            // for depths 100, 100, 101 the second record is invalid. Its depth is
                            // still stored as the new previous value.
                            if (datarecord.depth == prevdepth[0])
                            {
                                datarecord.valid = false;
                                datarecord.visible = false;
                            }
                            // i % 1 is always 0, so this always writes the array's single slot.
                            prevdepth[i % 1] = datarecord.depth;
                        }
                    }
                    else
                    {
                        // The tool time falls before the first depth record, so there is no depth.
                        // The two extra slots get -999.25, which the grid shows as an empty cell,
                        // and the record is excluded.
                        datarecord.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                        for (int j = 0; j < 2; j++)
                        {
                            datarecord.valuelist.Add(-999.25);
                        }
                        datarecord.valid = false;
                        datarecord.visible = false;
                    }

                   }
                else
                {
                    datarecord.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                    for (int j = 0; j < 2; j++)
                    {
                        datarecord.valuelist.Add(-999.25);
                    }
                    // Without depth data, every record is valid, visible and in mode 2. DetectRuns
                    // then places them all in a single run.
                    datarecord.drillingmode = 2;
                    datarecord.valid = true;
                    datarecord.visible = true;
                    // With no depth data at all, the two values just appended after the
                    // ReadingCount tool readings are overwritten with 0.
                    datarecord.valuelist[ReadingCount] = 0;
                    datarecord.valuelist[ReadingCount + 1] = 0;
                }
                // Records are appended in tool file order, so grid row i is tool record i.
                DataRecordArrayToolData.Add(datarecord);
            }
            DetectRuns();
        }

        /// <summary>
        /// Splits DataRecordArrayToolData into runs. For each run it records the first and last
        /// record number, depth and time in datarunlist, then names the runs and updates each
        /// record's run names.
        /// </summary>
        private void DetectRuns()
        {
            // A PPSGAUGE project gets one run from the first to the last record, and First() and
            // Last() throw if there are no records. datarunlist is not recreated in this branch,
            // so the run is added to the current list, which MergeData has just emptied.
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE")
            {
                DataRunRecord datarunrecord = new DataRunRecord();
                datarunrecord.recordnumber1 = DataRecordArrayToolData.First().recordnumber;
                datarunrecord.depth1 = DataRecordArrayToolData.First().depth;
                datarunrecord.datetime1 = DataRecordArrayToolData.First().datetime;
                datarunrecord.recordnumber2 = DataRecordArrayToolData.Last().recordnumber;
                datarunrecord.depth2 = DataRecordArrayToolData.Last().depth;
                datarunrecord.datetime2 = DataRecordArrayToolData.Last().datetime;
                datarunrecord.valid = true;
                datarunlist.Add(datarunrecord);
                for (int i = datarunlist.Count - 1; i >= 0; i--)
                {
                    datarunlist[i].name = "RUN" + (i + 1).ToString();
                    datarunlist[i].visible = true;
                }
                ChangeRunInfoInDataArray();
                return;
            }

            datarunlist = new List<DataRunRecord>();
            bool depthisvalid = false;
            if (DataRecordArrayDepth.Count > 0)
                depthisvalid = true;
            // -1 means no run is open yet; the first valid record outside mode 3 opens the first
            // run.
            int curmode = -1;
            for (int i = 0; i < DataRecordArrayToolData.Count; i++)
            {
                DataRecord datarecord = DataRecordArrayToolData[i];
                if (datarecord.valid && datarecord.drillingmode != 3)
                {
                    if (curmode == -1)    //haven't got curmode
                    {
                        curmode = datarecord.drillingmode;
                        DataRunRecord datarunrecord = new DataRunRecord();
                        datarunrecord.recordnumber1 = datarecord.recordnumber;
                        datarunrecord.depth1 = datarecord.depth;
                        datarunrecord.datetime1 = datarecord.datetime;
                        datarunrecord.recordnumber2 = datarecord.recordnumber;
                        datarunrecord.depth2 = datarecord.depth;
                        datarunrecord.datetime2 = datarecord.datetime;
                        datarunrecord.valid = true;
                        datarunlist.Add(datarunrecord);
                    }
                    else if (depthisvalid)
                    {
                        // Runs split when the parity of the drilling mode changes. For example,
                        // modes 2, 2, 1, 1 give parities 0, 0, 1, 1 and so two runs, while modes 0
                        // and 2 stay in one run. Invalid records in between do not break a run; it
                        // simply ends at the last accepted record.
                        if (curmode % 2 != datarecord.drillingmode % 2) //direction change, create new run
                        {
                            currentrunid++;
                            curmode = datarecord.drillingmode;
                            DataRunRecord datarunrecord = new DataRunRecord();
                            datarunrecord.recordnumber1 = datarecord.recordnumber;
                            datarunrecord.depth1 = datarecord.depth;
                            datarunrecord.datetime1 = datarecord.datetime;
                            datarunrecord.recordnumber2 = datarecord.recordnumber;
                            datarunrecord.depth2 = datarecord.depth;
                            datarunrecord.datetime2 = datarecord.datetime;
                            datarunrecord.valid = true;
                            datarunlist.Add(datarunrecord);
                        }
                        else
                        {
                            // Same parity: the current run is stretched to end at this record.
                            datarunlist.Last().recordnumber2 = datarecord.recordnumber;
                            datarunlist.Last().depth2 = datarecord.depth;
                            datarunlist.Last().datetime2 = datarecord.datetime;
                        }
                    }
                    else
                    {
                        // Without depth data, every accepted record extends the single run opened
                        // by the first one.
                        datarunlist.Last().recordnumber2 = datarecord.recordnumber;
                        datarunlist.Last().depth2 = datarecord.depth;
                        datarunlist.Last().datetime2 = datarecord.datetime;
                    }
                }
                
            }

            if (depthisvalid)   //depth information is available, check if RIH and POOH in same depth
            {
                // Repeats passes until one run remains or a pass finds no run whose start and end
                // depths are within rundepththreshold of each other. Each pass merges only the
                // first such run it meets and then deletes the runs it marked invalid, so indexes
                // stay stable while scanning.
                bool merget = true;
                while (datarunlist.Count > 1 & merget)
                {
                    merget = false;
                    for (int i = 0; i < datarunlist.Count(); i++)
                    {
                        if (Math.Abs(datarunlist[i].depth1 - datarunlist[i].depth2) <= rundepththreshold) //exclude borderline case: rih or pooh no length
                        {
                            if (i == 0)     //remove
                            {
                                // A short first run is folded into the next run, which takes over
                                // its start record, depth and time.
                                datarunlist[i + 1].recordnumber1 = datarunlist[i].recordnumber1;
                                datarunlist[i + 1].depth1 = datarunlist[i].depth1;
                                datarunlist[i + 1].datetime1 = datarunlist[i].datetime1;
                                datarunlist[i].valid = false;
                            }
                            else if (i == datarunlist.Count() - 1)
                            {
                                // A short last run gives its end record, depth and time to the
                                // previous run.
                                datarunlist[i - 1].recordnumber2 = datarunlist[i].recordnumber2;
                                datarunlist[i - 1].depth2 = datarunlist[i].depth2;
                                datarunlist[i - 1].datetime2 = datarunlist[i].datetime2;
                                datarunlist[i].valid = false;
                            }
                            else
                            {
                                // A short middle run is removed together with the run after it,
                                // and the run before takes the end of the run after. With
                                // threshold 5, runs 0→500, 500→502 and 502→1000 become one run
                                // 0→1000.
                                datarunlist[i - 1].recordnumber2 = datarunlist[i + 1].recordnumber2;
                                datarunlist[i - 1].depth2 = datarunlist[i + 1].depth2;
                                datarunlist[i - 1].datetime2 = datarunlist[i + 1].datetime2;
                                datarunlist[i].valid = false;
                                datarunlist[i + 1].valid = false;
                            }
                            merget = true;
                            break;
                        }
                    }
                    // Removal goes from the end so that RemoveAt does not shift indexes not yet
                    // checked.
                    for (int i = datarunlist.Count - 1; i >= 0; i--)
                    {
                        if (!datarunlist[i].valid)
                        {
                            datarunlist.RemoveAt(i);
                        }
                    }
                }
            }
            //finish one more round, change name from bottom to top, and default visible
            for (int i = datarunlist.Count - 1; i >= 0; i--)
            {
                // List order sets the name: index 0 becomes RUN1, index 1 becomes RUN2, and so on.
                // Every run starts visible.
                datarunlist[i].name = "RUN" + (i + 1).ToString();
                datarunlist[i].visible = true;
            }
            ChangeRunInfoInDataArray();
        }

        /// <summary>
        /// Rebuilds each record's runnames as a comma-terminated list of the visible runs whose
        /// record number range includes it. A record shared by two runs gets "RUN1,RUN2,".
        /// </summary>
        private void ChangeRunInfoInDataArray()
        {
            //setup runname for each data record
            for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                DataRecordArrayToolData[i].runnames = "";
            for (int i = 0; i < datarunlist.Count(); i++)
            {
                if (datarunlist[i].visible)
                {
                    for (int j = 0; j < DataRecordArrayToolData.Count; j++)
                    {
                        // The inner scan breaks at the first record numbered past the run's
                        // recordnumber2. It relies on record numbers ascending in list order;
                        // records numbered below recordnumber1 are skipped.
                        if (DataRecordArrayToolData[j].recordnumber >= datarunlist[i].recordnumber1)
                        {
                            if (DataRecordArrayToolData[j].recordnumber > datarunlist[i].recordnumber2)
                            {
                                break;
                            }
                            DataRecordArrayToolData[j].runnames += datarunlist[i].name + ",";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binary search over depth records sorted by ascending datetime for the last record at or
        /// before dt. Returns -1 when the list is empty or dt precedes the first record, and the
        /// last index when dt is past the end.
        /// </summary>
        private int getDepthIndexByTime(DateTime dt, List<DataRecord> DataRecordArrayDepthValid)
        {
            if (DataRecordArrayDepthValid.Count == 0)
                return -1;
            int l = 0;
            int r = DataRecordArrayDepthValid.Count - 1;
            if (DataRecordArrayDepthValid[l].datetime > dt)
                return -1;
            if (DataRecordArrayDepthValid[r].datetime < dt)
                return r;
            // The loop keeps list[l].datetime at or before dt and list[r].datetime at or after dt,
            // narrowing until l and r are adjacent. For times 10, 20, 30 and dt 25, Middle 1 sets
            // l to 1; the loop ends with r at 2, and since 30 is not 25 it returns 1. For dt 20, r
            // moves to 1 and 1 is returned by exact match.
            while (r - l > 1)
            {
                int Middle = (r - l) / 2 + l;
                if (DataRecordArrayDepthValid[Middle].datetime < dt)
                    l = Middle;
                else
                    r = Middle ;
            }
            if (DataRecordArrayDepthValid[r].datetime == dt)
                return r;
            else
                return l;
        }

         /// <summary>
         /// Handles clicks in three grid columns; header clicks with row index -1 are ignored.
         /// Column 0 keeps at most two selected rows in depth1idxjob and depth2idxjob, smaller
         /// index first, and shows their record numbers in the text boxes. Columns 4 and 5 toggle a
         /// record's valid or visible flag.
         /// </summary>
         private void dataGridViewMergedData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                // The cell holds the value supplied by CellValueNeeded. False means the row is not
                // yet selected and the click selects it; true means the click deselects it.
                if (Convert.ToBoolean(dataGridViewMergedData.Rows[e.RowIndex].Cells[0].Value) == false)
                {
                    if (depth1idxjob == -1 && depth2idxjob == -1)
                    {
                        depth1idxjob = e.RowIndex;
                    }
                    else if (depth1idxjob == -1)
                    {
                        // Order is kept. With row 8 in depth2idxjob, clicking row 3 puts 3 in
                        // depth1idxjob, while clicking row 12 moves 8 into depth1idxjob and 12
                        // into depth2idxjob.
                        if (e.RowIndex < depth2idxjob)
                        {
                            depth1idxjob = e.RowIndex;
                        }
                        else if (e.RowIndex > depth2idxjob)
                        {
                            depth1idxjob = depth2idxjob;
                            depth2idxjob = e.RowIndex;
                        }
                    }
                    else if (depth2idxjob == -1)
                    {
                        if (e.RowIndex > depth1idxjob)
                        {
                            depth2idxjob = e.RowIndex;
                        }
                        else if (e.RowIndex < depth1idxjob)
                        {
                            depth2idxjob = depth1idxjob;
                            depth1idxjob = e.RowIndex;
                        }
                    }
                    else
                    {
                        // Both slots are taken, so the third selection is refused and the cell is
                        // set back to unchecked.
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        ((DataGridViewCheckBoxCell)this.dataGridViewMergedData.Rows[e.RowIndex].Cells[0]).Value = false;
                    }
                    
                }
                else
                {
                    if (e.RowIndex == depth1idxjob)
                    {
                        depth1idxjob = -1;
                    }
                    if (e.RowIndex == depth2idxjob)
                    {
                        depth2idxjob = -1;
                    }
                }

                // With one selected row, both boxes show its record number; with none, both show
                // eight zeros, matching column 1's eight-digit format.
                if (depth1idxjob == -1 && depth2idxjob == -1)
                {
                    textBoxDataRecord1.Text = "00000000";
                    textBoxDataRecord2.Text = "00000000";
                }
                else if (depth1idxjob == -1)
                {
                    textBoxDataRecord1.Text = dataGridViewMergedData.Rows[depth2idxjob].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewMergedData.Rows[depth2idxjob].Cells[1].Value.ToString();
                }
                else if (depth2idxjob == -1)
                {
                    textBoxDataRecord1.Text = dataGridViewMergedData.Rows[depth1idxjob].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewMergedData.Rows[depth1idxjob].Cells[1].Value.ToString();
                }
                else
                {
                    textBoxDataRecord1.Text = dataGridViewMergedData.Rows[depth1idxjob].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewMergedData.Rows[depth2idxjob].Cells[1].Value.ToString();
                }
            }
            else if (e.ColumnIndex == 4)
            {                
                if (!depthsetvisible)
                {
                    // The record is taken at the row's own index when its record number matches
                    // column 1; otherwise a linear search by record number finds it. int.Parse
                    // reads the zero-padded "D8" text back as the number. The new flag is the
                    // inverse of the cell's value, so each click toggles it, and runs are not
                    // re-detected here.
                    if (DataRecordArrayToolData[e.RowIndex].recordnumber == int.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        DataRecordArrayToolData[e.RowIndex].valid = !(bool)dataGridViewMergedData.Rows[e.RowIndex].Cells[4].Value;
                    }
                    else
                    {
                        for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                        {
                            if (DataRecordArrayToolData[i].recordnumber == int.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                DataRecordArrayToolData[i].valid = !(bool)dataGridViewMergedData.Rows[e.RowIndex].Cells[4].Value;
                                break;
                            }
                        }
                    }
                }
            }
            else if (e.ColumnIndex == 5)
            {
                if (!depthsetvisible)
                {
                    // Same lookup as column 4, but this toggles visible instead of valid.
                    if (DataRecordArrayToolData[e.RowIndex].recordnumber == int.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        DataRecordArrayToolData[e.RowIndex].visible = !(bool)dataGridViewMergedData.Rows[e.RowIndex].Cells[5].Value;
                    }
                    else
                    {
                        for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                        {
                            if (DataRecordArrayToolData[i].recordnumber == int.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                DataRecordArrayToolData[i].visible = !(bool)dataGridViewMergedData.Rows[e.RowIndex].Cells[5].Value;
                                break;
                            }
                        }
                    }
                }
            }
        }       

        /// <summary>
        /// Supplies grid cell values on demand from DataRecordArrayToolData by row index. Rows past
        /// the end of the list get no value.
        /// </summary>
        private void dataGridViewMergedData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord record = null;
            if (e.RowIndex >= DataRecordArrayToolData.Count)
                return;
            record = DataRecordArrayToolData[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 0:
                    // This compares the row index with the selected row indexes, so a box shows
                    // as checked only on a selected row.
                    if (e.RowIndex == depth1idxjob || e.RowIndex == depth2idxjob)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break; 
                case 1:
                    e.Value = record.recordnumber.ToString("D8");
                    break;                
                case 2:
                    e.Value = record.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    break;
                case 3:
                    e.Value = record.depth.ToString("F2");
                    break;
                case 4:
                    e.Value = record.valid;                     
                    break;
                case 5:
                    e.Value = record.visible; 
                    break;
                case 6:
                    // drillingmode is offset by one, so mode -1 maps to DrillingMode[0].
                    e.Value = DrillingMode[record.drillingmode+1];
                    break;
                case 7:
                    e.Value = "";
                    // Drops the trailing comma added by ChangeRunInfoInDataArray, so "RUN1,RUN2,"
                    // shows as "RUN1,RUN2".
                    if (record.runnames.Length > 1)
                        e.Value = record.runnames.Remove(record.runnames.Length - 1);
                    break;
                default:
                    // Columns from 8 on show valuelist entries starting at index 0, and -999.25
                    // shows as an empty cell. Entry 2 is formatted with no decimals; all others
                    // get two.
                    if (record.valuelist[e.ColumnIndex - 8] != -999.25)
                    {
                        if (e.ColumnIndex - 8 == 2)
                            e.Value = record.valuelist[e.ColumnIndex - 8].ToString("F0");
                        else
                            e.Value = record.valuelist[e.ColumnIndex - 8].ToString("F2");
                    }
                    else
                    {
                        e.Value = "";
                    }
                    break;
            }
        }       
        /// <summary>
        /// Opens the run editor on the current runs. On OK, datarunlist is refilled in place with
        /// the editor's runs in their order, keeping the same list object, and the records' run
        /// names and the graph markers are redrawn. On cancel nothing changes.
        /// </summary>
        private void buttonEditRun_Click(object sender, EventArgs e)
        {
            formEditRuns.Setup(datarunlist);
            formEditRuns.StartPosition = FormStartPosition.CenterParent;
            if (formEditRuns.ShowDialog() == DialogResult.OK)
            {
                datarunlist.Clear();
                foreach (DataRunRecord dataRunRecord in formEditRuns.runlist)
                {
                    datarunlist.Add(dataRunRecord);
                }
                ChangeRunInfoInDataArray();
                ChangeRunAnnotation(datarunlist);
            }
        }
        private void buttonVisibleData_Click(object sender, EventArgs e)
        {

        }

        private void buttonHiddenData_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shows or hides every reading plot and its Y axis, plots 10 and 11, and Y axis 11, and
        /// sets the matching check boxes to the same state. PPSGAUGE projects are left unchanged.
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE")
                return;
            if (checkBoxAll.Checked)
            {
                for (int i=0;i < ReadingCount; i++)
                {
                    scatterGraphMergedData.Plots[i].Visible = true;
                    scatterGraphMergedData.YAxes[i].Visible = true;
                    // Each reading's check box is found by name anywhere under this control:
                    // reading index 0 looks for "checkBoxReading1", and a missing box is skipped.
                    // Setting Checked raises that box's CheckedChanged event when the value
                    // changes.
                    Control c1 = (Control)this.Controls.Find("checkBoxReading" + (i + 1).ToString(), true).FirstOrDefault();
                    if (c1 != null)
                    {
                        ((CheckBox)c1).Checked = true;
                    }                    
                }
                scatterGraphMergedData.Plots[10].Visible = true;
                scatterGraphMergedData.Plots[11].Visible = true;
                scatterGraphMergedData.YAxes[11].Visible = true;
                // The depth and PVEL boxes are set along with plots 10 and 11 so the check boxes
                // match the plots shown.
                checkBoxDepth.Checked = true;
                checkBoxPVEL.Checked = true;
            }
            else
            {
                for (int i = 0; i < ReadingCount; i++)
                {
                    scatterGraphMergedData.Plots[i].Visible = false;
                    scatterGraphMergedData.YAxes[i].Visible = false;
                    Control c1 = (Control)this.Controls.Find("checkBoxReading" + (i + 1).ToString(), true).FirstOrDefault();
                    if (c1 != null)
                    {
                        ((CheckBox)c1).Checked = false;
                    }                    
                }
                scatterGraphMergedData.Plots[10].Visible = false;
                scatterGraphMergedData.Plots[11].Visible = false;
                scatterGraphMergedData.YAxes[11].Visible = false;
                checkBoxDepth.Checked = false;
                checkBoxPVEL.Checked = false;
            }
        }        
    }
}
