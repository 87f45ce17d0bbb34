/*
 * Handles annotation and record edits from the plot and grids, the serial depth feed, and JPEG
 * export of the log plot. port_DataReceived appends serial text to rxData, cuts frames between
 * "&&" and "!!", parses tagged fields into the m_d fields and RealtimeDataRecordSnapshot, and
 * saves ROP and PVEL records when the depth moves. buttonStartDepth_Click opens or closes that
 * port, and timerDDU_Tick shows the depth. BitmapPlotPreviewShortJPEG sets shared preview scale
 * fields, sizes a bitmap and has PlotPaintShortJPEG draw it, and the add-annotation handler maps
 * mouse points back through those same fields. Edit dialogs save to their databases, and then,
 * depending on the edit, TVD, the grids and the plot are refreshed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Text;
using System.Globalization;

namespace TORMENEX
{
    public partial class FormTormeNex : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scrolls a panel to its end by docking a temporary empty control at the bottom, scrolling
        /// it into view and then detaching it. The using block disposes it, so no child is left
        /// behind in p.Controls.
        /// </summary>
        public void ScrollToBottom(Panel p)
        {
            using (Control c = new Control() { Parent = p, Dock = DockStyle.Bottom })
            {
                p.ScrollControlIntoView(c);
                c.Parent = null;
            }
        }
        /// <summary>
        /// Opens the annotation dialog preloaded with a new record at the last mouse point on the
        /// plot. On OK the dialog's list replaces AnnotationRecordList, is written to
        /// ANNOTATIONS.dat in the project folder, and the plot is redrawn. Cancel leaves both the
        /// list and the file unchanged.
        /// </summary>
        private void toolStripMenuItemAddAnnotation_Click(object sender, EventArgs e)
        {

            FormEditAnnotation fea = new FormEditAnnotation();
            fea.Setup(projectTags, AnnotationRecordList, CurrentPlotInfo);

            AnnotationRecord ar = new AnnotationRecord();
            ar.recordnumber = 1; // dummy value only needed for new

            ar.xposition = MousePointOnPictureBoxPlot.X;

            // Y axis types up to TVD in the enum take the depth branch, and the others are treated
            // as time. The mouse Y is made absolute by adding the pages above it
            // (previewplotpagepoint times previewpagemax) and removing the page's start offset. It
            // is then divided by the pixel height of one scale division.
            if (CurrentPlotInfo.YAxisType <= (int)DisplayYAxisType.TVD)
            {
               
                // Example: mouse Y 250, page 0, previewystartinpage 50, previewystep 10 and
                // numberofstepsinblock 10 give 200 / ceil(100) = 2 divisions. With
                // previewscaleinterval 25 and previewstartdepthonplot 1000 the depth is 1050.
                // BitmapPlotPreviewShortJPEG overwrites several of these fields, so the result is
                // right only while they describe the plot on screen.
                ar.depth = (float )(((MousePointOnPictureBoxPlot.Y + previewplotpagepoint * previewpagemax - previewystartinpage) /
                Math.Ceiling(previewystep * numberofstepsinblock)) * previewscaleinterval + previewstartdepthonplot);
            }
            else
            {
                // The same pixel-to-division ratio is applied on a time axis. For example, 2
                // divisions with a 2-hour previewscaleintervaltime put the annotation 4 hours
                // after previewstarttimeonplot.
                ar.datetime = previewstarttimeonplot.AddHours((MousePointOnPictureBoxPlot.Y + previewplotpagepoint * previewpagemax - previewystartinpage) *
                    previewscaleintervaltime.TotalHours /
                    Math.Ceiling(previewystep * numberofstepsinblock));
            }

            // type records which axis the annotation was placed on. Only the depth or the datetime
            // field was filled above, and the other keeps its default.
            ar.type = CurrentPlotInfo.YAxisType;

            fea.AddNew(ar);
            fea.StartPosition = FormStartPosition.CenterParent;
            if (fea.ShowDialog() == DialogResult.OK)
            {
                AnnotationRecordList = fea.AnnotationRecordList;
                String strPlotDB = ProjectFolder + CurrentProjectName;
                SaveAnnotationRecordList(strPlotDB + @"\ANNOTATIONS.dat");

                DisplayDataShort();
            }
        }
        /// <summary>
        /// Opens the same dialog on the existing list without adding a new record. Saving and
        /// redrawing on OK follow the same steps as the add handler.
        /// </summary>
        private void editAnnotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormEditAnnotation fea = new FormEditAnnotation();
            fea.Setup(projectTags, AnnotationRecordList, CurrentPlotInfo);
            fea.StartPosition = FormStartPosition.CenterParent;
            
            if (fea.ShowDialog() == DialogResult.OK)
            {
                AnnotationRecordList = fea.AnnotationRecordList;
                String strPlotDB = ProjectFolder + CurrentProjectName;
                SaveAnnotationRecordList(strPlotDB + @"\ANNOTATIONS.dat");

                DisplayDataShort();
            }
        }
        private void dataGridViewSurveyData_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with row index -1, so they never reach the edit dialog or index
            // SurveyDataRecordArray.
            if (e.RowIndex<0) { return; }// if it was a header thench ignore

                FormEditSurveyDepth fesd = new FormEditSurveyDepth();
            fesd.Setup(SurveyDataRecordArray[e.RowIndex]);
            fesd.StartPosition = FormStartPosition.CenterParent;
            if (fesd.ShowDialog() == DialogResult.OK)
            {

                // depthoriginal is rebuilt from the edited depth plus the run's survey offset. For
                // example, depth 1200 with surveyoffset 5 stores 1205.
                fesd.surveydatarecord.depthoriginal = fesd.surveydatarecord.depth + (float)CurrentRunInfoRealtime.surveyoffset;
              
                SurveyDataRecordArray[e.RowIndex] = fesd.surveydatarecord;
                // The in-memory array is updated before saving under the project and run path, so
                // the grid and the TVD calculation below both see the change.
                SaveRecordToSurveyDB(SurveyDataRecordArray[e.RowIndex], CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);
          
           
            // TVD is recomputed from the changed survey before both grids repaint. The plot is
            // redrawn only when its Y axis is TVD, and other axis types are left as drawn.
            CalculateTVD();
            dataGridViewSurveyData.Invalidate();
            dataGridViewRealtime.Invalidate();

            if (CurrentPlotInfo.YAxisType == (int)DisplayYAxisType.TVD)
            {
             
                DrawRealtimePlot(); // redraw plot
            }

            }
        }
      
        private void dataGridViewRealtime_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) 
            { return; }// if it was a header then ignore

            dataGridViewRealtime.Rows[e.RowIndex].Cells[6].Value.ToString();

            // Only rows whose seventh column reads "GAMMARAW" open the gamma edit dialog.
            // Double-clicks on rows with other tags do nothing.
            if (dataGridViewRealtime.Rows[e.RowIndex].Cells[6].Value.ToString() == "GAMMARAW")
            {
                FormEditGamma fesd = new FormEditGamma();
                fesd.Setup(RealtimeDataRecordArray[e.RowIndex]);
                fesd.StartPosition = FormStartPosition.CenterParent;
                if (fesd.ShowDialog() == DialogResult.OK)
                {


                    // The database write and reload run only when the edited record is still a raw
                    // gamma record.
                    if (fesd.datarecord.tagidx == (int)DataTag.GAMMARAW)
                    {
                       
                        for (int i = CurrentRunInfoRealtime.MudDensityZoneList.Count - 1; i >= 0; i--)
                        {
                            if (CurrentRunInfoRealtime.MudDensityZoneList[i].datetime >= fesd.datarecord.datetime)//first one should before the current data
                            {
                                break;
                            }
                        }
                        for (int i = CurrentRunInfoRealtime.KCIZoneList.Count - 1; i >= 0; i--)
                        {
                            if (CurrentRunInfoRealtime.KCIZoneList[i].datetime >= fesd.datarecord.datetime)
                            {//first one should be before the active data
                                break;
                            }
                        }

                        // The edit is saved as a GammaEdit record built field by field from the
                        // edited raw record, under its record number, so it takes the raw
                        // record's place in the database.
                        DataRecordShort dt = new DataRecordShort();
                        dt.datetime = fesd.datarecord.datetime;
                        dt.depth = fesd.datarecord.depth;
                        dt.depthoriginal = fesd.datarecord.depthoriginal;
                        dt.drillingmode = fesd.datarecord.drillingmode;
                        dt.recordnumber = fesd.datarecord.recordnumber;
                        dt.runid = fesd.datarecord.runid;
                        dt.tagidx = (int)DataTag.GammaEdit;
                        dt.tvdepth = fesd.datarecord.tvdepth;
                        dt.valueoriginal = fesd.datarecord.valueoriginal;
                        dt.visible = fesd.datarecord.visible;
                        SaveRecordToDB(dt, CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);


                    
                       
                        // The data is reloaded from the database with the current filter, so the
                        // grid shows the stored GammaEdit row. RowCount is reset because the
                        // virtual grid sizes itself from it rather than from the array.
                        ReqProjectDataFromDB(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname, currentdatafilter);
                        CalculateTVD();
                        dataGridViewRealtime.RowCount = RealtimeDataRecordArray.Count;
                        dataGridViewRealtime.Invalidate();
                        DrawRealtimePlot(); // redraw plot
                    }
                }
            }
        }
        /// <summary>
        /// Performs the same steps as dataGridViewSurveyData_CellContentDoubleClick. The difference
        /// is that this handler is raised for a double-click anywhere in a cell, not only on its
        /// content.
        /// </summary>
        private void dataGridViewSurveyData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) { return; }// if it was a header thench ignore

                FormEditSurveyDepth fesd = new FormEditSurveyDepth();
            fesd.Setup(SurveyDataRecordArray[e.RowIndex]);
            fesd.StartPosition = FormStartPosition.CenterParent;
            if (fesd.ShowDialog() == DialogResult.OK)
            {
                fesd.surveydatarecord.depthoriginal = fesd.surveydatarecord.depth + (float)CurrentRunInfoRealtime.surveyoffset;

                SurveyDataRecordArray[e.RowIndex] = fesd.surveydatarecord;
                SaveRecordToSurveyDB(SurveyDataRecordArray[e.RowIndex], CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);

                CalculateTVD();
                dataGridViewSurveyData.Invalidate();
                dataGridViewRealtime.Invalidate();

                if (CurrentPlotInfo.YAxisType == (int)DisplayYAxisType.TVD)
                {

                    DrawRealtimePlot(); // redraw plot
                }
                dataGridViewSurveyData.Invalidate();
            }
        }

        #region comboport
        /// <summary>
        /// Sorts the available port names by the number after their first three characters. For
        /// example, COM10, COM2 and COM1 become COM1, COM2 and COM10. Names of three characters or
        /// fewer, or with a non-numeric tail, sort as 0, and OrderBy keeps their original order
        /// among equal keys.
        /// </summary>
        private string[] OrderedPortNames()
        {
            // Just a placeholder for a successful parsing of a string to an integer
            int num;

            // Order the serial port names in numberic order (if possible)
            return SerialPort.GetPortNames().OrderBy(a => a.Length > 3 && int.TryParse(a.Substring(3), out num) ? num : 0).ToArray();
        }

        // load the combo box before calling this function
        /// <summary>Checks whether any serial ports were added or removed, and updates the combo box if needed</summary>
        /// <param name="PreviousPortNames">Array of port names before any changes occurred</param>
        /// <param name="CurrentSelection">The currently selected port</param>
        /// <param name="PortOpen">The current state of the serial port</param>
        /// <returns>Returns either null if no update is needed, or the name of the port that should be selected</returns>
        private string RefreshComPortList(IEnumerable<string> PreviousPortNames, string CurrentSelection, bool PortOpen)
        {
            // Stays null when the set of port names is unchanged, which tells the caller to leave
            // the combo box alone.
            string selectedPort = null;

            // Get the current list of available serial ports
            string[] currentPortNames = SerialPort.GetPortNames();

            // Check if any additional ports were added
            if (PreviousPortNames.Except(currentPortNames).Count() > 0 || currentPortNames.Except(PreviousPortNames).Count() > 0)
            {
                // Re-order the current list of available ports
                currentPortNames = OrderedPortNames();

                // Find the new ports
                // Grab the first value from the ordered list.  This should be the highest port number available if new devices
                // are added or removed under comport 10
                string newPort = SerialPort.GetPortNames().Except(PreviousPortNames).OrderBy(a => a).LastOrDefault();

                // If the port is already open, then try to keep it selected
                if (PortOpen)
                {
                    // If the current selection still exists, then keep it selected
                    if (currentPortNames.Contains(CurrentSelection))
                    {
                        selectedPort = CurrentSelection;

                        // Is there a new port?
                    }
                    else if (!String.IsNullOrEmpty(newPort))
                    {
                        // newPort is the last of the added names in ordinal string order, so
                        // adding COM3 and COM12 gives COM3, because "COM12" sorts before "COM3".
                        // It is null when ports were only removed.
                        selectedPort = newPort;

                        // If all else fails, just select the port with the highest COM number
                    }
                    else
                    {
                        // LastOrDefault on the numerically ordered list picks the highest-numbered
                        // remaining port. It returns null when no port is left, and the caller
                        // then does not rebuild the list.
                        selectedPort = currentPortNames.LastOrDefault();
                    }

                    // If the port is not open, perfer the new port over the current selction
                }
                else
                {
                    // Select a new port, if available
                    if (!String.IsNullOrEmpty(newPort))
                    {
                        // With the port closed, a newly added port wins over the current
                        // selection. With the port open, the selection is kept as long as it still
                        // exists.
                        selectedPort = newPort;

                        // If the current selection still exists, then keep it selected
                    }
                    else if (currentPortNames.Contains(CurrentSelection))
                    {
                        selectedPort = CurrentSelection;

                        // If all else fails, just select the port with the highest COM number
                    }
                    else
                    {
                        selectedPort = currentPortNames.LastOrDefault();
                    }
                }
            }

            return selectedPort;
        }

        // atomic combobox updates
        private void RefreshComPortList()
        {
            // The combo box items act as the previous list and its selected item as the current
            // choice. comport.IsOpen decides which of the two is preferred.
            string selected = RefreshComPortList(cmbPortName.Items.Cast<string>(), cmbPortName.SelectedItem as string, comport.IsOpen);

            if (!String.IsNullOrEmpty(selected))
            {
                // The list is cleared and refilled in numeric order only when a port name came
                // back, and the chosen name is selected again afterwards.
                cmbPortName.Items.Clear();

                // Add all the new ports
                cmbPortName.Items.AddRange(OrderedPortNames());

                // Select the port we found before
                cmbPortName.SelectedItem = selected;
            }
        }
        #endregion comboport


        /// <summary>
        /// Runs on the secondary thread SerialPort uses for DataReceived. It reads whatever bytes
        /// are waiting and appends them as ASCII text to rxData. Complete frames are parsed while
        /// more than 20 characters are buffered, and an incomplete tail stays in rxData for the
        /// next event.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (!comport.IsOpen)
                return;

            int bytes = comport.BytesToRead;
            byte[] buffer = new byte[bytes];
            comport.Read(buffer, 0, bytes);

            for (int i = 0; i < buffer.Length; i++)
            {
                // CR and LF become ';', the same separator the frame is split on later, so a line
                // ending also ends a field.
                if (buffer[i] == 13 || buffer[i] == 10) //CR or LF
                {
                    buffer[i] = 59;
                }
            }
            String data = System.Text.Encoding.ASCII.GetString(buffer);
            
            this.rxData = this.rxData + data;
            // Each pass cuts out one frame. A buffer of 20 characters or fewer, or one with no
            // "&&", waits for more data.
            while (this.rxData.Length > 20)
            {
                int x0;
            
                x0 = this.rxData.IndexOf("&&");
                if (x0 < 0)
                {
                    break;
                }
                // Text before "&&" is dropped, so the frame now starts at index 0. If "!!" is not
                // yet present, the loop stops and the partial frame is kept.
                this.rxData = this.rxData.Substring(x0);//delete all before &&
                x0 = 0;
                int xx = this.rxData.IndexOf("!!");

                if ((x0 >= 0) && (xx > x0))
                {
                    bool newdepth = false;
                    bool adddepthdata = false;
                    bool addvectordata = false;
                    // The frame text keeps its leading "&&" and stops before "!!". Example:
                    // "&&;01081520.25;011312.5;!!" gives the fields "&&", "01081520.25",
                    // "011312.5" and an empty one.
                    string gg = this.rxData.Substring(x0, xx - x0); // strip out data between && and !!

                  
                    // rxData keeps the "!!" and everything after it, so the next search for "&&"
                    // starts there.
                    this.rxData = this.rxData.Substring(xx); // copy the end of data after the !! into this.rxData


                    String[] lines = gg.Split(';');
                    foreach (String line in lines)
                    {
                        try
                        {
                            // Each field is a four-character tag followed by a number parsed with
                            // the invariant culture, so a decimal point is expected whatever the
                            // machine locale. Fields of four characters or fewer, unknown tags,
                            // and numbers that fail to parse are skipped by the empty catch
                            // without stopping the rest of the frame.
                            if (line.Length > 4)
                            {
                                if (line.StartsWith("0108"))
                                {
                                    float depthvalue = float.Parse(line.Substring(4, line.Length - 4), CultureInfo.InvariantCulture);

                                    // Depth counts as new only when it has moved by at least 0.001
                                    // from the last accepted value, although m_dDepth is still
                                    // updated on smaller moves. In the example, 1520.25 against an
                                    // old 1520.20 sets newdepth.
                                    m_dDepth = depthvalue;
                                    if (Math.Abs(m_dDepth - m_dDepth_old) >= 0.001)
                                    {
                                        m_dDepth_old = m_dDepth;

                                        RealtimeDataRecordSnapshot[(int)DataTag.DEPTH].value = depthvalue;
                                        RealtimeDataRecordSnapshot[(int)DataTag.DEPTH].depth = m_dDepth;
                                        RealtimeDataRecordSnapshot[(int)DataTag.DEPTH].datetime = DateTime.Now;
                                        newdepth = true;
                                    }
                                   
                                }
                                else if (line.StartsWith("0110"))
                                {
                                    m_dHoleDepth = float.Parse(line.Substring(4, line.Length - 4), CultureInfo.InvariantCulture);
                                    RealtimeDataRecordSnapshot[(int)DataTag.HDEPTH].value = m_dHoleDepth;
                                    // Each of the other tags stores its value stamped with the
                                    // current m_dDepth. A tag read before the depth field in the
                                    // same frame therefore carries the previous depth.
                                    RealtimeDataRecordSnapshot[(int)DataTag.HDEPTH].depth = m_dDepth;
                                    RealtimeDataRecordSnapshot[(int)DataTag.HDEPTH].datetime = DateTime.Now;
                                }


                                else if (line.StartsWith("0112"))
                                {
                                    m_dBPOS = float.Parse(line.Substring(4, line.Length - 4), CultureInfo.InvariantCulture);

                                    RealtimeDataRecordSnapshot[(int)DataTag.BPOS].value = m_dBPOS;
                                    RealtimeDataRecordSnapshot[(int)DataTag.BPOS].depth = m_dDepth;
                                    RealtimeDataRecordSnapshot[(int)DataTag.BPOS].datetime = DateTime.Now;
                                }
                                else if (line.StartsWith("0113"))
                                {
                                    
                                       m_dROP = float.Parse(line.Substring(4, line.Length - 4), CultureInfo.InvariantCulture);
                                    
                                    // A ROP field marks the frame for a ROP depth record, and a
                                    // PVEL field further down does the same for a PVEL record.
                                    adddepthdata = true;

                                    RealtimeDataRecordSnapshot[(int)DataTag.ROP].value = m_dROP;
                                    RealtimeDataRecordSnapshot[(int)DataTag.ROP].depth = m_dDepth;
                                    RealtimeDataRecordSnapshot[(int)DataTag.ROP].datetime = DateTime.Now;
                                }
                                else if (line.StartsWith("0114"))
                                {
                                    m_dHKLD = float.Parse(line.Substring(4, line.Length - 4), CultureInfo.InvariantCulture);
                                    RealtimeDataRecordSnapshot[(int)DataTag.HKLD].value = m_dHKLD;
                                    RealtimeDataRecordSnapshot[(int)DataTag.HKLD].depth = m_dDepth;
                                    RealtimeDataRecordSnapshot[(int)DataTag.HKLD].datetime = DateTime.Now;
                                }
                                else if (line.StartsWith("0117"))
                                {
                                    m_dWOB = float.Parse(line.Substring(4, line.Length - 4), CultureInfo.InvariantCulture);
                                    RealtimeDataRecordSnapshot[(int)DataTag.WOB].value = m_dWOB;
                                    RealtimeDataRecordSnapshot[(int)DataTag.WOB].depth = m_dDepth;
                                    RealtimeDataRecordSnapshot[(int)DataTag.WOB].datetime = DateTime.Now;
                                }

                                else if (line.StartsWith("0141"))
                                {
                                    m_dSlip = float.Parse(line.Substring(4, line.Length - 4), CultureInfo.InvariantCulture);
                                    RealtimeDataRecordSnapshot[(int)DataTag.SLIP].value = m_dSlip;
                                    RealtimeDataRecordSnapshot[(int)DataTag.SLIP].depth = m_dDepth;
                                    RealtimeDataRecordSnapshot[(int)DataTag.SLIP].datetime = DateTime.Now;
                                }

                                else if (line.StartsWith("0142"))
                                {
                                    m_dPVEL = float.Parse(line.Substring(4, line.Length - 4), CultureInfo.InvariantCulture);
                                    RealtimeDataRecordSnapshot[(int)DataTag.PVEL].value = m_dPVEL;
                                    RealtimeDataRecordSnapshot[(int)DataTag.PVEL].depth = m_dDepth;
                                    RealtimeDataRecordSnapshot[(int)DataTag.PVEL].datetime = DateTime.Now;

                                    addvectordata = true;
                                }
                               
                            }

                        }
                        catch (Exception)
                        {

                        }
                    }

                    // The value -1 means no run is selected, which blocks saving. Otherwise
                    // numbering continues after the last record id in the run's depth database.
                    int rectnumber = -1;
                    if (CurrentRunInfoRealtime.runname != "No run selected")
                    {
                        rectnumber = GetLastDepthDBRecord(CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname).recordid + 1;
                    }
                    // Records are saved only for frames with a new depth. Example: with a last id
                    // of 41 and both ROP and PVEL present, ROP is saved as 42 and PVEL as 43; with
                    // only PVEL, it takes 42.
                    if ((newdepth) && (rectnumber >= 0))
                      {
                        DataRecordShort dt1 = new DataRecordShort();
                        if (adddepthdata)
                        {
                            dt1.recordnumber = rectnumber++;
                            dt1.tagidx =(int) DataTag.ROP;
                            dt1.datetime = DateTime.Now ;
                            dt1.depthoriginal = m_dDepth;
                            dt1.valueoriginal = m_dROP;
                            dt1.visible = true;
                            dt1.drillingmode = (int)DrillingModeEnum.MixedValue;
                            SaveRecordToDepthDB(dt1 , CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);
                        }
                        if (addvectordata)
                        {
                            dt1 = new DataRecordShort();
                            dt1.recordnumber = rectnumber++;
                            dt1.tagidx = (int)DataTag.PVEL;
                            dt1.datetime = DateTime.Now;
                            dt1.depthoriginal = m_dDepth;
                            dt1.valueoriginal = m_dPVEL;
                            dt1.visible = true;
                            dt1.drillingmode = (int)DrillingModeEnum.MixedValue;
                            SaveRecordToDepthDB(dt1, CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname);

                        }


                    }

                }
                else
                {
                    break;
                }
            }
            // A buffer that grows past 3000 characters is discarded, so text lacking "&&" or "!!"
            // markers cannot make rxData grow without bound.
            if (this.rxData.Length > 3000)
            {
                this.rxData = "";
            }
        }

        #region MudlogPlot_5_0_2_0
        /// <summary>
        /// Update the depth port button text depending on whether the serial port is open
        /// </summary>
        private void EnableControls()
        {
            if (comport.IsOpen)
            {
                buttonStartDepth.Text = "Close Port";
            }
            else
            {
                buttonStartDepth.Text = "Open Port";
            }
        }
        private void buttonStartDepth_Click(object sender, EventArgs e)
        {
            // Toggles the depth port. Closing it re-enables comboBoxRealtimeRun only while
            // buttonConnect is enabled, and opening it disables that combo, so the run that
            // receives depth records cannot be changed while the port is open.
            bool errorFlag = false;

            // if the port is open, close it
            if (this.comport.IsOpen)
            {
                this.comport.Close();
                this.depthPortEnabled = false;
                if (this.buttonConnect.Enabled)
                {
                    this.comboBoxRealtimeRun.Enabled = true;
                }
            }
            else
            {
                // set the properties of our SerialPort Object
                this.comport.BaudRate = 9600;    //BaudRate
                // The line is fixed at 9600 baud, 8 data bits, one stop bit and no parity. The
                // Enum.Parse calls resolve to StopBits.One and Parity.None.
                this.comport.DataBits = 8;    //DataBits
                this.comport.StopBits = (StopBits)Enum.Parse(typeof(StopBits), "One");    //StopBits
                this.comport.Parity = (Parity)Enum.Parse(typeof(Parity), "None");    //Parity

                // now open the port
                try
                {
                    // The port name is taken from the combo text, so an empty or stale name is
                    // caught below.
                    this.comport.PortName = cmbPortName.Text;   //PortName
                    // Each of the three exceptions caught below only sets errorFlag.
                    // depthPortEnabled and the run combo then keep their previous state.
                    this.comport.Open();
                    this.depthPortEnabled = true;
                    this.comboBoxRealtimeRun.Enabled = false;
                }
                catch (UnauthorizedAccessException)
                {
                    errorFlag = true;
                }
                catch (System.IO.IOException)
                {
                    errorFlag = true;
                }
                catch (ArgumentException)
                {
                    errorFlag = true;
                }

                // check if the port was opened OK
                if (errorFlag)
                {
                    MessageBox.Show(this, "Could not open the COM port.  Most likely it is already in use, has been removed, or is unavailable.", "COM Port Unavalible", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

            }
        // The button text is refreshed from comport.IsOpen in every case, including a failed open.
        EnableControls();
        }
        private void cmbPortName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
 
        private void buttonStopDepth_Click(object sender, EventArgs e)
        {
            sendDDU = true;
        }
      
        private void SendDataString(string datastring)
        {
            // comport.Write throws when the port is not open, so this works only while the depth
            // port is open.
            comport.Write(datastring);
        }

        private void timerDDU_Tick(object sender, EventArgs e)
        {
            // Shows the last depth parsed from the serial feed with two decimals, for example
            // 1520.25. The timer updates the text box, not the serial handler.
            textBoxDepth.Text = m_dDepth.ToString("F2");
            textBoxDepth.Invalidate();
        }
   
        private void dataGridViewDepthData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecordShort currentRecordShort = null;
            // Supplies cell text for the virtual-mode depth grid from
            // RealtimeDataRecordDepthArray. Requests for rows past the end of the array get no
            // value.
            if (e.RowIndex >= RealtimeDataRecordDepthArray.Count)
                return;
            currentRecordShort = RealtimeDataRecordDepthArray[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case (int)DataGridViewColumnsScale.RecordIndex:
                    // Record numbers are zero-padded to eight digits, so 42 shows as 00000042.
                    e.Value = currentRecordShort.recordnumber.ToString("D8");
                    break;
                case (int)DataGridViewColumnsScale.DateTimeStamp:
                    e.Value = currentRecordShort.datetime.ToString("yy-MM-dd HH:mm:ss");

                    break;
                case (int)DataGridViewColumnsScale.Depth:
                    e.Value = currentRecordShort.depth.ToString("F2");
                    break;
                case (int)DataGridViewColumnsScale.TVDepth:
                     // The float error code marks a missing TVD, which shows as "---".
                     if (currentRecordShort.tvdepth == (float) IDataShort.ERROR_CODE_FLOAT)
                    {
                        e.Value ="---";
                    }
                    else
                    {
                        e.Value = currentRecordShort.tvdepth.ToString("F2");
                }
                break;
                case (int)DataGridViewColumnsScale.Visibility:
                    e.Value = currentRecordShort.visible;
                    break;

                case (int)DataGridViewColumnsScale.DrillingMode:
                    // drillingmode is shifted by one to index DrillingMode, so mode -1 reads
                    // element 0 and mode 2 reads element 3.
                    e.Value = DrillingMode[currentRecordShort.drillingmode+1];
                    break; // -1 to +2
                case (int)DataGridViewColumnsScale.Tag:
                    // tagidx is cast to DataTag and shown by its enum name, or as the bare number
                    // when no member matches.
                    e.Value = ((DataTag)currentRecordShort.tagidx).ToString();
                    break;
                case (int)DataGridViewColumnsScale.DataValue:
                    if (currentRecordShort.value == (float)IDataShort.ERROR_CODE_FLOAT)
                    {
                        e.Value = "---";
                    }
                    else
                    {
                        // Values are shown with three decimals, so 12.5 appears as 12.500.
                        e.Value = (currentRecordShort.value).ToString("F3");
                    }
                    break; // float value of data point

            }
        }
        private void buttonLastDepth_Click(object sender, EventArgs e)
        {
            if (dataGridViewDepthData.RowCount > 0)
            {
                // Scrolls so the last row becomes the first displayed row. An empty grid is left
                // alone.
                dataGridViewDepthData.FirstDisplayedScrollingRowIndex = dataGridViewDepthData.RowCount - 1;
            }
        }
        /// <summary>
        /// Saves with the JPEG encoder at the given quality, deleting any existing file first. Any
        /// failure, including the delete, only shows a message, so the caller cannot tell whether
        /// the file was written.
        /// </summary>
        public void SaveAsJPG(Bitmap image, string filePath,int quality)
        {
            ImageCodecInfo info = GetEncoderInfo("image/jpeg");

            // Quality is passed as a long because the GDI+ quality parameter takes Int64 values.
            EncoderParameter encoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = encoderParameter;
            try
            {
                if (System.IO.File.Exists(filePath)) System.IO.File.Delete(filePath);
                image.Save(filePath, info, encoderParameters);
            }
            catch
            {
                MessageBox.Show("Failed to save as JPEG file");
            }
        }
        /// <summary>
        /// Returns the first installed GDI+ encoder whose MIME type matches exactly, or null when
        /// none does.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
        private void buttonSaveAsJPG_Click(object sender, EventArgs e)
        {
            // Asks for the quality first and then the file name, and cancelling either dialog
            // renders nothing. The plot is rendered over the range held in depth1, depth2, dt1 and
            // dt2. The bitmap is disposed after saving because it can be very large.
            FormJPEGQuality fjq = new FormJPEGQuality();
            fjq.StartPosition = FormStartPosition.CenterParent;

            if (fjq.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialogJPEG.ShowDialog() == DialogResult.OK)
                {
                    Bitmap BitmapPlot = BitmapPlotPreviewShortJPEG(CurrentPlotInfo, CurrentProjectInfo, projectTags, depth1, depth2, dt1, dt2);
                    SaveAsJPG(BitmapPlot, saveFileDialogJPEG.FileName, fjq.quality);
                    BitmapPlot.Dispose();
                }
            }

        }
		
        #endregion

        /// <summary>
        /// Lays out the whole log on one tall bitmap and paints it. It writes the range, plot,
        /// project and tag arguments into form fields and resets the paging and legend state,
        /// because PlotPaintShortJPEG reads all of these. The add-annotation handler also uses
        /// these fields to map mouse points back to depth or time.
        /// </summary>
        public Bitmap BitmapPlotPreviewShortJPEG(PlotInfo currentPlotInfo, ProjectInfo currentProjectInfo, List<CurveTag> projecttags, double depth1_in, double depth2_in, DateTime dt1_in, DateTime dt2_in)
        {
            // previewpagemax caps the bitmap height here and also serves as one page's height in
            // the annotation mapping, so after an export, annotations use 110000 as the page size.
            previewpagemax = 110000;
            depth1 = depth1_in;
            depth2 = depth2_in;
            dt1 = dt1_in;
            dt2 = dt2_in;

            CurrentPlotInfo = currentPlotInfo;
            CurrentProjectInfo = currentProjectInfo;
            projectTags = projecttags;
           
            pagenumber = 0;
            ystart = 0;

            ilegend1 = -1;
            ilegend2 = 0;
            imaxlegend2 = 0;
            printstep = 0;
            previewystartinpage = -1;
            valuepoint = 0;
            ycnt = 0;
            previewplotpagepoint = 0;

            yfirst = true;


            // previewystep is the vertical pixel step, and ten steps make one scale division. A
            // division is therefore 100 px in feet and 394 px in metres.
            previewystep = 10;
            if (CurrentPlotInfo.DepthUnit == "m") { previewystep = 39.4; }

            //figure out the mimimum and maximum scale and change if needed
            int PlotLegendHeight = GetPlotLegendHeight();

            // Example in feet with scale 0 and a legend height of 100: depths 1000 to 1500 give
            // scale ceil(500 * 1200 / 1000 / 2) = 300. That yields an interval of 300 / 12 = 25,
            // zeroscalepoint 40, a start depth of 1000, and maxscale 60 - 40 = 20 divisions.
            if (CurrentPlotInfo.YAxisType <= (int)DisplayYAxisType.TVD)
            {
                scale = (int)CurrentPlotInfo.DepthScale;

                if (CurrentPlotInfo.DepthUnit == "ft")
                {
                    if (scale == 0)
                    {
                        scale = Math.Ceiling((depth2 - depth1) * 1200 / (1100 - PlotLegendHeight) / 2);
                    }
                    previewscaleinterval = Math.Max(1, (int)( scale / 12));
                }
                else
                {
                    if (scale == 0)
                    {
                        scale = Math.Ceiling((depth2 - depth1) * 1200 / (1100 - PlotLegendHeight) / 2 * 3.9);
                    }
                    // In metres the cast applies before the division, so scale is truncated first.
                    // In both units the interval here is at least 1.
                    previewscaleinterval = Math.Max(1, (int)scale / 10);
                }
                zeroscalepoint = (int)Math.Floor(depth1 / previewscaleinterval);
                previewstartdepthonplot = zeroscalepoint * previewscaleinterval;
                minscale = 0;
                            maxscale = ((int)Math.Ceiling(depth2  / previewscaleinterval)) - zeroscalepoint;
                //check if plot height is too big

                while ((previewystep * 10 * maxscale) > 33000)
                {
                    // While the axis would exceed 33000 px, scale doubles and the interval, start
                    // depth and division count are recomputed. In the feet example, 20 divisions
                    // of 100 px need only 2000 px, so no doubling happens.
                    scale = scale * 2;
                    if (CurrentPlotInfo.DepthUnit == "ft") { previewscaleinterval = (int) (scale / 12); }
                    else { previewscaleinterval = (int)(scale / 10); }
                    zeroscalepoint = (int)Math.Floor(depth1 / previewscaleinterval);
                    previewstartdepthonplot = zeroscalepoint * previewscaleinterval;
                    minscale = 0;
                    maxscale = ((int)Math.Ceiling(depth2 / previewscaleinterval)) - zeroscalepoint;
               }
                // depth1offset and depth2offset are the pixel gaps between the requested depths
                // and the axis ends, which fall on whole intervals. The feet example starts and
                // ends on a division, so both are 0, while a depth1 of 1010 would give 10 / 25 *
                // 100 = 40 px.
                depth1offset = (int)Math.Floor((depth1 - (zeroscalepoint * previewscaleinterval)) / ( previewscaleinterval) * ( previewystep * 10) + 0.5);
                depth2offset = (int)Math.Floor((((Math.Ceiling(depth2/ previewscaleinterval)) * previewscaleinterval) - depth2) / previewscaleinterval * previewystep * 10 + 0.5); //print page fix offset
            }
            else//YAxisType.Time
            {
                scale = CurrentPlotInfo.TimeScale;

                if (scale == 0)
                {
                    // On the time axis, scale is in hours per division. previewscaleintervaltime
                    // converts it to ticks at ten million per second, so scale 2 gives
                    // 72,000,000,000 ticks.
                    scale = Math.Ceiling((dt2 - dt1).TotalHours * 12 * 1200 / (1100 - PlotLegendHeight) / 2);
                }
                previewscaleintervaltime = new TimeSpan(((long)(scale * 3600)) * 10000000);
                // The time axis starts at the whole hour of the first active record, or of dt1
                // when ActiveDataRecordShortArray is empty.
                DateTime firsttime = ActiveDataRecordShortArray.Count > 0 ? ActiveDataRecordShortArray[0].datetime : dt1;
                DateTime lasttime = ActiveDataRecordShortArray.Count > 0 ? ActiveDataRecordShortArray[ActiveDataRecordShortArray.Count - 1].datetime : dt2;
                // Example: with the first record at 10:40, the last at 15:10 and scale 2, the axis
                // starts at 10:00. The 5.17-hour span then gives maxscale ceil(2.58) = 3
                // divisions.
                previewstarttimeonplot = new DateTime(firsttime.Year, firsttime.Month, firsttime.Day, firsttime.Hour, 0, 0);

                minscale = 0;
                TimeSpan SpanBetweenTimestamps = (lasttime - previewstarttimeonplot);
                maxscale = (int)Math.Ceiling(SpanBetweenTimestamps.TotalHours / scale);

                while ((previewystep * 10 * maxscale) > 33000)
                {
                    scale = scale * 2;
                    previewscaleintervaltime = new TimeSpan(((long)(scale * 3600)) * 10000000);
                    previewstarttimeonplot = new DateTime(firsttime.Year, firsttime.Month, firsttime.Day, firsttime.Hour, 0, 0);
                    minscale = 0;
                    SpanBetweenTimestamps = (lasttime - previewstarttimeonplot);
                    maxscale = (int) Math.Ceiling(SpanBetweenTimestamps.TotalHours / scale);
                }
                depth1offset = (int)Math.Floor((dt1 - previewstarttimeonplot).TotalHours / scale * previewystep * 10+ 0.5);
                // Both offsets are in pixels. With previewystep 10, dt1 at 10:40 gives floor(0.667
                // / 2 * 100 + 0.5) = 33 px, and dt2 at 15:10 against an axis end at 16:00 gives 42
                // px.
                depth2offset = (int)Math.Floor((previewstarttimeonplot.AddHours(maxscale * scale) - dt2).TotalHours / scale * previewystep * 10 + 0.5);

            }



            icurrentscale = minscale;

            trackcnt = 0;
            ilegend1 = 0;
            // Counts the visible tracks and stores in ilegend1 and imaxlegend2 the largest curve
            // count minus one among visible tracks. It also sets every curve's previous point and
            // value to the error code, so painting starts without a previous point.
            for (int x = 0; x < CurrentPlotInfo.TrackInfoList.Count; x++)
            {
                if (CurrentPlotInfo.TrackInfoList[x].Visible)
                    trackcnt++;
                if (CurrentPlotInfo.TrackInfoList[x].CurveTagList.Count - 1 > ilegend1 && CurrentPlotInfo.TrackInfoList[x].Visible)
                {
                    ilegend1 = CurrentPlotInfo.TrackInfoList[x].CurveTagList.Count - 1;
                    imaxlegend2 = ilegend1;
                }
                for (int y = 0; y < CurrentPlotInfo.TrackInfoList[x].CurveTagList.Count; y++)
                {
                    CurrentPlotInfo.TrackInfoList[x].CurveTagList[y].PrevDepthTime = ((float)IDataShort.ERROR_CODE_FLOAT);
                    CurrentPlotInfo.TrackInfoList[x].CurveTagList[y].PrevVal = ((float)IDataShort.ERROR_CODE_FLOAT);
                }
            }
            // The bitmap height adds the header, a 30 px gap, the axis height (previewystep * 10 *
            // maxscale), and space for legends and density rows.
            int bx = GetPlotHeaderHeight();
            bx += 30;
            bx += (int)(previewystep * 10 * maxscale);

            int densitycount = 0;
            // Raises idensity1 and imaxdensity2 to the largest count of density-flagged curves in
            // any visible track. densitycount counts flagged curves in all tracks, visible or not.
            // DataDensityList is indexed by curve position, so it needs at least as many entries
            // as CurveTagList.
            for (int i = 0; i < CurrentPlotInfo.TrackInfoList.Count; i++)
            {
                if (CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1 > ilegend1 && CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    ilegend1 = CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1;
                    imaxlegend2 = ilegend1;
                }

                int idensity2 = 0;
                for (int j = 0; j < CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count; j++)
                {
                    if (CurrentPlotInfo.TrackInfoList[i].DataDensityList[j])
                    {
                        idensity2++;
                        densitycount++;
                    }
                }
                if (idensity2 > idensity1 && CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    idensity1 = idensity2;
                    imaxdensity2 = idensity1;
                }
            }

            // Each legend block adds 66 px per extra curve, 20 px per density curve, and a further
            // 66 px. For example, imaxlegend2 2 and densitycount 3 add 258 px.
            bx += 66 * imaxlegend2 + densitycount * 20 + 66;
            bx += 66 * imaxlegend2 + densitycount * 20 + 66;

            // bx is capped at previewpagemax, which is 110000 here.
            if (bx >= previewpagemax) { bx = previewpagemax; }

            // Everything is drawn at twice the preview size, so a clamped bx of 110000 gives a
            // height of 220000 px at 1740 px width. 24-bit colour is the smallest pixel format
            // libgdiplus can draw into (it cannot make a Graphics on the 16-bit ones).
            Bitmap pk = new Bitmap(1740, bx * 2, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(pk);
            // PlotPaintShortJPEG draws using the fields set above. The Graphics is disposed here,
            // while the caller owns the returned bitmap and must dispose it.
            PlotPaintShortJPEG(g);
            g.Dispose();
            return pk;
        }

        /// <summary>
        /// Height of the header strip above the log in the JPEG image: the customized rows, or
        /// the fixed standard header.
        /// </summary>
        private int GetPlotHeaderHeight()
        {
            int bx;
            bx = 0;
            int headerlineheight = 14;
            if (headerInfo.CustomizationEnabled)
            {
                // Example of a customized header: 4 + 100, plus two items of 3 and 1 lines (3 * 14
                // + 12 = 54 and 1 * 14 + 12 = 26), gives 184, and adding 10 gives 194 px.
                int headerheight = 4;
                headerheight += 100;
                for (int ar = 0; ar < headerInfo.CustomizedItemRecords.Count; ar++)
                {
                    int numberoflines = headerInfo.CustomizedItemRecords[ar].NumberOfLines;
                    headerheight += numberoflines * headerlineheight + 12;
                }
                bx += headerheight + 10;
            }
            else
            {
                // The standard header has a fixed height of 621 + 500 = 1121 px.
                bx = 621;
                bx += 500;
            }
            return bx;
        }

       
    }
}
