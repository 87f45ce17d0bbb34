namespace TORMENEX
{
    partial class FormWPRFilter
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
            this.labelRACECHX = new System.Windows.Forms.Label();
            this.textBoxRACECHX = new System.Windows.Forms.TextBox();
            this.labelRACECSHX = new System.Windows.Forms.Label();
            this.textBoxRACECSHX = new System.Windows.Forms.TextBox();
            this.labelRPCECHX = new System.Windows.Forms.Label();
            this.textBoxRPCECHX = new System.Windows.Forms.TextBox();
            this.labelRPCECSHX = new System.Windows.Forms.Label();
            this.textBoxRPCECSHX = new System.Windows.Forms.TextBox();
            this.labelRACECLX = new System.Windows.Forms.Label();
            this.textBoxRACECLX = new System.Windows.Forms.TextBox();
            this.labelRACECSLX = new System.Windows.Forms.Label();
            this.textBoxRACECSLX = new System.Windows.Forms.TextBox();
            this.labelRPCECLX = new System.Windows.Forms.Label();
            this.textBoxRPCECLX = new System.Windows.Forms.TextBox();
            this.labelRPCECSLX = new System.Windows.Forms.Label();
            this.textBoxRPCECSLX = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelRACECHX
            // 
            this.labelRACECHX.AutoSize = true;
            this.labelRACECHX.Location = new System.Drawing.Point(12, 15);
            this.labelRACECHX.Name = "labelRACECHX";
            this.labelRACECHX.Size = new System.Drawing.Size(60, 13);
            this.labelRACECHX.TabIndex = 0;
            this.labelRACECHX.Text = "RACECHX";
            // 
            // textBoxRACECHX
            // 
            this.textBoxRACECHX.Location = new System.Drawing.Point(100, 12);
            this.textBoxRACECHX.Name = "textBoxRACECHX";
            this.textBoxRACECHX.Size = new System.Drawing.Size(100, 20);
            this.textBoxRACECHX.TabIndex = 1;
            // 
            // labelRACECSHX
            // 
            this.labelRACECSHX.AutoSize = true;
            this.labelRACECSHX.Location = new System.Drawing.Point(12, 43);
            this.labelRACECSHX.Name = "labelRACECSHX";
            this.labelRACECSHX.Size = new System.Drawing.Size(60, 13);
            this.labelRACECSHX.TabIndex = 2;
            this.labelRACECSHX.Text = "RACECSHX";
            // 
            // textBoxRACECSHX
            // 
            this.textBoxRACECSHX.Location = new System.Drawing.Point(100, 40);
            this.textBoxRACECSHX.Name = "textBoxRACECSHX";
            this.textBoxRACECSHX.Size = new System.Drawing.Size(100, 20);
            this.textBoxRACECSHX.TabIndex = 3;
            // 
            // labelRPCECHX
            // 
            this.labelRPCECHX.AutoSize = true;
            this.labelRPCECHX.Location = new System.Drawing.Point(12, 71);
            this.labelRPCECHX.Name = "labelRPCECHX";
            this.labelRPCECHX.Size = new System.Drawing.Size(60, 13);
            this.labelRPCECHX.TabIndex = 4;
            this.labelRPCECHX.Text = "RPCECHX";
            // 
            // textBoxRPCECHX
            // 
            this.textBoxRPCECHX.Location = new System.Drawing.Point(100, 68);
            this.textBoxRPCECHX.Name = "textBoxRPCECHX";
            this.textBoxRPCECHX.Size = new System.Drawing.Size(100, 20);
            this.textBoxRPCECHX.TabIndex = 5;
            // 
            // labelRPCECSHX
            // 
            this.labelRPCECSHX.AutoSize = true;
            this.labelRPCECSHX.Location = new System.Drawing.Point(12, 99);
            this.labelRPCECSHX.Name = "labelRPCECSHX";
            this.labelRPCECSHX.Size = new System.Drawing.Size(60, 13);
            this.labelRPCECSHX.TabIndex = 6;
            this.labelRPCECSHX.Text = "RPCECSHX";
            // 
            // textBoxRPCECSHX
            // 
            this.textBoxRPCECSHX.Location = new System.Drawing.Point(100, 96);
            this.textBoxRPCECSHX.Name = "textBoxRPCECSHX";
            this.textBoxRPCECSHX.Size = new System.Drawing.Size(100, 20);
            this.textBoxRPCECSHX.TabIndex = 7;
            // 
            // labelRACECLX
            // 
            this.labelRACECLX.AutoSize = true;
            this.labelRACECLX.Location = new System.Drawing.Point(12, 127);
            this.labelRACECLX.Name = "labelRACECLX";
            this.labelRACECLX.Size = new System.Drawing.Size(60, 13);
            this.labelRACECLX.TabIndex = 8;
            this.labelRACECLX.Text = "RACECLX";
            // 
            // textBoxRACECLX
            // 
            this.textBoxRACECLX.Location = new System.Drawing.Point(100, 124);
            this.textBoxRACECLX.Name = "textBoxRACECLX";
            this.textBoxRACECLX.Size = new System.Drawing.Size(100, 20);
            this.textBoxRACECLX.TabIndex = 9;
            // 
            // labelRACECSLX
            // 
            this.labelRACECSLX.AutoSize = true;
            this.labelRACECSLX.Location = new System.Drawing.Point(12, 155);
            this.labelRACECSLX.Name = "labelRACECSLX";
            this.labelRACECSLX.Size = new System.Drawing.Size(60, 13);
            this.labelRACECSLX.TabIndex = 10;
            this.labelRACECSLX.Text = "RACECSLX";
            // 
            // textBoxRACECSLX
            // 
            this.textBoxRACECSLX.Location = new System.Drawing.Point(100, 152);
            this.textBoxRACECSLX.Name = "textBoxRACECSLX";
            this.textBoxRACECSLX.Size = new System.Drawing.Size(100, 20);
            this.textBoxRACECSLX.TabIndex = 11;
            // 
            // labelRPCECLX
            // 
            this.labelRPCECLX.AutoSize = true;
            this.labelRPCECLX.Location = new System.Drawing.Point(12, 183);
            this.labelRPCECLX.Name = "labelRPCECLX";
            this.labelRPCECLX.Size = new System.Drawing.Size(60, 13);
            this.labelRPCECLX.TabIndex = 12;
            this.labelRPCECLX.Text = "RPCECLX";
            // 
            // textBoxRPCECLX
            // 
            this.textBoxRPCECLX.Location = new System.Drawing.Point(100, 180);
            this.textBoxRPCECLX.Name = "textBoxRPCECLX";
            this.textBoxRPCECLX.Size = new System.Drawing.Size(100, 20);
            this.textBoxRPCECLX.TabIndex = 13;
            // 
            // labelRPCECSLX
            // 
            this.labelRPCECSLX.AutoSize = true;
            this.labelRPCECSLX.Location = new System.Drawing.Point(12, 211);
            this.labelRPCECSLX.Name = "labelRPCECSLX";
            this.labelRPCECSLX.Size = new System.Drawing.Size(60, 13);
            this.labelRPCECSLX.TabIndex = 14;
            this.labelRPCECSLX.Text = "RPCECSLX";
            // 
            // textBoxRPCECSLX
            // 
            this.textBoxRPCECSLX.Location = new System.Drawing.Point(100, 208);
            this.textBoxRPCECSLX.Name = "textBoxRPCECSLX";
            this.textBoxRPCECSLX.Size = new System.Drawing.Size(100, 20);
            this.textBoxRPCECSLX.TabIndex = 15;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 244);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(110, 244);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormWPRFilter
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(214, 279);
            this.Controls.Add(this.labelRACECHX);
            this.Controls.Add(this.textBoxRACECHX);
            this.Controls.Add(this.labelRACECSHX);
            this.Controls.Add(this.textBoxRACECSHX);
            this.Controls.Add(this.labelRPCECHX);
            this.Controls.Add(this.textBoxRPCECHX);
            this.Controls.Add(this.labelRPCECSHX);
            this.Controls.Add(this.textBoxRPCECSHX);
            this.Controls.Add(this.labelRACECLX);
            this.Controls.Add(this.textBoxRACECLX);
            this.Controls.Add(this.labelRACECSLX);
            this.Controls.Add(this.textBoxRACECSLX);
            this.Controls.Add(this.labelRPCECLX);
            this.Controls.Add(this.textBoxRPCECLX);
            this.Controls.Add(this.labelRPCECSLX);
            this.Controls.Add(this.textBoxRPCECSLX);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWPRFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resistivity Filter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelRACECHX;
        private System.Windows.Forms.TextBox textBoxRACECHX;
        private System.Windows.Forms.Label labelRACECSHX;
        private System.Windows.Forms.TextBox textBoxRACECSHX;
        private System.Windows.Forms.Label labelRPCECHX;
        private System.Windows.Forms.TextBox textBoxRPCECHX;
        private System.Windows.Forms.Label labelRPCECSHX;
        private System.Windows.Forms.TextBox textBoxRPCECSHX;
        private System.Windows.Forms.Label labelRACECLX;
        private System.Windows.Forms.TextBox textBoxRACECLX;
        private System.Windows.Forms.Label labelRACECSLX;
        private System.Windows.Forms.TextBox textBoxRACECSLX;
        private System.Windows.Forms.Label labelRPCECLX;
        private System.Windows.Forms.TextBox textBoxRPCECLX;
        private System.Windows.Forms.Label labelRPCECSLX;
        private System.Windows.Forms.TextBox textBoxRPCECSLX;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
