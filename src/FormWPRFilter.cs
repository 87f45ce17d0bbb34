/*
 * Edits eight upper limits in a modal form. The caller loads the current limits with SetFilter,
 * which stores them in the public fields and shows them in the text boxes. The OK handler parses
 * the boxes back into the fields, and the caller reads the fields once the dialog is closed. If
 * any box fails to parse, the handler shows a message and resets DialogResult to None.
 */
using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Upper limits of the eight calibrated resistivity curves. FormTormeNex nulls a value above
    /// its limit when the resistivity filter is on.
    /// </summary>
    public partial class FormWPRFilter : Form
    {
        /// <summary>
        /// These fields hold the current limits and are the only result the caller reads back.
        /// </summary>
        public double FilterRACECHX;
        public double FilterRACECLX;
        public double FilterRACECSLX;
        public double FilterRACECSHX;
        public double FilterRPCECHX;
        public double FilterRPCECSLX;
        public double FilterRPCECSHX;
        public double FilterRPCECLX;

        public FormWPRFilter()
        {
            InitializeComponent();
        }

        public void SetFilter(double racechx, double raceclx, double racecslx, double racecshx,
            double rpcechx, double rpcecslx, double rpcecshx, double rpceclx)
        {
            FilterRACECHX = racechx;
            FilterRACECLX = raceclx;
            FilterRACECSLX = racecslx;
            FilterRACECSHX = racecshx;
            FilterRPCECHX = rpcechx;
            FilterRPCECSLX = rpcecslx;
            FilterRPCECSHX = rpcecshx;
            FilterRPCECLX = rpceclx;
            // ToString here and double.Parse in the OK handler both use the current culture, so a
            // value shown here parses back.
            textBoxRACECHX.Text = racechx.ToString();
            textBoxRACECLX.Text = raceclx.ToString();
            textBoxRACECSLX.Text = racecslx.ToString();
            textBoxRACECSHX.Text = racecshx.ToString();
            textBoxRPCECHX.Text = rpcechx.ToString();
            textBoxRPCECSLX.Text = rpcecslx.ToString();
            textBoxRPCECSHX.Text = rpcecshx.ToString();
            textBoxRPCECLX.Text = rpceclx.ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are assigned in order, so if a later box fails to parse, the earlier
                // fields already hold their new values.
                FilterRACECHX = double.Parse(textBoxRACECHX.Text);
                FilterRACECLX = double.Parse(textBoxRACECLX.Text);
                FilterRACECSLX = double.Parse(textBoxRACECSLX.Text);
                FilterRACECSHX = double.Parse(textBoxRACECSHX.Text);
                FilterRPCECHX = double.Parse(textBoxRPCECHX.Text);
                FilterRPCECSLX = double.Parse(textBoxRPCECSLX.Text);
                FilterRPCECSHX = double.Parse(textBoxRPCECSHX.Text);
                FilterRPCECLX = double.Parse(textBoxRPCECLX.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Please input valid filter values");
                // A DialogResult of None keeps the modal form open, so the user can correct the
                // entry.
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
