namespace TORMENEX
{
    partial class UserControlPlotDataDetails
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDepth = new System.Windows.Forms.Label();
            this.listViewValues = new System.Windows.Forms.ListView();
            this.columnHeaderTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUnit = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelDepth
            // 
            this.labelDepth.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDepth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelDepth.Location = new System.Drawing.Point(0, 0);
            this.labelDepth.Name = "labelDepth";
            this.labelDepth.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.labelDepth.Size = new System.Drawing.Size(560, 24);
            this.labelDepth.TabIndex = 0;
            // 
            // listViewValues
            // 
            this.listViewValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTag,
            this.columnHeaderValue,
            this.columnHeaderUnit,
            this.columnHeaderDescription,
            this.columnHeaderTime});
            this.listViewValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewValues.FullRowSelect = true;
            this.listViewValues.Location = new System.Drawing.Point(0, 24);
            this.listViewValues.Name = "listViewValues";
            this.listViewValues.Size = new System.Drawing.Size(560, 276);
            this.listViewValues.TabIndex = 1;
            this.listViewValues.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTag
            // 
            this.columnHeaderTag.Text = "Tag";
            this.columnHeaderTag.Width = 100;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.Width = 90;
            // 
            // columnHeaderUnit
            // 
            this.columnHeaderUnit.Text = "Unit";
            this.columnHeaderUnit.Width = 70;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 160;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "Time";
            this.columnHeaderTime.Width = 130;
            // 
            // UserControlPlotDataDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.listViewValues);
            this.Controls.Add(this.labelDepth);
            this.Name = "UserControlPlotDataDetails";
            this.Size = new System.Drawing.Size(560, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.ListView listViewValues;
        private System.Windows.Forms.ColumnHeader columnHeaderTag;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.ColumnHeader columnHeaderUnit;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
    }
}
