/*
 * Aligns several separately loaded tool record lists (master, directional, gamma, WPR,
 * temperature) with the depth log by timestamp. It also handles the buttons that change which
 * records are shown or valid. MergeData finds each record's time in DataRecordArrayDB with a floor
 * binary search and copies that entry's depth, visibility and drilling mode. It subtracts the
 * sensor offset of the current bit run chosen by the record's tag, hides repeated depths per tag,
 * then passes each list to CalculateTVDForDataRecordArray. buttonSync_Click runs the merge on a
 * worker thread behind a modal progress dialog and sets isSync, which buttonSave_Click checks
 * before accepting the form. Most other handlers set visible or valid flags over an inclusive
 * record-number range typed into two text boxes, then repaint the matching grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace TORMENEX
{
    public partial class FormMemoryData : Form
    {
        /// <summary>
        /// Rewrites the depth fields of the five record lists in place, in five passes with the
        /// same steps, in the order master, directional, gamma, WPR, temperature. DataRecordArrayDB
        /// must be sorted by ascending datetime, because the lookup is a binary search. runidx must
        /// be a valid index into ProjectBitRunList, whose entry supplies every offset.
        /// </summary>
        private void MergeData()
        {
            // Last adjusted depth seen for each tag index; the 53 slots cover tag indices 0 to 52,
            // and 52 is the highest tag tested below. Slots start at 0, so a first record whose
            // adjusted depth is exactly 0 counts as a repeat and is hidden.
            double[] TagPrev = new double[53];
            // Local copy of the field reference. The lookups and copies below only read this list,
            // and no pass adds to or removes from it.
            List<DataRecordShort> DataRecordArrayDB = this.DataRecordArrayDB;
            
            for (int i = 0; i < DataRecordShortArrayMaster.Count; i++)
            {
                // k is the index of the last depth entry at or before this record's time. It is -1
                // when the depth list is empty or the record is older than its first entry.
                int k = getDepthIndexByTime(DataRecordShortArrayMaster[i].datetime, DataRecordArrayDB);
                if (k >= 0)
                {
                    // The else branch assigns through the list indexer, which compiles only for a
                    // reference type, so every write through _short changes the record held in the
                    // list.
                    DataRecordShort _short = DataRecordShortArrayMaster[i];
                    _short.depthoriginal = DataRecordArrayDB[k].depth;
                    // The depth entry's visibility replaces the record's own. Flags set on the
                    // depth grid therefore carry into every matched record on each sync, and any
                    // hiding done earlier on this list is overwritten.
                    _short.visible = DataRecordArrayDB[k].visible;
                    _short.drillingmode = DataRecordArrayDB[k].drillingmode;
                    // Each tag group takes a different offset of the current run: survey for this
                    // set, temperature for 16 to 19 and 51, gamma for 20 and 52, and resistivity
                    // for 26 to 42. Any other tag keeps depthoriginal. Example: depthoriginal
                    // 1000.0 with surveyoffset 12.5 gives depth 987.5.
                    if (_short.tagidx == 0 || _short.tagidx == 1 || _short.tagidx == 8 || _short.tagidx == 9 || _short.tagidx == 10 || _short.tagidx == 12 || _short.tagidx == 13 || _short.tagidx == 14 || _short.tagidx == 7 || _short.tagidx == 21 || _short.tagidx == 22 || _short.tagidx == 23)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].surveyoffset);
                    }
                    else if (_short.tagidx == 16 || _short.tagidx == 17 || _short.tagidx == 18 || _short.tagidx == 19 || _short.tagidx == 51)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].temperatureoffset);
                    }
                    else if (_short.tagidx == 20 || _short.tagidx == 52)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].gammaoffset);
                    }
                    else if (_short.tagidx >= 26 && _short.tagidx <= 42)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].resistivityoffset);
                    }
                    else
                    {
                        _short.depth = _short.depthoriginal;
                    }
                    // Hides a record whose adjusted depth equals the previous record of the same
                    // tag in this list, so only the first of a run of equal depths stays visible.
                    // Such repeats arise when several samples fall between two depth entries. The
                    // floor lookup then returns the same k for each of them. Example: two gamma
                    // samples both landing on 1500.0 leave the second hidden.
                    if (_short.depth == TagPrev[_short.tagidx])
                    {
                        _short.visible = false;
                    }
                    // Stored even when the record was just hidden, so a third equal depth is
                    // compared with the same value and hidden as well.
                    TagPrev[_short.tagidx] = _short.depth;
                }
                else
                {
                    // A record older than the first depth entry is only hidden. Its depth,
                    // depthoriginal and drilling mode keep whatever they held before.
                    DataRecordShortArrayMaster[i].visible = false;
                }
            }
            // Clears the per-tag memory so the first records of the next list are not compared
            // with depths left over from this one.
            for (int i = 0; i < TagPrev.Length; i++)
            {
                TagPrev[i] = 0;
            }
            // Runs only after every depth in this list is set, and gets the same bit run entry
            // whose offsets were just subtracted.
            CalculateTVDForDataRecordArray(ProjectBitRunList[runidx], DataRecordShortArrayMaster);




            // Directional pass, with the same lookup, copy, offset and repeat-hiding steps as the
            // master pass.
            for (int i = 0; i < DataRecordShortArrayDirectional.Count; i++)
            {
                int k = getDepthIndexByTime(DataRecordShortArrayDirectional[i].datetime, DataRecordArrayDB);
                if (k >= 0)
                {
                    DataRecordShort _short = DataRecordShortArrayDirectional[i];
                    _short.depthoriginal = DataRecordArrayDB[k].depth;
                    _short.visible = DataRecordArrayDB[k].visible;
                    _short.drillingmode = DataRecordArrayDB[k].drillingmode;
                    if (_short.tagidx == 0 || _short.tagidx == 1 || _short.tagidx == 8 || _short.tagidx == 9 || _short.tagidx == 10 || _short.tagidx == 12 || _short.tagidx == 13 || _short.tagidx == 14 || _short.tagidx == 7 || _short.tagidx == 21 || _short.tagidx == 22 || _short.tagidx == 23)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].surveyoffset);
                    }
                    else if (_short.tagidx == 16 || _short.tagidx == 17 || _short.tagidx == 18 || _short.tagidx == 19 || _short.tagidx == 51)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].temperatureoffset);
                    }
                    else if (_short.tagidx == 20 || _short.tagidx == 52)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].gammaoffset);
                    }
                    else if (_short.tagidx >= 26 && _short.tagidx <= 42)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].resistivityoffset);
                    }
                    else
                    {
                        _short.depth = _short.depthoriginal;
                    }
                    if (_short.depth == TagPrev[_short.tagidx])
                    {
                        _short.visible = false;
                    }
                    TagPrev[_short.tagidx] = _short.depth;
                }
                else
                {
                    DataRecordShortArrayDirectional[i].visible = false;
                }
            }
            for (int i = 0; i < TagPrev.Length; i++)
            {
                TagPrev[i] = 0;
            }
            // Directional TVD, computed once this list's depths are final.
            CalculateTVDForDataRecordArray(ProjectBitRunList[runidx], DataRecordShortArrayDirectional);


            // Gamma pass, with the same steps as the master pass. It starts with TagPrev zeroed by
            // the reset just above.
            for (int i = 0; i < DataRecordShortArrayGamma.Count; i++)
            {
                int k = getDepthIndexByTime(DataRecordShortArrayGamma[i].datetime, DataRecordArrayDB);
                if (k >= 0)
                {
                    DataRecordShort _short = DataRecordShortArrayGamma[i];
                    _short.depthoriginal = DataRecordArrayDB[k].depth;
                    _short.visible = DataRecordArrayDB[k].visible;
                    _short.drillingmode = DataRecordArrayDB[k].drillingmode;
                    if (_short.tagidx == 0 || _short.tagidx == 1 || _short.tagidx == 8 || _short.tagidx == 9 || _short.tagidx == 10 || _short.tagidx == 12 || _short.tagidx == 13 || _short.tagidx == 14 || _short.tagidx == 7 || _short.tagidx == 21 || _short.tagidx == 22 || _short.tagidx == 23)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].surveyoffset);
                    }
                    else if (_short.tagidx == 16 || _short.tagidx == 17 || _short.tagidx == 18 || _short.tagidx == 19 || _short.tagidx == 51)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].temperatureoffset);
                    }
                    else if (_short.tagidx == 20 || _short.tagidx == 52)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].gammaoffset);
                    }
                    else if (_short.tagidx >= 26 && _short.tagidx <= 42)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].resistivityoffset);
                    }
                    else
                    {
                        _short.depth = _short.depthoriginal;
                    }
                    if (_short.depth == TagPrev[_short.tagidx])
                    {
                        _short.visible = false;
                    }
                    TagPrev[_short.tagidx] = _short.depth;
                }
                else
                {
                    DataRecordShortArrayGamma[i].visible = false;
                }
            }
            for (int i = 0; i < TagPrev.Length; i++)
            {
                TagPrev[i] = 0;
            }
            // Gamma TVD from the adjusted gamma depths.
            CalculateTVDForDataRecordArray(ProjectBitRunList[runidx], DataRecordShortArrayGamma);


            // WPR pass, with the same steps as the master pass. Its resistivity tags 26 to 42 take
            // resistivityoffset.
            for (int i = 0; i < DataRecordShortArrayWPR.Count; i++)
            {
                int k = getDepthIndexByTime(DataRecordShortArrayWPR[i].datetime, DataRecordArrayDB);
                if (k >= 0)
                {
                    DataRecordShort _short = DataRecordShortArrayWPR[i];
                    _short.depthoriginal = DataRecordArrayDB[k].depth;
                    _short.visible = DataRecordArrayDB[k].visible;
                    _short.drillingmode = DataRecordArrayDB[k].drillingmode;
                    if (_short.tagidx == 0 || _short.tagidx == 1 || _short.tagidx == 8 || _short.tagidx == 9 || _short.tagidx == 10 || _short.tagidx == 12 || _short.tagidx == 13 || _short.tagidx == 14 || _short.tagidx == 7 || _short.tagidx == 21 || _short.tagidx == 22 || _short.tagidx == 23)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].surveyoffset);
                    }
                    else if (_short.tagidx == 16 || _short.tagidx == 17 || _short.tagidx == 18 || _short.tagidx == 19 || _short.tagidx == 51)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].temperatureoffset);
                    }
                    else if (_short.tagidx == 20 || _short.tagidx == 52)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].gammaoffset);
                    }
                    else if (_short.tagidx >= 26 && _short.tagidx <= 42)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].resistivityoffset);
                    }
                    else
                    {
                        _short.depth = _short.depthoriginal;
                    }
                    if (_short.depth == TagPrev[_short.tagidx])
                    {
                        _short.visible = false;
                    }
                    TagPrev[_short.tagidx] = _short.depth;
                }
                else
                {
                    DataRecordShortArrayWPR[i].visible = false;
                }
            }
            for (int i = 0; i < TagPrev.Length; i++)
            {
                TagPrev[i] = 0;
            }
            // WPR TVD from the adjusted WPR depths.
            CalculateTVDForDataRecordArray(ProjectBitRunList[runidx], DataRecordShortArrayWPR);


            // Temperature pass, the last of the five, with the same steps as the master pass.
            for (int i = 0; i < DataRecordShortArrayTemp.Count; i++)
            {
                int k = getDepthIndexByTime(DataRecordShortArrayTemp[i].datetime, DataRecordArrayDB);
                if (k >= 0)
                {
                    DataRecordShort _short = DataRecordShortArrayTemp[i];
                    _short.depthoriginal = DataRecordArrayDB[k].depth;
                    _short.visible = DataRecordArrayDB[k].visible;
                    _short.drillingmode = DataRecordArrayDB[k].drillingmode;
                    if (_short.tagidx == 0 || _short.tagidx == 1 || _short.tagidx == 8 || _short.tagidx == 9 || _short.tagidx == 10 || _short.tagidx == 12 || _short.tagidx == 13 || _short.tagidx == 14 || _short.tagidx == 7 || _short.tagidx == 21 || _short.tagidx == 22 || _short.tagidx == 23)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].surveyoffset);
                    }
                    else if (_short.tagidx == 16 || _short.tagidx == 17 || _short.tagidx == 18 || _short.tagidx == 19 || _short.tagidx == 51)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].temperatureoffset);
                    }
                    else if (_short.tagidx == 20 || _short.tagidx == 52)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].gammaoffset);
                    }
                    else if (_short.tagidx >= 26 && _short.tagidx <= 42)
                    {
                        _short.depth = (float)(_short.depthoriginal - ProjectBitRunList[runidx].resistivityoffset);
                    }
                    else
                    {
                        _short.depth = _short.depthoriginal;
                    }
                    if (_short.depth == TagPrev[_short.tagidx])
                    {
                        _short.visible = false;
                    }
                    TagPrev[_short.tagidx] = _short.depth;
                }
                else
                {
                    DataRecordShortArrayTemp[i].visible = false;
                }
            }
            for (int i = 0; i < TagPrev.Length; i++)
            {
                TagPrev[i] = 0;
            }
            // Temperature TVD. It closes the merge, and buttonSync_Click then resizes and repaints
            // the grids.
            CalculateTVDForDataRecordArray(ProjectBitRunList[runidx], DataRecordShortArrayTemp);

        }

        /// <summary>
        /// Shows a modal progress dialog on the UI thread while a worker thread runs MergeData.
        /// ShowDialog blocks this handler until the worker closes the dialog, and the dialog is
        /// disposed after that.
        /// </summary>
        private void buttonSync_Click(object sender, EventArgs e)
        {
            ProgressDialog progressDialog1 = new ProgressDialog();
            progressDialog1.Text = "Merging data...";

                // The worker writes shared form state (isProcessRunning, isSync and all five
                // record lists) while the UI thread waits inside ShowDialog.
                Thread LongRuningThread = new Thread(delegate()
                {
                    isProcessRunning = true;
                    progressDialog1.UpdateLabel("Merging data...");

                    // The values 40, 75 and 100 are fixed steps. They are not measured from the
                    // progress of the merge.
                    progressDialog1.UpdateProgress(40);

                    MergeData();

                    progressDialog1.UpdateProgress(75);

                    // Grid changes go through BeginInvoke because WinForms controls may only be
                    // touched on the thread that created them. The queued update runs on the UI
                    // thread while the worker carries on.
                    if (dataGridViewDataDB.InvokeRequired)
                    {

                        dataGridViewDataDB.BeginInvoke(new Action(() =>
                        {
                            // Each grid's RowCount is set from its list's count, and each grid is
                            // invalidated so it shows the merged values on its next paint. The
                            // depth and survey grids are refreshed too, though MergeData changes
                            // neither list.
                            dataGridViewDataDB.RowCount = DataRecordArrayDB.Count;
                            dataGridViewSurveyData.RowCount = SurveyDataRecordArrayDB.Count;
                            dataGridViewMaster.RowCount = DataRecordShortArrayMaster.Count;
                            dataGridViewDataDirectional.RowCount = DataRecordShortArrayDirectional.Count;
                            dataGridViewDataGamma.RowCount = DataRecordShortArrayGamma.Count;
                            dataGridViewWPR.RowCount = DataRecordShortArrayWPR.Count;
                            dataGridViewDataTemp.RowCount = DataRecordShortArrayTemp.Count;

                            dataGridViewDataDB.Invalidate();
                            dataGridViewSurveyData.Invalidate();
                            dataGridViewMaster.Invalidate();
                            dataGridViewDataDirectional.Invalidate();
                            dataGridViewDataGamma.Invalidate();
                            dataGridViewWPR.Invalidate();
                            dataGridViewDataTemp.Invalidate();
                        }));
                    }

                    progressDialog1.UpdateLabel("Merging data done");

                    progressDialog1.UpdateProgress(100);
                    // Set only after MergeData returns. buttonSave_Click reads this flag to decide
                    // whether to warn about unsynchronized depth.
                    isSync = true;
                    if (progressDialog1.InvokeRequired)
                    {

                        // Closing through BeginInvoke ends ShowDialog on the UI thread, which lets
                        // buttonSync_Click go on to Dispose.
                        progressDialog1.BeginInvoke(new Action(() =>
                        {
                            progressDialog1.Close();
                        }));
                    }
                    // Cleared as the worker's last step, after the close has been queued.
                    isProcessRunning = false;
                });

                LongRuningThread.Start();
            

            progressDialog1.StartPosition = FormStartPosition.CenterParent;
            progressDialog1.ShowDialog();
            progressDialog1.Dispose();

        }

        /// <summary>
        /// Floor binary search for the last entry whose datetime is not after dt. The list must be
        /// sorted ascending by datetime. It returns -1 for an empty list or a dt before the first
        /// entry, and the last index for a dt after the last entry.
        /// </summary>
        private int getDepthIndexByTime(DateTime dt, List<DataRecordShort> DataRecordArrayDepthValid)
        {
            if (DataRecordArrayDepthValid.Count == 0)
            {
                return -1;
            }

            int low = 0;
            int high = DataRecordArrayDepthValid.Count - 1;

            // Entries later than dt at index 0 mean no entry qualifies. This check also sets up
            // the loop rule that entry low is never after dt.
            if (DataRecordArrayDepthValid[low].datetime > dt)
            {
                return -1;
            }

            // Past the end the last entry is the answer. Otherwise entry high is now known to be
            // at or after dt.
            if (DataRecordArrayDepthValid[high].datetime < dt)
            {
                return high;
            }

            // Loop rule: entry low is at or before dt and entry high is at or after dt. Each step
            // halves the gap while keeping that rule, and the loop ends with the two indices
            // adjacent.
            while (high - low > 1)
            {
                int mid = (high - low) / 2 + low;
                if (DataRecordArrayDepthValid[mid].datetime < dt)
                {
                    low = mid;
                }
                else
                {
                    high = mid;
                }
            }

            // Example with entries at 10:00, 10:01, 10:02, 10:03. For dt 10:02:30 the loop ends
            // with low 2 and high 3; 10:03 is not dt, so 2 is returned. For dt exactly 10:02, high
            // ends at 2 and matches. A one-entry list equal to dt skips the loop and returns 0.
            if (DataRecordArrayDepthValid[high].datetime == dt)
                return high;
            else
                return low;
        }

        /// <summary>
        /// Accept handler of the form. Setting DialogResult to None keeps the modal form open.
        /// Without a sync the user must confirm before the current run is recorded and the settings
        /// are copied.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (!isSync)
            {
                if (MessageBox.Show("Are you sure to continue without synchronizing depth ?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // Answering No keeps the form open so the user can still sync.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // The data was loaded for the run picked in the dialog, also without Load Run Data.
                currentrunid = runidx;
            }
            try
            {
                // Copies the WPR filter check box and the drilling mode selection into fields the
                // caller can read after the form closes. An exception here shows a message and
                // also keeps the form open.
                setWPRFilter = checkBoxWPRFilterMaster.Checked;
                this.drillingmode = comboBoxDrillingMode.SelectedIndex;
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please make sure all Record Ranges are valid.");
                this.DialogResult = DialogResult.None;
            }
        }



        private void buttonPrev_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empties the range boxes, clears the rows of the depth, directional, gamma, WPR and
        /// temperature grids and clears DataRecordArrayDepth. The five short record lists keep
        /// their contents.
        /// </summary>
        private void buttonClearAll_Click(object sender, EventArgs e)
        {
            textBoxGammaFileName = "";
            textBoxGammaFileName = "";
            textBoxDepthRecord1.Text = "";
            textBoxDepthRecord2.Text = "";
            textBoxDirectionalRecord1.Text = "";
            textBoxDirectionalRecord2.Text = "";
            textBoxWPRRecord1.Text = "";
            textBoxWPRRecord2.Text = "";
            textBoxGammaRecord1.Text = "";
            textBoxGammaRecord2.Text = "";

            textBoxMasterRecord1.Text = "";
            textBoxMasterRecord2.Text = "";
            textBoxTempRecord1.Text = "";
            textBoxTempRecord2.Text = "";

            dataGridViewDataDB.Rows.Clear();
            dataGridViewDataDirectional.Rows.Clear();
            dataGridViewDataGamma.Rows.Clear();
            dataGridViewWPR.Rows.Clear();
            dataGridViewDataTemp.Rows.Clear();
            DataRecordArrayDepth.Clear();

            // Index 0 is the selection that buttonValidDepth_Click and buttonInvalidDepth_Click
            // treat as matching every drilling mode.
            comboBoxDrillingMode.SelectedIndex = 0;

            // Clearing isSync makes the next Save ask for confirmation again.
            isSync = false;
        }

        /// <summary>
        /// Runs on every edit, so an empty or partly typed box raises the message, because
        /// int.Parse throws on it. GammaInterval then keeps its last parsed value.
        /// </summary>
        private void textBoxGammaInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                GammaInterval = int.Parse(textBoxGammaInterval.Text);
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a valid Interval value ");
            }
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBoxDepthRecord2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Makes depth-list records in the inclusive record-number range visible, skipping records
        /// with drilling mode 3. Both bounds are parsed again for each record, so a bad bound
        /// throws on the first record and shows the message before anything changes. The next sync
        /// copies these flags into the tool lists.
        /// </summary>
        private void buttonVisible_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordArrayDB)
                {
                    if (_short.recordnumber >= int.Parse(textBoxDepthRecord1.Text) && _short.recordnumber <= int.Parse(textBoxDepthRecord2.Text))
                    {
                        if (_short.drillingmode != 3) _short.visible = true;
                    }
                }
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            depthsetvisible = false;
            dataGridViewDataDB.Invalidate();
        }

        /// <summary>
        /// Hides depth-list records in the inclusive range, skipping records with drilling mode 3,
        /// with the same parsing and error handling as buttonVisible_Click.
        /// </summary>
        private void buttonHidden_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordArrayDB)
                {
                    if (_short.recordnumber >= int.Parse(textBoxDepthRecord1.Text) && _short.recordnumber <= int.Parse(textBoxDepthRecord2.Text))
                    {
                        if (_short.drillingmode != 3) _short.visible = false;
                    }
                }
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            depthsetvisible = false;
            dataGridViewDataDB.Invalidate();
        }


        /// <summary>
        /// Paints validity and visibility into a grid chosen by flag: 0 directional, 1 gamma, 2
        /// WPR, 3 depth, 4 temperature. Any other value changes nothing. The grid must have a row
        /// for every list index. Invalid records get cell 1 in white on black and valid ones black
        /// on white. Column 4 shows the visible flag. The depth grid gets only column 4.
        /// </summary>
        private void DisplayDataVisible(int flag, List<DataRecord> DataRecordArray)
        {
            for (int i = 0; i < DataRecordArray.Count; i++)
            {
                if (flag == 0)
                {
                    if (!DataRecordArray[i].valid)
                    {
                        dataGridViewDataDirectional.Rows[i].Cells[1].Style.BackColor = Color.Black;
                        dataGridViewDataDirectional.Rows[i].Cells[1].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        dataGridViewDataDirectional.Rows[i].Cells[1].Style.BackColor = Color.White;
                        dataGridViewDataDirectional.Rows[i].Cells[1].Style.ForeColor = Color.Black;
                    }
                    dataGridViewDataDirectional.Rows[i].Cells[4].Value = DataRecordArray[i].visible;
                }
                else if (flag == 1)
                {
                    if (!DataRecordArray[i].valid)
                    {
                        dataGridViewDataGamma.Rows[i].Cells[1].Style.BackColor = Color.Black;
                        dataGridViewDataGamma.Rows[i].Cells[1].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        dataGridViewDataGamma.Rows[i].Cells[1].Style.BackColor = Color.White;
                        dataGridViewDataGamma.Rows[i].Cells[1].Style.ForeColor = Color.Black;
                    }
                    dataGridViewDataGamma.Rows[i].Cells[4].Value = DataRecordArray[i].visible;
                }
                else if (flag == 2)
                {
                    if (!DataRecordArray[i].valid)
                    {
                        dataGridViewWPR.Rows[i].Cells[1].Style.BackColor = Color.Black;
                        dataGridViewWPR.Rows[i].Cells[1].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        dataGridViewWPR.Rows[i].Cells[1].Style.BackColor = Color.White;
                        dataGridViewWPR.Rows[i].Cells[1].Style.ForeColor = Color.Black;
                    }
                    dataGridViewWPR.Rows[i].Cells[4].Value = DataRecordArray[i].visible;
                }
                else if (flag == 3)
                {
                    dataGridViewDataDB.Rows[i].Cells[4].Value = DataRecordArray[i].visible;
                }
                else if (flag == 4)
                {
                    if (!DataRecordArray[i].valid)
                    {
                        dataGridViewDataTemp.Rows[i].Cells[1].Style.BackColor = Color.Black;
                        dataGridViewDataTemp.Rows[i].Cells[1].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        dataGridViewDataTemp.Rows[i].Cells[1].Style.BackColor = Color.White;
                        dataGridViewDataTemp.Rows[i].Cells[1].Style.ForeColor = Color.Black;
                    }
                    dataGridViewDataTemp.Rows[i].Cells[4].Value = DataRecordArray[i].visible;
                }
            }
        }

        private void label17_Click(object sender, EventArgs e)
        {

        }
       
        private void labelRangeGamma_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Makes directional records in the typed range visible, skipping drilling mode 3. For
        /// matched records the next sync replaces these flags with the depth list's flags.
        /// </summary>
        private void buttonVisibleDirectional_Click(object sender, EventArgs e)
        {
            directionalsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayDirectional)
                {
                    if (_short.recordnumber >= int.Parse(textBoxDirectionalRecord1.Text) && _short.recordnumber <= int.Parse(textBoxDirectionalRecord2.Text))
                    {
                        if (_short.drillingmode != 3) _short.visible = true;
                    }
                }
                dataGridViewDataDirectional.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            directionalsetvisible = false;
        }

        /// <summary>
        /// Hides directional records in the typed range. Unlike the show button, it does not test
        /// the drilling mode.
        /// </summary>
        private void buttonHiddenDirectional_Click(object sender, EventArgs e)
        {
            directionalsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayDirectional)
                {
                    if (_short.recordnumber >= int.Parse(textBoxDirectionalRecord1.Text) && _short.recordnumber <= int.Parse(textBoxDirectionalRecord2.Text))
                    {
                        {
                            _short.visible = false;
                        }
                    }
                }
                dataGridViewDataDirectional.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            directionalsetvisible = false;
        }
        /// <summary>
        /// Hides every directional record without reading the range boxes. The catch message is the
        /// shared range text.
        /// </summary>
        private void buttonHideAllDirectional_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayDirectional)
                {
                    _short.visible = false;
                }
                dataGridViewDataDirectional.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            directionalsetvisible = false;
        }

        /// <summary>
        /// Makes gamma records in the typed range visible, skipping drilling mode 3, and holds
        /// gammasetvisible true while the loop runs.
        /// </summary>
        private void buttonVisibleGamma_Click(object sender, EventArgs e)
        {
            gammasetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayGamma)
                {
                    if (_short.recordnumber >= int.Parse(textBoxGammaRecord1.Text) && _short.recordnumber <= int.Parse(textBoxGammaRecord2.Text))
                    {
                        if (_short.drillingmode != 3) _short.visible = true;
                    }
                }
                dataGridViewDataGamma.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            gammasetvisible = false;
        }

        /// <summary>
        /// Hides gamma records in the typed range whatever their drilling mode.
        /// </summary>
        private void buttonHiddenGamma_Click(object sender, EventArgs e)
        {
            gammasetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayGamma)
                {
                    if (_short.recordnumber >= int.Parse(textBoxGammaRecord1.Text) && _short.recordnumber <= int.Parse(textBoxGammaRecord2.Text))
                    {
                        {
                            _short.visible = false;
                        }
                    }
                }
                dataGridViewDataGamma.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            gammasetvisible = false;
        }

        /// <summary>
        /// Hides every gamma record without reading the range boxes.
        /// </summary>
        private void buttonHideAllGamma_Click(object sender, EventArgs e)
        {
            gammasetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayGamma)
                {
                    _short.visible = false;
                }
                dataGridViewDataGamma.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            gammasetvisible = false;
        }

        /// <summary>
        /// Makes WPR records in the typed range visible, skipping drilling mode 3.
        /// </summary>
        private void buttonVisibleWPR_Click(object sender, EventArgs e)
        {
            wprsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayWPR)
                {
                    if (_short.recordnumber >= int.Parse(textBoxWPRRecord1.Text) && _short.recordnumber <= int.Parse(textBoxWPRRecord2.Text))
                    {
                        if (_short.drillingmode != 3) _short.visible = true;
                    }
                }
                dataGridViewWPR.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            wprsetvisible = false;
        }

        /// <summary>
        /// Hides WPR records in the typed range whatever their drilling mode.
        /// </summary>
        private void buttonHiddenWPR_Click(object sender, EventArgs e)
        {
            wprsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayWPR)
                {
                    if (_short.recordnumber >= int.Parse(textBoxWPRRecord1.Text) && _short.recordnumber <= int.Parse(textBoxWPRRecord2.Text))
                    {
                        {
                            _short.visible = false;
                        }
                    }
                }
                dataGridViewWPR.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            wprsetvisible = false;
        }

        /// <summary>
        /// Hides every WPR record without reading the range boxes.
        /// </summary>
        private void buttonHideAllWPR_Click(object sender, EventArgs e)
        {
            wprsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayWPR)
                {
                    _short.visible = false;
                }
                dataGridViewWPR.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            wprsetvisible = false;
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void textBoxDepthFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxDepthRecord1_TextChanged(object sender, EventArgs e)
        {

        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        private void textBoxROPA_TextChanged(object sender, EventArgs e)
        {

        }

        


        private void textBoxGammaFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxWPRFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void labelRangeWPR_Click(object sender, EventArgs e)
        {

        }



      

        private void FormMemoryData_Load(object sender, EventArgs e)
        {

        }

        private void tabPage3_Click(object sender, EventArgs e)
        {

        }

        private void tabPage4_Click(object sender, EventArgs e)
        {

        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        

        /// <summary>
        /// Loads a temperature/pressure .rec file, starting from the start time in the date picker.
        /// The dialog opens in the project's own folder when it exists, otherwise in ProjectFolder.
        /// </summary>
        private void buttonOpenTempFile_Click(object sender, EventArgs e)
        {
            string FolderName = ProjectFolder + CurrentProjectName;

            string str = "Temperature/Pressure data files(*.rec)|*.rec";
            openFileDialogMemoryData.Filter = str;
            if (Directory.Exists(FolderName))
            {
                openFileDialogMemoryData.InitialDirectory = FolderName;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }


            if (openFileDialogMemoryData.ShowDialog() == DialogResult.OK)
            {
                DateTime dt = dateTimePickerStartTime.Value;
                textBoxTempFileName = openFileDialogMemoryData.FileName;
                // RowCount goes to 0 before the load and back to the list's count afterwards,
                // whether or not the load succeeded. dataversion is incremented only on success.
                dataGridViewDataTemp.RowCount = 0;
                if (!LoadDataFromTempFile(openFileDialogMemoryData.FileName, true, dt, true))
                {
                    MessageBox.Show("Failed to load the memory file");
                }
                else
                {
                    dataversion++;
                }
                dataGridViewDataTemp.RowCount = DataRecordShortArrayTemp.Count;
            }
        }

        /// <summary>
        /// Reloads the stored temperature file with the new start time each time the picker
        /// changes. This happens only once a stored file name longer than four characters exists,
        /// so an empty name skips the reload.
        /// </summary>
        private void dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (textBoxTempFileName.Length > 4)
            {
                DateTime dt = dateTimePickerStartTime.Value;

                dataGridViewDataTemp.Rows.Clear();
                if (!LoadDataFromTempFile(textBoxTempFileName, false, dt, true))
                {
                    MessageBox.Show("Failed to load the memory file");
                }
                else
                {
                    dataversion++;
                }
                dataGridViewDataTemp.RowCount = DataRecordShortArrayTemp.Count;
            }
        }

        private void textBoxTempRecord1_TextChanged(object sender, EventArgs e)
        {

        }




        private void textBoxWPRRecord1_TextChanged(object sender, EventArgs e)
        {

        }






        /// <summary>
        /// Makes temperature records in the typed range visible, skipping drilling mode 3, then
        /// repaints the temperature grid.
        /// </summary>
        private void buttonVisibleTemp_Click(object sender, EventArgs e)
        {
            tempsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayTemp)
                {
                    if (_short.recordnumber >= int.Parse(textBoxTempRecord1.Text) && _short.recordnumber <= int.Parse(textBoxTempRecord2.Text))
                    {
                        if (_short.drillingmode != 3) _short.visible = true;
                    }
                }
                dataGridViewDataTemp.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            tempsetvisible = false;
        }

        /// <summary>
        /// Hides temperature records in the typed range whatever their drilling mode.
        /// </summary>
        private void buttonHiddenTemp_Click(object sender, EventArgs e)
        {
            tempsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayTemp)
                {
                    if (_short.recordnumber >= int.Parse(textBoxTempRecord1.Text) && _short.recordnumber <= int.Parse(textBoxTempRecord2.Text))
                    {
                        _short.visible = false;

                    }
                }
                dataGridViewDataTemp.Invalidate();
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            tempsetvisible = false;
        }
        /// <summary>
        /// Hides every temperature record without reading the range boxes. The repaint comes after
        /// the try block, so it runs even if the loop throws.
        /// </summary>
        private void buttonHideAllTemp_Click(object sender, EventArgs e)
        {
            tempsetvisible = true;
            try
            {
                foreach (DataRecordShort _short in DataRecordShortArrayTemp)
                {
                    _short.visible = false;
                }
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            tempsetvisible = false;
            dataGridViewDataTemp.Invalidate();
        }



        /// <summary>
        /// Marks DataRecordArrayDepth records in the typed range valid, filtered by the drilling
        /// mode combo. Index 0 matches every mode and index n matches drillingmode n-1; for
        /// example, index 2 picks records with drillingmode 1. It then repaints dataGridViewDataDB.
        /// </summary>
        private void buttonValidDepth_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                foreach (DataRecord _short in DataRecordArrayDepth)
                {
                    if (_short.recordnumber >= int.Parse(textBoxDepthRecord1.Text) && _short.recordnumber <= int.Parse(textBoxDepthRecord2.Text))
                    {
                        if (comboBoxDrillingMode.SelectedIndex == 0 || comboBoxDrillingMode.SelectedIndex == _short.drillingmode + 1)
                            _short.valid = true;

                    }
                }
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            depthsetvisible = false;
            dataGridViewDataDB.Invalidate();
        }

        /// <summary>
        /// Marks records invalid with the same range and drilling mode rules as
        /// buttonValidDepth_Click.
        /// </summary>
        private void buttonInvalidDepth_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                foreach (DataRecord _short in DataRecordArrayDepth)
                {
                    if (_short.recordnumber >= int.Parse(textBoxDepthRecord1.Text) && _short.recordnumber <= int.Parse(textBoxDepthRecord2.Text))
                    {
                        if (comboBoxDrillingMode.SelectedIndex == 0 || comboBoxDrillingMode.SelectedIndex == _short.drillingmode + 1)
                            _short.valid = false;

                    }
                }
            }
            catch (Exception eo)
            {
                MessageBox.Show("Please input a correct record range");
            }
            depthsetvisible = false;
            dataGridViewDataDB.Invalidate();
        }

        /// <summary>
        /// The save dialog opens with the last used FileName. The chosen path is stored before
        /// SaveSelection runs, so it becomes the default next time.
        /// </summary>
        private void buttonSaveSelection_Click(object sender, EventArgs e)
        {
            string str = "Record selection files(*.sel)|*.sel";
            saveFileDialogSelection.Filter = str;
            saveFileDialogSelection.FileName = FileName;
            if (saveFileDialogSelection.ShowDialog() == DialogResult.OK)
            {
                FileName = saveFileDialogSelection.FileName;
                SaveSelection(FileName);
            }
        }
    }
}
