/*
 * Loads a comma-separated master data file into DataRecordShortArrayMaster and lets the user show
 * or hide those records by record-number range from the master grid. The loader reads each data
 * line once and adds one DataRecordShort for each listed tag whose column parses. Every record
 * gets the next number from one running counter, so numbers follow file order across all tags. The
 * grid click handler keeps two ordered checked row indices in depth1idxmaster and depth2idxmaster
 * and copies their record numbers into two text boxes. The visible and hidden buttons then read
 * those text boxes and change the visible flag of every record in that inclusive range. Loading
 * resets both indices, so a selection made before a reload does not carry over.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORMENEX;

namespace TORMENEX
{
    public partial class FormMemoryData : Form
    {
        /// <summary>
        /// Returns false when the file cannot be read, when a data line does not have exactly 41
        /// fields, or when the resistivity library fails to initialise. Otherwise it returns true
        /// after the last line, even if some lines were skipped. The records are built from the run
        /// at ProjectBitRunList[runidx], so runidx must point at a valid run before this is called.
        /// </summary>
        bool LoadDataFromMasterFile(string filename, bool todisplay)
        {
            // Holds eight calculation IDs, one for each resistivity column from 33 to 40, looked
            // up as CalcIDs[k - 33]. Because every accepted line has exactly 41 fields, k - 33
            // stays within 0 to 7.
            UInt32[] CalcIDs = {4100, 4101, 4102, 4103, 4104, 4105, 4106, 4107};
            // The directional range selection is reset on every load. The master selection indices
            // are reset as well.
            depth1idxdirectional = -1;
            depth2idxdirectional = -1;
            depth1idxmaster = -1;
            depth2idxmaster = -1;
            // j is the running record number for the whole file. It is incremented once for every
            // record built, not once per line.
            int j = 0;
            DataRecordShortArrayMaster.Clear();

            DataRecordShortArrayMaster.Clear();
            // Starting with an empty array means a failed read leaves nothing to loop over; the
            // method returns before the loop in that case anyway.
            string[] datainStringArray = new string[0];

            try
            {
                // The whole file is read into memory at once. Any I/O error, such as a missing
                // file or a locked file, is reported and ends the load with false.
                datainStringArray = System.IO.File.ReadAllLines(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to read file: " + ex.Message);
                return false;
            }
            j = 0;
            // Starts at index 2, so the first two lines of the file are never parsed as data.
            for (int i = 2; i < datainStringArray.Length; i++)
            {
                // Fields are split on bare commas with no quote handling. Column 2 holds the
                // timestamp, and the tag columns are at fixed positions after it.
                string[] temp = datainStringArray[i].Split(',');
                if (temp.Length != 41)
                {
                    MessageBox.Show("It is not a correct master data file. Please check");
                    // The load stops at the first malformed line and returns false. Records
                    // added from earlier lines stay in the list.
                    return false;
                }
                // A line whose second field is longer than ten characters is skipped without a
                // message and uses no record numbers.
                if (temp[1].Length > 10) continue;
                // Any exception in this block, such as a timestamp that does not match the format
                // or invalid hex in a vibration column, is swallowed by the outer catch. The rest
                // of that line is abandoned, records already added for it stay in the list, and
                // the loop moves on to the next line.
                try
                {
                    // The GAMMA block adds two records for each parsed value: a corrected record
                    // with tagidx 20 and an uncorrected copy with tagidx 52. If column 23 does not
                    // parse, neither record is added and j does not move.
                    if (TagList.Contains("GAMMA"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx=20;
                        float val = -999.25f;
                        // TryParse uses the current culture. A column holding text or nothing
                        // fails the parse, and the tag is skipped for this line.
                        if (float.TryParse(temp[23], out val))
                        {
                            Filter.valueoriginal = val;
                            // The record number is taken before the timestamp is parsed. If
                            // ParseExact throws, this number is used up and never assigned, which
                            // leaves a gap in the numbering.
                            Filter.recordnumber = j++;
                            // The timestamp must match MM/dd/yyyy HH:mm:ss exactly after trimming,
                            // using the invariant culture; for example "03/07/2021 14:05:09". Any
                            // other layout throws and abandons the line.
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            int mudzoneidx = -1,mudzoneidx2 = -1;
                            // This scans the zones from last to first and takes the highest index
                            // whose zone time is at or before the record time. When no zone
                            // qualifies, the index stays -1.
                            for (int k = ProjectBitRunList[runidx].MudDensityZoneList.Count - 1; k >= 0; k--)
                            {
                                if (ProjectBitRunList[runidx].MudDensityZoneList[k].datetime <= Filter.datetime)
                                {
                                    mudzoneidx= k;
                                    break;
                                }
                            }
                            // This is the same last-to-first lookup, run over the KCI zone list,
                            // giving the index of the latest KCI zone whose time is at or before
                            // the record time.
                            for (int k = ProjectBitRunList[runidx].KCIZoneList.Count - 1; k >= 0; k--)
                            {
                                if (ProjectBitRunList[runidx].KCIZoneList[k].datetime <= Filter.datetime)
                                {
                                    mudzoneidx2 = k;
                                    break;
                                }
                            }
                            // KCI and mud corrections apply only when both zone lookups succeed;
                            // if either is missing, neither is used. Example: original 100,
                            // KCIcorrection 10, gammacoefficient 2, collarcorrection 1.1,
                            // mudcorrection 1.05 gives (100 - 10) / 2 = 45, then 45 × 1.1 = 49.5,
                            // then 49.5 × 1.05 = 51.975. Without both zones the result is 100 / 2
                            // × 1.1 = 55.
                            if (mudzoneidx >=0 && mudzoneidx2>=0)
                                Filter.value = (float)((Filter.valueoriginal - ProjectBitRunList[runidx].KCIZoneList[mudzoneidx2].KCIcorrection) / ProjectBitRunList[runidx].gammacoefficient * ProjectBitRunList[runidx].collarcorrection * ProjectBitRunList[runidx].MudDensityZoneList[mudzoneidx].mudcorrection);
                            else
                                Filter.value = (float)((Filter.valueoriginal) / ProjectBitRunList[runidx].gammacoefficient * ProjectBitRunList[runidx].collarcorrection);
                            // runid is cast to a byte, so the stored run id keeps only the low
                            // eight bits of runidx.
                            Filter.runid = (byte)runidx;
                            DataRecordShortArrayMaster.Add(Filter);

                            // The second GAMMA record keeps the raw reading as its value and takes
                            // the next record number. With GAMMA and INC both present on the first
                            // line, the corrected gamma record is 0, this copy is 1 and INC is 2.
                            DataRecordShort BC = new DataRecordShort();
                            BC.tagidx = 52;
                            BC.valueoriginal = Filter.valueoriginal;
                            BC.recordnumber = j++;
                            // These depth and drilling-mode fields are copied from the corrected
                            // record, which this method never assigns, so they carry whatever the
                            // DataRecordShort constructor set.
                            BC.depthoriginal = Filter.depthoriginal;
                            BC.datetime = Filter.datetime;
                            BC.drillingmode = Filter.drillingmode;
                            BC.value = Filter.valueoriginal;
                            BC.depth = Filter.depth;
                            DataRecordShortArrayMaster.Add(BC);
                        }
                    }

                    // Each plain tag below follows the same pattern: a fixed column, a fixed
                    // tagidx, a value copied unchanged into value, the record marked visible, and
                    // a record added only when the column parses as a float.
                    if (TagList.Contains("INC"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx=0;
                        float val = -999.25f;
                        if (float.TryParse(temp[9], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    // AZ reads column 10 with tagidx 1. The tag blocks run in a fixed order, and
                    // that order decides the record numbers within a line.
                    if (TagList.Contains("AZ"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx = 1;
                        float val = -999.25f;
                        if (float.TryParse(temp[10], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    if (TagList.Contains("MTF"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx =2;
                        float val = -999.25f;
                        if (float.TryParse(temp[11], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    if (TagList.Contains("GTF"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx =3;
                        float val = -999.25f;
                        if (float.TryParse(temp[12], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    if (TagList.Contains("BT"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx=11;
                        float val = -999.25f;
                        if (float.TryParse(temp[13], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    if (TagList.Contains("GT"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx =15;
                        float val = -999.25f;
                        if (float.TryParse(temp[14], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }

                    // DIP reads column 15. Columns 17 to 22 are not read by any tag block in this
                    // method.
                    if (TagList.Contains("DIP"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx=6;
                        float val = -999.25f;
                        if (float.TryParse(temp[15], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                   
                    if (TagList.Contains("TEMP"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx=7;
                        float val = -999.25f;
                        if (float.TryParse(temp[16], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    // TEMP1, PRES1, TEMP2 and PRES2 read columns 24 to 27 in that order. Their
                    // tagidx values are 16, 18, 17 and 19, so the tagidx does not follow the
                    // column order.
                    if (TagList.Contains("TEMP1"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx =16;
                        float val = -999.25f;
                        if (float.TryParse(temp[24], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    if (TagList.Contains("PRES1"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx = 18;
                        float val = -999.25f;
                        if (float.TryParse(temp[25], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                   
                    if (TagList.Contains("TEMP2"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx = 17;
                        float val = -999.25f;
                        if (float.TryParse(temp[26], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    if (TagList.Contains("PRES2")){
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx = 19;
                        float val = -999.25f;
                        if (float.TryParse(temp[27], out val))
                        {
                            Filter.valueoriginal = val;
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }

                    // The vibration columns 28 to 30 are read as hexadecimal and must start with
                    // "0x"; for example "0x1A" becomes "1A" and then 26. A value without the
                    // prefix skips the tag, while invalid hex after the prefix throws and abandons
                    // the rest of the line.
                    if (TagList.Contains("VIBX"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx=21;
                        if (temp[28].StartsWith("0x"))
                        {
                            Filter.valueoriginal = Convert.ToInt32(temp[28].Replace("0x", ""), 16);
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    if (TagList.Contains("VIBY"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx=22;
                        if (temp[29].StartsWith("0x"))
                        {
                            Filter.valueoriginal = Convert.ToInt32(temp[29].Replace("0x", ""), 16);
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }
                    if (TagList.Contains("VIBZ"))
                    {
                        DataRecordShort Filter = new DataRecordShort();
                        Filter.tagidx = 23;
                        if (temp[30].StartsWith("0x"))
                        {
                            Filter.valueoriginal = Convert.ToInt32(temp[30].Replace("0x", ""), 16);
                            Filter.recordnumber = j++;
                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Filter.visible = true;
                            Filter.value = Filter.valueoriginal;
                            Filter.runid = (byte)runidx;

                            DataRecordShortArrayMaster.Add(Filter);
                        }
                    }

                    // The resistivity section runs only when column 31 has some non-space text and
                    // TRX is listed. Column 31 must parse as a float, and column 32 must parse as
                    // hexadecimal.
                    if (temp[31].Replace(" ", "").Length >0 && TagList.Contains("TRX"))
                    {
                        float mudresistivity;
                        int calibts;
                        if(float.TryParse(temp[31], out mudresistivity))
                        {
                            try{
                                // AllowHexSpecifier takes plain hex digits without a "0x" prefix.
                                // A parse failure here lands in the empty catch, so the TRX record
                                // and all resistivity columns are skipped for this line, while
                                // records from earlier blocks stay.
                                calibts = int.Parse(temp[32].Trim(), System.Globalization.NumberStyles.AllowHexSpecifier);
                                if (TagList.Contains("TRX"))
                                {
                                    DataRecordShort Filter = new DataRecordShort();
                                    Filter.tagidx = 42;
                                    Filter.valueoriginal = mudresistivity;
                                    Filter.recordnumber = j++;
                                    Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                    Filter.visible = true;
                                    Filter.value = Filter.valueoriginal;
                                    Filter.runid = (byte)runidx;
                                    DataRecordShortArrayMaster.Add(Filter);
                                }
                                List<float> raws=new List<float>();
                                // Walks columns 33 to 40. Each column can yield a raw record and a
                                // computed record, paired through the k checks below.
                                for (int k = 33; k < temp.Length; k++)
                                {
                                    float temp2 = -999.25f;
                                    // The column is compared with exactly one space, so an empty
                                    // field or a field with more spaces still goes through. If
                                    // calibts parsed to -999, every resistivity column on the line
                                    // is skipped.
                                    if (temp[k] != " " && calibts!=-999)
                                    {
                                        float temp1;
                                        // When TryParse fails, temp1 becomes 0 and temp2 stays
                                        // -999.25. The paired records below are still added with
                                        // those values if their tag is listed.
                                        if (float.TryParse(temp[k],out temp1))
                                        {
                                            try
                                            {
                                                // The native library is initialised for every parsed
                                                // resistivity value, with fixed library and hardware
                                                // folders. An initialisation failure shows a
                                                // message and stops the load.
                                                WPR_Init(@"E:\WPR\lib\",@"E:\WPR\Hardware\");
                                            }
                                            catch(Exception ex)
                                            {
                                                MessageBox.Show("Please make sure WPRC library files under E:\\WPR are not corrupted");
                                                return false;
                                            }
                                            // Mud_res scales the run's surface mud resistivity by
                                            // the ratio of the offset run surface temperature to
                                            // the offset column-31 value. Example: surface
                                            // resistivity 0.5, surface temperature 25 and a
                                            // column-31 value of 50 give 0.5 × 46.5 / 71.5 ≈
                                            // 0.325.
                                            Mud_res = ProjectBitRunList[runidx].surfacemudresistivity * (ProjectBitRunList[runidx].surfacetemp + 21.5) / (mudresistivity + 21.5);
                                            // The calculation ID is chosen by column, so column 33
                                            // uses CalcIDs[0] and column 40 uses CalcIDs[7]. The
                                            // collar size and hole size come from the current run.
                                            temp2 = WPR_ResCalc(CalcIDs[k-33],(float)temp1,0f,0f,0f,0f, (float)Mud_res, (float)ProjectBitRunList[runidx].collarsize,(float)ProjectBitRunList[runidx].holesize,"");
                                            // Any result from -1000 to -999 inclusive is stored as
                                            // -999.25, so every result in that band ends up with
                                            // one single value.
                                            if (temp2 >= -1000 && temp2 <= -999) temp2 = -999.25f;
                                        }
                                        // Each branch matches one column to one tag name. It adds
                                        // the raw reading first and then the computed value, so
                                        // the raw record always gets the lower of the two
                                        // consecutive record numbers. For example, column 33 with
                                        // ATBHX adds tagidx 26 and then 34.
                                        if (k == 33 && TagList.Contains("ATBHX"))
                                        {
                                            // The raw record stores the parsed column value
                                            // unchanged, which is 0 when the parse failed.
                                            DataRecordShort FilterRaw = new DataRecordShort();
                                            FilterRaw.tagidx = 26;
                                            FilterRaw.valueoriginal = temp1;
                                            FilterRaw.recordnumber = j++;
                                            FilterRaw.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            FilterRaw.visible = true;
                                            FilterRaw.value = FilterRaw.valueoriginal;
                                            FilterRaw.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(FilterRaw);


                                            // The computed record stores the library result, or
                                            // -999.25 when the column did not parse or the result
                                            // fell in the band checked above.
                                            DataRecordShort Filter = new DataRecordShort();
                                            Filter.tagidx = 34;
                                            Filter.valueoriginal = temp2;
                                            Filter.recordnumber = j++;
                                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            Filter.visible = true;
                                            Filter.value = Filter.valueoriginal;
                                            Filter.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(Filter);
                                        }
                                        else if (k == 34 && TagList.Contains("PDBHX"))
                                        {
                                            DataRecordShort FilterRaw = new DataRecordShort();
                                            FilterRaw.tagidx = 28;
                                            FilterRaw.valueoriginal = temp1;
                                            FilterRaw.recordnumber = j++;
                                            FilterRaw.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            FilterRaw.visible = true;
                                            FilterRaw.value = FilterRaw.valueoriginal;
                                            FilterRaw.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(FilterRaw);

                                            DataRecordShort Filter = new DataRecordShort();
                                            Filter.tagidx = 36;
                                            Filter.valueoriginal = temp2;
                                            Filter.recordnumber = j++;
                                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            Filter.visible = true;
                                            Filter.value = Filter.valueoriginal;
                                            Filter.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(Filter);
                                        }
                                        else if (k == 35 && TagList.Contains("ATBSHX"))
                                        {
                                            DataRecordShort FilterRaw = new DataRecordShort();
                                            FilterRaw.tagidx = 27;
                                            FilterRaw.valueoriginal = temp1;
                                            FilterRaw.recordnumber = j++;
                                            FilterRaw.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            FilterRaw.visible = true;
                                            FilterRaw.value = FilterRaw.valueoriginal;
                                            FilterRaw.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(FilterRaw);

                                            DataRecordShort Filter = new DataRecordShort();
                                            Filter.tagidx = 35;
                                            Filter.valueoriginal = temp2;
                                            Filter.recordnumber = j++;
                                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            Filter.visible = true;
                                            Filter.value = Filter.valueoriginal;
                                            Filter.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(Filter);
                                        }
                                        else if (k == 36 && TagList.Contains("PDBSHX"))
                                        {
                                            DataRecordShort FilterRaw = new DataRecordShort();
                                            FilterRaw.tagidx = 29;
                                            FilterRaw.valueoriginal = temp1;
                                            FilterRaw.recordnumber = j++;
                                            FilterRaw.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            FilterRaw.visible = true;
                                            FilterRaw.value = FilterRaw.valueoriginal;
                                            FilterRaw.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(FilterRaw);

                                            DataRecordShort Filter = new DataRecordShort();
                                            Filter.tagidx = 37;
                                            Filter.valueoriginal = temp2;
                                            Filter.recordnumber = j++;
                                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            Filter.visible = true;
                                            Filter.value = Filter.valueoriginal;
                                            Filter.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(Filter);
                                        }
                                        else if (k == 37 && TagList.Contains("ATBLX"))
                                        {
                                            DataRecordShort FilterRaw = new DataRecordShort();
                                            FilterRaw.tagidx = 30;
                                            FilterRaw.valueoriginal = temp1;
                                            FilterRaw.recordnumber = j++;
                                            FilterRaw.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            FilterRaw.visible = true;
                                            FilterRaw.value = FilterRaw.valueoriginal;
                                            FilterRaw.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(FilterRaw);

                                            DataRecordShort Filter = new DataRecordShort();
                                            Filter.tagidx = 38;
                                            Filter.valueoriginal = temp2;
                                            Filter.recordnumber = j++;
                                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            Filter.visible = true;
                                            Filter.value = Filter.valueoriginal;
                                            Filter.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(Filter);
                                        }
                                        else if (k == 38 && TagList.Contains("PDBLX"))
                                        {
                                            DataRecordShort FilterRaw = new DataRecordShort();
                                            FilterRaw.tagidx = 32;
                                            FilterRaw.valueoriginal = temp1;
                                            FilterRaw.recordnumber = j++;
                                            FilterRaw.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            FilterRaw.visible = true;
                                            FilterRaw.value = FilterRaw.valueoriginal;
                                            FilterRaw.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(FilterRaw);

                                            DataRecordShort Filter = new DataRecordShort();
                                            Filter.tagidx = 40;
                                            Filter.valueoriginal = temp2;
                                            Filter.recordnumber = j++;
                                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            Filter.visible = true;
                                            Filter.value = Filter.valueoriginal;
                                            Filter.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(Filter);
                                        }
                                        else if (k == 39 && TagList.Contains("ATBSLX"))
                                        {
                                            DataRecordShort FilterRaw = new DataRecordShort();
                                            FilterRaw.tagidx = 31;
                                            FilterRaw.valueoriginal = temp1;
                                            FilterRaw.recordnumber = j++;
                                            FilterRaw.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            FilterRaw.visible = true;
                                            FilterRaw.value = FilterRaw.valueoriginal;
                                            FilterRaw.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(FilterRaw);

                                            DataRecordShort Filter = new DataRecordShort();
                                            Filter.tagidx = 39;
                                            Filter.valueoriginal = temp2;
                                            Filter.recordnumber = j++;
                                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            Filter.visible = true;
                                            Filter.value = Filter.valueoriginal;
                                            Filter.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(Filter);
                                        }
                                        else if (k == 40 && TagList.Contains("PDBSLX"))
                                        {
                                            DataRecordShort FilterRaw = new DataRecordShort();
                                            FilterRaw.tagidx = 33;
                                            FilterRaw.valueoriginal = temp1;
                                            FilterRaw.recordnumber = j++;
                                            FilterRaw.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            FilterRaw.visible = true;
                                            FilterRaw.value = FilterRaw.valueoriginal;
                                            FilterRaw.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(FilterRaw);

                                            DataRecordShort Filter = new DataRecordShort();
                                            Filter.tagidx = 41;
                                            Filter.valueoriginal = temp2;
                                            Filter.recordnumber = j++;
                                            Filter.datetime = DateTime.ParseExact(temp[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                            Filter.visible = true;
                                            Filter.value = Filter.valueoriginal;
                                            Filter.runid = (byte)runidx;
                                            DataRecordShortArrayMaster.Add(Filter);
                                        }
                                    }

                                }
                            }catch
                            {
                            }
                        }
                    }

                }
                catch (Exception exx)
                {
                    
                }
            }
            // Reaching this point means every line was either accepted, skipped or abandoned
            // without stopping the load.
            return true;
        }


        /// <summary>
        /// Handles two clickable columns of the master grid: column 0 is the range-selection
        /// checkbox and column 5 toggles a single record's visibility. Column 1 is read as the
        /// record number of the row.
        /// </summary>
        private void dataGridViewMaster_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row come with a negative row index and are ignored.
            if (e.RowIndex < 0) return;



            // if you click on the visible checkmark
            if (e.ColumnIndex == 0)
            {
                // The cell value is read before the grid commits the new check state, so a stored
                // false means this row is being checked now.
                if ((bool)dataGridViewMaster.Rows[e.RowIndex].Cells[0].Value == false)
                {
                    // The two indices are kept ordered so that depth1idxmaster is less than
                    // depth2idxmaster whenever both are set. Example: checking row 5 with nothing
                    // selected sets depth1 to 5; checking row 2 next moves 5 into depth2 and puts
                    // 2 in depth1.
                    if (depth1idxmaster == -1 && depth2idxmaster == -1) depth1idxmaster = (int)e.RowIndex;
                    else if (depth1idxmaster == -1)
                    {
                        // Only depth2 is set here. A smaller row becomes depth1; a larger row
                        // pushes the old depth2 down to depth1 and takes its place. A row equal to
                        // depth2 changes nothing.
                        if (e.RowIndex < depth2idxmaster) depth1idxmaster = (int)e.RowIndex;
                        else if (e.RowIndex > depth2idxmaster)
                        {
                            depth1idxmaster = depth2idxmaster;
                            depth2idxmaster = (int)e.RowIndex;
                        }
                    }
                    else if (depth2idxmaster == -1)
                    {
                        // Only depth1 is set here. A larger row becomes depth2; a smaller row
                        // pushes the old depth1 up to depth2 and takes its place.
                        if (e.RowIndex > depth1idxmaster) depth2idxmaster = (int)e.RowIndex;
                        else if (e.RowIndex < depth1idxmaster)
                        {
                            depth2idxmaster = depth1idxmaster;
                            depth1idxmaster = (int)e.RowIndex;
                        }
                    }
                    else
                    {
                        // Both indices are already in use, so the check is undone by writing false
                        // back to the cell. The stored range does not change.
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        dataGridViewMaster.Rows[e.RowIndex].Cells[0].Value = false;
                    }
                }
                else
                {
                    // Unchecking clears whichever index points at this row. The other index stays,
                    // and the range then falls back to a single row.
                    if (e.RowIndex == depth1idxmaster) depth1idxmaster = -1;

                    if (e.RowIndex == depth2idxmaster) depth2idxmaster = -1;
                }

                // With nothing checked, both range boxes show zeros. With one row checked, both
                // boxes get that row's record number, so the range covers just that one record.
                if (depth1idxmaster == -1 && depth2idxmaster == -1)
                {
                    textBoxMasterRecord1.Text = "00000000";
                    textBoxMasterRecord2.Text = "00000000";

                }
                else if (depth1idxmaster == -1)
                {
                    textBoxMasterRecord1.Text = dataGridViewMaster.Rows[depth2idxmaster].Cells[1].Value.ToString();

                    textBoxMasterRecord2.Text = dataGridViewMaster.Rows[depth2idxmaster].Cells[1].Value.ToString();

                }
                else if (depth2idxmaster == -1)
                {
                    textBoxMasterRecord1.Text = dataGridViewMaster.Rows[depth1idxmaster].Cells[1].Value.ToString();

                    textBoxMasterRecord2.Text = dataGridViewMaster.Rows[depth1idxmaster].Cells[1].Value.ToString();
                }
                else
                {
                    // With two rows checked, the lower row's record number goes to the first box
                    // and the higher row's to the second, which keeps the range in ascending
                    // order.
                    textBoxMasterRecord1.Text = dataGridViewMaster.Rows[depth1idxmaster].Cells[1].Value.ToString();

                    textBoxMasterRecord2.Text = dataGridViewMaster.Rows[depth2idxmaster].Cells[1].Value.ToString();

                }


            }
            else if (e.ColumnIndex == 5)// if you click on the visible/invisible button for records of the depth point
            {
                // The per-record toggle works only while depthsetvisible is false.
                if (!depthsetvisible)
                {
                    // Fast path: it assumes grid row e.RowIndex matches the list entry at the same
                    // index, and checks this by comparing record numbers. The new visible flag is
                    // the inverse of the cell's value from before the click.
                    if (DataRecordShortArrayMaster[e.RowIndex].recordnumber == Int32.Parse(dataGridViewMaster.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        DataRecordShortArrayMaster[e.RowIndex].visible = !(bool)(dataGridViewMaster.Rows[e.RowIndex].Cells[5].Value);


                    }
                    else
                    {
                        // Otherwise it searches the list for the first record with the row's
                        // record number and toggles only that one.
                        for (int i = 0; i < DataRecordShortArrayMaster.Count; i++)
                        {
                            if (DataRecordShortArrayMaster[i].recordnumber == Int32.Parse(dataGridViewMaster.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                DataRecordShortArrayMaster[i].visible = !(bool)(dataGridViewMaster.Rows[e.RowIndex].Cells[5].Value);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes every record in the inclusive record-number range from the two text boxes visible,
        /// except those whose drillingmode is 3.
        /// </summary>
        private void buttonVisibleMaster_Click(object sender, EventArgs e)
        {
            // mastersetvisible stays true only while the loop runs and is set back to false before
            // the grid is redrawn.
            mastersetvisible = true;
            try
            {
                // Both text boxes are parsed again for every record. Non-numeric text throws on
                // the first record, so no record changes and the message is shown. With an empty
                // list nothing is parsed and no message appears.
                foreach (DataRecordShort r in DataRecordShortArrayMaster)
                {
                    // set the records in the range to be visible
                    if (r.recordnumber >= Int32.Parse(textBoxMasterRecord1.Text) && r.recordnumber <= Int32.Parse(textBoxMasterRecord2.Text)
                        && r.drillingmode != 3) r.visible = true;
                }
            }
            catch (Exception expt)
            {
                MessageBox.Show("Please input a correct record range");

            }
            mastersetvisible = false;
            // Invalidate asks the grid to repaint, so the rows show the changed visible flags.
            dataGridViewMaster.Invalidate();
        }

        /// <summary>
        /// Mirrors the visible button, but clears the visible flag for records in the same
        /// inclusive range. Records with drillingmode 3 are left unchanged here too.
        /// </summary>
        private void buttonHiddenMaster_Click(object sender, EventArgs e)
        {
            mastersetvisible = true;
            try
            {
                // The range check and parsing are the same as in the visible button. Example: with
                // boxes 10 and 12, records 10, 11 and 12 are hidden unless their drillingmode is
                // 3.
                foreach (DataRecordShort r in DataRecordShortArrayMaster)
                {
                    // set the records in the range to be invisible
                    if (r.recordnumber >= Int32.Parse(textBoxMasterRecord1.Text) && r.recordnumber <= Int32.Parse(textBoxMasterRecord2.Text)
                        && r.drillingmode != 3) r.visible = false;
                }
            }
            catch (Exception expt)
            {
                MessageBox.Show("Please input a correct record range");

            }
            mastersetvisible = false;
            dataGridViewMaster.Invalidate();
        }

        /// <summary>
        /// Hides every record in the list with no range and no drillingmode test, so drillingmode 3
        /// records are hidden as well.
        /// </summary>
        private void buttonHideAllMaster_Click(object sender, EventArgs e)
        {
            mastersetvisible = true;
            try
            {
                foreach (DataRecordShort r in DataRecordShortArrayMaster)
                {
                    // No text is parsed in this loop, so the catch below is reached only if the
                    // loop itself throws.
                    r.visible = false;
                }
            }
            catch (Exception expt)
            {
                MessageBox.Show("Please input a correct record range");

            }
            // The flag reset and repaint follow the same order as the other two buttons.
            mastersetvisible = false;
            dataGridViewMaster.Invalidate();
        }

        
    }
}
