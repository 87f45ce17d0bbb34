using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Lists the report files just written. The folder can be opened, and a LAS file picked for
    /// the report viewer: LASFileName is its full path when the dialog returns OK.
    /// </summary>
    public partial class FormOpenReportFolder : Form
    {
        public string LASFileName = "";
        private string folder = "";

        public FormOpenReportFolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// files holds one file name per line, as the report writers return them.
        /// </summary>
        public void Setup(string files, string folder_in)
        {
            folder = folder_in;
            labelFolder.Text = "Files saved in " + folder;
            listBoxFiles.Items.Clear();
            foreach (string file in files.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                listBoxFiles.Items.Add(file.Trim());
            }
            // The first LAS file is offered for viewing.
            for (int i = 0; i < listBoxFiles.Items.Count; i++)
            {
                if (listBoxFiles.Items[i].ToString().ToLower().EndsWith(".las"))
                {
                    listBoxFiles.SelectedIndex = i;
                    break;
                }
            }
            listBoxFiles_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void listBoxFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonViewReport.Enabled = listBoxFiles.SelectedItem != null && listBoxFiles.SelectedItem.ToString().ToLower().EndsWith(".las");
        }

        private void buttonOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(folder);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to open the folder " + folder + ": " + ex.Message);
            }
        }

        private void buttonViewReport_Click(object sender, EventArgs e)
        {
            if (listBoxFiles.SelectedItem == null)
            {
                return;
            }
            LASFileName = Path.Combine(folder, listBoxFiles.SelectedItem.ToString());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
