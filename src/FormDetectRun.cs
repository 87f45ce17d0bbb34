using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Asks for the depth threshold used by run detection: a run whose depth span is within the
    /// threshold is joined to its neighbours.
    /// </summary>
    public partial class FormDetectRun : Form
    {
        public double depththreshold;

        public FormDetectRun(double threshold, string depthunit)
        {
            InitializeComponent();
            depththreshold = threshold;
            textBoxThreshold.Text = threshold.ToString();
            labelUnit.Text = depthunit;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(textBoxThreshold.Text, out value) || value < 0)
            {
                MessageBox.Show("Please input a correct depth threshold");
                return;
            }
            depththreshold = value;
            DialogResult = DialogResult.OK;
        }
    }
}
