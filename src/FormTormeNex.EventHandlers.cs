/*
 * Handles the main form's events and the logic behind record display and editing. Grid edits and
 * the bulk edit dialog turn into ChangeRecordStatusDB calls, which rewrite one flag of one stored
 * record in the run's Berkeley DB file, keyed by the record number text. Two CellValueNeeded
 * handlers fill grid cells on demand from RealtimeDataRecordArray and ActiveDataRecordShortArray,
 * and the data grid's columns follow the curves of CurrentPlotInfo's visible tracks.
 * LoadToolOperation rebuilds projectTags from the tool operation dialog's runs and prunes curves
 * whose tags are gone. It then refills the current plot's records and ranges and redisplays them.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using TestShared;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        void PlotPaint(System.Drawing.Graphics g)
        {
		}

        /// <summary>
        /// Draws the current plot's legend into a new bitmap 870 pixels wide, with its height taken
        /// from GetPlotLegendHeightRealtime. The drawing goes through PlotPaintLegend with
        /// CurrentPlotInfo. The Graphics is disposed here, while the returned Bitmap belongs to the
        /// caller, who owns and disposes it.
        /// </summary>
        public System.Drawing.Bitmap BitmapPlotLegend(ProjectInfo currentProjectInfo,
                                                      List<DataRecordShort> activeDataRecordArray,
                                                      List<CurveTag> projecttags)
        {
            int maxheight = GetPlotLegendHeightRealtime();
            // A zero height is raised to 1 because a Bitmap cannot be created with a zero
            // dimension; the constructor throws ArgumentException.
            if (maxheight == 0)
            {
                maxheight = 1;
            }
            Bitmap bmap = new Bitmap(870, maxheight);
            Graphics graphics = Graphics.FromImage(bmap);

            PlotPaintLegend(graphics, CurrentPlotInfo);

            // Releases the GDI+ drawing surface; the bitmap keeps what was drawn on it.
            graphics.Dispose();
            return bmap;
        }

        private void tabPage3_Click(object sender, EventArgs e)
        {
        }

        //flag==0, valid
        //flag==1, visible
        //value==true, valid or visible
        void ChangeRecordStatusDB(string recordnumber,int flag,bool value)
        {
            // Reads one record by key, decodes it with GetPPSDATAFromBuffer, changes the chosen
            // flag to 1 or 0, re-encodes it with GetBufferFromPPSDATA and writes it back under the
            // same key. A record number not present in the database leaves the file unchanged. Any
            // exception is shown in a message box and not rethrown.
            TestShared.PPSDATA data=new TestShared.PPSDATA();
            data.recordid = 0;
            try
            {
                // The database file sits in the run's folder inside the project folder, e.g.
                // ProjectFolder + "Alpha" + "\\" + "Run1". It is opened on every call and closed
                // again on the normal path.
                MyDb mydbcurr = new MyDb(ProjectFolder + CurrentProjectName + "\\" + CurrentRunInfoRealtime.runname, "Project_Data_Local.db");
                mydbcurr.OpenDB();
                BerkeleyDB.BTreeCursor cur = mydbcurr.MyDB.Cursor();
                KeyValuePair<BerkeleyDB.DatabaseEntry, BerkeleyDB.DatabaseEntry> kvp;
                BerkeleyDB.DatabaseEntry recordKey = new BerkeleyDB.DatabaseEntry();
                bool found=false;
                // Keys are the ASCII bytes of the record number text exactly as passed, so the
                // caller's formatting must match the stored keys. The grids pass their column 0
                // text, which dataGridViewRealtime_CellValueNeeded formats as eight zero-padded
                // digits, e.g. 42 becomes "00000042".
                recordKey.Data = System.Text.Encoding.ASCII.GetBytes(recordnumber);
                // With exact set to true, Move positions the cursor only on an exact key match, so
                // a missing number leaves found false instead of landing on a neighbouring key.
                if (cur.Move(recordKey, true))
                {
                    kvp = cur.Current;
                    data = GetPPSDATAFromBuffer(kvp.Value.Data);
                    found = true;
                }
                // The cursor is closed before the write; the update below goes through MyDB.Put,
                // not through the cursor.
                cur.Close();
                if (found)
                {
                    // A flag other than 0 or 1 matches no case, so the record is written back
                    // unchanged.
                    switch (flag)
                    {
                        case 0:
                            if (value)
                            {
                                data.valid = 1;
                            }
                            else
                            {
                                data.valid = 0;
                            }
                            break;

                        case 1:
                            if (value)
                            {
                                data.visible = 1;
                            }
                            else
                            {
                                data.visible =  0;
                            }
                            break;
                    }
                    // The whole record is re-encoded, so every field other than the changed flag
                    // is written back exactly as it was read.
                    BerkeleyDB.DatabaseEntry dbentry_data = new BerkeleyDB.DatabaseEntry(GetBufferFromPPSDATA(data));
                    mydbcurr.MyDB.Put(recordKey, dbentry_data);
                }
                mydbcurr.CloseDB();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to change record status: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a checkbox edit in the realtime grid straight to the database. Header-row events
        /// arrive with RowIndex -1 and are ignored. Only column 3 triggers a write: its cell value
        /// is cast to bool and used as the new valid flag, and the column 0 text is the record key.
        /// </summary>
        private void dataGridViewRealtime_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 3)
            {
                ChangeRecordStatusDB(dataGridViewRealtime.Rows[e.RowIndex].Cells[0].Value.ToString(), 0, (bool)dataGridViewRealtime.Rows[e.RowIndex].Cells[3].Value);//invalide
            }
        }

        private void statusStripMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void contextMenuStripUpDown_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Applies the action chosen in FormEditAction to every selected row of the realtime grid.
        /// action stays -1 when the dialog is not confirmed, so nothing is written. Action 0 clears
        /// the valid flag, 1 sets it, and any other value is ignored. Each selected row costs one
        /// ChangeRecordStatusDB call, which opens and closes the database again.
        /// </summary>
        private void buttonEditSelection_Click(object sender, EventArgs e)
        {
            if (dataGridViewRealtime.SelectedRows.Count > 0)
            {
                int ii;
                int action = -1;

                FormEditAction frm = new FormEditAction();
                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog() == DialogResult.OK)
                {	
                    action = frm.action;
                }
                if (action >= 0)
                {
                    for (ii = 0; ii < dataGridViewRealtime.SelectedRows.Count; ii++)
                    {
                        if (action == 0)//Mark as invalid
                        {
                            // SelectedRows[ii].Index maps the selection back to a grid row, whose
                            // column 0 text is the database key.
                            ChangeRecordStatusDB(dataGridViewRealtime.Rows[dataGridViewRealtime.SelectedRows[ii].Index].Cells[0].Value.ToString(), 0, false);//invalide
                        }
                        else if (action == 1)//Mark as valid
                        {
                            ChangeRecordStatusDB(dataGridViewRealtime.Rows[dataGridViewRealtime.SelectedRows[ii].Index].Cells[0].Value.ToString(), 0, true);//  valide
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a LAS file and shows it modally in formViewReport together with the
        /// current projectTags. Reset clears the filter, directory and file name left by earlier
        /// uses of the shared dialog. The report form instance is reused and is only rebuilt once
        /// it has been disposed.
        /// </summary>
        private void viewLASFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialogReport.Reset();
            openFileDialogReport.Filter = "LAS files(*.las)|*.las";
            if (openFileDialogReport.ShowDialog() == DialogResult.OK)
            {
                if (formViewReport.IsDisposed == true)
                {
                    formViewReport = new FormViewReport();
                }
                formViewReport.Setup(projectTags, openFileDialogReport.FileName);
                formViewReport.StartPosition = FormStartPosition.CenterParent;
                formViewReport.ShowDialog();
            }
        }

        private void tabControlDataView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void menuStripMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void saveFileDialogReport_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void toolStripStatusLabelProject_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabelRun_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabelConnection_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabelReceived_Click(object sender, EventArgs e)
        {
        }

        private void openFileDialogReport_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void contextMenuStripRemoveCurve_Opening(object sender, CancelEventArgs e)
        {
        }

        private void contextMenuStripAddCurve_Opening(object sender, CancelEventArgs e)
        {
        }

        private void splitContainerMain_SplitterMoved_1(object sender, SplitterEventArgs e)
        {
        }

        private void splitContainerSettings_SplitterMoved_1(object sender, SplitterEventArgs e)
        {
        }

        private void splitContainerFileOption_SplitterMoved_1(object sender, SplitterEventArgs e)
        {
        }

        private void tableLayoutPanelProject_Paint_1(object sender, PaintEventArgs e)
        {
        }

        private void panel2_Paint_1(object sender, PaintEventArgs e)
        {
        }

        private void buttonLoadReloggingData_Click(object sender, EventArgs e)
        {
        }

        private void labelProject_Click(object sender, EventArgs e)
        {
        }

        private void comboBoxBitRun_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void comboBoxProject_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanelControls_Paint_1(object sender, PaintEventArgs e)
        {
        }

        private void tabControlSettingsFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tabPageFilter_Click(object sender, EventArgs e)
        {
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        private void checkBoxStartDepth_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxEndDepth_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void dateTimePickerEndTime_ValueChanged(object sender, EventArgs e)
        {
        }

        private void tabPagePlotSettings_Click(object sender, EventArgs e)
        {
        }

        private void labelHours_Click(object sender, EventArgs e)
        {
        }

        private void labelScaleUnit_Click(object sender, EventArgs e)
        {
        }

        private void label21_Click(object sender, EventArgs e)
        {
        }

        private void label10_Click(object sender, EventArgs e)
        {
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void label8_Click(object sender, EventArgs e)
        {
        }

        private void tabPageTrackSettings_Click(object sender, EventArgs e)
        {
        }

        private void label20_Click(object sender, EventArgs e)
        {
        }

        private void label19_Click(object sender, EventArgs e)
        {
        }

        private void label18_Click(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanelLineColor_Paint(object sender, PaintEventArgs e)
        {
        }

        private void label17_Click(object sender, EventArgs e)
        {
        }

        private void labelColor1_Click(object sender, EventArgs e)
        {
        }

        private void label11_Click(object sender, EventArgs e)
        {
        }

        private void label12_Click(object sender, EventArgs e)
        {
        }

        private void label13_Click(object sender, EventArgs e)
        {
        }

        private void label14_Click(object sender, EventArgs e)
        {
        }

        private void label16_Click(object sender, EventArgs e)
        {
        }

        private void label24_Click(object sender, EventArgs e)
        {
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        private void label6_Click(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void panelApplyChange_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panelSlide_Paint_1(object sender, PaintEventArgs e)
        {
        }

        private void panelPlotName_Paint_1(object sender, PaintEventArgs e)
        {
        }

        private void groupBoxTieIn_Enter(object sender, EventArgs e)
        {
        }

        private void textBoxTieInINC_TextChanged_1(object sender, EventArgs e)
        {
        }

        private void label23_Click_1(object sender, EventArgs e)
        {
        }

        private void textBoxTieInTVD_TextChanged_1(object sender, EventArgs e)
        {
        }

        private void textBoxTieInMDepth_TextChanged_1(object sender, EventArgs e)
        {
        }

        private void label22_Click_1(object sender, EventArgs e)
        {
        }

        private void panelPlotPreview_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tabPage4_Click(object sender, EventArgs e)
        {
        }

        private void splitContainerRealtime_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void splitContainerGraphData_SplitterMoved_1(object sender, SplitterEventArgs e)
        {
        }

        private void trackBarZoom_Scroll(object sender, EventArgs e)
        {
        }

        private void labelStartForm_Click_1(object sender, EventArgs e)
        {
        }

        private void contextMenuStripRemovePlot_Opening(object sender, CancelEventArgs e)
        {
        }

        private void contextMenuStripAddPlot_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Supplies realtime grid cells on demand from RealtimeDataRecordArray, one record per row,
        /// so the grid itself holds no values. Rows past the end of the list get no value, and
        /// columns above 7 are left empty.
        /// </summary>
        private void dataGridViewRealtime_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if(e.RowIndex>=RealtimeDataRecordArray.Count)
            {
                return;
            }
            DataRecordShort theDataRecordShort = RealtimeDataRecordArray[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                // Eight zero-padded digits, e.g. 42 gives "00000042". The edit handlers send this
                // same text to ChangeRecordStatusDB as the database key.
                e.Value = theDataRecordShort.recordnumber.ToString("D8");
                return;
            }
            else if (e.ColumnIndex == 1)
            {
                e.Value = theDataRecordShort.datetime.ToString("yy-MM-dd HH:mm:ss");
                return;
            }
            else if (e.ColumnIndex == 2)
            {
                e.Value = theDataRecordShort.depth.ToString("F2");
                return;
            }
            else if (e.ColumnIndex == 3)
            {
                // -999.25 marks a missing value throughout this code and is shown as "---" instead
                // of a number. The literal is exactly representable as a float, so the equality
                // test on the stored float works.
                if (theDataRecordShort.tvdepth == -999.25)
                {
                    e.Value = "---";
                }
                else
                {
                    e.Value = theDataRecordShort.tvdepth.ToString("F2");
                }
                return;
            }
            else if (e.ColumnIndex == 4)
            {
                e.Value = theDataRecordShort.visible;
                return;
            }
            else if (e.ColumnIndex == 5)
            {
                // The +1 offset lets drillingmode start at -1: a mode of -1 reads DrillingMode[0]
                // and a mode of 0 reads DrillingMode[1].
                e.Value = DrillingMode[theDataRecordShort.drillingmode + 1];
                return;
            }
            else if (e.ColumnIndex == 6)
            {
                // The tag index is shown as the name of its DataTag enum member; an index with no
                // matching member prints as its number.
                e.Value = ((DataTag)theDataRecordShort.tagidx).ToString();
                return;
            }
            else if (e.ColumnIndex == 7)
            {
                if (theDataRecordShort.value == -999.25)
                {
                    e.Value = "---";
                }
                else
                {
                    e.Value = theDataRecordShort.value.ToString("F3");
                }
                return;
            }
            return;
        }

        /// <summary>
        /// Supplies data grid cells from ActiveDataRecordShortArray. Columns 1 to 3 show time,
        /// depth and true vertical depth, and column 0 is left unset here. Each column from 4 on
        /// stands for one curve of CurrentPlotInfo, counted across the visible tracks in order.
        /// Because each DataRecordShort carries the value of a single tag, a row fills only the
        /// column of its own tag.
        /// </summary>
        private void dataGridViewData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecordShort theDataRecordShort = null;

            if (e.RowIndex >= ActiveDataRecordShortArray.Count)
            {
                return;
            }
            theDataRecordShort = ActiveDataRecordShortArray[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 1:
                    e.Value = theDataRecordShort.datetime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case 2:
                    e.Value = theDataRecordShort.depth.ToString("F2");
                    break;
                case 3:
                    e.Value = theDataRecordShort.tvdepth.ToString("F2");
                    break;
            }
            if (e.ColumnIndex >= 4)
            {
                int k, j;
                int tagidx;

                // Turns the column into a curve position. j starts as the curve ordinal, and each
                // visible track whose curve count does not exceed j is skipped, with j reduced by
                // that count; hidden tracks take up no columns. Example: track A visible with 2
                // curves, B hidden with 3, C visible with 3. Column 7 gives j = 3, A leaves j = 1,
                // B is skipped, and C has 3 > 1, so the cell is curve C[1].
                j = e.ColumnIndex - 4;
                for (k = 0; k < CurrentPlotInfo.TrackInfoList.Count; k++)
                {
                    if (CurrentPlotInfo.TrackInfoList[k].Visible)
                    {
                        if (CurrentPlotInfo.TrackInfoList[k].CurveTagList.Count > j)
                        {
                            break;
                        }
                        else
                        {
                            j = j - CurrentPlotInfo.TrackInfoList[k].CurveTagList.Count;
                            continue;
                        }
                    }
                }
                // k equals the track count when the column lies beyond every visible curve, and
                // the cell is then left without a value.
                if (k < CurrentPlotInfo.TrackInfoList.Count)
                {
                    tagidx = GetTagIdx(CurrentPlotInfo.TrackInfoList[k].CurveTagList[j].DataTag);
                    if (tagidx >= 0)
                    {
                        // A TD curve column shows the true vertical depth of DEPTH records to
                        // three decimals, so depth rows fill that column.
                        if (tagidx == (int)DataTag.TD && theDataRecordShort.tagidx == (int)DataTag.DEPTH)
                        {
                            e.Value = theDataRecordShort.tvdepth.ToString("F3");
                            return;
                        }
                        // Rows of other tags and missing values get an empty string, so each row
                        // fills at most one curve column.
                        if (theDataRecordShort.value == -999.25 || theDataRecordShort.tagidx != tagidx)
                        {
                            e.Value = "";
                        }
                        else
                        {
                            e.Value = theDataRecordShort.value.ToString("F3");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binary-searches a list sorted ascending by the chosen key and returns the first index
        /// whose key is at least value, or -1 when every key is smaller. type 2 compares datetime
        /// converted to double by NationalInstruments.DataConverter, type 1 compares tvdepth, and
        /// any other type compares measured depth. The list must be non-empty: with Count 0, right
        /// is -1 and the first read throws. Example on depths 10, 20, 30, 40 with value 25: mid 1
        /// holds 20 &lt; 25 so left becomes 1, mid 2 holds 30 &gt;= 25 so right becomes 2, the loop
        /// ends and the result is 2.
        /// </summary>
        private int getIndexByDepthTimeValue(double value, List<DataRecordShort> DataRecordArrayDepthValid, int type)
        {
            int left = 0;
            int right = DataRecordArrayDepthValid.Count - 1;
            int mid;

            if (type == 2)//time
            {
				// If the last element is below value, no element can qualify.
				if ((double)(NationalInstruments.DataConverter.Convert(DataRecordArrayDepthValid[right].datetime, typeof(double))) < value)
                {
                    return (-1);
                }
                // When the first element already qualifies, the result is 0. Past this point
                // key[left] < value <= key[right] holds.
                if ((double)(NationalInstruments.DataConverter.Convert(DataRecordArrayDepthValid[left].datetime, typeof(double))) >= value)
                {
                    return (left);
                }
                // Each step keeps that invariant and halves the gap until left and right are
                // adjacent, which leaves right as the first qualifying index.
                while ((right - left) > 1)// at least 2 more
                {
                    // Written as an offset from left, which cannot overflow the way left + right
                    // could.
                    mid = (right-left) / 2 + left;
                    if ((double)(NationalInstruments.DataConverter.Convert(DataRecordArrayDepthValid[mid].datetime, typeof(double))) < value)
                    {
                        left = mid;
                    }
                    else
                    {
                        right = mid;
                    }
                }
                if ((double)(NationalInstruments.DataConverter.Convert(DataRecordArrayDepthValid[left].datetime, typeof(double))) == value)
                {
                    return (left);
                }
                return (right);
            }
            else if (type == 1)//tvdepth
            {
                // Same search as the time branch, on tvdepth.
                if (DataRecordArrayDepthValid[right].tvdepth < value)
                {
                    return (-1);
                }
                if (DataRecordArrayDepthValid[left].tvdepth >= value)
                {
                    return (left);
                }
                while ((right - left) > 1)// at least 2 more
                {
                    mid = (right-left) / 2 + left;
                    if (DataRecordArrayDepthValid[mid].tvdepth < value)
                    {
                        left = mid;
                    }
                    else
                    {
                        right = mid;
                    }
                }
                if (DataRecordArrayDepthValid[left].tvdepth == value)
                {
                    return (left);
                }
                return (right);
            }
            else// measured depth
            {
                // Same search on measured depth; this branch also takes any type other than 1 or
                // 2.
                if (DataRecordArrayDepthValid[right].depth < value)
                {
                    return (-1);
                }
                if (DataRecordArrayDepthValid[left].depth >= value)
                {
                    return (left);
                }
                while ((right - left) > 1)// at least 2 more
                {
                    mid = (right-left) / 2 + left;
                    if (DataRecordArrayDepthValid[mid].depth < value)
                    {
                        left = mid;
                    }
                    else
                    {
                        right = mid;
                    }
                }
                if (DataRecordArrayDepthValid[left].depth == value)
                {
                    return (left);
                }
                return (right);
            }
        }

        private void buttonGoLastData_Click(object sender, EventArgs e)
        {
            // The guard avoids setting the property to -1 on an empty grid.
            if (dataGridViewData.RowCount > 0)
            {
                dataGridViewData.FirstDisplayedScrollingRowIndex = dataGridViewData.RowCount-1;
            }
        }

        /// <summary>
        /// Runs the tool operation dialog and reload, then calls EnablePanels(1). EnablePanels runs
        /// even when no project is open or the dialog is cancelled.
        /// </summary>
        private void buttonToolOperation_Click(object sender, EventArgs e)
        {
            LoadToolOperation();
            EnablePanels(1);
        }

        /// <summary>
        /// Removes from every track of every plot each curve whose tag GetTagIdx no longer
        /// resolves. It then rebuilds the tree view and refills the tag combo box from projectTags
        /// in list order. It is called after projectTags is replaced, so that curves referring to
        /// removed tags are cleared out.
        /// </summary>
        private void SetComboBoxTagCurveSettingsWithProjectTags()
        {
            foreach (PlotInfo plotinfo in Plots)
            {
                foreach (TrackInfo trackinfo in plotinfo.TrackInfoList)
                {
                    // Walking backwards lets RemoveAt delete an item without shifting the curves
                    // that have not been checked yet.
                    for (int ii = (trackinfo.CurveTagList.Count-1); ii >= 0; ii--)
                    {
                        if(GetTagIdx(trackinfo.CurveTagList[ii].DataTag)<0)
                        {
                            trackinfo.CurveTagList.RemoveAt(ii);
                        }
                    }
                }
            }
            SetupTreeView();
            comboBoxTagCurveSettings.Items.Clear();
            foreach (CurveTag ct in projectTags)
            {
                comboBoxTagCurveSettings.Items.Add(ct.DataTag);
            }
        }

        /// <summary>
        /// Shows the current plot's tool operation dialog and, on OK, rebuilds projectTags, the
        /// plot's records and the time and depth ranges from the dialog's runs and data. It needs
        /// an open project (currentplotindex 0 or more) and does nothing on cancel. The order
        /// matters: tags are rebuilt before SetComboBoxTagCurveSettingsWithProjectTags prunes
        /// curves against them, and records are filled before the ranges and the display are
        /// computed from them.
        /// </summary>
        private void LoadToolOperation()
        {
            if (currentplotindex < 0)
            {
                MessageBox.Show("Please open a project first");
                return;
            }
            // One dialog per plot is kept in formToolOperation and reused; it is recreated only
            // once disposed, and Setup refreshes it with the current project and plot every time.
            if (formToolOperation[currentplotindex].IsDisposed == true)
            {
                formToolOperation[currentplotindex] = new FormToolOperation(this);
            }
            formToolOperation[currentplotindex].Setup(CurrentProjectInfo,CurrentPlotInfo);
            formToolOperation[currentplotindex].StartPosition = FormStartPosition.CenterParent;

            if (formToolOperation[currentplotindex].ShowDialog() == DialogResult.OK)
            {
                // Sets the data source state for tool-operation data: request mode 1 and not a
                // report file.
                datarequestmode = 1;
                isReportFile = false;

                torquelevelairfile = formToolOperation[currentplotindex].torquelevelairfile;
                torquelevelwaterfile = formToolOperation[currentplotindex].torquelevelwaterfile;

                // Snapshot of the previous tags, each marked not visible. It is used only to carry
                // over description, unit and scale when a tag with the same name is created again.
                List<CurveTag> oldtags = new List<CurveTag>();
                for (int ii = 0; ii < projectTags.Count; ii++)
                {
                    CurveTag oldTag = projectTags[ii];
                    oldTag.Visible = false;
                    oldtags.Add(oldTag);//keep the original for legacy codes
                }

                //do the change here
                List<DataRunRecord> runlist = new List<DataRunRecord>();
                // projectTags is rebuilt from scratch. runlist collects the visible runs in dialog
                // order, and a run's position in runlist fixes its tag slots.
                projectTags.Clear();
                for (int j = 0; j < formToolOperation[currentplotindex].datarunlist.Count; j++)
                {
                    if (formToolOperation[currentplotindex].datarunlist[j].visible == true)
                    {
                        runlist.Add(formToolOperation[currentplotindex].datarunlist[j]);
                        // Each visible run adds four tags in a fixed order: torque index, speed,
                        // temperature and battery voltage, each named by its prefix plus the run
                        // name. For example, run R2 gives TORQUEINDEX_R2, SPEED_R2, TEMPERATURE_R2
                        // and VOLTAGE_R2. The n-th visible run, counted from 0, therefore occupies
                        // projectTags positions 4n to 4n+3.
                        CurveTag ct_tqi = new CurveTag("TORQUEINDEX_" + formToolOperation[currentplotindex].datarunlist[j].name);
                        ct_tqi.Description = "Torque Index";
                        ct_tqi.Unit = " ";
                        ct_tqi.MinVal = 0;
                        ct_tqi.MaxVal = 500;
                        // An earlier tag with the same name overrides the defaults, so
                        // description, unit and min/max carry over from the previous tag list. A
                        // tag with no earlier match keeps the defaults set above.
                        for (int k = 0; k < oldtags.Count; k++)
                        {
                            if (oldtags[k].DataTag == ct_tqi.DataTag)
                            {
                                ct_tqi.Description = oldtags[k].Description;
                                ct_tqi.Unit = oldtags[k].Unit;
                                ct_tqi.MinVal = oldtags[k].MinVal;
                                ct_tqi.MaxVal = oldtags[k].MaxVal;
                                break;
                            }
                        }
                        projectTags.Add(ct_tqi);
                        // The remaining three tags of the run follow the same
                        // default-then-override pattern.
                        ct_tqi = new CurveTag("SPEED_" + formToolOperation[currentplotindex].datarunlist[j].name);
                        ct_tqi.Description = "Speed";
                        ct_tqi.Unit = "RPM";
                        ct_tqi.MinVal = -290;
                        ct_tqi.MaxVal = 290;
                        for (int k = 0; k < oldtags.Count; k++)
                        {
                            if (oldtags[k].DataTag == ct_tqi.DataTag)
                            {
                                ct_tqi.Description = oldtags[k].Description;
                                ct_tqi.Unit = oldtags[k].Unit;
                                ct_tqi.MinVal = oldtags[k].MinVal;
                                ct_tqi.MaxVal = oldtags[k].MaxVal;
                                break;
                            }
                        }
                        projectTags.Add(ct_tqi);
                        ct_tqi = new CurveTag("TEMPERATURE_" + formToolOperation[currentplotindex].datarunlist[j].name);
                        ct_tqi.Description = "Temperature";
                        ct_tqi.Unit = "degC";
                        ct_tqi.MinVal = -20;
                        ct_tqi.MaxVal = 70;
                        for (int k = 0; k < oldtags.Count; k++)
                        {
                            if (oldtags[k].DataTag == ct_tqi.DataTag)
                            {
                                ct_tqi.Description = oldtags[k].Description;
                                ct_tqi.Unit = oldtags[k].Unit;
                                ct_tqi.MinVal = oldtags[k].MinVal;
                                ct_tqi.MaxVal = oldtags[k].MaxVal;
                                break;
                            }
                        }
                        projectTags.Add(ct_tqi);
                        ct_tqi = new CurveTag("VOLTAGE_" + formToolOperation[currentplotindex].datarunlist[j].name);
                        ct_tqi.Description = "Battery Voltage";
                        ct_tqi.Unit = "V";
                        ct_tqi.MinVal = 20;
                        ct_tqi.MaxVal = 40;
                        for (int k = 0; k < oldtags.Count; k++)
                        {
                            if (oldtags[k].DataTag == ct_tqi.DataTag)
                            {
                                ct_tqi.Description = oldtags[k].Description;
                                ct_tqi.Unit = oldtags[k].Unit;
                                ct_tqi.MinVal = oldtags[k].MinVal;
                                ct_tqi.MaxVal = oldtags[k].MaxVal;
                                break;
                            }
                        }
                        projectTags.Add(ct_tqi);
                    }
                }
                // Prunes curves whose tags were not recreated and refreshes the tree view and
                // combo box before the records are rebuilt.
                SetComboBoxTagCurveSettingsWithProjectTags();

                // Both record lists of the current plot are emptied and refilled from the dialog
                // data.
                Plots[currentplotindex].DataRecordArray.Clear();
                Plots[currentplotindex].DataRecordShortArray.Clear();
                // The short records get new sequential numbers, starting at 0 on each reload and
                // separate from the source records' own recordnumber.
                int recordnumber = 0;
                for (int k = 0; k < formToolOperation[currentplotindex].DataRecordArrayData.Count; k++)
                {
                    DataRecord currentdr = formToolOperation[currentplotindex].DataRecordArrayData[k];
                    // Only visible records whose runnames string is longer than one character are
                    // used. runnames is split on commas, and empty items are dropped by the split.
                    if (currentdr.visible == true && currentdr.runnames.Length>1)
                    {
                        string[] runs = currentdr.runnames.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int kk = 0; kk < runs.Count(); kk++)
                        {
                            if (runs[kk].Length > 0)
                            {
                                int index = -1;
                                // Looks the run name up among the visible runs; names of hidden or
                                // unknown runs leave index at -1 and add nothing.
                                for (int jj = 0; jj < runlist.Count; jj++)
                                {
                                    if (runs[kk] == runlist[jj].name)
                                    {
                                        index = jj;
                                        break;
                                    }
                                }
                                if (index >= 0)
                                {
                                    DataRecord nextdr = new DataRecord();
                                    nextdr.datetime = currentdr.datetime;
                                    nextdr.depth = currentdr.depth;
                                    nextdr.recordnumber = currentdr.recordnumber;
                                    nextdr.tvdepth = currentdr.tvdepth;
                                    nextdr.drillingmode = currentdr.drillingmode;
                                    nextdr.sourceid = currentdr.sourceid;
                                    nextdr.visible = currentdr.visible;
                                    List<double> nextvaluelist = new List<double>();
                                    // The value list has four slots per visible run, all preset to
                                    // -999.25, and this run's four values are copied into its own
                                    // slots. For example, with three runs and index 1 the list has
                                    // 12 entries and positions 4 to 7 hold the values.
                                    for (int j = 0; j < runlist.Count * 4; j++)
                                    {
                                        nextvaluelist.Add(-999.25);
                                    }
                                    for (int j = 0; j < 4; j++)
                                    {
                                        nextvaluelist[index * 4 + j] = currentdr.valuelist[j];
                                    }
                                    nextdr.valuelist = nextvaluelist;

                                    // One short record is made per tag: the source's valuelist[j]
                                    // goes to tag index index*4+j, which matches the tag order
                                    // built above, so run index 1 fills tags 4 to 7. A record
                                    // naming two visible runs yields eight short records.
                                    for (int j = 0; j < 4; j++)
                                    {
                                        DataRecordShort theDataRecordShort = new DataRecordShort();
                                        theDataRecordShort.datetime = currentdr.datetime;
                                        // Depths and values are narrowed to float in the short
                                        // form.
                                        theDataRecordShort.depth = (float)currentdr.depth;
                                        theDataRecordShort.recordnumber = recordnumber++;
                                        theDataRecordShort.tvdepth = (float)currentdr.tvdepth;
                                        theDataRecordShort.tagidx = (short)(index * 4 + j);

                                        theDataRecordShort.value = (float)currentdr.valuelist[j];

                                        theDataRecordShort.visible = currentdr.visible;
                                        Plots[currentplotindex].DataRecordShortArray.Add(theDataRecordShort);
                                    }
                                }
                            }
                        }
                    }//if (currentdr.visible == true)
                }//for (int k = 0; k < formToolOperation[currentplotindex].DataRecordArrayData.Count; k++)

                //all visible are used for min and max
                bool ff=true;
                // The first visible record seeds all four bounds, and later records widen them.
                // With no visible records, TimeMin, TimeMax, DepthMin and DepthMax keep their
                // previous values.
                foreach (DataRecordShort dataRecordShort in Plots[currentplotindex].DataRecordShortArray)
                {
                    if (dataRecordShort.visible)
                    {
                        if (ff)
                        {
                            TimeMin = dataRecordShort.datetime;
                            TimeMax = dataRecordShort.datetime;
                            DepthMin = dataRecordShort.depth;
                            DepthMax = dataRecordShort.depth;
                            ff = false;
                        }
                        else
                        {
                            if (dataRecordShort.datetime < TimeMin)
                            {
                                TimeMin = dataRecordShort.datetime;
                            }
                            if (dataRecordShort.datetime > TimeMax)
                            {
                                TimeMax = dataRecordShort.datetime;
                            }
                            if (dataRecordShort.depth < DepthMin)
                            {
                                DepthMin = dataRecordShort.depth;
                            }
                            if (dataRecordShort.depth > DepthMax)
                            {
                                DepthMax = dataRecordShort.depth;
                            }
                        }
                    }
                }


                // Enables the data panels and the filter tab now that data is loaded.
                splitContainerMain.Panel2.Enabled = true;
                splitContainerFileOption.Panel2.Enabled = true;
                splitContainerSettings.Panel2.Enabled = true;
                panelControl.Visible = true;
                tabControlSettingsFilter.TabPages[0].Enabled = true;

                // The filter controls start at the full time and depth range of the loaded
                // records, with depths shown to three decimals.
                dateTimePickerStartTime.Value = TimeMin;
                dateTimePickerEndTime.Value = TimeMax;
                textBoxStartDepth.Text = DepthMin.ToString("F3");
                textBoxEndDepth.Text = DepthMax.ToString("F3");
                // DataRecordShortArray now refers to the plot's own list rather than a copy, so
                // later changes to either list show in both; DisplayDataShort then displays it.
                DataRecordShortArray = Plots[currentplotindex].DataRecordShortArray;
                DisplayDataShort();
            }
        }
    }
}
