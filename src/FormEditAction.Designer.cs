namespace TORMENEX
{
    partial class FormEditAction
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
            this.radioButtonInvalid = new System.Windows.Forms.RadioButton();
            this.radioButtonValid = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonInvalid
            // 
            this.radioButtonInvalid.AutoSize = true;
            this.radioButtonInvalid.Checked = true;
            this.radioButtonInvalid.Location = new System.Drawing.Point(20, 18);
            this.radioButtonInvalid.Name = "radioButtonInvalid";
            this.radioButtonInvalid.Size = new System.Drawing.Size(163, 17);
            this.radioButtonInvalid.TabIndex = 0;
            this.radioButtonInvalid.TabStop = true;
            this.radioButtonInvalid.Text = "Mark selected records invalid";
            this.radioButtonInvalid.UseVisualStyleBackColor = true;
            // 
            // radioButtonValid
            // 
            this.radioButtonValid.AutoSize = true;
            this.radioButtonValid.Location = new System.Drawing.Point(20, 44);
            this.radioButtonValid.Name = "radioButtonValid";
            this.radioButtonValid.Size = new System.Drawing.Size(155, 17);
            this.radioButtonValid.TabIndex = 1;
            this.radioButtonValid.Text = "Mark selected records valid";
            this.radioButtonValid.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(56, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 27);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(152, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 27);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormEditAction
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(260, 121);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioButtonValid);
            this.Controls.Add(this.radioButtonInvalid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditAction";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit Selection";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonInvalid;
        private System.Windows.Forms.RadioButton radioButtonValid;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
