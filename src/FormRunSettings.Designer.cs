namespace TORMENEX
{
    partial class FormRunSettings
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
            this.userControlRunSettings = new UserControlRunSettings();
            this.SuspendLayout();
            // 
            // userControlRunSettings
            // 
            this.userControlRunSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlRunSettings.Location = new System.Drawing.Point(0, 0);
            this.userControlRunSettings.Name = "userControlRunSettings";
            this.userControlRunSettings.Size = new System.Drawing.Size(639, 615);
            this.userControlRunSettings.TabIndex = 0;
            // 
            // FormRunSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 615);
            this.Controls.Add(this.userControlRunSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRunSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Run Settings";
            this.ResumeLayout(false);

        }

        #endregion

        private UserControlRunSettings userControlRunSettings;
    }
}
