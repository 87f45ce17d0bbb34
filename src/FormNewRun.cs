using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Asks for the name of a new run. The name must not be empty, must not hold a comma (record
    /// run names are kept as a comma-separated list) and must not repeat a name in the run list.
    /// </summary>
    public partial class FormNewRun : Form
    {
        public string name = "";
        private List<DataRunRecord> runlist;

        public FormNewRun(List<DataRunRecord> runs)
        {
            InitializeComponent();
            runlist = runs;
            textBoxName.Text = "RUN" + (runs.Count + 1).ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string newname = textBoxName.Text.Trim();
            if (newname.Length == 0 || newname.Contains(","))
            {
                MessageBox.Show("Please input a run name without commas");
                return;
            }
            foreach (DataRunRecord run in runlist)
            {
                if (run.name == newname)
                {
                    MessageBox.Show("A run named " + newname + " already exists");
                    return;
                }
            }
            name = newname;
            DialogResult = DialogResult.OK;
        }
    }
}
