using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Asks for the serial number to write to the tool. The tool keeps it as ten characters (it is
    /// read back from ten characters of its reply), so the dialog takes exactly ten.
    /// </summary>
    public partial class FormSerialNumber : Form
    {
        public string serialnumber = "";

        public FormSerialNumber(string currentSn)
        {
            InitializeComponent();
            textBoxCurrent.Text = currentSn;
            textBoxSerialNumber.Text = currentSn;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string sn = textBoxSerialNumber.Text.Trim();
            if (sn.Length != 10)
            {
                MessageBox.Show("Please input a serial number of 10 characters");
                return;
            }
            serialnumber = sn;
            DialogResult = DialogResult.OK;
        }
    }
}
