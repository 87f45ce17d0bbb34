/*
 * Derives true vertical depth (TVD) for survey stations from the selected run's tie-in point by
 * the minimum curvature method, then spreads those depths onto the time-based and depth-based
 * realtime records by linear interpolation in measured depth. In the same pass it recomputes
 * tag-51 record values from their original value, their new TVD and the mud density zone in force,
 * and mirrors the result into the realtime snapshot. The handlers switch the realtime run, load
 * records chosen in the database dialog into the current plot, and toggle and persist record
 * visibility from the grid. A last step rebuilds the scale and paging state that realtime drawing
 * reads. CalculateTVD must finish before the interpolation passes, which read survey tvdepth, and
 * it calls both of them itself; those passes only move forward through the surveys, so both lists
 * must be in ascending time order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using FTD2XX_NET;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using PdfSharp;
using PdfSharp.Drawing;
using Point = System.Drawing.Point;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        #region Calculation and Conversion Functions and Event Handlers

        /// <summary>
        /// Walks the surveys in list order, and each valid station becomes the start of the next
        /// interval, so stations are paired in the order they are stored.
        /// </summary>
        private void CalculateTVD()
        {
            // With no surveys nothing is recomputed, the realtime passes included, so existing
            // tvdepth values stay as they were.
            if (SurveyDataRecordArray.Count < 1) return;

            double aztiein = CurrentRunInfoRealtime.aztiein;
            double inctiein = CurrentRunInfoRealtime.inctiein;
            double depthtiein = CurrentRunInfoRealtime.depthtiein;
            double TVDtiein = CurrentRunInfoRealtime.TVDtiein;

            // The running previous station starts at the tie-in. Angles are in degrees and are
            // divided by 57.2958 (degrees per radian) before use.
            double az1 = aztiein, inc1 = inctiein, md1 = depthtiein, tvd1 = TVDtiein;
            for (int i = 0; i < SurveyDataRecordArray.Count; i++)
            {
                SurveyDataRecord surveydatarecord = SurveyDataRecordArray[i];
                // -999.25 is the null marker used throughout this file; every survey is reset
                // first so skipped stations never keep an old TVD.
                surveydatarecord.tvdepth = -999.25;
                if (!surveydatarecord.valid)
                {
                    // Invalid stations are skipped and never become the previous station.
                    continue;
                }
                else if (surveydatarecord.depth < depthtiein)
                {
                    // Stations above the tie-in are marked invalid, which also hides them from the
                    // realtime passes and from later calls to this method.
                    surveydatarecord.valid = false;
                    continue;
                }

                // Dogleg angle in radians between the previous station and this one. If rounding
                // pushes the Acos argument just above 1 the result is NaN, the DL > 0 test fails
                // and rf falls back to 1.
                double DL = Math.Acos(
                                Math.Cos(surveydatarecord.valueINC / 57.2958 - inc1 / 57.2958) -
                                Math.Sin(inc1 / 57.2958) * Math.Sin(surveydatarecord.valueINC / 57.2958) * (1 -
                                Math.Cos(surveydatarecord.valueAZ / 57.2958 - az1 / 57.2958)));
                // Ratio factor 2/DL·tan(DL/2) bends the averaged step onto an arc; for DL = 0 its
                // limit is 1, which also avoids dividing by zero. Example: previous inclination 0,
                // this one 10, equal azimuths: DL = 0.17453 and rf ≈ 1.00254.
                double rf = DL > 0 ? 2 / DL * Math.Tan(DL / 2) : 1;

                // TVD step = half the MD step × (cos of both inclinations summed) × rf. Continuing
                // the example with MD 1000→1100 and tie-in TVD 1000: 50 × (1 + 0.98481) × 1.00254
                // + 1000 ≈ 1099.49.
                surveydatarecord.tvdepth = (float) (((surveydatarecord.depth - md1) / 2) *
                                                    (Math.Cos(inc1 / 57.2958) +
                                                     Math.Cos(surveydatarecord.valueINC / 57.2958)) * rf + tvd1);

                // The next interval starts from the float-rounded TVD stored just above, so that
                // rounding carries forward along the well.
                tvd1 = surveydatarecord.tvdepth;
                md1 = surveydatarecord.depth;
                inc1 = surveydatarecord.valueINC;
                az1 = surveydatarecord.valueAZ;
            }
            // Both realtime passes read the survey tvdepth written by the loop, so they can only
            // run after it.
            CalculateTVDRealtimeData();
            CalculateTVDRealtimeDepthData();
        }

        /// <summary>
        /// Gives each time-based realtime record a TVD interpolated between the last valid survey
        /// before it and the first valid survey at or after its timestamp, then rebuilds tag-51
        /// values that depend on that TVD.
        /// </summary>
        private void CalculateTVDRealtimeData()
        {
            if (RealtimeDataRecordArray.Count == 0 || SurveyDataRecordArray.Count == 0) return;

            double depthtiein = CurrentRunInfoRealtime.depthtiein;
            double TVDtiein = CurrentRunInfoRealtime.TVDtiein;
            // Until a valid survey has been passed, the tie-in acts as the lower bracket.
            double md1 = depthtiein, tvd1 = TVDtiein;
            

            // The cursor q is shared by all records and never moves back, so the surveys are
            // walked once; the brackets are only right when records and surveys are both in
            // ascending time order.
            int q = 0;
            for (int i = 0; i < RealtimeDataRecordArray.Count; i++)
            {
                DataRecordShort datarecordshort = RealtimeDataRecordArray[i];
                // Reset first so records outside any bracket end with the null marker; tag-51
                // values are cleared because they are rebuilt below from the new TVD.
                datarecordshort.tvdepth =-999.25f;
                if(datarecordshort.tagidx==51)
                    datarecordshort.value=-999.25f;
                // Records above the tie-in keep the null TVD (and, for tag 51, the null value), do
                // not move q and leave the snapshot untouched.
                if (datarecordshort.depth < depthtiein)
                {
                    continue;
                }


                // Stops at the first valid survey not earlier than the record; each valid survey
                // passed on the way replaces the lower bracket, invalid ones are stepped over
                // without effect.
                while (q < SurveyDataRecordArray.Count)
                {
                    if (SurveyDataRecordArray[q].datetime >= datarecordshort.datetime && SurveyDataRecordArray[q].valid)
                        break;

                    if (SurveyDataRecordArray[q].valid)
                    {
                        tvd1 = SurveyDataRecordArray[q].tvdepth;
                        md1 = SurveyDataRecordArray[q].depth;
                    }
                    q++;
                }

                // If q ran off the end, no valid survey exists at or after this record, so its TVD
                // stays -999.25.
                if (q < SurveyDataRecordArray.Count)
                {
                    // Equal depths would make the interpolation divide by zero, so the lower
                    // bracket's TVD is used as it is.
                    if (SurveyDataRecordArray[q].depth == md1)
                    {
                        datarecordshort.tvdepth = (float) tvd1;
                    }
                    else
                    {
                        // Linear interpolation in MD. With brackets MD 1000/TVD 1000 and MD
                        // 1100/TVD 1099.49, a record at MD 1050 gets 1000 + 0.5 × 99.49 ≈ 1049.75;
                        // depths outside the bracket are extrapolated along the same line.
                        datarecordshort.tvdepth =(float) ( (datarecordshort.depth - md1) / (SurveyDataRecordArray[q].depth - md1) * (SurveyDataRecordArray[q].tvdepth - tvd1) + tvd1);
                    }
                }

                // Tag-51 values depend on TVD and mud density, so they are recomputed whenever TVD
                // is.
                if (datarecordshort.tagidx == 51)
                {
                    int cci = -1;
                    // Scans from the end for the highest-index zone starting at or before the
                    // record; with zones stored in time order that is the zone in force then. If
                    // none qualifies, cci stays -1.
                    for (int j = CurrentRunInfoRealtime.MudDensityZoneList.Count - 1; j >= 0; j--)
                    {
                        if (CurrentRunInfoRealtime.MudDensityZoneList[j].datetime <= datarecordshort.datetime)
                        {
                            cci = j;
                            break;
                        }
                    }

                    // Both a zone and a real TVD are needed; otherwise the value becomes the null
                    // marker below.
                    if (cci >= 0 && datarecordshort.tvdepth != -999.25f)
                    {
                        // Value = original/0.052/TVD_ft + base density, in lb/gal; 0.052 is the
                        // psi/ft per lb/gal factor and 3.28084 turns metres into feet. Where the
                        // output unit is not lb/gal, base density is scaled by 8.3454 and the sum
                        // divided by 8.3454 again. A zero TVD gives infinity here.
                        if (CurrentProjectInfo.DepthUnit == "m")
                        {
                            if (CurrentProjectInfo.MudDensityUnit != "lb/gal")
                            {
                                datarecordshort.value =
                                    (float)
                                        ((datarecordshort.valueoriginal/0.052/(datarecordshort.tvdepth*3.28084) +
                                          CurrentRunInfoRealtime.MudDensityZoneList[cci].muddensity*8.3454)/8.3454);
                            }
                            else
                            {
                                datarecordshort.value =
                                    (float)
                                        (datarecordshort.valueoriginal/0.052/(datarecordshort.tvdepth*3.28084) +
                                         CurrentRunInfoRealtime.MudDensityZoneList[cci].muddensity);
                            }
                        }
                        else
                        {
                            if (CurrentProjectInfo.MudDensityUnit != "lb/gal")
                            {
                                datarecordshort.value =
                                    (float)
                                        ((datarecordshort.valueoriginal/0.052/datarecordshort.tvdepth +
                                          CurrentRunInfoRealtime.MudDensityZoneList[cci].muddensity*8.3454)/8.3454);
                            }
                            else
                            {
                                // Example in ft and lb/gal: valueoriginal 260 at TVD 5000 with
                                // zone density 9.5 gives 260 / 0.052 / 5000 + 9.5 = 10.5.
                                datarecordshort.value =
                                    (float)
                                        (datarecordshort.valueoriginal/0.052/datarecordshort.tvdepth +
                                         CurrentRunInfoRealtime.MudDensityZoneList[cci].muddensity);
                            }
                        }
                    }
                    else
                    {
                        datarecordshort.value = -999.25f;
                    }
                    // The snapshot entry is overwritten for each tag-51 record processed, so after
                    // the loop it holds the value from the last such record at or below the
                    // tie-in.
                    RealtimeDataRecordSnapshot[datarecordshort.tagidx].value = datarecordshort.value;
                }
            }
        }
        
        /// <summary>
        /// Same bracketing and interpolation as CalculateTVDRealtimeData, applied to the
        /// depth-based list with its own cursor starting at the first survey and with no
        /// tag-specific recomputation; the same ascending time order is required.
        /// </summary>
        private void CalculateTVDRealtimeDepthData()
        {
            if (RealtimeDataRecordDepthArray.Count == 0 || SurveyDataRecordArray.Count == 0) return;

            double depthtiein = CurrentRunInfoRealtime.depthtiein;
            double TVDtiein = CurrentRunInfoRealtime.TVDtiein;

            double md1 = depthtiein, tvd1 = TVDtiein;
            int j = 0;
            for (int i = 0; i < RealtimeDataRecordDepthArray.Count; i++)
            {
                DataRecordShort datarecordshort = RealtimeDataRecordDepthArray[i];
                datarecordshort.tvdepth = -999.25f;

                // Records above the tie-in keep the null TVD and do not move the cursor.
                if (datarecordshort.depth < depthtiein)
                {
                    continue;
                }

                while (j < SurveyDataRecordArray.Count)
                {
                    if (SurveyDataRecordArray[j].datetime >= datarecordshort.datetime && SurveyDataRecordArray[j].valid)
                        break;

                    if (SurveyDataRecordArray[j].valid)
                    {
                        tvd1 = SurveyDataRecordArray[j].tvdepth;
                        md1 = SurveyDataRecordArray[j].depth;
                    }
                    j++;
                }

                // If the cursor ran off the end, no valid survey follows this record and its TVD
                // stays -999.25.
                if (j < SurveyDataRecordArray.Count)
                {
                    if (SurveyDataRecordArray[j].depth == md1)
                    {
                        datarecordshort.tvdepth = (float) tvd1;
                    }
                    else
                    {
                        datarecordshort.tvdepth =(float) ((datarecordshort.depth - md1) / (SurveyDataRecordArray[j].depth - md1) * (SurveyDataRecordArray[j].tvdepth - tvd1) + tvd1);
                    }
                }
            }
        }
        /// <summary>
        /// Picks the first run in ProjectBitRunList whose name equals the combo text and shows its
        /// tie-in values to three decimals. If none matches, CurrentRunInfoRealtime keeps the
        /// previous run while both realtime groups are disabled.
        /// </summary>
        private void comboBoxRealtimeRun_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool inonegroup = false;
            for (int i = 0; i < ProjectBitRunList.Count; i++)
            {
                if (ProjectBitRunList[i].runname == comboBoxRealtimeRun.Text)
                {
                    CurrentRunInfoRealtime = ProjectBitRunList[i];
                    textBoxTieInMDepth.Text = CurrentRunInfoRealtime.depthtiein.ToString("F3");
                    textBoxTieInINC.Text = CurrentRunInfoRealtime.inctiein.ToString("F3");
                    textBoxTieInTVD.Text = CurrentRunInfoRealtime.TVDtiein.ToString("F3");
                    inonegroup = true;
                    break;
                }
            }
            // Focus moves to the connect button whether or not a run matched.
            buttonConnect.Focus();

            if (inonegroup)
            {
                groupBoxRealtimeData.Enabled = true;
                groupBoxRealtimeDepth.Enabled = true;
                // The depth port list is filled once a run can take depth records.
                RefreshComPortList();
            }
            else
            {
                groupBoxRealtimeData.Enabled = false;
                groupBoxRealtimeDepth.Enabled = false;
            }
        }


        /// <summary>
        /// Only projects whose type is "MWD" load memory data; for other types the click does
        /// nothing.
        /// </summary>
        private void buttonLWDMemory_Click(object sender, EventArgs e)
        {
            if (CurrentProjectInfo.ProjectType == "MWD")
            {
                LoadMemoryData();
            }
        }

        /// <summary>
        /// EnablePanels(1) runs after the dialog returns, whether it was confirmed, cancelled or
        /// stopped by the open-project check.
        /// </summary>
        private void buttonLWDDatabase_Click(object sender, EventArgs e)
        {
            if (CurrentProjectInfo.ProjectType == "MWD")
            {
                LoadDatabaseData();
                EnablePanels(1);
            }
        }
        /// <summary>
        /// Shows the database dialog for the current plot and, on OK, sets the active run, sets ROP
        /// units, copies the visible records into the plot and sets the time and depth filter
        /// controls to the loaded range.
        /// </summary>
        private void LoadDatabaseData()
        {
            // currentplotindex of -1 means no project is open; it indexes formDatabase and Plots,
            // so it is checked first.
            if (currentplotindex < 0)
            {
                MessageBox.Show("Please open a project first");
                return;
            }

            // A disposed form cannot be shown again, so a new one replaces it and the previous
            // dialog state is lost.
            if (formDatabase[currentplotindex].IsDisposed)
                formDatabase[currentplotindex] = new FormDatabase();

            // Setup runs before each showing so the dialog sees the current project, runs and
            // tags.
            formDatabase[currentplotindex].Setup(CurrentProjectInfo, ProjectBitRunList, projectTags);
            formDatabase[currentplotindex].StartPosition = FormStartPosition.CenterParent;

            if (formDatabase[currentplotindex].ShowDialog() == DialogResult.OK)
            {
                // The dialog's currentrunid indexes ProjectBitRunList directly, so both must use
                // the same order.
                currentrunid = formDatabase[currentplotindex].currentrunid;
                CurrentRunInfo = ProjectBitRunList[currentrunid];

                // ROP and ROPA units follow the project depth unit: "m(ft)/hr" gives for example
                // "m/hr", any other ROP unit gives "m/min".
                if (CurrentProjectInfo.ROPUnit == "m(ft)/hr")
                {
                    for (int i = 0; i < projectTags.Count; i++)
                    {
                        if (projectTags[i].DataTag == "ROP" || projectTags[i].DataTag == "ROPA")
                        {
                            projectTags[i].Unit = CurrentProjectInfo.DepthUnit + "/hr";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < projectTags.Count; i++)
                    {
                        if (projectTags[i].DataTag == "ROP" || projectTags[i].DataTag == "ROPA")
                        {
                            projectTags[i].Unit = CurrentProjectInfo.DepthUnit + "/min";
                        }
                    }
                }

                datarequestmode = 0;
                isReportFile = false;

                Plots[currentplotindex].dataversion = formDatabase[currentplotindex].dataversion;
                // The plot's previous records are discarded before the copy, so an OK with nothing
                // visible leaves the plot empty.
                Plots[currentplotindex].DataRecordShortArray.Clear();

                // Only visible records are copied, and recordnumber is renumbered 0, 1, 2… in copy
                // order rather than kept from the database.
                int icntr = 0;
                for (int i = 0; i < formDatabase[currentplotindex].DataRecordArrayDBFinal.Count; i++)
                {
                    if (formDatabase[currentplotindex].DataRecordArrayDBFinal[i].visible)
                    {
                        DataRecordShort dstemp = new DataRecordShort();
                        dstemp.datetime = formDatabase[currentplotindex].DataRecordArrayDBFinal[i].datetime;
                        dstemp.depth = (float) formDatabase[currentplotindex].DataRecordArrayDBFinal[i].depth;
                        dstemp.recordnumber = icntr++;
                        dstemp.tvdepth = (float) formDatabase[currentplotindex].DataRecordArrayDBFinal[i].tvdepth;
                        dstemp.tagidx = formDatabase[currentplotindex].DataRecordArrayDBFinal[i].tagidx;
                        dstemp.value = (float) formDatabase[currentplotindex].DataRecordArrayDBFinal[i].value;
                        dstemp.visible = formDatabase[currentplotindex].DataRecordArrayDBFinal[i].visible;
                        dstemp.runid = formDatabase[currentplotindex].DataRecordArrayDBFinal[i].runid;

                        Plots[currentplotindex].DataRecordShortArray.Add(dstemp);
                    }
                }

                // Only valid surveys are kept for the final print.
                SurveyDataRecordArrayForFinalPrint = formDatabase[currentplotindex].SurveyDataRecordArray.Where(x => x.valid).ToList();
                // A time-sorted copy is used only for the empty check and range scan; the plot's
                // own list keeps the dialog's order.
                DataRecordShortArray =
                    Plots[currentplotindex].DataRecordShortArray.OrderBy(x => x.datetime).ToList();
                // Returning here skips enabling the panels and leaves the filter controls showing
                // the previous range.
                if (DataRecordShortArray.Count == 0)
                {
                    MessageBox.Show("No data selected");
                    return;
                }
                // Every copied record is visible, so the scan covers them all; the first one seeds
                // both the time and depth ranges.
                bool firstonhit = true;
                foreach (DataRecordShort dsht in DataRecordShortArray)
                {
                    if (dsht.visible)
                    {
                        if (firstonhit)
                        {
                            TimeMin = dsht.datetime;
                            TimeMax = dsht.datetime;
                            DepthMin = dsht.depth;
                            DepthMax = dsht.depth;
                            firstonhit = false;
                        }
                        else
                        {
                            if (dsht.datetime < TimeMin)
                                TimeMin = dsht.datetime;
                            if (dsht.datetime > TimeMax)
                                TimeMax = dsht.datetime;
                            if (dsht.depth < DepthMin)
                                DepthMin = dsht.depth;
                            if (dsht.depth > DepthMax)
                                DepthMax = dsht.depth;
                        }
                    }
                }

                splitContainerMain.Panel2.Enabled = true;
                splitContainerFileOption.Panel2.Enabled = true;
                splitContainerSettings.Panel2.Enabled = true;
                panelControl.Visible = true;
                tabControlSettingsFilter.TabPages[0].Enabled = true;

                dateTimePickerStartTime.Value = TimeMin;
                dateTimePickerEndTime.Value = TimeMax;
                textBoxStartDepth.Text = DepthMin.ToString("F3");
                textBoxEndDepth.Text = DepthMax.ToString("F3");

                // Points DataRecordShortArray back at the plot's own list, so DisplayDataShort and
                // later edits work on the same object held in Plots.
                DataRecordShortArray = Plots[currentplotindex].DataRecordShortArray;
                DisplayDataShort();
            }
        }
        /// <summary>
        /// Handles clicks in the realtime grid's visibility check box column (index 4); row index
        /// -1 is the header and is ignored.
        /// </summary>
        private void dataGridViewRealtime_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 4)
            {
                var cb = (bool) (dataGridViewRealtime.Rows[e.RowIndex].Cells[4].Value);
                // Matches records by the recordnumber in column 0 and sets visible to the opposite
                // of the cell value read. The loop does not stop at a match, so every record with
                // that number is updated and saved.
                for (int i = 0; i < RealtimeDataRecordArray.Count; i++)
                {
                    if (RealtimeDataRecordArray[i].recordnumber ==
                        int.Parse(dataGridViewRealtime.Rows[e.RowIndex].Cells[0].Value.ToString()))
                    {
                        RealtimeDataRecordArray[i].visible = !cb;
                        // Tag-52 records change in memory only; others are saved under the project
                        // name and run name joined by a backslash.
                        if (RealtimeDataRecordArray[i].tagidx != 52)
                        {
                            SaveRecordToDB(RealtimeDataRecordArray[i],
                                CurrentProjectName + @"\" + CurrentRunInfoRealtime.runname);
                        }
                    }
                }
                // The plot is redrawn first, then the grid is invalidated so the row repaints with
                // the new state.
                DrawRealtimePlot();
                dataGridViewRealtime.Invalidate();
            }
        }
        /// <summary>
        /// Redraws from the in-memory records; visibility changes were already saved one by one in
        /// the grid click handler.
        /// </summary>
        private void buttonSaveRealtimeChange_Click(object sender, EventArgs e)
        {
            
            DrawRealtimePlot();

        }

        #endregion

        #region Realtime Plot
        

        /// <summary>
        /// Builds the realtime_* drawing state: Y range, a copy of tracks and curves, reset paging
        /// counters, grid scale, pixel offsets of the data ends within the first and last grid
        /// blocks, and a new legend image. activeDataRecordArray must not be empty: Min and Max
        /// throw on an empty sequence and the time axis indexes its first and last elements.
        /// </summary>
        private void PrepareRealtimePlot(PlotInfo CurrentPlotInfo_in, ProjectInfo currentProjectInfo,
            List<DataRecordShort> activeDataRecordArray, List<CurveTag> projecttags)
        {
            DateTime dt1 = DateTime.Now, dt2 = DateTime.Now;
            double depth1 = 0, depth2 = 0;
            dt1 = activeDataRecordArray.Min(x => x.datetime);
            dt2 = activeDataRecordArray.Max(x => x.datetime);

            // The axis type is read from the form's CurrentPlotInfo field; type 1 uses the TVD
            // range, any other type the MD range.
            if (CurrentPlotInfo.YAxisType == 1)
            {
                depth1 = activeDataRecordArray.Min(x => x.tvdepth);
                depth2 = activeDataRecordArray.Max(x => x.tvdepth);   
            }
            else
            {
                depth1 = activeDataRecordArray.Min(x => x.depth);
                depth2 = activeDataRecordArray.Max(x => x.depth);   
            }
            
            realtime_depth1 = depth1;
            realtime_depth2 = depth2;

            this.realtime_dt1 = dt1;

            this.realtime_dt2 = dt2;

            // New PlotInfo, TrackInfo and CurveTag objects keep the per-curve state reset below
            // off the input plot; the style lists are assigned by reference and stay shared with
            // it.
            this.realtime_CurrentPlotInfo = new PlotInfo(CurrentPlotInfo_in.Name);

            this.realtime_CurrentPlotInfo.DepthUnit = CurrentPlotInfo_in.DepthUnit;
            this.realtime_CurrentPlotInfo.YAxisType = CurrentPlotInfo_in.YAxisType;
            this.realtime_CurrentPlotInfo.DepthScale = CurrentPlotInfo_in.DepthScale;
            this.realtime_CurrentPlotInfo.TimeScale = CurrentPlotInfo_in.TimeScale;
            this.realtime_CurrentPlotInfo.dataversion = CurrentPlotInfo_in.dataversion;
            this.realtime_CurrentPlotInfo.TrackInfoList = new List<TrackInfo>();

            for (int t = 0; t < CurrentPlotInfo_in.TrackInfoList.Count; t++)
            {
                TrackInfo trackinfocp = new TrackInfo(CurrentPlotInfo_in.TrackInfoList[t].Name);

                trackinfocp.Name = CurrentPlotInfo_in.TrackInfoList[t].Name;
                trackinfocp.Visible = CurrentPlotInfo_in.TrackInfoList[t].Visible;
                trackinfocp.GridVisible = CurrentPlotInfo_in.TrackInfoList[t].GridVisible;
                trackinfocp.ColorList = CurrentPlotInfo_in.TrackInfoList[t].ColorList;
                trackinfocp.FillingList = CurrentPlotInfo_in.TrackInfoList[t].FillingList;
                trackinfocp.FillingLColorList = CurrentPlotInfo_in.TrackInfoList[t].FillingLColorList;
                trackinfocp.FillingRColorList = CurrentPlotInfo_in.TrackInfoList[t].FillingRColorList;
                trackinfocp.FillingRThredhList = CurrentPlotInfo_in.TrackInfoList[t].FillingRThredhList;
                trackinfocp.FillingLThredhList = CurrentPlotInfo_in.TrackInfoList[t].FillingLThredhList;
                trackinfocp.DashStyleList = CurrentPlotInfo_in.TrackInfoList[t].DashStyleList;
                trackinfocp.LineWeightList = CurrentPlotInfo_in.TrackInfoList[t].LineWeightList;
                trackinfocp.DataDensityList = CurrentPlotInfo_in.TrackInfoList[t].DataDensityList;
                trackinfocp.ScaleType = CurrentPlotInfo_in.TrackInfoList[t].ScaleType;
                trackinfocp.LogTrackMin = CurrentPlotInfo_in.TrackInfoList[t].LogTrackMin;
                trackinfocp.LogDecadeCount=CurrentPlotInfo_in.TrackInfoList[t].LogDecadeCount;
                trackinfocp.LogTrackMax = CurrentPlotInfo_in.TrackInfoList[t].LogTrackMax;

                for (int ic = 0; ic < CurrentPlotInfo_in.TrackInfoList[t].CurveTagList.Count; ic++)
                {
                    CurveTag curvetagcp = new CurveTag(CurrentPlotInfo_in.TrackInfoList[t].CurveTagList[ic].DataTag);
                    curvetagcp.Description = CurrentPlotInfo_in.TrackInfoList[t].CurveTagList[ic].Description;
                    curvetagcp.Unit = CurrentPlotInfo_in.TrackInfoList[t].CurveTagList[ic].Unit;
                    curvetagcp.MinVal = CurrentPlotInfo_in.TrackInfoList[t].CurveTagList[ic].MinVal;
                    curvetagcp.MaxVal = CurrentPlotInfo_in.TrackInfoList[t].CurveTagList[ic].MaxVal;
                    curvetagcp.Visible = CurrentPlotInfo_in.TrackInfoList[t].CurveTagList[ic].Visible;
                    curvetagcp.Smoothing = CurrentPlotInfo_in.TrackInfoList[t].CurveTagList[ic].Smoothing;
                    curvetagcp.SmoothSpan = CurrentPlotInfo_in.TrackInfoList[t].CurveTagList[ic].SmoothSpan;

                    trackinfocp.CurveTagList.Add(curvetagcp);
                }
                this.realtime_CurrentPlotInfo.TrackInfoList.Add(trackinfocp);
            }

            this.realtime_CurrentPlotInfo.inonegroup = CurrentPlotInfo_in.inonegroup;

            // Paging starts at the top of the first page; ilegend1 and ystartinpage use -1 as not
            // yet set.
            this.realtime_pagemax = 110000;
            this.realtime_pagenumber = 0;
            this.realtime_ystart = 0;
            this.realtime_ilegend1 = -1;
            this.realtime_ilegend2 = 0;
            this.realtime_imaxlegend2 = 0;
            this.realtime_printstep = 0;
            this.realtime_ystartinpage = -1;
            this.realtime_valuepoint = 0;
            this.realtime_ycnt = 0;
            this.realtime_plotpagepoint = 0;



            // Pixel height of one step: 10 by default, 39.40 when the plot depth unit is "m".
            this.realtime_ystep = 10;
            if (this.realtime_CurrentPlotInfo.DepthUnit == "m")
            {
                this.realtime_ystep = 39.40;
            }

            if (this.realtime_CurrentPlotInfo.YAxisType <= 1)
            {
                // DepthScale is truncated, then the grid interval is scale/12 for "ft" and
                // scale/10 otherwise, both integer divisions: 600 ft gives 50, 100 ft gives 8, and
                // any scale below the divisor gives 0.
                this.realtime_scale = (int) this.realtime_CurrentPlotInfo.DepthScale;
                if (this.realtime_CurrentPlotInfo.DepthUnit == "ft")
                {
                    this.realtime_scaleinterval = (int) this.realtime_scale/12;
                }
                else
                {
                    this.realtime_scaleinterval = (int) this.realtime_scale /10;
                }

                if (this.realtime_CurrentPlotInfo.YAxisType != 1)
                {
                    // Example with interval 50 and data 1234 to 1876: zeroscalepoint 24,
                    // startdepthonplot 1200, maxscale 38 − 24 = 14 blocks. The top gap is 34/50 of
                    // a block (68 pixels with ystep 10); the bottom gap is 24/50 of a block times
                    // ystep × numberofstepsinblock.
                    this.realtime_zeroscalepoint = (int) Math.Floor(this.realtime_depth1/this.realtime_scaleinterval);
                    this.realtime_startdepthonplot = this.realtime_zeroscalepoint*this.realtime_scaleinterval;
                    this.realtime_minscale = 0;
                    this.realtime_maxscale =
                        (int) Math.Ceiling(this.realtime_depth2/this.realtime_scaleinterval) -
                        this.realtime_zeroscalepoint;
                    // This top gap uses a fixed 10 steps per block.
                    this.realtime_depth1offset =
                        (int)
                            Math.Floor((this.realtime_depth1 - this.realtime_zeroscalepoint*this.realtime_scaleinterval)/
                                       this.realtime_scaleinterval*this.realtime_ystep*10 + 0.5);
                    this.realtime_depth2offset =
                        (int)
                            Math.Floor(
                                (Math.Ceiling(this.realtime_depth2/this.realtime_scaleinterval)*
                                 this.realtime_scaleinterval - this.realtime_depth2)/this.realtime_scaleinterval*
                                this.realtime_ystep*this.numberofstepsinblock + 0.5);
                }
                else
                {
                    // The TVD axis uses the same grid arithmetic on the TVD range, with
                    // numberofstepsinblock for both gaps.
                    this.realtime_zeroscalepoint = (int) Math.Floor(this.realtime_depth1/this.realtime_scaleinterval);
                    this.realtime_startdepthonplot = this.realtime_zeroscalepoint*this.realtime_scaleinterval;
                    this.realtime_minscale = 0;
                    this.realtime_maxscale =
                        (int) Math.Ceiling(this.realtime_depth2/this.realtime_scaleinterval) -
                        this.realtime_zeroscalepoint;

                    this.realtime_depth1offset =
                        (int)
                            Math.Floor((this.realtime_depth1 - this.realtime_zeroscalepoint*this.realtime_scaleinterval)/
                                       this.realtime_scaleinterval*this.realtime_ystep*this.numberofstepsinblock + 0.5);
                    this.realtime_depth2offset =
                        (int)
                            Math.Floor(
                                (Math.Ceiling(this.realtime_depth2/this.realtime_scaleinterval)*
                                 this.realtime_scaleinterval - this.realtime_depth2)/this.realtime_scaleinterval*
                                this.realtime_ystep*this.numberofstepsinblock + 0.5);
                }
            }
            else
            {
                // Each time block spans TimeScale hours; scale × 3600 is cast to long before
                // conversion to ticks (10,000,000 per second), so the interval keeps whole seconds
                // only.
                this.realtime_scale = this.realtime_CurrentPlotInfo.TimeScale;
                this.realtime_scaleintervaltime = new TimeSpan((long) (this.realtime_scale*3600)*10000000);
                // Example with TimeScale 2, first record 08:40, last 13:10: start 08:00, span 5.17
                // h, maxscale ceil(2.58) = 3, so the axis ends 14:00. The top gap is 0.67 h / 2 of
                // a block and the bottom gap 0.83 h / 2, each times ystep × numberofstepsinblock.
                this.realtime_starttimeonplot = new DateTime(activeDataRecordArray[0].datetime.Year,
                    activeDataRecordArray[0].datetime.Month,
                    activeDataRecordArray[0].datetime.Day, activeDataRecordArray[0].datetime.Hour, 0, 0);
                this.realtime_minscale = 0;
                TimeSpan ts = activeDataRecordArray[activeDataRecordArray.Count - 1].datetime -
                              realtime_starttimeonplot;
                this.realtime_maxscale =
                    (int) Math.Ceiling(ts.TotalHours/this.realtime_scale);
                this.realtime_depth1offset =
                    (int)
                        Math.Floor((this.realtime_dt1 - this.realtime_starttimeonplot).TotalHours/this.realtime_scale*
                                   this.realtime_ystep*this.numberofstepsinblock + 0.5);
                this.realtime_depth2offset =
                    (int)
                        Math.Floor(
                            (this.realtime_starttimeonplot.AddHours(this.realtime_maxscale*this.realtime_scale) -
                             this.realtime_dt2).TotalHours/this.realtime_scale*
                            this.realtime_ystep*this.numberofstepsinblock + 0.5);
            }

            this.realtime_icurrentscale = realtime_minscale;

            this.realtime_trackcnt = 0;

            // Counts visible tracks. ilegend1 and imaxlegend2 become the largest curve count minus
            // one among visible tracks, staying -1 when no visible track has curves.
            for (int i = 0; i < this.realtime_CurrentPlotInfo.TrackInfoList.Count; i++)
            {
                if (this.realtime_CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    this.realtime_trackcnt++;
                }
                if (this.realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1 > this.realtime_ilegend1 &&
                    this.realtime_CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    this.realtime_ilegend1 = this.realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1;
                    this.realtime_imaxlegend2 = this.realtime_ilegend1;
                }
                // Every curve copy, in hidden tracks too, starts with the -999.25 null marker as
                // its previous depth/time and value.
                for (int ic = 0; ic < this.realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count; ic++)
                {
                    this.realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList[ic].PrevDepthTime = -999.25;
                    this.realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList[ic].PrevVal = -999.25;
                }
            }

            // The legend is built from the form's CurrentProjectInfo and projectTags fields rather
            // than the matching parameters.
            Bitmap legendbitmap = BitmapPlotLegend(CurrentProjectInfo, activeDataRecordArray, projectTags);
            // The new image is assigned before the old one is disposed, so the picture box never
            // holds a disposed image; the box height then follows the bitmap.
            Image oldlegendimage = pictureBoxLegend.Image;
            pictureBoxLegend.Image = legendbitmap;
            if (oldlegendimage != null)
                oldlegendimage.Dispose();
            pictureBoxLegend.Height = legendbitmap.Height;
        }

        private void panelUserPlotArea_Paint(object sender, PaintEventArgs e)
        {
            
            // Paints the plot from ystartin using CurrentPlotInfo and keeps PlotPaintPlot's return
            // value in plotpaintplotheight.
            plotpaintplotheight = PlotPaintPlot(e.Graphics, ystartin, CurrentPlotInfo);
        }
        #endregion

    }
}
