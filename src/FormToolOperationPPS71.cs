/*
 * Loads PPS71 tool records and depth records, shows them in data grids and draws them on scatter
 * graphs. The user control raises an event that hands its records and drilling mode to this form
 * and closes it with OK. Setup builds a single track of sixteen curve tags, and DisplayData reads
 * that track for the job, merged and selected views, so Setup has to run first. For each view,
 * DisplayData rebuilds the grid columns and refills the shared channelData and elaspedTime arrays
 * from a record list. The merged view then goes through PlotData, which skips -999.25 samples and
 * sets the Y-axis ranges.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments;
using NationalInstruments.UI;
using System.Linq;
using System.Text;
using NationalInstruments.UI.WindowsForms;

namespace TORMENEX
{
    public partial class FormToolOperationVELLABEX71 : Form
    {
        private FormTormeNex callingform;
        /// <summary>
        /// DisplayData reallocates this on every call, with five rows for job data, eight for
        /// merged data and seven for selected data, each row as long as the matching time array.
        /// </summary>
        private double[][] channelData;  // first index is channel (0,1,2) and second index is time
        /// <summary>
        /// X values for the plots, one per copied record, taken from each record's datetime
        /// converted to a double by DataConverter.
        /// </summary>
        private double[] elaspedTime;     // x-axis, time, 2 dim
        public int recordnumber1;
        public int recordnumber2;
        /// <summary>
        /// Drilling mode filter taken from a combo box index, where 0 takes every record and any
        /// other index n matches records whose own drillingmode is n - 1.
        /// </summary>
        public int drillingmode;

        /// <summary>
        /// Setup replaces this with a fresh PlotInfo, so only the depth unit passed to Setup
        /// carries over.
        /// </summary>
        private PlotInfo CurrentPlotInfo = new PlotInfo("PPS71");
        public RunInfo CurrentRunInfo = new RunInfo();
        public HeaderInfo headerInfo = new HeaderInfo("PPS71");
        
        public string CurrentProjectName = "";
        /// <summary>
        /// Built from the application base directory with every "PPS Plot" substring removed and
        /// the DRILL_PROJECT folder appended.
        /// </summary>
        private string ProjectFolder = System.AppDomain.CurrentDomain.BaseDirectory.Replace("PPS Plot", "") + "\\DRILL_PROJECT\\";
        /// <summary>
        /// Source list for the merged and selected views; DisplayData reads its valid, visible,
        /// drillingmode, depth and recordnumber fields.
        /// </summary>
        public List<DataRecord> DataRecordArrayToolData = new List<DataRecord>();
        /// <summary>
        /// Source list for the job data view and its five inbound channels.
        /// </summary>
        public List<DataRecord> DataRecordArrayToolDataFile = new List<DataRecord>();
        /// <summary>
        /// Receives the user control's record list when its plot event fires.
        /// </summary>
        public List<DataRecord> DataRecordArrayData = new List<DataRecord>();
        private bool tempsetvisible;
        /// <summary>
        /// Position in this array is the combo box index, which is one more than a record's
        /// drillingmode; for example, record mode 1 matches index 2, "Ream Out".
        /// </summary>
        private String[] DrillingMode = { "All", "Drilling", "Ream Out", "Ream In", "Trip I/O" };
        /// <summary>
        /// PlotData clears and refills this with one range for each channel except record number,
        /// so entry k lines up with Y axis k of the merged graph.
        /// </summary>
        private List<Range> PlotRange = new List<Range>();
        public string[] unitsfromfile = new string[6] { "", "", "", "", "", "" };
        private DateTime startTime = DateTime.Now;
        private Thread getData;

        //between to FormOperation
        private DataTranceiver datatranceiver = new DataTranceiver();
        public string DeviceSn = "";
        public bool ToolConnectOK;
        private bool ReadWriteRTCOK;
        private bool ReadWriteDebugOK;
        private string CurrentJobName = "";
        private bool RetrieveJobOK;
        private bool DataReceivingStopping;
        private bool RetrieveJobDataOK;
        private bool RetrieveJobDataCancelled;
        private bool isRetrievingJobData;
        private List<String> ReponseRetrieveJobData = new List<String>();
        private List<String> ReponseRetrieveJobDataOnly = new List<String>();
        private bool isProcessRunning;
        private bool isSync;

        private string downloadlasttimestamp = "";
        private int CurrentJobCount;
        private bool isCycleConfigurationReady;
        private bool isJobListReady;
        private int recordinterval = 1;
        private int totalcycle;

        /// <summary>
        /// A value of -1 means no index has been picked.
        /// </summary>
        public int depth1idxtemp = -1;
        public int depth2idxtemp = -1;
        private int delaytime = 60;


        private int repeatoption;
        private DateTime starttime = DateTime.Now;
        private List<FormToolOperation.CycleConfiguration> cyclelist = new List<FormToolOperation.CycleConfiguration>();

        private int CurrentToolMode;
        private int TemperatureCalibrated;
        private int TorqueCurveCalibrated;
        private int TorqueFieldLevelCalibrated;
        private int IsMonitoring;
        private int dataversion;

        private string depthfilestring = "";
        private string datafilenamestring = "";
        /// <summary>
        /// DisplayData resets the depth pair to -1 when the depth view is redrawn, and resets the
        /// job pair when the job or merged table is rebuilt.
        /// </summary>
        public int depth1idxdepth = -1;
        public int depth2idxdepth = -1;
        public int depth1idxjob = -1;
        public int depth2idxjob = -1;

        public List<DataRecord> DataRecordArrayDepth = new List<DataRecord>();

        bool depthsetvisible;

        private double calibTorqueIndex;
        private double calibTemperature;
        private double syncseconds;

        //data file
        public string FileName = "";

        //graph information
        private double graphmainX = -1;
        private double graphmainY = -1;
        private int graphmainIdx = -1;

        /// <summary>
        /// A value of -1 marks a sync time, selection time, index or depth as not yet chosen.
        /// </summary>
        private double synctimedata = -1;
        private double synctimedepth = -1;
        private double selectionstarttime = -1;
        private double selectionendtime = -1;
        private int selectionstartindex = -1;
        private int selectionendindex = -1;
        private double selectionstartdepth = -1;
        private double selectionenddepth = -1;

        public FormToolOperationVELLABEX71(FormTormeNex form)
        {
            InitializeComponent();
            this.callingform = form;
            // Index 0 is the unfiltered choice, since the selected view counts every visible
            // record when drillingmode is 0.
            comboBoxDrillingMode.SelectedIndex = 0;

            // Every curve checkbox and the all box start checked.
            checkBox1.Checked = true;
            checkBox2.Checked = true;
            checkBox3.Checked = true;
            checkBox4.Checked = true;
            checkBox5.Checked = true;
            checkBox6.Checked = true;
            checkBox7.Checked = true;
            checkBoxAll.Checked = true;

            //initialize
            userControlLoadToolData.PlotDataEventHandler += new EventHandler(PlotDataHandler);
        }
        /// <summary>
        /// Takes the user control's records and drilling mode index. Setting DialogResult on a form
        /// shown with ShowDialog closes it and returns OK to the caller, which can then read
        /// DataRecordArrayData and drillingmode.
        /// </summary>
        private void PlotDataHandler(object sender, EventArgs e)
        {
            DataRecordArrayData = userControlLoadToolData.DataRecordArrayToolData;
            drillingmode = userControlLoadToolData.comboBoxDrillingMode.SelectedIndex;

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void FormToolOperation_Load(object sender, EventArgs e)
        {
            // Clears the stop flag on both the form and the transceiver so that a receive loop is
            // not stopped as soon as it starts.
            DataReceivingStopping = false;
            datatranceiver.DataReceivingStopping = false;

            tabControlData.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps only the depth unit from plotinfo and the project name from projectinfo. The track
        /// holds sixteen tags, eight _RIN tags followed by eight _ROUT tags. The job view uses the
        /// first six as columns with "_RIN" removed from the headers, and the merged grid uses all
        /// sixteen.
        /// </summary>
        public void Setup(ProjectInfo projectinfo, PlotInfo plotinfo, RunInfo runinfo, HeaderInfo headerinfo)
        {
            this.CurrentProjectName = projectinfo.ProjectName;
            this.headerInfo = headerinfo;
            this.CurrentPlotInfo = new PlotInfo("PPS71");
            this.CurrentPlotInfo.DepthUnit = plotinfo.DepthUnit;

            TrackInfo track1 = new TrackInfo("Track 1");
            track1.CurveTagList.Add(new CurveTag("PPSP_RIN"));
            track1.CurveTagList.Add(new CurveTag("TEMP_RIN"));
            track1.CurveTagList.Add(new CurveTag("CCL_RIN"));
            track1.CurveTagList.Add(new CurveTag("SPINNER_RIN"));
            track1.CurveTagList.Add(new CurveTag("GR_RIN"));
            track1.CurveTagList.Add(new CurveTag("ITEMP_RIN"));
            track1.CurveTagList.Add(new CurveTag("ROP_RIN"));
            track1.CurveTagList.Add(new CurveTag("PVEL_RIN"));
            track1.CurveTagList.Add(new CurveTag("PPSP_ROUT"));
            track1.CurveTagList.Add(new CurveTag("TEMP_ROUT"));
            track1.CurveTagList.Add(new CurveTag("CCL_ROUT"));
            track1.CurveTagList.Add(new CurveTag("SPINNER_ROUT"));
            track1.CurveTagList.Add(new CurveTag("GR_ROUT"));
            track1.CurveTagList.Add(new CurveTag("ITEMP_ROUT"));
            track1.CurveTagList.Add(new CurveTag("ROP_ROUT"));
            track1.CurveTagList.Add(new CurveTag("PVEL_ROUT"));
            this.CurrentPlotInfo.TrackInfoList.Add(track1);
        }
        /// <summary>
        /// Turns each pair of hex characters into one byte; for example, "0A1F" becomes {0x0A,
        /// 0x1F}. With an odd length, the last Substring call runs past the end and throws
        /// ArgumentOutOfRangeException, and any non-hex pair makes Convert.ToByte throw
        /// FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
       
        /// <summary>
        /// Each branch handles one DISPLAYDATATYPE value, and any other flag leaves the form
        /// unchanged. The drawtable argument is read only in the merged-data branch.
        /// </summary>
        public void DisplayData(int flag, bool drawtable)//0, all; 1, run; 2, memory; 3, dept; 4, jobdata
        {
            if (flag == (int)DISPLAYDATATYPE.DISPLAY_DEPTHDATA)
            {
                this.depth1idxdepth = -1;
                this.depth2idxdepth = -1;

                PlotInfo plotinfo = new PlotInfo("Depth");
                TrackInfo trackinfo1 = new TrackInfo("Track 1");
                plotinfo.TrackInfoList.Add(trackinfo1);
                

                // Counts down so that each RemoveAt does not shift columns still to be removed.
                // With twelve columns it removes 11 down to 6 and keeps the six columns at indices
                // 0 to 5.
                for (int i = dataGridViewDataDepth.Columns.Count - 1; i > 5; i--)
                {
                    this.dataGridViewDataDepth.Columns.RemoveAt(i);
                }

                // After the rows are cleared, the six value columns ROP, ROPA, HDEPTH, HKLD, WOB
                // and PVEL are appended in that order after the kept columns.
                dataGridViewDataDepth.Rows.Clear();
                DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();

                col2.HeaderText = "ROP";
                col2.Name = "ROP";
                col2.ReadOnly = true;

                this.dataGridViewDataDepth.Columns.Add(col2);

                DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();

                col3.HeaderText = "ROPA";
                col3.Name = "ROPA";
                col3.ReadOnly = true;

                this.dataGridViewDataDepth.Columns.Add(col3);

                DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();

                col4.HeaderText = "HDEPTH";
                col4.Name = "HDEPTH";
                col4.ReadOnly = true;
                this.dataGridViewDataDepth.Columns.Add(col4);

                DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();

                col5.HeaderText = "HKLD";
                col5.Name = "HKLD";
                col5.ReadOnly = true;

                this.dataGridViewDataDepth.Columns.Add(col5);

                DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();

                col6.HeaderText = "WOB";
                col6.Name = "WOB";
                col6.ReadOnly = true;

                this.dataGridViewDataDepth.Columns.Add(col6);

                DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();

                col7.HeaderText = "PVEL";
                col7.Name = "PVEL";
                col7.ReadOnly = true;

                this.dataGridViewDataDepth.Columns.Add(col7);


                // RowCount is set only for a non-empty list, so with no depth records the grid is
                // left with the zero rows that Rows.Clear produced.
                if (DataRecordArrayDepth.Count > 0)
                {
                    this.dataGridViewDataDepth.RowCount = DataRecordArrayDepth.Count;
                }
            }
            //job data
            else if (flag == (int)DISPLAYDATATYPE.DISPLAY_JOBDATA)
            {
                // Reads the track built by Setup, and its first six curve tags become the job grid
                // columns after the first two kept columns.
                TrackInfo trackInfo = this.CurrentPlotInfo.TrackInfoList[0];

                for (int i = dataGridViewJobData.Columns.Count - 1; i > 1; i--)
                {
                    this.dataGridViewJobData.Columns.RemoveAt(i);
                }
                // Rows are dropped before the columns are added, and RowCount is then set to one
                // row per file record.
                dataGridViewJobData.RowCount = 0;

                for (int i = 0; i < 6; i++)
                {

                    DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();

                    col1.HeaderText = trackInfo.CurveTagList[i].DataTag.Replace("_RIN", "");
                    col1.Name = trackInfo.CurveTagList[i].DataTag;
                    col1.ReadOnly = true;

                    this.dataGridViewJobData.Columns.Add(col1);
                }
                //data gridview for job data
                dataGridViewJobData.RowCount = this.DataRecordArrayToolDataFile.Count;

                // Array.Clear on a jagged array only nulls its row references, and the array is
                // replaced straight afterwards in any case.
                if (channelData != null)
                {
                    Array.Clear(channelData, 0, channelData.Length);
                }
                // Rows 0 to 4 hold the inbound PPSP, TEMP, CCL, SPINNER and GR values, and every
                // file record is copied with no validity or mode filter.
                channelData = new double[5][];
                elaspedTime = new double[this.DataRecordArrayToolDataFile.Count];
                for (int i = 0; i < 5; i++)
                {
                    channelData[i] = new double[this.DataRecordArrayToolDataFile.Count];
                }

                for(int i = 0; i< this.DataRecordArrayToolDataFile.Count; i++)
                {
                    elaspedTime[i] = (double)DataConverter.Convert(this.DataRecordArrayToolDataFile[i].datetime, typeof(double));
                    channelData[0][i] = this.DataRecordArrayToolDataFile[i].valuelist[(int)PPS71CURVE.IN_PPSP];
                    channelData[1][i] = this.DataRecordArrayToolDataFile[i].valuelist[(int)PPS71CURVE.IN_TEMP];
                    channelData[2][i] = this.DataRecordArrayToolDataFile[i].valuelist[(int)PPS71CURVE.IN_CCL];
                    channelData[3][i] = this.DataRecordArrayToolDataFile[i].valuelist[(int)PPS71CURVE.IN_SPINNER];
                    channelData[4][i] = this.DataRecordArrayToolDataFile[i].valuelist[(int)PPS71CURVE.IN_GR];
                }

                // Resets both record-number boxes and the job index pair, so no earlier pick
                // survives the reload.
                this.textBoxDataRecord1.Text = "00000000";
                this.textBoxDataRecord2.Text = "00000000";

                depth1idxjob = -1;
                depth2idxjob = -1;
            }
            else if (flag == (int)DISPLAYDATATYPE.DISPLAY_MERGEDDATA)
            {
                // When drawtable is false the grid is left as it is and only the arrays and plot
                // are refreshed. When it is true, columns from index 7 upward are dropped and
                // replaced by all sixteen curve tag columns.
                if (drawtable == true)
                {
                    TrackInfo trackInfo = this.CurrentPlotInfo.TrackInfoList[0];
                    for (int i = dataGridViewMergedData.Columns.Count - 1; i > 6; i--)
                    {
                        this.dataGridViewMergedData.Columns.RemoveAt(i);
                    }
                    dataGridViewMergedData.RowCount = 0;

                    for (int i = 0; i < trackInfo.CurveTagList.Count; i++)
                    {

                        DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();

                        col1.HeaderText = trackInfo.CurveTagList[i].DataTag;
                        col1.Name = trackInfo.CurveTagList[i].DataTag;
                        col1.ReadOnly = true;

                        this.dataGridViewMergedData.Columns.Add(col1);
                    }
                    //data gridview for merged data
                    dataGridViewMergedData.RowCount = this.DataRecordArrayToolData.Count;

                    this.textBoxDataRecord1.Text = "00000000";
                    this.textBoxDataRecord2.Text = "00000000";

                    depth1idxjob = -1;
                    depth2idxjob = -1;
                }
                if (channelData != null)
                {
                    Array.Clear(channelData, 0, channelData.Length);
                }
                int datasize = 0;

                // Counts valid records first so that each array has exactly one slot per valid
                // record; for example, ten records with three invalid give arrays of length 7.
                for (int i = 0; i < this.DataRecordArrayToolData.Count; i++)
                {
                    if (this.DataRecordArrayToolData[i].valid == true)
                        datasize++;
                }

                // Rows 0 to 4 hold the five curves, row 5 depth, row 6 PVEL and row 7 the record
                // number. PlotData expects this order, with the record number last.
                channelData = new double[8][];
                elaspedTime = new double[datasize];
                for (int i = 0; i < 8; i++)
                {
                    channelData[i] = new double[datasize];
                }
                
                for (int i = 0, j = 0; i < this.DataRecordArrayToolData.Count; i++)
                {
                    if (this.DataRecordArrayToolData[i].valid == true)
                    {
						// A record with drillingmode 1 reads the OUT_ value indices, and any other
						// mode reads the IN_ indices, so each row mixes both sets according to
						// each record's mode.
						if (this.DataRecordArrayToolData[i].drillingmode != 1)  //not ream out
						{
							{
								elaspedTime[j] = (double)DataConverter.Convert(this.DataRecordArrayToolData[i].datetime, typeof(double));
								channelData[0][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_PPSP];
								channelData[1][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_TEMP];
								channelData[2][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_CCL];
								channelData[3][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_SPINNER];
								channelData[4][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_GR];
                                channelData[5][j] = this.DataRecordArrayToolData[i].depth;
                                channelData[6][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_PVEL];
                                channelData[7][j] = this.DataRecordArrayToolData[i].recordnumber;
                            }
						}
						else   //ream out
						{
							{
								elaspedTime[j] = (double)DataConverter.Convert(this.DataRecordArrayToolData[i].datetime, typeof(double));
								channelData[0][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_PPSP];
								channelData[1][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_TEMP];
								channelData[2][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_CCL];
								channelData[3][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_SPINNER];
								channelData[4][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_GR];
                                channelData[5][j] = this.DataRecordArrayToolData[i].depth;
                                channelData[6][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_PVEL];
                                channelData[7][j] = this.DataRecordArrayToolData[i].recordnumber;
                            }
						}
						
						// j counts only copied records, so invalid records leave no gaps in the
						// arrays.
						j++;

						// Stops once every slot counted above is filled, so later records are not
						// read.
						if (j >= datasize)
							break;                        
                    }
                }

                // The merged graph is redrawn on every call in this branch, whether or not the
                // table was rebuilt.
                PlotData(ref elaspedTime, ref channelData);
            }
            else if (flag == (int)DISPLAYDATATYPE.DISPLAY_SELECTEDDATA)
            {
                TrackInfo trackInfo = this.CurrentPlotInfo.TrackInfoList[0];
                // The combo box index is stored in the field here, so this view also overwrites
                // any mode set earlier by PlotDataHandler.
                this.drillingmode = this.comboBoxDrillingMode.SelectedIndex;

                // Counts records that are visible and match the mode; for example, index 2 counts
                // only visible records whose drillingmode is 1, and index 0 counts every visible
                // record.
                int datasize = 0;

                for (int i = 0; i < this.DataRecordArrayToolData.Count; i++)
                {
                    if (this.DataRecordArrayToolData[i].visible == true)
                    {
                        if (this.drillingmode == 0 || this.drillingmode == this.DataRecordArrayToolData[i].drillingmode + 1)
                            datasize++;
                    }
                }

                // Seven rows, laid out like the merged arrays but with no record-number row.
                channelData = new double[7][];
                elaspedTime = new double[datasize];
                for (int i = 0; i < 7; i++)
                {
                    channelData[i] = new double[datasize];
                }

                // Applies the same visibility and mode test as the count above, so j never passes
                // datasize.
                for (int i = 0, j = 0; i < this.DataRecordArrayToolData.Count; i++)
                {
                    if (this.DataRecordArrayToolData[i].visible == true)
                    {
                        if (this.drillingmode == 0 || this.drillingmode == this.DataRecordArrayToolData[i].drillingmode + 1)
                        {
                            // Records with drillingmode 1 read the OUT_ curve indices, and all
                            // other records read the IN_ indices.
                            if (this.DataRecordArrayToolData[i].drillingmode != 1)  //not ream out
                            {
                                {
                                    elaspedTime[j] = (double)DataConverter.Convert(this.DataRecordArrayToolData[i].datetime, typeof(double));
                                    channelData[0][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_PPSP];
                                    channelData[1][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_TEMP];
                                    channelData[2][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_CCL];
                                    channelData[3][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_SPINNER];
                                    channelData[4][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_GR];
                                    channelData[5][j] = this.DataRecordArrayToolData[i].depth;
                                    channelData[6][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.IN_PVEL];
                                }
                            }
                            else   //ream out
                            {
                                {
                                    elaspedTime[j] = (double)DataConverter.Convert(this.DataRecordArrayToolData[i].datetime, typeof(double));
                                    channelData[0][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_PPSP];
                                    channelData[1][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_TEMP];
                                    channelData[2][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_CCL];
                                    channelData[3][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_SPINNER];
                                    channelData[4][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_GR];
                                    channelData[5][j] = this.DataRecordArrayToolData[i].depth;
                                    channelData[6][j] = this.DataRecordArrayToolData[i].valuelist[(int)PPS71CURVE.OUT_PVEL];
                                }
                            }

                            j++;

                            if (j >= datasize)
                                break;
                        }
                    }
                }

                // The filtered arrays go to the selected-data graph instead of the merged one.
                PlotDataSelected(ref elaspedTime, ref channelData);
            }
        }   
      
        
        /// <summary>
        /// For each of the eight channel rows, keeps only samples not equal to -999.25, each with
        /// its own time value, and tracks the lowest and highest kept values. For example, values
        /// 3, 5, -999.25, 4 plot three points, and the range becomes 3 to 6 because the maximum is
        /// stored as the value plus one.
        /// </summary>
        private void PlotData(ref double[] elapsedTime, ref double[][] channelData)
        {
            try
            {
                this.PlotRange.Clear();
                for (int j = 0; j < 8; j++)
                {
                    List<double> elapsedtimelist = new List<double>();
                    List<double> channelDataIn = new List<double>();
                    // Start values for the min and max search: the largest and smallest 32-bit
                    // integers, so any real sample replaces them.
                    double miny = Math.Pow(2.0, 31.0) - 1;
                    double maxy = -Math.Pow(2.0, 31.0);

                    for (int i = 0; i < channelData[j].Length; i++)
                    {
                        if (channelData[j][i] != -999.25)
                        {
                            elapsedtimelist.Add(elapsedTime[i]);
                            channelDataIn.Add(channelData[j][i]);

                            if (channelData[j][i] > maxy)
                                maxy = (channelData[j][i] + 1);
                            if (channelData[j][i] < miny)
                                miny = channelData[j][i];
                        }
                    }

                    // Row 7 holds record numbers and gets no axis range or PlotRange entry, which
                    // keeps PlotRange at seven entries matching Y axes 0 to 6.
                    if (j != 7)
                    {
                        // When every sample of a row is -999.25, the min stays above the max and
                        // this row's axis range is left unchanged.
                        if (miny < maxy)
                            scatterGraphMergedData.YAxes[j].Range = new Range(miny, maxy);
                        this.PlotRange.Add(new Range(miny, maxy));
                    }

                    double[] elapsedtimes = elapsedtimelist.ToArray();
                    double[] channelDatas = channelDataIn.ToArray();

                    // Row j goes to plot j of the merged graph, so the graph's plot order has to
                    // follow the channel row order set in DisplayData.
                    this.scatterGraphMergedData.Plots[j].PlotXY(elapsedtimes, channelDatas);
                }
            }
            catch(Exception e)
            {
                // Any exception stops the loop at the channel that failed; channels plotted before
                // it keep their new data, and the message is shown to the user.
                MessageBox.Show("Exception happened when plotting data:" +  e.Message );
            }
        }
    }
}
