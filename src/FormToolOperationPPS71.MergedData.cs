/*
 * Shows tool records that have been merged with a depth log in a virtual-mode grid and a
 * multi-plot scatter graph, and lets the user edit and re-align them. The grid pulls each cell
 * from DataRecordArrayToolData on demand, and clicks write the valid and visible flags back into
 * that list or track up to two chosen rows in depth1idxjob and depth2idxjob. Moving the mouse over
 * the graph snaps a cursor to the nearest sample and stores its time in graphmainX. Two menu items
 * copy graphmainX into the sync marks synctimedepth and synctimedata, and buttonSync_Click then
 * shifts every tool timestamp by their difference and rebuilds the merged list. The selection can
 * be saved as a text file of per-record flags.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments;
namespace TORMENEX
{
    public partial class FormToolOperationVELLABEX71 : Form
    {
        #region All Event Handles
        #region Data Display and Operation Related Handles

        /// <summary>
        /// Supplies each cell value on demand from DataRecordArrayToolData. Rows past the end of
        /// the list get no value. Value columns read fixed positions in dtrec.valuelist, so the
        /// layout built in buttonSync_Click decides which block each column shows. A stored -999.25
        /// is treated as "no value" and shown as an empty cell.
        /// </summary>
        private void dataGridViewMergedData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord dtrec = null;
            if (e.RowIndex >= DataRecordArrayToolData.Count)
            {
                return;
            }
            dtrec = DataRecordArrayToolData[e.RowIndex];

            switch (e.ColumnIndex)
            {
                // Column 0 is derived rather than stored: it is checked only for the rows whose
                // indexes sit in depth1idxjob or depth2idxjob.
                case 0://depth c1
                    if (e.RowIndex == depth1idxjob || e.RowIndex == depth2idxjob)
                        e.Value = true;
                    else
                        e.Value = false;
                    break;
                case 1://record c2
                    e.Value = dtrec.recordnumber.ToString("D8");
                    break;
                case 2://datetime c3
                    e.Value = dtrec.datetime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case 3://depth c4
                    e.Value = dtrec.depth.ToString("F2");
                    break;
                case 4://valid c5
                    e.Value = dtrec.valid;
                    break;
                case 5://visible c6
                    e.Value = dtrec.visible;
                    break;
                case 6://drillingmode c7
                    // The lookup is offset by one, so drillingmode -1 reads entry 0 of
                    // DrillingMode, and drillingmode 0 reads entry 1.
                    e.Value = DrillingMode[dtrec.drillingmode + 1];
                    break;
                case 7://source c8
                case 8://pressure c9
                case 9://temperature c10
                case 10://CCL c11
                case 11://Spinner c12
                case 12://Gamma c13
                    // Columns 7 to 12 map to valuelist indexes 0 to 5. Column 9 is formatted
                    // without decimals, and the others use two.
                    if (dtrec.valuelist[e.ColumnIndex - 7] != -999.25)
                        if (e.ColumnIndex == 9)
                            e.Value = dtrec.valuelist[e.ColumnIndex - 7].ToString("F0");
                        else
                            e.Value = dtrec.valuelist[e.ColumnIndex - 7].ToString("F2");
                    else
                        e.Value = "";
                    break;
                case 13://Speed c14
                    // Speed reads valuelist[6]. When the tool block comes first, this is the first
                    // value copied from the depth record.
                    if (dtrec.valuelist[6] != -999.25)
                        e.Value = dtrec.valuelist[6].ToString("F2");
                    else
                        e.Value = "";
                    break;
                case 14://CLCLength c15
                    // CLCLength reads valuelist[12]. With six tool values in front, this is the
                    // seventh and last value copied from the depth record.
                    if (dtrec.valuelist[12] != -999.25)
                        e.Value = dtrec.valuelist[12].ToString("F2");
                    else
                        e.Value = "";
                    break;
                case 15://Actpressure c16
                case 16://Acttemperature c17
                case 17://CCLActout c18
                case 18://CCLActin c19
                case 19://Spinnerspeed c20
                case 20://Gammaray c21
                    // Columns 15 to 20 map to valuelist indexes 13 to 18. With six tool values and
                    // drilling mode 1, that is exactly where buttonSync_Click places the tool
                    // block.
                    if (dtrec.valuelist[e.ColumnIndex - 2] != -999.25)
                        if (e.ColumnIndex == 9)
                            e.Value = dtrec.valuelist[e.ColumnIndex - 2].ToString("F0");
                        else
                            e.Value = dtrec.valuelist[e.ColumnIndex - 2].ToString("F2");
                    else
                        e.Value = "";
                    break;
                case 21://rop c22
                    // With six tool values and drilling mode 1, valuelist[19] is the first depth
                    // value placed after the tool block.
                    if (dtrec.valuelist[19] != -999.25)
                        e.Value = dtrec.valuelist[19].ToString("F2");
                    else
                        e.Value = "";
                    break;
                case 22://ropa c23
                    // valuelist[25] is the last slot in a 26-entry list. In drilling mode 1,
                    // buttonSync_Click negates this value before it is shown here.
                    if (dtrec.valuelist[25] != -999.25)
                        e.Value = dtrec.valuelist[25].ToString("F2");
                    else
                        e.Value = "";
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Handles clicks on the three checkbox columns. Column 0 picks up to two record rows.
        /// Columns 4 and 5 toggle the valid and visible flags of the matching DataRecord. Rows with
        /// a negative index are ignored, so header clicks are skipped.
        /// </summary>
        private void dataGridViewMergedData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == 0)//depth set
            {
                // The cell value is read as the state before this click, so false means the user
                // is checking the box. For column 0 that means the row is not yet depth1idxjob or
                // depth2idxjob.
                if (!(bool)dataGridViewMergedData.Rows[e.RowIndex].Cells[0].Value)//when check true
                {
                    // The two slots hold row indexes in the order depth1idxjob < depth2idxjob
                    // whenever both are set, and -1 means a slot is empty. For example, with
                    // depth1=-1 and depth2=10, a click on row 4 gives (4,10), while a click on row
                    // 15 gives (10,15).
                    if (depth1idxjob == -1 && depth2idxjob == -1)//initial stage
                    {
                        depth1idxjob = e.RowIndex;
                    }
                    else if (depth1idxjob == -1)
                    {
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
                        // Both slots are already taken, so the click is refused and the cell is
                        // forced back to unchecked.
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        ((DataGridViewCheckBoxCell)dataGridViewMergedData.Rows[e.RowIndex].Cells[0]).Value = false;
                    }
                }
                else//when check false
                {
                    // Unchecking clears whichever slot held this row, and the other slot keeps its
                    // value.
                    if (e.RowIndex == depth1idxjob)
                    {
                        depth1idxjob = -1;
                    }
                    if (e.RowIndex == depth2idxjob)
                    {
                        depth2idxjob = -1;
                    }
                }
                #region output the selection to UI
                // When only one row is selected, both text boxes show its record number. With none
                // selected, both show eight zeros, which matches the D8 format of column 1.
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
                #endregion
            }
            else if (e.ColumnIndex == 4)//valid 
            {
                // Edits take effect only while depthsetvisible is false. The new flag is the
                // opposite of the pre-click cell value.
                if (depthsetvisible == false)
                {
                    // Checks whether the list entry at the same index has the record number shown
                    // in column 1. Only if it does not is the list searched for that record
                    // number, and the first match is changed.
                    if (DataRecordArrayToolData[e.RowIndex].recordnumber == Int32.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        DataRecordArrayToolData[e.RowIndex].valid = !(bool)dataGridViewMergedData.Rows[e.RowIndex].Cells[4].Value;
                    }
                    else //in case the datarecord is filtered
                    {
                        for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                        {
                            if (DataRecordArrayToolData[i].recordnumber == Int32.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                DataRecordArrayToolData[i].valid = !(bool)dataGridViewMergedData.Rows[e.RowIndex].Cells[4].Value;
                                break;
                            }
                        }
                    }
                }
            }
            else if (e.ColumnIndex == 5)//visible 
            {
                if (depthsetvisible == false)
                {
                    // Same lookup as for the valid column, this time applied to the visible flag
                    // in column 5.
                    if (DataRecordArrayToolData[e.RowIndex].recordnumber == Int32.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        DataRecordArrayToolData[e.RowIndex].visible = !(bool)dataGridViewMergedData.Rows[e.RowIndex].Cells[5].Value;
                    }
                    else //in case the datarecord is filtered
                    {
                        for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                        {
                            if (DataRecordArrayToolData[i].recordnumber == Int32.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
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
        /// Commits a checkbox edit in columns 0, 4 or 5 as soon as the cell becomes dirty, so the
        /// change takes hold at once instead of waiting for the cell to lose focus.
        /// </summary>
        private void dataGridViewMergedData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewMergedData.CurrentCellAddress.X == 0 || dataGridViewMergedData.CurrentCellAddress.X == 4 || dataGridViewMergedData.CurrentCellAddress.X == 5)
            {
                if (dataGridViewMergedData.IsCurrentCellDirty)
                {
                    dataGridViewMergedData.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }
        private void scatterGraphMergedData_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Double-clicking undoes any zoom or pan on the merged-data graph.
            scatterGraphMergedData.ResetZoomPan();
        }

        /// <summary>
        /// Maps the mouse position to a graph time, snaps it to the nearest sample, and then fills
        /// the readout labels with each plot's y-value at that sample index. Any exception is
        /// reported in a message box, not thrown.
        /// </summary>
        private void scatterGraphMergedData_PlotAreaMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (scatterGraphMergedData.Plots.Count == 0) return;
            if (scatterGraphMergedData.HitTest(e.X, e.Y) != XYGraphHitTestInfo.None)
            {
                try
                {
                    // Plot 5 is used as the x reference, so all plots are read as sharing the same
                    // x samples and index.
                    ScatterPlot scatterPlot = scatterGraphMergedData.Plots[5];
                    double x;
                    double y;
                    scatterPlot.InverseMapDataPoint(scatterPlot.GetBounds(), new PointF(e.X, e.Y), out x, out y);
                    graphmainX = x;
                    graphmainY = y;
                    // The x axis holds times as doubles, which the National Instruments
                    // DataConverter turns into a DateTime.
                    DateTime graphTime = (DateTime)NationalInstruments.DataConverter.Convert(graphmainX, typeof(System.DateTime));
                    double[] dataX = scatterPlot.GetXData();
                    if (dataX.Length == 0)
                        return;

                    int begin = 0;
                    int end = dataX.Length - 1;
                    if (end < begin)
                        return;
                    // Binary search for the sample pair that brackets x. If x is past the last
                    // sample, the cursor snaps to the last sample, and if x is before the first
                    // sample, the loop ends at index 0.
                    int middle = (end - begin) / 2;

                    if (x > dataX[end])
                    {
                        middle = end;
                    }
                    else
                    {
                        // The loop exits when the interval is found or middle reaches 0. A
                        // single-sample array never enters it, because middle starts at 0.
                        while (middle > 0)
                        {
                            if (x >= dataX[middle] && x <= dataX[middle + 1])
                            {
                                break;
                            }
                            else if (x >= dataX[middle])
                            {
                                begin = middle;
                                middle = begin + (end - begin) / 2;
                            }
                            else
                            {
                                end = middle;
                                middle = begin + (end - begin) / 2;
                            }
                        }
                        // Snaps to the closer of the two bracketing samples. For example, with
                        // samples [10,20,30,40,50] and x=33, the search stops at middle 2, and
                        // 33-30=3 is not more than 40-33=7, so it stays at 30. For x=37, 7 > 3, so
                        // it moves to 40.
                        if (dataX.Length > 1 && (x - dataX[middle]) > (dataX[middle + 1] - x))
                            middle++;
                    }

                    graphmainX = dataX[middle];
                    DateTime realTime = (DateTime)NationalInstruments.DataConverter.Convert(graphmainX, typeof(System.DateTime));
                    labelTime.Text = realTime.ToString("yyyy-MM-dd HH:mm:ss");
                    xyCursorMain.XPosition = graphmainX;

                    // Plot order is fixed: 0 to 4 are pressure, temperature, CCL, spinner and
                    // gamma with units from unitsfromfile, 5 is depth, 6 is ROP, and 7 carries a
                    // record index as its y-value.
                    double y1data = 0;
                    for (int i = 0; i < scatterGraphMergedData.Plots.Count; i++)
                    {
                        y1data = scatterGraphMergedData.Plots[i].GetYData()[middle];
                        switch (i)
                        {
                            case 0:
                                labelPressure.Text = y1data.ToString("f2") + " " + unitsfromfile[0];
                                break;
                            case 1:
                                labelTemperature.Text = y1data.ToString("f2") + " " + unitsfromfile[1];
                                break;
                            case 2:
                                labelCCL.Text = y1data.ToString("f0") + " " + unitsfromfile[2];
                                break;
                            case 3:
                                labelSpinner.Text = y1data.ToString("f2") + " " + unitsfromfile[3];
                                break;
                            case 4:
                                labelGammaRay.Text = y1data.ToString("f2") + " " + unitsfromfile[4];
                                break;
                            case 5:
                                // The snapped depth value replaces the raw mouse y stored earlier
                                // in graphmainY.
                                graphmainY = y1data;
                                labelDepth.Text = y1data.ToString("f2") + " " + CurrentPlotInfo.DepthUnit;
                                break;
                            case 6:
                                labelROP.Text = y1data.ToString("f2") + " " + CurrentPlotInfo.DepthUnit + "/hr";
                                break;
                            case 7:
                                // Plot 7 is not shown as a label. Its y-value is truncated to an
                                // int and kept in graphmainIdx.
                                graphmainIdx = (int)y1data;
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception happened :" + ex.Message);
                }

            }
        }
        #endregion

        #region Select Menu for sync
        /// <summary>
        /// Marks the current cursor time as the depth-side sync point. A negative graphmainX means
        /// no cursor position has been taken yet, so nothing happens.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (graphmainX < 0) return;
            xyPointAnnotationSyncDepth.Visible = true;
            synctimedepth = graphmainX;
            DateTime dttime;
            dttime = (DateTime)NationalInstruments.DataConverter.Convert(graphmainX, typeof(System.DateTime));
            xyPointAnnotationSyncDepth.Caption = "Sync. Depth Point @" + dttime.ToString("HH:mm:ss");
            // The marker is placed 10% of the y-axis span above its minimum. The data marker uses
            // 5%, so the two markers stand at different heights.
            xyPointAnnotationSyncDepth.SetPosition(graphmainX, scatterGraphMergedData.YAxes[0].Range.Minimum + scatterGraphMergedData.YAxes[0].Range.Interval * 0.1);

            // A 2-wide, 5000-high shape draws the marker as a tall thin vertical line.
            xyPointAnnotationSyncDepth.ShapeSize = new Size(2, 5000);
        }

        /// <summary>
        /// Marks the current cursor time as the data-side sync point, with the same guard and
        /// display as the depth point.
        /// </summary>
        private void selectSyncDataPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (graphmainX < 0) return;
            xyPointAnnotationSyncData.Visible = true;
            synctimedata = graphmainX;
            DateTime dttime;
            dttime = (DateTime)NationalInstruments.DataConverter.Convert(graphmainX, typeof(System.DateTime));
            xyPointAnnotationSyncData.Caption = "Sync. Data Point @" + dttime.ToString("HH:mm:ss");
            xyPointAnnotationSyncData.SetPosition(graphmainX, scatterGraphMergedData.YAxes[0].Range.Minimum + scatterGraphMergedData.YAxes[0].Range.Interval * 0.05);

            xyPointAnnotationSyncData.ShapeSize = new Size(2, 5000);

        }

        /// <summary>
        /// Hides both markers and sets both sync times back to -1. buttonSync_Click treats -1 as
        /// "not yet chosen".
        /// </summary>
        private void clearSyncPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xyPointAnnotationSyncData.Visible = false;
            xyPointAnnotationSyncDepth.Visible = false;
            synctimedata = -1;
            synctimedepth = -1;
        }
        #endregion

        /// <summary>
        /// Needs both sync points to be set first. It moves every tool-file timestamp by the time
        /// from the data point to the depth point. It then rebuilds DataRecordArrayToolData by
        /// pairing each tool record with the depth record that getDepthIndexByTime returns. Finally
        /// it redraws and clears the sync marks, so each further shift needs two new picks.
        /// </summary>
        private void buttonSync_Click(object sender, EventArgs e)
        {
            //recordnumberset is the record number of tooldata.file
            //depth index set is the same with the time step with the original depth file
            //we need to renew the recordnumberset

            if (synctimedata == -1 || synctimedepth == -1)
            {
                MessageBox.Show("Please select Synchronizing Points first");
                return;
            }
            // syncsec is the depth time minus the data time. For example, a depth point at
            // 10:00:30 and a data point at 10:00:00 give +30, which moves every tool timestamp 30
            // s later.
            double syncsec = ((DateTime)NationalInstruments.DataConverter.Convert(synctimedepth, typeof(System.DateTime)) - ((DateTime)NationalInstruments.DataConverter.Convert(synctimedata, typeof(System.DateTime)))).TotalSeconds;
            // Shifts are added up in syncseconds, which SaveSelection writes out as the PPS71
            // parameter.
            syncseconds += syncsec;
            if (DataRecordArrayToolDataFile.Count > 0)
            {
                for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)
                {
                    // DataRecordArrayToolDataFile itself is changed, so repeated syncs stack on
                    // the already shifted times.
                    DataRecordArrayToolDataFile[i].datetime = DataRecordArrayToolDataFile[i].datetime.AddSeconds(syncsec);
                }
                double[] lastdepth = new double[1];
                lastdepth[0] = 0;
                // This is a second reference to the same depth list, not a copy.
                List<DataRecord> DataRecordArrayDepthtemp = DataRecordArrayDepth;

                DataRecordArrayToolData.Clear();
                //merge DataRecordArrayToolDataFile and depthfile
                for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)
                {
                    DataRecord dtrec = new DataRecord();
                    dtrec.recordnumber = DataRecordArrayToolDataFile[i].recordnumber;
                    dtrec.datetime = DataRecordArrayToolDataFile[i].datetime;
                    dtrec.depth = 0;
                    // Every merged record is tagged with source id 7. SaveSelection writes this id
                    // as the first field of each line.
                    dtrec.sourceid = 7;
                    dtrec.valuelist = new List<double>();
                    dtrec.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                    // Default layout when no depth record matches: the tool values followed by 7 +
                    // 13 placeholders.
                    for (int j = 0; j < 7; j++)
                    {
                        dtrec.valuelist.Add(-999.25);
                    }
                    for (int j = 0; j < 13; j++)
                    {
                        dtrec.valuelist.Add(-999.25);
                    }
                    //setup the depth, invalid and visible flags from depth file
                    int index = getDepthIndexByTime(DataRecordArrayToolDataFile[i].datetime, DataRecordArrayDepthtemp);
                    if (index >= 0)
                    {
                        dtrec.depth = DataRecordArrayDepthtemp[index].depth;
                        dtrec.visible = DataRecordArrayDepthtemp[index].visible;
                        dtrec.drillingmode = DataRecordArrayDepthtemp[index].drillingmode;
                        dtrec.rop = DataRecordArrayDepthtemp[index].rop;
                        dtrec.ropa = DataRecordArrayDepthtemp[index].ropa;
                        dtrec.valid = DataRecordArrayDepthtemp[index].valid;
                        // The default list is discarded and rebuilt. Which end the 13 placeholders
                        // go to depends on the drilling mode. With six tool values, mode 1 gives
                        // indexes 0-12 as placeholders, 13-18 as tool values and 19-25 as depth
                        // values.
                        dtrec.valuelist = new List<double>();
                        if (dtrec.drillingmode == 1)//run in put tool data behind
                        {
                            for (int j = 0; j < 13; j++)
                            {
                                dtrec.valuelist.Add(-999.25);
                            }
                            dtrec.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                            for (int j = 0; j < 7; j++)
                            {
                                dtrec.valuelist.Add(DataRecordArrayDepthtemp[index].valuelist[j]);
                            }
                            // Index 25 is the last of the seven copied depth values, and it is
                            // negated for drilling mode 1 only.
                            dtrec.valuelist[25] = dtrec.valuelist[25] * -1;
                        }
                        else//others put tool data in front
                        {
                            // For other modes, the tool values come first, then the seven depth
                            // values, then 13 placeholders. With six tool values, that puts the
                            // depth values at indexes 6-12.
                            dtrec.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                            for (int j = 0; j < 7; j++)
                            {
                                dtrec.valuelist.Add(DataRecordArrayDepthtemp[index].valuelist[j]);
                            }
                            for (int j = 0; j < 13; j++)
                            {
                                dtrec.valuelist.Add(-999.25);
                            }
                        }

                        //invalid data point:depth jump, 
                        if (dtrec.depth == lastdepth[0])
                        {
                            dtrec.valid = false;
                            dtrec.visible = false;
                        }
                        //run in speed less than 0
                        if (dtrec.drillingmode == 3)
                        {
                            dtrec.valid = false;
                            dtrec.visible = false;
                        }

                        // i % 1 is always 0, so this keeps the depth for comparison with the next
                        // matched record. Unmatched records leave it unchanged.
                        lastdepth[i % 1] = dtrec.depth;
                    }
                    else//outof time range
                    {
                        // Tool records outside the depth file's time range keep depth 0 and are
                        // flagged invalid and hidden.
                        dtrec.valid = false;
                        dtrec.visible = false;
                    }
                    DataRecordArrayToolData.Add(dtrec);
                }
                for (int i = 0; i < lastdepth.Length; i++)
                {
                    lastdepth[i] = 0;
                }
                // The list is rebuilt before DisplayData is called. The sync marks are then hidden
                // and reset to -1.
                DisplayData(5, true);
                xyPointAnnotationSyncData.Visible = false;
                xyPointAnnotationSyncDepth.Visible = false;
                synctimedata = -1;
                synctimedepth = -1;
            }
        }

        /// <summary>
        /// Each numbered checkbox shows or hides one plot, with checkboxN controlling Plots[N-1].
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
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
            if (checkBox2.Checked == true)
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
            if (checkBox3.Checked == true)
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
            if (checkBox4.Checked == true)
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
            if (checkBox5.Checked == true)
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
            if (checkBox6.Checked == true)
            {
                scatterGraphMergedData.Plots[5].Visible = true;
            }
            else

            {
                scatterGraphMergedData.Plots[5].Visible = false;
            }
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox7.Checked == true)
            {
                scatterGraphMergedData.Plots[6].Visible = true;
            }
            else

            {
                scatterGraphMergedData.Plots[6].Visible = false;
            }
        }

        /// <summary>
        /// Sets all seven plots and then the seven checkboxes. Setting a checkbox also fires its
        /// own handler, which applies the same visibility again.
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAll.Checked == true)
            {
                scatterGraphMergedData.Plots[0].Visible = true;
                scatterGraphMergedData.Plots[1].Visible = true;
                scatterGraphMergedData.Plots[2].Visible = true;
                scatterGraphMergedData.Plots[3].Visible = true;
                scatterGraphMergedData.Plots[4].Visible = true;
                scatterGraphMergedData.Plots[5].Visible = true;
                scatterGraphMergedData.Plots[6].Visible = true;

                checkBox1.Checked = true;
                checkBox2.Checked = true;
                checkBox3.Checked = true;
                checkBox4.Checked = true;
                checkBox5.Checked = true;
                checkBox6.Checked = true;
                checkBox7.Checked = true;
            }
            else

            {
                scatterGraphMergedData.Plots[0].Visible = false;
                scatterGraphMergedData.Plots[1].Visible = false;
                scatterGraphMergedData.Plots[2].Visible = false;
                scatterGraphMergedData.Plots[3].Visible = false;
                scatterGraphMergedData.Plots[4].Visible = false;
                scatterGraphMergedData.Plots[5].Visible = false;
                scatterGraphMergedData.Plots[6].Visible = false;
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                checkBox6.Checked = false;
                checkBox7.Checked = false;
            }
        }

        /// <summary>
        /// Opens the save dialog with the last used FileName filled in. FileName is updated only
        /// when the user confirms.
        /// </summary>
        private void buttonSaveSelection_Click(object sender, EventArgs e)
        {
            saveFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            saveFileDialogSelection.FileName = FileName;
            if (saveFileDialogSelection.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileName = saveFileDialogSelection.FileName;
                SaveSelection(FileName);
            }
        }

        /// <summary>
        /// Writes four header lines: the depth file, the ROPA text, the tool data file and the
        /// total sync seconds. Then comes one line per merged record in the form
        /// "sourceid,recordnumber,T|F,T|F". Bool.ToString() gives "True" or "False", and First()
        /// keeps only the first letter.
        /// </summary>
        private void SaveSelection(string filename)
        {
            using (StreamWriter fileWriter = new StreamWriter(filename))
            {
                fileWriter.WriteLine("DEPTH FILE=" + depthfilestring);
                fileWriter.WriteLine("DEPTH PARAMETER=" + textBoxROPA.Text);
                fileWriter.WriteLine("PPS71 FILE=" + datafilenamestring);
                fileWriter.WriteLine("PPS71 PARAMETER=" + syncseconds.ToString());
                // Record lines are written only when the data file name is longer than three
                // characters. Otherwise only the four header lines are written.
                if (datafilenamestring.Length > 3)//has data in DataRecordArrayToolData
                {
                    for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                    {
                        fileWriter.WriteLine(DataRecordArrayToolData[i].sourceid + "," + DataRecordArrayToolData[i].recordnumber + "," + DataRecordArrayToolData[i].valid.ToString().First().ToString() + "," + DataRecordArrayToolData[i].visible.ToString().First().ToString());
                    }
                }
            }

        }
        private void buttonLoadSelection_Click(object sender, EventArgs e)
        {
            // Reset clears any settings left from earlier use of the dialog before the .sel filter
            // is applied.
            openFileDialogSelection.Reset();
            openFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            if (openFileDialogSelection.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LoadSelection(openFileDialogSelection.FileName);
            }
        }

        #endregion

    }
}
