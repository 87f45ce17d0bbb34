using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Asks for the JPEG quality (0 to 100) before the plot is saved as an image.
    /// </summary>
    public partial class FormJPEGQuality : Form
    {
        public int quality = 90;

        public FormJPEGQuality()
        {
            InitializeComponent();
            numericUpDownQuality.Value = quality;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            quality = (int)numericUpDownQuality.Value;
        }
    }
}
