/*
 * Loads depth logs and tool memory files for this control, filters depth records by drilling mode,
 * feeds two virtual-mode grids, and runs the merge step on a worker thread. Depth loaders fill
 * DataRecordArrayDepth and tool loaders fill DataRecordArrayToolDataFile. Each loader clears its
 * list first, so a new load replaces the previous one. The grids read those lists row by row
 * through their CellValueNeeded handlers, which return nothing for a row index past the end of the
 * list. The tool loaders share the startTime field, which is set from the file header only when
 * isfirsttime is true, so a later call with false keeps the earlier start.
 */
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TORMENEX
{
    public partial class UserControlLoadToolData : UserControl
    {

        /// <summary>
        /// Reads a comma-separated depth log, one record per line, into DataRecordArrayDepth and
        /// then runs the result through ProcessDrillingDataRecordArray. A line that repeats the
        /// previous line's depth and drilling mode is dropped. Every return gives true. A line with
        /// too few fields shows a message and returns at once, leaving the records read so far in
        /// the list and unfiltered. A parse failure only ends the loop, so the records before it
        /// are still filtered.
        /// </summary>
        private bool LoadDataFromDepthTrackerFile(string filename,double ropstep, bool todisplay)
        {
            {
                int i = 0;
                // Both depth selection indexes are reset to -1 on each load.
                depth1idxdepth = -1;
                depth2idxdepth = -1;
                string ext= System.IO.Path.GetExtension(filename);
                // The list is emptied before reading, so records from an earlier file never remain
                // alongside this one's.
                DataRecordArrayDepth.Clear();

                string[] fileAllLines = File.ReadAllLines(filename);
                // Both trackers start at -1, so the first line is kept unless it has depth -1 and
                // mode -1 together.
                double preDepth = -1;
                int predrillingmode = -1;
                foreach (string line in fileAllLines)
                {
                    var record = new DataRecord();
                    var s = line.Split(',');
                    // Fewer than four comma fields means the date, time and depth at s[1] to s[3]
                    // are not all present. The load stops here, keeps whatever was already added,
                    // and skips the drilling-mode filtering.
                    if (s.Length < 4)
                    {
                        MessageBox.Show("It is not a correct depth data file. Please check");
                        return true;
                    }

                    // A twelve-field line is the full layout: date s[1], time s[2], depth s[3],
                    // rop s[4], further readings up to s[9], then tool mode and drilling mode.
                    // Every field from s[1] to s[11] must parse; the first failure ends the loop.
                    if (s.Length == 12)
                    {
                        try
                        {
                            // Date and time are joined with a space and parsed exactly with the
                            // invariant culture, so any other layout throws and ends the loop.
                            DateTime dt = DateTime.ParseExact(s[1] + " " + s[2], "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            // Numbers are parsed as float and then widened to double.
                            double depth = float.Parse(s[3]);
                            double rop = float.Parse(s[4]);
                            float hookload = float.Parse(s[5]);
                            float wob = float.Parse(s[6]);
                            float surftorque = float.Parse(s[7]);
                            double ppstorque = float.Parse(s[8]);
                            float ppsrop = float.Parse(s[9]);
                            int toolmode = int.Parse(s[10]);
                            int drillingmode = int.Parse(s[11]);

                            record.datetime = dt;
                            record.depth = depth;
                            record.rop = rop;
                            // sourceid 3 tags records from this loader; the VELLABEX depth loader
                            // uses 8.
                            record.sourceid = 3;
                            record.drillingmode = drillingmode;
                            record.valuelist = new List<double>();
                            // Only the value at s[8] goes into valuelist; the depth grid shows it
                            // in column 7.
                            record.valuelist.Add(ppstorque);

                            // A line with the same depth and drilling mode as the line before it
                            // is skipped and gets no record number. Example: depths 100.0 then
                            // 100.0, both in mode 2, yield one record; a following 100.0 in mode 3
                            // is kept because the mode changed.
                            if (record.depth == preDepth && record.drillingmode == predrillingmode)
                            {
                                record.valid = false;
                                record.visible = false;
                                preDepth = record.depth;
                                predrillingmode = record.drillingmode;
                                continue;
                            }
                            preDepth = record.depth;
                            predrillingmode = record.drillingmode;

                            // Record numbers count only kept lines, so they run 0, 1, 2 without
                            // gaps even when repeats are dropped. The depth grid shows them and
                            // compares them with depth1idxjob and depth2idxjob.
                            record.recordnumber = i++;



                            DataRecordArrayDepth.Add(record);
                        }
                        catch (Exception ex0)
                        {
                            // A parse failure ends the whole loop, not just this line. The records
                            // read so far still go on to filtering.
                            break;
                        }
                    }
                    else
                    {
                        // Any other field count of four or more keeps only the time, the depth and
                        // the drilling mode. record.rop is not set here, and valuelist holds a
                        // single 0.
                        try
                        {
                            DateTime dt = DateTime.ParseExact(s[1] + " " + s[2], "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            double depth = float.Parse(s[3]);
                            // The drilling mode is read from the last field whatever the count, so
                            // a six-field line uses s[5].
                            drillingmode = int.Parse(s.Last());

                            record.datetime = dt;
                            record.depth = depth;
                            double rop = 0.0;
                            record.sourceid = 3;
                            record.drillingmode = drillingmode;
                            record.valuelist = new List<double>();
                            record.valuelist.Add(rop);

                            if (record.depth == preDepth && record.drillingmode == predrillingmode)
                            {
                                record.valid = false;
                                record.visible = false;
                                preDepth = record.depth;
                                predrillingmode = record.drillingmode;
                                continue;
                            }
                            preDepth = record.depth;
                            predrillingmode = record.drillingmode;


                            record.recordnumber = i++;
                            DataRecordArrayDepth.Add(record);
                        }
                        catch (Exception ex0)
                        {
                            // The same stop rule applies as in the twelve-field branch.
                            break;
                        }
                    }




                }

                // Filtering runs only after the loop has finished, including after a break.
                ProcessDrillingDataRecordArray(DataRecordArrayDepth);
            }

            return true;
        }


        /// <summary>
        /// Loads an VELLABEX depth file: header date on line 0, column titles on line 7, units on
        /// line 8, data from line 10. Format errors show a message and return true; only exceptions
        /// return false.
        /// </summary>
        private bool LoadDataFromVELLABEX36DepthFile(string filename, double ropstep, bool todisplay)
        {
            // i numbers the records from 0 in file order. Each data line either adds a record or
            // ends the load, so data line k gets record number k - 10.
            int i = 0;

            // Records added before an exception stay in DataRecordArrayDepth even though the
            // method then returns false.
            try
            {
                DateTime startTime;

                DataRecordArrayDepth.Clear();

                string[] fileAllLines = File.ReadAllLines(filename);

                if (fileAllLines.Length < 10)
                {
                    MessageBox.Show("It is not a correct VELLABEX Depth data file. Please check");
                    return true;
                }

                if (!fileAllLines[7].Contains("Time") || !fileAllLines[7].Contains("Depth") || !fileAllLines[7].Contains("Speed"))
                {
                    MessageBox.Show("It is not a correct VELLABEX Depth data file. Please check");
                    return true;
                }

                string[] columnswithunits = fileAllLines[8].Trim().Split(new char[] { '(' }, StringSplitOptions.RemoveEmptyEntries);
                if (columnswithunits.Length >= 4)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        depthunitsfromfile[j] = columnswithunits[j + 1].Replace(")", "");
                    }
                }

                string DataUnit = columnswithunits[0].Replace(")", "");

                string[] l1 = fileAllLines[0].Split(':');
                if (l1.Length != 2)
                {
                    MessageBox.Show("It is not a correct VELLABEX Depth data file. Please check");
                    return true;
                }
                string[] datadaytime = l1[1].Split('.');
                int daynum = int.Parse(datadaytime[0]);

                // Integer division turns the millisecond count into clock fields and drops
                // leftover milliseconds: 45296789 gives hour 12, minute 34, second 56. A count of
                // 86400000 or more gives hour 24 or higher, which the DateTime constructor
                // rejects, ending the load with false.
                int hour = int.Parse(datadaytime[1]) / 3600000;
                int minute = (int.Parse(datadaytime[1]) % 3600000) / 60000;
                int second = ((int.Parse(datadaytime[1]) % 3600000) % 60000) / 1000;

                // Day 1 maps to the first day DateTime can hold and day 2 to the next. A day count
                // of 0 or less makes AddDays throw.
                var time19001O1 = new DateTime(1, 1, 1);
                time19001O1 = time19001O1.AddDays(daynum-1);
                startTime = new DateTime(time19001O1.Year , time19001O1.Month, time19001O1.Day, hour, minute, second);

                // The mode starts at 2, so zero-speed lines at the start of the data count as mode
                // 2.
                int predrillingmode = 2;
                for (int k = 10; k < fileAllLines.Length; k++)
                {
                    // Fields are separated by any run of spaces or tabs. The time offset, depth
                    // and speed are the first three.
                    string[] s = fileAllLines[k].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                    // A line with fewer than three fields, a blank line included, stops the load
                    // here and keeps the records already added.
                    if (s.Length < 3)
                    {
                        MessageBox.Show("It is not a correct VELLABEX Depth data file. Please check");
                        return true;
                    }


                    var record = new DataRecord();
                    DateTime dt = DateTime.Now;
                    if(DataUnit.StartsWith("hours"))
                    {
                        dt = startTime.AddHours(double.Parse(s[0]));
                    }
                    else if (DataUnit.StartsWith("minutes"))
                    {
                        dt = startTime.AddMinutes(double.Parse(s[0]));
                    }
                    else if (DataUnit.StartsWith("seconds"))
                    {
                        dt = startTime.AddSeconds(double.Parse(s[0]));
                    }
                    else
                    {
                        MessageBox.Show("It is not a correct depth file. Please check");
                        return true;
                    }

                    record.datetime = dt;
                    double depth = float.Parse(s[1]);
                    // Speed is divided by 60, so 30 becomes 0.5. Its sign sets the drilling mode:
                    // positive gives 2, negative gives 1, and zero repeats the previous line's
                    // mode.
                    double speed = double.Parse(s[2]) /60;
                    record.depth = depth;
                    record.rop = speed;
                    if (speed == 0)
                    {
                        record.drillingmode = predrillingmode;
                    }
                    else if (speed >0)
                    {
                        record.drillingmode = 2;
                    }
                    else 
                    {
                        record.drillingmode = 1;
                    }
                    predrillingmode = record.drillingmode;
                     
                    // sourceid 8 marks these records. valuelist gets a single 0 so that the depth
                    // grid's value column has an entry to read.
                    record.sourceid = 8;
                    record.valuelist = new List<double>();
                    record.valuelist.Add(0);
                    record.visible = true;

                    record.recordnumber = i++;
                    DataRecordArrayDepth.Add(record);
                }               
            }
            catch (Exception ex0)
            {
                MessageBox.Show("Failed to read depth file: " + ex0.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sorts the records by time into a new list and walks it once, changing nothing but the
        /// valid and visible flags of records. Nothing is returned, and the caller's list keeps its
        /// order. Within a mode 1 run, a record is kept only if its depth does not rise above the
        /// last kept depth. Within a mode 2 run, a record is kept only if its depth does not fall
        /// below it. Mode 0 records are made visible, mode 3 records are marked invalid, and
        /// records with any other mode are left as they are.
        /// </summary>
        private void ProcessDrillingDataRecordArray( List<DataRecord> DataRecordArray)
        {
            // OrderBy is a stable sort, so records with equal times keep their original relative
            // order.
            DataRecordArray = DataRecordArray.OrderBy(x => x.datetime).ToList();
           
            List<DataRecord> OrderedDataRecordList = new List<DataRecord>();
            List<DataRecord> TrippingInRecordList = new List<DataRecord>();
            double TripInPreviousDepth = 0;
            bool hastripin = false;
            List<DataRecord> TrippingOutRecordList = new List<DataRecord>();
            double TripOutPreviousDepth = 0;
            bool hastripOut = false;
            for (int i = 0; i < DataRecordArray.Count; i++)
            {
                DataRecord data = DataRecordArray[i];
                // Invalid records are skipped. The run checks below still compare with the record
                // just before in time order, whether or not that record is valid.
                if (!data.valid)
                {
                    continue;
                }
                //TrippingIn	0
                //TrippingOut	1
                //Drilling	    2
                //Sliding	    3

                switch (data.drillingmode)
                {
                    // Mode 0 records are made visible and are otherwise kept as they are.
                    case 0: //TrippingIn
                        {
                            if(hastripin == true)
                            {
                                TrippingInRecordList.Clear();
                                hastripin = false;
                            }
                            if (hastripOut == true)
                            {
                                TrippingOutRecordList.Clear();
                                hastripOut = false;
                            }
                            data.visible = true;
                        }
                        break;
                    // A mode 1 record whose predecessor in time order has another mode starts a
                    // run and sets the reference depth without changing its own flags. Later
                    // records in the run are kept only while their depth stays at or below the
                    // last kept depth. Example: 500, 498, 499, 497 keeps 500, 498 and 497, and
                    // marks 499 invalid and hidden because 499 is above 498.
                    case 1://TrippingOut
                        {
                            if (hastripOut == true)
                            {
                                TrippingOutRecordList.Clear();
                                hastripOut = false;
                            }
                            // i == 0 is tested first, so the first record never reads index -1.
                            if (i == 0 || DataRecordArray[i-1].drillingmode != 1)
                            {
                                TrippingInRecordList.Add(data);
                                TripInPreviousDepth = data.depth;
                                TripInPreviousDepth = data.depth;
                                hastripin = true;
                            }
                            else
                            {
                                if (data.depth <= TripInPreviousDepth)
                                {
                                    TrippingInRecordList.Add(data);
                                    data.visible = true;
                                    data.valid = true;
                                    TripInPreviousDepth = data.depth;
                                    hastripin = true;
                                }
                                else
                                {
                                    data.visible = false;
                                    data.valid = false;
                                }
                            }
                        }
                        break;
                    // Mode 2 mirrors mode 1 with the test reversed: the depth must stay at or
                    // above the last kept depth. Example: 100, 101, 100.5, 102 keeps 100, 101 and
                    // 102 and rejects 100.5. The reference stays at 101 after the rejection.
                    case 2://Drilling
                        {
                            if (hastripin == true)
                            {
                                TrippingInRecordList.Clear();
                                hastripin = false;
                            }
                            if (i == 0 || DataRecordArray[i - 1].drillingmode != 2)
                            {
                                TrippingOutRecordList.Add(data);
                                TripOutPreviousDepth = data.depth;
                                TripOutPreviousDepth = data.depth;
                                hastripOut = true;
                            }
                            else
                            {
                                if (data.depth >= TripOutPreviousDepth)
                                {
                                    TrippingOutRecordList.Add(data);
                                    TripOutPreviousDepth = data.depth;
                                    data.visible = true;
                                    data.valid = true;
                                    hastripOut = true;
                                }
                                else
                                {
                                    data.visible = false;
                                    data.valid = false;
                                }

                            }
                        }
                        break;
                    // Mode 3 records are marked invalid, but their visible flag is left as it was.
                    case 3://Sliding
                        {
                            if (hastripin == true)
                            {
                                TrippingInRecordList.Clear();
                                hastripin = false;
                            }
                            if (hastripOut == true)
                            {
                                TrippingOutRecordList.Clear();
                                hastripOut = false;
                            }
                            data.valid = false;

                        }
                        break;
                }
            }
            // The run lists hold records only during this pass and are emptied before returning.
            if (hastripin == true)
            {
                TrippingInRecordList.Clear();
                hastripin = false;
            }
            if (hastripOut == true)
            {
                TrippingOutRecordList.Clear();
                hastripOut = false;
            }
        }
        /// <summary>
        /// Supplies depth grid cells on demand from row e.RowIndex of DataRecordArrayDepth. A row
        /// past the end of the list leaves the cell unset.
        /// </summary>
        private  void dataGridViewDataDepth_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord record = null;
            if (e.RowIndex >= DataRecordArrayDepth.Count)
            {
                return;
            }
            record = DataRecordArrayDepth[e.RowIndex];
            var j = e.ColumnIndex;
            switch (j)
            {
                // Column 0 ticks the records whose numbers equal depth1idxjob or depth2idxjob.
                // Record numbers start at 0, so an index of -1 ticks no row.
                case 0:
                    {
                        if (record.recordnumber == depth1idxjob || record.recordnumber == depth2idxjob)
                        {
                            e.Value = true;
                        }
                        else
                        {
                            e.Value = false;
                        }
                    }
                    break;
                case 1:
                    // D8 pads the record number to eight digits, so 42 shows as 00000042.
                    e.Value = record.recordnumber.ToString("D8");
                    break;
                case 2:
                    e.Value = record.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    break;
                case 3:
                    e.Value = record.depth.ToString("F2");
                    break;
                case 4:
                    e.Value = record.valid ;
                    break;
                case 5: 
                    // DrillingMode is indexed at mode + 1, so mode -1 reads entry 0 and modes 0 to
                    // 3 read entries 1 to 4.
                    e.Value = DrillingMode[record.drillingmode + 1];
                    break;
                case 6:
                    e.Value = record.rop.ToString("F2");
                    break;
                case 7:
                    {
                        // Column 7 shows the first value. That is the s[8] reading for
                        // twelve-field tracker lines, and 0 for the other tracker lines and for
                        // VELLABEX depth files.
                        e.Value = record.valuelist[0].ToString("F2");
                    }
                    break;

            }
        }


        private void buttonDownload_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a .REC memory file from the current project's folder, or from ProjectFolder when
        /// that folder does not exist, and loads it with the loader for the project type. Only
        /// PPSGAUGE and VELLABEX71 projects load anything. For any other type, choosing a file only
        /// switches the tab and empties the job grid.
        /// </summary>
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {

            // The path is built by plain concatenation, so ProjectFolder must end with a separator
            // for the project folder to be found.
            var folder = ProjectFolder + CurrentProjectName;
            this.openFileDialogMemoryData.Filter = "Data Files(*.REC)|*.REC";
            if (System.IO.Directory.Exists(folder))
            {
                openFileDialogMemoryData.InitialDirectory = folder;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }
            if (this.openFileDialogMemoryData.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The job grid is emptied by setting RowCount to 0 before loading, so its
                // CellValueNeeded handler is not asked for rows of a list that is about to be
                // cleared.
                this.tabControlData.SelectedIndex = 1;
                this.dataGridViewJobData.RowCount = 0;
                this.dataGridViewJobData.Invalidate();

                if (CurrentProjectInfo.ProjectType == "PPSGAUGE")
                {
                    // The loaders show their own message for format problems and still return
                    // true, so this message appears only on a false result. The file name is
                    // stored only after a load that did not return false.
                    if (!LoadDataFromDataFilePPSGAUGE(openFileDialogMemoryData.FileName,  true, true))
                    {
                        MessageBox.Show("Failed to load the memory file");
                        return;
                    }
                    datafilenamestring = openFileDialogMemoryData.FileName;
                    
                    //Display Data
                    if (DataRecordArrayToolDataFile.Count > 0)
                    {
                        // DisplayData runs only when at least one data line parsed.
                        DisplayData(4, true);//Display tool data from file
                    }                   
                   
                }
                else if (CurrentProjectInfo.ProjectType == "VELLABEX71")
                {
                    if (!LoadDataFromDataFileVELLABEX71(openFileDialogMemoryData.FileName, true, true))
                    {
                        MessageBox.Show("Failed to load the memory file");
                        return;
                    }
                    datafilenamestring = openFileDialogMemoryData.FileName;          
                    //Display Data
                    if (DataRecordArrayToolDataFile.Count > 0)
                    {
                        DisplayData(4, true);//Display tool data from file
                    }
                 
                }
            }
        }

        private bool LoadDataFromDataFilePPSGAUGE(string filename,bool isfirsttime, bool todisplay)
        {
            // The list is cleared first, so a new file replaces the previous one.
            DataRecordArrayToolDataFile.Clear();
            int i = 0;

            string[] fileAllLines = File.ReadAllLines(filename);
            if (fileAllLines.Length < 6)
            {
                MessageBox.Show("It is not a correct PPSGAUGE data file. Please check");
                return true;
            }
            string DataUnit = "";
            string[] columnswithunits = fileAllLines[3].Split(',');
            // Line 3 is the label, the time unit, then one unit per curve. Curve units are copied
            // only when it has at least ReadingCount+2 entries; otherwise DataUnit stays empty and
            // every data line is rejected by the unit check.
            if (columnswithunits.Length >= ReadingCount + 2)
            {
                for (int j = 0; j < ReadingCount; j++)
                {
                    CurrentPlotInfo.TrackInfoList[0].CurveTagList[j].Unit = columnswithunits[j + 2];
                }
                DataUnit = columnswithunits[1];
            }

                 
            // With isfirsttime false, the startTime field from an earlier call is reused, so this
            // file's time offsets are added to that earlier start.
            if (isfirsttime)
            {
                string[] l1 = fileAllLines[0].Split(':');
                if (l1.Length != 2)
                {
                    MessageBox.Show("It is not a correct PPSGAUGE data file. Please check");
                    return true;
                }
                string[] datadaytime = l1[1].Split('.');
                int daynum = int.Parse(datadaytime[0]);

                // This uses the same clock split as the VELLABEX depth loader: 3723000 gives
                // 01:02:03. Here a count of 86400000 or more makes the DateTime constructor throw
                // out of this method.
                int hour = int.Parse(datadaytime[1]) / 3600000;
                int minute = (int.Parse(datadaytime[1]) % 3600000) / 60000;
                int second = ((int.Parse(datadaytime[1]) % 3600000) % 60000) / 1000;


                var time19001O1 = new DateTime(1, 1, 1);
                time19001O1 = time19001O1.AddDays(daynum-1);
                startTime = new DateTime(time19001O1.Year , time19001O1.Month, time19001O1.Day, hour, minute, second);
            }


            // Each line is split on spaces and tabs. A line with any number of fields other than
            // three, a blank line included, ends the load.
            for (int k = 6; k < fileAllLines.Length; k++)
            {
                string[] s = fileAllLines[k].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                if (s.Length != 3)
                {
                    MessageBox.Show("It is not a correct PPSGAUGE data file. Please check");
                    return true;
                }

                try
                {
                    var record = new DataRecord();

                    // The time column is an offset added to startTime in the header unit, so 90 in
                    // minutes lands an hour and a half after the start.
                    DateTime dt = DateTime.Now;
                    if (DataUnit == "hours")
                    {
                        dt = startTime.AddHours(double.Parse(s[0]));
                    }
                    else if (DataUnit == "minutes")
                    {
                        dt = startTime.AddMinutes(double.Parse(s[0]));
                    }
                    else if (DataUnit == "seconds")
                    {
                        dt = startTime.AddSeconds(double.Parse(s[0]));
                    }
                    else
                    {
                        MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                        return true;
                    }

                    record.datetime = dt;
                    // Tool records carry no depth, so depth is set to 0.
                    record.depth = 0;

                    record.sourceid = 8;
                    record.valuelist = new List<double>();
                    // -999.25 marks a missing value, and the job grid shows it as an empty cell.
                    double value = -999.25;
                    if (s[1] != " ")
                    {
                        value = double.Parse(s[1]);
                    }
                    record.valuelist.Add(value);
                    value = -999.25;
                    if (s[2] != " ")
                    {
                        value = double.Parse(s[2]);
                    }
                    record.valuelist.Add(value);

                    // Record numbers advance only for lines that parsed, so they stay gap-free
                    // when the catch below drops a line.
                    record.recordnumber = i++;



                    DataRecordArrayToolDataFile.Add(record);
                }
                catch (Exception ex0)
                {
                }
            }


            return true;
        }


        /// <summary>
        /// Loads an VELLABEX71 memory file: time unit and curve units on line 3, tool-string offsets
        /// on line 5, data from line 6 with exactly seven fields per line.
        /// </summary>
        private bool LoadDataFromDataFileVELLABEX71(string filename, bool isfirsttime, bool todisplay)
        {
            DataRecordArrayToolDataFile.Clear();
            int i = 0;

            string[] fileAllLines = File.ReadAllLines(filename);
            if (fileAllLines.Length < 6)
            {
                MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                return true;
            }
            string DataUnit = "";
            if (fileAllLines[3].Trim().StartsWith("Data Units:  hours,"))
            {
                DataUnit = "hours";
            }
            else if (fileAllLines[3].Trim().StartsWith("Data Units:  minutes,"))
            {
                DataUnit = "minutes";
            }
            else if (fileAllLines[3].Trim().StartsWith("Data Units:  seconds,"))
            {
                DataUnit = "seconds";
            }
            else
            {
                MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                return true;
            }


            string[] columnswithunits = fileAllLines[3].Split(',');
            if (columnswithunits.Length >= ReadingCount + 1)
            {
                for (int j = 0; j < ReadingCount; j++)
                {
                    CurrentPlotInfo.TrackInfoList[0].CurveTagList[j].Unit = columnswithunits[j + 1];
                }
            }
            if (!fileAllLines[5].Trim().StartsWith("Tool String:"))
            {
                MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                return true;
            }
            string[] offsets = fileAllLines[5].Split(';');
            if (offsets.Length >= 8)
            {
                string[] offsetvalues = offsets[0].Split('=');
                if (offsetvalues[1].Length > 0)
                {
                    try
                    {
                        double value = (double.Parse(offsetvalues[1]) / 1000.0);
                    }
                    catch (Exception ex0)
                    {
                    }
                }
                // Entries 1 to 5 fill offsetfromfileVELLABEX71 slots 2, 4, 0, 1 with 5, and 3 in
                // turn: CCL, gamma, pressure, temperature together with RTD, and spinner. Each
                // value is also copied to the matching CurrentRunInfo field.
                offsetvalues = offsets[1].Split('=');
                if (offsetvalues[1].Length > 0)
                {
                    try
                    {
                        double value = (double.Parse(offsetvalues[1]) / 1000.0);
                        CurrentRunInfo.CCLoffset = -1 * value;
                        offsetfromfileVELLABEX71[2] = (float)(-1 * value);
                    }
                    catch (Exception ex0)
                    {
                    }
                }
                offsetvalues = offsets[2].Split('=');
                if (offsetvalues[1].Length > 0)
                {
                    try
                    {
                        double value = (double.Parse(offsetvalues[1]) / 1000.0);
                        CurrentRunInfo.gammaoffset = -1 * value;
                        offsetfromfileVELLABEX71[4] = (float)(-1 * value);
                    }
                    catch (Exception ex0)
                    {
                    }
                }
                offsetvalues = offsets[3].Split('=');
                if (offsetvalues[1].Length > 0)
                {
                    try
                    {
                        double value = (double.Parse(offsetvalues[1]) / 1000.0);
                        CurrentRunInfo.pressureoffset = -1 * value;
                        offsetfromfileVELLABEX71[0] = (float)(-1 * value);
                    }
                    catch (Exception ex0)
                    {
                    }
                }
                offsetvalues = offsets[4].Split('=');
                if (offsetvalues[1].Length > 0)
                {
                    try
                    {
                        double value = (double.Parse(offsetvalues[1]) / 1000.0);
                        CurrentRunInfo.temperatureoffset = -1 * value;
                        CurrentRunInfo.RTDoffset = -1 * value;
                        offsetfromfileVELLABEX71[1] = (float)(-1 * value);
                        offsetfromfileVELLABEX71[5] = (float)(-1 * value);
                    }
                    catch (Exception ex0)
                    {
                    }
                }
                offsetvalues = offsets[5].Split('=');
                if (offsetvalues[1].Length > 0)
                {
                    try
                    {
                        double value = (double.Parse(offsetvalues[1]) / 1000.0);
                        CurrentRunInfo.spinneroffset = -1 * value;
                        offsetfromfileVELLABEX71[3] = (float)(-1 * value);
                    }
                    catch (Exception ex0)
                    {
                    }
                }
                offsetvalues = offsets[6].Split('=');
                if (offsetvalues[1].Length > 0)
                {
                    try
                    {
                        double value = (double.Parse(offsetvalues[1]) / 1000.0);
                    }
                    catch (Exception ex0)
                    {
                    }
                }
                offsetvalues = offsets[7].Split('=');
                if (offsetvalues[1].Length > 0)
                {
                    try
                    {
                        double value = (double.Parse(offsetvalues[1]) / 1000.0);
                    }
                    catch (Exception ex0)
                    {
                    }
                }
            }

                 
            if (isfirsttime)
            {
                string[] l1 = fileAllLines[0].Split(':');
                if (l1.Length != 2)
                {
                    MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                    return true;
                }
                string[] datadaytime = l1[1].Split('.');
                int daynum = int.Parse(datadaytime[0]);

                int hour = int.Parse(datadaytime[1]) / 3600000;
                int minute = (int.Parse(datadaytime[1]) % 3600000) / 60000;
                int second = ((int.Parse(datadaytime[1]) % 3600000) % 60000) / 1000;


                var time19001O1 = new DateTime(1, 1, 1);
                time19001O1 = time19001O1.AddDays(daynum - 1);
                startTime = new DateTime(time19001O1.Year, time19001O1.Month, time19001O1.Day, hour, minute, second);
            }
            for (int k = 6; k < fileAllLines.Length; k++)
            {
                string[] s = fileAllLines[k].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                // Exactly seven fields are required: the time offset and six values. Any other
                // count, a blank line included, stops the load and keeps the records read so far.
                if (s.Length!=7)
                {
                    MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                    return true;
                }

                try
                {
                    var record = new DataRecord();

                    DateTime dt = DateTime.Now;
                    if (DataUnit == "hours")
                    {
                        dt = startTime.AddHours(double.Parse(s[0]));
                    }
                    else if (DataUnit == "minutes")
                    {
                        dt = startTime.AddMinutes(double.Parse(s[0]));
                    }
                    else if (DataUnit== "seconds")
                    {
                        dt = startTime.AddSeconds(double.Parse(s[0]));
                    }
                    else
                    {
                        MessageBox.Show("It is not a correct VELLABEX71 data file. Please check");
                        return true;
                    }

                    record.datetime = dt;
                    record.depth = 0;

                    // sourceid 7 tags VELLABEX71 tool records, against 8 from the PPSGAUGE loader.
                    record.sourceid = 7;
                    // valuelist keeps the file order s[1] to s[6], so job grid columns 2 to 7 show
                    // the values in that order, and missing ones stay -999.25.
                    record.valuelist = new List<double>();
                    double value = -999.25;
                    if (s[1] != " ")
                    {
                         value = double.Parse(s[1]);
                    }
                    record.valuelist.Add(value);
                    value = -999.25;
                    if (s[2] != " ")
                    {
                        value = double.Parse(s[2]);
                    }
                    record.valuelist.Add(value);

                    //Pressure
                    double value1 = -999.25;
                    if (s[3] != " ")
                    {
                        value1 = double.Parse(s[3]);
                    }
                    record.valuelist.Add(value1);

                    //Gama
                    value = -999.25;
                    if (s[4] != " ")
                    {
                        value = double.Parse(s[4]);
                    } 
                    record.valuelist.Add(value);

                    //SPINNER RPM
                    value = -999.25;
                    if (s[5] != " ")
                    {
                        value = double.Parse(s[5]);
                    }
                    record.valuelist.Add(value);

                    //DIRECT
                    value = -999.25;
                    if (s[6] != " ")
                    {
                        value = double.Parse(s[6]);
                    }
                    record.valuelist.Add(value);

                    record.recordnumber = i++;



                    DataRecordArrayToolDataFile.Add(record);
                }
                catch (Exception ex0)
                {
                }
            }


            return true;
        }


        private void buttonEraseMemory_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Fills the job grid on demand. Column 0 is the zero-padded record number and column 1 is
        /// the time to the millisecond. Each column c from 2 up shows valuelist[c - 2] to two
        /// decimals, or an empty cell for -999.25.
        /// </summary>
        private void dataGridViewJobData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecord record = null;
            if (e.RowIndex >= DataRecordArrayToolDataFile.Count)
            {
                return;
            }
            record = DataRecordArrayToolDataFile[e.RowIndex];
            var j = e.ColumnIndex;
            switch (j)
            {
                case 0:
                    {
                        e.Value = record.recordnumber.ToString("D8");
                    }
                    break;
                case 1:
                    {
                        e.Value = record.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    }
                    break;
                default:
                    {
                        if (record.valuelist[e.ColumnIndex - 2] != -999.25)
                        {
                            e.Value = record.valuelist[e.ColumnIndex - 2].ToString("F2");
                        }
                        else
                        {
                            e.Value = "";
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Runs MergeData on a worker thread while a modal progress dialog blocks this handler. The
        /// thread is started before ShowDialog, and ShowDialog returns once the dialog is closed,
        /// which the worker requests after merging. The control updates after the merge run on the
        /// worker, so they are posted to the UI thread with BeginInvoke.
        /// </summary>
        private void buttonMergeData_Click(object sender, EventArgs e)
        {
            ProgressDialog d = new ProgressDialog();
            d.Text = "Merging Data";

            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                // isProcessRunning stays true for the whole merge. It is reset at the end of the
                // thread body, after the UI updates are queued but possibly before they run.
                isProcessRunning = true;

                d.UpdateLabel("Merging data...");
                d.UpdateProgress(30);

                d.UpdateLabel("Merging data...");
                MergeData();

                d.UpdateLabel("Merging data done");

                d.UpdateProgress(100);
                // syncseconds is reset to 0 after every merge.
                syncseconds = 0;
                if (dataGridViewDataDepth.InvokeRequired)
                {
                    dataGridViewDataDepth.BeginInvoke(new Action(() =>
                    {
                        // The reading, depth and PVEL checkboxes are ticked, display code 5 is
                        // used, and the run annotation is refreshed only when the merge produced
                        // tool data. If DataRecordArrayToolData is empty, the tab and display stay
                        // as they were.
                        if (DataRecordArrayToolData.Count > 0)
                        {
                            checkBoxReading1.Checked = true;
                            checkBoxReading2.Checked = true;
                            checkBoxReading3.Checked = true;
                            checkBoxReading4.Checked = true;
                            checkBoxReading5.Checked = true;
                            checkBoxReading6.Checked = true;
                            checkBoxReading7.Checked = true;
                            checkBoxReading8.Checked = true;
                            checkBoxReading9.Checked = true;
                            checkBoxReading10.Checked = true;
                            checkBoxDepth.Checked = true;
                            checkBoxPVEL.Checked = true;
                            checkBoxAll.Checked = true;
                            DisplayData(5, true);//Display tool data from file

                            // Display the run info
                            ChangeRunAnnotation(datarunlist);
                             this.tabControlData.SelectedIndex = 2;
                        }
                        
                        
                    }));
                }


                if (d.InvokeRequired)
                {
                    // Closing the dialog ends the ShowDialog call below and lets the click handler
                    // return.
                    d.BeginInvoke(new Action(() =>
                    {
                        d.Close();
                    }));
                }

                isProcessRunning = false;
            });
            t.Start();

            // ShowDialog blocks here on the UI thread until the worker closes the dialog.
            d.StartPosition = FormStartPosition.CenterParent;
            d.ShowDialog();
        }
    }
}
