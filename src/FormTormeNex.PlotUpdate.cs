/*
 * Builds and refreshes the well-log style plots and the data grid, and converts raw database and
 * network records to and from their fixed binary structures. UpdatePlotAndTable appends only the
 * records from a given index onward to each curve, widens the shared YRange, and sets the bounds
 * of the slideDepthTime slider. slideDepthTime_Scroll then turns the slider position into a y-axis
 * window of height YPeriod on every plot. DrawUpdateRealtimePlot takes the counts of records
 * already handled, filters the newer ones into RealtimeDataRecordArrayForPlot, trims old entries
 * and redraws. ReqUpdateDataFromSurveyDB reads survey records from the local Berkeley DB file into
 * SurveyDataRecordArray.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using BerkeleyDB;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TcpComms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using TestShared;

namespace TORMENEX
{
    public unsafe partial class FormTormeNex : Form
    {
        #region funtions

        /// <summary>
        /// Moves the visible y window of every plot so that all tracks scroll together; any
        /// exception thrown while updating the axes is caught and ignored.
        /// </summary>
        private void slideDepthTime_Scroll(object sender, EventArgs e)
        {
            try
            {
                for (int trackcount = 0; trackcount < mwdPlots.Length; trackcount++)
                {
                    mwdPlots[trackcount].ResetZoom();
                    // The slider is inverted: the window starts at YRangeRealtimeLast.Minimum +
                    // Maximum - Value + Minimum. With slider bounds 100..350, Value 350 gives a
                    // start 100 above that minimum, and Value 100 gives a start 350 above it; the
                    // window is always YPeriod high.
                    mwdPlots[trackcount].yAxis1.Range = new Range(YRangeRealtimeLast.Minimum + slideDepthTime.Maximum - slideDepthTime.Value + slideDepthTime.Minimum, YRangeRealtimeLast.Minimum + slideDepthTime.Maximum - slideDepthTime.Value + slideDepthTime.Minimum + YPeriod);

                }
            }
            catch (Exception ex)
            {

            }
        } //realtimeplotscroll

        private void DrawUpdateRealtimePlot(PlotInfo plotinfo, int oldcount, int oldcountDepth)
        {
            // Nothing arrived in either source since the last call, so the plot is not rebuilt.
            if (oldcountDepth == RealtimeDataRecordDepthArray.Count && oldcount == RealtimeDataRecordArray.Count)
            {
                return;
            }
            List<DataRecordShort> tmprealtimearray = new List<DataRecordShort>();

            // New depth-indexed records, from oldcountDepth onward, are gathered first; the order
            // of gathering does not matter because the combined batch is sorted by time below.
            for (int i = oldcountDepth; i < RealtimeDataRecordDepthArray.Count; i++)
            {
                // A record is kept only if its tag is one of the realtime track tags, its value is
                // not -999.25 (treated here as the missing-value marker) and it is flagged
                // visible.
                if (realtimetracktagindex.Contains((int)RealtimeDataRecordDepthArray[i].tagidx) && RealtimeDataRecordDepthArray[i].value != -999.25 && RealtimeDataRecordDepthArray[i].visible == true)
                {
                    // YAxisType 0 plots against measured depth and 1 against true vertical depth,
                    // so a record lacking the needed depth is dropped; any other type plots
                    // against time and needs no depth.
                    if (plotinfo.YAxisType == 0)
                    {
                        if (RealtimeDataRecordDepthArray[i].depth != -999.25)
                        {
                            tmprealtimearray.Add(RealtimeDataRecordDepthArray[i]);
                        }
                    }
                    else if (plotinfo.YAxisType == 1)
                    {
                        if (RealtimeDataRecordDepthArray[i].tvdepth != -999.25)
                        {
                            tmprealtimearray.Add(RealtimeDataRecordDepthArray[i]);
                        }
                    }
                    else
                    {
                        tmprealtimearray.Add(RealtimeDataRecordDepthArray[i]);
                    }
                }

            }

            // The same filter is then applied to the new time-indexed records, starting at
            // oldcount.
            for (int i = oldcount; i < RealtimeDataRecordArray.Count; i++)
            {
                if (realtimetracktagindex.Contains((int)RealtimeDataRecordArray[i].tagidx) && RealtimeDataRecordArray[i].value != -999.25 && RealtimeDataRecordArray[i].visible == true)
                {
                    if (plotinfo.YAxisType == 0)
                    {
                        if (RealtimeDataRecordArray[i].depth != -999.25)
                        {
                            tmprealtimearray.Add(RealtimeDataRecordArray[i]);
                        }
                    }
                    else if (plotinfo.YAxisType == 1)
                    {
                        if (RealtimeDataRecordArray[i].tvdepth != -999.25)
                        {
                            tmprealtimearray.Add(RealtimeDataRecordArray[i]);
                        }
                    }
                    else
                    {
                        tmprealtimearray.Add(RealtimeDataRecordArray[i]);
                    }
                }

            }

            // Only the new batch is sorted by datetime before it is appended; records already in
            // the list are not re-sorted.
            RealtimeDataRecordArrayForPlot.AddRange(tmprealtimearray.Where(x => x.visible == true).OrderBy(p => p.datetime));

            // With 10 or fewer records the list is neither trimmed nor redrawn.
            if (RealtimeDataRecordArrayForPlot.Count > 10)//save memory by discard old data
            {
                // Cut-off time: RealtimePlotMaxTimeSpan minutes before the newest record.
                DateTime lasttime = RealtimeDataRecordArrayForPlot.Last().datetime.AddMinutes(-1 * RealtimePlotMaxTimeSpan);
                // Trimming waits for 30 extra minutes of history so it does not run on every call.
                // With the default span of 10, it starts once the data covers 40 minutes and keeps
                // only the last 10.
                if ((RealtimeDataRecordArrayForPlot.Last().datetime - RealtimeDataRecordArrayForPlot.First().datetime).TotalMinutes >= RealtimePlotMaxTimeSpan + 30)
                {
                    RealtimeDataRecordArrayForPlot = RealtimeDataRecordArrayForPlot.Where(x => x.datetime >= lasttime).ToList();
                }
                // Redraws from CurrentPlotInfo, not from the plotinfo argument, which is only used
                // for the filtering above.
                PrepareRealtimePlot(CurrentPlotInfo, CurrentProjectInfo, RealtimeDataRecordArrayForPlot, projectTags);

                // Invalidate asks the panel to repaint with the rebuilt plot.
                panelUserPlotArea.Invalidate();
            }

        }// draw update realtime


        //data procedure
        private void ReqUpdateDataFromSurveyDB(string projectname, int StartRecordID)
        {
            try
            {
                // Opens the survey database stored in the folder for this project.
                MyDb db = new MyDb(ProjectFolder + projectname, "Project_SurveyData_Local.db");
                db.OpenDB();

                BTreeCursor cursor = db.MyDB.Cursor();
                KeyValuePair<DatabaseEntry, DatabaseEntry> cursorCurrent;
                DatabaseEntry key = new DatabaseEntry();
                // Keys are record IDs written as 8 zero-padded ASCII digits, so StartRecordID 42
                // becomes "00000042" and keys sort in numeric order.
                key.Data = Encoding.ASCII.GetBytes(StartRecordID.ToString("D8"));
                // With exact set to false, Berkeley DB places the cursor on the smallest key equal
                // to or greater than the given key; if no such key exists, nothing is read.
                if (cursor.Move(key, false))
                {

                    cursorCurrent = cursor.Current;
                    PPSSURVEYDATA ppsdata10 = GetPPSSURVEYDATAFromBuffer(cursorCurrent.Value.Data);
                    // The record under the first cursor position is checked and converted here;
                    // the loop below handles every later key.
                    if (ppsdata10.recordid >= StartRecordID)
                    {
                        ppsdata10 = GetPPSSURVEYDATAFromBuffer(cursorCurrent.Value.Data);
                        SurveyDataRecord rt0 = new SurveyDataRecord();

                        rt0.recordnumber = ppsdata10.recordid;
                        // The timestamp is taken as seconds since the Unix epoch in UTC and shown
                        // in local time.
                        rt0.datetime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(ppsdata10.timestamp).ToLocalTime();
                        rt0.depthoriginal = ppsdata10.depth;
                        // The run's survey offset is subtracted from real depths only; a -999.25
                        // depth stays -999.25, so the missing marker is not shifted.
                        if (rt0.depthoriginal != -999.25)
                        {
                            rt0.depth = rt0.depthoriginal - (float)CurrentRunInfoRealtime.surveyoffset;
                        }
                        else
                        {
                            rt0.depth = (float)-999.25;
                        }

                        // The valid flag is copied from the record, but every survey record starts
                        // hidden whether it is valid or not.
                        if (ppsdata10.valid == 0)
                        {
                            rt0.valid = false;
                            rt0.visible = false;
                        }
                        else
                        {
                            rt0.valid = true;
                            rt0.visible = false;
                        }

                        rt0.drillingmode = ppsdata10.drillingmode;
                        rt0.valueAZ = ppsdata10.valueAZ;
                        rt0.valueINC = ppsdata10.valueINC;
                        rt0.valueDIP = ppsdata10.valueDIP;

                        rt0.valueGT = ppsdata10.valueGT;
                        rt0.valueBT = ppsdata10.valueBT;

                        rt0.valueGX = ppsdata10.valueGX;
                        rt0.valueGY = ppsdata10.valueGY;
                        rt0.valueGZ = ppsdata10.valueGZ;

                        rt0.valueBX = ppsdata10.valueBX;
                        rt0.valueBY = ppsdata10.valueBY;
                        rt0.valueBZ = ppsdata10.valueBZ;



                        SurveyDataRecordArray.Add(rt0);
                    }
                    // Walks the rest of the B-tree in key order, applying the same conversion as
                    // above to each record.
                    while (cursor.MoveNext())
                    {
                        cursorCurrent = cursor.Current;
                        ppsdata10 = GetPPSSURVEYDATAFromBuffer(cursorCurrent.Value.Data);
                        if (ppsdata10.recordid >= StartRecordID)
                        {
                            ppsdata10 = GetPPSSURVEYDATAFromBuffer(cursorCurrent.Value.Data);
                            SurveyDataRecord rt0 = new SurveyDataRecord();

                            rt0.recordnumber = ppsdata10.recordid;
                            rt0.datetime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(ppsdata10.timestamp).ToLocalTime();
                            rt0.depthoriginal = ppsdata10.depth;
                            if (rt0.depthoriginal != -999.25)
                            {
                                rt0.depth = rt0.depthoriginal - (float)CurrentRunInfoRealtime.surveyoffset;
                            }
                            else
                            {
                                rt0.depth = (float)-999.25;
                            }


                            if (ppsdata10.valid == 0)
                            {
                                rt0.valid = false;
                                rt0.visible = false;
                            }
                            else
                            {
                                rt0.valid = true;
                                rt0.visible = false;
                            }

                            rt0.drillingmode = ppsdata10.drillingmode;
                            rt0.valueAZ = ppsdata10.valueAZ;
                            rt0.valueINC = ppsdata10.valueINC;
                            rt0.valueDIP = ppsdata10.valueDIP;

                            rt0.valueGT = ppsdata10.valueGT;
                            rt0.valueBT = ppsdata10.valueBT;

                            rt0.valueGX = ppsdata10.valueGX;
                            rt0.valueGY = ppsdata10.valueGY;
                            rt0.valueGZ = ppsdata10.valueGZ;

                            rt0.valueBX = ppsdata10.valueBX;
                            rt0.valueBY = ppsdata10.valueBY;
                            rt0.valueBZ = ppsdata10.valueBZ;



                            SurveyDataRecordArray.Add(rt0);
                        }
                    }
                }



                // The cursor is closed before the database.
                cursor.Close();
                db.CloseDB();
            }
            catch (Exception ex)
            {

            }
        }// ReqUpdate

        /// <summary>
        /// Appends to each visible track's curves the records of ActiveDataRecordArray from index
        /// oldcount onward, and updates the shared y range and the scroll slider bounds to match.
        /// </summary>
        private void UpdatePlotAndTable(PlotInfo plotinfo, int oldcount)
        {
            // Keeps the current window height and resets the zoom bar to its fit position before
            // the new data is drawn.
            OriginalYPeriod = YPeriod;
            trackBarZoom.Value = 10; //Fit 
            // Sizes the grid to one row per active record.
            dataGridViewData.RowCount = ActiveDataRecordArray.Count;
            // Track index i also indexes mwdPlots, so tracks and plots must be in the same order,
            // hidden tracks included.
            for (int i = 0; i < plotinfo.TrackInfoList.Count; i++)
            {
                TrackInfo ti = plotinfo.TrackInfoList[i];

                if (ti.Visible && ActiveDataRecordArray.Count > 0)
                {
                    for (int l = 0; l < ti.CurveTagList.Count; l++)
                    {
                        // A curve whose tag has no column index (-1) is skipped.
                        int columnIndex = GetTagIdx(ti.CurveTagList[l].DataTag);
                        if (columnIndex != (-1))
                        {
                            // xs holds the y-axis quantity (depth, TVD or time) and ys holds the
                            // curve values; they are passed swapped to PlotXYAppend, so values run
                            // horizontally and depth or time runs vertically.
                            List<double> xs = new List<double>();
                            List<double> ys = new List<double>();
                            for (int a = oldcount; a < ActiveDataRecordArray.Count; a++)
                            {
                                // A record is skipped when it has no value for this column, so xs
                                // and ys stay the same length.
                                if (ActiveDataRecordArray[a].valuelist[columnIndex] != (-999.25))
                                {
                                    if (plotinfo.YAxisType == 0)
                                    {
                                        xs.Add(ActiveDataRecordArray[a].depth);
                                    }
                                    else if (plotinfo.YAxisType == 1)
                                    {
                                        xs.Add(ActiveDataRecordArray[a].tvdepth);
                                    }
                                    else
                                    {
                                        // For time plots, DataConverter turns the DateTime into a
                                        // double so it can share the numeric axis.
                                        xs.Add((double)DataConverter.Convert(ActiveDataRecordArray[a].datetime, typeof(double)));
                                    }
                                    // Smoothing averages the non-missing values of all neighbours
                                    // whose measured depth is within SmoothSpan/2 of this record,
                                    // even when the axis is TVD or time.
                                    if (ti.CurveTagList[l].Smoothing)
                                    {
                                        double sum = 0;
                                        int m = a;
                                        int n = 0;
                                        // The backward scan starts at record a itself and stops at
                                        // the first record outside the window, so it relies on
                                        // records being in depth order. Example: with SmoothSpan 1
                                        // and depths 10.0, 10.4, 10.5, 11.2, record 10.4 averages
                                        // the first three.
                                        while ((m >= 0) && Math.Abs(ActiveDataRecordArray[a].depth - ActiveDataRecordArray[m].depth) <= ti.CurveTagList[l].SmoothSpan / 2.0)
                                        {
                                            if (ActiveDataRecordArray[m].valuelist[columnIndex] != (-999.25))
                                            {
                                                sum += ActiveDataRecordArray[m].valuelist[columnIndex];
                                                n++;
                                            }
                                            m--;
                                        }
                                        // The forward scan starts after a so that a is not counted
                                        // twice.
                                        m = a + 1;
                                        if (m < ActiveDataRecordArray.Count)
                                        {
                                            while ((m < ActiveDataRecordArray.Count) && Math.Abs(ActiveDataRecordArray[a].depth - ActiveDataRecordArray[m].depth) <= ti.CurveTagList[l].SmoothSpan / 2.0)
                                            {
                                                if (ActiveDataRecordArray[m].valuelist[columnIndex] != (-999.25))
                                                {
                                                    sum += ActiveDataRecordArray[m].valuelist[columnIndex];
                                                    n++;
                                                }

                                                m++;
                                            }
                                        }
                                        // n is at least 1 whenever the span is not negative,
                                        // because record a has a value and is at distance 0.
                                        ys.Add(sum / n);
                                    }
                                    else
                                    {
                                        ys.Add(ActiveDataRecordArray[a].valuelist[columnIndex]);
                                    }

                                }
                            }

                            try
                            {
                                // The range starts from the current YRange, so it only grows and
                                // always covers the data plotted earlier.
                                double ymin = YRange.Minimum;
                                double ymax = YRange.Maximum;
                                if (plotinfo.YAxisType == 0)
                                {
                                    for (int f = oldcount; f < ActiveDataRecordArray.Count; f++)
                                    {
                                        if (ActiveDataRecordArray[f].depth < ymin)
                                            ymin = ActiveDataRecordArray[f].depth;
                                        if (ActiveDataRecordArray[f].depth > ymax)
                                            ymax = ActiveDataRecordArray[f].depth;

                                    }
                                }
                                else if (plotinfo.YAxisType == 1)
                                {
                                    for (int f = oldcount; f < ActiveDataRecordArray.Count; f++)
                                    {
                                        if (ActiveDataRecordArray[f].tvdepth < ymin)
                                            ymin = ActiveDataRecordArray[f].tvdepth;
                                        if (ActiveDataRecordArray[f].tvdepth > ymax)
                                            ymax = ActiveDataRecordArray[f].tvdepth;
                                    }
                                }
                                else
                                {
                                    for (int f = oldcount; f < ActiveDataRecordArray.Count; f++)
                                    {
                                        if ((double)DataConverter.Convert(ActiveDataRecordArray[f].datetime, typeof(double)) < ymin)
                                            ymin = (double)DataConverter.Convert(ActiveDataRecordArray[f].datetime, typeof(double));
                                        if ((double)DataConverter.Convert(ActiveDataRecordArray[f].datetime, typeof(double)) > ymax)
                                            ymax = (double)DataConverter.Convert(ActiveDataRecordArray[f].datetime, typeof(double));
                                    }
                                }
                                // The widened range is stored back into the shared YRange used by
                                // the next call.
                                YRange = new Range(ymin, ymax);
                                // For time plots, the slider runs from 0 to the width of the
                                // range, in the units DataConverter yields.
                                if (plotinfo.YAxisType >= 2)
                                {
                                    if (YRange.Maximum > YRange.Minimum)
                                    {
                                        slideDepthTime.Minimum = 0;
                                        slideDepthTime.Maximum = (int)(YRange.Maximum - YRange.Minimum);
                                    }
                                }
                                else
                                {
                                    // For depth plots, the slider covers the possible window
                                    // starts: a range of 100..550 with YPeriod 200 gives slider
                                    // bounds 100..350. The slider is left unchanged when all the
                                    // data fits in one window.
                                    if (YRange.Maximum - YPeriod > YRange.Minimum)
                                    {
                                        slideDepthTime.Minimum = (int)Math.Floor(YRange.Minimum);
                                        slideDepthTime.Maximum = (int)Math.Ceiling(YRange.Maximum - YPeriod);
                                    }
                                }

                                // The plot index l must match the curve's position in
                                // CurveTagList.
                                mwdPlots[i].MwdScatterGraph.Plots[l].PlotXYAppend(ys.ToArray(), xs.ToArray());
                            }

                            catch (Exception ex)
                            {

                            }

                        }
                    }
                }

            }
        } //plotandtable

        /// <summary>
        /// Copies the raw bytes to unmanaged memory and marshals them into a PPSDATA; the buffer
        /// must be at least as long as the marshalled structure.
        /// </summary>
        public PPSDATA GetPPSDATAFromBuffer(byte[] bff)
        {
            PPSDATA retvalue;
            IntPtr buf = Marshal.AllocHGlobal(bff.Length);
            Marshal.Copy(bff, 0, buf, bff.Length);
            retvalue = (PPSDATA)Marshal.PtrToStructure(buf, typeof(PPSDATA));
            Marshal.FreeHGlobal(buf);
            return retvalue;

        }

        public byte[] GetBufferFromPPSDATA(PPSDATA thePPSDATA)
        {
            byte[] buffer;
            // The buffer size is fixed at 24 bytes, so this relies on PPSDATA marshalling to
            // exactly 24 bytes.
            IntPtr buf = Marshal.AllocHGlobal(24);
            Marshal.StructureToPtr(thePPSDATA, buf, true);
            buffer = new byte[24];
            Marshal.Copy(buf, buffer, 0, 24);
            Marshal.FreeHGlobal(buf);
            return buffer;
        }

        /// <summary>
        /// Creates the NetworkClient kept in the client field and returns true without checking the
        /// connection.
        /// </summary>
        private bool initialClient(string ipaddress, int port)
        {
            client = new NetworkClient(ipaddress, true, port, 10000, 10000, 65536, 24 * 60 * 60 * 1000, false, null, null, null);
            return true;
        }


        /// <summary>
        /// The inverse of GetBufferFromPPSSURVEYDATA; ReqUpdateDataFromSurveyDB uses it to decode
        /// every database value.
        /// </summary>
        public PPSSURVEYDATA GetPPSSURVEYDATAFromBuffer(byte[] bff)
        {
            PPSSURVEYDATA retvalue;
            IntPtr buf = Marshal.AllocHGlobal(bff.Length);
            Marshal.Copy(bff, 0, buf, bff.Length);
            retvalue = (PPSSURVEYDATA)Marshal.PtrToStructure(buf, typeof(PPSSURVEYDATA));
            Marshal.FreeHGlobal(buf);
            return retvalue;

        }

        public byte[] GetBufferFromPPSSURVEYDATA(PPSSURVEYDATA thePPSDATA)
        {
            byte[] buffer;
            // The buffer takes the whole marshalled PPSSURVEYDATA, the record layout stored in
            // the survey database.
            int size = Marshal.SizeOf(typeof(PPSSURVEYDATA));
            IntPtr buf = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(thePPSDATA, buf, true);
            buffer = new byte[size];
            Marshal.Copy(buf, buffer, 0, size);
            Marshal.FreeHGlobal(buf);
            return buffer;
        }





        #endregion

        #region properties
        /// <summary>
        /// Height of the visible y window; the scroll handler uses it as the axis range width, and
        /// the slider bounds leave room for it.
        /// </summary>
        private double YPeriod;
        /// <summary>
        /// Copy of YPeriod saved each time UpdatePlotAndTable runs.
        /// </summary>
        private double OriginalYPeriod;
        //realtime datagridviewchange handle
        private System.Windows.Forms.DataGridView dataGridViewData;
        //plotarea winproce
        private TrackBar slideDepthTime;
        //realtimev plot area zoom
        private TrackBar trackBarZoom;
        /// <summary>
        /// Panel repainted after each realtime plot rebuild.
        /// </summary>
        private BufferedPanel panelUserPlotArea; 
        public ProjectInfo CurrentProjectInfo;
        private PlotInfo CurrentPlotInfo;
        public RunInfo CurrentRunInfoRealtime;
        private List<PlotInfo> Plots;


        private List<CurveTag> projectTags;

        /// <summary>
        /// One plot per track, in the same order as the current plot's TrackInfoList.
        /// </summary>
        private MwdPlot[] mwdPlots; //> plot manager
        /// <summary>
        /// Running y range of all plotted data; it starts at 0..1 and is only widened.
        /// </summary>
        private Range YRange = new Range(0.0d, 1.0d);
        /// <summary>
        /// Its Minimum is the base that the slider position is added to when scrolling.
        /// </summary>
        private Range YRangeRealtimeLast = new Range(0.0d, 1.0d); //used for comparison in realtime plot scroll handle
        /// <summary>
        /// Tag indices accepted by the realtime filter; records with other tags are not plotted.
        /// </summary>
        List<int> realtimetracktagindex = new List<int>(); //temp variable for realtime index
        /// <summary>
        /// Minutes of realtime data kept after a trim.
        /// </summary>
        int RealtimePlotMaxTimeSpan = 10;
        NetworkClient client;






        #endregion
    }
}
