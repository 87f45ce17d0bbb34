namespace TORMENEX
{
    partial class FormViewReport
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelControl = new System.Windows.Forms.Panel();
            this.comboBoxScaleType = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonOpenReport = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainerData = new System.Windows.Forms.SplitContainer();
            this.richTextBoxHeader = new System.Windows.Forms.RichTextBox();
            this.dataGridViewData = new System.Windows.Forms.DataGridView();
            this.tabPagePlot = new System.Windows.Forms.TabPage();
            this.splitContainerPlot = new System.Windows.Forms.SplitContainer();
            this.mwdPlotReport = new TORMENEX.MwdPlot();
            this.mwdPlotLog = new TORMENEX.MwdPlot();
            this.panel1 = new System.Windows.Forms.Panel();
            this.slideDepthTime = new System.Windows.Forms.TrackBar();
            this.panelPlotName = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.openFileDialogReport = new System.Windows.Forms.OpenFileDialog();
            this.panelControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerData)).BeginInit();
            this.splitContainerData.Panel1.SuspendLayout();
            this.splitContainerData.Panel2.SuspendLayout();
            this.splitContainerData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).BeginInit();
            this.tabPagePlot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPlot)).BeginInit();
            this.splitContainerPlot.Panel1.SuspendLayout();
            this.splitContainerPlot.Panel2.SuspendLayout();
            this.splitContainerPlot.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slideDepthTime)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.comboBoxScaleType);
            this.panelControl.Controls.Add(this.label19);
            this.panelControl.Controls.Add(this.labelFileName);
            this.panelControl.Controls.Add(this.buttonClose);
            this.panelControl.Controls.Add(this.buttonOpenReport);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(0, 659);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(900, 47);
            this.panelControl.TabIndex = 26;
            // 
            // comboBoxScaleType
            // 
            this.comboBoxScaleType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxScaleType.FormattingEnabled = true;
            this.comboBoxScaleType.Items.AddRange(new object[] {
            "Linear",
            "Logarithmic",
            "Linear + Logarithmic"});
            this.comboBoxScaleType.Location = new System.Drawing.Point(527, 12);
            this.comboBoxScaleType.Name = "comboBoxScaleType";
            this.comboBoxScaleType.Size = new System.Drawing.Size(135, 21);
            this.comboBoxScaleType.TabIndex = 10;
            this.comboBoxScaleType.Visible = false;
            this.comboBoxScaleType.SelectedIndexChanged += new System.EventHandler(this.comboBoxScaleType_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(492, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 13);
            this.label19.TabIndex = 9;
            this.label19.Text = "Grid:";
            this.label19.Visible = false;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(12, 15);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(110, 13);
            this.labelFileName.TabIndex = 7;
            this.labelFileName.Text = "No report file selected";
            this.labelFileName.Visible = false;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(797, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(95, 27);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonOpenReport
            // 
            this.buttonOpenReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenReport.Location = new System.Drawing.Point(668, 8);
            this.buttonOpenReport.Name = "buttonOpenReport";
            this.buttonOpenReport.Size = new System.Drawing.Size(123, 27);
            this.buttonOpenReport.TabIndex = 3;
            this.buttonOpenReport.Text = "Load LAS File";
            this.buttonOpenReport.UseVisualStyleBackColor = true;
            this.buttonOpenReport.Visible = false;
            this.buttonOpenReport.Click += new System.EventHandler(this.buttonOpenReport_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainerData);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(892, 633);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Data";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainerData
            // 
            this.splitContainerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerData.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerData.Location = new System.Drawing.Point(3, 3);
            this.splitContainerData.Name = "splitContainerData";
            this.splitContainerData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerData.Panel1
            // 
            this.splitContainerData.Panel1.Controls.Add(this.richTextBoxHeader);
            this.splitContainerData.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainerData.Panel2
            // 
            this.splitContainerData.Panel2.Controls.Add(this.dataGridViewData);
            this.splitContainerData.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainerData.Size = new System.Drawing.Size(886, 627);
            this.splitContainerData.SplitterDistance = 270;
            this.splitContainerData.TabIndex = 0;
            // 
            // richTextBoxHeader
            // 
            this.richTextBoxHeader.BackColor = System.Drawing.Color.White;
            this.richTextBoxHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxHeader.Font = new System.Drawing.Font("SimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxHeader.Name = "richTextBoxHeader";
            this.richTextBoxHeader.ReadOnly = true;
            this.richTextBoxHeader.Size = new System.Drawing.Size(886, 270);
            this.richTextBoxHeader.TabIndex = 0;
            this.richTextBoxHeader.Text = "";
            // 
            // dataGridViewData
            // 
            this.dataGridViewData.AllowUserToAddRows = false;
            this.dataGridViewData.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewData.EnableHeadersVisualStyles = false;
            this.dataGridViewData.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewData.Name = "dataGridViewData";
            this.dataGridViewData.RowHeadersVisible = false;
            this.dataGridViewData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewData.Size = new System.Drawing.Size(886, 353);
            this.dataGridViewData.TabIndex = 16;
            this.dataGridViewData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewData_CellContentClick);
            // 
            // tabPagePlot
            // 
            this.tabPagePlot.Controls.Add(this.splitContainerPlot);
            this.tabPagePlot.Controls.Add(this.panel1);
            this.tabPagePlot.Location = new System.Drawing.Point(4, 22);
            this.tabPagePlot.Name = "tabPagePlot";
            this.tabPagePlot.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePlot.Size = new System.Drawing.Size(892, 633);
            this.tabPagePlot.TabIndex = 0;
            this.tabPagePlot.Text = "Plot";
            this.tabPagePlot.UseVisualStyleBackColor = true;
            this.tabPagePlot.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // splitContainerPlot
            // 
            this.splitContainerPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPlot.Location = new System.Drawing.Point(3, 3);
            this.splitContainerPlot.Name = "splitContainerPlot";
            // 
            // splitContainerPlot.Panel1
            // 
            this.splitContainerPlot.Panel1.Controls.Add(this.mwdPlotReport);
            // 
            // splitContainerPlot.Panel2
            // 
            this.splitContainerPlot.Panel2.Controls.Add(this.mwdPlotLog);
            this.splitContainerPlot.Size = new System.Drawing.Size(872, 627);
            this.splitContainerPlot.SplitterDistance = 425;
            this.splitContainerPlot.TabIndex = 33;
            // 
            // mwdPlotReport
            // 
            this.mwdPlotReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mwdPlotReport.Location = new System.Drawing.Point(0, 0);
            this.mwdPlotReport.Name = "mwdPlotReport";
            this.mwdPlotReport.Size = new System.Drawing.Size(425, 627);
            this.mwdPlotReport.TabIndex = 32;
            this.mwdPlotReport.Load += new System.EventHandler(this.mwdPlotReport_Load_1);
            // 
            // mwdPlotLog
            // 
            this.mwdPlotLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mwdPlotLog.Location = new System.Drawing.Point(0, 0);
            this.mwdPlotLog.Name = "mwdPlotLog";
            this.mwdPlotLog.Size = new System.Drawing.Size(443, 627);
            this.mwdPlotLog.TabIndex = 33;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.slideDepthTime);
            this.panel1.Controls.Add(this.panelPlotName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(875, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(14, 627);
            this.panel1.TabIndex = 31;
            this.panel1.Visible = false;
            // 
            // slideDepthTime
            // 
            this.slideDepthTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slideDepthTime.Location = new System.Drawing.Point(0, 122);
            this.slideDepthTime.Name = "slideDepthTime";
            this.slideDepthTime.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.slideDepthTime.Size = new System.Drawing.Size(14, 505);
            this.slideDepthTime.TabIndex = 4;
            this.slideDepthTime.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // panelPlotName
            // 
            this.panelPlotName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPlotName.Location = new System.Drawing.Point(0, 0);
            this.panelPlotName.Name = "panelPlotName";
            this.panelPlotName.Size = new System.Drawing.Size(14, 122);
            this.panelPlotName.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPagePlot);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(90, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(900, 659);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 27;
            // 
            // openFileDialogReport
            // 
            this.openFileDialogReport.FileName = "openFileDialogReport";
            // 
            // FormViewReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 706);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelControl);
            this.Name = "FormViewReport";
            this.ShowIcon = false;
            this.Text = "View LAS File";
            this.Load += new System.EventHandler(this.FormViewReport_Load);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.splitContainerData.Panel1.ResumeLayout(false);
            this.splitContainerData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerData)).EndInit();
            this.splitContainerData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).EndInit();
            this.tabPagePlot.ResumeLayout(false);
            this.splitContainerPlot.Panel1.ResumeLayout(false);
            this.splitContainerPlot.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPlot)).EndInit();
            this.splitContainerPlot.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slideDepthTime)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonOpenReport;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPagePlot;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TrackBar slideDepthTime;
        private System.Windows.Forms.Panel panelPlotName;
        private MwdPlot mwdPlotReport;
        private System.Windows.Forms.OpenFileDialog openFileDialogReport;
        private System.Windows.Forms.SplitContainer splitContainerData;
        private System.Windows.Forms.RichTextBox richTextBoxHeader;
        private System.Windows.Forms.DataGridView dataGridViewData;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.ComboBox comboBoxScaleType;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.SplitContainer splitContainerPlot;
        private MwdPlot mwdPlotLog;
    }
}
