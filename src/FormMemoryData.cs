/*
 * Loads drilling memory data from text files into in-memory record lists and clears the grids that
 * show them, for a Windows Forms relogging window. Setup takes the project, its bit runs and its
 * curve tags, and sets the temperature unit label that the temperature loader later converts to.
 * The depth loader parses twelve-field lines, drops repeated depth and mode pairs, adds a rolling
 * average ROP, and hands the list to ProcessDrillingDataRecordArray. AppendDepthFile merges
 * six-field lines into that list by time. The temperature loader turns a day-and-milliseconds
 * header into a start time and builds two tagged series from hour offsets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PdfSharp.Drawing;

namespace TORMENEX
{
    public partial class FormMemoryData : Form
    {
        public string CurrentProjectName = "";
        /// <summary>
        /// Starting guess for the project root: the base directory with "PPS Plot" removed, plus
        /// DRILL_PROJECT. The constructor assigns ProjectFolder in every branch, so this value
        /// never outlives construction.
        /// </summary>
        private string ProjectFolder = AppDomain.CurrentDomain.BaseDirectory.Replace("PPS Plot", "") + "\\DRILL_PROJECT\\";
        private string CurrentBitRun = "";
        public List<DataRecord> DataRecordArrayWPRRaw = new List<DataRecord>();
        public List<DataRecord> DataRecordArrayDepth = new List<DataRecord>();
        public List<DataRecordShort> DataRecordShortArrayMaster = new List<DataRecordShort>();
        public List<DataRecordShort> DataRecordShortArrayGamma = new List<DataRecordShort>();
        public List<DataRecordShort> DataRecordShortArrayDirectional = new List<DataRecordShort>();
        public List<DataRecordShort> DataRecordShortArrayWPR = new List<DataRecordShort>();
        public List<DataRecordShort> DataRecordShortArrayTemp = new List<DataRecordShort>();
        public List<DataRecordShort> DataRecordArrayDB = new List<DataRecordShort>();
        public List<SurveyDataRecord> SurveyDataRecordArrayDB = new List<SurveyDataRecord>();
        public List<DataRecordShort> RealtimeDataRecordArray = new List<DataRecordShort>();
        public List<SurveyDataRecord> SurveyDataRecordArray = new List<SurveyDataRecord>();
        /// <summary>
        /// Paired start and end indexes, one pair per data list. Each shown loader resets its own
        /// pair to -1 before it refills its list.
        /// </summary>
        public int depth1idxdepth = -1;
        public int depth2idxdepth = -1;
        public int depth1idxjob = -1;
        public int depth2idxjob = -1;
        public int depth1idxdirectional = -1;
        public int depth2idxdirectional = -1;
        public int depth1idxgamma = -1;
        public int depth2idxgamma = -1;
        public int depth1idxwpr = -1;
        public int depth2idxwpr = -1;
        public int depth1idxtemp = -1;
        public int depth2idxtemp = -1;
        public int depth1idxmaster = -1;
        public int depth2idxmaster = -1;
        private PlotInfo memoryPlotInfo = new PlotInfo("Relog");
        public ProjectInfo CurrentProjectInfo = new ProjectInfo();
        private List<RunInfo> ProjectBitRunList = new List<RunInfo>();
        /// <summary>
        /// Curve tag table of 44 rows with five strings each. Only the first row has a second field
        /// other than a blank, and ROP and ROPA carry "0" and "10000" where every other row has "1"
        /// and "1000".
        /// </summary>
        private string[][] tags =
        {
            new string[] {"INC", "INC", " ", "1", "1000"},
            new string[] {"AZ", " ", " ", "1", "1000"},
            new string[] {"MTF", " ", " ", "1", "1000"},
            new string[] {"GTF", " ", " ", "1", "1000"},
            new string[] {"MFT", " ", " ", "1", "1000"},
            new string[] {"GFT", " ", " ", "1", "1000"},
            new string[] {"DIP", " ", " ", "1", "1000"},
            new string[] {"TEMP", " ", " ", "1", "1000"},
            new string[] {"BX", " ", " ", "1", "1000"},
            new string[] {"BY", " ", " ", "1", "1000"},
            new string[] {"BZ", " ", " ", "1", "1000"},
            new string[] {"BT", " ", " ", "1", "1000"},
            new string[] {"GX", " ", " ", "1", "1000"},
            new string[] {"GY", " ", " ", "1", "1000"},
            new string[] {"GZ", " ", " ", "1", "1000"},
            new string[] {"GT", " ", " ", "1", "1000"},
            new string[] {"TEMP1", " ", " ", "1", "1000"},
            new string[] {"TEMP2", " ", " ", "1", "1000"},
            new string[] {"PRES1", " ", " ", "1", "1000"},
            new string[] {"PRES2", " ", " ", "1", "1000"},
            new string[] {"GAMMA", " ", " ", "1", "1000"},
            new string[] {"VIBX", " ", " ", "1", "1000"},
            new string[] {"VIBY", " ", " ", "1", "1000"},
            new string[] {"VIBZ", " ", " ", "1", "1000"},
            new string[] {"DEPTH", " ", " ", "1", "1000"},
            new string[] {"VBATT", " ", " ", "1", "1000"},
            new string[] {"ATBHX", " ", " ", "1", "1000"},
            new string[] {"ATBSHX", " ", " ", "1", "1000"},
            new string[] {"PDBHX", " ", " ", "1", "1000"},
            new string[] {"PDBSHX", " ", " ", "1", "1000"},
            new string[] {"ATBLX", " ", " ", "1", "1000"},
            new string[] {"ATBSLX", " ", " ", "1", "1000"},
            new string[] {"PDBLX", " ", " ", "1", "1000"},
            new string[] {"PDBSLX", " ", " ", "1", "1000"},
            new string[] {"RACECHX", " ", " ", "1", "1000"},
            new string[] {"RACECSHX", " ", " ", "1", "1000"},
            new string[] {"RPCECHX", " ", " ", "1", "1000"},
            new string[] {"RPCECSHX", " ", " ", "1", "1000"},
            new string[] {"RACECLX", " ", " ", "1", "1000"},
            new string[] {"RACECSLX", " ", " ", "1", "1000"},
            new string[] {"RPCECLX", " ", " ", "1", "1000"},
            new string[] {"RPCECSLX", " ", " ", "1", "1000"},
            new string[] {"ROP", " ", " ", "0", "10000"},
            new string[] {"ROPA", " ", " ", "0", "10000"}
        };
        /// <summary>
        /// Y-axis range for the NationalInstruments plotting controls, starting at 0 to 1.
        /// </summary>
        private NationalInstruments.UI.Range yrange = new NationalInstruments.UI.Range(0, 1);
        private string[] DrillingMode = {"All", "Drilling", "Ream Out", "Ream In", "Trip I/O"};
        private List<CurveTag> RelogProjectTags = new List<CurveTag>();
        private string textBoxDirectionalFileName = "";
        private string textBoxGammaFileName = "";
        private string textBoxWPRFileName = "";
        private string textBoxMasterFileName = "";
        /// <summary>
        /// Default gamma interval of 10, held in a field that other methods in the class can
        /// change.
        /// </summary>
        private int GammaInterval = 10;
        private string depthfilestring = "";
        private string textBoxTempFileName = "";
        public string FileName = "";
        /// <summary>
        /// Public filter values for the WPR channels, initialised to 300, 190 or 3000 depending on
        /// the channel.
        /// </summary>
        public double FilterRACECHX = 300;
        public double FilterRACECLX = 300;
        public double FilterRACECSLX = 190;
        public double FilterRACECSHX = 190;
        public double FilterRPCECHX = 3000;
        public double FilterRPCECSLX = 3000;
        public double FilterRPCECSHX = 3000;
        public double FilterRPCECLX = 3000;
        private List<string> TagList = new List<string>();
        private float ropstep = 1f;
        public int currentrunid = -1;
        /// <summary>
        /// Run index that the constructor resets to 0. Setup selects it in the run combo box, and
        /// the temperature loader stamps it into each record's runid as a byte.
        /// </summary>
        private int runidx = 0;
        public int dataversion = 0;
        private double Mud_res = 0;
        private bool isProcessRunning = false;
        private bool isSync = false;
        public bool setWPRFilter = false;
        public int drillingmode = 0;
        private bool depthsetvisible = false;
        private bool directionalsetvisible = false;
        private bool gammasetvisible = false;
        private bool wprsetvisible = false;
        private bool tempsetvisible = false;
        private bool mastersetvisible = false;

        // The native WPR resistivity calculation library (res_calc.dll).
        [DllImport("res_calc.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int WPR_Init(string libDir, string hwDir);

        /// <summary>
        /// Native resistivity calculation with cdecl calling and ANSI strings. It takes a channel
        /// number, four raw readings, a calibration temperature, mud resistivity, collar and hole
        /// sizes, and a calibration file path, and returns a float.
        /// </summary>
        [DllImport("res_calc.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern float WPR_ResCalc(uint channel, float raw1, float raw2, float raw3, float raw4,
            float calTemp, float mudRes, float collarSize, float holeSize, string calFile);
        /// <summary>
        /// Realtime snapshot with 51 entries indexed 0 to 50, each starting at the value -999.25f.
        /// </summary>
        private DataRecordShort[] RealtimeDataRecordSnapshot =
        {
            new DataRecordShort(0, -999.25f),
            new DataRecordShort(1, -999.25f),
            new DataRecordShort(2, -999.25f),
            new DataRecordShort(3, -999.25f),
            new DataRecordShort(4, -999.25f),
            new DataRecordShort(5, -999.25f),
            new DataRecordShort(6, -999.25f),
            new DataRecordShort(7, -999.25f),
            new DataRecordShort(8, -999.25f),
            new DataRecordShort(9, -999.25f),
            new DataRecordShort(10, -999.25f),
            new DataRecordShort(11, -999.25f),
            new DataRecordShort(12, -999.25f),
            new DataRecordShort(13, -999.25f),
            new DataRecordShort(14, -999.25f),
            new DataRecordShort(15, -999.25f),
            new DataRecordShort(16, -999.25f),
            new DataRecordShort(17, -999.25f),
            new DataRecordShort(18, -999.25f),
            new DataRecordShort(19, -999.25f),
            new DataRecordShort(20, -999.25f),
            new DataRecordShort(21, -999.25f),
            new DataRecordShort(22, -999.25f),
            new DataRecordShort(23, -999.25f),
            new DataRecordShort(24, -999.25f),
            new DataRecordShort(25, -999.25f),
            new DataRecordShort(26, -999.25f),
            new DataRecordShort(27, -999.25f),
            new DataRecordShort(28, -999.25f),
            new DataRecordShort(29, -999.25f),
            new DataRecordShort(30, -999.25f),
            new DataRecordShort(31, -999.25f),
            new DataRecordShort(32, -999.25f),
            new DataRecordShort(33, -999.25f),
            new DataRecordShort(34, -999.25f),
            new DataRecordShort(35, -999.25f),
            new DataRecordShort(36, -999.25f),
            new DataRecordShort(37, -999.25f),
            new DataRecordShort(38, -999.25f),
            new DataRecordShort(39, -999.25f),
            new DataRecordShort(40, -999.25f),
            new DataRecordShort(41, -999.25f),
            new DataRecordShort(42, -999.25f),
            new DataRecordShort(43, -999.25f),
            new DataRecordShort(44, -999.25f),
            new DataRecordShort(45, -999.25f),
            new DataRecordShort(46, -999.25f),
            new DataRecordShort(47, -999.25f),
            new DataRecordShort(48, -999.25f),
            new DataRecordShort(49, -999.25f),
            new DataRecordShort(50, -999.25f)
        };

        public FormMemoryData()
        {
            InitializeComponent();
            string strTempPath = AppDomain.CurrentDomain.BaseDirectory;
            // Picks the project root from which folders exist under the base directory. If "PPS
            // Plot" exists, its inner DRILL_PROJECT is used when present, otherwise
            // base\DRILL_PROJECT. Without "PPS Plot", base\DRILL_PROJECT is used if it exists,
            // else the base path with "\PPS Plot" stripped plus DRILL_PROJECT.
            if (Directory.Exists(strTempPath + "\\PPS Plot\\"))
                if (Directory.Exists(strTempPath + "\\PPS Plot\\DRILL_PROJECT\\"))
                    ProjectFolder = strTempPath + "\\PPS Plot\\DRILL_PROJECT\\";
                else
                    ProjectFolder = strTempPath + "\\DRILL_PROJECT\\";
            else if (Directory.Exists(strTempPath + "\\DRILL_PROJECT\\"))
                ProjectFolder = strTempPath + "\\DRILL_PROJECT\\";
            else
                ProjectFolder = strTempPath.Replace("\\PPS Plot", "") + "\\DRILL_PROJECT\\";
            // Sets the drilling mode combo to its first item. This runs after InitializeComponent
            // has created the controls.
            comboBoxDrillingMode.SelectedIndex = 0;
            InitializeMasterDataTree();
            runidx = 0;
        }

        private void comboBoxReloggingFile_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Resets the master grid to zero rows, empties its backing list and forgets the master
        /// file name. Invalidate then makes the grid repaint with the empty list.
        /// </summary>
        private void ClearMaster()
        {
            dataGridViewMaster.RowCount = 0;
            DataRecordShortArrayMaster.Clear();
            dataGridViewMaster.Invalidate();
            textBoxMasterFileName = "";
        }

        /// <summary>
        /// Applies the same reset to the directional, gamma and WPR grids, lists and file names.
        /// Master and temperature data are left as they are.
        /// </summary>
        private void ClearOthers()
        {
            dataGridViewDataDirectional.RowCount = 0;
            DataRecordShortArrayDirectional.Clear();
            textBoxDirectionalFileName = "";
            dataGridViewDataDirectional.Invalidate();

            dataGridViewDataGamma.RowCount = 0;
            DataRecordShortArrayGamma.Clear();
            textBoxGammaFileName = "";
            dataGridViewDataGamma.Invalidate();

            dataGridViewWPR.RowCount = 0;
            DataRecordShortArrayWPR.Clear();
            textBoxWPRFileName = "";
            dataGridViewWPR.Invalidate();
        }

        /// <summary>
        /// Full reset: master and the three other sources through the two helpers, and temperature
        /// here, since neither helper touches it.
        /// </summary>
        private void ClearAllData()
        {
            ClearMaster();
            ClearOthers();

            dataGridViewDataTemp.RowCount = 0;
            DataRecordShortArrayTemp.Clear();
            textBoxTempFileName = "";
            dataGridViewDataTemp.Invalidate();

        }

        /// <summary>
        /// Records the chosen project and bit run names in the form's fields. The path is built as
        /// ProjectFolder, the project name, a backslash, then the bit run name.
        /// </summary>
        private void LoadDataFiles(string projectName, string bitRunName)
        {
            CurrentProjectName = projectName;
            CurrentBitRun = bitRunName;

            var dir1 = new DirectoryInfo(ProjectFolder + projectName + "\\" + bitRunName);
        }

        /// <summary>
        /// Stores the project info, the bit run list and the curve tags passed in by the caller.
        /// The label's text is taken from the project's temperature unit, and LoadDataFromTempFile
        /// compares against that label when it converts values.
        /// </summary>
        public void Setup(ProjectInfo projectinfo, List<RunInfo> projectbitrunList, List<CurveTag> projectTags)
        {
            ProjectBitRunList = projectbitrunList;
            CurrentProjectInfo = projectinfo;
            labelTempUnit.Text = projectinfo.TemperatureUnit;

            // Rebuilds the run combo box from the run list in list order, so item i is the name of
            // run i.
            comboBoxRealtimeRun.Items.Clear();
            foreach (RunInfo run in projectbitrunList)
            {
                comboBoxRealtimeRun.Items.Add(run.runname);
            }
            // runidx is selected only when the list has more entries than runidx.
            if (comboBoxRealtimeRun.Items.Count > runidx)
                comboBoxRealtimeRun.SelectedIndex = runidx;
            RelogProjectTags = projectTags;
        }
        /// <summary>
        /// Replaces DataRecordArrayDepth with the records parsed from a comma-separated file of 12
        /// fields per line. Lines are read in order: a line is dropped when it repeats the previous
        /// line's depth and drilling mode, and each kept line gets a ROPA averaged from the
        /// preceding records. The ropstep argument sets the depth window used for that average. A
        /// line with the wrong field count, or any parse error, shows a message and stops the load,
        /// leaving the records kept so far in the list.
        /// </summary>
        private bool LoadDataFromDepthFile(string filename, double ropstep, bool todisplay)
        {
            var recordnumber = 0; 

            depth1idxdepth = -1;
            depth2idxdepth = -1;
            DataRecordArrayDepth.Clear();

            // Reads the whole file at once. A missing file throws from here, outside the per-line
            // try block.
            var lines = File.ReadAllLines(filename);
            // The previous line's depth and mode, used for the repeat check. Starting both at -1
            // lets the first line through unless its depth and mode are also -1.
            double depth_old = -1;
            int drillingmodeold = -1;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                DataRecord dataRecord = new DataRecord();
                var subs = line.Split(',');
                if (subs.Length != 12)
                {
                    MessageBox.Show("It is not a correct depth data file. Please check");
                    return true;
                }
                try
                {
                    // Field 0 is not read. Fields 1 and 2 are the date and time in invariant
                    // format, and the decimal fields are parsed with the invariant culture.
                    DateTime t = DateTime.ParseExact(subs[1] + " " + subs[2], "yyyy-MM-dd HH:mm:ss",
                        CultureInfo.InvariantCulture);
                    // Values are parsed as float and widened to double, so they keep only float
                    // precision.
                    double d = float.Parse(subs[3], CultureInfo.InvariantCulture);
                    double r = float.Parse(subs[4], CultureInfo.InvariantCulture);
                    double holedepth = float.Parse(subs[5], CultureInfo.InvariantCulture);
                    double bitdepth = float.Parse(subs[6], CultureInfo.InvariantCulture);
                    double trackdepth = float.Parse(subs[7], CultureInfo.InvariantCulture);
                    double rpm = float.Parse(subs[8], CultureInfo.InvariantCulture);
                    double torque = float.Parse(subs[9], CultureInfo.InvariantCulture);
                    // Fields 10 and 11 are parsed with int.Parse and the current culture, not the
                    // invariant culture.
                    var block = int.Parse(subs[10]);
                    var dm = int.Parse(subs[11]);
                    dataRecord.datetime = t;
                    dataRecord.depth = d;
                    dataRecord.rop = r;
                    dataRecord.sourceid = 3;

                    //Calculate ROPA over up to 100 points
                    double sumrop = r;
                    int sumn = 1;
                    // Walks back from the newest kept record while its depth is within ropstep of
                    // this line's depth and fewer than 100 samples have been counted. Only valid
                    // records add to the sum. Example with ropstep 1: this line is at depth 100.5
                    // with ROP 20, and earlier records are at 100.2 (ROP 10), 99.9 (ROP 30) and
                    // 99.0. The first two differ by 0.3 and 0.6, the third by 1.5 stops the walk,
                    // so ROPA is (20+10+30)/3 = 20.
                    for (int j = DataRecordArrayDepth.Count - 1; j >= 0; j--)
                    {
                        if (Math.Abs(d - DataRecordArrayDepth[j].depth) < ropstep && sumn<100)
                        {
                            if (DataRecordArrayDepth[j].valid)
                            {
                                sumrop += DataRecordArrayDepth[j].rop;
                                sumn++;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    dataRecord.ropa = sumrop / sumn;

                    dataRecord.drillingmode = dm;
                    // Keeps hole depth, bit depth, track depth, RPM and torque in that fixed
                    // order, so readers of valuelist depend on these positions.
                    List<double> valuelist = new List<double>();
                    valuelist.Add(holedepth);
                    valuelist.Add(bitdepth);
                    valuelist.Add(trackdepth);
                    valuelist.Add(rpm);
                    valuelist.Add(torque);
                    dataRecord.valuelist = valuelist;
                    // A line whose depth and drilling mode both match the previous line is skipped
                    // with continue before it is numbered or added. A change in either value keeps
                    // the line, so the same depth under a new mode still appears.
                    if (dataRecord.depth == depth_old && dataRecord.drillingmode == drillingmodeold)
                    {
                        dataRecord.valid = false;
                        dataRecord.visible = false;
                        depth_old = dataRecord.depth;
                        drillingmodeold = dataRecord.drillingmode;
                        continue;
                    }
                    else
                    {
                        depth_old = dataRecord.depth;
                        drillingmodeold= dataRecord.drillingmode;
                    }
                    // Record numbers count only kept lines, so they run 0, 1, 2 and so on without
                    // gaps even when repeats are dropped.
                    dataRecord.recordnumber = recordnumber++;
                    DataRecordArrayDepth.Add(dataRecord);
                    
                }
                catch (Exception e)
                {
                    MessageBox.Show("It is not a correct depth data file. Please check");
                    return true;
                }
            }
            // The parsed list goes through ProcessDrillingDataRecordArray only after every line
            // has parsed. The early returns for bad lines skip this step.
            ProcessDrillingDataRecordArray(DataRecordArrayDepth);
            return true;
        }

        /// <summary>
        /// Adds records from a six-field depth file (index, date, time, depth, ROP, drilling mode)
        /// to the existing depth list, then re-sorts the combined list by date and time. New record
        /// numbers continue from the current list count. For example, with 500 existing records the
        /// first new one is numbered 500.
        /// </summary>
        private bool AppendDepthFile(string filename, double ropstep, bool todisplay)
        {
            var NewDataDepthArray = new List<DataRecord>();
            var recordnumber = DataRecordArrayDepth.Count; 

            var lines = File.ReadAllLines(filename);
            // Starts the repeat check at depth 0, so a first line at depth 0 is marked invalid.
            // Unlike the full loader, repeated depths here are still added, with valid and visible
            // set to false, and the drilling mode is not compared.
            double old_d = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                DataRecord dataRecord = new DataRecord();
                var subs = line.Split(',');
                if (subs.Length != 6)
                {
                    MessageBox.Show("It is not a correct depth data file. Please check");
                    return true;
                }
                try
                {
                    DateTime t = DateTime.ParseExact(subs[1] + " " + subs[2], "yyyy-MM-dd HH:mm:ss",
                        CultureInfo.InvariantCulture);
                    double d = float.Parse(subs[3], CultureInfo.InvariantCulture);
                    double r = float.Parse(subs[4], CultureInfo.InvariantCulture);
                    var dm = int.Parse(subs[5]);
                    dataRecord.datetime = t;
                    dataRecord.depth = d;
                    dataRecord.rop = r;
                    if (dataRecord.depth == old_d)
                    {
                        dataRecord.valid = false;
                        dataRecord.visible = false;
                        old_d = dataRecord.depth;
                    }
                    else
                    {
                        old_d = dataRecord.depth;
                    }
                    dataRecord.sourceid = 3;

                    //Calculate ROPA over up to 100 points
                    double sumrop = r;
                    int sumn = 1;
                    // The average only looks at records already in DataRecordArrayDepth, not at
                    // the lines parsed earlier from this same file, and it adds their ROP without
                    // checking valid.
                    for (int j = DataRecordArrayDepth.Count - 1; j >= 0 ; j--)
                    {
                        if (Math.Abs(d - DataRecordArrayDepth[j].depth) < ropstep && sumn < 100)
                        {
                            sumrop += DataRecordArrayDepth[j].rop;
                            sumn++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    dataRecord.ropa = sumrop / sumn;

                    dataRecord.drillingmode = dm;
                    // Appended records get an empty value list, so they carry none of the five
                    // values the full loader stores.
                    dataRecord.valuelist=new List<double>();
                    dataRecord.recordnumber = recordnumber++;
                    NewDataDepthArray.Add(dataRecord);
                }
                catch (Exception e)
                {
                    MessageBox.Show("It is not a correct depth data file. Please check");
                    return true;
                }
            }
            // Builds a new list, so any other holder of the old list does not see the merge.
            // OrderBy is a stable sort, so two records with the same time keep their order, with
            // existing records ahead of new ones.
            this.DataRecordArrayDepth = DataRecordArrayDepth.Concat(NewDataDepthArray).OrderBy(x => x.datetime).ToList();

            // Empties the database grid rows after the merge.
            this.dataGridViewDataDB.Rows.Clear();
            
            return true;
        }

        /// <summary>
        /// Replaces the temperature list with data from a whitespace-separated file. Data rows
        /// start at the seventh line, and the unit is taken from the fourth line. When isfirsttime
        /// is true, the startTime argument is replaced by a time decoded from the first line;
        /// otherwise the caller's startTime is used. Each data row holds an hour offset and two
        /// values, which become records tagged 18 and 16.
        /// </summary>
        private bool LoadDataFromTempFile(string filename, bool isfirsttime, DateTime startTime, bool todisplay)
        {
            uint[] ChannelCode = {4100, 4102, 4101, 4103, 4104, 4106, 4105, 4107};
            depth1idxtemp = -1;
            depth2idxtemp = -1;
            DataRecordShortArrayTemp.Clear();

            var lines = File.ReadAllLines(filename);
            var recordnumber = 0;
            // Data begins at index 6, so a file needs at least seven lines even when it holds only
            // one data row.
            if (lines.Length < 7)
            {
                MessageBox.Show("It is not a correct temperature data file. Please check");
                return true;
            }
            // The unit is the last comma field of the fourth line, and it is read only when that
            // line has at least three fields. With fewer fields the unit stays empty and no
            // conversion happens.
            var subs = lines[3].Split(',');
            var unit = "";
            if (subs.Length >= 3)
                unit = subs[subs.Length - 1];
            if (isfirsttime)
            {
                // The first line must be "text:day.ms". The day is counted from 0001-01-01 as day
                // 1, and ms is milliseconds since midnight. Example: "x:1.45000000" gives hour
                // 45000000/3600000 = 12, minute 1800000/60000 = 30, second 0, so the start time is
                // 0001-01-01 12:30:00.
                var t = lines[0].Split(':');
                if (t.Length != 2)
                {
                    MessageBox.Show("It is not a correct temperature data file. Please check");
                    return true;
                }
                var days = t[1].Split('.');
                var day = int.Parse(days[0]);
                var hour = int.Parse(days[1]) / 3600000;
                var minute = int.Parse(days[1]) % 3600000 / 60000;
                var second = (int.Parse(days[1]) % 3600000) % 60000 / 1000;
                var tmpDateTime = new DateTime(1, 1, 1);
                // The year, month and day all come from the same AddDays(day - 1) result, taken
                // from three separate calculations.
                tmpDateTime = tmpDateTime.AddDays(day - 1);
                var year = tmpDateTime.Year;
                tmpDateTime = new DateTime(1, 1, 1);
                tmpDateTime = tmpDateTime.AddDays(day - 1);
                var month = tmpDateTime.Month;
                tmpDateTime = new DateTime(1, 1, 1);
                tmpDateTime = tmpDateTime.AddDays(day - 1);
                startTime = new DateTime(year, month, tmpDateTime.Day, hour, minute, second);
                dateTimePickerStartTime.Value = startTime;
                // Setting the picker reloads the file through its ValueChanged handler; this load
                // replaces those records.
                DataRecordShortArrayTemp.Clear();
            }
            // A row that does not split into exactly three tokens shows a message and stops the
            // load, leaving the records added so far in the list.
            for (int i = 6; i < lines.Length; i++)
            {
                string line = lines[i];
                var subss = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (subss.Length != 3)
                {
                    MessageBox.Show("It is not a correct temperature data file. Please check");
                    return true;
                }
                try
                {
                    var d = new DataRecordShort();
                    d.tagidx = 18;
                    // The row time is startTime plus the first token in hours. For example, 12:30
                    // plus "1.5" gives 14:00.
                    var t = startTime.AddHours(double.Parse(subss[0]));
                    float v = -999.25f;
                    // Values that fail to parse or equal 0 are left out. Each kept value takes the
                    // next record number, so a row adds zero, one or two records.
                    if (float.TryParse(subss[1], out v))
                    {
                        if (v != 0)
                        {
                            d.valueoriginal = v;
                            d.recordnumber = recordnumber++;
                            d.datetime = t;
                            d.visible = true;
                            d.runid = (byte)runidx;
                            d.value = v;
                            DataRecordShortArrayTemp.Add(d);
                        }
                    }

                    var d1 = new DataRecordShort();
                    d1.tagidx = 16;
                    var t1 = startTime.AddHours(double.Parse(subss[0]));
                    float v1 = -999.25f;
                    if (float.TryParse(subss[2], out v1))
                    {
                        if (v1 != 0)
                        {
                            // Converts only the tag 16 column, and only when the file unit and the
                            // label unit differ. For example, 100 degC becomes 100*1.8+32 = 212
                            // degF, and 212 degF becomes (212-32)/1.8 = 100 degC.
                            if (unit == "degC" && labelTempUnit.Text == "degF")
                                v1 = (float)(v1 * 1.8 + 32);
                            else if (unit == "degF" && labelTempUnit.Text == "degC")
                                v1 = (float)((v1 - 32) / 1.8);
                            // The converted value is stored as both valueoriginal and value, so
                            // the file's own unit is not kept.
                            d1.valueoriginal = v1;
                            d1.recordnumber = recordnumber++;
                            d1.datetime = t1;
                            d1.visible = true;
                            d1.runid = (byte)runidx;
                            d1.value = v1;
                            DataRecordShortArrayTemp.Add(d1);
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
            // An exception inside a row is caught by the empty catch, which leaves out the rest of
            // that row and moves on to the next line.
            return true;
        }
    }
}
