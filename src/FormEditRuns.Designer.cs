namespace TORMENEX
{
    partial class FormEditRuns
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridViewRuns = new System.Windows.Forms.DataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRecord1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRecord2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTime1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTime2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepth1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepth2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRuns)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewRuns
            // 
            this.dataGridViewRuns.AllowUserToAddRows = false;
            this.dataGridViewRuns.AllowUserToDeleteRows = false;
            this.dataGridViewRuns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewRuns.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewRuns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRuns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnRecord1,
            this.ColumnRecord2,
            this.ColumnTime1,
            this.ColumnTime2,
            this.ColumnDepth1,
            this.ColumnDepth2,
            this.ColumnVisible});
            this.dataGridViewRuns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRuns.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRuns.MultiSelect = false;
            this.dataGridViewRuns.Name = "dataGridViewRuns";
            this.dataGridViewRuns.RowHeadersVisible = false;
            this.dataGridViewRuns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRuns.Size = new System.Drawing.Size(684, 230);
            this.dataGridViewRuns.TabIndex = 0;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Run";
            this.ColumnName.Name = "ColumnName";
            // 
            // ColumnRecord1
            // 
            this.ColumnRecord1.HeaderText = "Start Record #";
            this.ColumnRecord1.Name = "ColumnRecord1";
            this.ColumnRecord1.ReadOnly = true;
            // 
            // ColumnRecord2
            // 
            this.ColumnRecord2.HeaderText = "End Record #";
            this.ColumnRecord2.Name = "ColumnRecord2";
            this.ColumnRecord2.ReadOnly = true;
            // 
            // ColumnTime1
            // 
            this.ColumnTime1.HeaderText = "Start Time";
            this.ColumnTime1.Name = "ColumnTime1";
            this.ColumnTime1.ReadOnly = true;
            // 
            // ColumnTime2
            // 
            this.ColumnTime2.HeaderText = "End Time";
            this.ColumnTime2.Name = "ColumnTime2";
            this.ColumnTime2.ReadOnly = true;
            // 
            // ColumnDepth1
            // 
            this.ColumnDepth1.HeaderText = "Start Depth";
            this.ColumnDepth1.Name = "ColumnDepth1";
            this.ColumnDepth1.ReadOnly = true;
            // 
            // ColumnDepth2
            // 
            this.ColumnDepth2.HeaderText = "End Depth";
            this.ColumnDepth2.Name = "ColumnDepth2";
            this.ColumnDepth2.ReadOnly = true;
            // 
            // ColumnVisible
            // 
            this.ColumnVisible.HeaderText = "Visible";
            this.ColumnVisible.Name = "ColumnVisible";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonDelete);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 230);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 36);
            this.panel1.TabIndex = 1;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.Location = new System.Drawing.Point(8, 7);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(90, 23);
            this.buttonDelete.TabIndex = 0;
            this.buttonDelete.Text = "Delete Run";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(516, 7);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(600, 7);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormEditRuns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(684, 266);
            this.Controls.Add(this.dataGridViewRuns);
            this.Controls.Add(this.panel1);
            this.Name = "FormEditRuns";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit Runs";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRuns)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewRuns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRecord1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRecord2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTime1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTime2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepth1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepth2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnVisible;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
