/*
 * Edits run on a private ProjectInfo copy: Setup copies the incoming values and fills the labels,
 * unit boxes and logo path. Each edit enables OK and sets the shared GlobalClass.IsChanged flag,
 * which Setup, OK and Close all clear again. OK accepts the values only if every unit box has
 * non-blank text, and then stores them trimmed. Subscribers to ProjectChangeApplied read the
 * result from the public projectinfo field.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Edits the open project's measurement units and report logo. Save copies the boxes into
    /// projectinfo and raises ProjectChangeApplied; Close raises ProjectChangeCancelled.
    /// </summary>
    public partial class UserControlProjectSettings : UserControl
    {
        public event EventHandler ProjectChangeApplied;
        public event EventHandler ProjectChangeCancelled;
        /// <summary>
        /// Setup replaces this instance, so a reference taken before Setup does not see later
        /// edits.
        /// </summary>
        public ProjectInfo projectinfo = new ProjectInfo();

        public UserControlProjectSettings()
        {
            InitializeComponent();
        }

        public void Setup(ProjectInfo pinfo)
        {
            // A copy: edits reach the project only through ProjectChangeApplied.
            projectinfo = new ProjectInfo();
            // Only these nine members are copied; any other ProjectInfo member keeps its default
            // in the copy.
            projectinfo.ProjectName = pinfo.ProjectName;
            projectinfo.ProjectType = pinfo.ProjectType;
            projectinfo.LogoImageFile = pinfo.LogoImageFile;
            projectinfo.DepthUnit = pinfo.DepthUnit;
            projectinfo.TemperatureUnit = pinfo.TemperatureUnit;
            projectinfo.PressureUnit = pinfo.PressureUnit;
            projectinfo.HookloadUnit = pinfo.HookloadUnit;
            projectinfo.MudDensityUnit = pinfo.MudDensityUnit;
            projectinfo.ROPUnit = pinfo.ROPUnit;

            labelName.Text = projectinfo.ProjectName;
            labelProjectName.Text = projectinfo.ProjectName;
            labelProjectType.Text = projectinfo.ProjectType;

            comboBoxDepthUnit.Text = projectinfo.DepthUnit;
            comboBoxTemperatureUnit.Text = projectinfo.TemperatureUnit;
            comboBoxPressureUnit.Text = projectinfo.PressureUnit;
            comboBoxHookloadUnit.Text = projectinfo.HookloadUnit;
            comboBoxMudDensityUnit.Text = projectinfo.MudDensityUnit;
            comboBoxROPUnit.Text = projectinfo.ROPUnit;
            textBoxLogoImage.Text = projectinfo.LogoImageFile;
            // Setting Text to the value it already holds raises no TextChanged, so the preview is
            // refreshed here explicitly.
            ShowLogo();

            // Filling the boxes raised their change handlers; a freshly loaded panel starts unchanged.
            buttonOK.Enabled = false;
            GlobalClass.IsChanged = false;
        }

        void ShowLogo()
        {
            // The old image is disposed before each reload, and the reload runs on every change to
            // the path box.
            if (pictureBoxLogo.Image != null)
            {
                pictureBoxLogo.Image.Dispose();
                pictureBoxLogo.Image = null;
            }
            try
            {
                // Empty paths and paths of four characters or fewer show no logo without touching
                // the disk.
                if (textBoxLogoImage.Text.Length > 4 && File.Exists(textBoxLogoImage.Text))
                {
                    // Loaded through a copy so the file is not kept locked.
                    using (Bitmap img = new Bitmap(textBoxLogoImage.Text))
                    {
                        pictureBoxLogo.Image = new Bitmap(img);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only blank or whitespace-only text is refused; text that matches no list entry is
            // saved as typed.
            if (comboBoxDepthUnit.Text.Trim().Length == 0 || comboBoxTemperatureUnit.Text.Trim().Length == 0
                || comboBoxPressureUnit.Text.Trim().Length == 0 || comboBoxHookloadUnit.Text.Trim().Length == 0
                || comboBoxMudDensityUnit.Text.Trim().Length == 0 || comboBoxROPUnit.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please input correct values");
                return;
            }
            projectinfo.DepthUnit = comboBoxDepthUnit.Text.Trim();
            projectinfo.TemperatureUnit = comboBoxTemperatureUnit.Text.Trim();
            projectinfo.PressureUnit = comboBoxPressureUnit.Text.Trim();
            projectinfo.HookloadUnit = comboBoxHookloadUnit.Text.Trim();
            projectinfo.MudDensityUnit = comboBoxMudDensityUnit.Text.Trim();
            projectinfo.ROPUnit = comboBoxROPUnit.Text.Trim();
            // The logo path is not checked, so an empty path or a missing file is saved as it
            // stands.
            projectinfo.LogoImageFile = textBoxLogoImage.Text.Trim();

            if (ProjectChangeApplied != null)
                ProjectChangeApplied(new object(), new EventArgs());
            buttonOK.Enabled = false;
            GlobalClass.IsChanged = false;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close leaves the boxes as edited and projectinfo as last applied; only a new Setup
            // resets the boxes.
            GlobalClass.IsChanged = false;
            if (ProjectChangeCancelled != null)
            {
                ProjectChangeCancelled(new object(), new EventArgs());
            }
        }

        private void buttonLogoImage_Click(object sender, EventArgs e)
        {
            // A cancelled dialog keeps the old path; a chosen file changes the text, which
            // previews it and marks the panel changed.
            if (openFileDialogLogo.ShowDialog() == DialogResult.OK)
            {
                textBoxLogoImage.Text = openFileDialogLogo.FileName;
            }
        }

        private void textBoxLogoImage_TextChanged(object sender, EventArgs e)
        {
            ShowLogo();
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void comboBoxUnit_TextChanged(object sender, EventArgs e)
        {
            // Nothing is compared with projectinfo, so typing a value back to its old text still
            // leaves OK enabled.
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }
    }
}
