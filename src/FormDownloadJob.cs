using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Lists the jobs stored in the tool and returns the chosen one: its name and its index in the
    /// tool's job list, which starts at 0 as the tool counts its jobs.
    /// </summary>
    public partial class FormDownloadJob : Form
    {
        public string jobname = "";
        public int jobnumber = -1;
        private List<string> joblist;

        public FormDownloadJob(List<string> joblist, string deviceSn)
        {
            InitializeComponent();
            labelSerialNumber.Text = deviceSn;
            for (int i = 0; i < joblist.Count; i++)
            {
                listBoxJobs.Items.Add((i + 1).ToString("D2") + "   " + joblist[i]);
            }
            this.joblist = joblist;
            if (joblist.Count > 0)
            {
                // The newest job is offered first.
                listBoxJobs.SelectedIndex = joblist.Count - 1;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBoxJobs.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a job");
                return;
            }
            jobnumber = listBoxJobs.SelectedIndex;
            jobname = joblist[jobnumber];
            DialogResult = DialogResult.OK;
        }

        private void listBoxJobs_DoubleClick(object sender, EventArgs e)
        {
            buttonOK_Click(sender, e);
        }
    }
}
