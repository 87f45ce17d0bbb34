/*
 * Edits a server address and port in a fixed dialog: the constructor fills both public fields and
 * text boxes, and OK copies the trimmed address and a checked port back into the fields before
 * closing with OK.
 */
using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// The realtime data server's address and port; IPAddress and Port are the values taken with
    /// OK.
    /// </summary>
    public partial class FormSystemSettings : Form
    {
        public string IPAddress;
        public int Port;

        public FormSystemSettings(string ipaddress, int port)
        {
            InitializeComponent();
            IPAddress = ipaddress;
            Port = port;
            textBoxIPAddress.Text = ipaddress;
            textBoxPort.Text = port.ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int port;
            // A non-numeric port or one out of range, such as 0 or 70000, keeps the dialog open
            // and leaves both fields unchanged.
            if (!int.TryParse(textBoxPort.Text, out port) || port <= 0 || port > 65535)
            {
                MessageBox.Show("Please enter a port number between 1 and 65535.");
                return;
            }
            IPAddress = textBoxIPAddress.Text.Trim();
            Port = port;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
