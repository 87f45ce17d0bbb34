namespace TORMENEX
{
    partial class FormLASData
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
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelDrillingMode = new System.Windows.Forms.Label();
            this.comboBoxDrillingMode = new System.Windows.Forms.ComboBox();
            this.labelDepthShift = new System.Windows.Forms.Label();
            this.textBoxDepthShift = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialogLAS = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxFiles.FormattingEnabled = true;
            this.listBoxFiles.HorizontalScrollbar = true;
            this.listBoxFiles.Location = new System.Drawing.Point(12, 12);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(430, 160);
            this.listBoxFiles.TabIndex = 0;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Location = new System.Drawing.Point(452, 12);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(90, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add Files...";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Location = new System.Drawing.Point(452, 41);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(90, 23);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // labelDrillingMode
            // 
            this.labelDrillingMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDrillingMode.AutoSize = true;
            this.labelDrillingMode.Location = new System.Drawing.Point(12, 186);
            this.labelDrillingMode.Name = "labelDrillingMode";
            this.labelDrillingMode.Size = new System.Drawing.Size(71, 13);
            this.labelDrillingMode.TabIndex = 3;
            this.labelDrillingMode.Text = "Drilling Mode:";
            // 
            // comboBoxDrillingMode
            // 
            this.comboBoxDrillingMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxDrillingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDrillingMode.FormattingEnabled = true;
            this.comboBoxDrillingMode.Items.AddRange(new object[] {
            "All Mode",
            "Drilling",
            "Ream Out",
            "Ream In",
            "Trip I/O"});
            this.comboBoxDrillingMode.Location = new System.Drawing.Point(100, 183);
            this.comboBoxDrillingMode.Name = "comboBoxDrillingMode";
            this.comboBoxDrillingMode.Size = new System.Drawing.Size(116, 21);
            this.comboBoxDrillingMode.TabIndex = 4;
            // 
            // labelDepthShift
            // 
            this.labelDepthShift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDepthShift.AutoSize = true;
            this.labelDepthShift.Location = new System.Drawing.Point(240, 186);
            this.labelDepthShift.Name = "labelDepthShift";
            this.labelDepthShift.Size = new System.Drawing.Size(63, 13);
            this.labelDepthShift.TabIndex = 5;
            this.labelDepthShift.Text = "Depth Shift:";
            // 
            // textBoxDepthShift
            // 
            this.textBoxDepthShift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxDepthShift.Location = new System.Drawing.Point(320, 183);
            this.textBoxDepthShift.Name = "textBoxDepthShift";
            this.textBoxDepthShift.Size = new System.Drawing.Size(80, 20);
            this.textBoxDepthShift.TabIndex = 6;
            this.textBoxDepthShift.Text = "0";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(371, 220);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(467, 220);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormLASData
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(554, 255);
            this.Controls.Add(this.listBoxFiles);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.labelDrillingMode);
            this.Controls.Add(this.comboBoxDrillingMode);
            this.Controls.Add(this.labelDepthShift);
            this.Controls.Add(this.textBoxDepthShift);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MinimizeBox = false;
            this.Name = "FormLASData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Load LAS Files";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBoxFiles;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label labelDrillingMode;
        private System.Windows.Forms.ComboBox comboBoxDrillingMode;
        private System.Windows.Forms.Label labelDepthShift;
        private System.Windows.Forms.TextBox textBoxDepthShift;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialogLAS;
    }
}
