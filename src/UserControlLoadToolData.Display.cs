/*
 * Configures and fills the tool-data screen. Setup picks the reading count, curve tags, graph axes
 * and check boxes for the PPSGAUGE, VELLABEX71 or SPINNER project type, and later steps depend on
 * the ReadingCount and CurrentPlotInfo it leaves behind. The depth-file button loads the chosen
 * file through one of two loaders and, on success, calls DisplayData with flag 3. DisplayData
 * chooses its work by flag: 3 and 4 rebuild grid columns and row counts, while 5 and 6 copy tool
 * records into the shared elaspedTime and channelData arrays and pass them to PlotData or
 * PlotDataSelected. Those two methods skip -999.25 samples, derive each axis range from the rest
 * and draw the points.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;

using TestShared;
using NationalInstruments;
//PDF library
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace TORMENEX
{
    public partial class UserControlLoadToolData : UserControl
    {
        #region //setup and initialization
        /// <summary>
        /// Stores the info objects and configures the screen for the project type. Only PPSGAUGE,
        /// VELLABEX71 and SPINNER are handled. For any other ProjectType no branch runs, so
        /// ReadingCount and CurrentPlotInfo keep their earlier values, and DisplayData flags 4, 5
        /// and 6 read both of them. ReadingCount decides how many value columns the tables get and
        /// how many rows channelData has.
        /// </summary>
        public void Setup(ProjectInfo projectinfo, PlotInfo plotinfo, RunInfo runinfo, HeaderInfo headerinfo)
        {
            //copy to local variable
            CurrentRunInfo = runinfo;
            CurrentProjectInfo = projectinfo;
            // The project name is taken once here; buttonOpenDepthFile_Click appends it to
            // ProjectFolder to find the folder the dialog opens in.
            CurrentProjectName = projectinfo.ProjectName;
            CurrentHeaderInfo = headerinfo;

            //setup current plot info for vellabex gauge; setup data table to have all channels
            if (CurrentProjectInfo.ProjectType == "PPSGAUGE")
            {
                // Two readings, so in DisplayData flag 5 channelData has 2 + 3 = 5 rows: pressure,
                // temperature, depth, valuelist[2] and the record number.
                ReadingCount = 2; //pressure, temperature
                //combine project info and plot info
                CurrentPlotInfo = new PlotInfo("PPSGAUGE");
                // A new PlotInfo is built instead of using the one passed in; only its DepthUnit
                // is carried over.
                CurrentPlotInfo.DepthUnit = plotinfo.DepthUnit;
                TrackInfo track = new TrackInfo("Track 1");
                // Tag order matches reading order, since DisplayData flag 4 names its value
                // columns from the first ReadingCount tags by index.
                track.CurveTagList.Add(new CurveTag("PRES", "Pressure", "", 0, 100));
                track.CurveTagList.Add(new CurveTag("TEMP", "Temperature", "", 0, 100));
                CurrentPlotInfo.TrackInfoList.Add(track);
                //setup plot
                scatterGraphMergedData.YAxes[0].Caption = "Pressure";
                scatterGraphMergedData.YAxes[1].Caption = "Temperature";
                // Axes and plots 2 to 9 are hidden for this two-reading type. PlotData still sets
                // ranges on YAxes 2 and 3 from depth and valuelist[2], but those axes stay hidden.
                scatterGraphMergedData.YAxes[2].Visible = false;
                scatterGraphMergedData.Plots[2].Visible = false;
                scatterGraphMergedData.YAxes[3].Visible = false;
                scatterGraphMergedData.Plots[3].Visible = false;
                scatterGraphMergedData.YAxes[4].Visible = false;
                scatterGraphMergedData.Plots[4].Visible = false;
                scatterGraphMergedData.YAxes[5].Visible = false;
                scatterGraphMergedData.Plots[5].Visible = false;
                scatterGraphMergedData.YAxes[6].Visible = false;
                scatterGraphMergedData.Plots[6].Visible = false;
                scatterGraphMergedData.YAxes[7].Visible = false;
                scatterGraphMergedData.Plots[7].Visible = false;
                scatterGraphMergedData.YAxes[8].Visible = false;
                scatterGraphMergedData.Plots[8].Visible = false;
                scatterGraphMergedData.YAxes[9].Visible = false;
                scatterGraphMergedData.Plots[9].Visible = false;

                // The selected graph gets the same two-channel layout. PlotDataSelected draws into
                // Plots 0 to 2 for this type, and plot 2 stays hidden here.
                scatterGraphSelectedData.YAxes[0].Caption = "Pressure";
                scatterGraphSelectedData.YAxes[1].Caption = "Temperature";
                scatterGraphSelectedData.YAxes[2].Visible = false;
                scatterGraphSelectedData.Plots[2].Visible = false;
                scatterGraphSelectedData.YAxes[3].Visible = false;
                scatterGraphSelectedData.Plots[3].Visible = false;
                scatterGraphSelectedData.YAxes[4].Visible = false;
                scatterGraphSelectedData.Plots[4].Visible = false;
                scatterGraphSelectedData.YAxes[5].Visible = false;
                scatterGraphSelectedData.Plots[5].Visible = false;
                scatterGraphSelectedData.YAxes[6].Visible = false;
                scatterGraphSelectedData.Plots[6].Visible = false;
                scatterGraphSelectedData.YAxes[7].Visible = false;
                scatterGraphSelectedData.Plots[7].Visible = false;
                scatterGraphSelectedData.YAxes[8].Visible = false;
                scatterGraphSelectedData.Plots[8].Visible = false;
                scatterGraphSelectedData.YAxes[9].Visible = false;
                scatterGraphSelectedData.Plots[9].Visible = false;

                // The captions are set, but all ten reading check boxes are then hidden and
                // unchecked, so none of them is offered for this type.
                checkBoxReading1.Text = "Pressure";
                checkBoxReading2.Text = "Temperature";
                checkBoxReading1.Visible = false; checkBoxReading1.Checked = false;
                checkBoxReading2.Visible = false; checkBoxReading2.Checked = false;
                checkBoxReading3.Visible = false; checkBoxReading3.Checked = false;
                checkBoxReading4.Visible = false; checkBoxReading4.Checked = false;
                checkBoxReading5.Visible = false; checkBoxReading5.Checked = false;
                checkBoxReading6.Visible = false; checkBoxReading6.Checked = false;
                checkBoxReading7.Visible = false; checkBoxReading7.Checked = false;
                checkBoxReading8.Visible = false; checkBoxReading8.Checked = false;
                checkBoxReading9.Visible = false; checkBoxReading9.Checked = false;
                checkBoxReading10.Visible = false; checkBoxReading10.Checked = false;
                // The run detection and edit buttons are hidden only in this branch; the other
                // branches leave them as they were.
                buttonDetectRuns.Visible = false; buttonEditRun.Visible = false;
            }
            else if (CurrentProjectInfo.ProjectType == "VELLABEX71")
            {
                // Six readings, so channelData in DisplayData flag 5 has 9 rows, and PlotData
                // sends rows 6, 7 and 8 to Plots 10, 11 and 12.
                ReadingCount = 6;
                //combine project info and plot info
                CurrentPlotInfo = new PlotInfo("VELLABEX71");
                CurrentPlotInfo.DepthUnit = plotinfo.DepthUnit;
                TrackInfo track = new TrackInfo("Track 1");
                track.CurveTagList.Add(new CurveTag("PPSP", "Pressure", "", 0, 100));
                track.CurveTagList.Add(new CurveTag("TEMP", "RTD Temperature", "", 0, 100));
                track.CurveTagList.Add(new CurveTag("CCL", "CCL", "", 0, 100));
                track.CurveTagList.Add(new CurveTag("SPINNER", "Spinner", "", 0, 100));
                track.CurveTagList.Add(new CurveTag("GR", "Gamma Ray", "", 0, 100));
                track.CurveTagList.Add(new CurveTag("IRTEMP", "Internal Temperature", "", 0, 100));
                // The PVEL caption is built from the depth unit, so a DepthUnit of "m" gives
                // "m/s". This seventh tag lies beyond ReadingCount, so DisplayData flag 4 makes no
                // column for it, while flag 5 adds a column for every tag.
                track.CurveTagList.Add(new CurveTag("PVEL", CurrentPlotInfo.DepthUnit + "/s", "", 0, 100));
                CurrentPlotInfo.TrackInfoList.Add(track);
                //setip plot

                scatterGraphMergedData.YAxes[0].Caption = "Pressure";
                // Only the merged graph is captioned and trimmed in this branch;
                // scatterGraphSelectedData is not changed here.
                scatterGraphMergedData.YAxes[1].Caption = "RTD Temperature";
                scatterGraphMergedData.YAxes[2].Caption = "CCL";
                scatterGraphMergedData.YAxes[3].Caption = "Spinner";
                scatterGraphMergedData.YAxes[4].Caption = "Gamma Ray";
                scatterGraphMergedData.YAxes[5].Caption = "Internal Temperature";
                // Axes and plots 6 to 9 are hidden. PlotData draws depth, valuelist[6] and the
                // record number on Plots 10 to 12, and sets the depth and valuelist[6] ranges on
                // YAxes 6 and 7.
                scatterGraphMergedData.YAxes[6].Visible = false;
                scatterGraphMergedData.Plots[6].Visible = false;
                scatterGraphMergedData.YAxes[7].Visible = false;
                scatterGraphMergedData.Plots[7].Visible = false;
                scatterGraphMergedData.YAxes[8].Visible = false;
                scatterGraphMergedData.Plots[8].Visible = false;
                scatterGraphMergedData.YAxes[9].Visible = false;
                scatterGraphMergedData.Plots[9].Visible = false;

                checkBoxReading1.Text = "Pressure";
                checkBoxReading2.Text = "RTD Temperature";
                checkBoxReading3.Text = "CCL";
                checkBoxReading4.Text = "Spinner";
                checkBoxReading5.Text = "Gamma Ray";
                checkBoxReading6.Text = "Internal Temperature";
                // Check boxes 7 to 10 are hidden, but unlike the PPSGAUGE branch their Checked
                // state is left as it was.
                checkBoxReading7.Visible = false;
                checkBoxReading8.Visible = false; 
                checkBoxReading9.Visible = false;
                checkBoxReading10.Visible = false;
            }
            else if (CurrentProjectInfo.ProjectType == "SPINNER")
            {
                // Four readings, matching YAxes 0 to 3 and check boxes 1 to 4 as captioned below.
                ReadingCount = 4;
                //combine project info and plot info
                CurrentPlotInfo = new PlotInfo("Motor Spinner");
                TrackInfo track = new TrackInfo("Track 1");
                // These tags use the one-argument CurveTag constructor; the fifth tag, PVEL, lies
                // beyond ReadingCount.
                track.CurveTagList.Add(new CurveTag("TORQUEINDEX"));
                track.CurveTagList.Add(new CurveTag("SPEED"));
                track.CurveTagList.Add(new CurveTag("TEMPERATURE"));
                track.CurveTagList.Add(new CurveTag("VOLTAGE"));
                track.CurveTagList.Add(new CurveTag("PVEL"));
                CurrentPlotInfo.TrackInfoList.Add(track);
                //setup PLOT
                scatterGraphMergedData.YAxes[0].Caption = "Torque Index";
                scatterGraphMergedData.YAxes[1].Caption = "Speed";
                scatterGraphMergedData.YAxes[2].Caption = "Temperature";
                scatterGraphMergedData.YAxes[3].Caption = "Voltage";
                // Axes and plots 4 to 9 are hidden, yet PlotData still draws channelData rows 4 to
                // 6 (depth, valuelist[4], record number) into Plots 4 to 6, so those points stay
                // out of view.
                scatterGraphMergedData.YAxes[4].Visible = false;
                scatterGraphMergedData.Plots[4].Visible = false;
                scatterGraphMergedData.YAxes[5].Visible = false;
                scatterGraphMergedData.Plots[5].Visible = false;
                scatterGraphMergedData.YAxes[6].Visible = false;
                scatterGraphMergedData.Plots[6].Visible = false;
                scatterGraphMergedData.YAxes[7].Visible = false;
                scatterGraphMergedData.Plots[7].Visible = false;
                scatterGraphMergedData.YAxes[8].Visible = false;
                scatterGraphMergedData.Plots[8].Visible = false;
                scatterGraphMergedData.YAxes[9].Visible = false;
                scatterGraphMergedData.Plots[9].Visible = false;
                checkBoxReading1.Text = "Torque Index";
                checkBoxReading2.Text = "Speed";
                checkBoxReading3.Text = "Temperature";
                checkBoxReading4.Text = "Voltage";
                checkBoxReading5.Visible = false;
                checkBoxReading6.Visible = false;
                checkBoxReading7.Visible = false;
                checkBoxReading8.Visible = false;
                checkBoxReading9.Visible = false;
                checkBoxReading10.Visible = false;

                // Only the SPINNER branch shows the torque level group and the download and erase
                // buttons.
                groupBoxTorqueLevel.Visible = true;
                buttonDownload.Visible = true;
                buttonEraseMemory.Visible = true;
                buttonDownload2.Visible = true;
                buttonEraseMemory2.Visible = true;
            }
        }

        /// <summary>
        /// Lets the user pick a depth file, loads it with the ROPA factor typed in the text box,
        /// and rebuilds the depth table when the load succeeds.
        /// </summary>
        private void buttonOpenDepthFile_Click(object sender, EventArgs e)
        {
            // Plain string concatenation, so ProjectFolder must already end with a path separator
            // for this to name the project's subfolder.
            string strfolder = ProjectFolder + CurrentProjectName;
            if (Directory.Exists(strfolder))
            {
                // Reset puts the dialog's file name, filter and directory back to their defaults
                // before the new values are set.
                openFileDialogDepthFile.Reset();
                // When the project folder exists, one filter entry accepts both extensions;
                // otherwise the dialog starts in ProjectFolder and lists the two extensions as
                // separate entries.
                openFileDialogDepthFile.Filter = "Depth Tracker / VELLABEX36 Depth Files(*.csv;*.dtr)|*.csv;*.dtr";
                openFileDialogDepthFile.InitialDirectory = strfolder;                
            }
            else
            {
                openFileDialogDepthFile.Reset();
                openFileDialogDepthFile.Filter = "Depth Tracker Depth Files(*.csv)|*.csv|VELLABEX36 Depth Files(*.dtr)|*.dtr";
                openFileDialogDepthFile.InitialDirectory = ProjectFolder;                
            }

            // Everything below runs only when the user confirms a file; cancelling leaves the
            // tables and the stored file name unchanged.
            if (openFileDialogDepthFile.ShowDialog() == DialogResult.OK)
            {
                // The first tab is selected and the depth grid emptied before loading, so the
                // earlier file's rows are gone while the new file is read.
                tabControlData.SelectedIndex = 0;
                dataGridViewDataDepth.RowCount = 0;
                dataGridViewDataDepth.Invalidate();

                //load data from depth file
                double ropa = 1;
                // ROPA stays 1 when the text does not parse, for example when it is empty or
                // "abc". The parse follows the current culture's decimal separator.
                try
                {
                    ropa = double.Parse(textBoxROPA.Text);
                }
                catch (Exception)
                {
                }

                // ret stays false unless the chosen loader returns true; both loaders get true as
                // their third argument.
                bool ret = false;
                // The extension check is case-insensitive. Any extension other than .csv is loaded
                // as an VELLABEX36 depth file.
                if (Path.GetExtension(openFileDialogDepthFile.FileName).ToUpper() == ".CSV")
                {
                    //from Depth Tracker
                    ret = LoadDataFromDepthTrackerFile(openFileDialogDepthFile.FileName, ropa, true);
                }
                else
                {
                    //from old VELLABEX36 data
                    ret = LoadDataFromVELLABEX36DepthFile(openFileDialogDepthFile.FileName, ropa, true);
                }

                //if load datafile successfully, redraw screen
                if (ret)
                {
                    // Flag 3 rebuilds the depth table; the drawtable argument is not read by that
                    // branch.
                    DisplayData(3, true);
                    // The file name is stored and dataversion incremented only after a successful
                    // load, so a failed load keeps the previous values.
                    depthfilestring = openFileDialogDepthFile.FileName;
                    dataversion++;
                }
            }
        }

        /// <summary>
        /// Rebuilds one grid and, for flags 5 and 6, the plot arrays. Flag 3 is the depth table, 4
        /// the tool data file table, 5 the merged data plus the merged graph, and 6 the
        /// selected-record view; any other flag does nothing. drawtable matters only for flag 5.
        /// Only column layout and RowCount are set here; no cell values are written.
        /// </summary>
        public void DisplayData(int flag, bool drawtable)
        {
            //display data from depth file
            if (flag == 3)
            {
                depth1idxdepth = -1;//must set to default value(-1, when reselecting depth file, it won't draw red line on plot)
                depth2idxdepth = -1;//must set to default value(-1, when reselecting depth file, it won't draw red line on plot)
                PlotInfo plotinfo= new PlotInfo("Depth");
                TrackInfo track = new TrackInfo("Track 1");
                plotinfo.TrackInfoList.Add(track);


                //create table columns from depth types in depth file
                for (int i = dataGridViewDataDepth.Columns.Count - 1; i > 5; i--)
                {
                    // Removing from the last index down keeps the lower indexes valid. Columns 0
                    // to 5 are kept, so the two columns added below always land at indexes 6 and
                    // 7.
                    dataGridViewDataDepth.Columns.RemoveAt(i);
                }
                dataGridViewDataDepth.Rows.Clear();//after removing colums must remove rows at same time, otherwise each column has same size

                DataGridViewTextBoxColumn column = null;

                // ROP and ROPA are re-added on every call after the extra columns are removed, so
                // calling flag 3 twice still gives eight columns, not ten.
                column = new DataGridViewTextBoxColumn();
                column.HeaderText = "ROP/SPEED";
                column.Name = "ROP";
                column.ReadOnly = true;
                dataGridViewDataDepth.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.HeaderText = "PipeVelocity ";
                column.Name = "ROPA";
                column.ReadOnly = true;
                dataGridViewDataDepth.Columns.Add(column);

                // With no depth records RowCount stays at 0 after the Rows.Clear above.
                if (DataRecordArrayDepth.Count > 0)
                {
                    dataGridViewDataDepth.RowCount = DataRecordArrayDepth.Count;
                }
            }
            //display data from Tool Data File
            else if (flag == 4)
            {
                // Requires Setup to have built CurrentPlotInfo with at least ReadingCount curve
                // tags in its first track, or the index below fails.
                TrackInfo curtrack = CurrentPlotInfo.TrackInfoList[0];

                //create table columns using channels from job files
                for (int i = dataGridViewJobData.Columns.Count - 1; i > 1; i--)
                {
                    // Columns 0 and 1 are kept; every column after them comes from the curve tags.
                    dataGridViewJobData.Columns.RemoveAt(i);
                }
                dataGridViewJobData.RowCount = 0;

                //each project type create different number of columns
                for (int i = 0; i < ReadingCount; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    // The header drops any "_RIN" in the tag, so a tag "TEMP_RIN" shows as "TEMP",
                    // while the column name keeps the full tag.
                    column.HeaderText = curtrack.CurveTagList[i].DataTag.Replace("_RIN", "");
                    column.Name = curtrack.CurveTagList[i].DataTag;
                    column.ReadOnly = true;
                    dataGridViewJobData.Columns.Add(column);
                }
                // The row count comes from DataRecordArrayToolDataFile, a different list from the
                // DataRecordArrayToolData read by flags 5 and 6.
                dataGridViewJobData.RowCount = DataRecordArrayToolDataFile.Count;
            }
            //display data from Tool Data File and Depth File
            else if (flag == 5)
            {
                // With drawtable false the grid, the record text boxes and the job depth indexes
                // are left as they are, and only the plot arrays are rebuilt.
                if (drawtable == true)
                {
                    TrackInfo track = CurrentPlotInfo.TrackInfoList[0];

                    //create table columns from channels in merged data
                    for (int i = dataGridViewMergedData.Columns.Count - 1; i > 7; i--)
                    {
                        // Columns 0 to 7 are kept; one column per curve tag follows, so VELLABEX71
                        // adds seven and SPINNER five, PVEL included.
                        dataGridViewMergedData.Columns.RemoveAt(i);
                    }
                    dataGridViewMergedData.RowCount = 0;

                    for (int i = 0; i < track.CurveTagList.Count; i++)
                    {
                        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                        column.HeaderText = track.CurveTagList[i].DataTag;
                        column.Name = track.CurveTagList[i].DataTag;
                        column.ReadOnly = true;
                        dataGridViewMergedData.Columns.Add(column);
                    }
                    dataGridViewMergedData.RowCount = DataRecordArrayToolData.Count;

                    // The job depth indexes go back to -1, the same default the flag 3 branch
                    // gives the depth-file indexes.
                    textBoxDataRecord1.Text = "00000000";
                    textBoxDataRecord2.Text = "00000000";
                    depth1idxjob = -1;
                    depth2idxjob = -1;
                }

                //clear merged data before loading
                if (channelData != null)
                {
                    // Array.Clear on the jagged array sets each inner reference of the old
                    // channelData to null before a new array replaces the field.
                    Array.Clear(channelData, 0, channelData.Length);
                }

                //count valid points
                int count = 0;
                // Only records with valid set are counted, and the arrays are sized to this count,
                // so every slot is filled and no unused zero slots reach the plot.
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if (DataRecordArrayToolData[i].valid == true)
                        count++;
                }

                //re-alloc space for merged data
                channelData = new double[ReadingCount + 2 + 1][];
                // channelData has ReadingCount + 3 rows: the readings, then depth, then
                // valuelist[ReadingCount], then the record number. For SPINNER that is 4 + 3 = 7
                // rows, indexes 0 to 6.
                elaspedTime = new double[count];
                for (int i = 0; i < ReadingCount + 2 + 1; i++)
                {
                    channelData[i] = new double[count];
                }

                //load merged data from file
                int idx = 0;
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if (DataRecordArrayToolData[i].valid == true)
                    {
                        // The record's datetime is converted to double by the NationalInstruments
                        // DataConverter and serves as the x value for every row at index idx.
                        elaspedTime[idx] = (double)DataConverter.Convert(DataRecordArrayToolData[i].datetime, typeof(double));
                        for (int j = 0; j < ReadingCount; j++)
                        {
                            // valuelist must hold at least ReadingCount + 1 entries, since the
                            // entry at ReadingCount is read into the row after depth.
                            channelData[j][idx] = DataRecordArrayToolData[i].valuelist[j];
                        }
                        channelData[ReadingCount][idx] = DataRecordArrayToolData[i].depth;
                        channelData[ReadingCount + 1][idx] = DataRecordArrayToolData[i].valuelist[ReadingCount];
                        channelData[ReadingCount + 2][idx] = DataRecordArrayToolData[i].recordnumber;

                        idx++;

                        // count equals the number of valid records, so this stops right after the
                        // last valid record is stored and idx never runs past the arrays.
                        if (idx >= count)//for SPINNER project every record has 2 time index
                            break;
                    }
                }

                //plot data on data plot
                PlotData(ref elaspedTime, ref channelData);
            }
            //display selected channels from merged data
            else if (flag == 6)
            {
                TrackInfo track = CurrentPlotInfo.TrackInfoList[0];

                // The drilling mode is read from the combo box on each flag 6 call; SelectedIndex
                // is -1 when nothing is selected.
                drillingmode = comboBoxDrillingMode.SelectedIndex;

                //count valid points
                int count = 0;
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    // A record is kept only when visible is true and runnames has a Length above
                    // 1, so a runnames of Length 0 or 1 excludes it.
                    if ((DataRecordArrayToolData[i].visible == true) && (DataRecordArrayToolData[i].runnames.Length > 1))
                        count++;
                }

                //re-alloc space for merged data
                channelData = new double[ReadingCount + 2][];
                // This array has ReadingCount + 2 rows and no record number row. PlotDataSelected
                // draws only the first ReadingCount + 1 rows, so valuelist[ReadingCount] is stored
                // but not plotted.
                elaspedTime = new double[count];
                for (int i = 0; i < ReadingCount + 2; i++)
                {
                    channelData[i] = new double[count];
                }

                //load merged data from file
                int idx = 0;
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if ((DataRecordArrayToolData[i].visible == true) && (DataRecordArrayToolData[i].runnames.Length > 1))
                    {
                        elaspedTime[idx] = (double)DataConverter.Convert(DataRecordArrayToolData[i].datetime, typeof(double));
                        for (int j = 0; j < ReadingCount; j++)
                        {
                            channelData[j][idx] = DataRecordArrayToolData[i].valuelist[j];
                        }
                        channelData[ReadingCount][idx] = DataRecordArrayToolData[i].depth;
                        channelData[ReadingCount + 1][idx] = DataRecordArrayToolData[i].valuelist[ReadingCount];

                        idx++;
                        if (idx >= count)//for SPINNER project every record has 2 time index
                            break;
                    }
                }

                //plot data on data plot
                PlotDataSelected(ref elaspedTime, ref channelData);
            }


        }

        /// <summary>
        /// Draws the flag 5 rows on scatterGraphMergedData, with one branch per project type. Each
        /// sample equal to -999.25 is dropped from both x and y, and kept samples take their x from
        /// elapsedTime at the same index. Any exception is caught and shown in a message box; plots
        /// drawn earlier in the loop stay on the graph.
        /// </summary>
        private void PlotData(ref double[] elapsedTime, ref double[][] channelData)
        {
            try
            {
                double[] xValue, yValue;

                if (CurrentProjectInfo.ProjectType == "PPSGAUGE")
                {
                    for (int i = 0; i < ReadingCount + 2 + 1; i++)
                    {
                        List<double> tempx = new List<double>();
                        List<double> tempy = new List<double>();

                        // min starts high and max low so the first kept sample sets both; a row
                        // with no kept samples leaves them crossed, and the min < max checks below
                        // then skip its range.
                        double yaxismin = Int32.MaxValue;//2147483647;
                        double yaxismax = Int32.MinValue;// -2147483648;

                        for (int j = 0; j < channelData[i].Length; j++)
                        {
                            if (channelData[i][j] != -999.25)
                            {
                                tempx.Add(elapsedTime[j]);
                                tempy.Add(channelData[i][j]);
                                if (channelData[i][j] > yaxismax)
                                {
                                    // max becomes the sample plus 1, so a lone sample of 10 gives
                                    // the range 10 to 11; a later 10.5 is not above 11 and leaves
                                    // it, while 12 raises it to 13.
                                    yaxismax = (channelData[i][j]) + 1;
                                }
                                if (channelData[i][j] < yaxismin)
                                {
                                    yaxismin = channelData[i][j];
                                    continue;
                                }
                            }
                        }

                        xValue = tempx.ToArray();
                        yValue = tempy.ToArray();

                        // Every row but the last (record number) gets a range, so hidden YAxes 2
                        // and 3 are ranged from depth and valuelist[2]; reading rows get the same
                        // range again below. Only rows below ReadingCount are drawn, on Plots 0
                        // and 1.
                        if ((i != ReadingCount + 2 + 1 - 1) && yaxismin < yaxismax)
                        {
                            scatterGraphMergedData.YAxes[i].Range = new NationalInstruments.UI.Range(yaxismin, yaxismax);
                        }
                        if (i < ReadingCount)
                        {
                            if (yaxismin < yaxismax)
                            {
                                scatterGraphMergedData.YAxes[i].Range = new NationalInstruments.UI.Range(yaxismin, yaxismax);
                            }

                            scatterGraphMergedData.Plots[i].PlotXY(xValue, yValue);
                        }
                    }
                }
                else if (CurrentProjectInfo.ProjectType == "VELLABEX71")
                {
                    // Same range rule as PPSGAUGE, but all nine rows are drawn: readings on Plots
                    // 0 to 5, depth on Plots 10 with its range on YAxes 6, valuelist[6] on Plots
                    // 11 with YAxes 7, and the record number on Plots 12 with no range.
                    for (int i = 0; i < ReadingCount + 2 + 1; i++)
                    {
                        List<double> tempx = new List<double>();
                        List<double> tempy = new List<double>();

                        double yaxismin = Int32.MaxValue;//2147483647;
                        double yaxismax = Int32.MinValue;// -2147483648;

                        for (int j = 0; j < channelData[i].Length; j++)
                        {
                            if (channelData[i][j] != -999.25)
                            {
                                tempx.Add(elapsedTime[j]);
                                tempy.Add(channelData[i][j]);
                                if (channelData[i][j] > yaxismax)
                                {
                                    yaxismax = (channelData[i][j]) + 1;
                                }
                                if (channelData[i][j] < yaxismin)
                                {
                                    yaxismin = channelData[i][j];
                                    continue;
                                }
                            }
                        }

                        xValue = tempx.ToArray();
                        yValue = tempy.ToArray();

                        if ((i != ReadingCount + 2 + 1 - 1) && yaxismin < yaxismax)
                        {
                            scatterGraphMergedData.YAxes[i].Range = new NationalInstruments.UI.Range(yaxismin, yaxismax);
                        }
                        if (i < ReadingCount)
                        {
                            if (yaxismin < yaxismax)
                            {
                                scatterGraphMergedData.YAxes[i].Range = new NationalInstruments.UI.Range(yaxismin, yaxismax);
                            }

                            scatterGraphMergedData.Plots[i].PlotXY(xValue, yValue);
                        }
                        else if (i == ReadingCount)
                        {
                            if (yaxismin < yaxismax)
                            {
                                scatterGraphMergedData.YAxes[i].Range = new NationalInstruments.UI.Range(yaxismin, yaxismax);                            
                            }

                            scatterGraphMergedData.Plots[10].PlotXY(xValue, yValue);
                        }
                        else if (i == ReadingCount + 1)
                        {
                            if (yaxismin < yaxismax)
                            {
                                scatterGraphMergedData.YAxes[i].Range = new NationalInstruments.UI.Range(yaxismin, yaxismax);
                            }
                            scatterGraphMergedData.Plots[11].PlotXY(xValue, yValue);
                        }
                        else
                        {
                            scatterGraphMergedData.Plots[12].PlotXY(xValue, yValue);
                        }
                    }
                }
                else if (CurrentProjectInfo.ProjectType == "SPINNER")
                {
                    for (int i = 0; i < ReadingCount + 2 + 1; i++)
                    {
                        // Empty rows are skipped entirely, so with no valid records no range or
                        // plot changes. Every other row i is drawn on Plots[i], including the
                        // hidden Plots 4 to 6.
                        if (channelData[i].Length > 0)
                        {
                            List<double> tempx = new List<double>();
                            List<double> tempy = new List<double>();

                            double yaxismin = Int32.MaxValue;//2147483647;
                            double yaxismax = Int32.MinValue;// -2147483648;

                            // The torque row starts from the two torque levels widened by 3, so
                            // both levels fit: air 20 and water 25 give 17 to 28 before any
                            // sample, and a sample of 30 then raises the top to 31. Either level
                            // may be the smaller one.
                            if (i == 0)
                            {
                                if (torquelevelairfile < torquelevelwaterfile)
                                {
                                    yaxismin = torquelevelairfile - 3;
                                    yaxismax = torquelevelwaterfile + 3;
                                }
                                else
                                {
                                    yaxismin = torquelevelwaterfile - 3;
                                    yaxismax = torquelevelairfile + 3;
                                }
                            }

                            for (int j = 0; j < channelData[i].Length; j++)
                            {
                                if (channelData[i][j] != -999.25)
                                {
                                    tempx.Add(elapsedTime[j]);
                                    tempy.Add(channelData[i][j]);
                                    if (channelData[i][j] > yaxismax)
                                    {
                                        yaxismax = (channelData[i][j]) + 1;
                                    }
                                    if (channelData[i][j] < yaxismin)
                                    {
                                        yaxismin = channelData[i][j];
                                        continue;
                                    }
                                }
                            }

                            //horizontal range for depth shuld exceed two side of boxes at the startup/end of running, for visualization
                            if (i != 6 && yaxismin < yaxismax)
                            {
                                // With four readings, row 6 is the record number, so its axis
                                // range is never set here.
                                scatterGraphMergedData.YAxes[i].Range = new NationalInstruments.UI.Range(yaxismin, yaxismax);
                            }

                            xValue = tempx.ToArray();
                            yValue = tempy.ToArray();

                            scatterGraphMergedData.Plots[i].PlotXY(xValue, yValue);
                        }
                    }

                    // Runs after all rows are drawn and places the annotations from xAxisM1's
                    // range as it stands at that moment.
                    SetxyPointAnnotationAirWaterFile();
                }
            }
            catch (Exception ex)
            {
                // Any exception in the branches, such as an out-of-range YAxes or Plots index, is
                // reported here and not rethrown.
                MessageBox.Show("Exception happened when plotting data:" + ex.Message);
            }
        }

        /// <summary>
        /// Shows a marker at each torque level at the left end of xAxisM1; a level of exactly 0
        /// hides its marker instead. PlotData's SPINNER branch calls it after drawing.
        /// </summary>
        private void SetxyPointAnnotationAirWaterFile()
        {
            if (torquelevelairfile != 0)
            {
                xyPointAnnotationAirFile.XPosition = xAxisM1.Range.Minimum;
                xyPointAnnotationAirFile.YPosition = torquelevelairfile;
                xyPointAnnotationAirFile.ShapeSize = new Size(5000, 2);
                xyPointAnnotationAirFile.Visible = true;
            }
            else
                xyPointAnnotationAirFile.Visible = false;

            if (torquelevelwaterfile != 0)
            {
                xyPointAnnotationWaterFile.XPosition = xAxisM1.Range.Minimum;
                xyPointAnnotationWaterFile.YPosition = torquelevelwaterfile;
                xyPointAnnotationWaterFile.ShapeSize = new Size(5000, 2);
                xyPointAnnotationWaterFile.Visible = true;
            }
            else
                xyPointAnnotationWaterFile.Visible = false;
        }

        /// <summary>
        /// Draws the flag 6 rows on scatterGraphSelectedData: the ReadingCount readings and then
        /// depth, each row i on Plots[i]. The last row, valuelist[ReadingCount], is not drawn. The
        /// -999.25 skipping and the range rule match PlotData.
        /// </summary>
        private void PlotDataSelected(ref double[] elapsedTime, ref double[][] channelData)
        {
            try
            {
                double[] xValue, yValue;

                {
                    for (int i = 0; i < ReadingCount + 1; i++)
                    {
                        List<double> tempx = new List<double>();
                        List<double> tempy = new List<double>();

                        double yaxismin = Int32.MaxValue;//2147483647;
                        double yaxismax = Int32.MinValue;// -2147483648;

                        // Only SPINNER seeds the torque axis from the two levels with a margin of
                        // 3, as PlotData does.
                        if (CurrentProjectInfo.ProjectType == "SPINNER" && i == 0)
                        {
                            if (torquelevelairfile < torquelevelwaterfile)
                            {
                                yaxismin = torquelevelairfile - 3;
                                yaxismax = torquelevelwaterfile + 3;
                            }
                            else
                            {
                                yaxismin = torquelevelwaterfile - 3;
                                yaxismax = torquelevelairfile + 3;
                            }
                        }

                        for (int j = 0; j < channelData[i].Length; j++)
                        {
                            if (channelData[i][j] != -999.25)
                            {
                                tempx.Add(elapsedTime[j]);
                                tempy.Add(channelData[i][j]);
                                if (channelData[i][j] > yaxismax)
                                {
                                    yaxismax = (channelData[i][j]) + 1;
                                }
                                if (channelData[i][j] < yaxismin)
                                {
                                    yaxismin = channelData[i][j];
                                    continue;
                                }
                            }
                        }

                        //horizontal range for depth shuld exceed two side of boxes at the startup/end of running, for visualization
                        if (i != 6 && yaxismin < yaxismax)
                        {
                            // i reaches 6 only when ReadingCount is 6 (VELLABEX71), where row 6 is
                            // depth, so only that type leaves its depth axis unranged; for SPINNER
                            // (i up to 4) and PPSGAUGE (i up to 2) every row with samples gets a
                            // range.
                            scatterGraphSelectedData.YAxes[i].Range = new NationalInstruments.UI.Range(yaxismin, yaxismax);
                        }

                        xValue = tempx.ToArray();
                        yValue = tempy.ToArray();

                        // For PPSGAUGE this draws depth into Plots 2, which Setup hides on this
                        // graph.
                        scatterGraphSelectedData.Plots[i].PlotXY(xValue, yValue);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in PlotData, the error is shown in a message box and not rethrown.
                MessageBox.Show("Exception happened when plotting data:" + ex.Message);
            }

        }
        #endregion
    }
}
