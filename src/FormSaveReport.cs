/*
 * A Windows Forms dialog that gathers settings for exporting a plot as a report: which data tags
 * to include, a depth or time range, how NULL samples are written, the Y axis type, whether TVD is
 * included, the sampling steps and the output file path. The constructor fills the controls from
 * the plot's tracks and an existing DataFilter. The OK handler validates the inputs and copies
 * them into the public fields. The OK button carries DialogResult.OK, so the form closes after a
 * click unless the handler resets DialogResult to None, which it does on every validation failure
 * or cancelled save dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace TORMENEX
{
    public class FormSaveReport : Form
    {
        private PlotInfo pinfo = new PlotInfo("Report");
        public string FileName = "";
        /// <summary>
        /// Set by buttonNext0_Click: 0 for CSV only, 1 for LAS only, 2 for both. Both check boxes
        /// are hidden and only LAS starts checked, so with the default layout the value is 1.
        /// </summary>
        public int FileType;
        /// <summary>
        /// Parsed from the Depth Step box and accepted only when zero or greater; it starts at
        /// "0.000", so 0 passes.
        /// </summary>
        public double depthstep;
        /// <summary>
        /// Parsed from the Time Step box with the same rule as depthstep: a negative value or a
        /// parse failure keeps the dialog open.
        /// </summary>
        public double timestep;
        /// <summary>
        /// Copied from the Y axis combo index: 0 Measured Depth, 1 TVD, 2 Time.
        /// </summary>
        public int YAxisType;
        public bool includeTVD = true;
        private IContainer components;
        private TabControl tabControlCreateReportFile;
        private TabPage tabPageFileType;
        private TabPage tabPageDataFile;
        private Panel panel9;
        private Button buttonBack2;
        private Button buttonOK;
        private SaveFileDialog saveFileDialogReport;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panelSelectFile;
        private Panel panelDataFile;
        private LinkLabel linkLabelReportFolder;
        private Label label2;
        private Label label1;
        private Label labelReportFile1;
        private Label labelReportFileName;
        private Panel panel8;
        private Button buttonCancel;
        private GroupBox groupBox4;
        private ComboBox comboBoxYAxisType;
        private CheckBox checkBoxLAS;
        private Label label3;
        private CheckBox checkBoxCSV;
        private Button buttonNext0;
        private GroupBox groupBoxDepth;
        private TextBox textBoxEndDepth;
        private TextBox textBoxDepthStep;
        private TextBox textBoxStartDepth;
        private CheckBox checkBoxStartDepth;
        private Label labelDepthStep;
        private CheckBox checkBoxEndDepth;
        private GroupBox groupBoxTime;
        private DateTimePicker dateTimePickerEndTime;
        private DateTimePicker dateTimePickerStartTime;
        private CheckBox checkBoxStartTime;
        private CheckBox checkBoxEndTime;
        private GroupBox groupBox3;
        private Button buttonShowAllTags;
        private CheckedListBox checkedListBoxDataTag;
        private CheckBox checkBoxIncludeTVD;
        private Label label5;
        private TextBox textBoxTimeStep;
        private Label label4;
        private GroupBox groupBox5;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private RadioButton radioButton0;
        /// <summary>
        /// The same list instance is cleared and refilled on each OK click, holding one CurveTag
        /// per checked tag name in list order.
        /// </summary>
        public List<CurveTag> curvetaglist = new List<CurveTag>();
        /// <summary>
        /// Replaced with a new DataFilter at the start of every OK click, so a click that later
        /// fails validation still leaves the new, partly filled filter here.
        /// </summary>
        public DataFilter datafilter = new DataFilter();

        /// <summary>
        /// Lists each distinct DataTag across all tracks in track order, then mirrors the filter
        /// settings and the plot's Y axis type into the controls.
        /// </summary>
        public FormSaveReport(PlotInfo plotinfo, ProjectInfo projectInfo, DataFilter df)
        {
            InitializeComponent();

            checkedListBoxDataTag.Items.Clear();
            List<string> ls = new List<string>();
            for (int i = 0; i < plotinfo.TrackInfoList.Count; i++)
            {
                TrackInfo track = plotinfo.TrackInfoList[i];
                for (int j = 0; j < track.CurveTagList.Count; j++)
                {
                    // A tag is added only the first time it is seen, so its initial check state
                    // comes from the Visible flag of the first track that holds it.
                    if (!ls.Contains(track.CurveTagList[j].DataTag))
                    {
                        ls.Add(track.CurveTagList[j].DataTag);
                        checkedListBoxDataTag.Items.Add(track.CurveTagList[j].DataTag, track.Visible);
                    }
                }
            }
            checkBoxStartDepth.Checked = df.CheckStartDepth;
            checkBoxEndDepth.Checked = df.CheckEndDepth;
            checkBoxStartTime.Checked = df.CheckStartTime;
            checkBoxEndTime.Checked = df.CheckEndTime;
            // 0 and 1 select their matching options; any other value selects the -999.25 option,
            // matching the fallback of 2 used when reading the radios back.
            if (df.optionForNULL == 0)
            {
                radioButton0.Checked = true;
            }
            else if (df.optionForNULL == 1)
            {
                radioButton1.Checked = true;
            }
            else
            {
                radioButton2.Checked = true;
            }
            dateTimePickerStartTime.Value = df.StartTime;
            dateTimePickerEndTime.Value = df.EndTime;
            textBoxStartDepth.Text = df.StartDepth.ToString("F3");
            textBoxEndDepth.Text = df.EndDepth.ToString("F3");
            // The depth step is always reset to zero here rather than taken from df.
            textBoxDepthStep.Text = "0.000";
            // The combo starts with no selection, so this fires
            // comboBoxYAxisType_SelectedIndexChanged. That handler clears the start/end check
            // boxes of whichever range group it disables, overriding the values set just above.
            // For example, YAxisType 2 unchecks both depth boxes even if df had them on.
            comboBoxYAxisType.SelectedIndex = plotinfo.YAxisType;

            // TVD is pre-checked only when the project type is exactly "MWD".
            if (projectInfo.ProjectType == "MWD")
            {
                checkBoxIncludeTVD.Checked = true;
            }
            else
            {
                checkBoxIncludeTVD.Checked = false;
            }
        }

        /// <summary>
        /// Validates in order: tags, time step, depth step, report type, then the save dialog. The
        /// first failure shows a message and returns with DialogResult None, so the form stays
        /// open.
        /// </summary>
        private void buttonNext0_Click(object sender, EventArgs e)
        {
            datafilter = new DataFilter();
            // If either depth text fails to parse, both depths become -1, while the check flags,
            // NULL option and times assigned before the failure are kept.
            try
            {
                datafilter.CheckStartDepth = checkBoxStartDepth.Checked;
                datafilter.CheckEndDepth = checkBoxEndDepth.Checked;
                datafilter.CheckStartTime = checkBoxStartTime.Checked;
                datafilter.CheckEndTime = checkBoxEndTime.Checked;
                if (radioButton0.Checked)
                {
                    datafilter.optionForNULL = 0;
                }
                else if (radioButton1.Checked)
                {
                    datafilter.optionForNULL = 1;
                }
                else
                {
                    datafilter.optionForNULL = 2;
                }
                datafilter.StartTime = dateTimePickerStartTime.Value;
                datafilter.EndTime = dateTimePickerEndTime.Value;
                datafilter.StartDepth = double.Parse(textBoxStartDepth.Text);
                datafilter.EndDepth = double.Parse(textBoxEndDepth.Text);
            }
            catch (Exception)
            {
                datafilter.StartDepth = -1;
                datafilter.EndDepth = -1;
            }
            CheckedListBox.CheckedItemCollection ccc = checkedListBoxDataTag.CheckedItems;
            curvetaglist.Clear();
            foreach (var i in ccc)
            {
                CurveTag ct = new CurveTag(i.ToString());
                curvetaglist.Add(ct);
            }
            // An empty tag selection is rejected before any step value is read.
            if (curvetaglist.Count == 0)
            {
                MessageBox.Show("Please select some data tags for report.");
                this.DialogResult = DialogResult.None;
                return;
            }
            includeTVD = checkBoxIncludeTVD.Checked;
            try
            {
                timestep = double.Parse(textBoxTimeStep.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a valid Time Step value");
                this.DialogResult = DialogResult.None;
                return;
            }
            // Zero passes and only negative values are rejected.
            if (timestep < 0)
            {
                MessageBox.Show("Please input a valid Time Step value");
                this.DialogResult = DialogResult.None;
                return;
            }
            try
            {
                depthstep = double.Parse(textBoxDepthStep.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a valid Depth Step value");
                this.DialogResult = DialogResult.None;
                return;
            }
            if (depthstep < 0)
            {
                MessageBox.Show("Please input a valid Depth Step value");
                this.DialogResult = DialogResult.None;
                return;
            }
            // Checking both formats gives a two-entry filter so the user picks the extension in
            // the save dialog.
            if (checkBoxCSV.Checked && checkBoxLAS.Checked)
            {
                FileType = 2;
                saveFileDialogReport.Filter = "Report files in CSV format(*.csv)|*.csv|LAS report files(*.las)|*.las";
            }
            else if (checkBoxCSV.Checked)
            {
                FileType = 0;
                saveFileDialogReport.Filter = "Report files in CSV format(*.csv)|*.csv";
            }
            else if (checkBoxLAS.Checked)
            {
                FileType = 1;
                saveFileDialogReport.Filter = "LAS Report files(*.las)|*.las";
            }
            else
            {
                MessageBox.Show("Please select a report type");
                this.DialogResult = DialogResult.None;
                return;
            }
            YAxisType = comboBoxYAxisType.SelectedIndex;
            // Seeds the save dialog with the previous path so a retry starts from the last chosen
            // name.
            saveFileDialogReport.FileName = this.FileName;
            // Only an OK from the save dialog lets the form close with OK and updates FileName;
            // cancelling it keeps this form open.
            if (saveFileDialogReport.ShowDialog() == DialogResult.OK)
            {
                this.FileName = saveFileDialogReport.FileName;
                return;
            }
            else
            {
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        private void buttonBack2_Click(object sender, EventArgs e)
        {
            // Index 0 is tabPageFileType, the first page added to the tab control.
            tabControlCreateReportFile.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hands the drive root path to the shell, which opens it in the file browser rather than
        /// showing any chosen report folder.
        /// </summary>
        private void linkLabelReportFolder_Click(object sender, EventArgs e)
        {
            Process.Start("C:\\");
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void tabPageFileType_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxLAS_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Swaps the plot-derived list for a fixed tag list while keeping checks by name. A checked
        /// tag that appears in the fixed list stays checked, and a tag that is not in it is dropped
        /// entirely.
        /// </summary>
        private void buttonShowAllTags_Click(object sender, EventArgs e)
        {
            // The checked names are copied into a plain list first because clearing Items empties
            // the CheckedItems collection.
            CheckedListBox.CheckedItemCollection cc = checkedListBoxDataTag.CheckedItems;
            List<string> tl = new List<string>();
            foreach (var i in cc)
            {
                string s = i.ToString();
                tl.Add(s);
            }
            checkedListBoxDataTag.Items.Clear();
            checkedListBoxDataTag.Items.Add("AZ");
            checkedListBoxDataTag.Items.Add("BT");
            checkedListBoxDataTag.Items.Add("BX");
            checkedListBoxDataTag.Items.Add("BY");
            checkedListBoxDataTag.Items.Add("BZ");
            checkedListBoxDataTag.Items.Add("DIP");
            checkedListBoxDataTag.Items.Add("GFT");
            checkedListBoxDataTag.Items.Add("GTF");
            checkedListBoxDataTag.Items.Add("GT");
            checkedListBoxDataTag.Items.Add("GX");
            checkedListBoxDataTag.Items.Add("GY");
            checkedListBoxDataTag.Items.Add("GZ");
            checkedListBoxDataTag.Items.Add("INC");
            checkedListBoxDataTag.Items.Add("MFT");
            checkedListBoxDataTag.Items.Add("MTF");
            checkedListBoxDataTag.Items.Add("TEMP");
            checkedListBoxDataTag.Items.Add("DEPTH");
            checkedListBoxDataTag.Items.Add("GAMMA");
            checkedListBoxDataTag.Items.Add("ROP");
            checkedListBoxDataTag.Items.Add("ROPA");
            checkedListBoxDataTag.Items.Add("TEMP1");
            checkedListBoxDataTag.Items.Add("TEMP2");
            checkedListBoxDataTag.Items.Add("PRES1");
            checkedListBoxDataTag.Items.Add("PRES2");
            checkedListBoxDataTag.Items.Add("VIBX");
            checkedListBoxDataTag.Items.Add("VIBY");
            checkedListBoxDataTag.Items.Add("VIBZ");
            checkedListBoxDataTag.Items.Add("ATBHX");
            checkedListBoxDataTag.Items.Add("ATBSHX");
            checkedListBoxDataTag.Items.Add("PDBHX");
            checkedListBoxDataTag.Items.Add("PDBSHX");
            checkedListBoxDataTag.Items.Add("ATBLX");
            checkedListBoxDataTag.Items.Add("ATBSLX");
            checkedListBoxDataTag.Items.Add("PDBLX");
            checkedListBoxDataTag.Items.Add("PDBSLX");
            checkedListBoxDataTag.Items.Add("RACECHX");
            checkedListBoxDataTag.Items.Add("RACECSHX");
            checkedListBoxDataTag.Items.Add("RPCECHX");
            checkedListBoxDataTag.Items.Add("RPCECSHX");
            checkedListBoxDataTag.Items.Add("RACECLX");
            checkedListBoxDataTag.Items.Add("RACECSLX");
            checkedListBoxDataTag.Items.Add("RPCECLX");
            checkedListBoxDataTag.Items.Add("RPCECSLX");
            for (int i = 0; i < checkedListBoxDataTag.Items.Count; i++)
            {
                if (tl.Contains(checkedListBoxDataTag.Items[i].ToString()))
                {
                    checkedListBoxDataTag.SetItemChecked(i, true);
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only one kind of range filter can be active. The Time index (2) enables the time group
        /// and unchecks the depth bounds; any other index does the reverse, so stale bounds of the
        /// disabled kind are never passed on.
        /// </summary>
        private void comboBoxYAxisType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxYAxisType.SelectedIndex == 2)
            {
                groupBoxDepth.Enabled = false;
                checkBoxStartDepth.Checked = false;
                checkBoxEndDepth.Checked = false;
                groupBoxTime.Enabled = true;
            }
            else
            {
                groupBoxDepth.Enabled = true;
                groupBoxTime.Enabled = false;
                checkBoxStartTime.Checked = false;
                checkBoxEndTime.Checked = false;
            }
        }

        /// <summary>
        /// Disposes designer-managed components only when called from Dispose(), not from the
        /// finalizer, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-page layout. The tab strip uses flat buttons with a fixed item height of
        /// 1, which hides the tabs, so pages change only through code such as buttonBack2_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSaveReport));
            this.tabControlCreateReportFile = new System.Windows.Forms.TabControl();
            this.tabPageFileType = new System.Windows.Forms.TabPage();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonNext0 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxIncludeTVD = new System.Windows.Forms.CheckBox();
            this.comboBoxYAxisType = new System.Windows.Forms.ComboBox();
            this.checkBoxLAS = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxCSV = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonShowAllTags = new System.Windows.Forms.Button();
            this.checkedListBoxDataTag = new System.Windows.Forms.CheckedListBox();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxTimeStep = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.checkBoxStartTime = new System.Windows.Forms.CheckBox();
            this.checkBoxEndTime = new System.Windows.Forms.CheckBox();
            this.groupBoxDepth = new System.Windows.Forms.GroupBox();
            this.textBoxEndDepth = new System.Windows.Forms.TextBox();
            this.textBoxDepthStep = new System.Windows.Forms.TextBox();
            this.textBoxStartDepth = new System.Windows.Forms.TextBox();
            this.checkBoxStartDepth = new System.Windows.Forms.CheckBox();
            this.labelDepthStep = new System.Windows.Forms.Label();
            this.checkBoxEndDepth = new System.Windows.Forms.CheckBox();
            this.tabPageDataFile = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelSelectFile = new System.Windows.Forms.Panel();
            this.panelDataFile = new System.Windows.Forms.Panel();
            this.linkLabelReportFolder = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelReportFile1 = new System.Windows.Forms.Label();
            this.labelReportFileName = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.buttonBack2 = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.saveFileDialogReport = new System.Windows.Forms.SaveFileDialog();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButton0 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.tabControlCreateReportFile.SuspendLayout();
            this.tabPageFileType.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            this.groupBoxDepth.SuspendLayout();
            this.tabPageDataFile.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelSelectFile.SuspendLayout();
            this.panelDataFile.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlCreateReportFile
            // 
            this.tabControlCreateReportFile.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlCreateReportFile.Controls.Add(this.tabPageFileType);
            this.tabControlCreateReportFile.Controls.Add(this.tabPageDataFile);
            this.tabControlCreateReportFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCreateReportFile.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControlCreateReportFile.Location = new System.Drawing.Point(0, 0);
            this.tabControlCreateReportFile.Name = "tabControlCreateReportFile";
            this.tabControlCreateReportFile.SelectedIndex = 0;
            this.tabControlCreateReportFile.Size = new System.Drawing.Size(570, 564);
            this.tabControlCreateReportFile.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlCreateReportFile.TabIndex = 8;
            // 
            // tabPageFileType
            // 
            this.tabPageFileType.Controls.Add(this.groupBox5);
            this.tabPageFileType.Controls.Add(this.buttonCancel);
            this.tabPageFileType.Controls.Add(this.buttonNext0);
            this.tabPageFileType.Controls.Add(this.groupBox4);
            this.tabPageFileType.Controls.Add(this.groupBox3);
            this.tabPageFileType.Controls.Add(this.groupBoxTime);
            this.tabPageFileType.Controls.Add(this.groupBoxDepth);
            this.tabPageFileType.Location = new System.Drawing.Point(4, 5);
            this.tabPageFileType.Name = "tabPageFileType";
            this.tabPageFileType.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFileType.Size = new System.Drawing.Size(562, 555);
            this.tabPageFileType.TabIndex = 0;
            this.tabPageFileType.Text = "tabPage1";
            this.tabPageFileType.UseVisualStyleBackColor = true;
            this.tabPageFileType.Click += new System.EventHandler(this.tabPageFileType_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(469, 523);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 29;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonNext0
            // 
            this.buttonNext0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNext0.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonNext0.Location = new System.Drawing.Point(378, 523);
            this.buttonNext0.Name = "buttonNext0";
            this.buttonNext0.Size = new System.Drawing.Size(75, 23);
            this.buttonNext0.TabIndex = 28;
            this.buttonNext0.Text = "OK";
            this.buttonNext0.UseVisualStyleBackColor = true;
            this.buttonNext0.Click += new System.EventHandler(this.buttonNext0_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxIncludeTVD);
            this.groupBox4.Controls.Add(this.comboBoxYAxisType);
            this.groupBox4.Controls.Add(this.checkBoxLAS);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.checkBoxCSV);
            this.groupBox4.Location = new System.Drawing.Point(288, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(256, 70);
            this.groupBox4.TabIndex = 38;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Report";
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // checkBoxIncludeTVD
            // 
            this.checkBoxIncludeTVD.AutoSize = true;
            this.checkBoxIncludeTVD.Checked = true;
            this.checkBoxIncludeTVD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIncludeTVD.Location = new System.Drawing.Point(20, 45);
            this.checkBoxIncludeTVD.Name = "checkBoxIncludeTVD";
            this.checkBoxIncludeTVD.Size = new System.Drawing.Size(86, 17);
            this.checkBoxIncludeTVD.TabIndex = 39;
            this.checkBoxIncludeTVD.Text = "Include TVD";
            this.checkBoxIncludeTVD.UseVisualStyleBackColor = true;
            // 
            // comboBoxYAxisType
            // 
            this.comboBoxYAxisType.FormattingEnabled = true;
            this.comboBoxYAxisType.Items.AddRange(new object[] {
            "Measured Depth",
            "TVD",
            "Time"});
            this.comboBoxYAxisType.Location = new System.Drawing.Point(92, 18);
            this.comboBoxYAxisType.Name = "comboBoxYAxisType";
            this.comboBoxYAxisType.Size = new System.Drawing.Size(118, 21);
            this.comboBoxYAxisType.TabIndex = 38;
            this.comboBoxYAxisType.SelectedIndexChanged += new System.EventHandler(this.comboBoxYAxisType_SelectedIndexChanged);
            // 
            // checkBoxLAS
            // 
            this.checkBoxLAS.AutoSize = true;
            this.checkBoxLAS.Checked = true;
            this.checkBoxLAS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLAS.Location = new System.Drawing.Point(20, 68);
            this.checkBoxLAS.Name = "checkBoxLAS";
            this.checkBoxLAS.Size = new System.Drawing.Size(81, 17);
            this.checkBoxLAS.TabIndex = 33;
            this.checkBoxLAS.Text = "LAS Report";
            this.checkBoxLAS.UseVisualStyleBackColor = true;
            this.checkBoxLAS.Visible = false;
            this.checkBoxLAS.CheckedChanged += new System.EventHandler(this.checkBoxLAS_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(17, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Type:";
            // 
            // checkBoxCSV
            // 
            this.checkBoxCSV.AutoSize = true;
            this.checkBoxCSV.Location = new System.Drawing.Point(107, 68);
            this.checkBoxCSV.Name = "checkBoxCSV";
            this.checkBoxCSV.Size = new System.Drawing.Size(144, 17);
            this.checkBoxCSV.TabIndex = 37;
            this.checkBoxCSV.Text = "Text Files (in CSV format)";
            this.checkBoxCSV.UseVisualStyleBackColor = true;
            this.checkBoxCSV.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonShowAllTags);
            this.groupBox3.Controls.Add(this.checkedListBoxDataTag);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(249, 549);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data Tags";
            // 
            // buttonShowAllTags
            // 
            this.buttonShowAllTags.Location = new System.Drawing.Point(62, 520);
            this.buttonShowAllTags.Name = "buttonShowAllTags";
            this.buttonShowAllTags.Size = new System.Drawing.Size(118, 23);
            this.buttonShowAllTags.TabIndex = 24;
            this.buttonShowAllTags.Text = "Show All Data Tags";
            this.buttonShowAllTags.UseVisualStyleBackColor = true;
            this.buttonShowAllTags.Visible = false;
            this.buttonShowAllTags.Click += new System.EventHandler(this.buttonShowAllTags_Click);
            // 
            // checkedListBoxDataTag
            // 
            this.checkedListBoxDataTag.CheckOnClick = true;
            this.checkedListBoxDataTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkedListBoxDataTag.FormattingEnabled = true;
            this.checkedListBoxDataTag.Location = new System.Drawing.Point(3, 16);
            this.checkedListBoxDataTag.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.checkedListBoxDataTag.Name = "checkedListBoxDataTag";
            this.checkedListBoxDataTag.Size = new System.Drawing.Size(243, 499);
            this.checkedListBoxDataTag.TabIndex = 23;
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.label5);
            this.groupBoxTime.Controls.Add(this.textBoxTimeStep);
            this.groupBoxTime.Controls.Add(this.label4);
            this.groupBoxTime.Controls.Add(this.dateTimePickerEndTime);
            this.groupBoxTime.Controls.Add(this.dateTimePickerStartTime);
            this.groupBoxTime.Controls.Add(this.checkBoxStartTime);
            this.groupBoxTime.Controls.Add(this.checkBoxEndTime);
            this.groupBoxTime.Location = new System.Drawing.Point(288, 295);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(256, 94);
            this.groupBoxTime.TabIndex = 6;
            this.groupBoxTime.TabStop = false;
            this.groupBoxTime.Text = "Time Option";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(178, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 39;
            this.label5.Text = "(s)";
            // 
            // textBoxTimeStep
            // 
            this.textBoxTimeStep.Location = new System.Drawing.Point(90, 68);
            this.textBoxTimeStep.Name = "textBoxTimeStep";
            this.textBoxTimeStep.Size = new System.Drawing.Size(84, 20);
            this.textBoxTimeStep.TabIndex = 38;
            this.textBoxTimeStep.Text = "0.000";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "Time Step:";
            // 
            // dateTimePickerEndTime
            // 
            this.dateTimePickerEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndTime.Location = new System.Drawing.Point(90, 40);
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            this.dateTimePickerEndTime.Size = new System.Drawing.Size(156, 20);
            this.dateTimePickerEndTime.TabIndex = 3;
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(90, 14);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(157, 20);
            this.dateTimePickerStartTime.TabIndex = 2;
            // 
            // checkBoxStartTime
            // 
            this.checkBoxStartTime.AutoSize = true;
            this.checkBoxStartTime.Location = new System.Drawing.Point(7, 19);
            this.checkBoxStartTime.Name = "checkBoxStartTime";
            this.checkBoxStartTime.Size = new System.Drawing.Size(77, 17);
            this.checkBoxStartTime.TabIndex = 0;
            this.checkBoxStartTime.Text = "Start Time:";
            this.checkBoxStartTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxEndTime
            // 
            this.checkBoxEndTime.AutoSize = true;
            this.checkBoxEndTime.Location = new System.Drawing.Point(7, 45);
            this.checkBoxEndTime.Name = "checkBoxEndTime";
            this.checkBoxEndTime.Size = new System.Drawing.Size(74, 17);
            this.checkBoxEndTime.TabIndex = 1;
            this.checkBoxEndTime.Text = "End Time:";
            this.checkBoxEndTime.UseVisualStyleBackColor = true;
            // 
            // groupBoxDepth
            // 
            this.groupBoxDepth.Controls.Add(this.textBoxEndDepth);
            this.groupBoxDepth.Controls.Add(this.textBoxDepthStep);
            this.groupBoxDepth.Controls.Add(this.textBoxStartDepth);
            this.groupBoxDepth.Controls.Add(this.checkBoxStartDepth);
            this.groupBoxDepth.Controls.Add(this.labelDepthStep);
            this.groupBoxDepth.Controls.Add(this.checkBoxEndDepth);
            this.groupBoxDepth.Location = new System.Drawing.Point(288, 183);
            this.groupBoxDepth.Name = "groupBoxDepth";
            this.groupBoxDepth.Size = new System.Drawing.Size(256, 106);
            this.groupBoxDepth.TabIndex = 7;
            this.groupBoxDepth.TabStop = false;
            this.groupBoxDepth.Text = "MD/TVD Option";
            // 
            // textBoxEndDepth
            // 
            this.textBoxEndDepth.Location = new System.Drawing.Point(90, 42);
            this.textBoxEndDepth.Name = "textBoxEndDepth";
            this.textBoxEndDepth.Size = new System.Drawing.Size(118, 20);
            this.textBoxEndDepth.TabIndex = 5;
            // 
            // textBoxDepthStep
            // 
            this.textBoxDepthStep.Location = new System.Drawing.Point(90, 68);
            this.textBoxDepthStep.Name = "textBoxDepthStep";
            this.textBoxDepthStep.Size = new System.Drawing.Size(84, 20);
            this.textBoxDepthStep.TabIndex = 36;
            this.textBoxDepthStep.Text = "0.000";
            this.textBoxDepthStep.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // textBoxStartDepth
            // 
            this.textBoxStartDepth.Location = new System.Drawing.Point(90, 16);
            this.textBoxStartDepth.Name = "textBoxStartDepth";
            this.textBoxStartDepth.Size = new System.Drawing.Size(118, 20);
            this.textBoxStartDepth.TabIndex = 4;
            // 
            // checkBoxStartDepth
            // 
            this.checkBoxStartDepth.AutoSize = true;
            this.checkBoxStartDepth.Location = new System.Drawing.Point(7, 19);
            this.checkBoxStartDepth.Name = "checkBoxStartDepth";
            this.checkBoxStartDepth.Size = new System.Drawing.Size(83, 17);
            this.checkBoxStartDepth.TabIndex = 2;
            this.checkBoxStartDepth.Text = "Start Depth:";
            this.checkBoxStartDepth.UseVisualStyleBackColor = true;
            // 
            // labelDepthStep
            // 
            this.labelDepthStep.AutoSize = true;
            this.labelDepthStep.Location = new System.Drawing.Point(23, 71);
            this.labelDepthStep.Name = "labelDepthStep";
            this.labelDepthStep.Size = new System.Drawing.Size(64, 13);
            this.labelDepthStep.TabIndex = 34;
            this.labelDepthStep.Text = "Depth Step:";
            this.labelDepthStep.Click += new System.EventHandler(this.label4_Click);
            // 
            // checkBoxEndDepth
            // 
            this.checkBoxEndDepth.AutoSize = true;
            this.checkBoxEndDepth.Location = new System.Drawing.Point(7, 45);
            this.checkBoxEndDepth.Name = "checkBoxEndDepth";
            this.checkBoxEndDepth.Size = new System.Drawing.Size(80, 17);
            this.checkBoxEndDepth.TabIndex = 3;
            this.checkBoxEndDepth.Text = "End Depth:";
            this.checkBoxEndDepth.UseVisualStyleBackColor = true;
            // 
            // tabPageDataFile
            // 
            this.tabPageDataFile.Controls.Add(this.tableLayoutPanel2);
            this.tabPageDataFile.Controls.Add(this.panel9);
            this.tabPageDataFile.Location = new System.Drawing.Point(4, 5);
            this.tabPageDataFile.Name = "tabPageDataFile";
            this.tabPageDataFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDataFile.Size = new System.Drawing.Size(562, 555);
            this.tabPageDataFile.TabIndex = 2;
            this.tabPageDataFile.Text = "tabPage1";
            this.tabPageDataFile.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panelSelectFile, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(556, 509);
            this.tableLayoutPanel2.TabIndex = 30;
            // 
            // panelSelectFile
            // 
            this.panelSelectFile.Controls.Add(this.panelDataFile);
            this.panelSelectFile.Controls.Add(this.panel8);
            this.panelSelectFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectFile.Location = new System.Drawing.Point(81, 3);
            this.panelSelectFile.Name = "panelSelectFile";
            this.panelSelectFile.Size = new System.Drawing.Size(394, 503);
            this.panelSelectFile.TabIndex = 0;
            // 
            // panelDataFile
            // 
            this.panelDataFile.Controls.Add(this.linkLabelReportFolder);
            this.panelDataFile.Controls.Add(this.label2);
            this.panelDataFile.Controls.Add(this.label1);
            this.panelDataFile.Controls.Add(this.labelReportFile1);
            this.panelDataFile.Controls.Add(this.labelReportFileName);
            this.panelDataFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataFile.Location = new System.Drawing.Point(0, 53);
            this.panelDataFile.Name = "panelDataFile";
            this.panelDataFile.Size = new System.Drawing.Size(394, 450);
            this.panelDataFile.TabIndex = 4;
            // 
            // linkLabelReportFolder
            // 
            this.linkLabelReportFolder.AutoSize = true;
            this.linkLabelReportFolder.Location = new System.Drawing.Point(38, 261);
            this.linkLabelReportFolder.Name = "linkLabelReportFolder";
            this.linkLabelReportFolder.Size = new System.Drawing.Size(55, 13);
            this.linkLabelReportFolder.TabIndex = 7;
            this.linkLabelReportFolder.TabStop = true;
            this.linkLabelReportFolder.Text = "linkLabel1";
            this.linkLabelReportFolder.Click += new System.EventHandler(this.linkLabelReportFolder_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 237);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Under the folder: ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 237);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 5;
            // 
            // labelReportFile1
            // 
            this.labelReportFile1.AutoSize = true;
            this.labelReportFile1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReportFile1.Location = new System.Drawing.Point(16, 16);
            this.labelReportFile1.Name = "labelReportFile1";
            this.labelReportFile1.Size = new System.Drawing.Size(266, 13);
            this.labelReportFile1.TabIndex = 2;
            this.labelReportFile1.Text = "The following report file(s) has been created: ";
            // 
            // labelReportFileName
            // 
            this.labelReportFileName.AutoSize = true;
            this.labelReportFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReportFileName.Location = new System.Drawing.Point(38, 43);
            this.labelReportFileName.Name = "labelReportFileName";
            this.labelReportFileName.Size = new System.Drawing.Size(126, 13);
            this.labelReportFileName.TabIndex = 3;
            this.labelReportFileName.Text = "Report File Name\\r\\naaa";
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(394, 53);
            this.panel8.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.buttonBack2);
            this.panel9.Controls.Add(this.buttonOK);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(3, 512);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(556, 40);
            this.panel9.TabIndex = 29;
            // 
            // buttonBack2
            // 
            this.buttonBack2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBack2.Location = new System.Drawing.Point(392, 12);
            this.buttonBack2.Name = "buttonBack2";
            this.buttonBack2.Size = new System.Drawing.Size(75, 23);
            this.buttonBack2.TabIndex = 27;
            this.buttonBack2.Text = "Back";
            this.buttonBack2.UseVisualStyleBackColor = true;
            this.buttonBack2.Click += new System.EventHandler(this.buttonBack2_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(473, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 26;
            this.buttonOK.Text = "Done";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButton2);
            this.groupBox5.Controls.Add(this.radioButton1);
            this.groupBox5.Controls.Add(this.radioButton0);
            this.groupBox5.Location = new System.Drawing.Point(288, 83);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(256, 94);
            this.groupBox5.TabIndex = 41;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "NULL Value Option";
            // 
            // radioButton0
            // 
            this.radioButton0.AutoSize = true;
            this.radioButton0.Location = new System.Drawing.Point(31, 20);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new System.Drawing.Size(164, 17);
            this.radioButton0.TabIndex = 0;
            this.radioButton0.Text = "Use Previous Value for NULL";
            this.radioButton0.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(31, 43);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(114, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "Use 0.00 for NULL";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(31, 66);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(129, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Use -999.25 for NULL";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // FormSaveReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 564);
            this.Controls.Add(this.tabControlCreateReportFile);
            this.Name = "FormSaveReport";
            this.ShowIcon = false;
            this.Text = "Create Report Files";
            this.tabControlCreateReportFile.ResumeLayout(false);
            this.tabPageFileType.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.groupBoxDepth.ResumeLayout(false);
            this.groupBoxDepth.PerformLayout();
            this.tabPageDataFile.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panelSelectFile.ResumeLayout(false);
            this.panelDataFile.ResumeLayout(false);
            this.panelDataFile.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
