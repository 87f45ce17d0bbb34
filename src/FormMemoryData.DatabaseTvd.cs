/*
 * Loads one bit run's drilling records and survey stations from two Berkeley DB B-tree stores,
 * derives true vertical depth (TVD) for both, and serves records to virtual-mode grids. A button
 * click marks one run as selected. LoadDBData then reads the run's realtime records, keeping only
 * a set of tags and thinning repeats, and reads its surveys behind a synthetic tie-in station. It
 * computes survey TVD by minimum curvature, interpolates each record's TVD between surveys, and
 * renumbers everything into the combined DB lists. The Temp and Gamma grids share one pattern:
 * CellValueNeeded formats a record per column on demand, and CellContentClick tracks up to two
 * checked rows in ascending order or toggles a record's visible flag. Form fields carry state
 * between steps: RealtimeDataRecordArray and SurveyDataRecordArray hold one run at a time, and
 * RealtimeDataRecordSnapshot holds the last kept sample per tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BerkeleyDB;
using TestShared;
namespace TORMENEX
{
    public partial class FormMemoryData : Form
    {
        /// <summary>
        /// Keeps depth1idxtemp and depth2idxtemp as the lower and higher of up to two checked row
        /// indices, with -1 meaning an empty slot, and mirrors their record numbers into the two
        /// text boxes. A click in column 5 instead flips the backing record's visible flag. Clicks
        /// on the header row, index -1, are ignored.
        /// </summary>
        private void dataGridViewDataTemp_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                // The cell value is read as it stood before this click, so false here means the
                // user is checking the row now.
                if (!(bool)dataGridViewDataTemp.Rows[e.RowIndex].Cells[0].Value)
                {
                    if (depth1idxtemp == -1 && depth2idxtemp == -1)
                    {
                        depth1idxtemp = e.RowIndex;
                    }
                    else if (depth1idxtemp == -1)
                    {
                        // With only the upper slot filled, the new row takes whichever slot keeps
                        // depth1 below depth2. For example, with depth2 = 7, a click on row 3 sets
                        // depth1 = 3, while a click on row 9 moves 7 down to depth1 and puts 9 in
                        // depth2. A click on row 7 itself changes nothing.
                        if (e.RowIndex < depth2idxtemp)
                        {
                            depth1idxtemp = e.RowIndex;
                        }
                        else if (e.RowIndex > depth2idxtemp)
                        {
                            depth1idxtemp = depth2idxtemp;
                            depth2idxtemp = e.RowIndex;
                        }
                    }
                    else if (depth2idxtemp == -1)
                    {
                        // Mirror of the case above: with depth1 = 4, row 6 becomes depth2, while
                        // row 2 pushes 4 up into depth2 and takes depth1 itself.
                        if (e.RowIndex > depth1idxtemp)
                        {
                            depth2idxtemp = e.RowIndex;
                        }
                        else if (e.RowIndex < depth1idxtemp)
                        {
                            depth2idxtemp = depth1idxtemp;
                            depth1idxtemp = e.RowIndex;
                        }
                    }
                    else
                    {
                        // Both slots are full, so the third check is refused and its checkbox is
                        // forced back to unchecked.
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        ((DataGridViewCheckBoxCell)dataGridViewDataTemp.Rows[e.RowIndex].Cells[0]).Value = false;
                    }
                }
                else
                {
                    // Unchecking clears whichever slot holds this row and leaves the other slot as
                    // it is, so a single remaining selection can sit in either slot.
                    if (e.RowIndex == depth1idxtemp)
                    {
                        depth1idxtemp = -1;
                    }
                    if (e.RowIndex == depth2idxtemp)
                    {
                        depth2idxtemp = -1;
                    }
                }
                // The text boxes always get two values. With none checked they show zeros in the
                // same eight-digit width as column 1. With one checked, both show that record.
                // With two checked, they show the lower then the upper.
                if (depth1idxtemp == -1 && depth2idxtemp == -1)
                {
                    textBoxTempRecord1.Text = "00000000";
                    textBoxTempRecord2.Text = "00000000";
                }
                else if (depth1idxtemp == -1)
                {
                    // Column 1 holds the record number formatted with D8, so the text box gets the
                    // padded form, e.g. "00000042".
                    textBoxTempRecord1.Text = dataGridViewDataTemp.Rows[depth2idxtemp].Cells[1].Value.ToString();
                    textBoxTempRecord2.Text = dataGridViewDataTemp.Rows[depth2idxtemp].Cells[1].Value.ToString();
                }
                else if (depth2idxtemp == -1)
                {
                    textBoxTempRecord1.Text = dataGridViewDataTemp.Rows[depth1idxtemp].Cells[1].Value.ToString();
                    textBoxTempRecord2.Text = dataGridViewDataTemp.Rows[depth1idxtemp].Cells[1].Value.ToString();
                }
                else
                {
                    textBoxTempRecord1.Text = dataGridViewDataTemp.Rows[depth1idxtemp].Cells[1].Value.ToString();
                    textBoxTempRecord2.Text = dataGridViewDataTemp.Rows[depth2idxtemp].Cells[1].Value.ToString();
                }
            }
            else if (e.ColumnIndex == 5)
            {
                // Visibility edits are accepted only while depthsetvisible is false; otherwise the
                // click leaves the record untouched.
                if (!depthsetvisible)
                {
                    // Fast path: when the list entry at this row index has the record number the
                    // row shows, that entry is updated directly. int.Parse reads the padded text,
                    // so "00000123" gives 123.
                    if (DataRecordShortArrayTemp[e.RowIndex].recordnumber == int.Parse(dataGridViewDataTemp.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        // The cell still holds its pre-click value, so the new visibility is its
                        // negation.
                        DataRecordShortArrayTemp[e.RowIndex].visible = !(bool)dataGridViewDataTemp.Rows[e.RowIndex].Cells[5].Value;
                    }
                    else
                    {
                        // Otherwise the list is searched for the first record whose number matches
                        // the row's, and the search stops at that record.
                        for (int i = 0; i < DataRecordShortArrayTemp.Count; i++)
                        {
                            if (DataRecordShortArrayTemp[i].recordnumber == int.Parse(dataGridViewDataTemp.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                DataRecordShortArrayTemp[i].visible = !(bool)dataGridViewDataTemp.Rows[e.RowIndex].Cells[5].Value;

                                break;
                            }
                        }
                    }
                   
                }
            }

        }

        /// <summary>
        /// Supplies each cell of the Temp grid on demand from DataRecordShortArrayTemp, one record
        /// per row, so the grid itself stores no values.
        /// </summary>
        private void dataGridViewDataTemp_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {

            DataRecordShort DrsTemp = null;
            // Rows beyond the end of the list are left without a value instead of indexing past
            // the list.
            if (e.RowIndex >= DataRecordShortArrayTemp.Count)
            {
                return;
            }
            // Any exception while formatting is swallowed and the cell is left without a value.
            try
            {
                    DrsTemp = DataRecordShortArrayTemp[e.RowIndex];
                    switch (e.ColumnIndex)
                    {
                        case 0:
                            // The checked state comes from comparing the record's number with the
                            // two stored selection indices.
                            if (DrsTemp.recordnumber == depth1idxtemp || DrsTemp.recordnumber == depth2idxtemp)
                            {
                                e.Value = true;
                            }
                            else
                            {
                                e.Value = false;
                            }
                            break;
                        case 1:
                            // Eight digits with leading zeros, e.g. 42 becomes "00000042"; the
                            // click handlers parse this text back to an int.
                            e.Value = DrsTemp.recordnumber.ToString("D8");
                            break;
                        case 2:
                            // Millisecond precision keeps samples taken within the same second
                            // apart in the grid.
                            e.Value = DrsTemp.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            break;
                        case 3:
                            e.Value = DrsTemp.depth.ToString("F2");
                            break;
                        case 4:
                            // Two decimals; a TVD left at the -999.25 marker shows as "-999.25".
                            e.Value = DrsTemp.tvdepth.ToString("F2");
                            break;
                        case 5:
                            e.Value = DrsTemp.visible;
                            break;
                        case 6:
                            // DrillingMode is indexed one above the stored mode, so mode 0 reads
                            // entry 1.
                            e.Value = DrillingMode[DrsTemp.drillingmode+1];
                            break;
                        case 7:
                            // tagidx is cast to the DataTag enum, so the cell shows the member
                            // name, or the bare number when no member has that value.
                            e.Value = ((DataTag)(DrsTemp.tagidx)).ToString();
                            break;
                        case 8:
                            // The code uses -999.25 as its no-value marker and shows it as three
                            // dashes; any other value gets three decimals.
                            if (DrsTemp.value == -999.25)
                            {
                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = DrsTemp.value.ToString("F3");
                            }
                            break;
                    }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same two-slot check tracking and visibility toggle as the Temp handler, applied to the
        /// Gamma grid, depth1idxgamma and depth2idxgamma, and DataRecordShortArrayGamma. A change
        /// to one handler needs the same change in the other.
        /// </summary>
        private void dataGridViewDataGamma_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                // As in the Temp handler, false is the pre-click state, so the row is being
                // checked now.
                if (!(bool)dataGridViewDataGamma.Rows[e.RowIndex].Cells[0].Value)
                {
                    if (depth1idxgamma == -1 && depth2idxgamma == -1)
                    {
                        depth1idxgamma = e.RowIndex;
                    }
                    else if (depth1idxgamma == -1)
                    {
                        if (e.RowIndex < depth2idxgamma)
                        {
                            depth1idxgamma = e.RowIndex;
                        }
                        else if (e.RowIndex > depth2idxgamma)
                        {
                            depth1idxgamma = depth2idxgamma;
                            depth2idxgamma = e.RowIndex;
                        }
                    }
                    else if (depth2idxgamma == -1)
                    {
                        if (e.RowIndex > depth1idxgamma)
                        {
                            depth2idxgamma = e.RowIndex;
                        }
                        else if (e.RowIndex < depth1idxgamma)
                        {
                            depth2idxgamma = depth1idxgamma;
                            depth1idxgamma = e.RowIndex;
                        }
                    }
                    else
                    {
                        // A third check is refused and its checkbox reset, keeping at most two
                        // Gamma selections.
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        ((DataGridViewCheckBoxCell)dataGridViewDataGamma.Rows[e.RowIndex].Cells[0]).Value = false;
                    }
                }
                else
                {
                    // Only the slot holding this row is cleared; the other selection stays where
                    // it is.
                    if (e.RowIndex == depth1idxgamma)
                    {
                        depth1idxgamma = -1;
                    }
                    if (e.RowIndex == depth2idxgamma)
                    {
                        depth2idxgamma = -1;
                    }
                }
                // Zeros when nothing is checked, the single record twice when one is, otherwise
                // lower then upper.
                if (depth1idxgamma == -1 && depth2idxgamma == -1)
                {
                    textBoxGammaRecord1.Text = "00000000";
                    textBoxGammaRecord2.Text = "00000000";
                }
                else if (depth1idxgamma == -1)
                {
                    textBoxGammaRecord1.Text = dataGridViewDataGamma.Rows[depth2idxgamma].Cells[1].Value.ToString();
                    textBoxGammaRecord2.Text = dataGridViewDataGamma.Rows[depth2idxgamma].Cells[1].Value.ToString();
                }
                else if (depth2idxgamma == -1)
                {
                    textBoxGammaRecord1.Text = dataGridViewDataGamma.Rows[depth1idxgamma].Cells[1].Value.ToString();
                    textBoxGammaRecord2.Text = dataGridViewDataGamma.Rows[depth1idxgamma].Cells[1].Value.ToString();
                }
                else
                {
                    textBoxGammaRecord1.Text = dataGridViewDataGamma.Rows[depth1idxgamma].Cells[1].Value.ToString();
                    textBoxGammaRecord2.Text = dataGridViewDataGamma.Rows[depth2idxgamma].Cells[1].Value.ToString();
                }
            }
            else if (e.ColumnIndex == 5)
            {
                // Visibility toggles only while depthsetvisible is false.
                if (!depthsetvisible)
                {
                    // Direct update when the entry at this index carries the row's record number;
                    // otherwise a search by record number follows.
                    if (DataRecordShortArrayGamma[e.RowIndex].recordnumber == int.Parse(dataGridViewDataGamma.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        DataRecordShortArrayGamma[e.RowIndex].visible = !(bool)dataGridViewDataGamma.Rows[e.RowIndex].Cells[5].Value;
                    }
                    else
                    {
                        // Linear search for the first matching record number, stopping at the
                        // first hit.
                        for (int i = 0; i < DataRecordShortArrayGamma.Count; i++)
                        {
                            if (DataRecordShortArrayGamma[i].recordnumber == int.Parse(dataGridViewDataGamma.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                DataRecordShortArrayGamma[i].visible = !(bool)dataGridViewDataGamma.Rows[e.RowIndex].Cells[5].Value;
                                break;
                            }
                        }
                    }
                    
                }
            }

        }

        /// <summary>
        /// Gamma counterpart of the Temp value provider with the same column layout. It has no
        /// try/catch, so an exception while formatting propagates out of the handler.
        /// </summary>
        private void dataGridViewDataGamma_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecordShort DrsGamma = null;

            if (e.RowIndex >= DataRecordShortArrayGamma.Count)
            {
                return;
            }
            DrsGamma = DataRecordShortArrayGamma[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 0:
                    // The checked state compares the record number with the two Gamma selection
                    // indices.
                    if (DrsGamma.recordnumber == depth1idxgamma || DrsGamma.recordnumber == depth2idxgamma)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break;
                case 1:
                    e.Value = DrsGamma.recordnumber.ToString("D8");
                    break;
                case 2:
                    e.Value = DrsGamma.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    break;
                case 3:
                    e.Value = DrsGamma.depth.ToString("F2");
                    break;
                case 4:
                    e.Value = DrsGamma.tvdepth.ToString("F2");
                    break;
                case 5:
                    e.Value = DrsGamma.visible;
                    break;
                case 6:
                    // The same one-above indexing into DrillingMode as the Temp grid.
                    e.Value = DrillingMode[DrsGamma.drillingmode+1];
                    break;
                case 7:
                    e.Value = ((DataTag)(DrsGamma.tagidx)).ToString();
                    break;
                case 8:
                    // The -999.25 marker shows as dashes; other values get three decimals.
                    if (DrsGamma.value == -999.25)
                    {
                        e.Value = "---";
                    }
                    else
                    {
                        e.Value = DrsGamma.value.ToString("F3");
                    }
                    break;
            }
        }
        /// <summary>
        /// Runs one load. It selects the run at runidx, empties the grids, reloads the data and
        /// sizes the grids to the rebuilt lists.
        /// </summary>
        private void buttonOpenDataFile_Click(object sender, EventArgs e)
        {
            // The button is disabled and the cursor changed for the length of the load, and both
            // are restored on each exit path below.
            buttonOpenDataFile.Enabled = false;
            this.Cursor = Cursors.AppStarting;
            bool found = false;
            // Only the run at runidx gets selected = true and every other run is cleared, so
            // LoadDBData reads a single run. A runidx outside the list leaves nothing selected.
            for (int i = 0; i < ProjectBitRunList.Count; i++)
            {
                if (runidx == i)
                {
                    found = true;
                    ProjectBitRunList[i].selected = true;
                    currentrunid = i;
                }
                else
                {
                    ProjectBitRunList[i].selected = false;
                }
            }
            if (!found)
            {
                MessageBox.Show("Please select bit runs first.");
                buttonOpenDataFile.Enabled = true;
                this.Cursor = Cursors.Default;
                return;
            }
            // Row counts drop to zero first, so the grids hold no rows while the backing lists are
            // cleared and rebuilt.
            dataGridViewDataDB.RowCount = 0;
            dataGridViewSurveyData.RowCount = 0;
            ropstep = 1;
            // ropstep is the depth window for the tag 44 averages, read here before LoadDBData
            // passes it to each run's read.
            float.TryParse(textBoxROPAStep.Text, out ropstep);
            LoadDBData();
            // Row counts are set from the rebuilt lists, which makes the grids request their cell
            // values again.
            dataGridViewDataDB.RowCount = DataRecordArrayDB.Count;
            dataGridViewSurveyData.RowCount = SurveyDataRecordArrayDB.Count;
            dataGridViewDataDB.Invalidate();
            buttonOpenDataFile.Enabled = true;
            this.Cursor = Cursors.Default;
            toolStripProgressBar.Visible = false;
            // An empty result is reported only after the button and cursor have been restored.
            if (DataRecordArrayDB.Count == 0)
            {
                MessageBox.Show("No data found.");
            }
        }
        /// <summary>
        /// Rebuilds DataRecordArrayDB and SurveyDataRecordArrayDB from every selected run. For each
        /// such run, the per-run lists are refilled, TVD is computed for them, and their records
        /// are appended to the combined lists.
        /// </summary>
        private void LoadDBData()
        {
            // The combined grid's checked rows are cleared because the rows they refer to are
            // about to be replaced.
            depth1idxjob = -1;
            depth2idxjob = -1;
            DataRecordArrayDB.Clear();
            SurveyDataRecordArrayDB.Clear();
            // k and kk run across all runs, so record numbers in the combined lists are unique and
            // consecutive from 0 even when several runs are loaded.
            int k = 0;
            int kk = 0;
            for (int i = 0; i < ProjectBitRunList.Count; i++)
            {
                if (ProjectBitRunList[i].selected)
                {
                    // The per-run lists start empty for each selected run.
                    RealtimeDataRecordArray.Clear();
                    // Each run's decimation starts from empty snapshots (-999.25).
                    for (short j = 0; j < RealtimeDataRecordSnapshot.Length; j++)
                    {
                        RealtimeDataRecordSnapshot[j] = new DataRecordShort(j, -999.25f);
                    }
                    SurveyDataRecordArray.Clear();
                    // The database path is the project name and run name joined by a backslash,
                    // under ProjectFolder inside the reader.
                    ReqProjectDataFromDB(CurrentProjectInfo.ProjectName + "\\" + ProjectBitRunList[i].runname, i, ropstep);
                    ReqProjectDataFromSurveyDB(CurrentProjectInfo.ProjectName + "\\" + ProjectBitRunList[i].runname, i);
                    // CalculateTVD needs the surveys loaded just above, and
                    // CalculateTVDRealtimeData needs the survey TVDs it sets, so these calls keep
                    // this order.
                    CalculateTVD(ProjectBitRunList[i]);
                    CalculateTVDRealtimeData(ProjectBitRunList[i]);
                    for (int j = 0; j < RealtimeDataRecordArray.Count; j++)
                    {
                        // Stored record numbers are replaced by the running index here. A tag 44
                        // record and its tag 43 source, which shared one number, get consecutive
                        // numbers.
                        RealtimeDataRecordArray[j].recordnumber = k++;
                        DataRecordArrayDB.Add(RealtimeDataRecordArray[j]);
                    }
                    for (int j = 0; j < SurveyDataRecordArray.Count; j++)
                    {
                        // Surveys use their own counter, kk, and the tie-in station of each run is
                        // renumbered along with the real surveys.
                        SurveyDataRecordArray[j].recordnumber = kk++;
                        SurveyDataRecordArrayDB.Add(SurveyDataRecordArray[j]);
                    }

                }
            }
        }
        /// <summary>
        /// Computes TVD for each valid survey station by the minimum curvature method, walking down
        /// from the tie-in station at index 0, then interpolates the realtime records. Surveys that
        /// are invalid, not deeper than the tie-in, or that throw keep -999.25 and never become the
        /// upper station of a later interval.
        /// </summary>
        private void CalculateTVD(RunInfo CurrentRunInfo)
        {
            double valueAZPre, valueINCPre;
            double firstdepth, perdepth, pretvd;
            double valueAZ, valueINC;
            double deltatvd;


            // With only the tie-in station there is no interval to compute, and the realtime
            // interpolation is not started from here.
            if (SurveyDataRecordArray.Count < 2)
            {
                return;
            }
            else
            {
                valueAZPre = SurveyDataRecordArray[0].valueAZ;
                valueINCPre = SurveyDataRecordArray[0].valueINC;
                // Index 0 is the tie-in station built by ReqProjectDataFromSurveyDB, carrying the
                // run's tie-in depth and TVD.
                firstdepth = SurveyDataRecordArray[0].depth;
                pretvd = SurveyDataRecordArray[0].tvdepth;
            }
            // The upper station starts at the tie-in and moves to each survey that gets a TVD.
            valueAZ = valueAZPre;
            valueINC = valueINCPre;
            perdepth = firstdepth;

            for (int i = 1; i < SurveyDataRecordArray.Count; i++)
            {
                SurveyDataRecord SdrTemp = SurveyDataRecordArray[i];
                // Each station starts at -999.25, so one that is skipped or fails keeps the
                // no-value marker.
                SdrTemp.tvdepth = -999.25;
                if (!SdrTemp.valid)
                {
                    continue;
                }

                // Stations not deeper than the tie-in are marked invalid, which also keeps them
                // out of CalculateTVDRealtimeData. This includes a -999.25 depth whenever the
                // tie-in depth is above that value.
                if (SdrTemp.depth <= firstdepth)
                {
                    SdrTemp.valid = false;
                    continue;
                }
                try
                {
                    // Dividing by 57.2958 turns degrees into radians. v, p, q and L are the parts
                    // of the dogleg relation cos(beta) = cos(I2 - I1) - sin I1 * sin I2 * (1 -
                    // cos(A2 - A1)).
                    double v = SdrTemp.valueINC / 57.2958 - valueINC / 57.2958;
                    v = Math.Cos(v);

                    double p = valueINC / 57.2958;
                    p = Math.Sin(p);

                    double q = SdrTemp.valueINC / 57.2958;
                    q = Math.Sin(q);

                    double L = SdrTemp.valueAZ / 57.2958 - valueAZ / 57.2958;
                    L = 1 - Math.Cos(L);

                    // Rounding can push the argument just above 1, where Math.Acos returns NaN;
                    // Math.Min caps it at 1, giving beta = 0.
                    double beita = Math.Acos(Math.Min(1.0, v - p * q * L));

                    // Ratio factor 2/beta * tan(beta/2), which tends to 1 as beta tends to 0, so a
                    // straight interval (zero dogleg) takes 1.
                    double ratio = beita < 1e-9 ? 1.0 : 2.0 / beita * Math.Tan(beita / 2.0);

                    // DH1 is the measured-depth step from the last station that received a TVD,
                    // which is not necessarily the previous list entry.
                    double DH1 = SdrTemp.depth - perdepth;

                    // T1 is the sum of the two inclination cosines; the TVD step is half the depth
                    // step times T1 times the ratio factor.
                    double T1 = Math.Cos(valueINC / 57.2958) + Math.Cos(SdrTemp.valueINC / 57.2958);

                    // Example: both inclinations 0 give T1 = 2 and ratio 1, so a depth step of 100
                    // adds 100 of TVD. Both at 90 degrees give T1 = 0 and no TVD change.
                    deltatvd = DH1 / 2.0 * T1 * ratio;

                    SdrTemp.tvdepth = (float)(deltatvd  + pretvd);

                    // Only a station that received a TVD becomes the upper station for the next
                    // interval.
                    pretvd = SdrTemp.tvdepth;
                    perdepth = SdrTemp.depth;
                    valueINC = SdrTemp.valueINC;
                    valueAZ = SdrTemp.valueAZ;
                }
                catch(Exception)
                {
                    // A station whose calculation throws is marked invalid so the realtime
                    // interpolation skips it as well.
                    SdrTemp.valid = false;
                }
            }
            // The realtime records are interpolated against the survey TVDs just computed.
            CalculateTVDRealtimeData(CurrentRunInfo);
        }
        /// <summary>
        /// Gives each realtime record a TVD by linear interpolation in measured depth. The bracket
        /// is the last valid survey before the record's time and the first valid survey at or after
        /// it. Records shallower than the tie-in, or with no later valid survey, keep -999.25.
        /// </summary>
        private void CalculateTVDRealtimeData(RunInfo CurrentRunInfo)
        {
            if (RealtimeDataRecordArray.Count == 0 || SurveyDataRecordArray.Count == 0)
            {
                return;
            }
            double depthtiein = CurrentRunInfo.depthtiein;
            double TVDtiein = CurrentRunInfo.TVDtiein;
            // The lower bracket starts at the run's tie-in depth and TVD, so records before the
            // first passed survey interpolate from the tie-in.
            double depthpre = depthtiein;
            double tvdpre = TVDtiein;

            // j only moves forward across the whole loop, so each survey is passed once per call.
            // This matches a per-record search only while both lists are in time order.
            int j = 0;
            for (int i = 0; i < RealtimeDataRecordArray.Count; i++)
            {
                DataRecordShort DataRecordShortTemp = RealtimeDataRecordArray[i];
                DataRecordShortTemp.tvdepth = -999.25f;
                if (DataRecordShortTemp.depth < depthtiein)
                {
                    continue;
                }
                while (j < SurveyDataRecordArray.Count)
                {
                    // Stops on the first valid survey at or after the record's time, and each
                    // valid survey passed on the way becomes the new lower bracket. The tie-in
                    // survey, dated at the epoch, is passed whenever the record is later than that
                    // date and sets the bracket to the tie-in values.
                    if (SurveyDataRecordArray[j].datetime >= DataRecordShortTemp.datetime && SurveyDataRecordArray[j].valid)
                    {
                        break;
                    }
                    else
                    {
                        if (SurveyDataRecordArray[j].valid)
                        {
                            tvdpre = SurveyDataRecordArray[j].tvdepth;
                            depthpre = SurveyDataRecordArray[j].depth;
                        }
                    }
                    j++;
                }
                // No later valid survey remains. Since j stays at the end, this record and all
                // later ones keep -999.25.
                if (j >= SurveyDataRecordArray.Count)
                {
                    continue;
                }
                // Equal depths would divide by zero, so the lower survey's TVD is used as it is.
                if (SurveyDataRecordArray[j].depth == depthpre)
                {
                    DataRecordShortTemp.tvdepth = (float)tvdpre;
                }
                else
                {
                    // Example: lower survey at 1000 with TVD 950, upper at 1100 with TVD 1030, and
                    // a record at 1050 gives 950 + 0.5 * 80 = 990. The fraction is not clamped, so
                    // a record depth outside the two survey depths extrapolates along the same
                    // line.
                    DataRecordShortTemp.tvdepth = (float)((DataRecordShortTemp.depth - depthpre) / (SurveyDataRecordArray[j].depth - depthpre) * (SurveyDataRecordArray[j].tvdepth - tvdpre) + tvdpre);
                }
            }
        }
        /// <summary>
        /// Same interpolation as CalculateTVDRealtimeData, applied to the list passed in but still
        /// bracketed by the surveys in SurveyDataRecordArray. Every record in that list past the
        /// tie-in check has its tvdepth overwritten, and the rest get -999.25.
        /// </summary>
        private void CalculateTVDForDataRecordArray(RunInfo CurrentRunInfo, List<DataRecordShort> realtimeDataRecordArray)
        {
            if (realtimeDataRecordArray.Count == 0 || SurveyDataRecordArray.Count == 0)
            {
                return;
            }
            double depthtiein = CurrentRunInfo.depthtiein;
            double TVDtiein = CurrentRunInfo.TVDtiein;
            double depthpre = depthtiein;
            double tvdpre = TVDtiein;

            int j = 0;
            for (int i = 0; i < realtimeDataRecordArray.Count; i++)
            {
                DataRecordShort DataRecordShortTemp = realtimeDataRecordArray[i];
                DataRecordShortTemp.tvdepth = -999.25f;
                if (DataRecordShortTemp.depth < depthtiein)
                {
                    continue;
                }
                while (j < SurveyDataRecordArray.Count)
                {
                    if (SurveyDataRecordArray[j].datetime >= DataRecordShortTemp.datetime && SurveyDataRecordArray[j].valid)
                    {
                        break;
                    }
                    else
                    {
                        if (SurveyDataRecordArray[j].valid)
                        {
                            tvdpre = SurveyDataRecordArray[j].tvdepth;
                            depthpre = SurveyDataRecordArray[j].depth;
                        }
                    }
                    j++;
                }
                if (j >= SurveyDataRecordArray.Count)
                {
                    continue;
                }
                if (SurveyDataRecordArray[j].depth == depthpre)
                {
                    DataRecordShortTemp.tvdepth = (float)tvdpre;
                }
                else
                {
                    DataRecordShortTemp.tvdepth = (float)((DataRecordShortTemp.depth - depthpre) / (SurveyDataRecordArray[j].depth - depthpre) * (SurveyDataRecordArray[j].tvdepth - tvdpre) + tvdpre);
                }
            }

        }
        /// <summary>
        /// Reads one run's realtime database into RealtimeDataRecordArray. Each stored entry is
        /// decoded into a DataRecordShort, only tags 24, 43 and 45 to 50 are kept, and repeats are
        /// thinned against RealtimeDataRecordSnapshot. Each kept tag 43 sample is followed by a
        /// derived tag 44 record holding a depth-window average.
        /// </summary>
        private void ReqProjectDataFromDB(string projectname, int runid, float ropstep)
        {
            
            List<DataRecordShort> RealtimeDataRecordArrayTemp = new List<DataRecordShort>();


            TestShared.PPSDATA Ppsdata;
            isProcessRunning = true;
            // The list is cleared before the open, so a database that fails to open leaves it
            // empty.
            RealtimeDataRecordArray.Clear();

            MyDb MyDBUsed;
            BTreeCursor CurrentCursor;
            try
            {
                // The store is the file Project_Data_Local.db in the project and run folder under
                // ProjectFolder, and entries come back in the B-tree cursor's key order.
                MyDBUsed = new MyDb(ProjectFolder + projectname, "Project_Data_Local.db");
                MyDBUsed.OpenDB();
               
                CurrentCursor = MyDBUsed.MyDB.Cursor();
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                // The first entry is handled inline after MoveFirst and the rest in the MoveNext
                // loop below; the two bodies do the same decoding and must be kept alike.
                if (CurrentCursor.MoveFirst())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> Current;

                    try
                    {
                        Current = CurrentCursor.Current;
                        Ppsdata = GlobalClass.GetPPSDATAFromBuffer(Current.Value.Data);
                        Ppsdata = GlobalClass.GetPPSDATAFromBuffer(Current.Value.Data);
                        DataRecordShort DrsTemp = new DataRecordShort();
                       
                        // The stored datatype is one-based; tagidx and the snapshot index are both
                        // datatype - 1.
                        DrsTemp.tagidx = (short)(Ppsdata.datatype - 1);
                        DrsTemp.valueoriginal = Ppsdata.value;
                        DrsTemp.recordnumber = Ppsdata.recordid;
                        DrsTemp.depthoriginal = Ppsdata.depth;
                        // The timestamp counts seconds from the Unix epoch. The DateTime built
                        // here has Kind Unspecified, which ToLocalTime treats as UTC, so 3600
                        // becomes one hour past the epoch in UTC, shifted to local time.
                        DateTime Datetemp = new DateTime(1970,1,1,0,0,0,0);
                        Datetemp = Datetemp.AddSeconds(Ppsdata.timestamp);
                        DrsTemp.datetime = Datetemp.ToLocalTime();
                        if (Ppsdata.visible == 1)
                        {
                            DrsTemp.visible = true;
                        }
                        else
                        {
                            DrsTemp.visible = false;
                        }
                        // A depth of 0 or the -999.25 marker hides the record, whatever the stored
                        // visible flag says.
                        if (DrsTemp.depthoriginal == 0 || DrsTemp.depthoriginal == (float)(-999.25))
                        {
                            DrsTemp.visible = false;
                        }
                        DrsTemp.drillingmode = (byte)Ppsdata.drillingmode;

                        // Drilling mode 3 hides the record as well.
                        if (DrsTemp.drillingmode == 3)
                        {
                            DrsTemp.visible = false;
                        }
                        DrsTemp.runid = (byte)runid;
                        // depthoriginal keeps the stored depth, and depth starts equal to it.
                        DrsTemp.depth = DrsTemp.depthoriginal;
                        // Only these eight tags are kept; every other tag is dropped without
                        // entering the list or the snapshot.
                        if (DrsTemp.tagidx == 24 || DrsTemp.tagidx == 43 || DrsTemp.tagidx == 45 || DrsTemp.tagidx == 46 || DrsTemp.tagidx == 47 || DrsTemp.tagidx == 48 || DrsTemp.tagidx == 49 || DrsTemp.tagidx == 50)
                        {
                            // Decimation: a sample is kept only if its value differs from the last
                            // kept one of the same tag, or more than 60 s has passed. LoadDBData
                            // resets the snapshot before each run.
                            if (RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].value != Ppsdata.value || (DrsTemp.datetime - RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].datetime).TotalSeconds > 60)
                            {
                                RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].value = DrsTemp.value;
                                RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].recordnumber = DrsTemp.recordnumber;
                                RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].depth = DrsTemp.depth;
                                RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].datetime = DrsTemp.datetime;
                                RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].drillingmode = Ppsdata.drillingmode;
                                RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].value = Ppsdata.value;
                                DrsTemp.value = DrsTemp.valueoriginal;
                                RealtimeDataRecordArray.Add(DrsTemp);
                                // A kept tag 43 sample gets a tag 44 companion that copies its
                                // time, depth, flags and record number and holds the average of
                                // tag 43 values near its depth.
                                if (DrsTemp.tagidx == 43)
                                {
                                    DataRecordShort DrsTemp2 = new DataRecordShort();
                                   
                                    DrsTemp2.tagidx = 44;
                                    DrsTemp2.valueoriginal = DrsTemp.valueoriginal;
                                    DrsTemp2.recordnumber = DrsTemp.recordnumber;
                                    DrsTemp2.depthoriginal = DrsTemp.depthoriginal;
                                    DrsTemp2.datetime = DrsTemp.datetime;
                                    DrsTemp2.visible = DrsTemp.visible;
                                    DrsTemp2.drillingmode = DrsTemp.drillingmode;
                                    DrsTemp2.depth = DrsTemp2.depthoriginal;
                                    float.TryParse(textBoxROPAStep.Text, out ropstep);
                                    float ropdepthvalue = DrsTemp.value;
                                    int cnt = 1;
                                    for (int i = RealtimeDataRecordArray.Count - 2; i >= 0; i--)
                                    {
                                        // The backward scan starts before the sample just added
                                        // (the seed) and stops at the first record whose depth
                                        // is ropstep or more away, whatever its tag. Because of
                                        // that break, an out-of-window record of another tag ends
                                        // the average early. The cap of 100 limits the average to
                                        // 100 samples.
                                        if (Math.Abs(DrsTemp2.depth - RealtimeDataRecordArray[i].depth) < ropstep && cnt < 100)
                                        {
                                            // Only visible tag 43 records add to the sum; hidden
                                            // ones and other tags inside the window are stepped
                                            // over without counting.
                                            if (RealtimeDataRecordArray[i].visible && RealtimeDataRecordArray[i].tagidx == 43)
                                            {
                                                ropdepthvalue += RealtimeDataRecordArray[i].value;
                                                cnt++;
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    // Example: with a seed of 10 and a value of 20 before it
                                    // in the window, cnt is 2 and the average is 15.
                                    DrsTemp2.value = ropdepthvalue / cnt;
                                    // Later tag 43 averages scan back past this companion, and the
                                    // tag check skips it.
                                    RealtimeDataRecordArray.Add(DrsTemp2);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                        
                    }
                    // The remaining entries go through the same steps as the first, and an
                    // exception in one entry skips only that entry.
                    while ( CurrentCursor.MoveNext())
                    {
                        try
                        {
                            Current = CurrentCursor.Current;
                            Ppsdata = GlobalClass.GetPPSDATAFromBuffer(Current.Value.Data);
                            Ppsdata = GlobalClass.GetPPSDATAFromBuffer(Current.Value.Data);
                            DataRecordShort DrsTemp = new DataRecordShort();
                            
                            DrsTemp.tagidx = (short)(Ppsdata.datatype - 1);
                            DrsTemp.valueoriginal = Ppsdata.value;
                            DrsTemp.recordnumber = Ppsdata.recordid;
                            DrsTemp.depthoriginal = Ppsdata.depth;
                            DateTime Datetemp = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                            Datetemp=Datetemp.AddSeconds(Ppsdata.timestamp);
                            DrsTemp.datetime = Datetemp.ToLocalTime();

                            if (Ppsdata.visible == 1)
                            {
                                DrsTemp.visible = true;
                            }
                            else
                            {
                                DrsTemp.visible = false;
                            }
                            if (DrsTemp.depthoriginal == 0 || DrsTemp.depthoriginal == (float)(-999.25))
                            {
                                DrsTemp.visible = false;
                            }
                            DrsTemp.drillingmode = (byte)Ppsdata.drillingmode;

                            if (DrsTemp.drillingmode == 3)
                            {
                                DrsTemp.visible = false;
                            }
                            DrsTemp.runid = (byte)runid;
                            DrsTemp.depth = DrsTemp.depthoriginal;
                            if (DrsTemp.tagidx == 24 || DrsTemp.tagidx == 43 || DrsTemp.tagidx == 45 || DrsTemp.tagidx == 46 || DrsTemp.tagidx == 47 || DrsTemp.tagidx == 48 || DrsTemp.tagidx == 49 || DrsTemp.tagidx == 50)
                            {
                                // Same decimation test as for the first entry: a changed value or
                                // more than 60 s since the last kept sample of this tag.
                                if (RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].value != Ppsdata.value || (DrsTemp.datetime - RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].datetime).TotalSeconds > 60)
                                {
                                    RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].value = DrsTemp.value;
                                    RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].recordnumber = DrsTemp.recordnumber;
                                    RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].depth = DrsTemp.depth;
                                    RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].datetime = DrsTemp.datetime;
                                    RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].drillingmode = Ppsdata.drillingmode;
                                    RealtimeDataRecordSnapshot[Ppsdata.datatype - 1].value = Ppsdata.value;
                                    DrsTemp.value = DrsTemp.valueoriginal;
                                    RealtimeDataRecordArray.Add(DrsTemp);
                                    if (DrsTemp.tagidx == 43)
                                    {
                                        DataRecordShort DrsTemp2 = new DataRecordShort();
                                        
                                        DrsTemp2.tagidx = 44;
                                        DrsTemp2.valueoriginal = DrsTemp.valueoriginal;
                                        DrsTemp2.recordnumber = DrsTemp.recordnumber;
                                        DrsTemp2.depthoriginal = DrsTemp.depthoriginal;
                                        DrsTemp2.datetime = DrsTemp.datetime;
                                        DrsTemp2.visible = DrsTemp.visible;
                                        DrsTemp2.drillingmode = DrsTemp.drillingmode;
                                        DrsTemp2.depth = DrsTemp2.depthoriginal;
                                        float ropdepthvalue = DrsTemp.value;
                                        int cnt = 1;
                                        for (int i = RealtimeDataRecordArray.Count - 2; i >= 0; i--)
                                        {
                                            if (Math.Abs(DrsTemp2.depth - RealtimeDataRecordArray[i].depth) < ropstep && cnt < 100)
                                            {
                                                if (RealtimeDataRecordArray[i].visible && RealtimeDataRecordArray[i].tagidx == 43)
                                                {
                                                    ropdepthvalue += RealtimeDataRecordArray[i].value;
                                                    cnt++;
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        DrsTemp2.value = ropdepthvalue / cnt;
                                        RealtimeDataRecordArray.Add(DrsTemp2);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // The cursor and database are closed on both the normal and the error path.
                CurrentCursor.Close();
                MyDBUsed.CloseDB();
            }
            catch (Exception)
            {
                CurrentCursor.Close();
                MyDBUsed.CloseDB();
            }
            RealtimeDataRecordArray.AddRange(RealtimeDataRecordArrayTemp);
        }
        /// <summary>
        /// Rebuilds SurveyDataRecordArray for one run. A synthetic tie-in station built from the
        /// run's settings comes first, then each stored survey in cursor order, with its depth
        /// shifted by the run's survey offset.
        /// </summary>
        private void ReqProjectDataFromSurveyDB(string projectname, int runid)
        {
            TestShared.PPSSURVEYDATA Ppssurveydata;
            isProcessRunning = true;
            SurveyDataRecordArray.Clear();

            MyDb MyDBUsed;
            BerkeleyDB.BTreeCursor CurrentCursor;
           
            KeyValuePair<DatabaseEntry, DatabaseEntry> Current;

   
                // CalculateTVD starts from this tie-in station. It is valid, hidden and dated at
                // the epoch, so CalculateTVDRealtimeData passes it before any real survey, and it
                // carries the run's tie-in depth, TVD, azimuth, inclination and dip.
                SurveyDataRecord SurveyDataRecordTiein = new SurveyDataRecord();

                SurveyDataRecordTiein.recordnumber = 0;
                SurveyDataRecordTiein.datetime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                SurveyDataRecordTiein.depthoriginal = (float)ProjectBitRunList[runid].depthtiein;
                SurveyDataRecordTiein.depth = (float)ProjectBitRunList[runid].depthtiein;
                SurveyDataRecordTiein.tvdepth = (float)ProjectBitRunList[runid].TVDtiein;
                SurveyDataRecordTiein.valid = true;
                SurveyDataRecordTiein.visible = false;
                SurveyDataRecordTiein.runid = (byte)runid;
                SurveyDataRecordTiein.valueAZ = (float)ProjectBitRunList[runid].aztiein;
                SurveyDataRecordTiein.valueINC = (float)ProjectBitRunList[runid].inctiein;
                SurveyDataRecordTiein.valueDIP = (float)ProjectBitRunList[runid].diptiein;
                SurveyDataRecordArray.Add(SurveyDataRecordTiein);

            try
            {
                // The survey store is Project_SurveyData_Local.db in the same folder as the
                // realtime store.
                MyDBUsed = new MyDb(ProjectFolder + projectname, "Project_SurveyData_Local.db");
                MyDBUsed.OpenDB();
                CurrentCursor = MyDBUsed.MyDB.Cursor();
                if (CurrentCursor.MoveFirst())
                {
                    Current = CurrentCursor.Current;
                    Ppssurveydata = GlobalClass.GetPPSSURVEYDATAFromBuffer(Current.Value.Data);
                    Ppssurveydata = GlobalClass.GetPPSSURVEYDATAFromBuffer(Current.Value.Data);
                    SurveyDataRecord SurveyDataRecordTemp = new SurveyDataRecord();
                    SurveyDataRecordTemp.recordnumber = Ppssurveydata.recordid;
                    DateTime Datetemp = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                    Datetemp = Datetemp.AddSeconds(Ppssurveydata.timestamp);
                    SurveyDataRecordTemp.datetime = Datetemp.ToLocalTime();
                    SurveyDataRecordTemp.depthoriginal = Ppssurveydata.depth;
                    // The depth is the stored depth minus the run's survey offset, e.g. 1500 with
                    // an offset of 12 gives 1488. The -999.25 marker is kept as it is instead of
                    // being shifted.
                    if (SurveyDataRecordTemp.depthoriginal != -999.25)
                    {
                        SurveyDataRecordTemp.depth = SurveyDataRecordTemp.depthoriginal - (float)ProjectBitRunList[runid].surveyoffset;
                    }
                    else
                    {
                        SurveyDataRecordTemp.depth = -999.25;
                    }
                    // A stored valid value of 0 marks the survey invalid, and every survey is
                    // hidden either way.
                    if (Ppssurveydata.valid == 0)
                    {
                        SurveyDataRecordTemp.valid = false;
                        SurveyDataRecordTemp.visible = false;
                    }
                    else
                    {
                        SurveyDataRecordTemp.valid = true;
                        SurveyDataRecordTemp.visible = false;
                    }
                    SurveyDataRecordTemp.drillingmode = (byte)Ppssurveydata.drillingmode;
                    SurveyDataRecordTemp.runid = (byte)runid;
                    SurveyDataRecordTemp.valueAZ = Ppssurveydata.valueAZ;
                    SurveyDataRecordTemp.valueINC = Ppssurveydata.valueINC;
                    SurveyDataRecordTemp.valueDIP = Ppssurveydata.valueDIP;
                    SurveyDataRecordTemp.valueGT = Ppssurveydata.valueGT;
                    SurveyDataRecordTemp.valueBT = Ppssurveydata.valueBT;
                    SurveyDataRecordTemp.valueGX = Ppssurveydata.valueGX;
                    SurveyDataRecordTemp.valueGY = Ppssurveydata.valueGY;
                    SurveyDataRecordTemp.valueGZ = Ppssurveydata.valueGZ;
                    SurveyDataRecordTemp.valueBX = Ppssurveydata.valueBX;
                    SurveyDataRecordTemp.valueBY = Ppssurveydata.valueBY;
                    SurveyDataRecordTemp.valueBZ = Ppssurveydata.valueBZ;
                    
                    SurveyDataRecordArray.Add(SurveyDataRecordTemp);

                    // The remaining surveys follow the same decoding as the first one.
                    while (CurrentCursor.MoveNext()  )
                    {
                        Current = CurrentCursor.Current;
                        Ppssurveydata = GlobalClass.GetPPSSURVEYDATAFromBuffer(Current.Value.Data);
                        Ppssurveydata = GlobalClass.GetPPSSURVEYDATAFromBuffer(Current.Value.Data);
                        SurveyDataRecord SurveyDataRecordTemp2 = new SurveyDataRecord();
                        SurveyDataRecordTemp2.recordnumber = Ppssurveydata.recordid;
                        Datetemp = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        Datetemp = Datetemp.AddSeconds(Ppssurveydata.timestamp);
                        SurveyDataRecordTemp2.datetime = Datetemp.ToLocalTime();
                        SurveyDataRecordTemp2.depthoriginal = Ppssurveydata.depth;
                        if (SurveyDataRecordTemp2.depthoriginal != -999.25)
                        {
                            SurveyDataRecordTemp2.depth = SurveyDataRecordTemp2.depthoriginal - (float)ProjectBitRunList[runid].surveyoffset;
                        }
                        else
                        {
                            SurveyDataRecordTemp2.depth = -999.25;
                        }
                        if (Ppssurveydata.valid == 0)
                        {
                            SurveyDataRecordTemp2.valid = false;
                            SurveyDataRecordTemp2.visible = false;
                        }
                        else
                        {
                            SurveyDataRecordTemp2.valid = true;
                            SurveyDataRecordTemp2.visible = false;
                        }
                        SurveyDataRecordTemp2.drillingmode = (byte)Ppssurveydata.drillingmode;
                        SurveyDataRecordTemp2.runid = (byte)runid;
                        SurveyDataRecordTemp2.valueAZ = Ppssurveydata.valueAZ;
                        SurveyDataRecordTemp2.valueINC = Ppssurveydata.valueINC;
                        SurveyDataRecordTemp2.valueDIP = Ppssurveydata.valueDIP;
                        SurveyDataRecordTemp2.valueGT = Ppssurveydata.valueGT;
                        SurveyDataRecordTemp2.valueBT = Ppssurveydata.valueBT;
                        SurveyDataRecordTemp2.valueGX = Ppssurveydata.valueGX;
                        SurveyDataRecordTemp2.valueGY = Ppssurveydata.valueGY;
                        SurveyDataRecordTemp2.valueGZ = Ppssurveydata.valueGZ;
                        SurveyDataRecordTemp2.valueBX = Ppssurveydata.valueBX;
                        SurveyDataRecordTemp2.valueBY = Ppssurveydata.valueBY;
                        SurveyDataRecordTemp2.valueBZ = Ppssurveydata.valueBZ;
                        SurveyDataRecordArray.Add(SurveyDataRecordTemp2);
                    }
                }
                // Any exception ends the read without a message, and surveys added before it stay
                // in the list after the tie-in station.
                CurrentCursor.Close();
                MyDBUsed.CloseDB();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Selecting a tree node runs no code here.
        /// </summary>
        private void treeViewProjectRuns_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

    }
}
