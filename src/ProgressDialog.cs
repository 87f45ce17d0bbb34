using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Modal "please wait" dialog of a long job. The job runs on a worker thread and reports
    /// through UpdateLabel and UpdateProgress, which hand the change to the dialog's thread. The
    /// window handle is made at once, so a worker that ends before ShowDialog already sees
    /// InvokeRequired and its BeginInvoke(Close) waits in the queue until the dialog runs.
    /// </summary>
    public partial class ProgressDialog : Form
    {
        public ProgressDialog()
        {
            InitializeComponent();
            this.CreateHandle();
        }

        public void UpdateLabel(string text)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => labelMessage.Text = text));
            }
            else
            {
                labelMessage.Text = text;
            }
        }

        public void UpdateProgress(int percent)
        {
            percent = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, percent));
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => progressBar.Value = percent));
            }
            else
            {
                progressBar.Value = percent;
            }
        }
    }
}
