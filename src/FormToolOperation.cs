/*
 * Declares the working state of a Windows Forms window and the constructor that sets it up. The
 * fields hold plain values and lists for records, selections, device responses and flags, plus the
 * NationalInstruments UI graphs, grids, buttons and dialogs it shows. Field initializers run
 * first, when the instance is created, so every list, the record queue and the helper objects
 * exist before the constructor body starts. The constructor then calls InitializeComponent, which
 * must assign the control fields, and only after that sets default selections on two combo boxes
 * and seven check boxes. Several lists and values are public, so other classes can read or replace
 * them directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;

using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {
        #region Member Variables
        /// <summary>
        /// These two get fixed starting values; the four ints after them have no initializer and so
        /// start at the C# default of 0.
        /// </summary>
        private int recordinterval = 1;
        private int delaytime = 60;
        /// <summary>
        /// With no initializer, totalcycle, repeatoption and both torque levels read as 0 until
        /// code assigns them, so an early read gives 0 rather than an error.
        /// </summary>
        private int totalcycle;
        private int repeatoption;
        private int torquelevelair;
        private int torquelevelwater;
        /// <summary>
        /// Public, unlike the two levels above, so code outside this class can set or read them
        /// directly; they also start at 0.
        /// </summary>
        public int torquelevelairfile;
        public int torquelevelwaterfile;
        /// <summary>
        /// Each list is created with the form, so it is never null at start; the fields are public
        /// and not readonly, so outside code may assign a different list, and code still holding
        /// the old reference would keep working on that old list.
        /// </summary>
        public List<DataRecord> runlistpoints = new List<DataRecord>();
        public List<DataRunRecord> datarunlist = new List<DataRunRecord>();
        /// <summary>
        /// Both start at 0, which is also a valid list index, so if used as an index, 0 cannot be
        /// told apart from "not yet chosen".
        /// </summary>
        private int plotselectedrecordnumber1;
        private int plotselectedrecordnumber2;
        /// <summary>
        /// Empty string rather than null, so Length, comparison or concatenation work before a
        /// value is loaded.
        /// </summary>
        private string serialnumberfile = "";
        /// <summary>
        /// All six start at -1; for the two indexes, -1 lies outside any list's valid range,
        /// whereas for the X and Y doubles -1 is an ordinary coordinate, so only the indexes can
        /// plainly mark that nothing is held yet.
        /// </summary>
        private double graphToolX = -1;
        private double graphToolY = -1;
        private int graphToolIdx = -1;
        private double graphMergedX = -1;
        private double graphMergedY = -1;
        private int graphMergedIdx = -1;
        /// <summary>
        /// DateTime.Now is read once, when field initializers run during construction and before
        /// InitializeComponent; the stored value does not advance on its own afterwards.
        /// </summary>
        private DateTime starttime = DateTime.Now;
        /// <summary>
        /// Created empty with the form.
        /// </summary>
        private List<CycleConfiguration> cyclelist = new List<CycleConfiguration>();

        /// <summary>
        /// Each entry is a whole double array, taken out first in, first out; Queue&lt;T&gt; has no
        /// built-in locking, so if more than one thread ever touches it, every access must go
        /// through one shared lock.
        /// </summary>
        private Queue<double[]> RecordQueue = new Queue<double[]>();

        /// <summary>
        /// One PlotInfo per form, built once with a fixed title string passed to its constructor.
        /// </summary>
        private PlotInfo CurrentPlotInfo = new PlotInfo("Motor Spinner");

        /// <summary>
        /// Public and empty at start; outside code can set it at any time.
        /// </summary>
        public string CurrentProjectName = "";
        /// <summary>
        /// Built from the executable's folder with the text "VELLABEX Plot" cut out, so the project
        /// folder ends up beside that install folder rather than inside it. For example,
        /// "C:\Apps\VELLABEX Plot\" becomes "C:\Apps\" and then "C:\Apps\\DRILL_PROJECT\". Replace
        /// is case-sensitive and changes every match, so a folder spelled any other way is left
        /// whole and DRILL_PROJECT lands inside it.
        /// </summary>
        private string ProjectFolder = AppDomain.CurrentDomain.BaseDirectory.Replace("VELLABEX Plot", "") + "\\DRILL_PROJECT\\";

        /// <summary>
        /// Each list is created empty; the empty collection initializer { } adds no items, so these
        /// equal new List&lt;DataRecord&gt;().
        /// </summary>
        public List<DataRecord> DataRecordArrayToolDataTemp = new List<DataRecord> { };
        public List<DataRecord> DataRecordArrayToolDataFile = new List<DataRecord> { };

        /// <summary>
        /// These two are distinct lists from the Temp and File lists above; assigning one field to
        /// another would make both names share one list, so keeping them apart needs element
        /// copies.
        /// </summary>
        public List<DataRecord> DataRecordArrayToolData = new List<DataRecord> { };
        public List<DataRecord> DataRecordArrayData = new List<DataRecord> { };
        /// <summary>
        /// Five labels at indexes 0 to 4, with "All" at index 0; the drillingmode field below
        /// starts at -1, outside that range.
        /// </summary>
        private string[] DrillingMode = new string[] { "All", "Drilling", "Ream Out", "Ream In", "Trip I/O" };

        /// <summary>
        /// Written with the full NationalInstruments.UI.Range name so the type stays bound to that
        /// library whatever other namespaces are imported above; starts as an empty list.
        /// </summary>
        private List<NationalInstruments.UI.Range> PlotRange = new List<NationalInstruments.UI.Range>();

        /// <summary>
        /// Set once in the constructor from its argument with no null check, so it holds whatever
        /// form reference the caller passed, null included.
        /// </summary>
        private FormTormeNex callingform;
        /// <summary>
        /// Both arrays stay null until code assigns them; channelData is jagged, so each inner
        /// array is allocated on its own and the inner arrays may differ in length.
        /// </summary>
        private double[][] channelData;
        private double[] elaspedTime;

        /// <summary>
        /// Public selection state: the two record numbers start at 0, while drillingmode and both
        /// temporary depth indexes start at -1.
        /// </summary>
        public int recordnumber1 = 0;
        public int recordnumber2 = 0;
        public int drillingmode = -1;
        public int depth1idxtemp = -1;
        public int depth2idxtemp = -1;

        private bool tempsetvisible = false;

        /// <summary>
        /// Null until a Thread object is created and assigned; a Thread can be started only once,
        /// so running the work again needs a new instance.
        /// </summary>
        private System.Threading.Thread getData;

        //tool info
        public bool ToolConnectOK = false;
        /// <summary>
        /// One DataTranceiver per form, created with the form and kept in this field for the form's
        /// lifetime; ToolConnectOK and DeviceSn beside it start false and empty.
        /// </summary>
        private DataTranceiver datatranceiver = new DataTranceiver();
        public string DeviceSn = "";
        //reponse
        private bool ReadWriteRTCOK = false;
        /// <summary>
        /// The ten flags from here down to isSync, like ReadWriteRTCOK above them, all start false.
        /// </summary>
        private bool ReadWriteDebugOK = false;
        private bool RetrieveJobOK = false;
        private bool ReadWriteCaliOK = false;
        private bool ReadWriteToolModeOK = false;
        private bool DataReceivingStopping = false;
        private bool RetrieveJobDataOK = false;
        private bool RetrieveJobDataCancelled = false;
        private bool isRetrievingJobData = false;
        private bool isProcessRunning = false;
        private bool isSync = false;

        /// <summary>
        /// The sixteen Reponse strings all start empty rather than null, so string checks on them
        /// work before any reply is stored; CurrentJobName after them also starts empty.
        /// </summary>
        private string ReponseStatusDiagnosis = "";
        private string ReponseNewJob = "";
        private string ReponseMemoryErase = "";
        private string ReponseWriteRTC = "";
        private string ReponseStartStop = "";
        private string ReponseGetToolMode = "";
        private string ReponseGetDebugInfo = "";
        private string ReponseWriteSerialNumber = "";
        private string ReponseCalibration = "";
        private string ReponseStartStopMonitoring = "";
        private string ReponseTorqueCalibrating = "";
        private string ReponseTempCalibrating = "";
        private string ReponseReadRTC = "";
        private string ReponseCycleConfiguration = "";
        private string ReponseSpinCommand = "";
        private string ReponseRetrieveJob = "";
        private string CurrentJobName = "";
        /// <summary>
        /// Both string lists are created empty, so Add, Clear and Count work on them from the
        /// start.
        /// </summary>
        private List<string> ReponseRetrieveJobData = new List<string>();
        private List<string> ReponseRetrieveJobDataOnly = new List<string>();
        /// <summary>
        /// startprogram and the ints after it down to dataversion start at 0, and the two ready
        /// flags start false.
        /// </summary>
        private int startprogram = 0;
        private bool isCycleConfigurationReady = false;
        private bool isJobListReady = false;
        private int CurrentJobCount = 0;
        private int CurrentToolMode = 0;
        private int TemperatureCalibrated = 0;
        private int TorqueCurveCalibrated = 0;
        private int TorqueFieldLevelCalibrated = 0;
        private int IsMonitoring = 0;
        private int dataversion = 0;
        private string downloadlasttimestamp = "";
        /// <summary>
        /// Both sync values start at -1.
        /// </summary>
        private double synctimedata = -1;
        private double synctimedepth = -1;
        /// <summary>
        /// Four separate CalibrationRecord lists, each created empty; they are distinct objects, so
        /// changing one never changes another.
        /// </summary>
        private List<CalibrationRecord> TorqueCaliListHigh = new List<CalibrationRecord>();
        private List<CalibrationRecord> TorqueCaliListLow = new List<CalibrationRecord>();
        private List<CalibrationRecord> TempCaliListHigh = new List<CalibrationRecord>();
        private List<CalibrationRecord> TempCaliListLow = new List<CalibrationRecord>();

        /// <summary>
        /// Starts true, the only bool field in this class given that starting value.
        /// </summary>
        private bool isLowSpeed = true;
        #region Depth File Plot Variables
        /// <summary>
        /// The public depth-plot indexes all start at -1, below any valid list index.
        /// </summary>
        public int depth1idxdepth = -1;
        public int depth2idxdepth = -1;
        public int depth1idxjob = -1;
        public int depth2idxjob = -1;
        public List<DataRecord> DataRecordArrayDepth = new List<DataRecord> { };
        /// <summary>
        /// Three empty strings, so indexes 0 to 2 exist and read as empty before anything fills
        /// them; index 3 throws IndexOutOfRangeException.
        /// </summary>
        public string[] depthunitsfromfile = new string[] { "", "", "" };
        #endregion

        /// <summary>
        /// Held as text rather than a number, so its leading zero is kept; starts as "00".
        /// </summary>
        private string speedInCali = "00";
        private bool depthsetvisible = false;
        /// <summary>
        /// Both start at 0, while rundepththreshold below starts at 1.
        /// </summary>
        private double calibTorqueIndex = 0;
        private double calibTemperature = 0;
        private double rundepththreshold = 1;

        /// <summary>
        /// Four entries at indexes 0 to 3: a single space at 0, then "RPM", "degC" and "V"; entry 0
        /// is a space, not empty, so a test for an empty string will not match it.
        /// </summary>
        public string[] unitsfromfile = new string[] { " ", "RPM", "degC", "V" };

        /// <summary>
        /// All six selection bounds start at -1: times, indexes and depths alike; for the index
        /// pair -1 is outside any list, while for the time and depth doubles it is only a number.
        /// </summary>
        private double selectionstarttime = -1;
        private double selectionendtime = -1;
        private int selectionstartindex = -1;
        private int selectionendindex = -1;
        private double selectionstartdepth = -1;
        private double selectionenddepth = -1;

        /// <summary>
        /// Public and empty until set.
        /// </summary>
        public string FileName = "";
        private double syncseconds = 0;

        /// <summary>
        /// Both strings start empty.
        /// </summary>
        private string depthfilestring = "";
        private string datafilenamestring = "";

        //for logging
        private int currentrunid = 0;
        /// <summary>
        /// Logging starts off with an empty file name; both DateTime fields read the clock once at
        /// construction, as starttime above does, and startTime differs from starttime only by
        /// letter case.
        /// </summary>
        private bool isLogging = false;
        private string LoggingFileName = "";
        private DateTime LoggingStarttime = DateTime.Now;
        private DateTime startTime = DateTime.Now;
        /// <summary>
        /// A FormEditRuns instance is built along with this form, so its constructor runs whenever
        /// this form is created, whether or not it is ever shown.
        /// </summary>
        private FormEditRuns formEditRuns = new FormEditRuns();
        #endregion

        #region Controls
        /// <summary>
        /// None of the control fields below has an initializer, so each stays null until
        /// InitializeComponent assigns it; touching one before that throws NullReferenceException.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialogMemoryData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConnection;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonMergeData;
        private System.Windows.Forms.ComboBox comboBoxBitRun;
        private System.Windows.Forms.TabPage tabPageDepthData;
        private System.Windows.Forms.TabPage tabPageToolData;
        private System.Windows.Forms.SplitContainer splitContainerToolData;
        private System.Windows.Forms.DataGridView dataGridViewJobList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonJobList;
        private System.Windows.Forms.DataGridView dataGridViewJobData;
        private System.Windows.Forms.TabPage tabPagePlot;
        private System.Windows.Forms.TabControl tabControlData;
        private System.Windows.Forms.Label labelJobCount;
        private System.Windows.Forms.Button buttonSaveToFile;
        /// <summary>
        /// With these dialogs, ShowDialog returns DialogResult.OK only when the user confirms, and
        /// the chosen FileName is meaningful only in that case.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialogData;
        private System.Windows.Forms.OpenFileDialog openFileDialogData;
        private System.Windows.Forms.OpenFileDialog openFileDialogDepthFile;
        private System.Windows.Forms.ComboBox comboBoxDrillingMode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAddToCalib;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddToCalib;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxROPA;
        private System.Windows.Forms.Button buttonOpenDepthFile;
        private System.Windows.Forms.TabPage tabPageMergedData;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Public, so other classes can reach this graph, its plots and its axes directly.
        /// </summary>
        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphMergedData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationStart;
        private NationalInstruments.UI.XAxis xAxisM1;
        private NationalInstruments.UI.YAxis yAxisM1;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationEnd;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationSyncData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationSyncDepth;
        private NationalInstruments.UI.XYCursor xyCursorMergedData;
        private NationalInstruments.UI.ScatterPlot scatterPlot8;
        private NationalInstruments.UI.YAxis yAxisM5;
        private NationalInstruments.UI.ScatterPlot scatterPlot9;
        private NationalInstruments.UI.ScatterPlot scatterPlot10;
        private NationalInstruments.UI.YAxis yAxisM2;
        private NationalInstruments.UI.ScatterPlot scatterPlot11;
        private NationalInstruments.UI.YAxis yAxisM3;
        private NationalInstruments.UI.ScatterPlot scatterPlot12;
        private NationalInstruments.UI.YAxis yAxisM4;
        private NationalInstruments.UI.ScatterPlot scatterPlotRecordNumber;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.DataGridView dataGridViewMergedData;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnValid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelROP;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.Label labelVoltage;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.Label labelTorqueIndex;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonValidData;
        private System.Windows.Forms.Button buttonInvalidData;
        private System.Windows.Forms.TextBox textBoxDataRecord1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonHiddenData;
        private System.Windows.Forms.TextBox textBoxDataRecord2;
        private System.Windows.Forms.Button buttonVisibleData;
        private System.Windows.Forms.Button buttonHideAllData;
        private System.Windows.Forms.Button buttonShowAllData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private NationalInstruments.UI.ScatterPlot scatterPlot14;
        private NationalInstruments.UI.YAxis yAxisM6;
        private System.Windows.Forms.TabControl tabControlToolOperation;
        private System.Windows.Forms.TabPage tabPageProgramTool;
        private System.Windows.Forms.GroupBox groupBoxSensorSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGrid;
        private System.Windows.Forms.DataGridView dataGridViewCycleConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Button buttonAddRow;
        private System.Windows.Forms.Button buttonRemoveRow;
        private System.Windows.Forms.Button buttonInsertRow;
        private System.Windows.Forms.Panel panelConfigRight;
        private System.Windows.Forms.Label labelTorqueFieldCalib;
        private System.Windows.Forms.Label labelTorqueCurveCalib;
        private System.Windows.Forms.Label labelTempCalib;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonStopRunning;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.GroupBox groupBoxCycleOption;
        private System.Windows.Forms.Button buttonNow;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox comboBoxCycleRepeat;
        private System.Windows.Forms.Button buttonApplyConfigurationChange;
        private System.Windows.Forms.TabPage tabPageData;
        private System.Windows.Forms.TabPage tabPageDiagnostics;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Public like the other scatter graphs here, so outside code can also change what it
        /// shows.
        /// </summary>
        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphRealtime;
        private NationalInstruments.UI.ScatterPlot scatterPlot5;
        private NationalInstruments.UI.XAxis xAxisR1;
        private NationalInstruments.UI.YAxis yAxisR1;
        private NationalInstruments.UI.ScatterPlot scatterPlot6;
        private NationalInstruments.UI.YAxis yAxisR2;
        private NationalInstruments.UI.ScatterPlot scatterPlot7;
        private NationalInstruments.UI.YAxis yAxisR3;
        private System.Windows.Forms.RichTextBox richTextBoxDebug;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button buttonSpinForward;
        private System.Windows.Forms.Button buttonSpinBackward;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button buttonStopMonitoring;
        private System.Windows.Forms.Button buttonStartMonitoring;
        private System.Windows.Forms.GroupBox groupBoxXBEERecover;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRecover;
        private System.Windows.Forms.Button buttonResetCalibration;
        private System.Windows.Forms.Button buttonAirCalibration;
        private System.Windows.Forms.Button buttonWaterCalibration;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPageHotShop;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridView dataGridViewCalibTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.Button buttonRemoveRowTemp;
        private System.Windows.Forms.Button buttonInsertRowTemp;
        private System.Windows.Forms.Button buttonAddRowTemp;
        private System.Windows.Forms.Button buttonClearTemp;
        private System.Windows.Forms.Button buttonSendTempCalib;
        private System.Windows.Forms.Button buttonStopTempCalib;
        private System.Windows.Forms.Button buttonStartTempCalib;
        private System.Windows.Forms.Button buttonResetTempCalib;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.DataGridView dataGridViewCalibTorque;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.Button buttonRemoveRowTorque;
        private System.Windows.Forms.Button buttonInsertRowTorque;
        private System.Windows.Forms.Button buttonAddRowTorque;
        private System.Windows.Forms.Button buttonClearTorque;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Button buttonSendTorqueCalib;
        private System.Windows.Forms.Button buttonResetTorqueCalib;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button buttonWriteSerialNumber;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Button buttonOpenFile;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button buttonDownload2;
        private System.Windows.Forms.Button buttonOpenFile2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxROPA2;
        private System.Windows.Forms.Button buttonOpenDepthFile2;
        private System.Windows.Forms.Button buttonMergeData2;
        private System.Windows.Forms.Button buttonEraseMemory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMergedData;
        private System.Windows.Forms.ToolStripMenuItem selectStartPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectEndPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem selectSyncDataPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSyncPointsToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridViewDataDepth;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDrillingMode;
        private System.Windows.Forms.Button buttonLoadSelection;
        private System.Windows.Forms.Button buttonSaveSelection;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSelection;
        private System.Windows.Forms.OpenFileDialog openFileDialogSelection;
        private System.Windows.Forms.Button buttonSync;
        private System.Windows.Forms.Label labelTorqueLevelWaterFile;
        private System.Windows.Forms.Label labelTorqueLevelAirFile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphSelectedData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation2;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation3;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation4;
        private NationalInstruments.UI.XYCursor xyCursor1;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.YAxis yAxis2;
        private NationalInstruments.UI.ScatterPlot scatterPlot2;
        private NationalInstruments.UI.ScatterPlot scatterPlot3;
        private NationalInstruments.UI.YAxis yAxis3;
        private NationalInstruments.UI.ScatterPlot scatterPlot4;
        private NationalInstruments.UI.YAxis yAxis4;
        private NationalInstruments.UI.ScatterPlot scatterPlot18;
        private NationalInstruments.UI.YAxis yAxis5;
        private NationalInstruments.UI.ScatterPlot scatterPlot19;
        private NationalInstruments.UI.YAxis yAxis6;
        private NationalInstruments.UI.ScatterPlot scatterPlot20;
        private System.Windows.Forms.Label labelTorqueLevelWater;
        private System.Windows.Forms.Label labelTorqueLevelAir;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabControl tabControlHotshop;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.TabPage tabPage4;
        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphToolDataTemp;
        private NationalInstruments.UI.XYCursor xyCursorToolDataTemp;
        private NationalInstruments.UI.ScatterPlot scatterPlotT1;
        private NationalInstruments.UI.XAxis xAxisT1;
        private NationalInstruments.UI.YAxis yAxisT1;
        private NationalInstruments.UI.ScatterPlot scatterPlotT2;
        private NationalInstruments.UI.YAxis yAxisT2;
        private NationalInstruments.UI.ScatterPlot scatterPlotT3;
        private NationalInstruments.UI.YAxis yAxisT3;
        private NationalInstruments.UI.ScatterPlot scatterPlotT4;
        private NationalInstruments.UI.YAxis yAxisT4;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button buttonDownloadTemp;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button buttonOpenFileTemp;
        private System.Windows.Forms.Button buttonEraseMemory2;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationAir;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationWater;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationAirFile;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationWaterFile;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button buttonBackToMergedData;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can update
        /// controls without Invoke, but long work in that handler blocks the window.
        /// </summary>
        private System.Windows.Forms.Timer timerRealtimeData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRun;
        /// <summary>
        /// The R annotations here and the E annotations further down are each separate fields
        /// rather than an array, so code that handles them as a group must name every one.
        /// </summary>
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR1;
        private System.Windows.Forms.Button buttonEditRun;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR2;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR3;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR4;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR5;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR6;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR7;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR8;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR9;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR10;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE1;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE2;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE3;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE4;
        private System.Windows.Forms.Button buttonPlotSelected;
        private System.Windows.Forms.Button buttonNewRun;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE5;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE6;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE7;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE8;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE9;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE10;
        private System.Windows.Forms.Button buttonDetectRuns;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndexColumn;
        /// <summary>
        /// In combo box columns, a cell value that is not among the column's items makes the
        /// DataGridView raise its DataError event.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn DirectionColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DurationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlternativeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSamplingRate;
        private System.Windows.Forms.Button buttonDecelerate;
        private System.Windows.Forms.Button buttonAccelerate;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.RadioButton radioButtonHigh;
        private System.Windows.Forms.RadioButton radioButtonLow;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton radioButtonSpeed2;
        private System.Windows.Forms.RadioButton radioButtonSpeed1;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Its Value is a decimal, so using it as a double needs an explicit conversion.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownRoomTemp;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonExportCali;
        private System.Windows.Forms.Button buttonImportCali;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.CheckBox checkBoxLoggingData;
        #endregion

        #region Constructor
        /// <summary>
        /// Takes the form that opens this window and keeps it in callingform. Field initializers
        /// have already run when the body starts; the body builds the controls, then puts the
        /// drilling-mode combo, the cycle-repeat combo and seven check boxes into a known starting
        /// state.
        /// </summary>
        public FormToolOperation(FormTormeNex form)
        {
            // Has to run first: the control fields are null until it assigns them, so every later
            // line in this constructor depends on it.
            InitializeComponent();
            // Stored after InitializeComponent, so any event handler that fires while controls are
            // being created still sees callingform as null.
            callingform = form;
            // Setting SelectedIndex to 0 needs at least one item in the list, or
            // ArgumentOutOfRangeException is thrown; when the index changes it raises
            // SelectedIndexChanged, so any attached handler runs here, before the check boxes
            // below are set.
            comboBoxDrillingMode.SelectedIndex = 0;
            // Setting Checked to true raises CheckedChanged only if the box was not already
            // checked; any such handlers run one at a time in this order, with checkBoxAll last.
            checkBox1.Checked = true;
            checkBox2.Checked = true;
            checkBox3.Checked = true;
            checkBox4.Checked = true;
            checkBox5.Checked = true;
            checkBox6.Checked = true;
            checkBoxAll.Checked = true;
            // The same rule as the first combo applies: index 0 must exist, and a change raises
            // SelectedIndexChanged.
            comboBoxCycleRepeat.SelectedIndex = 0;
        }
        
        #endregion

    }
}
