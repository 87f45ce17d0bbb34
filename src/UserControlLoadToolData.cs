/*
 * Holds the state and the on-screen controls of a Windows Forms user control that works with
 * drilling tool data: loaded records, depth records, detected runs, sync points, a time and depth
 * selection, and settings read from files. The fields near the top are data and selection state.
 * Most of them start as empty lists, empty strings, zero, or -1, so later code can tell "not yet
 * set" apart from a real value. The long region lists the control fields: grids, buttons,
 * checkboxes, file dialogs and NationalInstruments scatter graphs with their plots, axes, cursors
 * and point annotations. The constructor calls InitializeComponent, which must run before any of
 * those control fields are used.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Windows.Forms;
using FTD2XX_NET;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using iTextSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;


namespace TORMENEX
{
    public partial class UserControlLoadToolData : UserControl
    {
        /// <summary>
        /// Private, unlike the plot, run and header objects beside it, so other classes can only
        /// reach the project info through members of this control.
        /// </summary>
        ProjectInfo CurrentProjectInfo = new ProjectInfo();
        public PlotInfo CurrentPlotInfo = new PlotInfo("PPS71");
        public RunInfo CurrentRunInfo = new RunInfo();

        public HeaderInfo CurrentHeaderInfo = new HeaderInfo("PPS71");
        public string CurrentProjectName = "";
        /// <summary>
        /// Field initializers run once, before the constructor body, so this path is fixed when the
        /// control is created. The code removes every "PPS Plot" substring from the base directory
        /// (a case-sensitive Replace) and then appends "\DRILL_PROJECT\". For example, "X\PPS
        /// Plot\" becomes "X\" followed by "\DRILL_PROJECT\".
        /// </summary>
        string ProjectFolder =  AppDomain.CurrentDomain.BaseDirectory.Replace("PPS Plot", "") + "\\DRILL_PROJECT\\";

        /// <summary>
        /// All three DataRecord lists start empty rather than null, so callers can iterate or read
        /// Count without a null check.
        /// </summary>
        public List<DataRecord> DataRecordArrayToolData = new List<DataRecord>();
        public List<DataRecord> DataRecordArrayToolDataFile = new List<DataRecord>();
        public List<DataRecord> DataRecordArrayData = new List<DataRecord>();
        public string FileName = "";
        string depthfilestring = "";
        string datafilenamestring = "";
        /// <summary>
        /// Starts at 0 until a value is assigned.
        /// </summary>
        private int dataversion = 0;
        private int ReadingCount = 0;
        /// <summary>
        /// Jagged array, so each inner array can have its own length. It stays null until assigned,
        /// as does elaspedTime below, so reads before loading would throw.
        /// </summary>
        private double[][] channelData;
        private double[] elaspedTime;

        /// <summary>
        /// Five labels at indices 0 to 4. Any index into this array must stay in that range. Index
        /// 0 is "All".
        /// </summary>
        private string[] DrillingMode = new string[] { "All", "Drilling", "Ream Out", "Ream In", "Trip I/O" };

        /// <summary>
        /// Both record numbers start at 0. Unlike the depth indices below, they have no -1 "unset"
        /// marker.
        /// </summary>
        public int recordnumber1 = 0;
        public int recordnumber2 = 0;
        /// <summary>
        /// The four indices start at -1, which is outside any valid List position. Code must check
        /// for -1 before it uses them to index a list.
        /// </summary>
        public int depth1idxdepth = -1;
        public int depth2idxdepth = -1;
        public int depth1idxjob = -1;
        public int depth2idxjob = -1;
        public List<DataRecord> DataRecordArrayDepth = new List<DataRecord>();

        /// <summary>
        /// Starts at 0. Used as a position in DrillingMode, that is "All".
        /// </summary>
        public int drillingmode = 0;
        /// <summary>
        /// Three entries, each starting as an empty string.
        /// </summary>
        public string[] depthunitsfromfile = new string [] { "", "", "" };
        /// <summary>
        /// This holds six unit strings, while offsetfromfileVELLABEX71 holds seven values. Code that
        /// walks both arrays with one index has to respect the smaller length.
        /// </summary>
        public string[] unitsfromfilePPS71 = new string[] { "", "", "", "", "", "" };
        /// <summary>
        /// Takes the local time at the moment the control is constructed, not when data is loaded.
        /// </summary>
        DateTime startTime = DateTime.Now;
        /// <summary>
        /// Seven floats, all zero until filled. See the note above about walking this array
        /// together with the six-entry units array.
        /// </summary>
        public float[] offsetfromfileVELLABEX71 = new float[7];

        /// <summary>
        /// Both run lists start empty.
        /// </summary>
        public List<DataRecord> runlistpoints = new List<DataRecord>();
        public List<DataRunRecord> datarunlist = new List<DataRunRecord>();
        /// <summary>
        /// Threshold of 1. The units are not fixed here.
        /// </summary>
        double rundepththreshold = 1;

        /// <summary>
        /// Both torque levels start at 0 until set.
        /// </summary>
        public int torquelevelairfile = 0;
        public int torquelevelwaterfile = 0;

        /// <summary>
        /// One edit-runs form is created together with this control, so the same instance is reused
        /// each time it is used.
        /// </summary>
        FormEditRuns formEditRuns = new FormEditRuns();

        /// <summary>
        /// Starts false.
        /// </summary>
        bool isProcessRunning = false;

        /// <summary>
        /// Sync times, selection times, selection indices, selection depths and the merged-graph
        /// point all use -1 to mean "not chosen". syncseconds alone starts at 0.0. Reset each value
        /// to its starting value to clear a selection or a sync point.
        /// </summary>
        double synctimedata = -1;
        double synctimedepth = -1;
        double syncseconds = 0.0;
        double selectionstarttime = -1;
        double selectionendtime = -1;
        int selectionstartindex = -1;
        int selectionendindex = -1;
        double selectionstartdepth = -1;
        double selectionenddepth = -1;
        /// <summary>
        /// graphMergedX, graphMergedY and graphMergedIdx start at -1, like the selection fields.
        /// </summary>
        double graphMergedX = -1;
        double graphMergedY = -1;
        int graphMergedIdx = -1;

        /// <summary>
        /// Starts at 0.
        /// </summary>
        int currentrunid = 0;
        /// <summary>
        /// Starts true.
        /// </summary>
        bool depthsetvisible = true;

        #region ################################################## CONTROLS ##################################################
        /// <summary>
        /// Container field that starts null and stays null unless something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every control field from here on is null until InitializeComponent assigns it. Any code
        /// that touches a control must run after the constructor has finished.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlData;
        private System.Windows.Forms.TabPage tabPageDepthData;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.DataGridView dataGridViewDataDepth;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDrillingMode;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button buttonEraseMemory;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Button buttonOpenFile;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxROPA;
        private System.Windows.Forms.Button buttonOpenDepthFile;
        private System.Windows.Forms.Button buttonMergeData;
        private System.Windows.Forms.TabPage tabPageToolData;
        private System.Windows.Forms.SplitContainer splitContainerToolData;
        private System.Windows.Forms.DataGridView dataGridViewJobData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxROPA2;
        private System.Windows.Forms.Button buttonMergeData2;
        private System.Windows.Forms.Label labelJobCount;
        private System.Windows.Forms.Button buttonSaveToFile;
        private System.Windows.Forms.DataGridView dataGridViewJobList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonJobList;
        private System.Windows.Forms.TabPage tabPageMergedData;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Public, so code outside this control can reach the merged-data graph directly.
        /// </summary>
        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphMergedData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationStart;
        private NationalInstruments.UI.XAxis xAxisM1;
        private NationalInstruments.UI.YAxis yAxisM1;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationEnd;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationSyncData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationSyncDepth;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationAirFile;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationWaterFile;
        /// <summary>
        /// There are ten R annotations here and ten E annotations below, R1 to R10 and E1 to E10.
        /// Code that handles them by number must stay within 1 to 10.
        /// </summary>
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationR1;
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
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE5;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE6;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE7;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE8;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE9;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationE10;
        /// <summary>
        /// The only cursor field on the merged-data graph.
        /// </summary>
        private NationalInstruments.UI.XYCursor xyCursorMergedData;
        private NationalInstruments.UI.ScatterPlot scatterPlotM5;
        private NationalInstruments.UI.YAxis yAxisMDepth;
        private NationalInstruments.UI.ScatterPlot scatterPlotM1;
        private NationalInstruments.UI.ScatterPlot scatterPlotM2;
        private NationalInstruments.UI.YAxis yAxisM2;
        private NationalInstruments.UI.ScatterPlot scatterPlotM3;
        private NationalInstruments.UI.YAxis yAxisM3;
        private NationalInstruments.UI.ScatterPlot scatterPlotM4;
        private NationalInstruments.UI.YAxis yAxisM4;
        private NationalInstruments.UI.ScatterPlot scatterPlotDepth;
        private NationalInstruments.UI.YAxis yAxisMPVEL;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRun;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private System.Windows.Forms.Button buttonHideAllData;
        private System.Windows.Forms.GroupBox groupBoxTorqueLevel;
        private System.Windows.Forms.Label labelTorqueLevelWaterFile;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelTorqueLevelAirFile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelROP;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.Label labelVoltage;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.Label labelTorqueIndex;
        /// <summary>
        /// The PVEL and depth checkboxes sit beside reading checkboxes numbered 1 to 4 here and 5
        /// to 10 further down, ten reading checkboxes in all.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxPVEL;
        private System.Windows.Forms.CheckBox checkBoxDepth;
        private System.Windows.Forms.CheckBox checkBoxReading4;
        private System.Windows.Forms.CheckBox checkBoxReading3;
        private System.Windows.Forms.CheckBox checkBoxReading2;
        private System.Windows.Forms.CheckBox checkBoxReading1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonDetectRuns;
        private System.Windows.Forms.Button buttonEditRun;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonPlotSelected;
        private System.Windows.Forms.Button buttonNewRun;
        private System.Windows.Forms.Button buttonValidData;
        private System.Windows.Forms.Button buttonInvalidData;
        private System.Windows.Forms.TextBox textBoxDataRecord1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxDataRecord2;
        private System.Windows.Forms.Button buttonShowAllData;
        private System.Windows.Forms.Button buttonSync;
        private System.Windows.Forms.TabPage tabPagePlot;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button buttonBackToMergedData;
        private System.Windows.Forms.OpenFileDialog openFileDialogDepthFile;
        /// <summary>
        /// Public, so other classes can read or set the drilling-mode selection. The DrillingMode
        /// array holds five labels.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBoxDrillingMode;
        private System.Windows.Forms.Button buttonHiddenData;
        private System.Windows.Forms.Button buttonVisibleData;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonEraseMemory2;
        private System.Windows.Forms.Button buttonDownload2;
        private System.Windows.Forms.Button buttonOpenFile2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonOpenDepthFile2;
        private System.Windows.Forms.OpenFileDialog openFileDialogMemoryData;
        private NationalInstruments.UI.YAxis yAxisM5;
        private NationalInstruments.UI.ScatterPlot scatterPlotPVEL;
        private NationalInstruments.UI.ScatterPlot scatterPlotM6;
        private NationalInstruments.UI.YAxis yAxisM6;
        private System.Windows.Forms.CheckBox checkBoxReading10;
        private System.Windows.Forms.CheckBox checkBoxReading9;
        private System.Windows.Forms.CheckBox checkBoxReading8;
        private System.Windows.Forms.CheckBox checkBoxReading7;
        private System.Windows.Forms.CheckBox checkBoxReading6;
        private System.Windows.Forms.CheckBox checkBoxReading5;
        private NationalInstruments.UI.ScatterPlot scatterPlotM7;
        private NationalInstruments.UI.YAxis yAxisM7;
        private NationalInstruments.UI.ScatterPlot scatterPlotM8;
        private NationalInstruments.UI.YAxis yAxisM8;
        private NationalInstruments.UI.ScatterPlot scatterPlotM9;
        private NationalInstruments.UI.YAxis yAxisM9;
        private NationalInstruments.UI.ScatterPlot scatterPlotM10;
        private NationalInstruments.UI.YAxis yAxisM10;
        /// <summary>
        /// Context menu with items for a start point, an end point, clearing the selection, a sync
        /// data point, another selection item and clearing sync points.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMergedData;
        private System.Windows.Forms.ToolStripMenuItem selectStartPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectEndPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem selectSyncDataPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSyncPointsToolStripMenuItem;
        /// <summary>
        /// Public, like the merged-data graph. Its annotations run from xyPointAnnotation1 to
        /// xyPointAnnotation26.
        /// </summary>
        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphSelectedData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation2;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation3;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation4;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation5;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation6;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation7;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation8;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation9;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation10;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation11;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation12;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation13;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation14;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation15;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation16;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation17;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation18;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation19;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation20;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation21;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation22;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation23;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation24;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation25;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation26;
        /// <summary>
        /// The only cursor field on the selected-data graph.
        /// </summary>
        private NationalInstruments.UI.XYCursor xyCursor1;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.YAxis yAxis2;
        private NationalInstruments.UI.ScatterPlot scatterPlot2;
        private NationalInstruments.UI.ScatterPlot scatterPlot3;
        private NationalInstruments.UI.YAxis yAxis3;
        private NationalInstruments.UI.ScatterPlot scatterPlot4;
        private NationalInstruments.UI.YAxis yAxis4;
        private NationalInstruments.UI.ScatterPlot scatterPlot5;
        private NationalInstruments.UI.YAxis yAxis5;
        private NationalInstruments.UI.ScatterPlot scatterPlot6;
        private NationalInstruments.UI.ScatterPlot scatterPlot7;
        private NationalInstruments.UI.YAxis yAxis6;
        private NationalInstruments.UI.ScatterPlot scatterPlot8;
        private NationalInstruments.UI.YAxis yAxis7;
        private NationalInstruments.UI.ScatterPlot scatterPlot9;
        private NationalInstruments.UI.YAxis yAxis8;
        private NationalInstruments.UI.ScatterPlot scatterPlot10;
        private NationalInstruments.UI.YAxis yAxis9;
        private NationalInstruments.UI.ScatterPlot scatterPlot11;
        private NationalInstruments.UI.YAxis yAxis10;
        private NationalInstruments.UI.ScatterPlot scatterPlot12;
        private NationalInstruments.UI.YAxis yAxis11;
        private NationalInstruments.UI.YAxis yAxis12;
        /// <summary>
        /// Holds buttons to load, save and save the selection, plus the bit-run combo box.
        /// </summary>
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button buttonLoadSelection;
        private System.Windows.Forms.Button buttonSaveSelection;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.ComboBox comboBoxBitRun;
        /// <summary>
        /// Paired with saveFileDialogSelection below for reading and writing selections.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialogSelection;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSelection;
        #endregion

        #region ################################################## INITIALIZE ##################################################
        /// <summary>
        /// By the time this body runs, every field initializer above has already run: the lists,
        /// ProjectFolder, startTime and formEditRuns all exist.
        /// </summary>
        public UserControlLoadToolData()
        {
            // Must be the first call. Until it returns, every control field is null.
            InitializeComponent();
        }
        #endregion

    }

}
