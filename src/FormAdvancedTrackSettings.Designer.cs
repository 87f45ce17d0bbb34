namespace TORMENEX
{
    partial class FormAdvancedTrackSettings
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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.dataGridViewCurves = new System.Windows.Forms.DataGridView();
            this.ColumnCurve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLineWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDashStyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnDataDensity = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxLog = new System.Windows.Forms.GroupBox();
            this.labelLogMin = new System.Windows.Forms.Label();
            this.textBoxLogMin = new System.Windows.Forms.TextBox();
            this.labelDecades = new System.Windows.Forms.Label();
            this.numericUpDownDecades = new System.Windows.Forms.NumericUpDown();
            this.labelLogMax = new System.Windows.Forms.Label();
            this.textBoxLogMax = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurves)).BeginInit();
            this.groupBoxLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecades)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(66, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Track name:";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(90, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(200, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // dataGridViewCurves
            // 
            this.dataGridViewCurves.AllowUserToAddRows = false;
            this.dataGridViewCurves.AllowUserToDeleteRows = false;
            this.dataGridViewCurves.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCurves.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCurve,
            this.ColumnColor,
            this.ColumnLineWeight,
            this.ColumnDashStyle,
            this.ColumnDataDensity});
            this.dataGridViewCurves.Location = new System.Drawing.Point(12, 42);
            this.dataGridViewCurves.Name = "dataGridViewCurves";
            this.dataGridViewCurves.RowHeadersVisible = false;
            this.dataGridViewCurves.Size = new System.Drawing.Size(500, 225);
            this.dataGridViewCurves.TabIndex = 2;
            this.dataGridViewCurves.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCurves_CellClick);
            // 
            // ColumnCurve
            // 
            this.ColumnCurve.HeaderText = "Curve";
            this.ColumnCurve.Name = "ColumnCurve";
            this.ColumnCurve.ReadOnly = true;
            this.ColumnCurve.Width = 130;
            // 
            // ColumnColor
            // 
            this.ColumnColor.HeaderText = "Colour";
            this.ColumnColor.Name = "ColumnColor";
            this.ColumnColor.ReadOnly = true;
            this.ColumnColor.Width = 70;
            // 
            // ColumnLineWeight
            // 
            this.ColumnLineWeight.HeaderText = "Line weight";
            this.ColumnLineWeight.Name = "ColumnLineWeight";
            this.ColumnLineWeight.Width = 80;
            // 
            // ColumnDashStyle
            // 
            this.ColumnDashStyle.HeaderText = "Dash style";
            this.ColumnDashStyle.Name = "ColumnDashStyle";
            this.ColumnDashStyle.Width = 110;
            // 
            // ColumnDataDensity
            // 
            this.ColumnDataDensity.HeaderText = "Data density";
            this.ColumnDataDensity.Name = "ColumnDataDensity";
            this.ColumnDataDensity.Width = 90;
            // 
            // groupBoxLog
            // 
            this.groupBoxLog.Controls.Add(this.labelLogMin);
            this.groupBoxLog.Controls.Add(this.textBoxLogMin);
            this.groupBoxLog.Controls.Add(this.labelDecades);
            this.groupBoxLog.Controls.Add(this.numericUpDownDecades);
            this.groupBoxLog.Controls.Add(this.labelLogMax);
            this.groupBoxLog.Controls.Add(this.textBoxLogMax);
            this.groupBoxLog.Location = new System.Drawing.Point(12, 275);
            this.groupBoxLog.Name = "groupBoxLog";
            this.groupBoxLog.Size = new System.Drawing.Size(500, 50);
            this.groupBoxLog.TabIndex = 3;
            this.groupBoxLog.TabStop = false;
            this.groupBoxLog.Text = "Logarithmic scale";
            // 
            // labelLogMin
            // 
            this.labelLogMin.AutoSize = true;
            this.labelLogMin.Location = new System.Drawing.Point(10, 22);
            this.labelLogMin.Name = "labelLogMin";
            this.labelLogMin.Size = new System.Drawing.Size(27, 13);
            this.labelLogMin.TabIndex = 0;
            this.labelLogMin.Text = "Min:";
            // 
            // textBoxLogMin
            // 
            this.textBoxLogMin.Location = new System.Drawing.Point(45, 19);
            this.textBoxLogMin.Name = "textBoxLogMin";
            this.textBoxLogMin.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogMin.TabIndex = 1;
            // 
            // labelDecades
            // 
            this.labelDecades.AutoSize = true;
            this.labelDecades.Location = new System.Drawing.Point(150, 22);
            this.labelDecades.Name = "labelDecades";
            this.labelDecades.Size = new System.Drawing.Size(53, 13);
            this.labelDecades.TabIndex = 2;
            this.labelDecades.Text = "Decades:";
            // 
            // numericUpDownDecades
            // 
            this.numericUpDownDecades.Location = new System.Drawing.Point(210, 19);
            this.numericUpDownDecades.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownDecades.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownDecades.Name = "numericUpDownDecades";
            this.numericUpDownDecades.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownDecades.TabIndex = 3;
            this.numericUpDownDecades.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // labelLogMax
            // 
            this.labelLogMax.AutoSize = true;
            this.labelLogMax.Location = new System.Drawing.Point(290, 22);
            this.labelLogMax.Name = "labelLogMax";
            this.labelLogMax.Size = new System.Drawing.Size(30, 13);
            this.labelLogMax.TabIndex = 4;
            this.labelLogMax.Text = "Max:";
            // 
            // textBoxLogMax
            // 
            this.textBoxLogMax.Location = new System.Drawing.Point(325, 19);
            this.textBoxLogMax.Name = "textBoxLogMax";
            this.textBoxLogMax.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogMax.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(356, 335);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(437, 335);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormAdvancedTrackSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(524, 370);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxLog);
            this.Controls.Add(this.dataGridViewCurves);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdvancedTrackSettings";
            this.Text = "Advanced Track Settings";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurves)).EndInit();
            this.groupBoxLog.ResumeLayout(false);
            this.groupBoxLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecades)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.DataGridView dataGridViewCurves;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurve;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLineWeight;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnDashStyle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDataDensity;
        private System.Windows.Forms.GroupBox groupBoxLog;
        private System.Windows.Forms.Label labelLogMin;
        private System.Windows.Forms.TextBox textBoxLogMin;
        private System.Windows.Forms.Label labelDecades;
        private System.Windows.Forms.NumericUpDown numericUpDownDecades;
        private System.Windows.Forms.Label labelLogMax;
        private System.Windows.Forms.TextBox textBoxLogMax;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
