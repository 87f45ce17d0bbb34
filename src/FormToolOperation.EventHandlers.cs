/*
 * Handles user actions on the tool-operation form: loading a temperature data file, picking a
 * record range in the merged-data grid, creating, editing and detecting runs, toggling plots, and
 * sending spin-speed commands to a connected tool. The grid handler stores the lower and higher
 * checked rows in depth1idxjob and depth2idxjob. It writes their record numbers into
 * textBoxDataRecord1 and textBoxDataRecord2, which buttonNewRun_Click and buttonPlotSelected_Click
 * then parse. Run changes end with ChangeRunAnnotation, and edited or new runs also go through
 * ChangeRunInfoInDataArray so the record array follows datarunlist. A timer, enabled once the form
 * is shown, drains RecordQueue and plots and optionally logs each sample on the graph's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FTD2XX_NET;
using System.IO;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

using iTextSharp.text;
using iTextSharp.text.pdf;


namespace TORMENEX
{

    public partial class FormToolOperation : Form
    {
        /// <summary>
        /// Lets the user pick a .REC file, loads it as the temperature tool data and shows it.
        /// Cancelling the dialog changes nothing. After a failed load, only tabControlData has
        /// moved and datafilenamestring keeps the previous file.
        /// </summary>
        private void buttonOpenFileTemp_Click(object sender, EventArgs e)
        {

            // The path is built by plain concatenation; no separator is inserted between
            // ProjectFolder and CurrentProjectName.
            string projectpath = ProjectFolder + CurrentProjectName;
            this.openFileDialogMemoryData.Filter = "Data Files(*.REC)|*.REC";
            // When the current project has no folder, the dialog opens in the base project folder
            // instead.
            if (Directory.Exists(projectpath))
            {
                this.openFileDialogMemoryData.InitialDirectory = projectpath;
            }
            else
            {
                this.openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }

            if (this.openFileDialogMemoryData.ShowDialog() != DialogResult.OK)
                return;
            // The data tab is switched before the load is tried, so it stays switched even when
            // loading fails.
            tabControlData.SelectedIndex = 1;

            if (!LoadDataFromDataFileRECTemp(openFileDialogMemoryData.FileName, true, true))
            {
                MessageBox.Show("Failed to load the data file");
                return;

            }

            // The file name is remembered only after a successful load.
            datafilenamestring = openFileDialogMemoryData.FileName;

            // DisplayData is skipped for a file with no records, but the Hotshop tab still moves
            // to index 1.
            if (DataRecordArrayToolDataTemp.Count > 0)
                DisplayData(7, true);
            tabControlHotshop.SelectedIndex = 1;
        }

        /// <summary>
        /// The two ROPA boxes mirror each other: each handler copies its text into the other, and
        /// the copy coming back assigns a string equal to the one already there.
        /// </summary>
        private void textBoxROPA_TextChanged(object sender, EventArgs e)
        {
            textBoxROPA2.Text = textBoxROPA.Text;
        }

        private void textBoxROPA2_TextChanged(object sender, EventArgs e)
        {
            textBoxROPA.Text = textBoxROPA2.Text;
        }



        /// <summary>
        /// Any drilling-mode change just brings index 3 of tabControlData forward; the selected
        /// mode is not read here.
        /// </summary>
        private void comboBoxDrillingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControlData.SelectedIndex = 3;
        }

        private void buttonBackToMergedData_Click(object sender, EventArgs e)
        {
            tabControlData.SelectedIndex = 2;
        }

        /// <summary>
        /// Handles clicks in three columns of the merged-data grid. Column 0 picks up to two rows
        /// as a record range, and columns 4 and 5 flip the valid and visible flags of the matching
        /// record in DataRecordArrayToolData. Header clicks (row index -1) and clicks in other
        /// columns do nothing.
        /// </summary>
        private void dataGridViewMergedData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == 0)
            {
                // The code reads the cell's value as the state before this click: false means the
                // box is being checked now, true that it is being cleared.
                if (!(bool)(dataGridViewMergedData.Rows[e.RowIndex].Cells[0].Value))
                {
                    // depth1idxjob keeps the lower row and depth2idxjob the higher, with -1 for an
                    // empty slot. Example: with both empty, checking row 5 sets depth1idxjob to 5.
                    // Checking row 2 next takes the depth2idxjob == -1 branch, and since 2 < 5 it
                    // moves 5 into depth2idxjob and puts 2 in depth1idxjob.
                    if (depth1idxjob == -1 && depth2idxjob == -1)
                        depth1idxjob = e.RowIndex;
                    else
                        if (depth1idxjob == -1)
                        {
                            // Only the higher slot is filled here. A lower row goes into the empty
                            // depth1idxjob, and a higher row pushes the current one down into
                            // depth1idxjob. A row equal to depth2idxjob changes nothing.
                            if (e.RowIndex < depth2idxjob)
                                depth1idxjob = e.RowIndex;
                            else
                                if (e.RowIndex > depth2idxjob)
                                {
                                    depth1idxjob = depth2idxjob;
                                    depth2idxjob = e.RowIndex;
                                }
                        }
                        else
                            if (depth2idxjob == -1)
                            {
                                // Mirror of the branch above: a higher row fills depth2idxjob, a
                                // lower row pushes the current one up, and an equal row changes
                                // nothing.
                                if (e.RowIndex > depth1idxjob)
                                    depth2idxjob = e.RowIndex;
                                else
                                    if (e.RowIndex < depth1idxjob)
                                    {
                                        depth2idxjob = depth1idxjob;
                                        depth1idxjob = e.RowIndex;
                                    }
                            }
                            else
                            {
                                // With both slots full, a third check is refused and the box is
                                // forced back to false, so the grid matches the two stored
                                // indices.
                                MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                                ((DataGridViewCheckBoxCell)dataGridViewMergedData.Rows[e.RowIndex].Cells[0]).Value = false;
                            }

                }
                else
                {
                    // Unchecking clears whichever slot held this row and leaves the other one
                    // alone, so a single remaining pick may sit in either slot.
                    if (e.RowIndex == depth1idxjob)
                        depth1idxjob = -1;
                    if (e.RowIndex == depth2idxjob)
                        depth2idxjob = -1;

                }
                // With nothing picked, both range boxes show "00000000".
                if (depth1idxjob == -1 && depth2idxjob == -1)
                {

                    textBoxDataRecord1.Text = "00000000";
                    textBoxDataRecord2.Text = "00000000";


                    return;
                }

                // With one pick, both range boxes get that row's record number from column 1.
                // buttonNewRun_Click rejects such a range because the two numbers are equal.
                if (depth1idxjob == -1)

                {
                    textBoxDataRecord1.Text = dataGridViewMergedData.Rows[depth2idxjob].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewMergedData.Rows[depth2idxjob].Cells[1].Value.ToString();

                    return;
                }
                if (depth2idxjob == -1)

                {
                    textBoxDataRecord1.Text = dataGridViewMergedData.Rows[depth1idxjob].Cells[1].Value.ToString();
                    textBoxDataRecord2.Text = dataGridViewMergedData.Rows[depth1idxjob].Cells[1].Value.ToString();
                    return;

                }
                // Two picks: the lower row's record number goes to textBoxDataRecord1 and the
                // higher row's to textBoxDataRecord2; buttonNewRun_Click further needs the first
                // number to be smaller.
                textBoxDataRecord1.Text = dataGridViewMergedData.Rows[depth1idxjob].Cells[1].Value.ToString();
                textBoxDataRecord2.Text = dataGridViewMergedData.Rows[depth2idxjob].Cells[1].Value.ToString();

            }
            else
                if (e.ColumnIndex == 4)

                {
                    // buttonPlotSelected_Click sets depthsetvisible while it rewrites visibility,
                    // and these toggles are skipped during that time.
                    if (!depthsetvisible)
                    {
                        // Fast path: if the record at the grid row's own index carries the number
                        // in column 1, it is flipped directly; otherwise the list is searched for
                        // the first record with that number. Example: if row 7 reads 1234 and
                        // DataRecordArrayToolData[7] is record 1234, that record is flipped
                        // without a search. No match leaves every record unchanged, and a
                        // non-numeric cell makes int.Parse throw.
                        if (DataRecordArrayToolData[e.RowIndex].recordnumber == int.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                        {
                            DataRecordArrayToolData[e.RowIndex].valid = !((bool)(dataGridViewMergedData.Rows[e.RowIndex].Cells[4].Value));

                        }
                        else
                        {
                            for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                                if (DataRecordArrayToolData[i].recordnumber == int.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                                {
                                    DataRecordArrayToolData[i].valid = !((bool)(dataGridViewMergedData.Rows[e.RowIndex].Cells[4].Value));
                                    break;
                                }

                        }

                    }

                }
                else
                    if (e.ColumnIndex == 5)
                    {
                        // Same lookup as for column 4, but it flips the visible flag from column
                        // 5.
                        if (!depthsetvisible)
                        {
                            if (DataRecordArrayToolData[e.RowIndex].recordnumber == int.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                DataRecordArrayToolData[e.RowIndex].visible = !((bool)(dataGridViewMergedData.Rows[e.RowIndex].Cells[5].Value));

                            }
                            else
                            {
                                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                                    if (DataRecordArrayToolData[i].recordnumber == int.Parse(dataGridViewMergedData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                                    {
                                        DataRecordArrayToolData[i].visible = !((bool)(dataGridViewMergedData.Rows[e.RowIndex].Cells[5].Value));
                                        break;
                                    }

                            }
                        }

                    }

        }


        /// <summary>
        /// The timer is stopped for the duration of the work and started again at the end. Because
        /// the Invoke call sits inside try/catch, any exception from the plotting still leaves the
        /// restart in place.
        /// </summary>
        private void timerRealtimeData_Tick(object sender, EventArgs e)
        {

            timerRealtimeData.Stop();
            // Samples move from the shared RecordQueue into a local queue holding at most 300
            // entries. When more arrive in one tick, the oldest are dropped: 450 queued samples
            // leave samples 151 to 450 to plot.
            Queue<double[]> RecordQueuePlot = new Queue<double[]>();
            // Count is tested again under the lock because this outer test runs unlocked while
            // other code may enqueue or dequeue.
            while (RecordQueue.Count > 0)
            {
                double[] item = new double[0];
                lock (RecordQueue)
                {
                    if (RecordQueue.Count > 0)
                    {
                        item = RecordQueue.Dequeue();
                        lock (RecordQueuePlot)
                        {
                            RecordQueuePlot.Enqueue(item);
                            if (RecordQueuePlot.Count > 300)
                            {
                                lock (RecordQueuePlot)
                                {
                                    RecordQueuePlot.Dequeue();
                                }
                            }

                        }
                    }


                }
            }

            try
            {
                // Control.Invoke runs the plotting on the thread that owns scatterGraphRealtime
                // and waits for it to finish before the timer restarts.
                scatterGraphRealtime.Invoke(new System.EventHandler(delegate
                {

                    while (RecordQueuePlot.Count > 0)
                    {
                        double[] adata = new double[0];
                        lock (RecordQueuePlot)
                        {
                            if (RecordQueuePlot.Count > 0)
                                adata = RecordQueuePlot.Dequeue();
                        }

                        // Each sample array is read as time, torque index, speed and temperature,
                        // so it must have at least four elements. An exception in this delegate
                        // reaches the outer catch, which drops the samples still in the local
                        // queue.
                        AddCommandMessage("Torque Index: " + adata[1].ToString("F0") + "  Speed: " + adata[2].ToString("F0")
                                           + "  Temperature: " + adata[3].ToString("F0") + "\n", 0);
                        // While logging, one line per sample is appended: hours elapsed since
                        // LoggingStarttime, torque index, speed, temperature and a constant 0. The
                        // file is opened and closed for every sample, and write errors are ignored
                        // so plotting goes on. LoggingStarttime is cast to DateTime, so it must
                        // hold a value whenever isLogging is true.
                        if (isLogging)
                        {
                            try
                            {
                                using (FileStream fs = new FileStream(LoggingFileName, FileMode.Append))
                                {
                                    using (StreamWriter sw = new StreamWriter(fs))
                                    {
                                        sw.WriteLine("{0,10:0.00000}{1,12:0.000}{2,12:0.000}{3,12:0.000}{4,12:0.000}", (DateTime.Now - (DateTime)LoggingStarttime).TotalHours, adata[1], adata[2], adata[3], 0);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }

                        }

                        double currenttime = adata[0];
                        double tmp1;
                        double tmp2;
                        double tmp3;
                        double tmp4;
                        tmp1 = scatterGraphRealtime.YAxes[0].Range.Maximum;
                        tmp2 = scatterGraphRealtime.YAxes[0].Range.Minimum;

                        // The torque axis (YAxes[0]) must fit the sample and both reference
                        // levels, torquelevelwater and torquelevelair. tmp3 ends as the largest of
                        // the three and tmp4 as the smallest.
                        tmp3 = adata[1];
                        if (torquelevelwater > tmp3)
                        {
                            tmp3 = torquelevelwater;
                        }
                        if (torquelevelair > tmp3)
                        {
                            tmp3 = torquelevelair;
                        }
                        tmp4 = adata[1];
                        if (torquelevelwater < tmp4)
                        {
                            tmp4 = torquelevelwater;
                        }
                        if (torquelevelair < tmp4)
                        {
                            tmp4 = torquelevelair;
                        }
                        
                        // The range is only widened here, each side to 3 beyond the value that
                        // overran it. Example: range 0 to 100, torque 105, levels 90 and 80: tmp3
                        // = 105 exceeds 100, so the range becomes 0 to 108; tmp4 = 80 lies inside,
                        // so the minimum stays 0.
                        if (tmp3 > tmp1 || tmp4 < tmp2)
                        {
                            if (tmp3 > tmp1)
                            {
                                tmp1 = tmp3 + 3;
                            }
                            if (tmp4 < tmp2)
                            {
                                tmp2 = tmp4 - 3;
                            }

                            scatterGraphRealtime.YAxes[0].Range = new Range(tmp2, tmp1);

                        }

                        // The speed axis (YAxes[1]) fits the sample alone with the same margin of
                        // 3. The minimum is checked only when the maximum did not overflow, since
                        // one value cannot lie both above and below the range.
                        tmp1 = scatterGraphRealtime.YAxes[1].Range.Maximum;
                        tmp2 = scatterGraphRealtime.YAxes[1].Range.Minimum;
                        tmp3 = adata[2];
                        tmp4 = adata[2];
                        if (tmp3 > tmp1)
                        {
                            tmp1 = tmp3 + 3;
                            scatterGraphRealtime.YAxes[1].Range = new Range(tmp2, tmp1);

                        }
                        else
                        {
                            if (tmp4 < tmp2)
                            {
                                tmp2 = tmp4 - 3;
                                scatterGraphRealtime.YAxes[1].Range = new Range(tmp2, tmp1);

                            }
                        }


                        // The temperature axis (YAxes[2]) follows the same rule using adata[3].
                        tmp1 = scatterGraphRealtime.YAxes[2].Range.Maximum;
                        tmp2 = scatterGraphRealtime.YAxes[2].Range.Minimum;
                        tmp3 = adata[3];
                        tmp4 = adata[3];
                        if (tmp3 > tmp1)
                        {
                            tmp1 = tmp3 + 3;
                            scatterGraphRealtime.YAxes[2].Range = new Range(tmp2, tmp1);

                        }
                        else
                        {
                            if (tmp4 < tmp2)
                            {
                                tmp2 = tmp4 - 3;
                                scatterGraphRealtime.YAxes[2].Range = new Range(tmp2, tmp1);

                            }
                        }

                        // All three plots share adata[0] as the X value and are appended after the
                        // axes are adjusted.
                        scatterGraphRealtime.Plots[0].PlotXYAppend(currenttime, adata[1]);
                        scatterGraphRealtime.Plots[1].PlotXYAppend(currenttime, adata[2]);
                        scatterGraphRealtime.Plots[2].PlotXYAppend(currenttime, adata[3]);
                        SetxyPointAnnotationAirWaterRealtime();



                    }


                }));

            }
            catch (Exception)
            {
            }
            timerRealtimeData.Start();
        }

        /// <summary>
        /// Realtime polling begins only once the form has been shown.
        /// </summary>
        private void FormToolOperation_Shown(object sender, EventArgs e)
        {
            timerRealtimeData.Enabled = true;
        }

        /// <summary>
        /// Opens the run editor on datarunlist. On OK, it replaces the list's contents in place
        /// with the editor's runlist, so existing references to datarunlist stay valid, then pushes
        /// the runs into the record array and the annotations. Cancel leaves everything unchanged.
        /// </summary>
        private void buttonEditRun_Click(object sender, EventArgs e)
        {


            formEditRuns.Setup(datarunlist);
            formEditRuns.StartPosition = FormStartPosition.CenterParent;
            if (formEditRuns.ShowDialog() == DialogResult.OK)
            {
                datarunlist.Clear();
                foreach (DataRunRecord item in formEditRuns.runlist)
                    datarunlist.Add(item);
                ChangeRunInfoInDataArray();

                ChangeRunAnnotation(datarunlist);
            }

        }
        /// <summary>
        /// Creates a named run from the record range in the two text boxes. The range needs two
        /// parsable integers with the first strictly smaller: 100 and 120 pass, while 120 and 120
        /// are refused. The name comes from FormNewRun, which is given the current runs.
        /// </summary>
        private void buttonNewRun_Click(object sender, EventArgs e)
        {
            int recordnumber1 = 0;
            int recordnumber2 = 0;
            try
            {
                recordnumber1 = int.Parse(textBoxDataRecord1.Text);
                recordnumber2 = int.Parse(textBoxDataRecord2.Text);
            }
            catch (Exception)
            {

                MessageBox.Show("Please input a correct record range");
                return;

            }
            if (recordnumber1 >= recordnumber2)
            {
                MessageBox.Show("Please select a range with more than one record");
                return;
            }
            string newName = "";

            FormNewRun form1 = new FormNewRun(datarunlist);
            form1.StartPosition = FormStartPosition.CenterParent;
            if (form1.ShowDialog() != DialogResult.OK)
                return;

            newName = form1.name;
            ClearSelection();
            DataRunRecord newrun = new DataRunRecord();
            newrun.recordnumber1 = int.Parse(textBoxDataRecord1.Text);
            newrun.recordnumber2 = int.Parse(textBoxDataRecord2.Text);
            newrun.valid = true;
            newrun.name = newName;
            newrun.visible = true;
            // The depth and time of each end come from the record with the matching number. If a
            // number is absent from DataRecordArrayToolData, that end keeps DataRunRecord's
            // default values.
            for (int i = 0; i < DataRecordArrayToolData.Count; i++)
            {
                if (DataRecordArrayToolData[i].recordnumber == newrun.recordnumber1)
                {
                    newrun.depth1 = DataRecordArrayToolData[i].depth;
                    newrun.datetime1 = DataRecordArrayToolData[i].datetime;
                }
                if (DataRecordArrayToolData[i].recordnumber == newrun.recordnumber2)
                {
                    newrun.depth2 = DataRecordArrayToolData[i].depth;
                    newrun.datetime2 = DataRecordArrayToolData[i].datetime;
                }
            }
            // Runs stay ordered by recordnumber1: a new run goes before the first run that starts
            // later, or at the end. Example: runs starting at 10 and 40 plus a new run at 25 give
            // 10, 25, 40; a new run starting at 10 lands after the existing one.
            bool inserted = false;
            for (int i = 0; i < datarunlist.Count; i++)
            {
                if (newrun.recordnumber1 < datarunlist[i].recordnumber1)
                {
                    datarunlist.Insert(i, newrun);
                    inserted = true;
                    break;
                }

            }
            if (!inserted)
                datarunlist.Add(newrun);

            // The record array is updated first, then the annotations, in the same order as
            // buttonEditRun_Click.
            ChangeRunInfoInDataArray();
            ChangeRunAnnotation(datarunlist);

        }

        /// <summary>
        /// Shows only records whose number lies in the inclusive range from the two text boxes and
        /// that are still valid, and hides every other record. Example: a range of 100 to 120 shows
        /// valid records 100 through 120, while an invalid record 110 stays hidden.
        /// </summary>
        private void buttonPlotSelected_Click(object sender, EventArgs e)
        {
            ClearSelection();
            // depthsetvisible stays raised until the update ends, so the grid's column 4 and 5
            // handler ignores clicks meanwhile.
            depthsetvisible = true;
            try
            {
                int firstRecord = int.Parse(textBoxDataRecord1.Text);
                int lastRecord = int.Parse(textBoxDataRecord2.Text);
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if (DataRecordArrayToolData[i].recordnumber >= firstRecord && DataRecordArrayToolData[i].recordnumber <= lastRecord && DataRecordArrayToolData[i].valid)
                        DataRecordArrayToolData[i].visible = true;
                    else
                        DataRecordArrayToolData[i].visible = false;
                }

            }
            catch (Exception)
            {

                // int.Parse fails before the loop starts, so a bad range leaves every visibility
                // flag as it was. The grid is still repainted, the flag cleared and tab 3
                // selected.
                MessageBox.Show("Please input a correct record range");

            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        /// <summary>
        /// Shows or hides all seven merged-data plots (indices 0 to 6) at once and sets checkBox1
        /// through checkBox6 to match.
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAll.Checked)
            {
                (scatterGraphMergedData.Plots[0]).Visible = true;
                (scatterGraphMergedData.Plots[1]).Visible = true;
                (scatterGraphMergedData.Plots[2]).Visible = true;
                (scatterGraphMergedData.Plots[3]).Visible = true;
                (scatterGraphMergedData.Plots[4]).Visible = true;
                (scatterGraphMergedData.Plots[5]).Visible = true;
                (scatterGraphMergedData.Plots[6]).Visible = true;
                checkBox1.Checked = true;
                checkBox2.Checked = true;
                checkBox3.Checked = true;
                checkBox4.Checked = true;
                checkBox5.Checked = true;
                checkBox6.Checked = true;

            }
            else
            {
                (scatterGraphMergedData.Plots[0]).Visible = false;
                (scatterGraphMergedData.Plots[1]).Visible = false;
                (scatterGraphMergedData.Plots[2]).Visible = false;
                (scatterGraphMergedData.Plots[3]).Visible = false;
                (scatterGraphMergedData.Plots[4]).Visible = false;
                (scatterGraphMergedData.Plots[5]).Visible = false;
                (scatterGraphMergedData.Plots[6]).Visible = false;
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                checkBox6.Checked = false;

            }


        }

        /// <summary>
        /// Asks for a depth threshold, seeded with the current rundepththreshold and the unit at
        /// index 1 of depthunitsfromfile. Cancel keeps the old threshold and runs nothing.
        /// </summary>
        private void buttonDetectRuns_Click(object sender, EventArgs e)
        {

            FormDetectRun form1 = new FormDetectRun(rundepththreshold, depthunitsfromfile[1]);
            form1.StartPosition = FormStartPosition.CenterParent;
            if (form1.ShowDialog() != DialogResult.OK)
                return;
            rundepththreshold = form1.depththreshold;

            // The threshold is stored before DetectRuns is called, and the display and run
            // annotations are refreshed afterwards.
            DetectRuns();
            DisplayData(5, true);
            ChangeRunAnnotation(datarunlist);
        }

        /// <summary>
        /// From here down, handlers without statements do nothing when their events fire. A handler
        /// wired up in designer code must keep its name and signature while that wiring exists.
        /// </summary>
        private void tabControlToolOperation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void openFileDialogMemoryData_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void toolStripStatusLabelConnection_Click(object sender, EventArgs e)
        {

        }

        private void panelControl_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void comboBoxBitRun_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPageDepthData_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer5_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox7_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void tabPageToolData_Click(object sender, EventArgs e)
        {

        }

        private void splitContainerToolData_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }


        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox9_Enter(object sender, EventArgs e)
        {

        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void labelJobCount_Click(object sender, EventArgs e)
        {

        }



        private void dataGridViewJobList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void contextMenuStripMergedData_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void toolStripSeparator1_Click(object sender, EventArgs e)
        {

        }

        private void tabPagePlot_Click(object sender, EventArgs e)
        {

        }

        private void panel19_Paint(object sender, PaintEventArgs e)
        {

        }

        private void scatterGraphSelectedData_PlotDataChanged(object sender, XYPlotDataChangedEventArgs e)
        {

        }

        private void panel18_Paint(object sender, PaintEventArgs e)
        {

        }

        private void contextMenuStripAddToCalib_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void tabPageMergedData_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer6_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPage5_Click(object sender, EventArgs e)
        {

        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox11_Enter(object sender, EventArgs e)
        {

        }

        private void labelTorqueLevelWaterFile_Click(object sender, EventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void labelTorqueLevelAirFile_Click(object sender, EventArgs e)
        {

        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void labelTime_Click(object sender, EventArgs e)
        {

        }

        private void labelROP_Click(object sender, EventArgs e)
        {

        }

        private void labelDepth_Click(object sender, EventArgs e)
        {

        }

        private void labelVoltage_Click(object sender, EventArgs e)
        {

        }

        private void labelTemperature_Click(object sender, EventArgs e)
        {

        }

        private void labelSpeed_Click(object sender, EventArgs e)
        {

        }

        private void labelTorqueIndex_Click(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }


        private void textBoxDataRecord1_TextChanged(object sender, EventArgs e)
        {

        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void textBoxDataRecord2_TextChanged(object sender, EventArgs e)
        {

        }

        private void saveFileDialogData_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void openFileDialogData_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void openFileDialogDepthFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void tabPageDiagnostics_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void scatterGraphRealtime_PlotDataChanged(object sender, XYPlotDataChangedEventArgs e)
        {

        }

        private void richTextBoxDebug_TextChanged(object sender, EventArgs e)
        {

        }

        private void panel11_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel9_Paint(object sender, PaintEventArgs e)
        {

        }

        private void labelTorqueLevelWater_Click(object sender, EventArgs e)
        {

        }

        private void labelTorqueLevelAir_Click(object sender, EventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void groupBox5_Enter(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBoxXBEERecover_Enter(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanelRecover_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// These three button handlers have empty bodies, so clicks routed to them have no effect.
        /// </summary>
        private void buttonClearPlot_Click_1(object sender, EventArgs e)
        {

        }

        private void buttonDecelerate_Click_1(object sender, EventArgs e)
        {

        }

        private void buttonAccelerate_Click_1(object sender, EventArgs e)
        {

        }

        private void panel13_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel14_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void tabPageProgramTool_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void groupBoxSensorSettings_Enter(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanelGrid_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel13_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelConfigRight_Paint(object sender, PaintEventArgs e)
        {

        }


        private void labelTorqueFieldCalib_Click(object sender, EventArgs e)
        {

        }

        private void labelTorqueCurveCalib_Click(object sender, EventArgs e)
        {

        }

        private void labelTempCalib_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void textBoxMode_TextChanged_1(object sender, EventArgs e)
        {

        }

        private void label3_Click_1(object sender, EventArgs e)
        {

        }

        private void groupBoxCycleOption_Enter(object sender, EventArgs e)
        {

        }

        private void dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label30_Click(object sender, EventArgs e)
        {

        }

        private void label29_Click(object sender, EventArgs e)
        {

        }

        private void comboBoxCycleRepeat_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPageData_Click(object sender, EventArgs e)
        {

        }


        private void tabPageHotShop_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer7_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void tabControlHotshop_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPage3_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer4_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }


        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataGridViewCalibTemp_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void panel12_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel5_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void panel16_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataGridViewCalibTorque_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void panel15_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel9_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel17_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tabPage4_Click(object sender, EventArgs e)
        {

        }

        private void scatterGraphToolDataTemp_PlotDataChanged(object sender, XYPlotDataChangedEventArgs e)
        {

        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {

        }


        private void groupBox10_Enter(object sender, EventArgs e)
        {

        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void saveFileDialogSelection_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void openFileDialogSelection_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// A double-click on the temperature data graph undoes any zoom or pan.
        /// </summary>
        private void scatterGraphToolDataTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            scatterGraphToolDataTemp.ResetZoomPan();
        }

        /// <summary>
        /// Asks a connected tool to spin at low speed. It is not wired as an event handler but
        /// called from radioButtonSpeed1_CheckedChanged. Spinning is stopped first, and 500 ms pass
        /// before the command is sent as ASCII bytes.
        /// </summary>
        private void buttonLowSpeed_Click()
        {
            if (ToolConnectOK)
            {
                StopSpinning();
                Thread.Sleep(500);
                uint nWrittenBytes = 0;
                string  strmsg = ":S090N150C08;";
                byte[] bSendBuffer = System.Text.Encoding.ASCII.GetBytes(strmsg);
                // Both reply fields are reset before sending so a reply left over from an earlier
                // command cannot end the wait below. The code that receives the tool's reply must
                // set them.
                ReadWriteRTCOK = false;
                ReponseSpinCommand = "";
                // If SendCommand reports failure, the error is shown and no reply is awaited;
                // nWrittenBytes is not checked.
                if (SendCommand(bSendBuffer, out nWrittenBytes))
                {
                    AddCommandMessage("Low Speed Spinning ... ", 0);
                    int starttime = Environment.TickCount;
                    int currenttime = 0;
                    // A busy wait of up to 3000 ms with no sleep, so the calling thread stays
                    // occupied until ReadWriteRTCOK is set or time runs out. The TickCount
                    // difference stays correct across its wraparound because int arithmetic is
                    // unchecked by default.
                    do
                    {
                        currenttime = Environment.TickCount - starttime;

                    } while (currenttime < 3000 && (!ReadWriteRTCOK));
                    // Only this exact reply produces a message. Any other reply, or a timeout,
                    // ends the method with only the "Spinning ..." message shown.
                    if (ReadWriteRTCOK && ReponseSpinCommand == ":SCN1590000000000000;")
                    {
                        AddCommandMessage("the tool is in cycle running mode. Spinner Test is not allow.\n", 1);
                        return;
                    }
                  
                }
                else
                {
                    AddCommandMessage("failed to send command.\n", 1);
                    return;
                }
            }
            else
            {
                AddCommandMessage("no tool connected.\n", 1);
            }

        }
        /// <summary>
        /// Same sequence as buttonLowSpeed_Click: stop, 500 ms pause, send, wait up to 3000 ms. It
        /// differs only in the command string and the status text.
        /// </summary>
        private void buttonHighSpeed_Click()
        {
            if (ToolConnectOK)
            {
                StopSpinning();
                Thread.Sleep(500);
                uint nWrittenBytes = 0;
                string strmsg = ":S090N150C09;";
                byte[] bSendBuffer = System.Text.Encoding.ASCII.GetBytes(strmsg);
                ReadWriteRTCOK = false;
                ReponseSpinCommand = "";
                if (SendCommand(bSendBuffer, out nWrittenBytes))
                {
                    AddCommandMessage("High Speed Spinning ... ", 0);
                    int starttime = Environment.TickCount;
                    int currenttime = 0;
                    do
                    {
                        currenttime = Environment.TickCount - starttime;

                    } while (currenttime < 3000 && (!ReadWriteRTCOK));
                    if (ReadWriteRTCOK && ReponseSpinCommand == ":SCN1590000000000000;")
                    {
                        AddCommandMessage("the tool is in cycle running mode. Spinner Test is not allow.\n", 1);
                        return;
                    }
                }
                else
                {
                    AddCommandMessage("failed to send command.\n", 1);
                    return;
                }
            }
            else
            {
                AddCommandMessage("no tool connected.\n", 1);
            }

        }
        /// <summary>
        /// Low speed runs while radioButtonSpeed1 is checked, high speed otherwise. CheckedChanged
        /// also fires when the button loses its check, so unchecking it sends the high-speed
        /// command. GetToolTorqueLevel runs afterwards in every case, even when no tool is
        /// connected or the spin command failed.
        /// </summary>
        private void radioButtonSpeed1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSpeed1.Checked)
                buttonLowSpeed_Click();
            else
                buttonHighSpeed_Click();
            GetToolTorqueLevel();
        }

        /// <summary>
        /// A click simply runs GetTorqueTempCalibration.
        /// </summary>
        private void button1_Click_3(object sender, EventArgs e)
        {
            GetTorqueTempCalibration();
        }




        /// <summary>
        /// The body is empty, so this click has no effect.
        /// </summary>
        private void buttonExportSettings_Click(object sender, EventArgs e)
        {



        }
    }
}
