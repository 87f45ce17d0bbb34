/*
 * Handles the plot setup on the main form and the step that brings recorded data into a plot.
 * Curve entries in the plot-options tree track the Plots, TrackInfoList and CurveTagList lists by
 * position, so adding or removing a tree node must change the matching list index. The
 * curve-settings controls read from and write to both the selected curve and the shared
 * projectTags list. LoadMemoryData copies filtered records from a per-plot FormMemoryData dialog
 * into the plot, sorts them by time, sets the time and depth ranges and redraws.
 * ProcessDrillingDataRecordArray rebuilds DataRecordArray so slide and ream passes replace earlier
 * records over the same depths, and the print buttons set isFinalPrint before starting a print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        #region FIELD PRINT

        /// <summary>
        /// Computes the pixel height of the realtime plot's legend block and leaves its
        /// intermediate counts in the shared realtime_ fields. Legend rows come from the visible
        /// track with the most curves. Density rows count density-flagged curves in every track,
        /// hidden ones included. Example: visible tracks with 3 and 5 curves and two density flags
        /// give 2*20 + 5*66 = 370.
        /// </summary>
        private int GetPlotLegendHeightRealtime()
        {
            // All three counters are fields, so they are reset before the scan; otherwise a
            // previous call's totals would carry over.
            realtime_ystart = 0;
            // Starting at -1 means zero legend rows when no visible track has a curve, and the
            // final loop then adds nothing.
            realtime_ilegend1 = -1;
            realtime_idensity1 = 0;
            for (int j = 0; j < realtime_CurrentPlotInfo.TrackInfoList.Count; j++)
            {
                // Keeps the largest curve index (count minus one) among visible tracks only, so a
                // hidden track with more curves does not widen the legend.
                if ((realtime_CurrentPlotInfo.TrackInfoList[j].CurveTagList.Count - 1 > realtime_ilegend1) && (realtime_CurrentPlotInfo.TrackInfoList[j].Visible == true))
                {
                    realtime_ilegend1 = realtime_CurrentPlotInfo.TrackInfoList[j].CurveTagList.Count - 1;
                }
                for (int k = 0; k < realtime_CurrentPlotInfo.TrackInfoList[j].CurveTagList.Count; k++)
                {
                    // DataDensityList is read at the same position as CurveTagList, so each track
                    // is expected to hold one density flag per curve, in the same order.
                    if (realtime_CurrentPlotInfo.TrackInfoList[j].DataDensityList[k] == true) realtime_idensity1++;
                }
            }
            // Each density-flagged curve adds a 20-pixel row.
            realtime_ystart += realtime_idensity1 * 20;
            // Adds 66 pixels for each legend row, ilegend1 + 1 rows in all. When ilegend1 is -1
            // the loop does not run.
            for (int i = realtime_ilegend1; i >= 0; i--) realtime_ystart += 66;
            return realtime_ystart;
        }

        /// <summary>
        /// Looks up a tag by name in projectTags and returns a new CurveTag with that entry's name,
        /// description, unit and min/max. When nothing matches, the result is the tag built from
        /// the string "null", with whatever defaults its constructor gives. Smoothing, span and
        /// in-depth-track are not copied, so callers that need them set them afterwards, as the
        /// combo-box handler does.
        /// </summary>
        private CurveTag GetCurveTag(string tag)
        {
            CurveTag curvetag = new CurveTag("null");
            for (int i = 0; i < projectTags.Count; i++)
            {
                // The scan does not stop at a match, so when names repeat, the last matching entry
                // supplies the values.
                if (projectTags[i].DataTag == tag)
                {
                    curvetag.DataTag = projectTags[i].DataTag;
                    curvetag.Description = projectTags[i].Description;
                    curvetag.Unit = projectTags[i].Unit;
                    curvetag.MinVal = projectTags[i].MinVal;
                    curvetag.MaxVal = projectTags[i].MaxVal;
                }
            }
            return curvetag;
        }
        /// <summary>
        /// Adds a curve to the track node selected in the plot-options tree. The selection's index
        /// among its siblings picks the entry in TrackInfoList, and its parent's index under the
        /// grandparent picks the entry in Plots. The selection is therefore expected to be a track
        /// node with a parent and a grandparent.
        /// </summary>
        private void toolStripMenuItemAddCurve_Click(object sender, EventArgs e)
        {
            if (treeViewPlotOption.SelectedNode != null)
            {
                int tagindex = treeViewPlotOption.SelectedNode.Parent.Nodes.IndexOf(treeViewPlotOption.SelectedNode);
                int trackindex = (treeViewPlotOption.SelectedNode.Parent.Parent).Nodes.IndexOf(treeViewPlotOption.SelectedNode.Parent);
                // Caps a track at 8 curves. The count is checked before the tag list, so a full
                // track shows the message even when the project has no tags.
                if (Plots[trackindex].TrackInfoList[tagindex].CurveTagList.Count == 8)
                {
                    MessageBox.Show("Maximum 8 curves are allowed in one track.");
                    return;
                }
                // Every branch seeds the new curve from projectTags[0], so with an empty tag list
                // the click does nothing.
                if (projectTags.Count == 0) return;
                // Each recognised project type builds the same curve. A type not named in these
                // branches adds nothing to the plot or the tree.
                if (CurrentProjectInfo.ProjectType == "LAS")
                {
                    // Range, smoothing and unit are copied field by field into a new CurveTag
                    // object, so this curve's settings are held apart from the projectTags entry.
                    CurveTag curvetag = new CurveTag(projectTags[0].DataTag);
                    curvetag.Description = projectTags[0].Description;
                    curvetag.MaxVal = projectTags[0].MaxVal;
                    curvetag.MinVal = projectTags[0].MinVal;
                    curvetag.Smoothing = projectTags[0].Smoothing;
                    curvetag.SmoothSpan = projectTags[0].SmoothSpan;
                    curvetag.Unit = projectTags[0].Unit;
                    // The list append and the tree append below must stay paired, because the
                    // remove handler maps tree positions straight to list indexes.
                    Plots[trackindex].TrackInfoList[tagindex].CurveTagList.Add(curvetag);

                    TreeNode _TreeNode;
                    _TreeNode = new TreeNode();
                    _TreeNode.Text = curvetag.DataTag;
                    // The remove-curve menu is attached only to curve nodes. That is what lets the
                    // remove handler treat its selection as a curve.
                    _TreeNode.ContextMenuStrip = contextMenuStripRemoveCurve;
                    treeViewPlotOption.SelectedNode.Nodes.Add(_TreeNode);
                    treeViewPlotOption.SelectedNode.Expand();
                    treeViewPlotOption.SelectedNode = _TreeNode;
                }
                else if (CurrentProjectInfo.ProjectType == "SPINNER"
                       || CurrentProjectInfo.ProjectType == "VELLABEX71")
                {
                    // Same steps as the LAS branch. The node text is projectTags[0].DataTag, the
                    // same string the curve was built with.
                    CurveTag curvetag = new CurveTag(projectTags[0].DataTag);
                    curvetag.Description = projectTags[0].Description;
                    curvetag.MaxVal = projectTags[0].MaxVal;
                    curvetag.MinVal = projectTags[0].MinVal;
                    curvetag.Smoothing = projectTags[0].Smoothing;
                    curvetag.SmoothSpan = projectTags[0].SmoothSpan;
                    curvetag.Unit = projectTags[0].Unit;
                    Plots[trackindex].TrackInfoList[tagindex].CurveTagList.Add(curvetag);

                    TreeNode _TreeNode;
                    _TreeNode = new TreeNode();
                    _TreeNode.Text = projectTags[0].DataTag;
                    _TreeNode.ContextMenuStrip = contextMenuStripRemoveCurve;
                    treeViewPlotOption.SelectedNode.Nodes.Add(_TreeNode);
                    treeViewPlotOption.SelectedNode.Expand();
                    treeViewPlotOption.SelectedNode = _TreeNode;
                }
                else if (CurrentProjectInfo.ProjectType == "PPSGAUGE")
                {
                    // PPSGAUGE builds the curve and node the same way as the branches above.
                    CurveTag curvetag = new CurveTag(projectTags[0].DataTag);
                    curvetag.Description = projectTags[0].Description;
                    curvetag.MaxVal = projectTags[0].MaxVal;
                    curvetag.MinVal = projectTags[0].MinVal;
                    curvetag.Smoothing = projectTags[0].Smoothing;
                    curvetag.SmoothSpan = projectTags[0].SmoothSpan;
                    curvetag.Unit = projectTags[0].Unit;
                    Plots[trackindex].TrackInfoList[tagindex].CurveTagList.Add(curvetag);

                    TreeNode _TreeNode;
                    _TreeNode = new TreeNode();
                    _TreeNode.Text = projectTags[0].DataTag;
                    _TreeNode.ContextMenuStrip = contextMenuStripRemoveCurve;
                    treeViewPlotOption.SelectedNode.Nodes.Add(_TreeNode);
                    treeViewPlotOption.SelectedNode.Expand();
                    treeViewPlotOption.SelectedNode = _TreeNode;
                }
                else if (CurrentProjectInfo.ProjectType == "MWD")
                {
                    // MWD builds the curve and node the same way as the LAS branch.
                    CurveTag curvetag = new CurveTag(projectTags[0].DataTag);
                    curvetag.Description = projectTags[0].Description;
                    curvetag.MaxVal = projectTags[0].MaxVal;
                    curvetag.MinVal = projectTags[0].MinVal;
                    curvetag.Smoothing = projectTags[0].Smoothing;
                    curvetag.SmoothSpan = projectTags[0].SmoothSpan;
                    curvetag.Unit = projectTags[0].Unit;
                    Plots[trackindex].TrackInfoList[tagindex].CurveTagList.Add(curvetag);

                    TreeNode _TreeNode;
                    _TreeNode = new TreeNode();
                    _TreeNode.Text = curvetag.DataTag;
                    _TreeNode.ContextMenuStrip = contextMenuStripRemoveCurve;
                    treeViewPlotOption.SelectedNode.Nodes.Add(_TreeNode);
                    treeViewPlotOption.SelectedNode.Expand();
                    treeViewPlotOption.SelectedNode = _TreeNode;
                }

            }
        }

        /// <summary>
        /// Removes the selected curve from the tree and from its plot. Three ancestor lookups give
        /// the curve's position in its track, the track's position in its plot and the plot's
        /// position under its own parent. The selection must therefore be a curve node with three
        /// ancestors.
        /// </summary>
        private void toolStripMenuItemRemoveCurve_Click(object sender, EventArgs e)
        {
            if (treeViewPlotOption.SelectedNode != null)
            {
                int tagindex = treeViewPlotOption.SelectedNode.Parent.Nodes.IndexOf(treeViewPlotOption.SelectedNode);
                int trackindex = (treeViewPlotOption.SelectedNode.Parent.Parent).Nodes.IndexOf(treeViewPlotOption.SelectedNode.Parent);
                int plotindex = treeViewPlotOption.SelectedNode.Parent.Parent.Parent.Nodes.IndexOf(treeViewPlotOption.SelectedNode.Parent.Parent);
                // The indexes are read before Remove, because a removed node no longer has a
                // parent to search. Tree and list are then trimmed at the same index so they stay
                // aligned.
                treeViewPlotOption.SelectedNode.Remove();
                Plots[plotindex].TrackInfoList[trackindex].CurveTagList.RemoveAt(tagindex);
            }
        }

        /// <summary>
        /// Writes the typed unit into the shared project tag named by the combo box, not into the
        /// selected curve, so every curve using that tag shows the new unit. This also runs when
        /// code sets the box's text. A tag name GetTagIdx cannot find (-1) changes nothing.
        /// </summary>
        private void textBoxUnitCurveSettings_TextChanged(object sender, EventArgs e)
        {
            int idx = GetTagIdx(comboBoxTagCurveSettings.Text);
            if (idx == -1) return;
            projectTags[idx].Unit = textBoxUnitCurveSettings.Text;
        }

        /// <summary>
        /// Fills the curve-settings controls for one curve. Description and unit come from the
        /// shared project tag, while range, span and smoothing come from the curve itself, so two
        /// curves on one tag can show different ranges. With isInitial set, the combo box is moved
        /// to the tag first. Setting SelectedIndex this way can raise its SelectedIndexChanged
        /// event and so run the handler below.
        /// </summary>
        private void SetupTabPageSettingsCurve(CurveTag tag, bool isInitial)
        {
            int idx = GetTagIdx(tag.DataTag);
            // An unknown tag leaves every control as it was.
            if (idx == -1) return;
            if (isInitial == true)
            {
                // FindStringExact returns -1 when no item matches, and assigning -1 clears the
                // combo box selection.
                int index = comboBoxTagCurveSettings.FindStringExact(tag.DataTag);
                comboBoxTagCurveSettings.SelectedIndex = index;
            }

            textBoxDescriptionCurveSettings.Text = projectTags[idx].Description;
            textBoxUnitCurveSettings.Text = projectTags[idx].Unit;
            textBoxDescriptionCurveSettings.Text = projectTags[idx].Description;
            textBoxUnitCurveSettings.Text = projectTags[idx].Unit;
            textBoxMinCurveSettings.Text = tag.MinVal.ToString();
            textBoxMaxCurveSettings.Text = tag.MaxVal.ToString();
            textBoxSmoothSpan.Text = tag.SmoothSpan.ToString();
            checkBoxSmooth.Checked = tag.Smoothing;

            // The in-depth-track option is offered only on the first track (index 0). Other tracks
            // show it cleared and disabled, and tag.InDepthTrack itself is left unchanged.
            if (currenttrackindex == 0)
            {
                checkBoxInDepthTrack.Checked = tag.InDepthTrack;
                checkBoxInDepthTrack.Enabled = true;
            }
            else
            {
                checkBoxInDepthTrack.Checked = false;
                checkBoxInDepthTrack.Enabled = false;
            }

            // ROP and ROPA curves are shown unsmoothed with the box locked. Only the check box is
            // set here, not tag.Smoothing.
            if (tag.DataTag == "ROPA" || tag.DataTag == "ROP")//forbid smoothing
            {
                checkBoxSmooth.Checked = false;
                checkBoxSmooth.Enabled = false;
            }
            else
            {
                checkBoxSmooth.Enabled = true;
            }
        }

        /// <summary>
        /// Reacts to a tag chosen for the selected curve, and renames its tree node first. When the
        /// choice differs from the curve's current tag, it loads that tag's project defaults into
        /// the controls and replaces the curve. When the choice equals the current tag, it shows
        /// the curve's own settings. Any exception is caught and ignored, so a missing selection or
        /// a bad index ends the handler without a message.
        /// </summary>
        private void comboBoxTagCurveSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string curvetagstring = comboBoxTagCurveSettings.Text;
                // Text shorter than two characters, including an empty box, is ignored before
                // anything changes.
                if (curvetagstring.Length < 2) return;
                // The node is renamed before the index checks, so the tree label follows the combo
                // box even when no curve is current.
                treeViewPlotOption.SelectedNode.Text = comboBoxTagCurveSettings.Text;
                // All three current indexes must be non-negative before the curve in Plots is read
                // or replaced.
                if (currentplotindex >= 0 && currenttrackindex >= 0 && currentcurvetagindex >= 0)
                {

                    int idx = GetTagIdx(comboBoxTagCurveSettings.Text);
                    if (idx == -1) return;
                    bDescriptionCurveSettingChanged = false;
                    textBoxDescriptionCurveSettings.Text = projectTags[idx].Description;
                    // Setting this text can raise textBoxUnitCurveSettings_TextChanged. That
                    // handler writes the same unit back into the same project tag, so the tag is
                    // left as it was.
                    textBoxUnitCurveSettings.Text = projectTags[idx].Unit;
                    // A different tag means a real switch, so the curve takes the new tag's
                    // project defaults. The same tag means the box was only pointed at the current
                    // curve, so the curve's own edited settings are kept and shown.
                    if (Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].DataTag !=
                        comboBoxTagCurveSettings.Text)
                    {
                        textBoxMinCurveSettings.Text = projectTags[idx].MinVal.ToString();
                        textBoxMaxCurveSettings.Text = projectTags[idx].MaxVal.ToString();
                        textBoxSmoothSpan.Text = projectTags[idx].SmoothSpan.ToString();
                        checkBoxSmooth.Checked = projectTags[idx].Smoothing;
                        checkBoxInDepthTrack.Checked = projectTags[idx].InDepthTrack;
                        if (projectTags[idx].DataTag == "ROPA" || projectTags[idx].DataTag == "ROP")//forbid smoothing
                        {
                            checkBoxSmooth.Checked = false;
                            checkBoxSmooth.Enabled = false;
                        }
                        else
                        {
                            checkBoxSmooth.Enabled = true;
                        }
                        // GetCurveTag supplies a new object with only name, description, unit and
                        // range. The three lines after it fill in smoothing, span and
                        // in-depth-track. Smoothing is read from the check box after the ROP rule
                        // above, so ROP and ROPA curves are stored unsmoothed.
                        Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex] = GetCurveTag(comboBoxTagCurveSettings.Text);
                        Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].Smoothing = checkBoxSmooth.Checked;
                        Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].SmoothSpan = projectTags[idx].SmoothSpan;
                        Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].InDepthTrack = checkBoxInDepthTrack.Checked;
                    }
                    else
                    {
                        // Shows the curve's stored range, span and flags without changing the
                        // curve.
                        textBoxMinCurveSettings.Text = Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].MinVal.ToString();
                        textBoxMaxCurveSettings.Text = Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].MaxVal.ToString();
                        textBoxSmoothSpan.Text = Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].SmoothSpan.ToString();
                        checkBoxSmooth.Checked = Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].Smoothing;
                        checkBoxInDepthTrack.Checked = Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].InDepthTrack;
                        // Same ROP and ROPA lock as in SetupTabPageSettingsCurve. Only the check
                        // box changes here, not the stored flag.
                        if (Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].DataTag == "ROPA" ||
                            Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].DataTag == "ROP")//forbid smoothing
                        {
                            checkBoxSmooth.Checked = false;
                            checkBoxSmooth.Enabled = false;
                        }
                        else
                        {
                            checkBoxSmooth.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks a loader by project type. LAS and SPINNER have their own loaders, and every other
        /// type except MWD, PPSGAUGE included, goes to the VELLABEX71 loader. MWD loads nothing
        /// here, yet EnablePanels(1) runs for every type.
        /// </summary>
        private void buttonLoadMemoryData_Click(object sender, EventArgs e)
        {

            if (CurrentProjectInfo.ProjectType == "LAS")
            {
                LoadLASFile();
            }
            else if (CurrentProjectInfo.ProjectType == "SPINNER")
            {
                LoadToolOperation();
            }
            else if (CurrentProjectInfo.ProjectType != "MWD")
            {
                LoadToolOperationVELLABEX71();
            }
            EnablePanels(1);
        }

        /// <summary>
        /// Shows the current plot's memory-data dialog. On OK, it copies the chosen records into
        /// Plots[currentplotindex].DataRecordShortArray from six sources in a fixed order: the DB,
        /// master, directional, gamma, WPR and Temp lists. Every source uses the same visibility
        /// and drilling-mode test. The merged list is then sorted by time into
        /// DataRecordShortArray, its time and depth limits fill the range controls, and
        /// DisplayDataShort redraws.
        /// </summary>
        private void LoadMemoryData()
        {
            // A negative index means no project is open. Both formMemoryData and Plots are indexed
            // by it below.
            if (currentplotindex < 0)
            {
                MessageBox.Show("Please open a project first");
                return;
            }
            // A dialog that was disposed after an earlier use is replaced by a new instance before
            // Setup fills it.
            if (formMemoryData[currentplotindex].IsDisposed)
            {
                formMemoryData[currentplotindex] = new FormMemoryData();
            }
            formMemoryData[currentplotindex].Setup(CurrentProjectInfo, ProjectBitRunList, projectTags);
            formMemoryData[currentplotindex].StartPosition = FormStartPosition.CenterParent;
            if (formMemoryData[currentplotindex].ShowDialog() == DialogResult.OK)
            {
                // currentrunid from the dialog is used directly as a position in
                // ProjectBitRunList, so it must be a valid index.
                currentrunid = formMemoryData[currentplotindex].currentrunid;
                CurrentRunInfo = ProjectBitRunList[currentrunid];
                datarequestmode = 0;
                isReportFile = false;
                Plots[currentplotindex].dataversion = formMemoryData[currentplotindex].dataversion;
                // The plot's records are cleared before merging. If the merge ends up empty, the
                // return below leaves the plot cleared with the run and data version already
                // switched.
                Plots[currentplotindex].DataRecordShortArray.Clear();
                // tempi numbers each copied record in merge order across all six sources, so
                // record numbers are unique within the plot before the time sort reorders them.
                int tempi = 0;
                for (int i = 0; i < formMemoryData[currentplotindex].DataRecordArrayDB.Count; i++)
                {
                    DataRecordShort datarecordshort = formMemoryData[currentplotindex].DataRecordArrayDB[i];
                    if (datarecordshort.visible)
                    {
                        // Dialog mode 0 keeps every record. Otherwise a record passes when its own
                        // mode plus one equals the dialog mode, so dialog mode 1 keeps record mode
                        // 0, dialog mode 2 keeps record mode 1, and so on.
                        if (formMemoryData[currentplotindex].drillingmode == 0 ||
                            datarecordshort.drillingmode + 1 == formMemoryData[currentplotindex].drillingmode)
                        {
                            // A new record is built instead of adding the dialog's object, with
                            // depth, tvdepth and value cast to float.
                            DataRecordShort datarecordshorttemp = new DataRecordShort();
                            datarecordshorttemp.datetime = datarecordshort.datetime;
                            datarecordshorttemp.depth = (float)datarecordshort.depth;
                            datarecordshorttemp.recordnumber = tempi++;
                            datarecordshorttemp.tvdepth = (float)datarecordshort.tvdepth;
                            datarecordshorttemp.tagidx = datarecordshort.tagidx;
                            datarecordshorttemp.value = (float)datarecordshort.value;
                            datarecordshorttemp.visible = datarecordshort.visible;
                            datarecordshorttemp.runid = datarecordshort.runid;

                            Plots[currentplotindex].DataRecordShortArray.Add(datarecordshorttemp);
                        }
                    }
                }
                // Only survey records flagged valid are kept for the final print.
                SurveyDataRecordArrayForFinalPrint = formMemoryData[currentplotindex].SurveyDataRecordArray.Where(x => x.valid).ToList();
                for (int i = 0; i < formMemoryData[currentplotindex].DataRecordShortArrayMaster.Count; i++)
                {
                    DataRecordShort datarecordshort = formMemoryData[currentplotindex].DataRecordShortArrayMaster[i];
                    // When the Temp list has any records, tags 16 and 18 are skipped here, so the
                    // master list contributes nothing for those two tags.
                    if (formMemoryData[currentplotindex].DataRecordShortArrayTemp.Count > 0)
                    {
                        if (datarecordshort.tagidx == 16 || datarecordshort.tagidx == 18) continue;
                    }
                    if (datarecordshort.visible)
                    {
                        if (formMemoryData[currentplotindex].drillingmode == 0 ||
                            datarecordshort.drillingmode + 1 == formMemoryData[currentplotindex].drillingmode)
                        {
                            DataRecordShort datarecordshorttemp = new DataRecordShort();
                            datarecordshorttemp.datetime = datarecordshort.datetime;
                            datarecordshorttemp.depth = (float)datarecordshort.depth;
                            datarecordshorttemp.recordnumber = tempi++;
                            datarecordshorttemp.tvdepth = (float)datarecordshort.tvdepth;
                            datarecordshorttemp.tagidx = datarecordshort.tagidx;
                            datarecordshorttemp.value = (float)datarecordshort.value;
                            datarecordshorttemp.visible = datarecordshort.visible;
                            datarecordshorttemp.runid = datarecordshort.runid;
                            // With the WPR filter on, each of tags 34 to 41 has its own upper
                            // limit in the dialog. A value above its limit is replaced by -999.25
                            // rather than dropped, so the record's time and depth stay in the
                            // plot.
                            if (formMemoryData[currentplotindex].setWPRFilter)
                            {
                                if (datarecordshorttemp.tagidx == 34
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRACECHX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 35
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRACECSHX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 36
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRPCECHX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 37
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRPCECSHX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 38
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRACECLX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 39
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRACECSLX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 40
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRPCECLX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 41
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRPCECSLX)
                                    datarecordshorttemp.value = -999.25F;
                            }
                            Plots[currentplotindex].DataRecordShortArray.Add(datarecordshorttemp);
                        }
                    }
                }
                // Directional records pass the same visibility and mode test, with no value
                // filter.
                for (int i = 0; i < formMemoryData[currentplotindex].DataRecordShortArrayDirectional.Count; i++)
                {
                    DataRecordShort datarecordshort = formMemoryData[currentplotindex].DataRecordShortArrayDirectional[i];
                    if (datarecordshort.visible)
                    {
                        if (formMemoryData[currentplotindex].drillingmode == 0 ||
                            datarecordshort.drillingmode + 1 == formMemoryData[currentplotindex].drillingmode)
                        {
                            DataRecordShort datarecordshorttemp = new DataRecordShort();
                            datarecordshorttemp.datetime = datarecordshort.datetime;
                            datarecordshorttemp.depth = (float)datarecordshort.depth;
                            datarecordshorttemp.recordnumber = tempi++;
                            datarecordshorttemp.tvdepth = (float)datarecordshort.tvdepth;
                            datarecordshorttemp.tagidx = datarecordshort.tagidx;
                            datarecordshorttemp.value = (float)datarecordshort.value;
                            datarecordshorttemp.visible = datarecordshort.visible;
                            datarecordshorttemp.runid = datarecordshort.runid;
                            Plots[currentplotindex].DataRecordShortArray.Add(datarecordshorttemp);
                        }
                    }
                }
                // Gamma records pass the same test, with no value filter.
                for (int i = 0; i < formMemoryData[currentplotindex].DataRecordShortArrayGamma.Count; i++)
                {
                    DataRecordShort datarecordshort = formMemoryData[currentplotindex].DataRecordShortArrayGamma[i];
                    if (datarecordshort.visible)
                    {
                        if (formMemoryData[currentplotindex].drillingmode == 0 ||
                            datarecordshort.drillingmode + 1 == formMemoryData[currentplotindex].drillingmode)
                        {
                            DataRecordShort datarecordshorttemp = new DataRecordShort();
                            datarecordshorttemp.datetime = datarecordshort.datetime;
                            datarecordshorttemp.depth = (float)datarecordshort.depth;
                            datarecordshorttemp.recordnumber = tempi++;
                            datarecordshorttemp.tvdepth = (float)datarecordshort.tvdepth;
                            datarecordshorttemp.tagidx = datarecordshort.tagidx;
                            datarecordshorttemp.value = (float)datarecordshort.value;
                            datarecordshorttemp.visible = datarecordshort.visible;
                            datarecordshorttemp.runid = datarecordshort.runid;
                            Plots[currentplotindex].DataRecordShortArray.Add(datarecordshorttemp);
                        }
                    }
                }

                // WPR records get the same per-tag limits as the master list when the filter is
                // on.
                for (int i = 0; i < formMemoryData[currentplotindex].DataRecordShortArrayWPR.Count; i++)
                {
                    DataRecordShort datarecordshort = formMemoryData[currentplotindex].DataRecordShortArrayWPR[i];
                    if (datarecordshort.visible)
                    {
                        if (formMemoryData[currentplotindex].drillingmode == 0 ||
                            datarecordshort.drillingmode + 1 == formMemoryData[currentplotindex].drillingmode)
                        {
                            DataRecordShort datarecordshorttemp = new DataRecordShort();
                            datarecordshorttemp.datetime = datarecordshort.datetime;
                            datarecordshorttemp.depth = (float)datarecordshort.depth;
                            datarecordshorttemp.recordnumber = tempi++;
                            datarecordshorttemp.tvdepth = (float)datarecordshort.tvdepth;
                            datarecordshorttemp.tagidx = datarecordshort.tagidx;
                            datarecordshorttemp.value = (float)datarecordshort.value;
                            datarecordshorttemp.visible = datarecordshort.visible;
                            datarecordshorttemp.runid = datarecordshort.runid;
                            if (formMemoryData[currentplotindex].setWPRFilter)
                            {
                                if (datarecordshorttemp.tagidx == 34
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRACECHX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 35
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRACECSHX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 36
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRPCECHX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 37
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRPCECSHX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 38
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRACECLX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 39
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRACECSLX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 40
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRPCECLX)
                                    datarecordshorttemp.value = -999.25F;
                                if (datarecordshorttemp.tagidx == 41
                                    && datarecordshorttemp.value > formMemoryData[currentplotindex].FilterRPCECSLX)
                                    datarecordshorttemp.value = -999.25F;
                            }
                            Plots[currentplotindex].DataRecordShortArray.Add(datarecordshorttemp);
                        }
                    }
                }
                // Temp records are added last. Their presence is what kept tags 16 and 18 out of
                // the master list above.
                for (int i = 0; i < formMemoryData[currentplotindex].DataRecordShortArrayTemp.Count; i++)
                {
                    DataRecordShort datarecordshort = formMemoryData[currentplotindex].DataRecordShortArrayTemp[i];
                    if (datarecordshort.visible)
                    {
                        if (formMemoryData[currentplotindex].drillingmode == 0 ||
                            datarecordshort.drillingmode + 1 == formMemoryData[currentplotindex].drillingmode)
                        {
                            DataRecordShort datarecordshorttemp = new DataRecordShort();
                            datarecordshorttemp.datetime = datarecordshort.datetime;
                            datarecordshorttemp.depth = (float)datarecordshort.depth;
                            datarecordshorttemp.recordnumber = tempi++;
                            datarecordshorttemp.tvdepth = (float)datarecordshort.tvdepth;
                            datarecordshorttemp.tagidx = datarecordshort.tagidx;
                            datarecordshorttemp.value = (float)datarecordshort.value;
                            datarecordshorttemp.visible = datarecordshort.visible;
                            datarecordshorttemp.runid = datarecordshort.runid;
                            Plots[currentplotindex].DataRecordShortArray.Add(datarecordshorttemp);
                        }
                    }
                }
                // OrderBy is a stable sort, so records with equal datetime keep their merge order.
                // The form-level DataRecordShortArray becomes a new list, separate from the plot's
                // list.
                DataRecordShortArray = Plots[currentplotindex].DataRecordShortArray.OrderBy(x => x.datetime).ToList();

                // Leaves the panels, pickers and drawing untouched when the dialog's choices
                // produced no records.
                if (DataRecordShortArray.Count == 0)
                {
                    MessageBox.Show("No data selected");
                    return;
                }
                // The first visible record seeds all four limits, so no sentinel values are
                // needed. Every record here passed the visible test, so the first entry seeds
                // them. After the sort, TimeMin and TimeMax equal the first and last entries, but
                // depth needs the full scan.
                bool isFirst = true;
                foreach (DataRecordShort datarecordshort in DataRecordShortArray)
                {
                    if (datarecordshort.visible)
                    {
                        if (isFirst)
                        {
                            TimeMin = datarecordshort.datetime;
                            TimeMax = datarecordshort.datetime;
                            DepthMin = datarecordshort.depth;
                            DepthMax = datarecordshort.depth;
                            isFirst = false;
                        }
                        else
                        {
                            if (datarecordshort.datetime < TimeMin)
                                TimeMin = datarecordshort.datetime;
                            if (datarecordshort.datetime > TimeMax)
                                TimeMax = datarecordshort.datetime;
                            if (datarecordshort.depth < DepthMin)
                                DepthMin = datarecordshort.depth;
                            if (datarecordshort.depth > DepthMax)
                                DepthMax = datarecordshort.depth;
                        }
                    }
                }
                // The panels are enabled and the pickers and depth boxes are set to the full
                // loaded range before redrawing. Depths are shown with three decimals.
                splitContainerMain.Panel2.Enabled = true;
                splitContainerFileOption.Panel2.Enabled = true;
                splitContainerSettings.Panel2.Enabled = true;
                panelControl.Visible = true;
                tabControlSettingsFilter.TabPages[0].Enabled = true;
                dateTimePickerStartTime.Value = TimeMin;
                dateTimePickerEndTime.Value = TimeMax;
                textBoxStartDepth.Text = DepthMin.ToString("F3");
                textBoxEndDepth.Text = DepthMax.ToString("F3");
                DisplayDataShort();
            }
        }

        /// <summary>
        /// Rebuilds DataRecordArray so each slide (mode 1) or ream (mode 2) pass replaces earlier
        /// records over the depths it covered. Records are walked in time order. Mode 0 records go
        /// straight into the combined list, while slide and ream records collect in a pending
        /// segment. That segment is flushed when another mode starts or the data ends: combined
        /// records within its depth range are deleted and the segment is appended. Mode 3 records,
        /// and any mode outside 0 to 3, are not kept.
        /// </summary>
        private void ProcessDrillingDataRecordArray()
        {
            // Sorting first makes the record at i - 1 the one just before in time, which the
            // segment-start tests below rely on.
            DataRecordArray = DataRecordArray.OrderBy(x => x.datetime).ToList();
            List<DataRecord> ComboDrillingData = new List<DataRecord>();
            List<DataRecord> SlideDrillingData = new List<DataRecord>();
            // maxDepth holds the last accepted depth of the open segment, not a running maximum,
            // so it follows whichever way that segment is moving.
            double maxDepth = 0;
            bool isSlide = false;
            List<DataRecord> ReamDrillingData = new List<DataRecord>();
            double minDepth = 0;
            bool isRM = false;

            for (int i = 0; i < DataRecordArray.Count; i++)
            {
                DataRecord d = DataRecordArray[i];
                // A mode 0 record closes any open slide or ream. Flushing before the add keeps
                // this record from being deleted by that segment's depth range.
                if (d.drillingmode == 0)
                {
                    if (isSlide)
                    {
                        //remove slide data from ComboDrillingData
                        for (int j = ComboDrillingData.Count - 1; j >= 0; j--)
                        {
                            // Slide segments accept only non-increasing depths, so First() is the
                            // deepest and Last() the shallowest, and the range [Last, First]
                            // includes both ends. Example: combined depths 100, 101 and 102 with a
                            // slide of 102 and 101.5 remove 102 and keep 100 and 101, then append
                            // 102 and 101.5.
                            if (ComboDrillingData[j].depth <= SlideDrillingData.First().depth
                                               && ComboDrillingData[j].depth >= SlideDrillingData.Last().depth)
                            {
                                ComboDrillingData.RemoveAt(j);
                            }
                        }

                        // The segment is appended after newer records. The final time sort puts
                        // everything back in order.
                        ComboDrillingData.AddRange(SlideDrillingData);
                        SlideDrillingData.Clear();
                        isSlide = false;
                    }
                    if (isRM)
                    {
                        //remove ream data from ComboDrillingData
                        for (int j = ComboDrillingData.Count - 1; j >= 0; j--)
                        {
                            // Ream segments accept only non-decreasing depths, so First() is the
                            // shallowest and Last() the deepest, the reverse of the slide range.
                            if (ComboDrillingData[j].depth <= ReamDrillingData.Last().depth
                                               && ComboDrillingData[j].depth >= ReamDrillingData.First().depth)
                            {
                                ComboDrillingData.RemoveAt(j);
                            }
                        }
                        ComboDrillingData.AddRange(ReamDrillingData);
                        ReamDrillingData.Clear();
                        isRM = false;
                    }
                    ComboDrillingData.Add(d);

                }
                // Modes 1 and 2 open or extend a segment, and each first flushes any open segment
                // of the other kind.
                if (d.drillingmode >= 1 && d.drillingmode <= 2)
                {
                    if (d.drillingmode == 1)
                    {
                        if (isRM)
                        {
                            //remove ream data from ComboDrillingData
                            for (int j = ComboDrillingData.Count - 1; j >= 0; j--)
                            {
                                if (ComboDrillingData[j].depth <= ReamDrillingData.Last().depth
                                                   && ComboDrillingData[j].depth >= ReamDrillingData.First().depth)
                                {
                                    ComboDrillingData.RemoveAt(j);
                                }
                            }
                            ComboDrillingData.AddRange(ReamDrillingData);
                            ReamDrillingData.Clear();
                            isRM = false;
                        }
                        // A new slide starts at the first record or whenever the record before it
                        // in time had another mode, even if that record was mode 3 or was dropped.
                        if (i == 0 || DataRecordArray[i - 1].drillingmode != 1)
                        {
                            SlideDrillingData.Add(d);
                            minDepth = d.depth;
                            maxDepth = d.depth;
                            isSlide = true;
                        }
                        else
                        {
                            // Inside a slide, a record deeper than the last accepted depth is
                            // dropped and goes into neither the segment nor the combined list.
                            // Example: depths 500, 499.8, 500.1 and 499.5 keep 500, 499.8 and
                            // 499.5.
                            if (!(d.depth > maxDepth))
                            {
                                SlideDrillingData.Add(d);
                                maxDepth = d.depth;
                            }
                        }
                    }
                    else if (d.drillingmode == 2)
                    {
                        if (isSlide)
                        {
                            //remove slide data from ComboDrillingData
                            for (int j = ComboDrillingData.Count - 1; j >= 0; j--)
                            {
                                if (ComboDrillingData[j].depth <= SlideDrillingData.First().depth
                                                   && ComboDrillingData[j].depth >= SlideDrillingData.Last().depth)
                                {
                                    ComboDrillingData.RemoveAt(j);
                                }
                            }
                            ComboDrillingData.AddRange(SlideDrillingData);
                            SlideDrillingData.Clear();
                            isSlide = false;
                        }
                        if (i == 0 || DataRecordArray[i - 1].drillingmode != 2)
                        {
                            ReamDrillingData.Add(d);
                            minDepth = d.depth;
                            maxDepth = d.depth;
                            isRM = true;
                        }
                        else//next ream
                        {
                            // Inside a ream, a record shallower than the last accepted depth is
                            // dropped, mirroring the slide rule.
                            if (!(d.depth < maxDepth))
                            {
                                ReamDrillingData.Add(d);
                                maxDepth = d.depth;
                            }
                        }
                    }
                }
                else if (d.drillingmode == 3)
                {
                    // Mode 3 flushes any open segment, but the record itself is not added.
                    if (isSlide)
                    {
                        //remove slide data from ComboDrillingData
                        for (int j = ComboDrillingData.Count - 1; j >= 0; j--)
                        {
                            if (ComboDrillingData[j].depth <= SlideDrillingData.First().depth
                                               && ComboDrillingData[j].depth >= SlideDrillingData.Last().depth)
                            {
                                ComboDrillingData.RemoveAt(j);
                            }
                        }
                        ComboDrillingData.AddRange(SlideDrillingData);
                        SlideDrillingData.Clear();
                        isSlide = false;
                    }
                    if (isRM)
                    {
                        //remove ream data from ComboDrillingData
                        for (int j = ComboDrillingData.Count - 1; j >= 0; j--)
                        {
                            if (ComboDrillingData[j].depth <= ReamDrillingData.Last().depth
                                               && ComboDrillingData[j].depth >= ReamDrillingData.First().depth)
                            {
                                ComboDrillingData.RemoveAt(j);
                            }
                        }
                        ComboDrillingData.AddRange(ReamDrillingData);
                        ReamDrillingData.Clear();
                        isRM = false;
                    }
                }
            }
            // Segments still open when the data ends are flushed here, slide before ream, the same
            // way as inside the loop.
            if (isSlide)
            {
                //remove slide data from ComboDrillingData
                for (int j = ComboDrillingData.Count - 1; j >= 0; j--)
                {
                    double firstDepth = SlideDrillingData.First().depth;
                    double lastDepth = SlideDrillingData.Last().depth;
                    if (ComboDrillingData[j].depth <= firstDepth
                                       && ComboDrillingData[j].depth >= lastDepth)
                    {
                        ComboDrillingData.RemoveAt(j);
                    }
                }

                ComboDrillingData.AddRange(SlideDrillingData);
                SlideDrillingData.Clear();
                isSlide = false;
            }
            if (isRM)
            {
                //remove ream data from ComboDrillingData
                for (int j = ComboDrillingData.Count - 1; j >= 0; j--)
                {
                    if (ComboDrillingData[j].depth <= ReamDrillingData.Last().depth
                                       && ComboDrillingData[j].depth >= ReamDrillingData.First().depth)
                    {
                        ComboDrillingData.RemoveAt(j);
                    }
                }
                ComboDrillingData.AddRange(ReamDrillingData);
                ReamDrillingData.Clear();
                isRM = false;
            }
            // Flushed segments were appended out of time order, so the combined list is sorted
            // again before it replaces DataRecordArray.
            DataRecordArray = ComboDrillingData.OrderBy(x => x.datetime).ToList();
        }

        /// <summary>
        /// Field print and PDF save share StartPrintShort and differ only in isFinalPrint, which
        /// must be set before the call.
        /// </summary>
        private void buttonFieldPrint_Click(object sender, EventArgs e)
        {
            isFinalPrint = false;
            StartPrintShort();
        }

        /// <summary>
        /// Same print entry point, with isFinalPrint set to true.
        /// </summary>
        private void buttonSavePDF_Click(object sender, EventArgs e)
        {
            isFinalPrint = true;
            StartPrintShort();
        }

        /// <summary>
        /// Draws text rotated by angle degrees (90, running down the page, unless given) about its
        /// own top-left corner, then placed at (x, y) in the coordinates the graphics already
        /// uses, so a header painted into a scaled or shifted page keeps its place. The graphics
        /// state is restored afterward.
        /// </summary>
        private void DrawRotatedTextAt(String txt, System.Drawing.Font the_font,
            System.Drawing.Brush the_brush, int x, int y, int width, int height, System.Drawing.StringFormat stringFormat,
            System.Drawing.Graphics gr, float angle = 90f)
        {
            // Save the graphics state.
            System.Drawing.Drawing2D.GraphicsState state = gr.Save();
            // Set after Save, so Restore brings back the caller's text-rendering hint as well as
            // the transform.
            gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // Both steps are prepended to the current transform, the translation first, so the
            // text is turned about its origin, then moved to (x, y), then mapped as the rest of
            // the page is.
            gr.TranslateTransform(x, y);
            // With the y axis pointing down, positive angles turn clockwise, so 90 runs text top
            // to bottom and -90 runs it bottom to top.
            gr.RotateTransform(angle);

            // The box sits at the origin because the transform already carries the position. After
            // rotation, width lies along the text line and height across it.
            System.Drawing.RectangleF drawRect = new System.Drawing.Rectangle(0, 0, width, height);
            gr.DrawString(txt, the_font, the_brush, drawRect, stringFormat);
            // Restore graphics state to remove the transformation.
            gr.Restore(state);
        }
        #endregion

    }
}
