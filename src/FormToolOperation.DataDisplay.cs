/*
 * Loads, tabulates and plots spinner tool data for the operation form. On load, the form
 * subscribes to every response event of the transceiver and starts two background threads: one
 * receives data, the other searches for the tool. Spinner .REC text files are parsed into lists of
 * DataRecord, each holding a start time plus an hour offset and four values. DisplayData either
 * rebuilds grid columns and sets row counts, or packs records into per-channel arrays for the
 * scatter graphs. Cell handlers read values from the record lists by row index. Checking job-grid
 * rows picks up to two records that bound a range, which the buttons then save or mark invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

using NationalInstruments.UI;
using System.Threading;
using FTD2XX_NET;
using NationalInstruments;

namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {
        /// <summary>
        /// Wires the transceiver events to this form and starts the receive and discovery threads,
        /// then shows the first data tab.
        /// </summary>
        private void FormToolOperation_Load(object sender, EventArgs e)
        {
           // regist message handler
            datatranceiver.StatusDiagnosis += new DataTranceiver.StatusDiagnosisHandler(HandleReponseStatusDiagnosis);
            datatranceiver.NewJob += new DataTranceiver.NewJobHandler(HandleReponseNewJob);
            datatranceiver.MemoryErase += new DataTranceiver.MemoryEraseHandler(HandleReponseMemoryErase);
            datatranceiver.WriteRTC += new DataTranceiver.WriteRTCHandler(HandleReponseWriteRTC);
            datatranceiver.ReadRTC += new DataTranceiver.ReadRTCHandler(HandleReponseReadRTC);
            datatranceiver.StartStopMonitoring += new DataTranceiver.StartStopMonitoringHandler(HandleReponseStartStopMonitoring);
            datatranceiver.TempCalibrating += new DataTranceiver.TempCalibratingHandler(HandleReponseTempCalibrating);
            datatranceiver.TorqueCalibrating += new DataTranceiver.TorqueCalibratingHandler(HandleReponseTorqueCalibrating);
            datatranceiver.Calibration += new DataTranceiver.CalibrationHandler(HandleReponseCalibration);
            datatranceiver.CycleConfiguration += new DataTranceiver.CycleConfigurationHandler(HandleReponseCycleConfiguration);
            datatranceiver.StartStop += new DataTranceiver.StartStopHandler(HandleReponseStartStop);
            datatranceiver.GetToolMode += new DataTranceiver.GetToolModeHandler(HandleReponseGetToolMode);
            datatranceiver.GetDebugInfo += new DataTranceiver.GetDebugInfoHandler(HandleReponseGetDebugInfo);
            datatranceiver.WriteSerialNumber += new DataTranceiver.WriteSerialNumberHandler(HandleReponseWriteSerialNumber);
            datatranceiver.SpinCommand += new DataTranceiver.SpinCommandHandler(HandleReponseSpinCommand);
            datatranceiver.RetrieveJob += new DataTranceiver.RetrieveJobHandler(HandleReponseRetrieveJob);
            datatranceiver.RetrieveJobData += new DataTranceiver.RetrieveJobDataHandler(HandleReponseRetrieveJobData);
            datatranceiver.EndRetrieveJobData += new DataTranceiver.EndRetrieveJobDataHandler(HandleReponseEndRetrieveJobData);
            datatranceiver.MemoryMapRetrieval += new DataTranceiver.MemoryMapRetrievalHandler(HandleReponseMemoryMapRetrieval);
            datatranceiver.EndMemoryMapRetrieval += new DataTranceiver.EndMemoryMapRetrievalHandler(HandleReponseEndMemoryMapRetrieval);
            datatranceiver.USBError += new DataTranceiver.USBErrorHandler(USBError);

            // Both stop flags are cleared before the thread starts, so ReceiveData does not see a
            // leftover stop request from an earlier session.
            DataReceivingStopping = false;
            datatranceiver.DataReceivingStopping = false;
            // ReceiveData runs on its own background thread at highest priority; as a background
            // thread it does not keep the process alive when the form's application exits.
            getData = new Thread(datatranceiver.ReceiveData);
            getData.IsBackground = true;
            getData.Priority = ThreadPriority.Highest;
            getData.Name = "VELLABEXGetData";
            getData.Start();

            // Tool discovery runs on a second background thread so the form stays responsive while
            // findVELLABEXTool works; no reference to this thread is kept.
            Thread FTDIPPSCommunicator = new Thread(findVELLABEXTool);
            FTDIPPSCommunicator.IsBackground = true;
            FTDIPPSCommunicator.Start();

            tabControlData.SelectedIndex = 0;

            return;
        }

        /// <summary>
        /// Stores the project name and builds the plot layout whose first track lists the curve
        /// tags used for grid headers and channels. The plotinfo argument is assigned and then
        /// replaced by a new "Motor Spinner" plot, so the caller's plot is not what ends up in
        /// CurrentPlotInfo.
        /// </summary>
        public void Setup(ProjectInfo projectinfo, PlotInfo plotinfo)
        {
            CurrentProjectName = projectinfo.ProjectName;
            CurrentPlotInfo = plotinfo;

            CurrentPlotInfo = new PlotInfo("Motor Spinner");

            // Tag order matters: DisplayData flag 4 takes the first four tags as the job grid
            // columns, and flag 5 adds one column per tag in this order.
            TrackInfo tck1 = new TrackInfo("Track 1");
            tck1.CurveTagList.Add(new CurveTag("TORQUEINDEX"));
            tck1.CurveTagList.Add(new CurveTag("SPEED"));
            tck1.CurveTagList.Add(new CurveTag("TEMPERATURE"));
            tck1.CurveTagList.Add(new CurveTag("VOLTAGE"));
            tck1.CurveTagList.Add(new CurveTag("ROP"));
           
            CurrentPlotInfo.TrackInfoList.Add(tck1);
        }

        /// <summary>
        /// Converts a hex string two characters at a time, for example "0A1F" gives {0x0A, 0x1F}.
        /// Only even start indexes are used; with an odd length such as "0A1", Substring(2, 2) runs
        /// past the end and throws. An empty string gives an empty array.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2),16))
                             .ToArray();
        }

        /// <summary>
        /// A double click on the main graph resets zoom and pan of the selected-data graph.
        /// </summary>
        private void scatterGraphMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            scatterGraphSelectedData.ResetZoomPan();
        }

        /// <summary>
        /// Captures the chosen record range and the merged records when there is tool data. With an
        /// empty list nothing is parsed and no check is made.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (DataRecordArrayToolData.Count > 0)
                {
                    // Record numbers are entered in D8 form, such as "00000012"; int.Parse reads
                    // that as 12 and throws on empty or non-numeric text.
                    recordnumber1 = int.Parse(textBoxDataRecord1.Text);
                    recordnumber2 = int.Parse(textBoxDataRecord2.Text);
                    DataRecordArrayData = DataRecordArrayToolData;
                }                
            }
            catch (Exception )
            {
                MessageBox.Show("Please make sure all Record Ranges are valid.");
                // Setting DialogResult back to None keeps a modal form open, so the user can
                // correct the range instead of the dialog closing.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Lets the user pick a .REC file, loads it into DataRecordArrayToolDataFile, and shows it
        /// in the job grid through DisplayData(4).
        /// </summary>
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            // The two parts are joined with no separator, so ProjectFolder must already end with a
            // path separator for the project subfolder to be found.
            string foldername = ProjectFolder + CurrentProjectName;

            openFileDialogMemoryData.Filter = "Data Files(*.REC)|*.REC";
            if (Directory.Exists(foldername))
            {
                openFileDialogMemoryData.InitialDirectory = foldername;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }
            if (this.openFileDialogMemoryData.ShowDialog() == DialogResult.OK)
            {
                // Switches to the job data tab and empties its rows before loading, so old rows
                // are not shown while the new file is read.
                this.tabControlData.SelectedIndex = 1;
                dataGridViewJobData.Rows.Clear();
                // A false result only comes from a start time or data block that fails outside the
                // per-line handler. The empty-file and wrong-format checks report their own
                // message and return true.
                if (!LoadDataFromDataFileREC(openFileDialogMemoryData.FileName, true, true))
                {
                    MessageBox.Show("Failed to load the data file");
                    return;
                }
                datafilenamestring = openFileDialogMemoryData.FileName;
                // The grid is rebuilt only when at least one data line parsed; an empty or
                // rejected file leaves the grid with no rows.
                if (DataRecordArrayToolDataFile.Count > 0)
                {
                    DisplayData(4, true);
                }
            }
        }

        /// <summary>
        /// Parses a spinner file into DataRecordArrayToolDataTemp, which DisplayData flag 7 plots.
        /// It follows the same layout rules as LoadDataFromDataFileREC but reads only the serial
        /// number from the header, not the torque levels.
        /// </summary>
        private bool LoadDataFromDataFileRECTemp(string filename, bool isfirsttime, bool todisplay)
        {
            string[] lines = System.IO.File.ReadAllLines(filename);
            int n = 0;
            if (lines.Length <= 8)
            {
                MessageBox.Show("It is a empty data file. Please check");
                return true;
            }

            if (!lines[3].StartsWith("       Data Units:  hours,"))
            {
                MessageBox.Show("It is not a correct spinner data file. Please check");
                return true;
            }

            if (lines[1].StartsWith("  Tool Serial No.:"))
            {
                // Splitting on ':' must give exactly two parts; a serial line holding a second
                // colon is skipped and the previous serial number is kept.
                string[] ss = lines[1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (ss.Length == 2)
                {
                    ss = ss[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    serialnumberfile = ss[0];
                }
            }



            // The list is cleared only after the header checks pass, so a rejected file leaves the
            // earlier data untouched.
            DataRecordArrayToolDataTemp.Clear();

            try
            {
                string startTimeStr = lines[0].Substring(lines[0].IndexOf(':') + 1).Trim();
                startTime = DateTime.Parse(startTimeStr);

                for (int i = 8; i < lines.Length; i++)
                {

                    // Data lines split on spaces into exactly five tokens: an hour offset and four
                    // values. For example, "1.5 10 20 30 40" becomes start time + 1.5 h with
                    // values [10, 20, 30, 40].
                    string[] ss = lines[i].Split(new char[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    if (ss.Length == 5)
                    {
                        try
                        {
                            DataRecord dr8 = new DataRecord();

                            dr8.datetime = startTime.AddHours(double.Parse(ss[0]));
                            dr8.depth = 0.0;
                            dr8.sourceid = 6;
                            dr8.valid = true;
                            dr8.visible = true;
                            dr8.valuelist = new List<double>();

                            dr8.valuelist.Add(double.Parse(ss[1]));
                            dr8.valuelist.Add(double.Parse(ss[2]));
                            dr8.valuelist.Add(double.Parse(ss[3]));
                            dr8.valuelist.Add(double.Parse(ss[4]));

                            // Record numbers count only accepted lines, so they start at 0 and
                            // have no gaps even when lines are skipped.
                            dr8.recordnumber = n++;
                            DataRecordArrayToolDataTemp.Add(dr8);
                        }
                        catch (Exception)
                        {
                        }
                    }

                }
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to load data from the file");
                return false;
            }           
            return true;
        }

        /// <summary>
        /// Reads a spinner .REC file into DataRecordArrayToolDataFile and, when present, the air
        /// and water torque levels that PlotData uses to size the torque axis. The isfirsttime and
        /// todisplay parameters are not read.
        /// </summary>
        private bool LoadDataFromDataFileREC(string filename, bool isfirsttime, bool todisplay)
        {
            string[] lines = System.IO.File.ReadAllLines(filename);
            int n = 0;
            // Eight or fewer lines means no data after the header; the method reports it and
            // returns true, so the caller does not show its own failure message.
            if (lines.Length <= 8)
            {
                MessageBox.Show("It is a empty data file. Please check");
                return true;
            }

            if (!lines[3].StartsWith("       Data Units:  hours,"))
            {
                MessageBox.Show("It is not a correct spinner data file. Please check");
                return true;
            }

            // The serial line has the form "  Tool Serial No.: serial,air,water". The text after
            // the colon is split on commas; the first field is the serial, which keeps any leading
            // space.
            if (lines[1].StartsWith("  Tool Serial No.:"))
            {
                string[] ss = lines[1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (ss.Length == 2)
                {
                    ss = ss[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    serialnumberfile = ss[0];
                    // Torque levels are read only when exactly three comma fields are present; for
                    // example " S1,40,55" sets air 40 and water 55.
                    if (ss.Length == 3)
                    {
                        try
                        {
                            torquelevelairfile = int.Parse(ss[1]);
                            torquelevelwaterfile = int.Parse(ss[2]);
                            
                            labelTorqueLevelAirFile.Text = ss[1];
                            labelTorqueLevelWaterFile.Text = ss[2];
                        }
                        catch(Exception)
                        {
                        }
                    }
                }
            }



            // Cleared only once the header checks pass, so an empty or rejected file keeps the
            // previously loaded records.
            DataRecordArrayToolDataFile.Clear();

            try
            {
                string startTimeStr = lines[0].Substring(lines[0].IndexOf(':') + 1).Trim();
                startTime = DateTime.Parse(startTimeStr);

                for (int i = 8; i < lines.Length; i++)
                {

                    // Only lines with exactly five space-separated tokens become records. Blank
                    // lines, other shapes and lines with unparsable numbers are skipped without
                    // notice.
                    string[] ss = lines[i].Split(new char[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    if (ss.Length == 5)
                    {
                        try
                        {
                            DataRecord dr8 = new DataRecord();

                            // The first token is an hour offset from the start time, so 0.25
                            // places the record 15 minutes after start; depth is fixed at 0 and
                            // sourceid at 6.
                            dr8.datetime = startTime.AddHours(double.Parse(ss[0]));
                            dr8.depth = 0.0;
                            dr8.sourceid = 6;
                            dr8.valid = true;
                            dr8.visible = true;
                            dr8.valuelist = new List<double>();

                            dr8.valuelist.Add(double.Parse(ss[1]));
                            dr8.valuelist.Add(double.Parse(ss[2]));
                            dr8.valuelist.Add(double.Parse(ss[3]));
                            dr8.valuelist.Add(double.Parse(ss[4]));

                            // Record numbers follow the order of accepted lines, starting at 0, so
                            // they match positions in DataRecordArrayToolDataFile.
                            dr8.recordnumber = n++;
                            DataRecordArrayToolDataFile.Add(dr8);
                        }
                        catch(Exception)
                        {
                        }
                    }

                }
            }
            catch(Exception)
            {
                MessageBox.Show("Failed to load data from the file");
                return false;
            }           
            return true;
        }
        
        /// <summary>
        /// Supplies cell text on demand from DataRecordArrayToolData by row index. Columns 0 to 5
        /// are fixed and columns 6 and up map to valuelist, so column 8 shows valuelist[2].
        /// </summary>
        private void dataGridViewDataSpinner_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord dri = null;

            // Rows beyond the list are left without a value, which covers a row count set before
            // the list was filled.
            if (e.RowIndex >= this.DataRecordArrayToolData.Count)
            {
                return;
            }
            dri = ((DataRecord)this.DataRecordArrayToolData[e.RowIndex]);
            int index = e.ColumnIndex;
            switch (index)
            {
                case 0:
                    e.Value = true;
                    break;

                case 1:
                    // D8 pads to eight digits, so record 42 shows as "00000042"; the range text
                    // boxes read this same format back.
                    e.Value = dri.recordnumber.ToString("D8");
                    break;

                case 2:
                    e.Value = dri.datetime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;

                case 3:
                    e.Value = dri.depth.ToString("F2");
                    break;

                case 4:
                    e.Value = true;
                    break;

                case 5:
                    e.Value = " ";
                    break;

            }

            // Data columns show three decimals, and the -999.25 marker is rendered as an empty
            // cell instead of a number.
            if (e.ColumnIndex >= 6)
            {
                if (dri.valuelist[e.ColumnIndex - 6] != -999.25)
                {
                    e.Value = dri.valuelist[e.ColumnIndex - 6].ToString("F3");
                }
                else
                {
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// Refreshes one view, chosen by flag. Flag 3 rebuilds the depth grid, 4 the file job grid,
        /// and 5 the merged grid and its plot. Flag 6 plots the selected records, 7 plots the
        /// temp-file data, and any other flag does nothing. Grid views only rebuild columns and set
        /// RowCount, leaving cell text to the CellValueNeeded handlers.
        /// </summary>
        public void DisplayData(int flag, bool drawtable)
        {
            // Resets both depth range indexes and keeps the first six fixed columns, then appends
            // ROP and ROPA columns.
            if (flag == 3)
            {
                depth1idxdepth = -1;
                depth2idxdepth = -1;
                PlotInfo plotinfo = new PlotInfo("Depth");
                TrackInfo trackinfo = new TrackInfo("Track 1");
                plotinfo.TrackInfoList.Add(trackinfo);

                TrackInfo trackInfo = plotinfo.TrackInfoList[0];
                for (int i = dataGridViewDataDepth.Columns.Count - 1; i > 5; i--)
                {
                    dataGridViewDataDepth.Columns.RemoveAt(i);
                }
                dataGridViewDataDepth.Rows.Clear();                

                // add data columns
                DataGridViewTextBoxColumn column;
                {
                    column = new DataGridViewTextBoxColumn();
                    column.HeaderText = "ROP";
                    column.Name = "ROP";
                    column.ReadOnly = true;
                    dataGridViewDataDepth.Columns.Add(column);
                    {
                        column = new DataGridViewTextBoxColumn();
                        column.HeaderText = "ROPA";
                        column.Name = "ROPA";
                        column.ReadOnly = true;
                        dataGridViewDataDepth.Columns.Add(column);
                    }
                }
                // Row count comes from DataRecordArrayDepth; when that list is empty the rows
                // cleared above stay at zero.
                if (this.DataRecordArrayDepth.Count > 0)
                {
                    dataGridViewDataDepth.RowCount = this.DataRecordArrayDepth.Count;
                }
            }
            else if (flag == 4)
            {
                // Keeps the first two columns and adds one column per curve tag, using the first
                // four tags of the first track. Setup's track has five tags, so ROP is left out
                // here.
                TrackInfo trackInfo = CurrentPlotInfo.TrackInfoList[0];

                for (int i = dataGridViewJobData.Columns.Count - 1; i > 1; i--)
                {
                    dataGridViewJobData.Columns.RemoveAt(i);
                }

                // RowCount is zeroed before columns are added and set again afterwards, so cells
                // are requested only once the new columns exist.
                dataGridViewJobData.RowCount = 0;
                
                int mintrack = 4;

                for (int trackCounter = 0; trackCounter < mintrack; trackCounter++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    // Headers drop a "_RIN" suffix while column names keep the full tag.
                    column.HeaderText = trackInfo.CurveTagList[trackCounter].DataTag.Replace("_RIN","");
                    column.Name = trackInfo.CurveTagList[trackCounter].DataTag;
                    column.ReadOnly = true;
                    dataGridViewJobData.Columns.Add(column);
                }
                
                this.dataGridViewJobData.RowCount = this.DataRecordArrayToolDataFile.Count;

            }
            else if (flag == 5)
            {
                // With drawtable false, only the plot arrays are rebuilt; columns, row count and
                // the range selection are left as they are, which is how buttonInvalidData
                // redraws.
                if (drawtable)
                {
                    TrackInfo trackInfo = this.CurrentPlotInfo.TrackInfoList[0];

                    // The first eight columns are fixed; one column per curve tag of the first
                    // track follows them.
                    for (int i = dataGridViewMergedData.Columns.Count - 1; i > 7; i--)
                    {
                        this.dataGridViewMergedData.Columns.RemoveAt(i);
                    }
                    this.dataGridViewMergedData.RowCount = 0;

                    for (int trackCounter = 0; trackCounter < trackInfo.CurveTagList.Count; trackCounter++)
                    {
                        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                        column.HeaderText = trackInfo.CurveTagList[trackCounter].DataTag;
                        column.Name = trackInfo.CurveTagList[trackCounter].DataTag;
                        column.ReadOnly = true;
                        this.dataGridViewMergedData.Columns.Add(column);
                    }

                    this.dataGridViewMergedData.RowCount = DataRecordArrayToolData.Count;

                    // Both range boxes return to "00000000" and the job range indexes to -1,
                    // clearing any earlier two-record selection.
                    textBoxDataRecord1.Text = "00000000";
                    textBoxDataRecord2.Text = "00000000";
                    depth1idxjob = -1;
                    depth2idxjob = -1;
                }
                                
                // Array.Clear sets the old inner array references to null; new arrays are
                // allocated right below in any case.
                if (channelData != null)
                {
                    Array.Clear(channelData, 0, channelData.Length);
                }

                // Only valid records are counted, so the arrays are sized exactly and invalidated
                // records are dropped from the plot.
                int recordcount = 0;
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if (DataRecordArrayToolData[i].valid)
                    {
                        recordcount++;
                    }
                }
                channelData = new double[7][];
                elaspedTime = new double[recordcount];

                for (int i = 0; i < 7; i++)
                {
                    channelData[i] = new double[recordcount];
                }
                int j = 0;

                for (int i = 0; i < DataRecordArrayToolData.Count;i++ )
                {
                    if (DataRecordArrayToolData[i].valid)
                    {
                        // The record time is converted to a double through the NationalInstruments
                        // DataConverter, giving the x value of every channel.
                        elaspedTime[j] = (double)DataConverter.Convert(DataRecordArrayToolData[i].datetime, typeof(double));

                        // Channel map for the merged plot: 0 to 3 come from valuelist[0..3], 4 is
                        // depth, 5 is valuelist[4] and 6 is the record number. Records used here
                        // therefore need at least five values.
                        channelData[0][j] = DataRecordArrayToolData[i].valuelist[0];
                        channelData[1][j] = DataRecordArrayToolData[i].valuelist[1];
                        channelData[2][j] = DataRecordArrayToolData[i].valuelist[2];
                        channelData[3][j] = DataRecordArrayToolData[i].valuelist[3];
                        channelData[4][j] = DataRecordArrayToolData[i].depth;
                        channelData[5][j] = DataRecordArrayToolData[i].valuelist[4];
                        channelData[6][j] = DataRecordArrayToolData[i].recordnumber;

                        j++;
                        // Once j reaches the number of valid records the arrays are full, so
                        // scanning stops; with none valid, nothing is written and every channel
                        // array is empty.
                        if (j >= recordcount)
                        {
                            break;
                        }
                    }
                }

                PlotData(ref elaspedTime, ref channelData);    
            }
            else if (flag == 6)
            {
                
                TrackInfo trackInfo = this.CurrentPlotInfo.TrackInfoList[0];

                // The drilling mode is read from the combo box into a field; this branch makes no
                // other use of it.
                drillingmode = comboBoxDrillingMode.SelectedIndex;


                // Selected records must be visible and have a runnames string longer than one
                // character. This pass counts them and the next pass fills arrays of that exact
                // size.
                int recordcount = 0;
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if (DataRecordArrayToolData[i].visible && (DataRecordArrayToolData[i].runnames.Length>1))
                    {
                        recordcount++;
                    }
                }

                channelData = new double[7][];
                elaspedTime = new double[recordcount];

                for (int i = 0; i < 7; i++)
                {
                    channelData[i] = new double[recordcount];
                }
                int j = 0;

                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if (DataRecordArrayToolData[i].visible && (DataRecordArrayToolData[i].runnames.Length > 1))
                    {
                        // Same channel map as flag 5 for channels 0 to 5. Channel 6 is allocated
                        // but not filled, so it plots zeros for each selected record.
                        elaspedTime[j] = (double)DataConverter.Convert(DataRecordArrayToolData[i].datetime, typeof(double));

                        channelData[0][j] = DataRecordArrayToolData[i].valuelist[0];
                        channelData[1][j] = DataRecordArrayToolData[i].valuelist[1];
                        channelData[2][j] = DataRecordArrayToolData[i].valuelist[2];
                        channelData[3][j] = DataRecordArrayToolData[i].valuelist[3];
                        channelData[4][j] = DataRecordArrayToolData[i].depth;
                        channelData[5][j] = DataRecordArrayToolData[i].valuelist[4];

                        j++;
                        if (j >= recordcount)
                        {
                            break;
                        }
                    }
                }

                PlotDataSelected(ref elaspedTime, ref channelData); 

            }
            else if (flag == 7) // the temp data
            {
                // Uses every temp record without a valid or visible filter and plots four channels
                // straight from valuelist[0..3].
                if (channelData != null)
                {
                    Array.Clear(channelData, 0, channelData.Length);
                }
                channelData = new double[4][];
                elaspedTime = new double[this.DataRecordArrayToolDataTemp.Count];

                for (int i = 0; i < 4; i++)
                {
                    channelData[i] = new double[this.DataRecordArrayToolDataTemp.Count];
                }

                for (int j = 0; j < this.DataRecordArrayToolDataTemp.Count; j++)
                {
                    elaspedTime[j] = (double)DataConverter.Convert(DataRecordArrayToolDataTemp[j].datetime, typeof(double));

                    channelData[0][j] = DataRecordArrayToolDataTemp[j].valuelist[0];
                    channelData[1][j] = DataRecordArrayToolDataTemp[j].valuelist[1];
                    channelData[2][j] = DataRecordArrayToolDataTemp[j].valuelist[2];
                    channelData[3][j] = DataRecordArrayToolDataTemp[j].valuelist[3];
                }

                // Resets the record range boxes and job range indexes, so a range picked on
                // another view does not carry over.
                textBoxDataRecord1.Text = "00000000";
                textBoxDataRecord2.Text = "00000000";
                depth1idxjob = -1;
                depth2idxjob = -1;
                PlotDataTemp(ref elaspedTime, ref channelData);
            }
        }

        /// <summary>
        /// Draws each of the seven channel arrays on the merged graph, fitting each y axis to its
        /// data. Channel 6 (record numbers) keeps its axis range. Any exception is shown in a
        /// message box instead of being thrown.
        /// </summary>
        private void PlotData(ref double[] elapsedTime, ref double[][] channelData)
        {
            try
            {
                PlotRange.Clear();

                for (int channel = 0; channel < 7; channel++)
                {
                    // Channels with no records are skipped, so their plots keep whatever they
                    // showed before.
                    if (channelData[channel].Length == 0)
                    {
                        continue;
                    }

                    List<double> xValues = new List<double>();
                    List<double> yValues = new List<double>();
                    // Starting from int.MaxValue and int.MinValue means the first real value sets
                    // both bounds, except for channel 0, which is seeded below.
                    double minValue = int.MaxValue;
                    double maxValue = int.MinValue;

                    // the torque axis always covers both reference levels
                    if (channel == 0)
                    {
                        // With air 40 and water 55 the torque axis starts as 37 to 58, and data
                        // only widens it; the two levels are compared so it works in either order.
                        if (torquelevelairfile < torquelevelwaterfile)
                        {
                            minValue = torquelevelairfile - 3;
                            maxValue = torquelevelwaterfile + 3;
                        }
                        else
                        {
                            minValue = torquelevelwaterfile - 3;
                            maxValue = torquelevelairfile + 3;
                        }
                    }

                    for (int i = 0; i < channelData[channel].Length; i++)
                    {
                        // Points equal to -999.25 are left off the plot and do not affect the axis
                        // range.
                        if (channelData[channel][i] != -999.25)
                        {
                            xValues.Add(elapsedTime[i]);
                            yValues.Add(channelData[channel][i]);
                            if (channelData[channel][i] > maxValue)
                            {
                                // A new maximum gets 1.0 of headroom, so a peak of 80 sets the top
                                // to 81.
                                maxValue = channelData[channel][i] + 1.0;
                            }
                            if (channelData[channel][i] < minValue)
                            {
                                minValue = channelData[channel][i];
                            }
                        }
                    }

                    // A channel whose values never set the bounds keeps min > max and its axis is
                    // left unchanged. Channel 6 is plotted but never rescales its axis.
                    if ((channel != 6) && (minValue < maxValue))
                    {
                        scatterGraphMergedData.YAxes[channel].Range = new NationalInstruments.UI.Range(minValue, maxValue);
                    }

                    scatterGraphMergedData.Plots[channel].PlotXY(xValues.ToArray(), yValues.ToArray());
                }

                // Annotations for the air and water levels are placed after all plots are drawn.
                SetxyPointAnnotationAirWaterFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception happened when plotting data:" + ex.Message);
            }
        }

        /// <summary>
        /// Same fitting and plotting as PlotData, but on the selected-data graph. It does not clear
        /// PlotRange, skip empty channels or place air and water annotations, so an empty channel
        /// is plotted as an empty series.
        /// </summary>
        private void PlotDataSelected(ref double[] elapsedTime, ref double[][] channelData)
        {
            try
            {
                for (int channel = 0; channel < 7; channel++)
                {
                    List<double> xValues = new List<double>();
                    List<double> yValues = new List<double>();
                    double minValue = int.MaxValue;
                    double maxValue = int.MinValue;

                    // the torque axis always covers both reference levels
                    if (channel == 0)
                    {
                        if (torquelevelairfile < torquelevelwaterfile)
                        {
                            minValue = torquelevelairfile - 3;
                            maxValue = torquelevelwaterfile + 3;
                        }
                        else
                        {
                            minValue = torquelevelwaterfile - 3;
                            maxValue = torquelevelairfile + 3;
                        }
                    }

                    for (int i = 0; i < channelData[channel].Length; i++)
                    {
                        // The -999.25 marker is skipped, so such samples leave gaps rather than
                        // pulling the axis to that value.
                        if (channelData[channel][i] != -999.25)
                        {
                            xValues.Add(elapsedTime[i]);
                            yValues.Add(channelData[channel][i]);
                            if (channelData[channel][i] > maxValue)
                            {
                                maxValue = channelData[channel][i] + 1.0;
                            }
                            if (channelData[channel][i] < minValue)
                            {
                                minValue = channelData[channel][i];
                            }
                        }
                    }

                    // Record-number channel 6 never gets a fitted axis; other channels are
                    // rescaled only when at least one real point widened the bounds.
                    if ((channel != 6) && (minValue < maxValue))
                    {
                        scatterGraphSelectedData.YAxes[channel].Range = new NationalInstruments.UI.Range(minValue, maxValue);
                    }

                    scatterGraphSelectedData.Plots[channel].PlotXY(xValues.ToArray(), yValues.ToArray());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception happened when plotting data:" + ex.Message);
            }
        }

        /// <summary>
        /// Plots the four temp-file channels on their own graph with the same per-channel fitting,
        /// without torque-level seeding or a channel excluded from rescaling.
        /// </summary>
        private void PlotDataTemp(ref double[] elapsedTime, ref double[][] channelData)
        {
            try
            {
                PlotRange.Clear();

                for (int channel = 0; channel < 4; channel++)
                {
                    if (channelData[channel].Length == 0)
                    {
                        continue;
                    }

                    List<double> xValues = new List<double>();
                    List<double> yValues = new List<double>();
                    double minValue = int.MaxValue;
                    double maxValue = int.MinValue;

                    // For values 5, 9 and 7, max becomes 6 after 5, then 10 after 9, while min
                    // ends at 5, giving an axis of 5 to 10.
                    for (int i = 0; i < channelData[channel].Length; i++)
                    {
                        if (channelData[channel][i] != -999.25)
                        {
                            xValues.Add(elapsedTime[i]);
                            yValues.Add(channelData[channel][i]);
                            if (channelData[channel][i] > maxValue)
                            {
                                maxValue = channelData[channel][i] + 1.0;
                            }
                            if (channelData[channel][i] < minValue)
                            {
                                minValue = channelData[channel][i];
                            }
                        }
                    }

                    // A range is set only when some point was plotted; otherwise the axis keeps
                    // its previous range.
                    if (minValue < maxValue)
                    {
                        scatterGraphToolDataTemp.YAxes[channel].Range = new NationalInstruments.UI.Range(minValue, maxValue);
                    }

                    scatterGraphToolDataTemp.Plots[channel].PlotXY(xValues.ToArray(), yValues.ToArray());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception happened when plotting data:" + ex.Message);
            }
        }
 
        /// <summary>
        /// Supplies cell text from DataRecordArrayData by row index. Columns 0 and 4 show the
        /// selected and visible flags for the check boxes, and columns 6 and up show valuelist
        /// entries with three decimals.
        /// </summary>
        private void dataGridViewDataFile_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord dri = null;

            if (e.RowIndex >= this.DataRecordArrayData.Count)
            {
                return;
            }
            dri = ((DataRecord)this.DataRecordArrayData[e.RowIndex]);
            int index = e.ColumnIndex;
            switch (index)
            {
                case 0:
                    e.Value = dri.selected;
                    break;

                case 1:
                    e.Value = dri.recordnumber.ToString("D8");
                    break;

                case 2:
                    // Times here include milliseconds, unlike the spinner grid, which shows whole
                    // seconds.
                    e.Value = dri.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    break;

                case 3:
                    e.Value = dri.depth.ToString("F2");
                    break;

                case 4:
                    e.Value = dri.visible;
                    break;

                case 5:
                    e.Value = " ";
                    break;

            }

            // Unlike the spinner grid, the -999.25 marker is shown as a number here rather than a
            // blank.
            if (e.ColumnIndex >= 6)
            {
                e.Value = dri.valuelist[e.ColumnIndex - 6].ToString("F3");
            }
        }

        /// <summary>
        /// Check box columns 0 and 4 are committed as soon as they are clicked, so CellValueChanged
        /// fires right away instead of when the cell loses focus.
        /// </summary>
        private void dataGridViewDataFile_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if ((dataGridViewJobData.CurrentCellAddress.X == 0) ||
                (dataGridViewJobData.CurrentCellAddress.X == 4))
            {
                if (dataGridViewJobData.IsCurrentCellDirty)
                {
                    dataGridViewJobData.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// Handles check box changes in the job grid. Column 0 builds a selection of at most two
        /// records and shows their numbers in the range boxes, and column 4 toggles a record's
        /// visible flag. The stored flag is flipped rather than read back from the cell.
        /// </summary>
        private void dataGridViewDataFile_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // The cell's value is read here but not used below; each toggle instead inverts the
            // record's flag.
            string value = dataGridViewJobData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            if (e.ColumnIndex == 0)
            {
                DataRecordArrayData[e.RowIndex].selected = !DataRecordArrayData[e.RowIndex].selected;

                if (DataRecordArrayData[e.RowIndex].selected)
                {
                    // The two indexes are kept ordered, with depth1idxtemp the lower row. For
                    // example, checking row 10 sets depth1 to 10, and then checking row 4 moves 10
                    // into depth2 and puts 4 in depth1.
                    if ((depth1idxtemp == -1) && (depth2idxtemp == -1))
                    {
                        depth1idxtemp = e.RowIndex;
                    }
                    else if (depth1idxtemp == -1)
                    {
                        // Re-checking the row already held in depth2 changes neither index.
                        if (e.RowIndex < depth2idxtemp)
                        {
                            depth1idxtemp = e.RowIndex;
                        }
                        else if (e.RowIndex > depth2idxtemp)
                        {
                            depth1idxtemp = depth2idxtemp;
                            depth2idxtemp = e.RowIndex;
                        }
                    }
                    else if (depth2idxtemp == -1)
                    {
                        if (e.RowIndex > depth1idxtemp)
                        {
                            depth2idxtemp = e.RowIndex;
                        }
                        else if (e.RowIndex < depth1idxtemp)
                        {
                            depth2idxtemp = depth1idxtemp;
                            depth1idxtemp = e.RowIndex;
                        }
                    }
                    else
                    {
                        // A third check is refused, and its box is set back to unchecked so the
                        // user must clear one of the two first.
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        ((DataGridViewCheckBoxCell)this.dataGridViewJobData.Rows[e.RowIndex].Cells[0]).Value = false;
                    }
                }
                else
                {
                    // Unchecking clears whichever index held that row; the other index keeps its
                    // row.
                    if (e.RowIndex == depth1idxtemp)
                    {
                        depth1idxtemp = -1;
                    }
                    if (e.RowIndex == depth2idxtemp)
                    {
                        depth2idxtemp = -1;
                    }
                }

                // With a single row selected, both boxes show its record number, so the range
                // covers just that one record.
                if ((depth1idxtemp == -1) && (depth2idxtemp == -1))
                {
                    textBoxDataRecord1.Text = "00000000";
                    textBoxDataRecord2.Text = "00000000";
                    return;
                }
                else if (depth1idxtemp == -1)
                {
                    textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth2idxtemp].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth2idxtemp].Cells[1].Value.ToString();
                    return;
                }
                else if (depth2idxtemp == -1)
                {
                    textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth1idxtemp].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth1idxtemp].Cells[1].Value.ToString();
                    return;
                }
                else
                {
                    textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth1idxtemp].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth2idxtemp].Cells[1].Value.ToString();
                    return;
                }                 
            }

            // The visible flag toggles only while tempsetvisible is false, so programmatic changes
            // made during that flag do not flip records.
            if ((e.ColumnIndex == 4)&&(!tempsetvisible))
            {
                DataRecordArrayData[e.RowIndex].visible = !DataRecordArrayData[e.RowIndex].visible;
            }
        }
     
        private void dataGridViewDataFile_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
           
        }

        private void dataGridViewDataFile_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Marks every record in the inclusive range from the two text boxes as invalid and hidden,
        /// then redraws the merged plot without the removed points and switches to tab 3.
        /// </summary>
        private void buttonInvalidData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                // The numbers are used directly as list positions in DataRecordArrayToolData, so
                // "00000003" to "00000005" hides positions 3, 4 and 5. The bounds are parsed again
                // on each pass.
                for (int i = int.Parse(this.textBoxDataRecord1.Text); i <= int.Parse(this.textBoxDataRecord2.Text); i++)
                {
                    // An out-of-range index or bad text jumps to the catch after earlier records
                    // in the range were already changed; those changes stay.
                    DataRecordArrayToolData[i].valid = false;
                    DataRecordArrayToolData[i].visible = false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            // The grid is repainted so its cells request fresh values, and DisplayData(5, false)
            // rebuilds the plot arrays from the still-valid records only.
            this.dataGridViewMergedData.Invalidate();
            DisplayData(5, false);
            // depthsetvisible is true only while this method runs.
            depthsetvisible = false;
            this.tabControlData.SelectedIndex = 3;
        }
    
    }
}
