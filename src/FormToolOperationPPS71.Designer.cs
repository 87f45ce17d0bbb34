namespace TORMENEX
{
    partial class FormToolOperationVELLABEX71
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.OpenFileDialog openFileDialogMemoryData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConnection;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Label labelPlot;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonSync;
        private System.Windows.Forms.ComboBox comboBoxBitRun;
        private System.Windows.Forms.TabPage tabPageToolData;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControlData;
        private System.Windows.Forms.SaveFileDialog saveFileDialogData;
        private System.Windows.Forms.OpenFileDialog openFileDialogData;
        private System.Windows.Forms.OpenFileDialog openFileDialogDepthFile;
        private System.Windows.Forms.ComboBox comboBoxDrillingMode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAddToCalib;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddToCalib;
        private System.Windows.Forms.TabPage tabPageMergedData;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.DataGridView dataGridViewMergedData;
        private System.Windows.Forms.Button buttonShowAllData;
        private System.Windows.Forms.Button buttonHideAllData;
        private System.Windows.Forms.Button buttonHiddenData;
        private System.Windows.Forms.Button buttonVisibleData;
        private System.Windows.Forms.TextBox textBoxDataRecord2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxDataRecord1;
        private System.Windows.Forms.TabPage tabPageSelectedData;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMergedData;
        private System.Windows.Forms.ToolStripMenuItem selectStartPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectEndPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem selectSyncDataPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSyncPointsToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridViewJobData;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.TabPage tabPageDepthData;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button buttonOpenDepthFile;
        private System.Windows.Forms.TextBox textBoxROPA;
        private NationalInstruments.UI.ScatterPlot scatterPlot19;
        private NationalInstruments.UI.XAxis xAxisDepth;
        private NationalInstruments.UI.YAxis yAxis11;
        private NationalInstruments.UI.ScatterPlot scatterPlot18;
        private NationalInstruments.UI.YAxis yAxis10;
        private NationalInstruments.UI.ScatterPlot scatterPlot16;
        private NationalInstruments.UI.YAxis yAxis8;
        private NationalInstruments.UI.ScatterPlot scatterPlot17;
        private NationalInstruments.UI.YAxis yAxis9;
        private NationalInstruments.UI.XYCursor xyCursor3;
        private System.Windows.Forms.DataGridView dataGridViewDataDepth;
        private System.Windows.Forms.SplitContainer splitContainer3;
        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphMergedData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationStart;
        private NationalInstruments.UI.XAxis xAxis2;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationEnd;
        private NationalInstruments.UI.XYCursor xyCursorMain;
        private NationalInstruments.UI.ScatterPlot scatterPlot2;
        private NationalInstruments.UI.YAxis yAxis2;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.ScatterPlot scatterPlot3;
        private NationalInstruments.UI.YAxis yAxis5;
        private NationalInstruments.UI.ScatterPlot scatterPlot4;
        private NationalInstruments.UI.YAxis yAxis4;
        private NationalInstruments.UI.ScatterPlot scatterPlot5;
        private NationalInstruments.UI.ScatterPlot scatterPlot6;
        private NationalInstruments.UI.ScatterPlot scatterPlot7;
        private NationalInstruments.UI.YAxis yAxis3;
        private NationalInstruments.UI.YAxis yAxis6;
        private NationalInstruments.UI.YAxis yAxis7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelROP;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.Label labelGammaRay;
        private System.Windows.Forms.Label labelSpinner;
        private System.Windows.Forms.Label labelCCL;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.Label labelPressure;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTime;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationSyncData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotationSyncDepth;
        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphSelectedData;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis21;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation2;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation3;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation4;
        private NationalInstruments.UI.XYCursor xyCursor1;
        private NationalInstruments.UI.ScatterPlot scatterPlot26;
        private NationalInstruments.UI.YAxis yAxis26;
        private NationalInstruments.UI.ScatterPlot scatterPlot21;
        private NationalInstruments.UI.ScatterPlot scatterPlot22;
        private NationalInstruments.UI.YAxis yAxis22;
        private NationalInstruments.UI.ScatterPlot scatterPlot23;
        private NationalInstruments.UI.YAxis yAxis23;
        private NationalInstruments.UI.ScatterPlot scatterPlot24;
        private NationalInstruments.UI.YAxis yAxis24;
        private NationalInstruments.UI.ScatterPlot scatterPlot25;
        private NationalInstruments.UI.YAxis yAxis25;
        private NationalInstruments.UI.ScatterPlot scatterPlot27;
        private NationalInstruments.UI.YAxis yAxis27;
        private System.Windows.Forms.Button buttonLoadSelection;
        private System.Windows.Forms.Button buttonSaveSelection;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSelection;
        private System.Windows.Forms.OpenFileDialog openFileDialogSelection;
        private System.Windows.Forms.Button buttonValidDepth;
        private System.Windows.Forms.Button buttonInvalidDepth;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnValid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private NationalInstruments.UI.ScatterPlot scatterPlotRecordNumber;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDrillingMode;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button buttonOpenFile;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonMergeData;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonOpenFile2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonOpenDepthFile2;
        private System.Windows.Forms.TextBox textBoxROPA2;
        private System.Windows.Forms.Button buttonMergeData2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button buttonBackToMergedData;
        private System.Windows.Forms.TabPage tabPage1;
        public UserControlLoadToolData userControlLoadToolData;
    }
}
