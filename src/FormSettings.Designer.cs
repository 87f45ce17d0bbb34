namespace TORMENEX
{
    partial class FormSettings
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
            this.components = new System.ComponentModel.Container();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.treeViewConfiguration = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonImportSettings = new System.Windows.Forms.Button();
            this.buttonExportSettings = new System.Windows.Forms.Button();
            this.userControlProjectSettings = new UserControlProjectSettings();
            this.userControlRunSettings = new UserControlRunSettings();
            this.contextMenuStripProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemNewRun = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRun = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDeleteRun = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStripProject.SuspendLayout();
            this.contextMenuStripRun.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.treeViewConfiguration);
            this.splitContainer3.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer3.Panel2.Controls.Add(this.panel1);
            this.splitContainer3.Panel2.Controls.Add(this.userControlProjectSettings);
            this.splitContainer3.Panel2.Controls.Add(this.userControlRunSettings);
            this.splitContainer3.Size = new System.Drawing.Size(902, 610);
            this.splitContainer3.SplitterDistance = 257;
            this.splitContainer3.TabIndex = 3;
            // 
            // treeViewConfiguration
            // 
            this.treeViewConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewConfiguration.ItemHeight = 22;
            this.treeViewConfiguration.Location = new System.Drawing.Point(0, 0);
            this.treeViewConfiguration.Name = "treeViewConfiguration";
            this.treeViewConfiguration.Size = new System.Drawing.Size(255, 608);
            this.treeViewConfiguration.TabIndex = 0;
            this.treeViewConfiguration.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewConfiguration_BeforeSelect);
            this.treeViewConfiguration.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewConfiguration_AfterSelect);
            this.treeViewConfiguration.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewConfiguration_NodeMouseClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonImportSettings);
            this.panel1.Controls.Add(this.buttonExportSettings);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 578);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(639, 30);
            this.panel1.TabIndex = 2;
            // 
            // buttonImportSettings
            // 
            this.buttonImportSettings.Location = new System.Drawing.Point(105, 0);
            this.buttonImportSettings.Name = "buttonImportSettings";
            this.buttonImportSettings.Size = new System.Drawing.Size(98, 23);
            this.buttonImportSettings.TabIndex = 1;
            this.buttonImportSettings.Text = "Import Settings";
            this.buttonImportSettings.UseVisualStyleBackColor = true;
            this.buttonImportSettings.Click += new System.EventHandler(this.buttonImportSettings_Click);
            // 
            // buttonExportSettings
            // 
            this.buttonExportSettings.Location = new System.Drawing.Point(1, 0);
            this.buttonExportSettings.Name = "buttonExportSettings";
            this.buttonExportSettings.Size = new System.Drawing.Size(98, 23);
            this.buttonExportSettings.TabIndex = 0;
            this.buttonExportSettings.Text = "Export Settings";
            this.buttonExportSettings.UseVisualStyleBackColor = true;
            this.buttonExportSettings.Click += new System.EventHandler(this.buttonExportSettings_Click);
            // 
            // userControlProjectSettings
            // 
            this.userControlProjectSettings.Location = new System.Drawing.Point(187, 3);
            this.userControlProjectSettings.Name = "userControlProjectSettings";
            this.userControlProjectSettings.Size = new System.Drawing.Size(624, 327);
            this.userControlProjectSettings.TabIndex = 1;
            // 
            // userControlRunSettings
            // 
            this.userControlRunSettings.Location = new System.Drawing.Point(0, 69);
            this.userControlRunSettings.Name = "userControlRunSettings";
            this.userControlRunSettings.Size = new System.Drawing.Size(624, 327);
            this.userControlRunSettings.TabIndex = 0;
            // 
            // contextMenuStripProject
            // 
            this.contextMenuStripProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNewRun});
            this.contextMenuStripProject.Name = "contextMenuStripAddPlot";
            this.contextMenuStripProject.Size = new System.Drawing.Size(148, 26);
            // 
            // toolStripMenuItemNewRun
            // 
            this.toolStripMenuItemNewRun.Name = "toolStripMenuItemNewRun";
            this.toolStripMenuItemNewRun.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItemNewRun.Text = "Add New Run";
            this.toolStripMenuItemNewRun.Click += new System.EventHandler(this.toolStripMenuItemNewRun_Click);
            // 
            // contextMenuStripRun
            // 
            this.contextMenuStripRun.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDeleteRun});
            this.contextMenuStripRun.Name = "contextMenuStripAddPlot";
            this.contextMenuStripRun.Size = new System.Drawing.Size(132, 26);
            // 
            // toolStripMenuItemDeleteRun
            // 
            this.toolStripMenuItemDeleteRun.Name = "toolStripMenuItemDeleteRun";
            this.toolStripMenuItemDeleteRun.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItemDeleteRun.Text = "Delete Run";
            this.toolStripMenuItemDeleteRun.Click += new System.EventHandler(this.toolStripMenuItemDeleteRun_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "proj";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "proj";
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 610);
            this.Controls.Add(this.splitContainer3);
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.Text = "Project Settings";
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStripProject.ResumeLayout(false);
            this.contextMenuStripRun.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView treeViewConfiguration;
        private UserControlRunSettings userControlRunSettings;
        private UserControlProjectSettings userControlProjectSettings;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProject;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewRun;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRun;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteRun;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonImportSettings;
        private System.Windows.Forms.Button buttonExportSettings;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
