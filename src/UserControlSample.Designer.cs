namespace TORMENEX
{
    partial class UserControlSample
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
            this.labelTag = new System.Windows.Forms.Label();
            this.labelUnit = new System.Windows.Forms.Label();
            this.labelValue = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTag
            // 
            this.labelTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTag.Location = new System.Drawing.Point(3, 3);
            this.labelTag.Name = "labelTag";
            this.labelTag.Size = new System.Drawing.Size(110, 16);
            this.labelTag.TabIndex = 0;
            this.labelTag.Text = "---";
            // 
            // labelUnit
            // 
            this.labelUnit.Location = new System.Drawing.Point(115, 3);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(68, 16);
            this.labelUnit.TabIndex = 1;
            this.labelUnit.Text = "";
            this.labelUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelValue
            // 
            this.labelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelValue.Location = new System.Drawing.Point(3, 21);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(180, 22);
            this.labelValue.TabIndex = 2;
            this.labelValue.Text = "---";
            this.labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTime
            // 
            this.labelTime.Location = new System.Drawing.Point(3, 45);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(180, 16);
            this.labelTime.TabIndex = 3;
            this.labelTime.Text = "---";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // UserControlSample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.labelTag);
            this.Name = "UserControlSample";
            this.Size = new System.Drawing.Size(188, 65);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTag;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.Label labelTime;
    }
}
