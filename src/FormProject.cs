/*
 * Picks a project folder. At construction, each sub-folder of FormTormeNex.ProjectFolder becomes a
 * ProjectNameTypeTime entry, with its type read from that folder's settings, and the list is
 * sorted by name. The grid runs in virtual mode, so it asks CellValueNeeded for each cell by row
 * index into that sorted list. OK, Enter or a double-click on a row stores the current row's name
 * in CurrentProjectName and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Lists the project folders of FormTormeNex.ProjectFolder with their type and file times;
    /// CurrentProjectName is the project picked with OK.
    /// </summary>
    public partial class FormProject : Form
    {
        public string CurrentProjectName = "";
        /// <summary>
        /// Row i of the grid shows ProjectList[i], so the list keeps its order while RowCount
        /// stands.
        /// </summary>
        List<ProjectNameTypeTime> ProjectList = new List<ProjectNameTypeTime>();

        public FormProject()
        {
            InitializeComponent();
            LoadProjectList();
        }

        private void LoadProjectList()
        {
            ProjectList.Clear();
            if (Directory.Exists(FormTormeNex.ProjectFolder))
            {
                DirectoryInfo dir = new DirectoryInfo(FormTormeNex.ProjectFolder);
                foreach (DirectoryInfo subdir in dir.GetDirectories())
                {
                    ProjectNameTypeTime project = new ProjectNameTypeTime();
                    project.name = subdir.Name;
                    project.type = FormTormeNex.ReadProjectSettings(subdir.FullName).ProjectType;
                    project.CreationTime = subdir.CreationTime;
                    project.LastWriteTime = subdir.LastWriteTime;
                    ProjectList.Add(project);
                }
            }
            // The sort ignores case, so "alpha" sorts before "Beta".
            ProjectList.Sort((a, b) => string.Compare(a.name, b.name, StringComparison.OrdinalIgnoreCase));
            // RowCount drives the virtual grid. With no sub-folders, or no ProjectFolder at all,
            // it is 0 and OK is disabled.
            dataGridViewProject.RowCount = ProjectList.Count;
            buttonOK.Enabled = ProjectList.Count > 0;
        }

        private void dataGridViewProject_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows past the list get no value.
            if (e.RowIndex >= ProjectList.Count)
            {
                return;
            }
            ProjectNameTypeTime project = ProjectList[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = project.name;
                    break;
                case 1:
                    e.Value = project.type;
                    break;
                case 2:
                    // The time shows as year-month-day with a 24-hour clock, to the minute.
                    e.Value = project.CreationTime.ToString("yyyy-MM-dd HH:mm");
                    break;
                case 3:
                    e.Value = project.LastWriteTime.ToString("yyyy-MM-dd HH:mm");
                    break;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (dataGridViewProject.CurrentCell == null)
            {
                MessageBox.Show("Please select a project first.");
                return;
            }
            // The grid row index maps straight to the sorted list.
            CurrentProjectName = ProjectList[dataGridViewProject.CurrentCell.RowIndex].name;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dataGridViewProject_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks come with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                buttonOK_Click(sender, e);
            }
        }
    }
}
