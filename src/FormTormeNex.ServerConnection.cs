/*
 * Connects the form to a remote data server and keeps polling it on a background thread until the
 * user disconnects. buttonConnect_Click loads local records, opens the client and starts a loop.
 * Each pass of the loop asks the server for new plot, depth and survey records and stores them. It
 * then reads them back from the local stores and resizes the grids, sample readouts and realtime
 * plot on the UI thread. The shared bReceivingData flag is the only stop signal:
 * buttonDisconnect_Click clears it, and the loop then disconnects and restores the buttons. The
 * same partial class also saves tag and plot settings and builds the plot panels for a run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Linq;
using TestShared;
using TcpComms;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // The settings, request and report panels stay disabled while local data is loaded, so
            // the user cannot change the run while the depth list is rebuilt.
            splitContainerSettings.Enabled = false;
            panelRealTimeRequest.Enabled = false;
            panelReport.Enabled = false;
            this.tabControlDataView.SelectedIndex = 3;
			toolStripStatusLabelConnection.Text = "Connecting to the server...";
            toolStripStatusLabelConnection.ForeColor = Color.Green;

            LoadDBData();
            // Resetting the depth record ID before the read means the depth list is refilled from
            // the start for the selected run, not continued from a previous one.
            LastDepthRecordID = 0;
            ReqUpdateDataFromDepthDB(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);
            // Sorting by datetime keeps the depth rows in time order, whatever order the read
            // returns them in.
            RealtimeDataRecordDepthArray = RealtimeDataRecordDepthArray.OrderBy(p => p.datetime).ToList();
            dataGridViewDepthData.RowCount = RealtimeDataRecordDepthArray.Count;
            
            // The tie-in values of the realtime run are shown with two decimals, for example
            // 1523.456 becomes "1523.46".
            labelTieinDepth.Text = CurrentRunInfoRealtime.depthtiein.ToString("F2");
            labelTieinTVD.Text = CurrentRunInfoRealtime.TVDtiein.ToString("F2");
            labelTieinINC.Text = CurrentRunInfoRealtime.inctiein.ToString("F2");
            labelTieinAZ.Text = CurrentRunInfoRealtime.aztiein.ToString("F2");
            labelTieinNS.Text = CurrentRunInfoRealtime.NStiein.ToString("F2");
            labelTieinEW.Text = CurrentRunInfoRealtime.EWtiein.ToString("F2");

            splitContainerSettings.Enabled = true;
            panelRealTimeRequest.Enabled = true;
            panelReport.Enabled = true;
            // If the first connection attempt fails, no polling thread is started and the Connect
            // button is enabled again so the user can retry.
            initialClient(IPAddress, Port);
            if (!ConnectToServer())
            {
                MessageBox.Show("Failed to connect to the server");
                buttonConnect.Enabled = true;
                return;
            }
            buttonDisconnect.Enabled = true;
            bReceivingData = true;
            // The polling loop runs off the UI thread, so every control change inside it is
            // marshalled through Invoke or BeginInvoke on one of the form's controls.
            Thread pollThread = new Thread((ThreadStart)(() =>
            {
                // The Connect button and run selector are locked for the whole session, so the run
                // name used in every request stays the same.
                if (this.dataGridViewSurveyData.InvokeRequired)
                {
                    this.dataGridViewSurveyData.BeginInvoke(new Action(() =>
                    {
                        this.buttonConnect.Enabled = false;
                        this.comboBoxRealtimeRun.Enabled = false;
                        this.buttonDisconnect.Enabled = true;
                    }));
                }
                else
                {
                    this.buttonConnect.Enabled = false;
                    this.comboBoxRealtimeRun.Enabled = false;
                    this.buttonDisconnect.Enabled = true;
                }
                // Each pass runs the full request cycle and then waits about 4 seconds, with a 500
                // ms pause in the middle. Clearing bReceivingData ends the loop within about 100
                // ms of either wait.
                while (bReceivingData)
                {
                    try
                    {
                        // A dropped connection is retried once per pass, and the request steps
                        // below run only if that retry succeeds.
                        if (!client.Connected)
                        {
                            ConnectToServer();
                        }
                        if (client.Connected)
                        {
                            //get surver data first.
                            ReqProjectDataFromServer(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);
                            // The record counts are taken before the new data arrives, so
                            // DrawUpdateRealtimePlot receives where the new plot and depth records
                            // begin.
                            int oldcount = RealtimeDataRecordArray.Count;
                            int oldcountDepth = RealtimeDataRecordDepthArray.Count;
                            ReqUpdateDataFromDepthDB(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);
                            // ReqProjectDataFromServer has just set LastPlotRecordID from the last
                            // stored record, so this read starts at the record after it.
                            ReqUpdateDataFromDB(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname, LastPlotRecordID + 1);

                            try
                            {

                            // The worker thread must not touch controls directly; updates are
                            // run with Invoke, so the drawing finishes before the next
                            // requests start changing the record lists.
                            if (this.dataGridViewRealtime.InvokeRequired)
                            {
                                this.dataGridViewRealtime.Invoke(new Action(() =>
                                {
                                    dataGridViewRealtime.RowCount = RealtimeDataRecordArray.Count;
                                    dataGridViewDepthData.RowCount = RealtimeDataRecordDepthArray.Count;
                                    int c = userControlSamples.Count;
                                    // Samples are walked from last to first while c counts down
                                    // from the number of sample controls, so the last sample fills
                                    // the last control. Samples whose tag index lies outside
                                    // projectTags are skipped and use no control. For example,
                                    // with 3 controls and 3 valid samples, samples 2, 1 and 0 go
                                    // to controls 2, 1 and 0.
                                    for (int ii = RealtimeDataRecordSamples.Count - 1; ii >= 0; ii--)
                                    {
                                        DataRecordShort dr = RealtimeDataRecordSamples[ii];
                                        if (dr.tagidx >= projectTags.Count)
                                            continue;
                                        c--;
                                        string vv = "---";
                                        string tt = "---";
                                        // -999.25 is treated as "no value", and the control then
                                        // shows "---" for both value and time. Otherwise the value
                                        // has four decimals and the time is shown as HH:mm:ss.
                                        if (dr.value != -999.25)
                                        {
                                            vv = dr.value.ToString("F4");
                                            tt = dr.datetime.ToString("HH:mm:ss");
                                        }
                                        userControlSamples[c].UpdateValue(vv, tt);
                                    }
                                    DrawUpdateRealtimePlot(CurrentPlotInfo, oldcount, oldcountDepth);
                                }
                                ));
                            }
                            else
                            {
                                // This branch runs only if the loop is somehow already on the UI
                                // thread, and it applies the same row counts and sample updates
                                // directly.
                                dataGridViewRealtime.RowCount = RealtimeDataRecordArray.Count;
                                dataGridViewDepthData.RowCount = RealtimeDataRecordDepthArray.Count;
                                int c = userControlSamples.Count;
                                for (int ii = RealtimeDataRecordSamples.Count - 1; ii >= 0; ii--)
                                {
                                    DataRecordShort dr = RealtimeDataRecordSamples[ii];
                                    if (dr.tagidx >= projectTags.Count)
                                        continue;
                                    c--;
                                    string vv = "---";
                                    string tt = "---";
                                    if (dr.value != -999.25)
                                    {
                                        vv = dr.value.ToString("F4");
                                        tt = dr.datetime.ToString("HH:mm:ss");
                                    }
                                    userControlSamples[c].UpdateValue(vv, tt);
                                    DrawUpdateRealtimePlot(CurrentPlotInfo, oldcount, oldcountDepth);
                                }
                            }

                            }
                            catch (Exception)
                            {
                            }

                       
                            //wait 500 ms
                            int cms = Environment.TickCount;
                            // The 500 ms pause is split into 100 ms sleeps, so a disconnect is
                            // noticed during the wait and is not delayed by the whole interval.
                            int delay = 0;
                            do
                            {
                                Thread.Sleep(100);
                                delay = Environment.TickCount - cms;
                            } while (delay < 500 && bReceivingData);

                            // The survey request sets LastPlotSurveyRecordID, and the local survey
                            // read that follows starts at the record after it. The two calls must
                            // stay in this order.
                            ReqProjectDataFromSurveyServer(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);
                            ReqUpdateDataFromSurveyDB(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname, LastPlotSurveyRecordID + 1);
                            
                            // TVD is recalculated after the survey update, so the figures include
                            // the records just stored.
                            CalculateTVD();

                            if(this.dataGridViewSurveyData.InvokeRequired)
                            {
                            
                                // BeginInvoke does not wait for the UI. A grid is resized and
                                // scrolled to its last row only when its record count has changed,
                                // so a user's scroll position is kept when nothing new arrived.
                                this.dataGridViewSurveyData.BeginInvoke(new Action(() =>
                                {
                                    if (dataGridViewRealtime.RowCount != RealtimeDataRecordArray.Count)
                                    {
                                        dataGridViewRealtime.RowCount = RealtimeDataRecordArray.Count;
                                        dataGridViewRealtime.FirstDisplayedScrollingRowIndex = dataGridViewRealtime.RowCount - 1;
                                    }
                                    if (dataGridViewDepthData.RowCount != RealtimeDataRecordDepthArray.Count)
                                    {
                                        dataGridViewDepthData.RowCount = RealtimeDataRecordDepthArray.Count;
                                        dataGridViewDepthData.FirstDisplayedScrollingRowIndex = dataGridViewDepthData.RowCount - 1;
                                    }
                                    if (dataGridViewSurveyData.RowCount != SurveyDataRecordArray.Count)
                                    {
                                        dataGridViewSurveyData.RowCount = SurveyDataRecordArray.Count;
                                        dataGridViewSurveyData.FirstDisplayedScrollingRowIndex = dataGridViewSurveyData.RowCount - 1;
                                    }
                                    
                                }
                                ));
                            }
                            else
                            {
                                if (dataGridViewRealtime.RowCount != RealtimeDataRecordArray.Count)
                                {
                                    dataGridViewRealtime.RowCount = RealtimeDataRecordArray.Count;
                                    dataGridViewRealtime.FirstDisplayedScrollingRowIndex = dataGridViewRealtime.RowCount - 1;
                                }
                                if (dataGridViewDepthData.RowCount != RealtimeDataRecordDepthArray.Count)
                                {
                                    dataGridViewDepthData.RowCount = RealtimeDataRecordDepthArray.Count;
                                    dataGridViewDepthData.FirstDisplayedScrollingRowIndex = dataGridViewDepthData.RowCount - 1;
                                }
                                if (dataGridViewSurveyData.RowCount != SurveyDataRecordArray.Count)
                                {
                                    dataGridViewSurveyData.RowCount = SurveyDataRecordArray.Count;
                                    dataGridViewSurveyData.FirstDisplayedScrollingRowIndex = dataGridViewSurveyData.RowCount - 1;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in a pass drops the connection. The next pass then tries
                        // to reconnect, provided bReceivingData is still set.
                        DisconnectFromServer();
                    }
                    //wait 4000 ms
                    int timems = Environment.TickCount;
                    int time = 0;
                    do
                    {
                        Thread.Sleep(100);
                        time = Environment.TickCount - timems;
                    } while (time < 4000 && bReceivingData);
                }
                // Once the flag is cleared, the loop disconnects itself and then re-enables
                // Connect, so the button comes back only after the socket is closed.
                DisconnectFromServer();
                if (this.dataGridViewSurveyData.InvokeRequired)
                {

                    this.dataGridViewSurveyData.BeginInvoke(new Action(() =>
                    {
                        this.buttonConnect.Enabled = true;
                        this.buttonDisconnect.Enabled = false;
                    }
                    ));
                }
                else
                {
                    this.buttonConnect.Enabled = true;
                    this.buttonDisconnect.Enabled = false;
                }
            }));
            pollThread.Start();
            buttonDisconnect.Enabled = true;
             
        }

        /// <summary>
        /// Disconnect only clears the flag. The polling thread closes the connection and restores
        /// the buttons when its current wait or request finishes.
        /// </summary>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            bReceivingData = false;
            buttonConnect.Enabled = true;
            // The run selector is unlocked only while buttonStartDepth reads "Open Port". In any
            // other state it stays locked.
            if (buttonStartDepth.Text == "Open Port")
            {
                this.comboBoxRealtimeRun.Enabled = true;
            }
        }

        /// <summary>
        /// Tags are written to TAG.dat in the project folder. Then each plot curve takes the unit
        /// of its matching project tag, and the plot settings are saved as XML.
        /// </summary>
        private void SaveSettings()
        {
            string dbpath = ProjectFolder + CurrentProjectName;
            SaveTags(dbpath + "\\TAG.dat");
            for (int ii = 0; ii < Plots.Count; ii++)
            {
                for (int jj = 0; jj < Plots[ii].TrackInfoList.Count; jj++)
                {
                    for (int ll = 0; ll < Plots[ii].TrackInfoList[jj].CurveTagList.Count; ll++)//update unit
                    {
                        int tid = GetTagIdx(Plots[ii].TrackInfoList[jj].CurveTagList[ll].DataTag);
                        // GetTagIdx returns a negative index for a curve whose tag is not among
                        // the project tags. Such a curve keeps its saved unit.
                        if (tid >= 0)
                        {
                            Plots[ii].TrackInfoList[jj].CurveTagList[ll].Unit = projectTags[tid].Unit;
                        }
                    }
                }
            }
            SavePlotSettingsXML(dbpath);
        }

        /// <summary>
        /// Rebuilds the plot area for a plot layout. At most the first three tracks get a panel,
        /// and a data grid column is added for every curve of each visible track.
        /// </summary>
        private void InitialMwdPlot(PlotInfo plotinfo, NationalInstruments.UI.Range yrange)
        {
            int PanelId = 0;
            // Every existing panel is disposed before the rebuild. A slot whose track is hidden is
            // not recreated and keeps its disposed panel.
            for (int ii = 0; ii < mwdPlots.Length; ii++)//hide all panels.
            {
                mwdPlots[ii].Dispose();
            }

            for (int ii = 0; ii < plotinfo.TrackInfoList.Count && ii < 3; ii++)
            {
                TrackInfo ti = plotinfo.TrackInfoList[ii];
                if (!ti.Visible)
                    continue;
                mwdPlots[ii] = new MwdPlot();
                mwdPlots[ii].Dock = System.Windows.Forms.DockStyle.Fill;
                // Panels go into the table by PanelId, which counts only visible tracks. Visible
                // tracks are therefore packed from column 0 with no gaps.
                this.tableLayoutPanelPlot.Controls.Add(mwdPlots[ii], PanelId, 0);
                PanelId+=1;
                // Only the leftmost visible panel shows the y axis. The other panels get 7-pixel
                // top and bottom padding in their second split panel.
                if (PanelId == 1)
                    mwdPlots[ii].yAxis1.Visible = true;
                else
                    mwdPlots[ii].splitContainerPlotLengend.Panel2.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
                for (int jj = 0; jj < ti.CurveTagList.Count; jj++)
                {
                    DataGridViewTextBoxColumn equipmentColumn = new DataGridViewTextBoxColumn();
                    equipmentColumn.HeaderText = ti.CurveTagList[jj].DataTag;
                    equipmentColumn.Name = ti.CurveTagList[jj].DataTag;
                    equipmentColumn.ReadOnly = true;
                    dataGridViewData.Columns.Add(equipmentColumn);
                }
                // For y-axis types 0 and 1, a range shorter than YPeriod is widened from its
                // minimum. For example, 100–120 with a YPeriod of 50 becomes 100–150. The widened
                // range is then kept for the later tracks as well.
                if (plotinfo.YAxisType <= 1)
                {
                    if (yrange.Maximum - yrange.Minimum < YPeriod)
                    {
                        yrange = new NationalInstruments.UI.Range(yrange.Minimum, yrange.Minimum + YPeriod);
                    }

                    mwdPlots[ii].InitialSetup(plotinfo, ii, yrange);
                }
                else
                {
                    mwdPlots[ii].InitialSetup(plotinfo, ii, yrange);
                    // For other y-axis types, the slider covers 0 to the truncated span of the
                    // range and starts at its maximum. For example, 0–3600.7 gives a maximum of
                    // 3600. The slider is shown even when the range is empty or reversed.
                    if (yrange.Maximum > yrange.Minimum)
                    {
                        slideDepthTime.Minimum = 0;
                        slideDepthTime.Maximum = (int)(yrange.Maximum - yrange.Minimum);
                        slideDepthTime.Value = slideDepthTime.Maximum;
                        slideDepthTime.Visible = true;
                    }
                    else
                    {
                        slideDepthTime.Visible = true;
                    }
                }
            }
        }
        /// <summary>
        /// Asks the server for plot records through request type 1, starting after the last record
        /// held locally. The response is stored with SaveBytesToDB, and the status bar shows how
        /// many records arrived.
        /// </summary>
        private void ReqProjectDataFromServer(string projectname)
        {
            if (client.Connected)
            {
                if (this.statusStripMain.InvokeRequired)
                {
                    this.statusStripMain.BeginInvoke(new Action(() =>
                    {
                        toolStripStatusLabelReceived.Text = " Receiving data...";
                    }));
                }
                else
                {
                    toolStripStatusLabelReceived.Text = " Receiving data...";
                }
                try
                {
                    int? bytesSent;
                    TestShared.TestRequest req = new TestShared.TestRequest();
                    //get last dates to send
                    LastPlotRecordID = GetLastDBRecord(projectname).recordid;

                    // The request is "projectname|" followed by an eight-digit number. That number
                    // is 1 when no record is stored, otherwise the last record ID divided by 10
                    // with integer division. For example, ID 1234 gives "00000123".
                    if (LastPlotRecordID == 0)
                    {
                        req.RequestString = projectname + "|" + (1).ToString("D8");
                    }
                    else
                    {
                        req.RequestString = projectname + "|" + ((LastPlotRecordID / 10).ToString("D8"));
                    }
                    // A failed send or response is ignored here and the connection is kept. A
                    // failure while reading the last local record reaches the outer catch and
                    // disconnects.
                    try
                    {
                        object response = client.Send(1, req, out bytesSent, false);
                        if (response != null)
                        {
                            // A non-null response is cast straight to TestResponse, and its
                            // ResponseString is handed to SaveBytesToDB along with the project
                            // name. The count it returns sets the status text.
                            TestShared.TestResponse data = (TestShared.TestResponse)response;

                            int cnt = SaveBytesToDB(data.ResponseString,projectname);
                            if (this.statusStripMain.InvokeRequired)
                            {
                                this.statusStripMain.BeginInvoke(new Action(() =>
                                {
                                    if (cnt > 0)
                                        toolStripStatusLabelReceived.Text = cnt.ToString() + " records received";
                                    else
                                        toolStripStatusLabelReceived.Text = "No record received";
                                }
                            ));
                            }
                        }
                        else
                        {
                            // A null response blanks the received-status label.
                            if (this.statusStripMain.InvokeRequired)
                            {
                                this.statusStripMain.BeginInvoke(new Action(() =>
                                {
                                    toolStripStatusLabelReceived.Text = "  ";
                                }
                                ));
                            }
                            else
                            {
                                toolStripStatusLabelReceived.Text = "  ";
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception)
                {
                    DisconnectFromServer();
                }
            }
        }
        /// <summary>
        /// Works like the plot-data request, but for survey records: it uses request type 0, the
        /// survey record ID and SaveBytesToSurveyDB.
        /// </summary>
        private void ReqProjectDataFromSurveyServer(string projectname)
        {
            if (client.Connected)
            {
                if (this.statusStripMain.InvokeRequired)
                {
                    this.statusStripMain.BeginInvoke(new Action(() =>
                    {
                        toolStripStatusLabelReceived.Text = " Receiving data...";
                    }));
                }
                else
                {
                    toolStripStatusLabelReceived.Text = " Receiving data...";
                }
                try
                {
                    int? bytesSent;
                    TestShared.TestRequest req = new TestShared.TestRequest();
                    //get last dates to send
                    LastPlotSurveyRecordID = GetLastDBSurveyRecord(projectname).recordid;

                    // The request number follows the same rule as the plot request: 1 when no
                    // survey record is stored, otherwise the last survey record ID divided by 10,
                    // padded to eight digits.
                    if (LastPlotSurveyRecordID == 0)
                    {
                        req.RequestString = projectname + "|" + (1).ToString("D8");
                    }
                    else
                    {
                        req.RequestString = projectname + "|" + ((LastPlotSurveyRecordID / 10).ToString("D8"));
                    }
                    // There is no inner catch here, so a failed send, a failed cast or a failed
                    // save disconnects the client through the catch below.
                    object response = client.Send(0, req, out bytesSent, false);
                    if (response != null)
                    {
                        TestShared.TestResponse data = (TestShared.TestResponse)response;

                        int cnt = SaveBytesToSurveyDB(data.ResponseString, projectname);
                        if (this.statusStripMain.InvokeRequired)
                        {
                            this.statusStripMain.BeginInvoke(new Action(() =>
                            {
                                if (cnt > 0)
                                    toolStripStatusLabelReceived.Text = cnt.ToString() + " records received";
                                else
                                    toolStripStatusLabelReceived.Text = "No record received";
                            }
                        ));
                        }
                    }
                    else
                    {
                        // A null response blanks the received-status label, the same as in the
                        // plot-data request.
                        if (this.statusStripMain.InvokeRequired)
                        {
                            this.statusStripMain.BeginInvoke(new Action(() =>
                            {
                                toolStripStatusLabelReceived.Text = "  ";
                            }
                            ));
                        }
                        else
                        {
                            toolStripStatusLabelReceived.Text = "  ";
                        }
                    }
                }
                catch (Exception)
                {
                    // After a disconnect the polling loop's connected check fails, so it tries to
                    // reconnect on its next pass.
                    DisconnectFromServer();
                }
            }
        }

    }
}
