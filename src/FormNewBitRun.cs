using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Asks for the folder name of a new run of the project. The main window and the settings
    /// export list only sub-folders named "RUN_...", so the name must start with "RUN_", be a
    /// valid folder name and differ from every run of the project.
    /// </summary>
    public partial class FormNewBitRun : Form
    {
        public string name = "";
        private List<RunInfo> runlist = new List<RunInfo>();

        public FormNewBitRun()
        {
            InitializeComponent();
        }

        public void Setup(ProjectInfo projectinfo, List<RunInfo> runs)
        {
            runlist = runs;
            labelProject.Text = projectinfo.ProjectName;
            int i = runs.Count + 1;
            while (NameUsed("RUN_" + i))
            {
                i++;
            }
            textBoxName.Text = "RUN_" + i;
        }

        bool NameUsed(string newname)
        {
            foreach (RunInfo run in runlist)
            {
                if (string.Equals(run.runname, newname, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string newname = textBoxName.Text.Trim();
            if (!newname.StartsWith("RUN_") || newname.Length < 5
                || newname.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("Please input a run name starting with RUN_, such as RUN_1");
                return;
            }
            if (NameUsed(newname))
            {
                MessageBox.Show("The run " + newname + " already exists");
                return;
            }
            name = newname;
            DialogResult = DialogResult.OK;
        }
    }
}
