/*
 * Loads, edits and saves the supplementary gamma and survey records of the current run, which are
 * kept in two Berkeley DB B-tree files in the run's folder under the project folder. The two
 * loaders walk every record with a cursor, unpack each stored byte buffer into a fixed-layout
 * struct, and turn it into in-memory records, applying per-run corrections and depth offsets. The
 * two display methods then copy those lists into the gamma and survey grids. The button handlers
 * add, insert or remove grid rows with default values. The gamma save writes the grid back to the
 * database, then reloads it and rebuilds the merged record list shown in the main data grid.
 */
#define ENABLE_EXTRA_DB
#define DEBUGCONSOLE
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BerkeleyDB;
using System.Linq;
using TestShared;

namespace TORMENEX
{
    public partial class FormDatabase : Form
    {
        // ------ Buttons -------- //
        //add gamma row
        private void buttonAddRowTemp_Click(object sender, EventArgs e)
        {
            // Adds a new last row with defaults: the current local time, depth 0, value 0 and
            // "---" in the TVD column. The row is then selected. Any exception is caught and
            // nothing is reported.
            try
            {
                // The new row is reached through Rows.Count - 1, so the four cell writes below go
                // to the row just added.
                dataGridViewGamma.Rows.Add();
                dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[0].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[1].Value = "0";
                dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[2].Value = "0";
                dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[3].Value = "---";
                dataGridViewGamma.Rows[dataGridViewGamma.RowCount - 1].Selected = true;
            }
            catch (Exception ex)
            {
            }

        }
        //remove gamma row
        private void buttonRemoveRowTemp_Click(object sender, EventArgs e)
        {
            // Removes the row that holds the first selected cell, but only after a Yes answer. The
            // dialog defaults to No (Button2), so pressing Enter keeps the row.
            try
            {
                // With no selected cell the whole chain is skipped. An exception from an empty
                // time cell (Value.ToString on null) is caught, so no dialog appears.
                if (dataGridViewGamma.SelectedCells.Count > 0)
                    if (MessageBox.Show("Are you sure to remove the record at" + dataGridViewGamma.Rows[dataGridViewGamma.SelectedCells[0].RowIndex].Cells[0].Value.ToString()+"?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        if (dataGridViewGamma.RowCount > 0)
                        {
                            // Both branches remove the same row index, so row 0 is removed exactly
                            // like any other row.
                            if (dataGridViewGamma.SelectedCells[0].RowIndex != 0)
                                dataGridViewGamma.Rows.RemoveAt(dataGridViewGamma.SelectedCells[0].RowIndex);
                            else
                                dataGridViewGamma.Rows.RemoveAt(dataGridViewGamma.SelectedCells[0].RowIndex);
                        }
            }
            catch (Exception ex)
            {
            }
        }
        //insert gamma row
        private void buttonInsertRowTemp_Click(object sender, EventArgs e)
        {
            // Inserts a default row at the index of the first selected row, which pushes the
            // selected row and those after it down by one. SelectedRows holds only rows selected
            // as whole rows. When none is selected, SelectedRows[0] throws and the catch leaves
            // the grid unchanged.
            try
            {
                // For example, if row 3 is selected, coordex is 3, the new row becomes row 3 and
                // the old row 3 becomes row 4.
                int coordex = dataGridViewGamma.SelectedRows[0].Index;
                dataGridViewGamma.Rows.Insert(coordex, 1);
                dataGridViewGamma.Rows[coordex].Cells[0].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                dataGridViewGamma.Rows[coordex].Cells[1].Value = "0";
                dataGridViewGamma.Rows[coordex].Cells[2].Value = "0";
                dataGridViewGamma.Rows[coordex].Cells[3].Value = "---";
                dataGridViewGamma.Rows[coordex].Selected = true;
            }
            catch (Exception ex)
            {
            }
        }
        //修改gamma row
        private void dataGridViewGamma_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Checks only edits in column 0, the time column, of real rows (RowIndex >= 0). Empty
            // or null values are let through without a check.
            if ((e.ColumnIndex == 0) && ((e.RowIndex >= 0) && (dataGridViewGamma.Rows[e.RowIndex].Cells[0].Value != null) && (dataGridViewGamma.Rows[e.RowIndex].Cells[0].Value.ToString().Length > 0)))
            {
                // The initial value of t is discarded, because TryParse always overwrites its out
                // parameter.
                DateTime t = DateTime.Now;
                // An unparsable time only produces a message. The text stays in the cell and is
                // caught again when the gamma save parses it.
                if (DateTime.TryParse(dataGridViewGamma.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out t) == false)
                {
                    MessageBox.Show("Please input a correct time");
                }
            }
        }
                        
        /// <summary>
        /// Turns a PPSDATA struct into the byte array stored as a database value. The struct is
        /// marshalled into unmanaged memory of Marshal.SizeOf bytes, and those bytes are copied
        /// out. GetPPSDATAFromBuffer reverses this.
        /// </summary>
        public byte[] GetBufferFromPPSDATA(PPSDATA thePPSDATA)
        {
            int theStructSize = Marshal.SizeOf(thePPSDATA);
            // Unmanaged memory obtained here must be released with FreeHGlobal, which happens a
            // few lines below once the bytes are copied.
            IntPtr pBuffer = Marshal.AllocHGlobal(theStructSize);

            Marshal.StructureToPtr(thePPSDATA, pBuffer, true);
            byte[] theBuffer = new byte[theStructSize];
            Marshal.Copy(pBuffer, theBuffer, 0, theStructSize);
            Marshal.FreeHGlobal(pBuffer);
            return theBuffer;
        }
        
        // -------------------------- Monitoring ---------------------- //
        //Load gamma database
        void LoadExtraDBData()
        {
            // Gamma corrections read the zone lists and coefficients of
            // ProjectBitRunList[currentrunid], so a run must already be loaded. A negative id
            // means none is loaded.
            if (currentrunid < 0)
            {
                MessageBox.Show("Please load database data first.");
                return;
            }
            // The list is cleared before the database is opened. If opening fails, the method
            // returns silently and leaves the list empty.
            RealtimeDataRecordExtraArray.Clear();
            MyDb myDBT;
            BerkeleyDB.BTreeCursor mydbcursor;

            try
            {
                // The path is the project folder, then the project name, then a backslash and the
                // run name. The file inside it is the local extra-data database.
                myDBT = new MyDb(ProjectFolder + CurrentProjectInfo.ProjectName + "\\" + CurrentRunInfo.runname, "Project_Extra_Data_Local.db");
                myDBT.OpenDB();
                mydbcursor = myDBT.MyDB.Cursor();
            }
            catch (Exception e)
            {
                return;
            }
            try
            {
                // MoveFirst returns false on an empty database, and then nothing is added.
                // Otherwise each record is read once in key order until MoveNext returns false.
                if (mydbcursor.MoveFirst())
                {
                    do
                    {
                        // A record that fails to unpack or convert is skipped by this inner catch,
                        // and the loop moves on to the next record.
                        try
                        {
                            KeyValuePair<DatabaseEntry, DatabaseEntry> row2 = mydbcursor.Current;
                            PPSDATA newdata = GlobalClass.GetPPSDATAFromBuffer(row2.Value.Data);
                            DataRecordShort temprecord = new DataRecordShort();
                            // Stored data types count from 1 and tag indexes from 0, so datatype
                            // 21, which the gamma save writes, becomes tag 20.
                            temprecord.tagidx = (short)(newdata.datatype - 1);
                            temprecord.valueoriginal = newdata.value;
                            temprecord.recordnumber = newdata.recordid;
                            temprecord.depthoriginal = newdata.depth;
                            // The stored timestamp is seconds since 1970-01-01 and is shown in
                            // local time. For example, 86400 becomes 1970-01-02 00:00 UTC,
                            // converted to the machine's time zone.
                            temprecord.datetime = (new DateTime(1970, 1, 1, 0, 0, 0, 0)).AddSeconds(newdata.timestamp).ToLocalTime();
                            temprecord.visible = true;
                            temprecord.runid = 255;
                            temprecord.drillingmode = newdata.drillingmode;
                            // Tag 20 is the gamma reading that the gamma save writes, and it is
                            // the only tag that gets corrected here.
                            if (temprecord.tagidx == 20) // update gamma reading
                            {
                                int idxmud = -1;
                                int idxkci = -1;
                                // Scans from the end of the list and takes the highest index whose
                                // zone time is at or before the record time. If no zone qualifies,
                                // idx stays -1.
                                for (int i = this.ProjectBitRunList[this.currentrunid].MudDensityZoneList.Count - 1; i >= 0; i--)
                                    if (this.ProjectBitRunList[this.currentrunid].MudDensityZoneList[i].datetime <= temprecord.datetime)
                                    {
                                        idxmud = i;
                                        break;
                                    }
                                for (int i = this.ProjectBitRunList[this.currentrunid].KCIZoneList.Count - 1; i >= 0; i--)
                                    if (this.ProjectBitRunList[this.currentrunid].KCIZoneList[i].datetime <= temprecord.datetime)
                                    {
                                        idxkci = i;
                                        break;
                                    }
                                // Both zones must be found to use the full formula. If only one
                                // list has a zone at or before the record time, the simpler
                                // formula below runs, and neither the KCI nor the mud correction
                                // is applied. Example: raw 120, KCI correction 20, coefficient 2,
                                // collar 1.1, mud 0.9 gives ((120 - 20) / 2) * 1.1 * 0.9 = 49.5.
                                if (idxmud >= 0 && idxkci >= 0)
                                    temprecord.value = (float)(((temprecord.valueoriginal - this.ProjectBitRunList[this.currentrunid].KCIZoneList[idxkci].KCIcorrection) / this.ProjectBitRunList[this.currentrunid].gammacoefficient) * this.ProjectBitRunList[this.currentrunid].collarcorrection * this.ProjectBitRunList[this.currentrunid].MudDensityZoneList[idxmud].mudcorrection);
                                else
                                    temprecord.value = (float)((temprecord.valueoriginal / this.ProjectBitRunList[this.currentrunid].gammacoefficient) * this.ProjectBitRunList[this.currentrunid].collarcorrection);
                            }
                            else if ((temprecord.tagidx == 43) && CurrentProjectInfo.ROPUnit == "m(ft)/min")
                            {
                                // Tag 43 is divided by 60 only when the project's ROP unit string
                                // is exactly "m(ft)/min". For example, 30 becomes 0.5. Every other
                                // tag keeps its raw value.
                                temprecord.value = ((float)temprecord.valueoriginal) / 60;
                            }
                            else
                                temprecord.value = temprecord.valueoriginal;
                            // Each tag group subtracts its own per-run depth offset from the
                            // stored depth. The groups are survey-offset tags, temperature-offset
                            // tags (16 to 19 and 51), gamma (20) and resistivity (26 to 42). Tags
                            // in no group keep their stored depth.
                            if (temprecord.tagidx == 0 || temprecord.tagidx == 1 || temprecord.tagidx == 8 || temprecord.tagidx == 9 || temprecord.tagidx == 10 || temprecord.tagidx == 12 || temprecord.tagidx == 13 || temprecord.tagidx == 14 || temprecord.tagidx == 7 || temprecord.tagidx == 21 || temprecord.tagidx == 22 || temprecord.tagidx == 23)
                                temprecord.depth = (float)(temprecord.depthoriginal - this.ProjectBitRunList[this.currentrunid].surveyoffset);
                            else if (temprecord.tagidx == 16 || temprecord.tagidx == 17 || temprecord.tagidx == 18 || temprecord.tagidx == 19 || temprecord.tagidx == 51)
                                temprecord.depth = (float)(temprecord.depthoriginal - this.ProjectBitRunList[this.currentrunid].temperatureoffset);
                            else if (temprecord.tagidx == 20)
                                temprecord.depth = (float)(temprecord.depthoriginal - this.ProjectBitRunList[this.currentrunid].gammaoffset);
                            else if (temprecord.tagidx >= 26 && temprecord.tagidx <= 42)
                                temprecord.depth = (float)(temprecord.depthoriginal - this.ProjectBitRunList[this.currentrunid].resistivityoffset);
                            else
                                temprecord.depth = temprecord.depthoriginal;
                            // The corrected record is added first. For gamma, the copy built below
                            // is added right after it, so both share one position in load order.
                            RealtimeDataRecordExtraArray.Add(temprecord);

                            // Each gamma record also produces a tag 52 record. It carries the raw
                            // value with no corrections, and the same time, record number and
                            // offset depth.
                            if (temprecord.tagidx == 20)
                            {
                                DataRecordShort temprecord2 = new DataRecordShort();
                                temprecord2.tagidx = 52;
                                temprecord2.valueoriginal = temprecord.valueoriginal;
                                temprecord2.recordnumber = temprecord.recordnumber;
                                temprecord2.depthoriginal = temprecord.depthoriginal;
                                temprecord2.datetime = temprecord.datetime;
                                temprecord2.visible = temprecord.visible;
                                temprecord2.drillingmode = temprecord.drillingmode;
                                temprecord2.value = temprecord.valueoriginal;
                                temprecord2.depth = temprecord.depth;
                                temprecord2.runid = 255;
                                // The snapshot entry for tag 52 is overwritten for every gamma
                                // record. After the loop it holds the values of the last gamma
                                // record in cursor order.
                                RealtimeDataRecordSnapshot[temprecord2.tagidx].value = temprecord2.value;
                                RealtimeDataRecordSnapshot[temprecord2.tagidx].recordnumber = temprecord2.recordnumber;
                                RealtimeDataRecordSnapshot[temprecord2.tagidx].depth = temprecord2.depth;
                                RealtimeDataRecordSnapshot[temprecord2.tagidx].datetime = temprecord2.datetime;
                                RealtimeDataRecordSnapshot[temprecord2.tagidx].drillingmode = temprecord2.drillingmode;
                                RealtimeDataRecordExtraArray.Add(temprecord2);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    while (mydbcursor.MoveNext());
                }
                // The cursor is closed before the database, both on the normal path here and in
                // the catch below.
                mydbcursor.Close();
                myDBT.CloseDB();
            }
            catch (System.Exception e)
            {
                mydbcursor.Close();
                myDBT.CloseDB();
            }
        }
        /// <summary>
        /// Reads the extra survey database of the current run. It keeps only records whose valid
        /// flag is non-zero, and every kept record is marked not visible.
        /// </summary>
        void LoadExtraDBSurveyData()
        {
            // Both handles start as null, so the catch can tell which ones were opened before a
            // failure and close only those.
            SurveyDataRecordExtraArray.Clear();
            MyDb myDBT = null;
            BerkeleyDB.BTreeCursor mydbcursor = null;
            try
            {
                myDBT = new MyDb(this.ProjectFolder + CurrentProjectInfo.ProjectName + "\\" + CurrentRunInfo.runname, "Project_Extra_SurveyData_Local.db");
                myDBT.OpenDB();
                mydbcursor = myDBT.MyDB.Cursor();
                // The first record is handled here and every later one in the while loop below,
                // with identical steps. An empty database yields an empty list.
                if (mydbcursor.MoveFirst())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> row2 = mydbcursor.Current;
                    PPSSURVEYDATA newdata = GlobalClass.GetPPSSURVEYDATAFromBuffer(row2.Value.Data);
                    newdata = GlobalClass.GetPPSSURVEYDATAFromBuffer(row2.Value.Data);
                    SurveyDataRecord temprecord = new SurveyDataRecord();
                    temprecord.recordnumber = newdata.recordid;
                    // Unlike the gamma loader, this time is not converted with ToLocalTime.
                    temprecord.datetime = (new DateTime(1970, 1, 1, 0, 0, 0, 0)).AddSeconds(newdata.timestamp);
                    temprecord.depthoriginal = newdata.depth;
                    // -999.25 marks a missing depth. It is kept as is instead of having the offset
                    // subtracted, so the marker survives. Any other depth has the current run's
                    // survey offset removed.
                    if (temprecord.depthoriginal != -999.25)
                        temprecord.depth = temprecord.depthoriginal - CurrentRunInfo.surveyoffset;
                    else
                        temprecord.depth = -999.25;
                    // A stored valid flag of 0 means invalid, and any other value means valid.
                    if (newdata.valid == 0)
                    {
                         temprecord.valid = false;
                         temprecord.visible = false;
                    }
                    else
                    {
                        temprecord.valid = true;
                        temprecord.visible = false;
                    }
                    temprecord.drillingmode = newdata.drillingmode;
                    temprecord.runid = 255;
                    temprecord.valueAZ = newdata.valueAZ;
                    temprecord.valueINC = newdata.valueINC;
                    temprecord.valueDIP = newdata.valueDIP;
                    temprecord.valueGT = newdata.valueGT;
                    temprecord.valueBT = newdata.valueBT;
                    temprecord.valueGX = newdata.valueGX;
                    temprecord.valueGY = newdata.valueGY;
                    temprecord.valueGZ = newdata.valueGZ;
                    temprecord.valueBX = newdata.valueBX;
                    temprecord.valueBY = newdata.valueBY;
                    temprecord.valueBZ = newdata.valueBZ;
                    if(temprecord.valid)
                        this.SurveyDataRecordExtraArray.Add(temprecord);
                    // Each later record repeats the same conversion. Only records marked valid
                    // reach the list.
                    while (mydbcursor.MoveNext())
                    {
                        row2 = mydbcursor.Current;
                        newdata = GlobalClass.GetPPSSURVEYDATAFromBuffer(row2.Value.Data);
                        newdata = GlobalClass.GetPPSSURVEYDATAFromBuffer(row2.Value.Data);
                        temprecord = new SurveyDataRecord();
                        temprecord.recordnumber = newdata.recordid;
                        temprecord.datetime = (new DateTime(1970, 1, 1, 0, 0, 0, 0)).AddSeconds(newdata.timestamp);
                        temprecord.depthoriginal = newdata.depth;
                        if (temprecord.depthoriginal != -999.25)
                            temprecord.depth = temprecord.depthoriginal - CurrentRunInfo.surveyoffset;
                        else
                            temprecord.depth = -999.25;
                        if (newdata.valid == 0)
                        {
                            temprecord.valid = false;
                            temprecord.visible = false;
                        }
                        else
                        {
                            temprecord.valid = true;
                            temprecord.visible = false;
                        }
                        temprecord.drillingmode = newdata.drillingmode;
                        temprecord.runid = 255;
                        temprecord.valueAZ = newdata.valueAZ;
                        temprecord.valueINC = newdata.valueINC;
                        temprecord.valueDIP = newdata.valueDIP;
                        temprecord.valueGT = newdata.valueGT;
                        temprecord.valueBT = newdata.valueBT;
                        temprecord.valueGX = newdata.valueGX;
                        temprecord.valueGY = newdata.valueGY;
                        temprecord.valueGZ = newdata.valueGZ;
                        temprecord.valueBX = newdata.valueBX;
                        temprecord.valueBY = newdata.valueBY;
                        temprecord.valueBZ = newdata.valueBZ;
                        // Records with a zero valid flag are dropped here and never reach the
                        // grid.
                        if (temprecord.valid)
                            this.SurveyDataRecordExtraArray.Add(temprecord);
                    }
                }
                mydbcursor.Close();
                myDBT.CloseDB();
            }
            catch (System.Exception e)
            {
                // Unlike the gamma loader, a failure here is shown to the user, after closing
                // whichever handles were opened.
                if (mydbcursor != null)
                    mydbcursor.Close();
                if (myDBT != null)
                    myDBT.CloseDB();
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Rebuilds the gamma grid from the loaded list, showing only tag 20 records. The tag 52
        /// copies and all other tags are left out.
        /// </summary>
        void DisplayExtraData()
        {
            dataGridViewGamma.Rows.Clear();
            for (int i = 0; i < this.RealtimeDataRecordExtraArray.Count; i++)
            {
                if (this.RealtimeDataRecordExtraArray[i].tagidx == 20)
                {
                    dataGridViewGamma.Rows.Add();
                    dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[0].Value = this.RealtimeDataRecordExtraArray[i].datetime.ToString("yyyy-MM-dd HH:mm:ss");
                    dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[1].Value = this.RealtimeDataRecordExtraArray[i].depth.ToString("F2");
                    // Column 2 shows the raw stored value, not the corrected one. The gamma save
                    // writes this column back as the stored value, so loading and saving keeps the
                    // raw readings.
                    dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[2].Value = this.RealtimeDataRecordExtraArray[i].valueoriginal.ToString("F2");
                    // -999.25 in tvdepth marks a missing TVD and is shown as "---". Any other
                    // value is shown with two decimals.
                    if (this.RealtimeDataRecordExtraArray[i].tvdepth == -999.25)
                        dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[3].Value = "---";
                    else
                        dataGridViewGamma.Rows[dataGridViewGamma.Rows.Count - 1].Cells[3].Value = this.RealtimeDataRecordExtraArray[i].tvdepth.ToString("F2");
                }
            }
        }
        /// <summary>
        /// Rebuilds the survey grid from the valid survey records. Depth, azimuth, inclination and
        /// dip are shown with two decimals, and a -999.25 TVD is shown as "---".
        /// </summary>
        void DisplayExtraSurveyData()
        {
            dataGridViewSurvey.Rows.Clear();
            for (int i = 0; i < this.SurveyDataRecordExtraArray.Count; i++)
            {
                dataGridViewSurvey.Rows.Add();
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[0].Value = this.SurveyDataRecordExtraArray[i].datetime.ToString("yyyy-MM-dd HH:mm:ss");
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[1].Value = (this.SurveyDataRecordExtraArray[i].depth).ToString("F2");
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[2].Value = (this.SurveyDataRecordExtraArray[i].valueAZ).ToString("F2");
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[3].Value = (this.SurveyDataRecordExtraArray[i].valueINC).ToString("F2");
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[4].Value = (this.SurveyDataRecordExtraArray[i].valueDIP).ToString("F2");
                if (this.SurveyDataRecordExtraArray[i].tvdepth == -999.25)
                    dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[5].Value = "---";
                else
                    dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[5].Value = this.SurveyDataRecordExtraArray[i].tvdepth.ToString("F2");
                // Each new row is selected as it is added. With single selection, the last row
                // ends up selected.
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Selected = true;
            }
        }
        //add survey row
        private void buttonAddSurvey_Click(object sender, EventArgs e)
        {
            // Adds a survey row with the current time, zero depth and angles, and "---" for TVD,
            // then selects it. Any exception is caught and nothing is reported.
            try
            {
                dataGridViewSurvey.Rows.Add();
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[0].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[1].Value = "0";
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[2].Value = "0";
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[3].Value = "0";
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[4].Value = "0";
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Cells[5].Value = "---";
                dataGridViewSurvey.Rows[dataGridViewSurvey.RowCount - 1].Selected = true;
            }
            catch (Exception ex)
            {
            }

        }

        private void buttonRemoveSurvey_Click(object sender, EventArgs e)
        {
            // Same flow as the gamma remove: confirm with No as the default, then remove the row
            // of the first selected cell. Both branches below remove the same index.
            try
            {
                if (dataGridViewSurvey.SelectedCells.Count > 0)
                    if (MessageBox.Show("Are you sure to remove the record at" + dataGridViewSurvey.Rows[dataGridViewSurvey.SelectedCells[0].RowIndex].Cells[0].Value.ToString().ToString() + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        if (dataGridViewSurvey.RowCount > 0)
                        {
                            if (dataGridViewSurvey.SelectedCells[0].RowIndex != 0)
                                dataGridViewSurvey.Rows.RemoveAt(dataGridViewSurvey.SelectedCells[0].RowIndex);
                            else
                                dataGridViewSurvey.Rows.RemoveAt(dataGridViewSurvey.SelectedCells[0].RowIndex);
                        }
            }
            catch (Exception ex)
            {
            }
        }

        private void buttonInsertSurvey_Click(object sender, EventArgs e)
        {
            // Inserts a default survey row at the first fully selected row, pushing that row down.
            // With no selected row the indexer throws, and the catch leaves the grid unchanged.
            try
            {
                int coordex = dataGridViewSurvey.SelectedRows[0].Index;
                dataGridViewSurvey.Rows.Insert(coordex, 1);
                dataGridViewSurvey.Rows[coordex].Cells[0].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                dataGridViewSurvey.Rows[coordex].Cells[1].Value = "0";
                dataGridViewSurvey.Rows[coordex].Cells[2].Value = "0";
                dataGridViewSurvey.Rows[coordex].Cells[3].Value = "0";
                dataGridViewSurvey.Rows[coordex].Cells[4].Value = "0";
                dataGridViewSurvey.Rows[coordex].Cells[5].Value = "---";
                dataGridViewSurvey.Rows[coordex].Selected = true;
            }
            catch (Exception ex)
            {
            }

        }
        //save gamma database
        void buttonSaveGamma_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the catch can close the database if it was opened.
            MyDb myDBTh = null;
            try
            {
                DatabaseEntry key;
                DatabaseEntry value;

                // Writes to the same database file that LoadExtraDBData reads.
                myDBTh = new MyDb(this.ProjectFolder + CurrentProjectInfo.ProjectName + "\\" + CurrentRunInfo.runname, "Project_Extra_Data_Local.db");
                myDBTh.OpenDB();
                List<PPSDATA> newdatalist = new List<PPSDATA>();
                PPSDATA newdata;
                // Each grid row becomes one PPSDATA. A row whose time, depth or value fails to
                // parse is reported and skipped, and the other rows are still saved.
                for (int i = 0; i < dataGridViewGamma.RowCount; i++)
                {
                    try
                    {
                        newdata = new PPSDATA();
                        newdata.recordid = i;
                        newdata.datatype = 21; // gamma
                        // The cell time is read as local time and converted to UTC. The seconds
                        // since 1970-01-01 are then cast to uint, which reverses the loader's
                        // epoch and ToLocalTime step.
                        newdata.timestamp = (uint)(DateTime.Parse(dataGridViewGamma.Rows[i].Cells[0].Value.ToString()).ToUniversalTime() - (new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalSeconds;
                        // The gamma offset is added back, so the stored depth is the raw depth
                        // from which the loader subtracts the run's gamma offset. For example, a
                        // shown depth of 100 with offset 5 is stored as 105.
                        newdata.depth = float.Parse(dataGridViewGamma.Rows[i].Cells[1].Value.ToString()) + (float)this.CurrentRunInfo.gammaoffset;
                        newdata.value = float.Parse(dataGridViewGamma.Rows[i].Cells[2].Value.ToString());
                        newdata.valid = 1;
                        newdata.visible = 1;
                        newdata.drillingmode = 0;
                        newdata.status = 0;
                        newdatalist.Add(newdata);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Wrong data at row " + i + " " + dataGridViewGamma.Rows[i].Cells[0].Value.ToString());
                        continue;
                    }
                   
                }
                // Rows are sorted by timestamp, and record ids are renumbered 0, 1, 2 and so on.
                // The ids therefore follow time order whatever the grid order was, and rows that
                // were skipped leave no gaps.
                newdatalist = newdatalist.OrderBy(x => x.timestamp).ToList();
                for (int i = 0; i < newdatalist.Count; i++)
                {
                    newdata = newdatalist[i];
                    newdata.recordid = i;
                    key = new DatabaseEntry();
                    // Keys are the record id as 8-digit zero-padded ASCII, for example 7 becomes
                    // "00000007". The B-tree's byte order then matches numeric order, and Put
                    // replaces any existing record with the same key.
                    key.Data = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:00000000}", newdata.recordid));
                    value = new DatabaseEntry();
                    value.Data = (GetBufferFromPPSDATA(newdata));
                    myDBTh.MyDB.Put(key, value);
                }
                // After the writes, the last key belongs to either the new last record or a
                // leftover from an earlier, longer save. Its record id tells how far the old data
                // reached.
                BerkeleyDB.BTreeCursor mydbcursor2 = myDBTh.MyDB.Cursor();
                PPSDATA newdata3 = new PPSDATA();
                // If the database is empty, the id stays -1 and the delete loop below does not
                // run.
                newdata3.recordid = -1;
                if (mydbcursor2.MoveLast())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> row2 = mydbcursor2.Current;
                    newdata3 = GetPPSDATAFromBuffer(row2.Value.Data);
                }
                mydbcursor2.Close();
                // Deletes leftover keys from the new count up to the old last id. Example: saving
                // 6 rows over 10 stored ones deletes keys 6 to 9. If the new data is as long or
                // longer, the last id is count - 1 and nothing is deleted.
                for (int i = newdatalist.Count; i <= newdata3.recordid; i++)
                {
                    key = new DatabaseEntry();
                    key.Data = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:00000000}", i));
                    myDBTh.MyDB.Delete(key);
                }
                myDBTh.CloseDB();
            }
            catch (System.Exception ex)
            {
                // On failure the database is closed and the method returns before reloading, so
                // the in-memory lists keep their earlier contents.
                if (myDBTh != null)
                    myDBTh.CloseDB();
                MessageBox.Show("Gamma data could not be saved: " + ex.Message);
                return;
            }
            // Reloads from the file just written, so the lists reflect what was actually stored,
            // including sorting and skipped rows.
            LoadExtraDBData();
            this.CalculateTVDRealtimeDataExtra(CurrentRunInfo);
            // The merged list holds the main records and the extra records, sorted by time.
            // Without extra records, only the main records are sorted and copied.
            if (RealtimeDataRecordExtraArray.Count > 0)
                DataRecordArrayDB = (from v in RealtimeDataRecordArray.Concat(RealtimeDataRecordExtraArray) orderby v.datetime ascending select v).ToList<DataRecordShort>();
            else
                DataRecordArrayDB = (from v in RealtimeDataRecordArray orderby v.datetime ascending select v).ToList<DataRecordShort>();
            DisplayExtraData();
            // Setting RowCount and invalidating makes the main data grid redraw with the new
            // number of merged records.
            dataGridViewDataDB.RowCount = DataRecordArrayDB.Count;
            dataGridViewDataDB.Invalidate();
        }

        /// <summary>
        /// Copies the byte array into unmanaged memory, reads a PPSDATA struct from it, then frees
        /// the memory. It reverses GetBufferFromPPSDATA, and the save handler uses it to read the
        /// last stored record.
        /// </summary>
        public PPSDATA GetPPSDATAFromBuffer(byte[] bff)
        {
            IntPtr pBuffer = Marshal.AllocHGlobal(bff.Length);

            Marshal.Copy(bff, 0, pBuffer, bff.Length);
            PPSDATA thepackPPSDATA = (PPSDATA)Marshal.PtrToStructure(pBuffer, typeof(PPSDATA));
            Marshal.FreeHGlobal(pBuffer);
            return thepackPPSDATA;
        }

        /// <summary>
        /// Does the same as GetPPSDATAFromBuffer, but for the survey struct layout.
        /// </summary>
        public PPSSURVEYDATA GetPPSSURVEYDATAFromBuffer(byte[] bff)
        {
            IntPtr pBuffer = Marshal.AllocHGlobal(bff.Length);

            Marshal.Copy(bff, 0, pBuffer, bff.Length);
            PPSSURVEYDATA thepackPPSDATA = (PPSSURVEYDATA)Marshal.PtrToStructure(pBuffer, typeof(PPSSURVEYDATA));
            Marshal.FreeHGlobal(pBuffer);
            return thepackPPSDATA;
        }
    }
}
