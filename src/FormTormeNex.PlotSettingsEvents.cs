/*
 * Imports LAS data into the selected plot and handles the plot, track and curve settings events of
 * the main form. LoadLASFile runs a modal FormLASData dialog, copies the chosen records into the
 * current plot as full records and as one short record per value, then resets the tie-in, the time
 * and depth ranges and the display. Most handlers write a control's value straight into Plots or
 * projectTags at currentplotindex, currenttrackindex and currentcurvetagindex, so these indexes
 * must point at the item the controls show. The tree view mirrors Plots as root, then plots, then
 * tracks, then curves, and several handlers index into it by those same positions. The connection
 * helpers update the status strip, marshalling onto the UI thread when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Copies the chosen LAS data into Plots[currentplotindex] and makes it the active data
        /// set. It also replaces projectTags, the depth unit and the header fields, rebuilds the
        /// tag combo box, the tie-in and the time and depth ranges, and ends with DisplayDataShort.
        /// A Cancel on the dialog, or no records chosen, leaves the plot unchanged.
        /// </summary>
        private void LoadLASFile()
        {
            // A negative index means no plot is selected, and every later step indexes formLASData
            // and Plots with it.
            if (currentplotindex < 0)
            {
                MessageBox.Show("Please open a project first");
                return;
            }
            //~We will take the plotinfo and updateplot it's data.

            if (formLASData[currentplotindex].IsDisposed)
            {
                // The dialog for each plot is kept and reused, so its settings persist between
                // imports; a new one is made only once it has been disposed.
                formLASData[currentplotindex] = new FormLASData();
            }
            // Hands the dialog the current project, run and plot, the literal 0 and the project's
            // tags; the results are read back from the dialog's fields after it closes.
            formLASData[currentplotindex].Setup(CurrentProjectInfo, CurrentRunInfo, Plots[currentplotindex], 0, projectTags);
            formLASData[currentplotindex].StartPosition = FormStartPosition.CenterParent;
            if (formLASData[currentplotindex].ShowDialog() == DialogResult.OK)
            {
                // Nothing has been touched yet, so returning here leaves the plot and project as
                // they were.
                if (formLASData[currentplotindex].DataRecordArrayLASTotal.Count == 0)
                {
                    MessageBox.Show("No data selected");
                    return;
                }
                // Only the number of tags is compared; a project with no tags yet takes the new
                // set without asking.
                if (projectTags.Count != 0)
                {
                    if (projectTags.Count != formLASData[currentplotindex].datatagsTotal.Count)
                    {
                        DialogResult result = MessageBox.Show("The data set in the selected LAS files is different from the one in current project. Do you want to clear the current track layout before proceeding?", "Warning", MessageBoxButtons.YesNoCancel);
                        // Cancel aborts the import before any state changes.
                        if (result == DialogResult.Cancel)
                            return;
                        else if (result == DialogResult.No)
                        {
                            // No keeps the current track layout and just refills the tag combo box
                            // from the project's current tags.
                            this.SetComboBoxTagCurveSettingsWithProjectTags();
                        }
                        else
                        {
                            try
                            {
                                // Yes deletes the saved plot settings and rebuilds the plots and
                                // tree from the settings loader. ProjectFolder is joined to the
                                // project name with no separator, so it has to end with one. Any
                                // failure in these four steps is ignored and the import carries
                                // on.
                                File.Delete(ProjectFolder + this.CurrentProjectName + "\\PLOT_SETTINGS.xml");
                                this.LoadPlotSettingsXML(ProjectFolder + this.CurrentProjectName);
                                this.SetupPlotsFromXML();
                                this.SetupTreeView();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                this.datarequestmode = 2;

                // From here on the LAS dialog's tag set, depth unit and header fields become the
                // project's own.
                this.projectTags = formLASData[currentplotindex].datatagsTotal;
                this.CurrentProjectInfo.DepthUnit = formLASData[currentplotindex].lasProjectInfo.DepthUnit;
                this.headerInfo.Company = formLASData[currentplotindex].lasHeaderInfo.Company;
                this.headerInfo.Well = formLASData[currentplotindex].lasHeaderInfo.Well;
                this.headerInfo.Field = formLASData[currentplotindex].lasHeaderInfo.Field;
                this.headerInfo.WellLocation = formLASData[currentplotindex].lasHeaderInfo.WellLocation;
                this.headerInfo.Country = formLASData[currentplotindex].lasHeaderInfo.Country;
                this.headerInfo.State = formLASData[currentplotindex].lasHeaderInfo.State;
                this.headerInfo.DateStart = formLASData[currentplotindex].lasHeaderInfo.DateStart;
                this.headerInfo.DateEnd = formLASData[currentplotindex].lasHeaderInfo.DateEnd;
                this.headerInfo.WellID = formLASData[currentplotindex].lasHeaderInfo.WellID;

                this.Plots[currentplotindex].dataversion = formLASData[currentplotindex].dataversion;

                // Both lists are emptied so the import replaces the plot's data rather than adding
                // to it.
                Plots[currentplotindex].DataRecordArray.Clear();
                Plots[currentplotindex].DataRecordShortArray.Clear();
                Plots[currentplotindex].DepthUnit = formLASData[currentplotindex].lasProjectInfo.DepthUnit;
                // The plot index is captured before SetupTreeView rebuilds the tree, and is used
                // to reselect this plot's node, a child of the root node.
                int tempindex = currentplotindex;
                SetupTreeView();
                treeViewPlotOption.SelectedNode = treeViewPlotOption.Nodes[0].Nodes[tempindex];
                int idx = 0;

                // Each chosen record gives one full DataRecord, and each of its values also gives
                // one DataRecordShort.
                for (int i = 0; i < formLASData[currentplotindex].DataRecordArrayLASTotal.Count; i++)
                {
                    DataRecord dr = formLASData[currentplotindex].DataRecordArrayLASTotal[i];
                    // A record is kept if it is valid or visible; a record that is neither is
                    // dropped.
                    if (dr.valid == true || dr.visible == true)
                    {
                        DataRecord d = new DataRecord();
                        d.datetime = dr.datetime;
                        d.depth = dr.depth;
                        d.recordnumber = dr.recordnumber;
                        d.tvdepth = dr.tvdepth;
                        d.drillingmode = dr.drillingmode;
                        d.sourceid = dr.sourceid;
                        // A dialog drilling mode of 0 keeps each record's own visibility;
                        // otherwise only records whose drillingmode plus one equals it stay
                        // visible. For example, dialog mode 2 keeps records with drillingmode 1
                        // visible and hides all others, though they are still copied.
                        if (formLASData[currentplotindex].drillingmode == 0 || formLASData[currentplotindex].drillingmode == dr.drillingmode + 1)
                        {
                            d.visible = dr.visible;
                        }
                        else
                        {
                            d.visible = false;
                        }
                        // The values go into a new list, so the plot's record does not share its
                        // value list with the dialog's record.
                        List<double> dl = new List<double>();
                        foreach (double dtd in dr.valuelist)
                        {
                            dl.Add(dtd);
                        }
                        d.valuelist = dl;
                        Plots[currentplotindex].DataRecordArray.Add(d);

                        // Short records are numbered by a running counter across the whole import,
                        // and tagidx is the value's position in the record. Two records with three
                        // values each give record numbers 0 to 5 and tagidx 0, 1, 2, 0, 1, 2.
                        for (int ii = 0; ii < dr.valuelist.Count; ii++)
                        {
                            DataRecordShort drs = new DataRecordShort();
                            drs.datetime = dr.datetime;
                            drs.depth = (float)dr.depth;
                            drs.recordnumber = idx++;
                            drs.tvdepth = (float)dr.tvdepth;
                            drs.tagidx = (short)ii;
                            drs.value = (float)dr.valuelist[ii];
                            // The short record takes the full record's drilling-mode-filtered
                            // visibility.
                            drs.visible = d.visible;
                            Plots[currentplotindex].DataRecordShortArray.Add(drs);
                        }
                    }
                }
                // The curve tag combo box is refilled from the imported tag set, in the dialog's
                // order.
                this.comboBoxTagCurveSettings.Items.Clear();
                for (int i = 0; i < formLASData[currentplotindex].datatagsTotal.Count; i++)
                {
                    this.comboBoxTagCurveSettings.Items.Add(formLASData[currentplotindex].datatagsTotal[i].DataTag);
                }

                // The form's working lists now refer to this plot's lists, so later changes
                // through either name touch the same data.
                DataRecordArray = Plots[currentplotindex].DataRecordArray;
                DataRecordShortArray = Plots[currentplotindex].DataRecordShortArray;

                // This can still happen when every chosen record was neither valid nor visible;
                // the tie-in code below reads element 0.
                if (DataRecordArray.Count == 0)
                {
                    {
                        MessageBox.Show("No data selected");
                        return;
                    }
                }

                // The tie-in starts at the first kept record in list order: measured depth and TVD
                // both take its depth, and inclination is set to 0.
                this.textBoxTieInMDepth.Text = (DataRecordArray[0].depth).ToString("F3");
                this.textBoxTieInTVD.Text = (DataRecordArray[0].depth).ToString("F3");
                this.textBoxTieInINC.Text = "0";
                this.CurrentRunInfo.inctiein = 0;
                this.CurrentRunInfo.depthtiein = DataRecordArray[0].depth;
                this.CurrentRunInfo.TVDtiein = DataRecordArray[0].depth;
                // The group box caption shows that first record's time, for example "Survey Tie-in
                // at 2000-01-31 13:05:00".
                this.groupBoxTieIn.Text = "Survey Tie-in at " + DataRecordArray[0].datetime.ToString("yyyy-MM-dd HH:mm:ss");
                // The time and depth ranges cover visible records only; the first visible record
                // seeds all four bounds and later ones widen them. If no record is visible,
                // TimeMin, TimeMax, DepthMin and DepthMax keep the values they had before.
                bool istimenotset = true;
                foreach (DataRecord dr in this.Plots[currentplotindex].DataRecordArray)
                {
                    if (dr.visible)
                    {
                        if (istimenotset)
                        {
                            TimeMin = dr.datetime;
                            TimeMax = dr.datetime;
                            DepthMin = dr.depth;
                            DepthMax = dr.depth;
                            istimenotset = false;
                        }
                        else
                        {
                            if (dr.datetime < TimeMin)
                                TimeMin = dr.datetime;
                            if (dr.datetime > TimeMax)
                                TimeMax = dr.datetime;
                            if (dr.depth < DepthMin)
                                DepthMin = dr.depth;
                            if (dr.depth > DepthMax)
                                DepthMax = dr.depth;
                        }
                    }
                }

                // Enables the data, file option and settings panels and the first settings tab
                // once data is loaded.
                this.splitContainerMain.Panel2.Enabled = true;
                this.splitContainerFileOption.Panel2.Enabled = true;
                this.splitContainerSettings.Panel2.Enabled = true;
                this.panelControl.Visible = true;

                this.tabControlSettingsFilter.TabPages[0].Enabled = true;

                // The time pickers and depth boxes are filled from the ranges found above, with
                // depths shown to three decimals.
                this.dateTimePickerStartTime.Value = TimeMin;
                this.dateTimePickerEndTime.Value = TimeMax;

                this.textBoxStartDepth.Text = DepthMin.ToString("F3");
                this.textBoxEndDepth.Text = DepthMax.ToString("F3");

                // Draws the newly loaded short records.
                DisplayDataShort();
            }
        }

        #region Events

        /// <summary>
        /// Stores the axis type, then rebuilds the scale choices for it. Any index up to 1,
        /// including -1 for no selection, is treated as a depth axis with ratio scales; any higher
        /// index is treated as a time axis with hour scales.
        /// </summary>
        private void comboBoxYAxisType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count)
            {
                this.Plots[currentplotindex].YAxisType = comboBoxYAxisType.SelectedIndex;
                // Depth axes let the user pick the depth unit, and the scale list depends on it.
                if (comboBoxYAxisType.SelectedIndex <= 1)
                {
                    this.comboBoxDepthUnit.Enabled = true;
                    comboBoxDepthUnit.Text = Plots[currentplotindex].DepthUnit;
                    comboBoxScale.Items.Clear();
                    // Feet get 120, 240, 600 and 1200 ahead of the values metres also get; "In 2
                    // Pages" is always offered last.
                    if (Plots[currentplotindex].DepthUnit == "ft")
                    {
                        comboBoxScale.Items.Add("120");
                        comboBoxScale.Items.Add("240");
                        comboBoxScale.Items.Add("600");
                        comboBoxScale.Items.Add("1200");
                        comboBoxScale.Items.Add("100");
                        comboBoxScale.Items.Add("200");
                        comboBoxScale.Items.Add("500");
                        comboBoxScale.Items.Add("1000");
                        comboBoxScale.Items.Add("In 2 Pages");
                    }
                    else
                    {
                        comboBoxScale.Items.Add("100");
                        comboBoxScale.Items.Add("200");
                        comboBoxScale.Items.Add("500");
                        comboBoxScale.Items.Add("1000");
                        comboBoxScale.Items.Add("In 2 Pages");
                    }
                    // A DepthScale of 0 stands for "In 2 Pages", matching how
                    // comboBoxScale_SelectedIndexChanged stores that choice.
                    if (Plots[currentplotindex].DepthScale == 0)
                    {
                        comboBoxScale.Text = "In 2 Pages";
                    }
                    else
                    {
                        comboBoxScale.Text = Plots[currentplotindex].DepthScale.ToString();
                    }
                    this.labelScaleUnit.Text = "1 :";
                    this.labelHours.Visible = false;
                }
                else
                {
                    // Time scales are hours per inch. A TimeScale below 1 is shown with one
                    // decimal (0.5 gives "0.5"), larger ones with none (6 gives "6").
                    this.labelScaleUnit.Text = "1 inch =";
                    comboBoxScale.Items.Clear();
                    comboBoxScale.Items.Add("0.1");
                    comboBoxScale.Items.Add("0.5");
                    comboBoxScale.Items.Add("1");
                    comboBoxScale.Items.Add("6");
                    comboBoxScale.Items.Add("24");
                    if (Plots[currentplotindex].TimeScale < 1)
                    {
                        comboBoxScale.Text = Plots[currentplotindex].TimeScale.ToString("f1");
                    }
                    else
                    {
                        comboBoxScale.Text = Plots[currentplotindex].TimeScale.ToString("f0");
                    }
                    this.labelHours.Visible = true;
                }
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Stores the new depth unit and, on a depth axis, rebuilds the scale list for it just as
        /// the axis type handler does, showing the plot's stored DepthScale.
        /// </summary>
        private void comboBoxDepthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0)
            {
                this.Plots[currentplotindex].DepthUnit = comboBoxDepthUnit.Text;

                if (comboBoxYAxisType.SelectedIndex <= 1)
                {
                    comboBoxScale.Items.Clear();
                    if (Plots[currentplotindex].DepthUnit == "ft")
                    {
                        comboBoxScale.Items.Add("120");
                        comboBoxScale.Items.Add("240");
                        comboBoxScale.Items.Add("600");
                        comboBoxScale.Items.Add("1200");
                        comboBoxScale.Items.Add("100");
                        comboBoxScale.Items.Add("200");
                        comboBoxScale.Items.Add("500");
                        comboBoxScale.Items.Add("1000");
                        comboBoxScale.Items.Add("In 2 Pages");
                        comboBoxScale.Text = Plots[currentplotindex].DepthScale.ToString();
                    }
                    else
                    {
                        comboBoxScale.Items.Add("100");
                        comboBoxScale.Items.Add("200");
                        comboBoxScale.Items.Add("500");
                        comboBoxScale.Items.Add("1000");
                        comboBoxScale.Items.Add("In 2 Pages");
                        comboBoxScale.Text = Plots[currentplotindex].DepthScale.ToString();
                    }
                    this.labelScaleUnit.Text = "1 :";
                    this.labelHours.Visible = false;
                }
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Writes the chosen scale back into the plot. Only axis index 2 stores a TimeScale; every
        /// other index stores a DepthScale.
        /// </summary>
        private void comboBoxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0)
            {
                if (comboBoxYAxisType.SelectedIndex == 2)
                {
                    this.Plots[currentplotindex].TimeScale = Double.Parse(this.comboBoxScale.Text);
                }
                else
                {
                    // "In 2 Pages" is saved as a DepthScale of 0; any other text has to parse as a
                    // number.
                    if (comboBoxScale.Text != "In 2 Pages")
                        this.Plots[currentplotindex].DepthScale = Double.Parse(this.comboBoxScale.Text);
                    else
                        this.Plots[currentplotindex].DepthScale = 0;
                }
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Renames the current track in the model and on its tree node. The node sits at root, then
        /// plot, then track, so the tree order has to match Plots. Any exception, such as an index
        /// with no node behind it, is ignored.
        /// </summary>
        private void textBoxTrackSettingsName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (currentplotindex >= 0 && currentplotindex < Plots.Count)
                {
                    this.Plots[currentplotindex].TrackInfoList[currenttrackindex].Name = textBoxTrackSettingsName.Text;
                }
                this.treeViewPlotOption.Nodes[0].Nodes[currentplotindex].Nodes[currenttrackindex].Text = textBoxTrackSettingsName.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each of the eight colour pickers writes one slot, 0 to 7, of the current track's
        /// ColorList. Nothing is stored when no plot or track is selected, but focus still moves to
        /// the apply button.
        /// </summary>
        private void colorPicker1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count && currenttrackindex >= 0)
            {
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[0] = colorPicker1.SelectedValue;
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Stores slot 1 of the track's colours.
        /// </summary>
        private void colorPicker2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count && currenttrackindex >= 0)
            {
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[1] = colorPicker2.SelectedValue;
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Stores slot 2 of the track's colours.
        /// </summary>
        private void colorPicker3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count && currenttrackindex >= 0)
            {
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[2] = colorPicker3.SelectedValue;
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Stores slot 3 of the track's colours.
        /// </summary>
        private void colorPicker4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count && currenttrackindex >= 0)
            {
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[3] = colorPicker4.SelectedValue;
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Stores slot 4 of the track's colours.
        /// </summary>
        private void colorPicker5_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (currentplotindex >= 0 && currentplotindex < Plots.Count && currenttrackindex >= 0)
            {
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[4] = colorPicker5.SelectedValue;
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Stores slot 5 of the track's colours.
        /// </summary>
        private void colorPicker6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count && currenttrackindex >= 0)
            {
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[5] = colorPicker6.SelectedValue;
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Stores slot 6 of the track's colours.
        /// </summary>
        private void colorPicker7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count && currenttrackindex >= 0)
            {
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[6] = colorPicker7.SelectedValue;
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Stores slot 7 of the track's colours.
        /// </summary>
        private void colorPicker8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count && currenttrackindex >= 0)
            {
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[7] = colorPicker8.SelectedValue;
            }
            this.buttonApplyChange.Focus();
        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When bDescriptionCurveSettingChanged is false this change is not stored; the flag is
        /// then set to true, so every later edit is stored.
        /// </summary>
        private void textBoxDescriptionCurveSettings_TextChanged(object sender, EventArgs e)
        {
            if (this.bDescriptionCurveSettingChanged)
            {
                // The description is looked up by the tag name in the combo box; a name not found
                // in the project's tags (-1) stores nothing.
                int idx = GetTagIdx(comboBoxTagCurveSettings.Text);
                if (idx == -1)
                    return;
                // The same text is written to the project tag and to the current curve, with
                // commas turned into spaces, so "Pressure, bar" is stored as "Pressure  bar".
                this.projectTags[idx].Description = textBoxDescriptionCurveSettings.Text.Replace(',', ' ');
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].Description = textBoxDescriptionCurveSettings.Text.Replace(',', ' ');
            }
            this.bDescriptionCurveSettingChanged = true;
        }

        private void textBoxMin_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxMax_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the inclination, TVD and measured depth tie-in values, recomputes TVD and
        /// refreshes the survey and realtime views. These go into CurrentRunInfoRealtime, not the
        /// CurrentRunInfo that LoadLASFile sets.
        /// </summary>
        private void buttonTieIn_Click(object sender, EventArgs e)
        {
            try
            {
                // The fields are parsed one at a time, so if a later box fails to parse, the
                // values already parsed stay stored before the message is shown.
                this.CurrentRunInfoRealtime.inctiein = Double.Parse(textBoxTieInINC.Text);
                this.CurrentRunInfoRealtime.TVDtiein = Double.Parse(textBoxTieInTVD.Text);
                this.CurrentRunInfoRealtime.depthtiein = Double.Parse(textBoxTieInMDepth.Text);
                this.CalculateTVD();
                this.dataGridViewSurveyData.Invalidate();
                this.dataGridViewRealtime.Invalidate();
                // The realtime plot is redrawn only for axis type 1.
                if (this.CurrentPlotInfo.YAxisType == 1)
                {
                    this.DrawRealtimePlot();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input correct values");
                return;
            }
            // Reached only when every value parsed, since the catch returns first.
            this.DisplayDataShort();
        }

        private void textBoxTieInINC_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both print commands run the same short-record printing; isFinalPrint is true for this
        /// one and false for the other.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isFinalPrint = true;
            this.StartPrintShort();
        }
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            isFinalPrint = false;
            this.StartPrintShort();
        }

        /// <summary>
        /// Opens the advanced settings for the current track and, on OK, puts the track the dialog
        /// returns into the list, then copies its name and all eight colours back into the
        /// controls.
        /// </summary>
        private void buttonAdvancedTrackSettings_Click(object sender, EventArgs e)
        {
            if (currentplotindex >= 0 && currentplotindex < Plots.Count)
            {
                FormAdvancedTrackSettings frmats = new FormAdvancedTrackSettings(this.Plots[currentplotindex].TrackInfoList[currenttrackindex]);
                frmats.StartPosition = FormStartPosition.CenterParent;
                if (DialogResult.OK == frmats.ShowDialog())
                {
                    this.Plots[currentplotindex].TrackInfoList[currenttrackindex] = frmats.tinfo;
                    this.textBoxTrackSettingsName.Text = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].Name;
                    this.colorPicker1.SelectedValue = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[0];
                    this.colorPicker2.SelectedValue = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[1];
                    this.colorPicker3.SelectedValue = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[2];
                    this.colorPicker4.SelectedValue = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[3];
                    this.colorPicker5.SelectedValue = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[4];
                    this.colorPicker6.SelectedValue = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[5];
                    this.colorPicker7.SelectedValue = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[6];
                    this.colorPicker8.SelectedValue = this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ColorList[7];
                }
            }
        }

        /// <summary>
        /// Stores the chosen scale type on the current track; any exception, such as no track
        /// selected, is ignored.
        /// </summary>
        private void comboBoxScaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (currentplotindex >= 0 && currentplotindex < Plots.Count)
                {
                    this.Plots[currentplotindex].TrackInfoList[currenttrackindex].ScaleType = comboBoxScaleType.SelectedIndex;
                }
            }
            catch (Exception)
            {
            }
            this.buttonApplyChange.Focus();
        }

        /// <summary>
        /// Appends a new plot with three empty-named tracks and adds a matching subtree to the
        /// tree.
        /// </summary>
        private void addPlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // At most three plots are allowed.
            if (this.Plots.Count >= 3)
            {
                MessageBox.Show("Maximum 3 plots can been added");
                return;
            }
            if (treeViewPlotOption.SelectedNode != null)
            {
                // The new plot is named from the count before adding, so with one plot it becomes
                // "Plot 2". The node names are built after adding, so they are "Plot_2" and
                // "Track_2_1" to "Track_2_3".
                string pn = "Plot " + (this.Plots.Count + 1).ToString();
                PlotInfo plotInfo = new PlotInfo(pn);
                plotInfo.TrackInfoList.Add(new TrackInfo("Track 1"));
                plotInfo.TrackInfoList.Add(new TrackInfo("Track 2"));
                plotInfo.TrackInfoList.Add(new TrackInfo("Track 3"));
                plotInfo.DepthUnit = this.CurrentProjectInfo.DepthUnit;
                this.Plots.Add(plotInfo);
                TreeNode node0 = new TreeNode();
                node0.Text = pn;
                node0.Name = "Plot_" + Plots.Count;
                node0.ContextMenuStrip = this.contextMenuStripRemovePlot;
                int idx = 0;
                foreach (TrackInfo ti in plotInfo.TrackInfoList)
                {
                    ++idx;
                    TreeNode node1 = new TreeNode();
                    node1.Name = "Track_" + Plots.Count + "_" + idx;
                    node1.Text = ti.Name;
                    // Adds a node, with the remove-curve menu, for each curve the new track
                    // already holds.
                    foreach (CurveTag ct in ti.CurveTagList)
                    {
                        TreeNode node2 = new TreeNode();
                        node2.Text = ct.DataTag;
                        node2.ContextMenuStrip = this.contextMenuStripRemoveCurve;
                        node1.Nodes.Add(node2);
                    }
                    node1.ContextMenuStrip = this.contextMenuStripAddCurve;
                    node0.Nodes.Add(node1);
                }
                // The subtree is added under whichever node is selected and then fully expanded.
                treeViewPlotOption.SelectedNode.Nodes.Add(node0);
                treeViewPlotOption.SelectedNode.ExpandAll();
            }
        }

        /// <summary>
        /// Removes the selected plot node and the plot at the same position among its siblings, so
        /// tree order and Plots order must stay the same.
        /// </summary>
        private void removePlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewPlotOption.SelectedNode != null)
            {
                // The index is read before Remove, since after removal the node no longer has a
                // parent.
                int idx = treeViewPlotOption.SelectedNode.Parent.Nodes.IndexOf(treeViewPlotOption.SelectedNode);
                treeViewPlotOption.SelectedNode.Remove();
                Plots.RemoveAt(idx);
            }
        }

        /// <summary>
        /// Renames the current plot in the model and on its tree node; any exception is ignored.
        /// </summary>
        private void textBoxPlotName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (currentplotindex >= 0 && currentplotindex < Plots.Count)
                {
                    this.Plots[currentplotindex].Name = textBoxPlotName.Text;
                }
                this.treeViewPlotOption.Nodes[0].Nodes[currentplotindex].Text = textBoxPlotName.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks for an LAS file and shows it in the report viewer with the project's tags. Reset
        /// clears the dialog's earlier settings before the filter is set, and the viewer form is
        /// reused unless it has been disposed.
        /// </summary>
        private void buttonViewReport_Click(object sender, EventArgs e)
        {
            this.openFileDialogReport.Reset();
            this.openFileDialogReport.Filter = "LAS files(*.las)|*.las";
            if (this.openFileDialogReport.ShowDialog() == DialogResult.OK)
            {
                if (this.formViewReport.IsDisposed)
                {
                    this.formViewReport = new FormViewReport();
                }
                this.formViewReport.Setup(this.projectTags, openFileDialogReport.FileName);
                this.formViewReport.StartPosition = FormStartPosition.CenterParent;
                this.formViewReport.ShowDialog();
            }
        }

        private void panelPlotName_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanelPlot_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label22_Click(object sender, EventArgs e)
        {

        }

        private void TVD_Click(object sender, EventArgs e)
        {

        }

        private void textBoxTieInMDepth_TextChanged(object sender, EventArgs e)
        {

        }

        private void label23_Click(object sender, EventArgs e)
        {

        }

        private void textBoxTieInTVD_TextChanged(object sender, EventArgs e)
        {

        }

        private void dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void checkBoxStartTime_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets smoothing on both the project tag named in the combo box and the current curve; an
        /// unknown tag name does nothing.
        /// </summary>
        private void checkBoxSmooth_CheckedChanged(object sender, EventArgs e)
        {
            int idx = GetTagIdx(comboBoxTagCurveSettings.Text);
            if (idx == -1)
                return;
            try
            {
                this.projectTags[idx].Smoothing = checkBoxSmooth.Checked;
                this.Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].Smoothing = checkBoxSmooth.Checked;
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct value");
            }
        }

        /// <summary>
        /// Stores the smoothing span on the project tag and the current curve while the user types.
        /// </summary>
        private void textBoxSmoothSpan_TextChanged(object sender, EventArgs e)
        {
            int idx = GetTagIdx(comboBoxTagCurveSettings.Text);
            if (idx == -1)
                return;
            try
            {
                // A lone "-" is skipped, so typing the start of a negative number shows no error;
                // any other text that does not parse, empty text included, shows the message.
                if (textBoxSmoothSpan.Text != "-")
                {
                    this.projectTags[idx].SmoothSpan = Double.Parse(textBoxSmoothSpan.Text);
                    this.Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].SmoothSpan = Double.Parse(textBoxSmoothSpan.Text);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct value");
            }
        }

        private void tabPageSettingsCurve_Click(object sender, EventArgs e)
        {

        }

        private void FormTormeNex_Load(object sender, EventArgs e)
        {

        }

        private void TVD_Click_1(object sender, EventArgs e)
        {

        }

        private void panelDataControl_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void buttonPlotNormal_Click_1(object sender, EventArgs e)
        {

        }

        private void userControlPlot_Load(object sender, EventArgs e)
        {

        }

        private void panelControl_Paint_1(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Tries to connect and shows the result in the status strip: green "Connected" on success,
        /// red "Disconnected from server" with the received label cleared on failure or on any
        /// exception.
        /// </summary>
        private bool ConnectToServer()
        {
            try
            {
                if (client.Connect())
                {
                    // From another thread the label update is queued with BeginInvoke, so it may
                    // run after this method has already returned.
                    if (this.statusStripMain.InvokeRequired)
                    {
                        statusStripMain.BeginInvoke(new Action(() =>
                        {
                            this.toolStripStatusLabelConnection.Text = "Connected";
                            this.toolStripStatusLabelConnection.ForeColor = Color.Green;
                        }));
                    }
                    else
                    {
                        this.toolStripStatusLabelConnection.Text = "Connected";
                        this.toolStripStatusLabelConnection.ForeColor = Color.Green;
                    }
                    return true;
                }
                else
                {
                    if (this.statusStripMain.InvokeRequired)
                    {
                        statusStripMain.BeginInvoke(new Action(() =>
                        {
                            this.toolStripStatusLabelConnection.Text = "Disconnected from server";
                            this.toolStripStatusLabelConnection.ForeColor = Color.Red;
                            this.toolStripStatusLabelReceived.Text = "";
                        }));
                    }
                    else
                    {
                        this.toolStripStatusLabelConnection.Text = "Disconnected from server";
                        this.toolStripStatusLabelConnection.ForeColor = Color.Red;
                        this.toolStripStatusLabelReceived.Text = "";
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                if (this.statusStripMain.InvokeRequired)
                {
                    statusStripMain.BeginInvoke(new Action(() =>
                    {
                        this.toolStripStatusLabelConnection.Text = "Disconnected from server";
                        this.toolStripStatusLabelConnection.ForeColor = Color.Red;
                        this.toolStripStatusLabelReceived.Text = "";
                    }));
                }
                else
                {
                    this.toolStripStatusLabelConnection.Text = "Disconnected from server";
                    this.toolStripStatusLabelConnection.ForeColor = Color.Red;
                    this.toolStripStatusLabelReceived.Text = "";
                }
                return false;
            }
        }

        /// <summary>
        /// Closes the client and shows the disconnected status. It returns false only if Close
        /// throws, and the status is shown either way.
        /// </summary>
        private bool DisconnectFromServer()
        {
            try
            {
                client.Close();
                if (this.statusStripMain.InvokeRequired)
                {
                    statusStripMain.BeginInvoke(new Action(() =>
                    {
                        this.toolStripStatusLabelConnection.Text = "Disconnected from server";
                        this.toolStripStatusLabelConnection.ForeColor = Color.Red;
                        this.toolStripStatusLabelReceived.Text = "";
                    }));
                }
                else
                {
                    this.toolStripStatusLabelConnection.Text = "Disconnected from server";
                    this.toolStripStatusLabelConnection.ForeColor = Color.Red;
                    this.toolStripStatusLabelReceived.Text = "";
                }
                return true;
            }
            catch (Exception)
            {
                if (this.statusStripMain.InvokeRequired)
                {
                    statusStripMain.BeginInvoke(new Action(() =>
                    {
                        this.toolStripStatusLabelConnection.Text = "Disconnected from server";
                        this.toolStripStatusLabelConnection.ForeColor = Color.Red;
                        this.toolStripStatusLabelReceived.Text = "";
                    }));
                }
                else
                {
                    this.toolStripStatusLabelConnection.Text = "Disconnected from server";
                    this.toolStripStatusLabelConnection.ForeColor = Color.Red;
                    this.toolStripStatusLabelReceived.Text = "";
                }
                return false;
            }
        }

        /// <summary>
        /// 0 disables the apply button, report panel, settings tabs, plot tree and data view tabs.
        /// 1 enables them and the report menu item, which 0 leaves as it is. Any other value
        /// changes nothing.
        /// </summary>
        private void EnablePanels(int flag)
        {
            if (flag == 0)
            {
                this.buttonApplyChange.Enabled = false;
                this.panelReport.Enabled = false;
                this.tabControlSettingsFilter.Enabled = false;
                this.treeViewPlotOption.Enabled = false;
                this.tabControlDataView.Enabled = false;
            }
            else if (flag == 1)
            {
                this.buttonApplyChange.Enabled = true;
                this.panelReport.Enabled = true;
                this.tabControlSettingsFilter.Enabled = true;
                this.treeViewPlotOption.Enabled = true;
                this.tabControlDataView.Enabled = true;
                this.reportToolStripMenuItem.Enabled = true;
            }
        }

        private void RegisterEvents()
        {

        }

        #endregion
    }
}
