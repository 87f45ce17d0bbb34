/*
 * Handles the curve minimum and maximum edit boxes and the save button, and builds CSV reports
 * from the filtered data records. A click runs CreateLASFileShort, which shows the save dialog,
 * swaps in the form's own curve tags, and calls SaveReportAsCSV, SaveReportAsLAS or both, with the
 * time or depth step picked by the chosen axis type. SaveReportAsCSV filters and sorts
 * DataRecordShortArray on a worker thread, then writes either the raw records or a grid resampled
 * by linear interpolation. Meanwhile a modal progress dialog holds the UI thread until the worker
 * closes it. The returned file-name string decides whether the folder dialog and the report viewer
 * are offered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        #region Handle control events

        /// <summary>
        /// Runs on every keystroke, so each partial entry is parsed at once. A result of -1 from
        /// GetTagIdx ends the handler before anything is stored.
        /// </summary>
        private void textBoxMinCurveSettings_TextChanged(object sender, EventArgs e)
        {
            int idx = GetTagIdx(comboBoxTagCurveSettings.Text);
            if (idx == -1)
            {
                return;
            }
            // double.Parse follows the current culture, so the decimal separator typed must match
            // it. Any exception in the block, including an index into Plots or its lists that is
            // out of range, ends in the same message box.
            try
            {
                // A lone "-" is skipped so a negative number can be typed without an error box. An
                // empty box still fails to parse and shows the message.
                if (textBoxMinCurveSettings.Text != "-")
                {
                    // The limit is stored both on the project tag and on the curve selected in the
                    // current plot and track, so the two stay in step.
                    projectTags[idx].MinVal = double.Parse(textBoxMinCurveSettings.Text);
                    // The text is parsed a second time here. Once the first parse has succeeded
                    // this one gives the same value, so the tag limit and the curve limit cannot
                    // differ.
                    Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].MinVal = double.Parse(textBoxMinCurveSettings.Text);
                }
            }
            catch (Exception)
            {
                // The text box keeps the rejected text, so each further keystroke that still
                // leaves unparsable text shows the message again.
                MessageBox.Show("Please input a valid value");
            }
        }

        /// <summary>
        /// Matches the minimum handler but sets MaxVal, with the same -1 guard, the same allowance
        /// for a lone "-" and a differently worded message.
        /// </summary>
        private void textBoxMaxCurveSettings_TextChanged(object sender, EventArgs e)
        {
            int idx = GetTagIdx(comboBoxTagCurveSettings.Text);
            if (idx == -1)
            {
                return;
            }
            try
            {
                if (textBoxMaxCurveSettings.Text != "-")
                {
                    projectTags[idx].MaxVal = double.Parse(textBoxMaxCurveSettings.Text);
                    Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].MaxVal = double.Parse(textBoxMaxCurveSettings.Text);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct value");
            }
        }

        /// <summary>
        /// The single entry point for saving reports. The file-type, axis and step choices are all
        /// made in the dialog that CreateLASFileShort shows.
        /// </summary>
        private void buttonSaveData_Click(object sender, EventArgs e)
        {
            CreateLASFileShort();
        }

        #endregion

        #region SaveReport

        /// <summary>
        /// Shows the save dialog and writes CSV, LAS or both. If anything was written, it offers to
        /// open the folder and then the report viewer on the LAS file the user picks.
        /// </summary>
        private void CreateLASFileShort()
        {
            // The dialog is seeded with the current plot, project and data filter. The export
            // below reads the dialog's datafilter property afterwards, not currentdatafilter.
            FormSaveReport frmsavereport = new FormSaveReport(CurrentPlotInfo, CurrentProjectInfo, currentdatafilter);
            frmsavereport.StartPosition = FormStartPosition.CenterParent;
            // The suggested name is the project name, an underscore and TimeMax as a month
            // abbreviation and two-digit day. The month text follows the current culture, and no
            // extension is added here.
            frmsavereport.FileName = CurrentProjectName + "_" + TimeMax.ToString("MMM_dd");
            if (frmsavereport.ShowDialog() == DialogResult.OK)
            {
                string FileSaved = "";
                // Replacing in place keeps the order chosen in the dialog, and that order becomes
                // the column order written by SaveReportAsCSV.
                for (int i = 0; i < frmsavereport.curvetaglist.Count; i++)
                {
                    // The dialog's curve entries are swapped for the form's own CurveTag objects,
                    // matched by DataTag.
                    frmsavereport.curvetaglist[i] = GetCurveTag(frmsavereport.curvetaglist[i].DataTag);
                }
                // FileType 0 writes CSV only, 1 writes LAS only, and any other value writes both.
                switch (frmsavereport.FileType)
                {
                    case 0:
                        // YAxisType 2 is the time axis and uses the time step. Otherwise the depth
                        // step is used.
                        if (frmsavereport.YAxisType == 2)
                        {
                            FileSaved = SaveReportAsCSV(frmsavereport.FileName, frmsavereport.curvetaglist, frmsavereport.datafilter, frmsavereport.timestep, frmsavereport.YAxisType, frmsavereport.includeTVD);
                        }
                        else
                        {
                            FileSaved = SaveReportAsCSV(frmsavereport.FileName, frmsavereport.curvetaglist, frmsavereport.datafilter, frmsavereport.depthstep, frmsavereport.YAxisType, frmsavereport.includeTVD);
                        }
                        break;
                    // Same step choice as the CSV case, but with the LAS writer.
                    case 1:
                        if (frmsavereport.YAxisType == 2)
                        {
                            FileSaved = SaveReportAsLAS(frmsavereport.FileName, frmsavereport.curvetaglist, frmsavereport.datafilter, frmsavereport.timestep, frmsavereport.YAxisType, frmsavereport.includeTVD);
                        }
                        else
                        {
                            FileSaved = SaveReportAsLAS(frmsavereport.FileName, frmsavereport.curvetaglist, frmsavereport.datafilter, frmsavereport.depthstep, frmsavereport.YAxisType, frmsavereport.includeTVD);
                        }
                        break;
                    default:
                        //dual export meaning both csv and las
                        if (frmsavereport.YAxisType == 2)
                        {
                            // For a dual export, each file name is derived from the chosen name by
                            // swapping the extension, and the result strings are joined.
                            FileSaved = SaveReportAsLAS(frmsavereport.FileName.Replace(".csv", ".las"), frmsavereport.curvetaglist, frmsavereport.datafilter, frmsavereport.timestep, frmsavereport.YAxisType, frmsavereport.includeTVD);
                            // Replace acts on every occurrence in the full path, so a folder name
                            // containing either extension text changes too. Each writer blocks on
                            // its own progress dialog, so the LAS file is finished before the CSV
                            // write starts.
                            FileSaved += SaveReportAsCSV(frmsavereport.FileName.Replace(".las", ".csv"), frmsavereport.curvetaglist, frmsavereport.datafilter, frmsavereport.timestep, frmsavereport.YAxisType, frmsavereport.includeTVD);
                        }
                        else
                        {
                            FileSaved = SaveReportAsLAS(frmsavereport.FileName.Replace(".csv", ".las"), frmsavereport.curvetaglist, frmsavereport.datafilter, frmsavereport.depthstep, frmsavereport.YAxisType, frmsavereport.includeTVD);
                            FileSaved += SaveReportAsCSV(frmsavereport.FileName.Replace(".las", ".csv"), frmsavereport.curvetaglist, frmsavereport.datafilter, frmsavereport.depthstep, frmsavereport.YAxisType, frmsavereport.includeTVD);
                        }
                        break;
                }
                // A result of 4 characters or fewer counts as a failure. Each successful save adds
                // a file name plus a newline.
                if (FileSaved.Length > 4)
                {
                    FormOpenReportFolder frmopenreportfolder = new FormOpenReportFolder();
                    frmopenreportfolder.StartPosition = FormStartPosition.CenterParent;
                    // In a dual export FileSaved holds both names, each followed by a newline. The
                    // folder comes from the name as chosen, before any extension swap, which
                    // leaves the directory part the same.
                    frmopenreportfolder.Setup(FileSaved, Path.GetDirectoryName(frmsavereport.FileName));
                    frmopenreportfolder.ShowDialog();
                    // Only an OK result from the folder dialog opens the viewer. The LAS file to
                    // show is read from that dialog's LASFileName, not derived here.
                    if (frmopenreportfolder.DialogResult == DialogResult.OK)
                    {
                        // The viewer form is reused unless it has been closed and disposed, in
                        // which case a new one is created.
                        if (formViewReport.IsDisposed)
                        {
                            formViewReport = new FormViewReport();
                        }
                        // Setup runs on every open, whether the viewer is reused or new, so it
                        // always gets the current projectTags and the selected file.
                        formViewReport.Setup(projectTags, frmopenreportfolder.LASFileName);
                        formViewReport.StartPosition = FormStartPosition.CenterParent;
                        formViewReport.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("Failed to save report file");
                }
            }
        }

        /// <summary>
        /// Writes one CSV report on a worker thread while a modal progress dialog blocks the
        /// caller. Returns the file name followed by a newline, or an empty string when no record
        /// passed the filter or the write threw, because the exception is swallowed. The caller
        /// treats a length of 4 or less as failure.
        /// </summary>
        string SaveReportAsCSV(string filename, List<CurveTag> curvetaglist, DataFilter df, double step, int YAxisType, bool includeTVD)
        {
            // Created on the calling thread, so ShowDialog below and the close posted through
            // BeginInvoke both run on the thread that owns it. The worker only calls UpdateLabel,
            // UpdateProgress and BeginInvoke on it.
            ProgressDialog progressDialog = new ProgressDialog();
            progressDialog.Text = "Creating CSV report...";
            // Written by the worker through the closure and read by this method only after
            // ShowDialog returns.
            string FilesSaved = "";
            // The delegate reads form fields such as DataRecordShortArray, CurrentPlotInfo,
            // TimeMin and DepthMax straight from the worker thread while the UI thread sits in the
            // modal loop. A new Thread is a foreground thread by default.
            Thread thd = new Thread(delegate ()
            {
                // isProcessRunning is a form-level flag shared with other code. It stays set for
                // the whole write, from here to the end of the delegate.
                isProcessRunning = true;
                progressDialog.UpdateLabel("Creating CSV report...");
                // DT1 and DT2 are always replaced just below. MinDT is set only in the time-axis
                // branch of the CurrentPlotInfo.YAxisType test further down.
                DateTime DT1 = DateTime.Now;
                DateTime DT2 = DateTime.Now;
                DateTime MinDT = DateTime.Now;
                // An unchecked bound falls back to the data's overall TimeMin, TimeMax, DepthMin
                // or DepthMax. That fallback does not narrow the filter, because each test is
                // skipped when its flag is clear. DP1 and DP2 still set the grid ends whenever
                // step is positive.
                if (df.CheckStartTime)
                {
                    DT1 = df.StartTime;
                }
                else
                {
                    DT1 = TimeMin;
                }
                if (df.CheckEndTime)
                {
                    DT2 = df.EndTime;
                }
                else
                {
                    DT2 = TimeMax;
                }
                double DP1 = 0;
                double DP2 = 0;
                if (df.CheckStartDepth)
                {
                    DP1 = df.StartDepth;
                }
                else
                {
                    DP1 = DepthMin;
                }
                if (df.CheckEndDepth)
                {
                    DP2 = df.EndDepth;
                }
                else
                {
                    DP2 = DepthMax;
                }
                // In time mode these two hold seconds rather than depth, and they bound the
                // resampling grid in every stepped mode.
                double baseDepth = 0;
                double endDepth = 0;
                // Stays empty when nothing passes the filter, and then no file is opened and the
                // method returns an empty string.
                List<DataRecordShort> tempArrays = new List<DataRecordShort>();
                // The filter and sort key follow CurrentPlotInfo.YAxisType, but the column layout
                // below follows the YAxisType parameter. Both must agree for the interpolation
                // searches to walk an ordered list.
                if (CurrentPlotInfo.YAxisType == 0)
                {
                    // A bound only applies when its Check flag is set, so an unchecked bound keeps
                    // every record on that side. The depth bounds are tested against measured
                    // depth here and against tvdepth in the next branch.
                    tempArrays = DataRecordShortArray.Where(x => x.visible == true && ((x.datetime >= DT1 || !df.CheckStartTime) && (x.datetime <= DT2 || !df.CheckEndTime) && (x.depth >= DP1 || !df.CheckStartDepth) && (x.depth <= DP2 || !df.CheckEndDepth))).OrderBy(x => x.depth).ToList();
                    if (tempArrays.Count > 0)
                    {
                        baseDepth = tempArrays[0].depth;
                        endDepth = tempArrays[tempArrays.Count - 1].depth;
                    }
                    if (step > 0)
                    {
                        // With a step, the grid snaps down to multiples of the step from the
                        // filter bounds, not from the data. For example, DP1 = 1234.5 and step =
                        // 10 gives baseDepth = 1230. Grid points outside the data then get empty
                        // cells.
                        baseDepth = Math.Floor(DP1 / step) * step;
                        // The end also snaps down, so data past the last whole step is left off
                        // the grid. For example, DP2 = 1257 with step 10 gives endDepth = 1250.
                        // Math.Floor moves negative values further down, so DP1 = -3 gives -10.
                        endDepth = Math.Floor(DP2 / step) * step;
                    }

                }
                else if (CurrentPlotInfo.YAxisType == 1)
                {
                    // Same visibility and time tests as the measured-depth branch. The depth
                    // bounds and the sort key use tvdepth, so the searches below walk tvdepth in
                    // ascending order.
                    tempArrays = DataRecordShortArray.Where(x => x.visible == true && ((x.datetime >= DT1 || !df.CheckStartTime) && (x.datetime <= DT2 || !df.CheckEndTime) && (x.tvdepth >= DP1 || !df.CheckStartDepth) && (x.tvdepth <= DP2 || !df.CheckEndDepth))).OrderBy(x => x.tvdepth).ToList();
                    if (tempArrays.Count > 0)
                    {
                        baseDepth = tempArrays[0].tvdepth;
                        endDepth = tempArrays[tempArrays.Count - 1].tvdepth;
                    }
                    if (step > 0)
                    {
                        baseDepth = Math.Floor(DP1 / step) * step;
                        endDepth = Math.Floor(DP2 / step) * step;
                    }
                }
                else
                {
                    // The time axis sorts by datetime and expresses positions as seconds since the
                    // first kept record. For example, records at 10:00:00 and 10:05:00 give a
                    // range of 0 to 300.
                    tempArrays = DataRecordShortArray.Where(x => x.visible == true && ((x.datetime >= DT1 || !df.CheckStartTime) && (x.datetime <= DT2 || !df.CheckEndTime) && (x.depth >= DP1 || !df.CheckStartDepth) && (x.depth <= DP2 || !df.CheckEndDepth))).OrderBy(x => x.datetime).ToList();
                    // MinDT becomes the time origin for every elapsed-seconds value written, in
                    // the raw rows as well as the grid rows.
                    if (tempArrays.Count > 0)
                    {
                        MinDT = tempArrays[0].datetime;
                        baseDepth = 0;
                        // In time mode the grid always starts at 0 seconds and is not snapped to
                        // the step.
                        endDepth = (tempArrays[tempArrays.Count - 1].datetime - MinDT).TotalSeconds;
                    }

                }
                // Any exception thrown while opening or writing the file lands in the catch below.
                // By then the file may already exist and be partly written.
                try
                {
                    if (tempArrays.Count > 0)
                    {
                        // 40 is the only progress value this method reports.
                        progressDialog.UpdateProgress(40);
                        // The name is added before the file is opened, so only the catch clears it
                        // if the write then fails.
                        FilesSaved += Path.GetFileName(filename) + Environment.NewLine;
                        // An existing file at this path is overwritten. The using block flushes
                        // and closes the writer even when an exception escapes to the catch.
                        using (var fs = new StreamWriter(filename))
                        {
                            // Header cells are written as "name.unit". The trailing comma is
                            // stripped when the line is written.
                            string records = "DEPTH." + CurrentPlotInfo.DepthUnit + ",";
                            // In time mode the elapsed-time header replaces the depth header
                            // entirely rather than adding a column.
                            if (YAxisType == 2)
                            {
                                records = "ELAPSED TIME.S,";
                            }
                            // No TVD column on the TVD axis, because the axis itself is TVD. Every
                            // row builder below has to add a TVD cell under the same condition, or
                            // the rows drift out of line with the header.
                            if (includeTVD && YAxisType != 1)
                            {
                                records += "TVD." + CurrentPlotInfo.DepthUnit + ",";
                            }
                            for (int i = 0; i < curvetaglist.Count; i++)
                            {
                                // For example, with depth unit m, TVD on and two curves, the
                                // header becomes DEPTH.m,TVD.m,tag1.unit1,tag2.unit2.
                                records += curvetaglist[i].DataTag + "." + curvetaglist[i].Unit + ",";
                            }
                            // Every appended header cell ends with a comma, so at least one
                            // character is always there to remove.
                            fs.WriteLine(records.Remove(records.Length - 1));
                            string SingleRecordString = "";
                            // A step of zero writes the raw records. Each record carries one tag's
                            // value, so a row has at most one filled curve cell.
                            if (step == 0)
                            {
                                // Raw mode walks tempArrays in its sorted order and builds one
                                // candidate row per record.
                                for (int i = 0; i < tempArrays.Count; i++)
                                {
                                    DataRecordShort dr = tempArrays[i];
                                    // The row has to follow the header layout: axis value, then
                                    // TVD when includeTVD is set and the axis is not TVD, then one
                                    // cell per curve.
                                    if (YAxisType == 0)
                                    {
                                        SingleRecordString = dr.depth.ToString("F3") + ",";
                                        if (includeTVD)
                                        {
                                            SingleRecordString = SingleRecordString + dr.tvdepth.ToString("F3") + ",";
                                        }
                                    }
                                    else if (YAxisType == 1)
                                    {
                                        SingleRecordString = dr.tvdepth.ToString("F3") + ",";
                                    }
                                    else
                                    {
                                        SingleRecordString = (dr.datetime - MinDT).TotalSeconds.ToString("F3") + ",";
                                        if (includeTVD)
                                        {
                                            // The spaces before the TVD value end up inside the
                                            // CSV field.
                                            SingleRecordString = SingleRecordString + "   " + dr.tvdepth.ToString("F3") + ",";
                                        }
                                    }
                                    // Set when at least one curve cell in this row received a
                                    // value.
                                    bool addnew = false;
                                    for (int j = 0; j < curvetaglist.Count; j++)
                                    {
                                        // GetTagIdx runs once per record per curve, so the lookup
                                        // cost grows with records times curves.
                                        int tagidx = GetTagIdx(curvetaglist[j].DataTag);
                                        // -999.25 is treated as the missing-value marker
                                        // throughout, and such values are left as empty cells.
                                        if (dr.tagidx == tagidx && (dr.value != -999.25))
                                        {
                                            addnew = true;
                                            SingleRecordString = SingleRecordString + dr.value.ToString("F3") + ",";
                                        }
                                        else
                                        {
                                            // The empty cell keeps the later columns lined up with
                                            // the header.
                                            SingleRecordString += ",";
                                        }
                                    }
                                    // Rows without a usable value are skipped, except the first
                                    // and last, so the file still shows the full range.
                                    if (addnew || i == 0 || i == tempArrays.Count-1)
                                    {
                                        fs.WriteLine(SingleRecordString.Remove(SingleRecordString.Length - 1));
                                    }

                                }
                            }
                            else
                            {
                                // Resampled mode writes one row per grid point from baseDepth to
                                // endDepth. Each cell is interpolated from that curve's nearest
                                // valid samples on either side.
                                if (YAxisType == 1)
                                {
                                    // Each grid point is baseDepth plus a whole number of steps,
                                    // so no rounding builds up and the last point is kept. Small
                                    // steps over long ranges make many rows, and each row does a
                                    // linear scan of every record.
                                    for (int n = 0; n <= Math.Round((endDepth - baseDepth) / step, 6); n++)
                                    {
                                        // The loop bound is rounded to 6 places to absorb floating
                                        // error. For example, (1250 - 1230) / 10 evaluating to
                                        // 1.9999999999 still rounds to 2, giving rows at 1230,
                                        // 1240 and 1250 instead of stopping at 1240.
                                        double pos = baseDepth + n * step;
                                        SingleRecordString = pos.ToString("F3") + ",";
                                        for (int i = 0; i < curvetaglist.Count; i++)
                                        {
                                            int tagidx = GetTagIdx(curvetaglist[i].DataTag);
                                            int endidx = 0;
                                            // This finds the first record at or beyond pos for the
                                            // tag. Because the list is sorted by the same key, the
                                            // backward search from there finds the nearest record
                                            // at or below pos.
                                            for (endidx = 0; endidx < tempArrays.Count; endidx++)
                                            {
                                                // A record counts only if it has this curve's tag
                                                // and its value is not -999.25. Records of other
                                                // tags are stepped over.
                                                if (tempArrays[endidx].tvdepth >= pos && tempArrays[endidx].tagidx == tagidx && tempArrays[endidx].value != -999.25)
                                                {
                                                    break;
                                                }
                                            }
                                            // No sample at or beyond pos means the row lies past
                                            // the end of this curve, so the cell is left empty
                                            // rather than extrapolated.
                                            if (endidx == tempArrays.Count)
                                            {
                                                SingleRecordString += ",";
                                            }
                                            else
                                            {
                                                int startidx = 0;
                                                startidx = endidx;
                                                // The backward scan starts at endidx itself, so a
                                                // sample lying exactly at pos is found straight
                                                // away.
                                                for (; startidx >= 0; startidx--)
                                                {
                                                    if (tempArrays[startidx].tvdepth <= pos && tempArrays[startidx].tagidx == tagidx && tempArrays[startidx].value != -999.25)
                                                    {
                                                        break;
                                                    }
                                                }
                                                // startidx drops to -1 when this curve has no valid
                                                // sample at or below pos, that is, when the row lies
                                                // before the curve starts.
                                                if (startidx >= 0)
                                                {
                                                    double datatagvalue = -999.25;
                                                    // Equal indices mean the sample sits exactly at pos.
                                                    // When they differ, the end sample lies strictly
                                                    // beyond pos and the start sample at or below it, so
                                                    // the two keys always differ.
                                                    if (startidx == endidx)
                                                    {
                                                        datatagvalue = tempArrays[endidx].value;
                                                    }
                                                    else
                                                    {
                                                        // This is linear interpolation between the two
                                                        // bracketing samples. For example, values 10 at 100
                                                        // m and 20 at 110 m give 15 at pos 105. Two samples
                                                        // at the same depth would divide by zero, but that
                                                        // case is caught earlier by startidx equalling
                                                        // endidx only when the found record is exactly at
                                                        // pos.
                                                        datatagvalue = (tempArrays[endidx].value - tempArrays[startidx].value) * (pos - tempArrays[startidx].tvdepth) / (tempArrays[endidx].tvdepth - tempArrays[startidx].tvdepth) + tempArrays[startidx].value;
                                                    }
                                                    // An interpolated result that happens to equal
                                                    // -999.25 is also written as an empty cell.
                                                    if (datatagvalue != -999.25)
                                                    {
                                                        SingleRecordString = SingleRecordString + datatagvalue.ToString("F3") + ",";
                                                    }
                                                    else
                                                    {
                                                        SingleRecordString += ",";
                                                    }
                                                }
                                                else
                                                {
                                                    SingleRecordString += ",";
                                                }
                                            }
                                        }
                                        // Each grid row is written even when every curve cell in
                                        // it is empty.
                                        fs.WriteLine(SingleRecordString.Remove(SingleRecordString.Length - 1));
                                    }

                                }
                                else if (YAxisType == 0)
                                {
                                    // This branch is measured-depth mode. When requested, TVD is
                                    // interpolated from depth with the same bracket search used
                                    // for the curves.
                                    for (int n = 0; n <= Math.Round((endDepth - baseDepth) / step, 6); n++)
                                    {
                                        double pos = baseDepth + n * step;

                                        // No comma is added yet. The padding branch below adds one
                                        // comma per remaining column, and the other branch adds
                                        // the separator itself.
                                        SingleRecordString = pos.ToString("F3");
                                        // Grid points before the first record write the axis value
                                        // and empty cells only. The trailing comma count must
                                        // match the header's column count.
                                        if (pos < tempArrays[0].depth)
                                        {
                                            if (includeTVD)
                                            {
                                                SingleRecordString += ",";
                                            }
                                            for (int k = 0; k < curvetaglist.Count; k++)
                                            {
                                                SingleRecordString += ",";
                                            }
                                            fs.WriteLine(SingleRecordString);
                                        }
                                        else

                                        {
                                            // From here on each cell ends with a comma, and the
                                            // last one is stripped when the row is written.
                                            SingleRecordString += ",";
                                            if (includeTVD)
                                            {
                                                // TVD is taken from any record regardless of tag.
                                                // Only records whose tvdepth is -999.25 are skipped.
                                                int endidx = 0;
                                                for (endidx = 0; endidx < tempArrays.Count; endidx++)
                                                {
                                                    if (tempArrays[endidx].depth >= pos && tempArrays[endidx].tvdepth != -999.25)
                                                    {
                                                        break;
                                                    }
                                                }
                                                // If no record at or past pos has a valid tvdepth,
                                                // the TVD cell is left empty.
                                                if (endidx == tempArrays.Count)
                                                {
                                                    SingleRecordString += ",";
                                                }
                                                else
                                                {
                                                    int startidx = 0;
                                                    startidx = endidx;
                                                    for (; startidx >= 0; startidx--)
                                                    {
                                                        if (tempArrays[startidx].depth <= pos && tempArrays[startidx].tvdepth != -999.25)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    if (startidx >= 0)
                                                    {
                                                        double datatagvalue = -999.25;
                                                        if (startidx == endidx)
                                                        {
                                                            datatagvalue = tempArrays[endidx].tvdepth;
                                                        }
                                                        else
                                                        {
                                                            // Interpolates tvdepth against measured depth. For
                                                            // example, TVD 950 at 1000 m and 960 at 1010 m give
                                                            // 955 at 1005 m.
                                                            datatagvalue = (tempArrays[endidx].tvdepth - tempArrays[startidx].tvdepth) * (pos - tempArrays[startidx].depth) / (tempArrays[endidx].depth - tempArrays[startidx].depth) + tempArrays[startidx].tvdepth;
                                                        }
                                                        if (datatagvalue != -999.25)
                                                        {
                                                            SingleRecordString = SingleRecordString + datatagvalue.ToString("F3") + ",";
                                                        }
                                                        else
                                                        {
                                                            SingleRecordString += ",";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When no record lies at or below pos, the TVD of
                                                        // the next record is used as is instead of leaving
                                                        // the cell empty, unlike the curve columns.
                                                        SingleRecordString = SingleRecordString + tempArrays[endidx].tvdepth.ToString("F3") + ",";
                                                    }
                                                }
                                            }

                                            // Each curve cell uses the same forward and backward
                                            // bracket search as on the TVD axis, keyed on measured
                                            // depth.
                                            for (int i = 0; i < curvetaglist.Count; i++)
                                            {
                                                int tagidx = GetTagIdx(curvetaglist[i].DataTag);
                                                int endidx = 0;
                                                for (endidx = 0; endidx < tempArrays.Count; endidx++)
                                                {
                                                    if (tempArrays[endidx].depth >= pos && tempArrays[endidx].tagidx == tagidx && tempArrays[endidx].value != -999.25)
                                                    {
                                                        break;
                                                    }
                                                }
                                                if (endidx == tempArrays.Count)
                                                {
                                                    SingleRecordString += ",";
                                                }
                                                else
                                                {
                                                    int startidx = 0;
                                                    startidx = endidx;
                                                    for (; startidx >= 0; startidx--)
                                                    {
                                                        if (tempArrays[startidx].depth <= pos && tempArrays[startidx].tagidx == tagidx && tempArrays[startidx].value != -999.25)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    if (startidx >= 0)
                                                    {
                                                        double datatagvalue = -999.25;
                                                        if (startidx == endidx)
                                                        {
                                                            datatagvalue = tempArrays[endidx].value;
                                                        }
                                                        else
                                                        {
                                                            datatagvalue = (tempArrays[endidx].value - tempArrays[startidx].value) * (pos - tempArrays[startidx].depth) / (tempArrays[endidx].depth - tempArrays[startidx].depth) + tempArrays[startidx].value;
                                                        }
                                                        if (datatagvalue != -999.25)
                                                        {
                                                            SingleRecordString = SingleRecordString + datatagvalue.ToString("F3") + ",";
                                                        }
                                                        else
                                                        {
                                                            SingleRecordString += ",";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SingleRecordString += ",";
                                                    }
                                                }
                                            }
                                            // From the first record onward a row is written for
                                            // every grid point, even when all of its cells are
                                            // empty.
                                            fs.WriteLine(SingleRecordString.Remove(SingleRecordString.Length - 1));
                                        }
                                    }
                                }
                                else
                                {
                                    // Time mode reuses baseDepth and endDepth as a range in
                                    // seconds since MinDT.
                                    for (int n = 0; n <= Math.Round((endDepth - baseDepth) / step, 6); n++)
                                    {
                                        // For example, with the last record 300 s after MinDT and
                                        // step 60, n runs from 0 to 5 and rows are written at 0,
                                        // 60, 120, 180, 240 and 300 seconds.
                                        double time = baseDepth + n * step;
                                        SingleRecordString = time.ToString("F3");
                                        if (time < (tempArrays[0].datetime - MinDT).TotalSeconds)
                                        {
                                            if (includeTVD)
                                            {
                                                SingleRecordString += ",";
                                            }
                                            for (int k = 0; k < curvetaglist.Count; k++)
                                            {
                                                SingleRecordString += ",";
                                            }
                                            fs.WriteLine(SingleRecordString);
                                        }
                                        else
                                        {
                                            SingleRecordString += ",";
                                            // TVD is interpolated against elapsed seconds rather
                                            // than depth, again from records of any tag.
                                            if (includeTVD)
                                            {
                                                int endidx = 0;
                                                for (endidx = 0; endidx < tempArrays.Count; endidx++)
                                                {
                                                    if ((tempArrays[endidx].datetime - MinDT).TotalSeconds >= time && tempArrays[endidx].tvdepth != -999.25)
                                                    {
                                                        break;
                                                    }
                                                }
                                                if (endidx == tempArrays.Count)
                                                {
                                                    SingleRecordString += ",";
                                                }
                                                else
                                                {
                                                    int startidx = 0;
                                                    startidx = endidx;
                                                    for (; startidx >= 0; startidx--)
                                                    {
                                                        if ((tempArrays[startidx].datetime - MinDT).TotalSeconds <= time && tempArrays[startidx].tvdepth != -999.25)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    if (startidx >= 0)
                                                    {
                                                        double datatagvalue = -999.25;
                                                        if (startidx == endidx)
                                                        {
                                                            datatagvalue = tempArrays[endidx].tvdepth;
                                                        }
                                                        else
                                                        {
                                                            // Elapsed seconds are recomputed from datetime and
                                                            // MinDT at every comparison and interpolation rather
                                                            // than stored.
                                                            datatagvalue = (tempArrays[endidx].tvdepth - tempArrays[startidx].tvdepth) * (time - (tempArrays[startidx].datetime - MinDT).TotalSeconds) / ((tempArrays[endidx].datetime - MinDT).TotalSeconds - (tempArrays[startidx].datetime - MinDT).TotalSeconds) + tempArrays[startidx].tvdepth;
                                                        }
                                                        // Unlike the depth branches, an interpolated
                                                        // time-mode value is written even when it equals
                                                        // -999.25.
                                                        SingleRecordString = SingleRecordString + datatagvalue.ToString("F3") + ",";
                                                    }
                                                    else
                                                    {
                                                        // As in depth mode, a TVD cell before any usable
                                                        // sample copies the next sample's tvdepth.
                                                        SingleRecordString = SingleRecordString + tempArrays[endidx].tvdepth.ToString("F3") + ",";
                                                    }
                                                }
                                            }

                                            // Curve cells use the same bracket search as the depth
                                            // modes, keyed on elapsed seconds.
                                            for (int i = 0; i < curvetaglist.Count; i++)
                                            {
                                                int tagidx = GetTagIdx(curvetaglist[i].DataTag);
                                                int endidx = 0;
                                                for (endidx = 0; endidx < tempArrays.Count; endidx++)
                                                {
                                                    if ((tempArrays[endidx].datetime - MinDT).TotalSeconds >= time && tempArrays[endidx].tagidx == tagidx && tempArrays[endidx].value != -999.25)
                                                    {
                                                        break;
                                                    }
                                                }
                                                if (endidx == tempArrays.Count)
                                                {
                                                    SingleRecordString += ",";
                                                }
                                                else
                                                {
                                                    int startidx = 0;
                                                    startidx = endidx;
                                                    for (; startidx >= 0; startidx--)
                                                    {
                                                        if ((tempArrays[startidx].datetime - MinDT).TotalSeconds <= time && tempArrays[startidx].tagidx == tagidx && tempArrays[startidx].value != -999.25)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    if (startidx >= 0)
                                                    {
                                                        double datatagvalue = -999.25;
                                                        if (startidx == endidx)
                                                        {
                                                            datatagvalue = tempArrays[endidx].value;
                                                        }
                                                        else
                                                        {
                                                            datatagvalue = (tempArrays[endidx].value - tempArrays[startidx].value) * (time - (tempArrays[startidx].datetime - MinDT).TotalSeconds) / ((tempArrays[endidx].datetime - MinDT).TotalSeconds - (tempArrays[startidx].datetime - MinDT).TotalSeconds) + tempArrays[startidx].value;
                                                        }
                                                        // As with the TVD cell above, the curve result is
                                                        // written without the -999.25 check that the depth
                                                        // branches apply.
                                                        SingleRecordString = SingleRecordString + datatagvalue.ToString("F3") + ",";
                                                    }
                                                    else
                                                    {
                                                        SingleRecordString += ",";
                                                    }
                                                }
                                            }
                                            fs.WriteLine(SingleRecordString.Remove(SingleRecordString.Length - 1));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Clearing the result turns any failure into the caller's failure message. The
                    // exception itself is not reported anywhere.
                    FilesSaved = "";
                }
                // The dialog is only closed when InvokeRequired is true. If the worker reached
                // this point before the dialog's handle existed, InvokeRequired would be false,
                // nothing would close it, and ShowDialog would not return.
                if (progressDialog.InvokeRequired)
                {
                    // Close runs on the UI thread and ends the modal loop of the ShowDialog call
                    // below.
                    progressDialog.BeginInvoke(new Action(() =>
                    {
                        progressDialog.Close();
                    }));
                }
                // The flag is cleared on the worker after the close is queued, so other code on
                // the UI thread can still read true for a moment after ShowDialog returns.
                isProcessRunning = false;

            });


            // Start returns at once. The worker and the ShowDialog call below then run at the same
            // time.
            thd.Start();

            progressDialog.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks here until the worker closes the dialog through BeginInvoke, so
            // FilesSaved is complete by the time it is returned below.
            progressDialog.ShowDialog();

            return FilesSaved;
        }

        #endregion


    }
}
