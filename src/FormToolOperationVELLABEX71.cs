/*
 * Loads VELLABEX71 tool memory (.REC) files and depth CSV logs into record lists, cleans the depth
 * rows by drilling mode, merges the two by timestamp, and feeds the results to virtual grids,
 * graphs and a depth-range selection. The open-file handlers fill DataRecordArrayToolDataFile and
 * DataRecordArrayDepth. Loading depth also runs ProcessDrillingDataRecordArray, which sets valid
 * and visible on those depth records. buttonMergeData_Click then runs MergeData on a worker
 * thread: getDepthIndexByTime pairs each tool record with the latest depth row at or before its
 * time, and the result goes into DataRecordArrayToolData, which the selection handlers later edit.
 * Without depth rows every merged record comes out invalid and hidden, and -999.25 marks a missing
 * value throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;

namespace TORMENEX
{
    public partial class FormToolOperationVELLABEX71 : Form
    {
        /// <summary>
        /// Plots the first seven channels against elapsed time on scatterGraphSelectedData, one
        /// plot and one Y axis per channel. Points equal to -999.25, the missing-value marker, are
        /// left out of both arrays so gaps don't stretch the axis range. channelData needs at least
        /// seven rows, each no longer than elapsedTime, and the graph needs at least seven plots
        /// and axes. Any exception is caught and shown in a message box, and channels plotted
        /// before it stay plotted.
        /// </summary>
        private void PlotDataSelected(ref double[] elapsedTime, ref double[][] channelData)
        {
            try
            {
                for (int i = 0; i < 7; i++)
                {
                    List<double> xdata = new List<double>();
                    List<double> ydata = new List<double>();
                    // The range starts from the int extremes so that any first value replaces
                    // both.
                    double min = Int32.MaxValue;
                    double max = Int32.MinValue;
                    for (int j = 0; j < channelData[i].Length; j++)
                    {
                        if (channelData[i][j] != -999.25)
                        {
                            xdata.Add(elapsedTime[j]);
                            ydata.Add(channelData[i][j]);
                            // max is set one above the new value, so it stays at or above every
                            // kept point and gives the axis some headroom. For example, values 5
                            // then 7 give max 8, while 5 then 5.5 leave it at 6 because 5.5 is not
                            // above 6.
                            if (channelData[i][j] > max)
                                max = channelData[i][j] + 1;
                            if (channelData[i][j] < min)
                                min = channelData[i][j];
                        }
                    }
                    // This is false only when every point was the marker, leaving min and max at
                    // their starting extremes. Any single kept value v gives min v and max v+1, so
                    // the range is set whenever something is plotted. With nothing kept, the axis
                    // keeps its previous range and empty arrays are passed to PlotXY.
                    if (min < max)
                    {
                        scatterGraphSelectedData.YAxes[i].Range = new Range(min, max);
                    }
                    double[] xdatadisplay = xdata.ToArray();
                    double[] ydatadisplay = ydata.ToArray();

                    scatterGraphSelectedData.Plots[i].PlotXY(xdatadisplay, ydatadisplay);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception happened when plotting data:" + ex.Message);
            }


        }
        /// <summary>
        /// Lets the user pick a .REC file, starting in the current project's folder when it exists
        /// and otherwise in ProjectFolder. The folder path is plain string concatenation, so
        /// ProjectFolder has to end with a separator for the project folder to be found.
        /// </summary>
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {

            string datafolder = ProjectFolder + CurrentProjectName;
            openFileDialogMemoryData.Filter = "Data Files(*.REC)|*.REC";
            if (Directory.Exists(datafolder))
            {
                openFileDialogMemoryData.InitialDirectory = datafolder;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;

            }

            if (DialogResult.OK == openFileDialogMemoryData.ShowDialog())
            {

                // The job grid is virtual and draws its cells from DataRecordArrayToolDataFile by
                // row index, so its row count is reset while that list is being rebuilt.
                tabControlData.SelectedIndex = 1;
                dataGridViewJobData.RowCount = 0;
                dataGridViewJobData.Invalidate();

                // LoadDataFromDataFileREC returns true on every path, rejected files included, so
                // a bad file is reported only by the loader's own message box.
                if (!LoadDataFromDataFileREC(openFileDialogMemoryData.FileName, true, true))
                {
                    MessageBox.Show("Failed to load the memory file");
                    return;
                }

                // The loader set startTime because isfirsttime is true here; the picker shows it.
                this.dateTimePickerStartTime.Value = startTime;

                datafilenamestring = openFileDialogMemoryData.FileName;
                // Display only when at least one data line was read. The loader clears the list
                // first, so a file rejected on its header leaves the list empty.
                if (DataRecordArrayToolDataFile.Count > 0)
                    DisplayData(4, true);

            }
        }
        /// <summary>
        /// Reads a VELLABEX71 .REC text file into DataRecordArrayToolDataFile. lines[0] carries the
        /// start time, lines[3] the units and lines[5] the tool string with per-sensor offsets.
        /// Data starts at lines[6], one elapsed-hours column plus six values per line. Units go
        /// into unitsfromfile and offsets into CurrentRunInfo, both shared with other code. Every
        /// record gets depth 0 and sourceid 7; depth is filled in later by MergeData.
        /// </summary>
        private bool LoadDataFromDataFileREC(string filename, bool isfirsttime, bool todisplay)
        {

            uint[] datalist = new uint[] { 4100, 4102, 4101, 4103, 4104, 4106, 4105, 4107 };

            // Cleared first, so a file rejected on its header leaves the list empty. A file
            // rejected on a data line keeps only the records read before that line.
            DataRecordArrayToolDataFile.Clear();

            string[] lines = System.IO.File.ReadAllLines(filename);
            int count = 0;
            // Six header lines, indexes 0 to 5, are required; a shorter file is rejected before
            // any of them is indexed.
            if (lines.Length < 6)
            {
                MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                return true;
            }

            //Data Units:  hours,  ft,  ft,  ft,  valve(%),  valve(%),    0,    0
            if (!lines[3].StartsWith("       Data Units:  hours,"))
            {
                MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                return true;
            }
            // Part 0 of the comma split holds the label together with the time unit (hours), so
            // parts 1 to 6 are the units of the six value columns. With the sample header these
            // are ft, ft, ft, valve(%), valve(%) and 0, with their leading spaces kept. Fewer than
            // seven parts leaves unitsfromfile as it was.
            var dataunits = lines[3].Split(',');
            if (dataunits.Length >= 7)
            {
                for (int m = 0; m < 6; m++)
                {
                    unitsfromfile[m] = dataunits[m + 1];
                }
            }
            if (!lines[5].StartsWith("      Tool String:"))
            {
                MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                return true;
            }
            // The tool string splits on semicolons into key=value fields, each position with a
            // fixed meaning. A stored value is the text after '=' divided by 100 and negated, so
            // 250 becomes an offset of -2.5. A field that fails to parse leaves its CurrentRunInfo
            // offset unchanged. With fewer than eight fields no offset is touched.
            var toolinfo = lines[5].Split(';');
            if (toolinfo.Length >= 8)
            {
                var toolsn = toolinfo[0].Split('=');
                if (toolsn[1].Length > 0)
                {
                    try
                    {
                        double a = double.Parse(toolsn[1]) / 100;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                // Field 1 sets the CCL offset.
                toolsn = toolinfo[1].Split('=');
                if (toolsn[1].Length > 0)
                {

                    try
                    {
                        double a = double.Parse(toolsn[1]) / 100;
                        CurrentRunInfo.CCLoffset = -1 * a;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                // Field 2 sets the gamma offset.
                toolsn = toolinfo[2].Split('=');
                if (toolsn[1].Length > 0)
                {
                    try
                    {
                        double a = double.Parse(toolsn[1]) / 100;
                        CurrentRunInfo.gammaoffset = -1 * a;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                // Field 3 sets the pressure offset.
                toolsn = toolinfo[3].Split('=');
                if (toolsn[1].Length > 0)
                {

                    try
                    {
                        double a = double.Parse(toolsn[1]) / 100;
                        CurrentRunInfo.pressureoffset = -1 * a;
                    }
                    catch (System.Exception ex)
                    {
                    }



                }
                // Field 4 feeds the same value to both the temperature offset and the RTD offset.
                toolsn = toolinfo[4].Split('=');
                if (toolsn[1].Length > 0)
                {
                    try
                    {
                        double a = double.Parse(toolsn[1]) / 100;
                        CurrentRunInfo.temperatureoffset = -1 * a;
                        CurrentRunInfo.RTDoffset = -1 * a;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                // Field 5 sets the spinner offset.
                toolsn = toolinfo[5].Split('=');
                if (toolsn[1].Length > 0)
                {
                    try
                    {
                        double a = double.Parse(toolsn[1]) / 100;
                        CurrentRunInfo.spinneroffset = -1 * a;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                toolsn = toolinfo[6].Split('=');
                if (toolsn[1].Length > 0)
                {

                    try
                    {
                        double a = double.Parse(toolsn[1]) / 100;
                    }
                    catch (System.Exception ex)
                    {
                    }



                }
                toolsn = toolinfo[7].Split('=');
                if (toolsn[1].Length > 0)
                {

                    try
                    {
                        double a = double.Parse(toolsn[1]) / 100;
                    }
                    catch (System.Exception ex)
                    {
                    }
                

                }
            }


            // Only a first-time load computes startTime. Otherwise data times are built from the
            // startTime already held, so a later call with isfirsttime false times its rows from
            // the earlier file's start.
            if (isfirsttime)
            {
                // lines[0] must contain exactly one ':'. The part after it is "days.milliseconds":
                // days counts from 1 January of year 1 as day 1, and milliseconds is the time of
                // day.
                string[] firstdataline = lines[0].Split(':');
                if (firstdataline.Length != 2)
                {
                    MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                    return true;
                }
                string[] firstdateandtime = firstdataline[1].Split('.');
                int days = int.Parse(firstdateandtime[0]);
                // Example: 45296000 ms gives 45296000 / 3600000 = 12 hours, then the remainder
                // 2096000 / 60000 = 34 minutes, then 56000 / 1000 = 56 seconds, i.e. 12:34:56. Any
                // sub-second remainder is dropped.
                int hours = int.Parse(firstdateandtime[1]) / 3600000;
                int mins = (int.Parse(firstdateandtime[1]) % 3600000) / 60000;
                int secs = ((int.Parse(firstdateandtime[1]) % 3600000) % 60000) / 1000;
                // AddDays(days - 1) turns the day count into a date: days 1 stays on 0001-01-01
                // and days 32 gives 0001-02-01. Each of the three lines rebuilds the same date to
                // read one part of it.
                int year = new DateTime(1, 1, 1).AddDays(days - 1).Year;
                int month = new DateTime(1, 1, 1).AddDays(days - 1).Month;
                int day = new DateTime(1, 1, 1).AddDays(days - 1).Day;

                startTime = new DateTime(year, month, day, hours, mins, secs);
            }
            for (int i = 6; i < lines.Length; i++)
            {
                // Splitting on spaces and tabs with empty entries removed stops runs of blanks
                // from creating empty fields. Exactly seven tokens are required: elapsed hours and
                // six values. Any other count, a blank trailing line included, stops the load with
                // a message and keeps the records already added.
                string[] datalinewords = lines[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (datalinewords.Length != 7)
                {
                    MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                    return true;
                }
                try
                {
                    DataRecord dr = new DataRecord();

                    // Column 0 is hours since startTime, so 1.5 gives a time 90 minutes after the
                    // start.
                    DateTime currentTime = startTime.AddHours(double.Parse(datalinewords[0]));
                    dr.datetime = currentTime;
                    dr.depth = 0;
                    dr.sourceid = 7;//new added id
                    dr.valuelist = new List<double>();
                    // -999.25 is the missing-value marker shared with the job grid and
                    // PlotDataSelected, both of which skip it.
                    double v = -999.25;
                    if (datalinewords[1] != " ")
                    {
                        v = double.Parse(datalinewords[1]);
                    }
                    dr.valuelist.Add(v);

                    v = -999.25;
                    if (datalinewords[2] != " ")
                    {
                        v = double.Parse(datalinewords[2]);
                    }
                    dr.valuelist.Add(v);

                    v = -999.25;
                    if (datalinewords[3] != " ")
                    {
                        v = double.Parse(datalinewords[3]);
                    }
                    dr.valuelist.Add(v);

                    v = -999.25;
                    if (datalinewords[4] != " ")
                    {
                        v = double.Parse(datalinewords[4]);
                    }
                    dr.valuelist.Add(v);

                    v = -999.25;
                    if (datalinewords[5] != " ")
                    {
                        v = double.Parse(datalinewords[5]);
                    }
                    dr.valuelist.Add(v);

                    v = -999.25;
                    if (datalinewords[6] != " ")
                    {
                        v = double.Parse(datalinewords[6]);
                    }
                    dr.valuelist.Add(v);


                    // count rises only after all six values have parsed, so a line that throws is
                    // dropped by the empty catch without using up a record number. Accepted
                    // records are numbered 0, 1, 2 and so on in file order.
                    dr.recordnumber = count++;


                    DataRecordArrayToolDataFile.Add(dr);
                }
                catch (System.Exception ex)
                {

                }
            }
            return true;
        }

        private void buttonInvalidData_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Supplies cells for the virtual job grid from DataRecordArrayToolDataFile by row index.
        /// Column 0 is the record number padded to eight digits (42 shows 00000042) and column 1
        /// the timestamp. Each later column c shows valuelist[c - 2] with two decimals, or a blank
        /// for the -999.25 marker. Rows past the end of the list get no value.
        /// </summary>
        private void dataGridViewJobData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {

            DataRecord dt = null;


            if (e.RowIndex >= DataRecordArrayToolDataFile.Count) return;
            dt = DataRecordArrayToolDataFile[e.RowIndex];

            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = dt.recordnumber.ToString("D8");
                    break;

                case 1:
                    e.Value = dt.datetime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                default:
                    if (dt.valuelist[e.ColumnIndex - 2] != -999.25)
                        e.Value = dt.valuelist[e.ColumnIndex - 2].ToString("F2");
                    else e.Value = "";
                    break;
            }
        }
        /// <summary>
        /// Binary search for the latest record at or before dt in a list sorted by datetime. It
        /// returns -1 for an empty list or when dt is before the first record. Example with times
        /// 10:00, 10:05 and 10:10: 10:07 gives 1, 10:10 gives 2, and 10:00 gives 0.
        /// </summary>
        private int getDepthIndexByTime(DateTime dt, List<DataRecord> DataRecordArrayDepthValid)
        {
            //DataRecordArrayDepthValid should be in order
            if (DataRecordArrayDepthValid.Count == 0) return -1;
            int beginindex = 0;
            int endindex = DataRecordArrayDepthValid.Count - 1;
            if (DataRecordArrayDepthValid[beginindex].datetime > dt) return -1;
            // A time after the last record maps to the last index, so every later tool time takes
            // the final depth.
            if (DataRecordArrayDepthValid[endindex].datetime < dt) return endindex;
            // Invariant: the record at beginindex is at or before dt and the one at endindex is at
            // or after it. The loop halves the gap until the two are adjacent. Tracing 10:07:
            // begin 0 and end 2, middle 1 (10:05) is earlier, so begin becomes 1 and the loop
            // stops.
            while (endindex - beginindex > 1)
            {
                int middleindex = (endindex - beginindex) / 2 + beginindex;
                if (DataRecordArrayDepthValid[middleindex].datetime < dt) beginindex = middleindex;
                else endindex = middleindex;
            }
            // An exact match on endindex wins. Otherwise beginindex is returned, the latest record
            // before dt; in the 10:07 trace, 10:10 doesn't match, so the result is 1.
            if (DataRecordArrayDepthValid[endindex].datetime == dt) return endindex;
            else return beginindex;
        }

        /// <summary>
        /// Lets the user pick a depth CSV, loads it with the ROP averaging window from textBoxROPA,
        /// shows it on the depth tab, and records the file name.
        /// </summary>
        private void buttonOpenDepthFile_Click(object sender, EventArgs e)
        {
            string datafolder = ProjectFolder + CurrentProjectName;
            if (Directory.Exists(datafolder))
            {
                openFileDialogDepthFile.Reset();
                openFileDialogDepthFile.Filter = "Depth files in CSV format(*.csv)|*.csv";
                openFileDialogDepthFile.InitialDirectory = datafolder;
            }
            else
            {
                openFileDialogDepthFile.Reset();
                openFileDialogDepthFile.Filter = "Depth files in CSV format(*.csv)|*.csv";
                openFileDialogDepthFile.InitialDirectory = ProjectFolder;

            }
            if (DialogResult.OK == openFileDialogDepthFile.ShowDialog())
            {

                tabControlData.SelectedIndex = 0;
                dataGridViewDataDepth.RowCount = 0;
                dataGridViewDataDepth.Invalidate();

                // The averaging window is in depth units. Text that doesn't parse leaves the
                // default of 1.
                double ropstep = 1;
                try
                {
                    ropstep = double.Parse(textBoxROPA.Text);
                }
                catch (Exception ex)
                {
                }

                // LoadDataFromDepthFile returns true on every path, so rejected files are reported
                // only by the loader's own message.
                if (!LoadDataFromDepthFile(openFileDialogDepthFile.FileName, ropstep, true))
                {
                    MessageBox.Show("Failed to load the depth file");
                    return;
                }

                DisplayData(3, true);

                depthfilestring = openFileDialogDepthFile.FileName;

                // dataversion goes up by one for each depth file that gets past the load call.
                dataversion++;

            }
        }

        /// <summary>
        /// Parses a 12-field CSV depth log into DataRecordArrayDepth, computes an averaged ROP for
        /// each row, drops rows that repeat the previous row's depth and mode, and then hands the
        /// list to ProcessDrillingDataRecordArray. Field layout: 1 date, 2 time, 3 depth, 4 ROP, 5
        /// ax, 6 ay, 7 mz, 8 my, 9 mx, 10 drilling id, 11 drilling mode; field 0 is not read. Every
        /// line, including the first, is parsed as data.
        /// </summary>
        private bool LoadDataFromDepthFile(string filename, double ropstep, bool todisplay)
        {
            int count = 0;
            // The depth-grid selection indices go back to -1, the no-selection value, because the
            // records they pointed at are being replaced.
            depth1idxdepth = -1;
            depth2idxdepth = -1;
            string fileextension = System.IO.Path.GetExtension(filename);


            DataRecordArrayDepth.Clear();


            string[] lines = System.IO.File.ReadAllLines(filename);
            //Error check
            double previousdepth = -1;
            int previousmode = -1;
            //每一行
            for (int i = 0; i < lines.Length; i++)
            {
                string l = lines[i];

                DataRecord dt = new DataRecord();
                var linewords = l.Split(',');
                // A line without exactly twelve comma fields aborts with a message. Rows read so
                // far stay in the list, but ProcessDrillingDataRecordArray is not run on them.
                if (linewords.Length != 12)
                {
                    MessageBox.Show("It is not a correct depth data file. Please check");
                    return true;
                }



                // Date and time are joined and parsed exactly as yyyy-MM-dd HH:mm:ss in the
                // invariant culture. Any parse failure in this block ends reading at this line
                // (break, not skip), and the rows before it are still processed.
                try
                {
                    //格式转换
                    DateTime dttime = System.DateTime.ParseExact(linewords[1] + " " + linewords[2], "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    // Numbers pass through float.Parse before widening to double, so they keep
                    // only single precision, about seven significant digits.
                    double depth = float.Parse(linewords[3]);
                    double rop = float.Parse(linewords[4]);
                    double mx = float.Parse(linewords[9]);
                    double my = float.Parse(linewords[8]);
                    double mz = float.Parse(linewords[7]);
                    double ax = float.Parse(linewords[5]);
                    double ay = float.Parse(linewords[6]);
                    int drillingid = int.Parse(linewords[10]);
                    int drillingmode = int.Parse(linewords[11]);

                    dt.datetime = dttime;
                    dt.depth = depth;
                    dt.rop = rop;
                    dt.sourceid = 3;//new added id

                    //compute ROPA
                    double sum_rop = rop;
                    // Averaged ROP starts with this row's ROP and walks back over earlier kept
                    // rows while their depth is within ropstep of this one. It stops at the first
                    // row outside the window, at a row not marked valid, or once 100 samples are
                    // summed. Example with ropstep 1: this row is at 100.0 with ROP 20, and
                    // earlier rows are at 99.5 (10), 99.2 (30) and 98.8 (40). The first two are
                    // within 1 and 98.8 is 1.2 away, so ropa = (20+10+30)/3 = 20.
                    int average_count = 1;
                    for (int j = DataRecordArrayDepth.Count - 1; j >= 0; --j)
                    {
                        if (Math.Abs(depth - DataRecordArrayDepth[j].depth) < ropstep)
                        {
                            //Here is problem if we have very large data, the average count will be too big. Just keep 100 is enough
                            if (average_count < 100)
                            {
                                if (DataRecordArrayDepth[j].valid)
                                {
                                    sum_rop += DataRecordArrayDepth[j].rop;
                                    ++average_count;
                                }
                                else
                                    break;

                            }
                            else break;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // average_count is at least 1, so the division is always defined.
                    dt.ropa = sum_rop / average_count;


                    dt.drillingmode = drillingmode;

                    // The valuelist order is ROP, ROPA, ax, ay, mz, mx, my; MergeData and the
                    // depth grid read these positions.
                    dt.valuelist = new List<double>();
                    dt.valuelist.Add(rop);
                    dt.valuelist.Add(dt.ropa);
                    dt.valuelist.Add(ax);
                    dt.valuelist.Add(ay);
                    dt.valuelist.Add(mz);
                    dt.valuelist.Add(mx);
                    dt.valuelist.Add(my);


                    //Error check
                    if ((dt.depth == previousdepth) && (dt.drillingmode == previousmode))
                    {
                        // A row with the same depth and mode as the line before it is dropped: it
                        // isn't added and takes no record number. previousdepth and previousmode
                        // still move to it, so a run of three identical rows keeps only the first.
                        dt.valid = false;
                        dt.visible = false;
                        previousdepth = dt.depth;
                        previousmode = dt.drillingmode;
                        continue;
                    }
                    previousdepth = dt.depth;
                    previousmode = dt.drillingmode;

                    // Record numbers count kept rows only, starting at 0.
                    dt.recordnumber = count++;
                    DataRecordArrayDepth.Add(dt);


                }
                catch (Exception ex)
                {
                    break;
                }

            }
            // This runs after all rows are read, so the ropa values above were computed before
            // this pass set any valid flags.
            ProcessDrillingDataRecordArray(DataRecordArrayDepth);
            return true;
        }

        /// <summary>
        /// Marks depth records valid or invalid and visible or hidden by drilling mode, walking
        /// them in time order. The sort builds a new list, so the caller's list keeps its order,
        /// but the records are shared objects and their flags change. Mode 0 records are shown and
        /// mode 3 records invalidated. Runs of mode 1 or mode 2 keep only rows that move one way in
        /// depth. Records already invalid are skipped, and other modes are left alone.
        /// </summary>
        private void ProcessDrillingDataRecordArray(List<DataRecord> DataRecordArray)
        {

            DataRecordArray = DataRecordArray.OrderBy(x => x.datetime).ToList();
            List<DataRecord> DataRecordArrayInvalid = new List<DataRecord>();
            List<DataRecord> DataRecordArrayValid = new List<DataRecord>();
            double maxdepthvalid = 0;
            bool reachmaxdepth = false;


            List<DataRecord> DataRecordArrayValidBackward = new List<DataRecord>();
            double maxdepthvalidbackward = 0;
            bool reachmaxdepthbackward = false;




            for (int i = 0; i < DataRecordArray.Count; i++)
            {
                DataRecord drrecord = DataRecordArray[i];
                {
                    if (drrecord.valid)
                    {
                        switch (drrecord.drillingmode)
                        {
                            // Mode 0 ends any mode 1 or mode 2 run and makes the record visible.
                            case 0:
                                if (reachmaxdepth)
                                {
                                    DataRecordArrayValid.Clear();
                                    reachmaxdepth = false;
                                }
                                if (reachmaxdepthbackward)
                                {
                                    DataRecordArrayValidBackward.Clear();
                                    reachmaxdepthbackward = false;
                                }

                                drrecord.visible = true;
                                break;

                            case 1:
                                if (reachmaxdepthbackward)
                                {
                                    DataRecordArrayValidBackward.Clear();
                                    reachmaxdepthbackward = false;
                                }
                                // A run starts at the first record, or when the previous record in
                                // time order (valid or not) had another mode. The first record of
                                // a run is kept as the depth reference without its flags being
                                // changed.
                                if (i == 0 || (DataRecordArray[i - 1].drillingmode != 1))
                                {
                                    DataRecordArrayValid.Add(drrecord);
                                    double currentdepth = drrecord.depth;
                                    maxdepthvalid = drrecord.depth;

                                    reachmaxdepth = true;
                                    continue;
                                }
                                else//Another valid, check depth
                                {

                                    // Within a mode 1 run, depth must not increase. Each kept
                                    // record becomes the new limit, and a record deeper than the
                                    // last kept one is dropped. Example: 100, 99, 99.5, 98 keeps
                                    // 100, 99 and 98 and drops 99.5.
                                    if (drrecord.depth > maxdepthvalid)
                                    {
                                        //Here, do not keep this data, always use the first data
                                        drrecord.visible = false;
                                        drrecord.valid = false;
                                        continue;
                                    }
                                    else
                                    {
                                        DataRecordArrayValid.Add(drrecord);
                                        drrecord.visible = true;
                                        drrecord.valid = true;
                                        maxdepthvalid = drrecord.depth;
                                    }
                                }
                                reachmaxdepth = true;
                                break;

                            case 2:
                                if (reachmaxdepth)
                                {
                                    DataRecordArrayValid.Clear();
                                    reachmaxdepth = false;
                                }

                                // A mode 2 run starts under the same rule as mode 1 and uses the
                                // backward list.
                                if (i == 0 || (DataRecordArray[i - 1].drillingmode != 2))
                                {
                                    DataRecordArrayValidBackward.Add(drrecord);
                                    double currentdepth = drrecord.depth;
                                    maxdepthvalidbackward = drrecord.depth;
                                    reachmaxdepthbackward = true;

                                    continue;
                                }
                                else//Another valid, check depth
                                {
                                    // Within a mode 2 run, depth must not decrease. Example: 50,
                                    // 51, 50.5, 52 keeps 50, 51 and 52 and drops 50.5.
                                    if (drrecord.depth < maxdepthvalidbackward)
                                    {
                                        //Here, do not keep this data, always use the first data
                                        drrecord.visible = false;
                                        drrecord.valid = false;
                                        continue;
                                    }
                                    else
                                    {
                                        DataRecordArrayValidBackward.Add(drrecord);
                                        maxdepthvalidbackward = drrecord.depth;
                                        drrecord.visible = true;
                                        drrecord.valid = true;
                                    }

                                }
                                reachmaxdepthbackward = true;
                                break;

                            // Mode 3 ends both runs and invalidates the record, leaving its
                            // visibility as it was.
                            case 3:
                                if (reachmaxdepth)
                                {
                                    DataRecordArrayValid.Clear();
                                    reachmaxdepth = false;
                                }
                                if (reachmaxdepthbackward)
                                {
                                    DataRecordArrayValidBackward.Clear();
                                    reachmaxdepthbackward = false;
                                }
                                drrecord.valid = false;
                                break;
                        }
                    }
                }

            }
            // Both run lists are emptied at the end; only the flags set on the records outlast
            // this method.
            if (reachmaxdepth)
            {
                DataRecordArrayValid.Clear();
                reachmaxdepth = false;
            }
            if (reachmaxdepthbackward)
            {
                DataRecordArrayValidBackward.Clear();
                reachmaxdepthbackward = false;
            }





        }


        /// <summary>
        /// Sets the stopping flags on the form and on datatranceiver as the form closes; the close
        /// is neither cancelled nor delayed here.
        /// </summary>
        private void FormToolOperation_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataReceivingStopping = true;
            datatranceiver.DataReceivingStopping = true;


        }

        /// <summary>
        /// Columns 0 and 4 hold check boxes. Committing as soon as the cell turns dirty makes the
        /// new value take effect at once, instead of only when the user leaves the cell.
        /// </summary>
        private void dataGridViewJobData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewJobData.CurrentCellAddress.X == 0 || dataGridViewJobData.CurrentCellAddress.X == 4)
            {
                if (dataGridViewJobData.IsCurrentCellDirty)
                {
                    dataGridViewJobData.CommitEdit(DataGridViewDataErrorContexts.Commit);

                }
            }
        }

        private void dataGridViewJobData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Handles check-box clicks in the job grid and ignores header clicks (row -1). Column 0
        /// keeps at most two checked rows in depth1idxjob and depth2idxjob, using -1 for an empty
        /// slot and keeping depth1idxjob the smaller when both are set. Their column 1 text is
        /// copied into the two record boxes. Column 4 toggles the visible flag of the matching
        /// record in DataRecordArrayToolData.
        /// </summary>
        private void dataGridViewJobData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == 0)
            {
                // A false value read here is treated as the box being checked by this click.
                if ((bool)this.dataGridViewJobData.Rows[e.RowIndex].Cells[0].Value == false)
                {
                    if (depth1idxjob == -1 && depth2idxjob == -1)
                    {
                        depth1idxjob = e.RowIndex;
                    }
                    else if (depth1idxjob == -1)
                    {
                        // Example: with only depth2idxjob = 5 set, clicking row 8 moves 5 into
                        // depth1idxjob and puts 8 in depth2idxjob, while clicking row 3 puts 3 in
                        // depth1idxjob. Clicking the row already held changes nothing.
                        if (e.RowIndex < depth2idxjob)
                            depth1idxjob = e.RowIndex;
                        else if (e.RowIndex > depth2idxjob)
                        {
                            depth1idxjob = depth2idxjob;
                            depth2idxjob = e.RowIndex;
                        }
                    }
                    else if (depth2idxjob == -1)
                    {
                        if (e.RowIndex > depth1idxjob)
                            depth2idxjob = e.RowIndex;
                        else if (e.RowIndex < depth1idxjob)
                        {
                            depth2idxjob = depth1idxjob;
                            depth1idxjob = e.RowIndex;
                        }
                    }

                    else
                    {
                        // A third check is refused and the box is set back to false.
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        ((DataGridViewCheckBoxCell)dataGridViewJobData.Rows[e.RowIndex].Cells[0]).Value = false;

                    }
                }
                else//Un checked
                {
                    // Unchecking clears whichever slot held this row.
                    if (e.RowIndex == depth1idxjob)
                        depth1idxjob = -1;
                    if (e.RowIndex == depth2idxjob)
                        depth2idxjob = -1;
                }
                // With one row selected, both boxes show that row; with none, they show eight
                // zeros.
                if (depth1idxjob == -1 && depth2idxjob == -1)
                {
                    this.textBoxDataRecord1.Text = "00000000";
                    this.textBoxDataRecord2.Text = "00000000";
                }
                else if (depth1idxjob == -1)
                {
                    this.textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth2idxjob].Cells[1].Value.ToString();
                    this.textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth2idxjob].Cells[1].Value.ToString();
                }
                else if (depth2idxjob == -1)
                {
                    this.textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth1idxjob].Cells[1].Value.ToString();
                    this.textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth1idxjob].Cells[1].Value.ToString();
                }
                else
                {
                    this.textBoxDataRecord1.Text = dataGridViewJobData.Rows[depth1idxjob].Cells[1].Value.ToString();
                    this.textBoxDataRecord2.Text = dataGridViewJobData.Rows[depth2idxjob].Cells[1].Value.ToString();
                }
            }
            else if (e.ColumnIndex == 4)
            {
                // Column 4 edits apply only while depthsetvisible is false. The record is matched
                // on recordnumber against column 1 parsed as an int. The same index is tried
                // first, then a linear search when the grid order differs. visible becomes the
                // opposite of the cell value read here.
                if (depthsetvisible == false)
                {
                    if (DataRecordArrayToolData[e.RowIndex].recordnumber == Int32.Parse(dataGridViewJobData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {

                        DataRecordArrayToolData[e.RowIndex].visible = !(bool)(dataGridViewJobData.Rows[e.RowIndex].Cells[4].Value);

                    }
                    else
                    {
                        for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                        {
                            if (DataRecordArrayToolData[i].recordnumber == Int32.Parse(dataGridViewJobData.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                DataRecordArrayToolData[i].visible = !(bool)(dataGridViewJobData.Rows[e.RowIndex].Cells[4].Value);
                                break;
                            }
                        }

                    }
                }
            }

        }

        private void scatterGraphDepthData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Resets the time, index and depth of both selection ends to -1 and hides both markers.
        /// </summary>
        private void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectionstarttime = -1;
            selectionendtime = -1;
            selectionstartindex = -1;
            selectionendindex = -1;
            selectionstartdepth = -1;
            selectionenddepth = -1;
            xyPointAnnotationStart.Visible = false;
            xyPointAnnotationEnd.Visible = false;

        }

        /// <summary>
        /// Uses the point last stored in graphmainX, graphmainY and graphmainIdx as the selection
        /// start. A negative graphmainX means no point has been stored, and nothing changes.
        /// </summary>
        private void selectStartPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (graphmainX < 0)
                return;

            xyPointAnnotationStart.Visible = true;
            selectionstarttime = graphmainX;
            selectionstartdepth = graphmainY;
            selectionstartindex = graphmainIdx;

            DateTime t = (DateTime)DataConverter.Convert(graphmainX, typeof(System.DateTime));
            xyPointAnnotationStart.Caption = "Start Point @ " + String.Format("{0:F2}", graphmainY) + CurrentPlotInfo.DepthUnit;
            // The start marker sits 5% of the axis span above the bottom of the merged graph's
            // first Y axis, and the end marker at 10%, so their captions don't overlap. The 2 by
            // 5000 shape makes a thin, tall marker at the point's time.
            xyPointAnnotationStart.SetPosition(graphmainX, scatterGraphMergedData.YAxes[0].Range.Minimum + scatterGraphMergedData.YAxes[0].Range.Interval * 0.05);
            xyPointAnnotationStart.ShapeSize = new Size(2, 5000);
            this.textBoxDataRecord1.Text = selectionstartindex.ToString();

            // The merged grid scrolls to the start row only when the index is above 0 and below
            // RowCount.
            if (selectionstartindex < this.dataGridViewMergedData.RowCount && selectionstartindex > 0)
                this.dataGridViewMergedData.FirstDisplayedScrollingRowIndex = selectionstartindex;

        }

        /// <summary>
        /// Stores the end point the same way as the start, then asks whether to keep only records
        /// between the two depths.
        /// </summary>
        private void selectEndPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (graphmainX < 0)
                return;
            DateTime dt1 = (DateTime)DataConverter.Convert(selectionstarttime, typeof(System.DateTime));
            DateTime dt2 = (DateTime)DataConverter.Convert(graphmainX, typeof(System.DateTime));


            xyPointAnnotationEnd.Visible = true;
            selectionendtime = graphmainX;

            selectionenddepth = graphmainY;
            selectionendindex = graphmainIdx;

            xyPointAnnotationEnd.Caption = "End Point @ " + String.Format("{0:F2}", graphmainY) + " " + CurrentPlotInfo.DepthUnit;
            xyPointAnnotationEnd.SetPosition(graphmainX, scatterGraphMergedData.YAxes[0].Range.Minimum + scatterGraphMergedData.YAxes[0].Range.Interval * 0.1);
            xyPointAnnotationEnd.ShapeSize = new Size(2, 5000);
            this.textBoxDataRecord2.Text = selectionendindex.ToString();

            // The default button is No. On Yes the depths are put in order, so start 1500.25 and
            // end 1480.00 give the range 1480.00 to 1500.25, ends included.
            if (DialogResult.Yes == MessageBox.Show("Do you want to select data between " + String.Format("{0:F2}", selectionstartdepth) + " " + CurrentPlotInfo.DepthUnit + " and " + String.Format("{0:F2}", selectionenddepth) + " " + CurrentPlotInfo.DepthUnit + " for further processing?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                double depth1 = selectionstartdepth;
                double depth2 = selectionenddepth;
                if (selectionenddepth < selectionstartdepth)
                {
                    depth1 = selectionenddepth;
                    depth2 = selectionstartdepth;
                }
                // Records outside the range are hidden. Inside it, only valid records are shown,
                // and invalid ones keep whatever visibility they had.
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    if ((DataRecordArrayToolData[i].depth < depth1) || (DataRecordArrayToolData[i].depth > depth2))
                    {
                        DataRecordArrayToolData[i].visible = false;
                    }
                    else
                    {
                        if (DataRecordArrayToolData[i].valid)
                            DataRecordArrayToolData[i].visible = true;
                    }
                }

                tabControlData.SelectedIndex = 3;


            }
        }

        private void buttonAppendDepth_Click(object sender, EventArgs e)
        {
        }

        private void dataGridViewDataDepth_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridViewDataDepth_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Supplies cells for the virtual depth grid from DataRecordArrayDepth by row index. Column
        /// 0 is checked when the record number equals depth1idxjob or depth2idxjob. Columns 1 to 5
        /// show record number, time, depth, valid flag and mode name. Columns 6 to 11 show
        /// valuelist positions 0 to 4 and then 6, so position 5 (mx) has no column.
        /// </summary>
        private void dataGridViewDataDepth_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord dt = null;


            if (e.RowIndex >= DataRecordArrayDepth.Count) return;
            dt = DataRecordArrayDepth[e.RowIndex];


            switch (e.ColumnIndex)
            {
                //Checkbox
                case 0:
                    if (dt.recordnumber == depth1idxjob || dt.recordnumber == depth2idxjob)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break;

                case 1:
                    e.Value = dt.recordnumber.ToString("D8");
                    break;

                case 2:
                    e.Value = dt.datetime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;

                case 3:
                    e.Value = dt.depth.ToString("F2");
                    break;

                case 4:
                    e.Value = dt.valid;
                    break;
                case 5:
                    // DrillingMode is indexed at mode + 1, so mode 0 reads entry 1 and mode -1
                    // would read entry 0.
                    e.Value = DrillingMode[dt.drillingmode + 1];
                    break;
                case 6:
                    e.Value = dt.valuelist[0].ToString("F2");
                    break;
                case 7:
                    e.Value = dt.valuelist[1].ToString("F2");
                    break;
                case 8:
                    e.Value = dt.valuelist[2].ToString("F2");
                    break;
                case 9:
                    e.Value = dt.valuelist[3].ToString("F2");
                    break;
                case 10:
                    e.Value = dt.valuelist[4].ToString("F2");
                    break;
                case 11:
                    e.Value = dt.valuelist[6].ToString("F2");
                    break;

            }
        }
        /// <summary>
        /// Rebuilds DataRecordArrayToolData from the tool-file records: each tool record becomes
        /// one merged record of 26 values. That record takes depth, ROP, mode and flags from the
        /// latest depth row at or before its time.
        /// </summary>
        private void MergeData()
        {
            double[] olddepthdata = new double[1];
            // This is the same list object, not a copy. The binary search needs it in time order,
            // but it stays in depth-file order because ProcessDrillingDataRecordArray sorts a
            // separate list, so the depth file's rows must be chronological.
            List<DataRecord> DataRecordArrayDepthValid = DataRecordArrayDepth;



            DataRecordArrayToolData.Clear();

            for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)
            {
                DataRecord dr = new DataRecord();
                dr.recordnumber = DataRecordArrayToolDataFile[i].recordnumber;
                dr.datetime = DataRecordArrayToolDataFile[i].datetime;
                dr.depth = 0;
                dr.sourceid = 7;
                dr.valuelist = new List<double>();
                // This is the layout for a record with no depth match: the six tool values, then
                // seven and thirteen -999.25 markers.
                dr.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                //Other 7
                for (int j = 0; j < 7; j++)
                {
                    dr.valuelist.Add(-999.25);
                }
                //depthdata 13
                for (int j = 0; j < 13; j++)
                {
                    dr.valuelist.Add(-999.25);
                }
                // index is the latest depth row at or before the tool time. It is -1 when the tool
                // time comes before the first depth row or there are no depth rows.
                int index = getDepthIndexByTime(DataRecordArrayToolDataFile[i].datetime, DataRecordArrayDepthValid);
                if (index >= 0)
                {
                    dr.depth = DataRecordArrayDepthValid[index].depth;
                    dr.visible = DataRecordArrayDepthValid[index].visible;
                    dr.drillingmode = DataRecordArrayDepthValid[index].drillingmode;
                    dr.rop = DataRecordArrayDepthValid[index].rop;
                    dr.ropa = DataRecordArrayDepthValid[index].ropa;
                    dr.valid = DataRecordArrayDepthValid[index].valid;
                    dr.valuelist = new List<double>();

                    // Mode 1 fills slots 13 to 25. Slots 0 to 12 are markers, the six tool values
                    // take 13 to 18, and ROP, ROPA, ax, ay, mz, mx and my take 19 to 25. Slot 25,
                    // my, is negated. Other modes use slots 0 to 12 the same way and fill 13 to 25
                    // with markers.
                    if (dr.drillingmode == 1)
                    {
                        for (int j = 0; j < 13; j++)
                        {
                            dr.valuelist.Add(-999.25);

                        }
                        dr.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                        for (int j = 0; j < 7; j++)
                        {
                            dr.valuelist.Add(DataRecordArrayDepthValid[index].valuelist[j]);
                        }
                        dr.valuelist[25] = dr.valuelist[25] * (-1);
                    }
                    else
                    {
                        dr.valuelist.AddRange(DataRecordArrayToolDataFile[i].valuelist);
                        for (int j = 0; j < 7; j++)
                        {
                            dr.valuelist.Add(DataRecordArrayDepthValid[index].valuelist[j]);
                        }
                        for (int j = 0; j < 13; j++)
                        {
                            dr.valuelist.Add(-999.25);
                        }
                    }

                    // olddepthdata[0] holds the depth of the previous matched tool record. When
                    // consecutive tool records land on the same depth, the later one is made
                    // invalid and hidden. For example, tool times 10:00:01 and 10:00:02 may both
                    // map to a 10:00:00 row at 1500.00. The slot starts at 0, so a first match at
                    // depth exactly 0 is hidden too.
                    if (dr.depth == olddepthdata[0])
                    {
                        dr.valid = false;
                        dr.visible = false;
                    }
                    if (dr.drillingmode == 3)
                    {
                        dr.valid = false;
                        dr.visible = false;
                    }
                    // i % 1 is always 0, so this writes the single slot; only matched records
                    // update it.
                    olddepthdata[i % 1] = dr.depth;


                }
                else
                {
                    // Without a depth match the record keeps depth 0 and is invalid and hidden.
                    dr.valid = false;
                    dr.visible = false;
                }

                DataRecordArrayToolData.Add(dr);
            }


            for (int j = 0; j < olddepthdata.Length; j++)
            {
                olddepthdata[j] = 0L;
            }


        }

        /// <summary>
        /// Runs MergeData on a worker thread while a modal ProgressDialog is shown. The thread
        /// starts before ShowDialog. ShowDialog blocks this handler but keeps the UI message loop
        /// running, so calls the thread posts with BeginInvoke run on the UI thread while the
        /// dialog is up.
        /// </summary>
        private void buttonMergeData_Click(object sender, EventArgs e)
        {

            ProgressDialog pd = new ProgressDialog();
            pd.Text = "Merging Data";
            tabControlData.SelectedIndex = 3;
            Thread thr = new Thread(() =>
               {
                   // isProcessRunning stays true for the merge and the calls that follow it on
                   // this thread.
                   isProcessRunning = true;
                   pd.UpdateLabel("Merging data...");
                   pd.UpdateProgress(30);
                   MergeData();
                   pd.UpdateLabel("Merging data done");
                   pd.UpdateProgress(100);
                   syncseconds = 0;
                   // Controls are touched only through BeginInvoke onto their own thread. The
                   // check boxes and DisplayData(5, true) run only when the merge produced
                   // records.
                   if (dataGridViewDataDepth.InvokeRequired)
                   {
                       dataGridViewDataDepth.BeginInvoke(new Action(() =>
                       {

                           if (DataRecordArrayToolData.Count > 0)
                           {
                               this.checkBox1.Checked = true;
                               this.checkBox2.Checked = true;
                               this.checkBox3.Checked = true;
                               this.checkBox4.Checked = true;
                               this.checkBox5.Checked = true;
                               this.checkBox6.Checked = true;
                               this.checkBox7.Checked = true;
                               this.checkBoxAll.Checked = true;

                               DisplayData(5, true);
                               tabControlData.SelectedIndex = 2;
                           }
                       }));
                   }

                   // BeginInvoke doesn't wait, so isSync may be set before the posted grid update
                   // has run.
                   isSync = true;
                   if (pd.InvokeRequired)
                   {
                       // Closing the dialog ends ShowDialog and returns the click handler.
                       pd.BeginInvoke(new Action(() =>
                       {
                           pd.Close();
                       }));
                   }
                   isProcessRunning = false;

               });
            thr.Start();


            pd.StartPosition = FormStartPosition.CenterParent;
            pd.ShowDialog();
        }

        private void dataGridViewMergedData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
