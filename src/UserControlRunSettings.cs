/*
 * Edits the settings of one run. Setup fills the text boxes from a RunInfo. It shows the MWD
 * groups or the VELLABEX71 offset group depending on ProjectInfo.ProjectType, and hides everything
 * for any other type. The wired TextChanged handlers enable Save and set GlobalClass.IsChanged.
 * Save parses the boxes back into runinfo, recomputes the gamma, mud and KCI corrections for MWD
 * runs, and raises RunChangeApplied. Calculate and the two Edit List buttons first parse the
 * geometry boxes into runinfo, so that the corrections and the zone dialogs work from the sizes
 * currently on screen. Until Setup runs, runinfo and projectinfo are fresh default objects.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TORMENEX
{
    public partial class UserControlRunSettings : UserControl
    {
        /// <summary>
        /// Raised only after Save has parsed every field of the current project type without an
        /// exception. The sender is a new object rather than this control, so subscribers cannot
        /// use it to find the control.
        /// </summary>
        public event EventHandler RunChangeApplied;
        /// <summary>
        /// Raised by the Close button. runinfo is not rolled back, so geometry written by Calculate
        /// or the Edit List buttons stays in it.
        /// </summary>
        public event EventHandler RunChangeCancelled;
        /// <summary>
        /// Created here so the field is never null before Setup replaces it with the caller's run.
        /// </summary>
        public RunInfo runinfo = new RunInfo();
        public ProjectInfo projectinfo = new ProjectInfo();

        public UserControlRunSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's objects in the two fields, then fills the boxes with values formatted
        /// as F3. For example, a hole size of 8.5 appears as 8.500, which Save later parses back
        /// under the same current culture.
        /// </summary>
        public void Setup(ProjectInfo pinfo, RunInfo rinfo)
        {
            projectinfo = pinfo;
            runinfo = rinfo;

            labelName.Text = runinfo.runname;
            labelMudDensityUnit.Text = projectinfo.MudDensityUnit;

            // Only the exact strings "MWD" and "VELLABEX71" select a layout. The comparison is
            // case-sensitive, so "mwd" falls through to the else branch.
            if (projectinfo.ProjectType == "MWD")
            {
                groupBoxVELLABEX71.Visible = false;

                groupBoxMWDOffset.Visible = true;
                groupBoxSurveyQA.Visible = true;
                textBoxSurveyOffset.Text = runinfo.surveyoffset.ToString("F3");
                textBoxGammaOffset.Text = runinfo.gammaoffset.ToString("F3");
                textBoxResistivityOffset.Text = runinfo.resistivityoffset.ToString("F3");
                textBoxTemperatureOffset.Text = runinfo.temperatureoffset.ToString("F3");

                groupBoxMWDTiein.Visible = true;
                textBoxMDepth.Text = runinfo.depthtiein.ToString("F3");
                textBoxTVD.Text = runinfo.TVDtiein.ToString("F3");
                textBoxAZ.Text = runinfo.aztiein.ToString("F3");
                textBoxINC.Text = runinfo.inctiein.ToString("F3");
                textBoxGT.Text = runinfo.gttiein.ToString("F3");
                textBoxDIP.Text = runinfo.diptiein.ToString("F3");
                textBoxBT.Text = runinfo.bttiein.ToString("F3");
                textBoxNS.Text = runinfo.NStiein.ToString("F3");
                textBoxEW.Text = runinfo.EWtiein.ToString("F3");

                groupBoxMWDWPR.Visible = true;
                // The combo box receives formatted text. A value such as 6.906 matches one of its
                // fixed items, while any other value is simply shown as text.
                comboBoxCollarSize.Text = runinfo.collarsize.ToString("F3");
                textBoxHoleSize.Text = runinfo.holesize.ToString("F3");
                textBoxPressureBarrel.Text = runinfo.pressurebarrel.ToString("F3");
                textBoxCollarID.Text = runinfo.collarID.ToString("F3");
                textBoxCollarOD.Text = runinfo.collarOD.ToString("F3");

                // The mud and KCI boxes show only the last zone in each list. An empty list leaves
                // whatever text those boxes already held.
                if (runinfo.MudDensityZoneList.Count > 0)
                {
                    textBoxMudDensity.Text = runinfo.MudDensityZoneList.Last().muddensity.ToString("F3");
                    textBoxMudCorrection.Text = runinfo.MudDensityZoneList.Last().mudcorrection.ToString("F3");
                }

                if (runinfo.KCIZoneList.Count > 0)
                {
                    textBoxKCIConcentration.Text = runinfo.KCIZoneList.Last().KCIconcentration.ToString("F3");
                    textBoxKCICorrection.Text = runinfo.KCIZoneList.Last().KCIcorrection.ToString("F3");
                }
                textBoxSurfaceRes.Text = runinfo.surfacemudresistivity.ToString("F3");
                textBoxSurfaceTemp.Text = runinfo.surfacetemp.ToString("F3");
                textBoxCollarCorrection.Text = runinfo.collarcorrection.ToString("F3");

                groupBoxMWDGamma.Visible = true;
                textBoxGammaCoefficient.Text = runinfo.gammacoefficient.ToString("F3");
            }
            else if (projectinfo.ProjectType == "VELLABEX71")
            {
                groupBoxMWDOffset.Visible = false;
                groupBoxMWDTiein.Visible = false;
                groupBoxMWDWPR.Visible = false;
                groupBoxMWDGamma.Visible = false;
                groupBoxSurveyQA.Visible = false;
                groupBoxGeneral.Visible = false;

                groupBoxVELLABEX71.Visible = true;
                // The offset group occupies the same area as the hidden MWD groups, so it is moved
                // to the top of the z-order.
                groupBoxVELLABEX71.BringToFront();
                textBoxGammaOffset71.Text = runinfo.gammaoffset.ToString("F3");
                textBoxTemperatureOffset71.Text = runinfo.temperatureoffset.ToString("F3");
                textBoxCapacitanceOffset71.Text = runinfo.capacitanceoffset.ToString("F3");
                textBoxCCLOffset71.Text = runinfo.CCLoffset.ToString("F3");
                textBoxRTDOffset71.Text = runinfo.RTDoffset.ToString("F3");
                textBoxPressureOffset71.Text = runinfo.pressureoffset.ToString("F3");
                textBoxSpinnerOffset71.Text = runinfo.spinneroffset.ToString("F3");
            }
            else
            {
                // Any other project type hides every group and both buttons, leaving only the
                // header with this message in place of the run name.
                labelName.Text = "No run settings for the project " + projectinfo.ProjectName;

                groupBoxMWDOffset.Visible = false;
                groupBoxMWDTiein.Visible = false;
                groupBoxMWDWPR.Visible = false;
                groupBoxMWDGamma.Visible = false;
                groupBoxVELLABEX71.Visible = false;
                groupBoxSurveyQA.Visible = false;
                groupBoxGeneral.Visible = false;
                buttonOK.Visible = false;
                buttonCancel.Visible = false;
            }

            // Filling the boxes above fires their TextChanged handlers, which enable Save and set
            // IsChanged. Resetting both here makes a freshly loaded run count as unchanged, so
            // this must stay after all the assignments.
            buttonOK.Enabled = false;
            GlobalClass.IsChanged = false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // For MWD the geometry is parsed before the correction calls because those calls
                // read holesize, pressurebarrel, collarID and collarOD from runinfo. Surface
                // resistivity, surface temperature and the coefficient are parsed last.
                if (projectinfo.ProjectType == "MWD")
                {
                    runinfo.gammaoffset = float.Parse(textBoxGammaOffset.Text);
                    runinfo.surveyoffset = float.Parse(textBoxSurveyOffset.Text);
                    runinfo.resistivityoffset = float.Parse(textBoxResistivityOffset.Text);
                    runinfo.temperatureoffset = float.Parse(textBoxTemperatureOffset.Text);

                    runinfo.depthtiein = float.Parse(textBoxMDepth.Text);
                    runinfo.inctiein = float.Parse(textBoxINC.Text);
                    runinfo.TVDtiein = float.Parse(textBoxTVD.Text);
                    runinfo.aztiein = float.Parse(textBoxAZ.Text);
                    runinfo.gttiein = float.Parse(textBoxGT.Text);
                    runinfo.diptiein = float.Parse(textBoxDIP.Text);
                    runinfo.bttiein = float.Parse(textBoxBT.Text);
                    runinfo.NStiein = float.Parse(textBoxNS.Text);
                    runinfo.EWtiein = float.Parse(textBoxEW.Text);

                    // Collar size is read from the combo box text, so a typed size that is not in
                    // the list is accepted as long as it parses.
                    runinfo.collarsize = double.Parse(comboBoxCollarSize.Text);
                    runinfo.holesize = double.Parse(textBoxHoleSize.Text);
                    runinfo.pressurebarrel = double.Parse(textBoxPressureBarrel.Text);
                    runinfo.collarID = double.Parse(textBoxCollarID.Text);
                    runinfo.collarOD = double.Parse(textBoxCollarOD.Text);

                    // This call runs inside the try, so an exception thrown by the correction code
                    // also ends in the message box below.
                    GlobalClass.CaculateGammaCorrection(runinfo, projectinfo.MudDensityUnit);

                    // Every stored zone has its correction recomputed from the current geometry
                    // and that zone's own density, not just the last zone shown on screen.
                    foreach (var item in runinfo.MudDensityZoneList)
                    {
                        item.mudcorrection = GlobalClass.MudCorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD, item.muddensity, projectinfo.MudDensityUnit);
                    }

                    foreach (var item in runinfo.KCIZoneList)
                    {
                        item.KCIcorrection = GlobalClass.KCICorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD, item.KCIconcentration);
                    }

                    runinfo.surfacemudresistivity = float.Parse(textBoxSurfaceRes.Text);
                    runinfo.surfacetemp = float.Parse(textBoxSurfaceTemp.Text);
                    runinfo.gammacoefficient = float.Parse(textBoxGammaCoefficient.Text);
                }
                else if (projectinfo.ProjectType == "VELLABEX71")
                {
                    runinfo.capacitanceoffset = float.Parse(textBoxCapacitanceOffset71.Text);
                    runinfo.CCLoffset = float.Parse(textBoxCCLOffset71.Text);
                    runinfo.RTDoffset = float.Parse(textBoxRTDOffset71.Text);
                    runinfo.pressureoffset = float.Parse(textBoxPressureOffset71.Text);
                    runinfo.spinneroffset = float.Parse(textBoxSpinnerOffset71.Text);
                    runinfo.gammaoffset = float.Parse(textBoxGammaOffset71.Text);
                    runinfo.temperatureoffset = float.Parse(textBoxTemperatureOffset71.Text);
                }
            }
            catch (Exception)
            {
                // Values are written to runinfo one at a time, so fields assigned before the
                // failing parse keep their new values. The return skips the event and the reset of
                // Save and IsChanged, which leaves Save enabled for another attempt.
                MessageBox.Show("Please input correct values");
                return;
            }

            // Checked for null because no handler may be subscribed to the event.
            if (RunChangeApplied != null)
                RunChangeApplied(new object(), new EventArgs());
            // Save is disabled and the flag cleared only after a successful parse and
            // notification.
            buttonOK.Enabled = false;
            GlobalClass.IsChanged = false;
        }

        /// <summary>
        /// Like the other TextChanged handlers below, this marks the run as edited. It also fires
        /// when code sets Text, as Setup and the Edit List buttons do.
        /// </summary>
        private void textBoxSurveyOffset_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxResistivityOffset_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxGammaOffset_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxTemperatureOffset_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void comboBoxCollarSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxHoleSize_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxSurfaceRes_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxSurfaceTemp_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxMDepth_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxTVD_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxINC_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxAZ_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        /// <summary>
        /// Only clears the global flag and notifies subscribers. The text boxes, runinfo and the
        /// enabled state of Save are all left as they are.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GlobalClass.IsChanged = false;
            if (RunChangeCancelled != null)
            {
                RunChangeCancelled(new object(), new EventArgs());
            }
        }

        private void textBoxPressureBarrel_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxCollarID_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxCollarOD_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxCollarDensity_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxMudDensity_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        /// <summary>
        /// Writes the geometry into runinfo without going through Save, then recomputes the
        /// corrections for display. The correction boxes it updates have no TextChanged handler, so
        /// Calculate on its own does not enable Save.
        /// </summary>
        private void buttonCaculate_Click(object sender, EventArgs e)
        {
            try
            {
                runinfo.collarsize = double.Parse(comboBoxCollarSize.Text);
                runinfo.holesize = double.Parse(textBoxHoleSize.Text);
                runinfo.pressurebarrel = double.Parse(textBoxPressureBarrel.Text);
                runinfo.collarID = double.Parse(textBoxCollarID.Text);
                runinfo.collarOD = double.Parse(textBoxCollarOD.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Please input correct values");
                return;
            }

            // Unlike in Save, this call sits outside the try, so an exception from the correction
            // code is not caught by this method.
            GlobalClass.CaculateGammaCorrection(runinfo, projectinfo.MudDensityUnit);

            // As in Save, each zone's correction is recomputed, even though only the last zone's
            // value is displayed.
            foreach (var item in runinfo.MudDensityZoneList)
            {
                item.mudcorrection = GlobalClass.MudCorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD, item.muddensity, projectinfo.MudDensityUnit);
            }

            foreach (var item in runinfo.KCIZoneList)
            {
                item.KCIcorrection = GlobalClass.KCICorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD, item.KCIconcentration);
            }

            textBoxCollarCorrection.Text = runinfo.collarcorrection.ToString("F3");
            // Only the last zone is shown. With three zones, the third zone's correction appears,
            // and an empty list leaves the box unchanged.
            if (runinfo.MudDensityZoneList.Count > 0)
            {
                textBoxMudCorrection.Text = runinfo.MudDensityZoneList.Last().mudcorrection.ToString("F3");
            }

            if (runinfo.KCIZoneList.Count > 0)
            {
                textBoxKCICorrection.Text = runinfo.KCIZoneList.Last().KCIcorrection.ToString("F3");
            }
        }

        private void comboBoxMudDensityUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                buttonOK.Enabled = true;
                GlobalClass.IsChanged = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The VELLABEX71 offset boxes follow the same pattern. Save reads them only when
        /// ProjectType is VELLABEX71.
        /// </summary>
        private void textBoxSpinnerOffset71_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxGammaOffset71_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxTemperatureOffset71_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxPressureOffset71_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxCCLOffset71_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxRTDOffset71_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxCapacitanceOffset71_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        /// <summary>
        /// This box is read-only, so the handler fires only when code sets the text, either in
        /// Setup or after the KCI dialog.
        /// </summary>
        private void textBoxKCIConcentration_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxGammaCoefficient_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxGT_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxDIP_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        private void textBoxBT_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
            GlobalClass.IsChanged = true;
        }

        /// <summary>
        /// Geometry is parsed into runinfo first so the dialog's Setup receives the sizes currently
        /// on screen. A value that fails to parse stops the method before the dialog opens.
        /// </summary>
        private void buttonMudDensityList_Click(object sender, EventArgs e)
        {
            try
            {
                runinfo.collarsize = double.Parse(comboBoxCollarSize.Text);
                runinfo.holesize = double.Parse(textBoxHoleSize.Text);
                runinfo.pressurebarrel = double.Parse(textBoxPressureBarrel.Text);
                runinfo.collarID = double.Parse(textBoxCollarID.Text);
                runinfo.collarOD = double.Parse(textBoxCollarOD.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Please input correct values");
                return;
            }

            FormMudDensityZone formmuddensity = new FormMudDensityZone();
            formmuddensity.StartPosition = FormStartPosition.CenterParent;
            formmuddensity.Setup(runinfo, projectinfo);

            if (formmuddensity.ShowDialog() == DialogResult.OK)
            {
                // An accepted list replaces the run's list, sorted by datetime in ascending order.
                // As a result, Last() below returns the zone with the latest datetime, not the one
                // entered last.
                runinfo.MudDensityZoneList = formmuddensity.MudDensityZoneList.OrderBy(p => p.datetime).ToList();
            }

            // This runs even when the dialog is cancelled. Setting textBoxMudDensity fires its
            // TextChanged handler, which enables Save.
            if (runinfo.MudDensityZoneList.Count > 0)
            {
                textBoxMudDensity.Text = runinfo.MudDensityZoneList.Last().muddensity.ToString("F3");
                textBoxMudCorrection.Text = runinfo.MudDensityZoneList.Last().mudcorrection.ToString("F3");
            }
        }

        /// <summary>
        /// Follows the same flow as the mud density list, but for KCI zones. The concentration box
        /// it refreshes is also wired to enable Save.
        /// </summary>
        private void buttonKCIList_Click(object sender, EventArgs e)
        {
            try
            {
                runinfo.collarsize = double.Parse(comboBoxCollarSize.Text);
                runinfo.holesize = double.Parse(textBoxHoleSize.Text);
                runinfo.pressurebarrel = double.Parse(textBoxPressureBarrel.Text);
                runinfo.collarID = double.Parse(textBoxCollarID.Text);
                runinfo.collarOD = double.Parse(textBoxCollarOD.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Please input correct values");
                return;
            }

            FormKCIZone formkci = new FormKCIZone();
            formkci.StartPosition = FormStartPosition.CenterParent;
            formkci.Setup(runinfo, projectinfo);

            if (formkci.ShowDialog() == DialogResult.OK)
            {
                // Sorted by datetime so that the last entry shown below is the zone with the
                // latest datetime.
                runinfo.KCIZoneList = formkci.KCIZoneList.OrderBy(p => p.datetime).ToList();
            }

            if (runinfo.KCIZoneList.Count > 0)
            {
                textBoxKCIConcentration.Text = runinfo.KCIZoneList.Last().KCIconcentration.ToString("F3");
                textBoxKCICorrection.Text = runinfo.KCIZoneList.Last().KCIcorrection.ToString("F3");
            }
        }
    }
}
