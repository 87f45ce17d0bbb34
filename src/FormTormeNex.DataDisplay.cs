/*
 * Loads comma-separated run files into records, filters those records into the active set for the
 * selected plot, and draws that set as a bitmap and a grid. DisplayDataShort first saves the tags
 * and plot settings, then narrows DataRecordShortArray by the data filter and the visible tracks.
 * It then hands off to DrawPlotAndTableShort. That method renders on a worker thread while a modal
 * progress dialog blocks the UI thread, then rebuilds the grid columns. The methods share form
 * fields: currentplotindex, TimeMin/TimeMax, DepthMin/DepthMax, dt1/dt2/depth1/depth2 and the
 * active record list, so these must be set before drawing reads them. Tree-view selection sets the
 * current plot, track and curve indices, and the apply button writes the scale and redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.Windows;

using System.Resources;
using System.IO.Ports;
using NationalInstruments.UI.WindowsForms;


namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Its font is the base for the bold plot status label that is set whenever a plot, track
        /// or curve node is selected.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProject;

        /// <summary>
        /// Always saves settings first, then does nothing more when there are no short records or
        /// the current plot index is outside Plots. Otherwise it fills ActiveDataRecordShortArray,
        /// recomputes the bounds, sets YRange and draws.
        /// </summary>
        private void DisplayDataShort()
        {
            DataFilter df;
            // The filter is re-read on every call, so checkbox and value changes in the filter UI
            // take effect on the next display.
            currentdatafilter = GetDataFilter();
            #region 'Save settings'
            // The project name is appended to ProjectFolder directly, so ProjectFolder has to end
            // with a separator for TAG.dat and the plot XML to land inside the project folder.
            string folder = ProjectFolder + CurrentProjectName;
            SaveTags(folder + "\\TAG.dat");
            // Copies each curve's unit from its matching project tag so the saved plot XML carries
            // the current units. A curve whose tag is not found (GetTagIdx below 0) keeps its old
            // unit.
            for (int i = 0; i < Plots.Count; i++)
            {
                for (int j = 0; j < Plots[i].TrackInfoList.Count; j++)
                {
                    for (int k = 0; k < Plots[i].TrackInfoList[j].CurveTagList.Count; k++)
                    {
                        int tagidx = GetTagIdx(Plots[i].TrackInfoList[j].CurveTagList[k].DataTag);
                        if (tagidx >= 0)
                        {
                            Plots[i].TrackInfoList[j].CurveTagList[k].Unit = projectTags[tagidx].Unit;
                        }
                    }
                }
            }
            SavePlotSettingsXML(folder);
            #endregion
            // Returning here happens only after the tags and plot settings have been written, so
            // an empty dataset still saves settings.
            if (DataRecordShortArray.Count < 1)
            {
                return;
            }
            if (currentplotindex >= 0 && currentplotindex < Plots.Count)
            {
                // The filters below compare a bound only when its check flag is set, and then the
                // bound equals the filter value. So the fallbacks chosen here for unchecked bounds
                // do not change which records pass.
                df = currentdatafilter;
                if (df.CheckStartTime)
                {
                    dt1 = df.StartTime;
                }
                else
                {
                    dt1 = TimeMin;
                }
                if (df.CheckEndTime)
                {
                    dt2 = df.EndTime;
                }
                else
                {
                    dt2 = TimeMax;
                }
                if (df.CheckStartDepth)
                {
                    depth1 = df.StartDepth;
                }
                else
                {
                    depth1 = DepthMin;
                }
                if (df.CheckEndDepth)
                {
                    depth2 = df.EndDepth;
                }
                else
                {
                    depth2 = DepthMax;
                }
                // CurrentPlotInfo is a form-level field, and the drawing thread later reads it
                // rather than the parameter.
                CurrentPlotInfo = Plots[currentplotindex];
                //Filter Data

                tagidxlistfordataGridViewData.Clear();
                // A record passes only if its tagidx is in this list of curves from visible
                // tracks. An unknown tag adds -1 to the list. The list is rebuilt in column order
                // by DrawPlotAndTableShort.
                for (int n = 0; n < CurrentPlotInfo.TrackInfoList.Count; n++)
                {
                    var trackinfo = CurrentPlotInfo.TrackInfoList[n];
                    if (trackinfo.Visible)
                    {
                        for (int t = 0; t < trackinfo.CurveTagList.Count; t++)
                        {
                            tagidxlistfordataGridViewData.Add(GetTagIdx(trackinfo.CurveTagList[t].DataTag));
                        }
                    }
                }
                ActiveDataRecordShortArray.Clear();
                #region 'Filter data record array'
                // YAxisType 0 filters on depth and sorts by depth. Type 1 applies the depth window
                // to tvdepth, drops records whose tvdepth is -999.25 and sorts by tvdepth. Any
                // other value filters on depth but sorts by datetime.
                if (CurrentPlotInfo.YAxisType == 0)//DepthType
                {
                    ActiveDataRecordShortArray = DataRecordShortArray.Where(x => x.visible == true &&
                        (x.datetime >= dt1 || df.CheckStartTime == false) &&
                        (x.datetime <= dt2 || df.CheckEndTime == false) &&
                        (x.depth >= depth1 || df.CheckStartDepth == false) &&
                        (x.depth <= depth2 || df.CheckEndDepth == false) &&
                        tagidxlistfordataGridViewData.Contains(x.tagidx)
                        ).OrderBy(x => x.depth).ToList();
                }
                else if (CurrentPlotInfo.YAxisType == 1)
                {
                    ActiveDataRecordShortArray = DataRecordShortArray.Where(x => x.visible == true &&
                        (x.datetime >= dt1 || df.CheckStartTime == false) &&
                        (x.datetime <= dt2 || df.CheckEndTime == false) &&
                        (x.tvdepth >= depth1 || df.CheckStartDepth == false) &&
                        (x.tvdepth <= depth2 || df.CheckEndDepth == false) &&
                        tagidxlistfordataGridViewData.Contains(x.tagidx) &&
                        x.tvdepth != -999.25).OrderBy(x => x.tvdepth).ToList();
                }
                else
                {
                    ActiveDataRecordShortArray = DataRecordShortArray.Where(x => x.visible == true &&
                        (x.datetime >= dt1 || df.CheckStartTime == false) &&
                        (x.datetime <= dt2 || df.CheckEndTime == false) &&
                        (x.depth >= depth1 || df.CheckStartDepth == false) &&
                        (x.depth <= depth2 || df.CheckEndDepth == false) &&
                        tagidxlistfordataGridViewData.Contains(x.tagidx)).OrderBy(x => x.datetime).ToList();
                }
                // Rescans only the records that passed, taking depth bounds from tvdepth for type
                // 1. For example, depths 120.5, 98.0 and 143.2 give DepthMin 98.0 and DepthMax
                // 143.2. With no records the loop does nothing and the previous bounds remain.
                bool first = true;
                foreach (var ar in ActiveDataRecordShortArray)
                {
                    if (first)
                    {
                        TimeMin = ar.datetime;
                        TimeMax = ar.datetime;
                        if (CurrentPlotInfo.YAxisType == 1)
                        {
                            DepthMin = ar.tvdepth;
                            DepthMax = ar.tvdepth;
                        }
                        else
                        {
                            DepthMin = ar.depth;
                            DepthMax = ar.depth;
                        }
                        first = false;
                    }
                    else
                    {
                        if (ar.datetime < TimeMin)
                        {
                            TimeMin = ar.datetime;
                        }
                        if (ar.datetime > TimeMax)
                        {
                            TimeMax = ar.datetime;
                        }
                        if (CurrentPlotInfo.YAxisType == 1)
                        {
                            if (ar.tvdepth < DepthMin)
                            {
                                DepthMin = ar.tvdepth;
                            }
                            if (ar.tvdepth > DepthMax)
                            {
                                DepthMax = ar.tvdepth;
                            }
                        }
                        else
                        {
                            if (ar.depth < DepthMin)
                            {
                                DepthMin = ar.depth;
                            }
                            if (ar.depth > DepthMax)
                            {
                                DepthMax = ar.depth;
                            }
                        }
                    }
                }
                #endregion

                // On the second pass, unchecked bounds now take the extent of the filtered
                // records, so the plot window fits what is shown while checked bounds stay as
                // entered.
                if (df.CheckStartTime)
                {
                    dt1 = df.StartTime;
                }
                else
                {
                    dt1 = TimeMin;
                }
                if (df.CheckEndTime)
                {
                    dt2 = df.EndTime;
                }
                else
                {
                    dt2 = TimeMax;
                }
                if (df.CheckStartDepth)
                {
                    depth1 = df.StartDepth;
                }
                else
                {
                    depth1 = DepthMin;
                }
                if (df.CheckEndDepth)
                {
                    depth2 = df.EndDepth;
                }
                else
                {
                    depth2 = DepthMax;
                }
                // If the Range constructor throws, the exception is swallowed and YRange keeps 0
                // to 1. Both depth axis types use depth1..depth2; the time axis uses dt1..dt2.
                YRange = new Range(0, 1);
                try
                {
                    if (CurrentPlotInfo.YAxisType <= 1)
                    {
                        YRange = new Range(depth1, depth2);
                    }
                    else
                    {
                        YRange = new Range(dt1, dt2);
                    }
                }
                catch (Exception)
                {
                }
                // Drawing reads depth1, depth2, dt1, dt2 and ActiveDataRecordShortArray, which is
                // why they are all assigned above before this call.
                DrawPlotAndTableShort(CurrentPlotInfo);
            }

        }

        /// <summary>
        /// Resets the grid to its first four columns and returns when no track is visible or no
        /// record is active. Otherwise it renders on a worker thread, waits on a modal progress
        /// dialog, then adds one column per curve of each visible track.
        /// </summary>
        private void DrawPlotAndTableShort(PlotInfo plotinfo)
        {
            int visiblecounter = 0;
            for (int i = 0; i < plotinfo.TrackInfoList.Count; i++)
            {
                if (plotinfo.TrackInfoList[i].Visible == true)
                {
                    visiblecounter += 1;
                }
            }

            // Removes columns from the end down to index 4, keeping the fixed columns 0 to 3.
            // Counting backwards keeps the remaining indices valid while removing.
            for (int i = dataGridViewData.Columns.Count - 1; i >= 4; i--)
            {
                dataGridViewData.Columns.RemoveAt(i);
            }
            // Column 1 is hidden only for projects whose type is exactly "LAS". This and the
            // column trim run before the early returns, so an empty plot still leaves a reset
            // grid.
            if (CurrentProjectInfo.ProjectType == "LAS")
            {
                dataGridViewData.Columns[1].Visible = false;
            }
            else
            {
                dataGridViewData.Columns[1].Visible = true;
            }

            if (visiblecounter == 0)
            {
                return;
            }
            if (ActiveDataRecordShortArray.Count == 0)
            {
                return;
            }
            // The dialog is created on the UI thread. The worker reports progress on it and closes
            // it through BeginInvoke, which ends the ShowDialog call below.
            ProgressDialog waitform = new ProgressDialog();
            waitform.Text = " ";
            Thread t = new Thread(() =>
                {
                    isProcessRunning = true;
                    waitform.UpdateLabel("Processing...");
                    waitform.UpdateProgress(30);
                    // The bitmap is built off the UI thread from the range fields captured at this
                    // moment, so changing them while the thread runs would affect the render.
                    Bitmap BitPlot = BitmapPlotPreviewShort(CurrentPlotInfo, CurrentProjectInfo, projectTags, depth1, depth2, dt1, dt2);
                    waitform.UpdateProgress(60);
                    // Changes to the picture boxes are queued to the UI thread with BeginInvoke,
                    // because the worker may not touch controls directly.
                    if (pictureBoxPlot.InvokeRequired)
                    {
                        pictureBoxPlot.BeginInvoke((Action)(() =>
                            {
                                // When the plot name differs from the last drawn one, the image
                                // still on display is copied into pictureBoxPlotPrevious before
                                // being replaced. That box therefore holds the last image of the
                                // previous plot. An empty name only records the current one.
                                if (PreviousPlotName == "")
                                {
                                    PreviousPlotName = CurrentPlotInfo.Name;
                                }
                                else
                                {
                                    if (PreviousPlotName != CurrentPlotInfo.Name)
                                    {
                                        pictureBoxPlotPrevious.Width = pictureBoxPlot.Width;
                                        pictureBoxPlotPrevious.Height = pictureBoxPlot.Height;
                                        // Both picture boxes must already hold an image, since the
                                        // old one is disposed before the clone of the current
                                        // image is assigned.
                                        pictureBoxPlotPrevious.Image.Dispose();
                                        pictureBoxPlotPrevious.Image = (Image)pictureBoxPlot.Image.Clone();
                                        PreviousPlotName = CurrentPlotInfo.Name;
                                    }
                                }

                                pictureBoxPlot.Width = BitPlot.Width;
                                // The width follows the new bitmap, but the height is taken from
                                // the ystart field rather than from the bitmap's own height.
                                pictureBoxPlot.Height = ystart;
                                pictureBoxPlot.Image.Dispose();
                                // The box receives a clone, so the worker's bitmap can be disposed
                                // right after.
                                pictureBoxPlot.Image = (Image)BitPlot.Clone();
                                BitPlot.Dispose();
                            }));
                    }
                    waitform.UpdateProgress(90);
                    // BeginInvoke calls run in the order they were queued, so the image update
                    // above runs on the UI thread before this close ends ShowDialog.
                    if (waitform.InvokeRequired)
                    {
                        waitform.BeginInvoke((Action)(() =>
                        {
                            waitform.Close();
                        }));
                    }
                    isProcessRunning = false;
                }
                );
            t.Start();
            waitform.StartPosition = FormStartPosition.CenterParent;
            waitform.ShowDialog();
            // Runs only after the worker has closed the dialog, so the column rebuild below comes
            // after the rendering has finished.
            waitform.Dispose();

            // Indices are re-added in the same order as the columns, so grid column 4 + n
            // corresponds to entry n of tagidxlistfordataGridViewData.
            tagidxlistfordataGridViewData.Clear();
            for (int i = 0; i < plotinfo.TrackInfoList.Count; i++)
            {
                var trackinfo = plotinfo.TrackInfoList[i];
                if (trackinfo.Visible)
                {
                    #region 'Individual Track'
                    for (int k = 0; k < trackinfo.CurveTagList.Count; k++)
                    {
                        var curveinfo = trackinfo.CurveTagList[k];

                        DataGridViewTextBoxColumn TAcolumn = new DataGridViewTextBoxColumn();
                        TAcolumn.HeaderText = curveinfo.DataTag;
                        TAcolumn.Name = curveinfo.DataTag;
                        TAcolumn.ReadOnly = true;
                        this.dataGridViewData.Columns.Add(TAcolumn);

                        tagidxlistfordataGridViewData.Add(GetTagIdx(curveinfo.DataTag));
                    }
                    // The row count is one row per active record. It is set again for every
                    // visible track, always to the same value.
                    dataGridViewData.RowCount = ActiveDataRecordShortArray.Count;
                    #endregion
                }
            }
        }

        #region 'load data from files'
        /// <summary>
        /// files is a '|'-separated list whose last element is skipped. For example, "a.csv|b.csv|"
        /// splits into {a.csv, b.csv, ""} and reads b.csv and then a.csv. With fewer than two parts
        /// it returns before clearing DataRecordArray.
        /// </summary>
        private void LoadDataFromFile(string projectname, string bitrun, string files)
        {
            isReportFile = false;
            string fl = ProjectFolder + projectname + "\\" + bitrun;
            string[] arf = files.Split('|');
            if (arf.Length < 2)
            {
                return;
            }
            bool first = true;
            DataRecordArray.Clear();
            for (int i = arf.Length - 2; i >= 0; i--)
            {
                // Each line's date is in field 1 and its time in field 2, joined as yyyy-MM-dd
                // HH:mm:ss, and its depth is in field 27. Lines with fewer fields, or that fail to
                // parse, throw and stop the load.
                string[] lines = File.ReadAllLines(fl + "\\" + arf[i]);
                foreach (string line in lines)
                {
                    DataRecord dr = new DataRecord();
                    string[] arline = line.Split(',');
                    DateTime dt = DateTime.ParseExact(arline[1] + " " + arline[2],
                        "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

                    // The depth is parsed at float precision and then stored in a double field.
                    double dep = float.Parse(arline[27], CultureInfo.InvariantCulture);
                    // Loaded records start invisible, and the filters in DisplayDataShort pass
                    // only visible records.
                    dr.visible = false;
                    dr.datetime = dt;
                    dr.depth = dep;

                    // The time and depth bounds are accumulated across all files read in this
                    // call, not per file.
                    if (first)
                    {
                        TimeMin = dt;
                        TimeMax = dt;
                        DepthMin = dep;
                        DepthMax = dep;
                        first = false;
                    }
                    else
                    {
                        if (dt < TimeMin)
                        {
                            TimeMin = dt;
                        }
                        if (dt > TimeMax)
                        {
                            TimeMax = dt;
                        }
                        if (dep < DepthMin)
                        {
                            DepthMin = dep;
                        }
                        if (dep > DepthMax)
                        {
                            DepthMax = dep;
                        }
                    }
                    dr.valuelist = new List<double>();
                    // Takes fields 3 through 42, so at most 40 values, or fewer if the line is
                    // shorter. A field that is exactly one space becomes -999.25, while an empty
                    // field throws in Double.Parse.
                    for (int k = 3; k < arline.Length && k <= 42; k++)
                    {
                        double val = -999.25;
                        if (arline[k] != " ")
                            val = Double.Parse(arline[k], CultureInfo.InvariantCulture);
                        dr.valuelist.Add(val);
                    }
                    // The first value, field 3, doubles as the record's inclination.
                    dr.inclination = dr.valuelist[0];
                    DataRecordArray.Add(dr);
                }
            }
        }
        #endregion
        #region 'private void treeViewPlotOption_AfterSelect(object sender, TreeViewEventArgs e)'
        /// <summary>
        /// The node's name picks the level: "Plots" is the root, names containing "Plot_" are plots
        /// and names containing "Track_" are tracks, and anything else is treated as a curve.
        /// Indices come from node positions, so tree order must match the Plots, TrackInfoList and
        /// CurveTagList order.
        /// </summary>
        private void treeViewPlotOption_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeViewPlotOption.SelectedNode.Name == "Plots")
            {
                // Tab pages 1, 2 and 3 are plot, track and curve settings here; each level enables
                // only its own page.
                tabControlSettingsFilter.TabPages[3].Enabled = false;
                tabControlSettingsFilter.TabPages[2].Enabled = false;
                tabControlSettingsFilter.TabPages[1].Enabled = false;
            }
            else if (treeViewPlotOption.SelectedNode.Name.Contains("Plot_"))
            {
                tabControlSettingsFilter.TabPages[3].Enabled = false;
                tabControlSettingsFilter.TabPages[2].Enabled = false;
                tabControlSettingsFilter.TabPages[1].Enabled = true;
                tabControlSettingsFilter.SelectedIndex = 1;

                currentplotindex = treeViewPlotOption.SelectedNode.Index;
                textBoxPlotName.Text = Plots[currentplotindex].Name;

                toolStripStatusLabelPlot.Text = "Plot : " + Plots[currentplotindex].Name;
                toolStripStatusLabelPlot.Font = new Font(toolStripStatusLabelProject.Font, FontStyle.Bold);

                // YAxisType is used directly as the combo index, so the combo items must be in
                // YAxisType order.
                comboBoxYAxisType.SelectedIndex = Plots[currentplotindex].YAxisType;
                comboBoxDepthUnit.Text = Plots[currentplotindex].DepthUnit;
                // A DepthScale of 0 is shown as "In 2 Pages", which buttonApplyChange maps back to
                // 0. A TimeScale below 1 shows one decimal (0.5 gives "0.5"); otherwise none (2
                // gives "2").
                if (Plots[currentplotindex].YAxisType <= 1)
                {
                    if (Plots[currentplotindex].DepthScale == 0)
                    {
                        comboBoxScale.Text = "In 2 Pages";
                    }
                    else
                    {
                        comboBoxScale.Text = Plots[currentplotindex].DepthScale.ToString("f0");
                    }
                }
                else
                {
                    if (Plots[currentplotindex].TimeScale < 1)
                    {
                        comboBoxScale.Text = Plots[currentplotindex].TimeScale.ToString("f1");
                    }
                    else
                    {
                        comboBoxScale.Text = Plots[currentplotindex].TimeScale.ToString("f0");
                    }
                }

                //set trackvisible
                checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);
                // The first three tracks are read without a count check, so every plot needs at
                // least three tracks.
                checkBoxTrackVisible1.Checked = Plots[currentplotindex].TrackInfoList[0].Visible;
                checkBoxTrackVisible2.Checked = Plots[currentplotindex].TrackInfoList[1].Visible;
                checkBoxTrackVisible3.Checked = Plots[currentplotindex].TrackInfoList[2].Visible;
                if (Plots[currentplotindex].TrackInfoList.Count() >= 4)
                {
                    checkBoxTrackVisible4.Checked = Plots[currentplotindex].TrackInfoList[3].Visible;
                }
                if (Plots[currentplotindex].TrackInfoList.Count() == 5)
                {
                    checkBoxTrackVisible5.Checked = Plots[currentplotindex].TrackInfoList[4].Visible;
                }
                if (Plots[currentplotindex].TrackInfoList.Count() == 6)
                {
                    checkBoxTrackVisible6.Checked = Plots[currentplotindex].TrackInfoList[5].Visible;
                }
                if (Plots[currentplotindex].TrackInfoList.Count() == 7)
                {
                    checkBoxTrackVisible7.Checked = Plots[currentplotindex].TrackInfoList[6].Visible;
                }
                if (Plots[currentplotindex].TrackInfoList.Count() == 8)
                {
                    checkBoxTrackVisible8.Checked = Plots[currentplotindex].TrackInfoList[7].Visible;
                }

                checkBoxGroup.Checked = Plots[currentplotindex].inonegroup;
                DataRecordArray = Plots[currentplotindex].DataRecordArray;

                //set time and depth value according to DataRecordArray
                bool first = true;
                // Bounds are recomputed from the plot's own depth and time values, not tvdepth. An
                // empty list leaves the previous bounds in place for the pickers and text boxes.
                foreach (var ar in Plots[currentplotindex].DataRecordArray)
                {
                    if (first)
                    {
                        TimeMin = ar.datetime;
                        TimeMax = ar.datetime;
                        DepthMin = ar.depth;
                        DepthMax = ar.depth;
                        first = false;
                    }
                    else
                    {
                        if (ar.datetime < TimeMin)
                        {
                            TimeMin = ar.datetime;
                        }
                        if (ar.datetime > TimeMax)
                        {
                            TimeMax = ar.datetime;
                        }
                        if (ar.depth < DepthMin)
                        {
                            DepthMin = ar.depth;
                        }
                        if (ar.depth > DepthMax)
                        {
                            DepthMax = ar.depth;
                        }
                    }
                }

                dateTimePickerStartTime.Value = TimeMin;
                dateTimePickerEndTime.Value = TimeMax;
                textBoxStartDepth.Text = DepthMin.ToString("F3");
                textBoxEndDepth.Text = DepthMax.ToString("F3");

                // The tie-in fields are seeded with the shallowest depth for both measured depth
                // and TVD, with inclination 0.
                textBoxTieInMDepth.Text = DepthMin.ToString("F3");
                textBoxTieInTVD.Text = DepthMin.ToString("F3");
                textBoxTieInINC.Text = "0";
            }
            else if (treeViewPlotOption.SelectedNode.Name.Contains("Track_"))
            {
                // For a track node the parent is the plot, so the plot index is the parent's
                // position in the tree.
                currentplotindex = treeViewPlotOption.SelectedNode.Parent.Index;
                currenttrackindex = treeViewPlotOption.SelectedNode.Index;

                toolStripStatusLabelPlot.Text = "Plot : " + Plots[currentplotindex].Name;
                toolStripStatusLabelPlot.Font = new Font(toolStripStatusLabelProject.Font, FontStyle.Bold);

                tabControlSettingsFilter.TabPages[3].Enabled = false;
                tabControlSettingsFilter.TabPages[2].Enabled = true;
                comboBoxScaleType.SelectedIndex = Plots[currentplotindex].TrackInfoList[currenttrackindex].ScaleType;
                textBoxTrackSettingsName.Text = Plots[currentplotindex].TrackInfoList[currenttrackindex].Name;
                // The eight pickers read ColorList[0] to ColorList[7], so each track's color list
                // needs at least eight entries.
                colorPicker1.SelectedValue = Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[0];
                colorPicker2.SelectedValue = Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[1];
                colorPicker3.SelectedValue = Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[2];
                colorPicker4.SelectedValue = Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[3];
                colorPicker5.SelectedValue = Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[4];
                colorPicker6.SelectedValue = Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[5];
                colorPicker7.SelectedValue = Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[6];
                colorPicker8.SelectedValue = Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[7];

                tabControlSettingsFilter.SelectedIndex = 2;
            }
            else
            {
                // A curve node sits two levels below its plot, so the plot, track and curve
                // indices come from the grandparent, parent and node positions.
                currentplotindex = treeViewPlotOption.SelectedNode.Parent.Parent.Index;
                currenttrackindex = treeViewPlotOption.SelectedNode.Parent.Index;
                currentcurvetagindex = treeViewPlotOption.SelectedNode.Index;

                toolStripStatusLabelPlot.Text = "Plot : " + Plots[currentplotindex].Name;
                toolStripStatusLabelPlot.Font = new Font(toolStripStatusLabelProject.Font, FontStyle.Bold);

                tabControlSettingsFilter.TabPages[3].Enabled = true;
                tabControlSettingsFilter.TabPages[2].Enabled = false;
                tabControlSettingsFilter.SelectedIndex = 3;
                SetupTabPageSettingsCurve(Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex], true);
            }
        }
        #endregion
        #region 'tree view mouse control'
        private void treeViewPlotOption_MouseClick(object sender, MouseEventArgs e)
        {
            // Any mouse click selects the node under the pointer, which routes through
            // AfterSelect. A click on empty space gives a null node.
            treeViewPlotOption.SelectedNode = treeViewPlotOption.HitTest(e.Location).Node;
        }
        #endregion
        #region 'button control'
        /// <summary>
        /// The scale text is parsed with double.Parse, so non-numeric text other than "In 2 Pages"
        /// throws. The scale is written to Plots[currentplotindex] before the index is
        /// range-checked.
        /// </summary>
        private void buttonApplyChange_Click(object sender, EventArgs e)
        {
            if (comboBoxYAxisType.SelectedIndex == 2)//Time type
            {
                Plots[currentplotindex].TimeScale = double.Parse(comboBoxScale.Text);
            }
            else
            {
                if (comboBoxScale.Text != "In 2 Pages")
                {
                    Plots[currentplotindex].DepthScale = double.Parse(comboBoxScale.Text);
                }
                else
                {
                    Plots[currentplotindex].DepthScale = 0;
                }
            }
            // When no run is selected, the last run in ProjectBitRunList becomes the current one,
            // provided the list is not empty.
            if (CurrentRunInfo.runname == "No run selected" && ProjectBitRunList.Count > 0)
            {
                CurrentRunInfo = ProjectBitRunList.Last();
            }
            if (currentplotindex >= 0 && currentplotindex < Plots.Count)
            {
                CurrentPlotInfo = Plots[currentplotindex];
            }
            // DisplayDataShort filters and draws before CalculateTVD runs, so its tvdepth filter
            // uses values from before this recalculation. DrawRealtimePlot runs last.
            DisplayDataShort();
            
            CalculateTVD();
            DrawRealtimePlot();
        }
        #endregion
        #region 'Function to conver string to decimal'

        /// <summary>
        /// Keeps only the leading run of digits, '-' and '.', then parses it and returns 0 when
        /// nothing parses. For example, " 12.5 m" gives "12.5" and 12.5, "abc" gives "" and 0, and
        /// "1-2" is kept whole but fails to parse, giving 0.
        /// </summary>
        private float GetValueFromString(string tstring)
        {
            tstring = tstring.Trim();
            float f;
            if (tstring.Length > 0)
            {
                int k = 0;
                for (k = 0; k < tstring.Length; k++)
                {
                    if (tstring[k] != '-' && tstring[k] != '.'  && (tstring[k] < '0' || tstring[k] > '9'))
                    {
                        break;
                    }
                }
                tstring = tstring.Substring(0, k);
            }
            f = 0;
            if (tstring.Length > 0)
            {
                // TryParse uses the current culture and leaves f at 0 on failure.
                float.TryParse(tstring, out f);
            }
            return f;
        }
        #endregion

        #region 'Extract ToolInfo from list'
        /// <summary>
        /// Does a linear search for an exact, case-sensitive name match and returns the first
        /// match. When no tool matches it returns a newly constructed ToolInfo, never null.
        /// </summary>
        private ToolInfo GetToolFromList(string toolname)
        {
            ToolInfo tl = new ToolInfo();
            for (int i = 0; i < theToolList.ToolInfoList.Count; i++)
            {
                if (theToolList.ToolInfoList[i].Name == toolname)
                {
                    tl = theToolList.ToolInfoList[i];
                    break;
                }
            }
            return tl;
        }
        #endregion
    }
}
