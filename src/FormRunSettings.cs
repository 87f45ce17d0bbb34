using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Shows one run's settings (offsets, tie-in, gamma corrections) in the run settings panel.
    /// Save closes with OK and leaves the edited run in runinfo; Cancel closes with Cancel.
    /// </summary>
    public partial class FormRunSettings : Form
    {
        public RunInfo runinfo;

        public FormRunSettings(ProjectInfo projectinfo, RunInfo run)
        {
            InitializeComponent();
            runinfo = run;
            userControlRunSettings.Setup(projectinfo, run);
            userControlRunSettings.RunChangeApplied += new EventHandler(RunChangeAppliedHandler);
            userControlRunSettings.RunChangeCancelled += new EventHandler(RunChangeCancelledHandler);
        }

        void RunChangeAppliedHandler(object sender, EventArgs e)
        {
            runinfo = userControlRunSettings.runinfo;
            DialogResult = DialogResult.OK;
        }

        void RunChangeCancelledHandler(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
