/*
 * Reads three kinds of memory-data text files (resistivity, gamma and directional) and turns each
 * data line into DataRecordShort entries in a separate list for each kind. Each entry is tagged
 * with a fixed tagidx for its column and numbered from a counter that starts at 0 on every load.
 * The three open-file button handlers all follow the same order. They pick a file, call
 * ClearMaster, set the grid RowCount to 0 and call the matching loader. They then increment
 * dataversion when the loader returns true, and finally set RowCount to the size of the refilled
 * list. The loaders depend on shared form state: runidx selects the bit run in ProjectBitRunList
 * that supplies collar, hole, mud, temperature and gamma correction values, and each loader resets
 * its two depth index fields to -1. ProcessDrillingDataRecordArray works separately on DataRecord
 * lists, and its only effect is the valid and visible flags it sets on the records by drilling
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Data;
using System.Linq;

namespace TORMENEX
{
    public partial class FormMemoryData : Form
    {
        // read data from the WPR file
        private bool LoadDataFromWPRFile(string filename, bool todisplay)
        {
            // Channel codes for the native resistivity calculation, indexed by file column minus
            // 4. The eight file columns 4..11 map in order to these eight entries, so reordering
            // this array changes which calibration each column gets.
            uint[] ChannelID = {	
			(uint) 0x1004,	//4100	// NA1, 2MHz Attenuation Phase Difference
			(uint) 0x1006,	//4102	// NA2, 2MHz Attenuation Amplitude Ratio
			(uint) 0x1005,	//4101	// NP1, 400kHz Attenuation Phase Difference
			(uint) 0x1007,	//4103	// NP2, 400kHz Attenuation Amplitude Ratio
			(uint) 0x1008,	//4104	// FNA1,2MHz Phase Shift Long Phase 
			(uint) 0x100A,	//4106	// FNA2,2MHz Phase Shift Short Phase
			(uint) 0x1009,	//4105	// FNP1,400kHz Phase Shift Long Phase 
			(uint) 0x100B	//4107	// FNP2,400kHz Phase Shift Short Phase 
			                                };

            // Both depth indexes are reset to -1 and the list is emptied before the file is read,
            // so a read failure still leaves this loader's state empty rather than holding the
            // previous file.
            depth1idxwpr = -1;
            depth2idxwpr = -1;
            DataRecordShortArrayWPR.Clear();

            string[] lines;

            try
            {
                // The whole file is read into memory at once. Any exception, such as a missing or
                // locked file, produces the message and false, and because the list was already
                // cleared the caller ends up with zero rows.
                lines = File.ReadAllLines(filename);
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to read file: " + e.Message);
                return false;
            }

            // The counter runs across the whole file. A good row uses 17 consecutive numbers, so
            // the third good row gets 34 to 50, and dropped rows use none because every parse
            // happens before the first record is numbered.
            int recordnumber = 0;

            // These two values are read once per file, outside any try, so an out-of-range runidx
            // fails here before any line is looked at.
            float collar_size = (float) ProjectBitRunList[runidx].collarsize;

            float hole_size = (float) ProjectBitRunList[runidx].holesize;

            // The first six lines are header lines and are skipped.
            for (int i = 6; i < lines.Length; i++)
            {
                string line = lines[i];

                // The split is on plain commas with no quote handling. Field 1 is the timestamp,
                // field 2 the temperature, field 3 the hex flag and fields 4 to 11 the eight raw
                // values, and field 0 is not read.
                string[] valuestr = line.Split(',');


                // Any line without exactly 12 comma-separated fields stops the load at that point.
                // Records read before it are kept, and true is still returned, so the caller
                // counts it as a successful load.
                if (valuestr.Length != 12)
                {
                    // A blank trailing line also reaches this branch, because splitting an empty
                    // string gives one field, so the message can appear even for a file whose data
                    // is complete.
                    MessageBox.Show("It is not a correct resistivity data file. Please check");
                    return true;
                }

                // Any exception from here to the end of the row, from a bad date, a bad number or
                // the library calculation, is swallowed by the empty catch below, and the row adds
                // nothing because all 17 records are built only after both value loops finish.
                try
                {
                    DataRecord dr = new DataRecord();

                    // The two-digit-year format is parsed with the invariant culture, so the
                    // separators must be exactly "/" and ":". Only this field is trimmed before
                    // parsing.
                    DateTime datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    // float.Parse and the double.Parse calls below use the current culture, so the
                    // decimal separator expected in the file follows the machine's regional
                    // settings. Surrounding spaces are allowed by their default number style.
                    double temp = float.Parse(valuestr[2]);

                    // AllowHexSpecifier alone accepts no whitespace and no "0x" prefix, which is
                    // why the field is trimmed. For example "1A" parses as 26 and "0x1A" throws,
                    // dropping the row.
                    int flagEnable = Int32.Parse(valuestr[3].Trim(), NumberStyles.AllowHexSpecifier);

                    dr.datetime = datetime;

                    dr.depth = 0.0;

                    dr.sourceid = 2;

                    // The layout of valuelist is fixed: index 0 holds the temperature, 1 to 8 the
                    // raw values of file columns 4 to 11, and 9 to 16 the calibrated values of the
                    // same columns.
                    dr.valuelist = new List<double>();

                    dr.valuelist.Add(temp);

                    for (int v = 4; v < valuestr.Length; v++)
                    {
                        // -999.25 is the null marker. A column holding exactly one space keeps it,
                        // so a row with " " in column 6 stores -999.25 at valuelist[3].
                        double resistivityValue = -999.25;

                        // Only a single space counts as an empty column. Any other text that does
                        // not parse throws, and the whole row is dropped by the catch below.
                        if (valuestr[v] != " ")
                        {
                            resistivityValue = double.Parse(valuestr[v]);
                        }

                        // Blank and parsed values are both added, so this loop always adds eight
                        // entries for a 12-field row.
                        dr.valuelist.Add(resistivityValue);


                    }

                    int j;
                    double factoryCalibratedValue;
                    // The second pass walks the same eight columns in the same order, so
                    // valuelist[9 + k] is the calibrated form of valuelist[1 + k] and uses
                    // ChannelID[k].
                    for (j = 4; j < valuestr.Length; j++)
                    {

                        // The default is set again on each pass, so a blank column or a nonzero
                        // flag cannot carry a value over from the previous column.
                        factoryCalibratedValue = -999.25;

                        // A calibrated value is computed only when the row's hex flag field is
                        // zero; otherwise every calibrated column stays at -999.25.
                        if ((valuestr[j] != " ") && (flagEnable == 0))
                        {
                            // The field is parsed a second time. The first loop has already parsed
                            // the same text, so a bad value would have dropped the row before
                            // reaching this point.
                            double Raw1 = double.Parse(valuestr[j]);
                                                     
                            // Mud resistivity is scaled from surface temperature to the
                            // temperature in this row: Rm = Rs * (Ts + 21.5) / (T + 21.5).
                            // Example: Rs = 0.1, Ts = 25, T = 90 gives 0.1 * 46.5 / 111.5 ≈
                            // 0.0417.
                            Mud_res = ProjectBitRunList[runidx].surfacemudresistivity* (ProjectBitRunList[runidx].surfacetemp + 21.5) / (temp + 21.5);
                            
                            // Mud_res is not declared in this method. It is written once for every
                            // calibrated value, so after the load it holds the value from the last
                            // calibrated column.
                            try
                            {
                                // The library is initialised again for every calibrated value, not
                                // once per file. A failure shows a message and stops the load.
                                WPR_Init(@"E:\WPR\lib\", @"E:\WPR\Hardware\");
                            }
                            catch (Exception ee)
                            {
                                MessageBox.Show("Please make sure WPRC library files under E:\\WPR are not corrupted");
                                return false;
                            }

                            // ChannelID[j - 4] links each column to its code: column 4 uses index
                            // 0 and column 11 uses index 7. The raw value is narrowed to float
                            // before the call, and the four zeros and the empty string are passed
                            // unchanged on every call.
                            factoryCalibratedValue = WPR_ResCalc(ChannelID[j - 4], (float) Raw1, 0.0f, 0.0f, 0.0f, 0.0f,
                                (float)Mud_res, collar_size, hole_size, @"");

                            // Any result between -1000 and -999 is treated as an absent value and
                            // set to the -999.25 null used elsewhere in this file.
                            if ((factoryCalibratedValue >= -1000) && (factoryCalibratedValue <= -999))
                            {
                                // For example, a result of -999.5 or -1000 becomes -999.25, while
                                // -998.9 and -1000.1 pass through unchanged.
                                factoryCalibratedValue = -999.25;
                            }
                        }
                        // The entry is added even when no calculation ran, which keeps the
                        // calibrated block at eight entries and the index positions used below
                        // fixed.
                        dr.valuelist.Add(factoryCalibratedValue);
                    }

                    // A good row has 1 temperature, 8 raw values and 8 calibrated values, 17 in
                    // all. The indexes 0..16 used below depend on this count.
                    if (dr.valuelist.Count != 17)
                    {
                        continue;
                    }

                  
                    DataRecordShort dr_wpr_an;

                    // Every record in a row gets the same timestamp, taken from field 1.
                    dr_wpr_an = new DataRecordShort();

                    // Temperature, valuelist[0], is stored under tag 42. The casts to float keep
                    // the -999.25 marker exact because that number is exactly representable in a
                    // float.
                    dr_wpr_an.tagidx= 42;

                    // Each row becomes 17 tagged records in fixed order: temperature first, then
                    // the raw values, then the calibrated ones. recordnumber rises by one for each
                    // record, not for each row.
                    float value_wpr_an =(float) dr.valuelist[0];

                    dr_wpr_an.valueoriginal = value_wpr_an;

                    dr_wpr_an.recordnumber = recordnumber++;

                    // The timestamp text is parsed again for each record. It is the same string
                    // that already parsed above, so it gives the same time and cannot throw here.
                    dr_wpr_an.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_an.visible = true;

                    dr_wpr_an.value = dr_wpr_an.valueoriginal;

                    // runid is stored as a byte. In C#'s default unchecked context a runidx of 256
                    // would be stored as 0.
                    dr_wpr_an.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_an);

 
                    DataRecordShort dr_wpr_shallow;

                    dr_wpr_shallow = new DataRecordShort();

                    // The raw block goes to tags 26 to 33, but not in file order: valuelist[1..8]
                    // map to 26, 28, 27, 29, 30, 32, 31, 33. Changing the order of these blocks
                    // changes which file column each tag shows.
                    dr_wpr_shallow.tagidx = 26;

                    float value_wpr_sh = (float)dr.valuelist[1];

                    dr_wpr_shallow.valueoriginal = value_wpr_sh;

                    dr_wpr_shallow.recordnumber = recordnumber++;

                    dr_wpr_shallow.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_shallow.visible = true;

                    dr_wpr_shallow.value = dr_wpr_shallow.valueoriginal;

                    dr_wpr_shallow.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_shallow);

                    DataRecordShort dr_wpr_medium;

                    dr_wpr_medium = new DataRecordShort();

                    dr_wpr_medium.tagidx = 28;

                    float value_wpr_med = (float)dr.valuelist[2];

                    dr_wpr_medium.valueoriginal = value_wpr_med;

                    dr_wpr_medium.recordnumber = recordnumber++;

                    dr_wpr_medium.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_medium.visible = true;

                    dr_wpr_medium.value = dr_wpr_medium.valueoriginal;

                    dr_wpr_medium.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_medium);


 
                    DataRecordShort dr_wpr_ad;

                    dr_wpr_ad = new DataRecordShort();

                    dr_wpr_ad.tagidx = 27;

                    float value_wpr_ad = (float)dr.valuelist[3];

                    dr_wpr_ad.valueoriginal = value_wpr_ad;

                    dr_wpr_ad.recordnumber = recordnumber++;

                    dr_wpr_ad.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_ad.visible = true;

                    dr_wpr_ad.value = dr_wpr_ad.valueoriginal;

                    dr_wpr_ad.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_ad);


                    DataRecordShort dr_wpr_psd;

                    dr_wpr_psd = new DataRecordShort();

                    dr_wpr_psd.tagidx = 29;

                    float value_wpr_psd = (float)dr.valuelist[4];

                    dr_wpr_psd.valueoriginal = value_wpr_psd;

                    dr_wpr_psd.recordnumber = recordnumber++;

                    dr_wpr_psd.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_psd.visible = true;

                    dr_wpr_psd.value = dr_wpr_psd.valueoriginal;

                    dr_wpr_psd.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_psd);


                    DataRecordShort dr_wpr_pssh;

                    dr_wpr_pssh = new DataRecordShort();

                    dr_wpr_pssh.tagidx = 30;

                    float value_wpr_pssh = (float)dr.valuelist[5];

                    dr_wpr_pssh.valueoriginal = value_wpr_pssh;

                    dr_wpr_pssh.recordnumber = recordnumber++;

                    dr_wpr_pssh.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_pssh.visible = true;

                    dr_wpr_pssh.value = dr_wpr_pssh.valueoriginal;

                    dr_wpr_pssh.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_pssh);


                    DataRecordShort dr_wpr_psmd;

                    dr_wpr_psmd = new DataRecordShort();

                    dr_wpr_psmd.tagidx = 32;

                    float value_wpr_psmd = (float)dr.valuelist[6];

                    dr_wpr_psmd.valueoriginal = value_wpr_psmd;

                    dr_wpr_psmd.recordnumber = recordnumber++;

                    dr_wpr_psmd.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_psmd.visible = true;

                    dr_wpr_psmd.value = dr_wpr_psmd.valueoriginal;

                    dr_wpr_psmd.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_psmd);



                    DataRecordShort dr_wpr_pmmd;

                    dr_wpr_pmmd = new DataRecordShort();

                    dr_wpr_pmmd.tagidx = 31;

                    float value_wpr_pmmd = (float)dr.valuelist[7];

                    dr_wpr_pmmd.valueoriginal = value_wpr_pmmd;

                    dr_wpr_pmmd.recordnumber = recordnumber++;

                    dr_wpr_pmmd.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_pmmd.visible = true;

                    dr_wpr_pmmd.value = dr_wpr_pmmd.valueoriginal;

                    dr_wpr_pmmd.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_pmmd);




                    DataRecordShort dr_wpr_amshort;

                    dr_wpr_amshort = new DataRecordShort();

                    dr_wpr_amshort.tagidx = 33;

                    // valuelist[8] is the last raw value, from file column 11, and it closes the
                    // raw block under tag 33.
                    float value_wpr_amsh = (float)dr.valuelist[8];

                    dr_wpr_amshort.valueoriginal = value_wpr_amsh;

                    dr_wpr_amshort.recordnumber = recordnumber++;

                    dr_wpr_amshort.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_amshort.visible = true;

                    dr_wpr_amshort.value = dr_wpr_amshort.valueoriginal;

                    dr_wpr_amshort.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_amshort);




                    DataRecordShort dr_wpr_ammed;

                    dr_wpr_ammed = new DataRecordShort();

                    dr_wpr_ammed.tagidx = 34;

                    // valuelist[9] is the first calibrated value, from file column 4 with
                    // ChannelID[0]. The calibrated block maps valuelist[9..16] to tags 34, 36, 35,
                    // 37, 38, 40, 39, 41.
                    float value_wpr_ammed = (float)dr.valuelist[9];

                    dr_wpr_ammed.valueoriginal = value_wpr_ammed;

                    dr_wpr_ammed.recordnumber = recordnumber++;

                    dr_wpr_ammed.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_ammed.visible = true;

                    dr_wpr_ammed.value = dr_wpr_ammed.valueoriginal;

                    dr_wpr_ammed.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_ammed);




                    DataRecordShort dr_wpr_psshort;

                    dr_wpr_psshort = new DataRecordShort();

                    dr_wpr_psshort.tagidx = 36;

                    float value_wpr_psshort = (float)dr.valuelist[10];

                    dr_wpr_psshort.valueoriginal = value_wpr_psshort;

                    dr_wpr_psshort.recordnumber = recordnumber++;

                    dr_wpr_psshort.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_psshort.visible = true;

                    dr_wpr_psshort.value = dr_wpr_psshort.valueoriginal;

                    dr_wpr_psshort.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_psshort);




                    DataRecordShort dr_wpr_psmid;

                    dr_wpr_psmid = new DataRecordShort();

                    dr_wpr_psmid.tagidx = 35;

                    float value_wpr_psmid = (float)dr.valuelist[11];

                    dr_wpr_psmid.valueoriginal = value_wpr_psmid;

                    dr_wpr_psmid.recordnumber = recordnumber++;

                    dr_wpr_psmid.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_psmid.visible = true;

                    dr_wpr_psmid.value = dr_wpr_psmid.valueoriginal;

                    dr_wpr_psmid.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_psmid);



                    DataRecordShort dr_wpr_ampdif;

                    dr_wpr_ampdif = new DataRecordShort();

                    dr_wpr_ampdif.tagidx = 37;

                    float value_wpr_ampdif = (float)dr.valuelist[12];

                    dr_wpr_ampdif.valueoriginal = value_wpr_ampdif;

                    dr_wpr_ampdif.recordnumber = recordnumber++;

                    dr_wpr_ampdif.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_ampdif.visible = true;

                    dr_wpr_ampdif.value = dr_wpr_ampdif.valueoriginal;

                    dr_wpr_ampdif.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_ampdif);


                    DataRecordShort dr_wpr_phsdif;

                    dr_wpr_phsdif = new DataRecordShort();

                    dr_wpr_phsdif.tagidx = 38;

                    float value_wpr_phsdif = (float)dr.valuelist[13];

                    dr_wpr_phsdif.valueoriginal = value_wpr_phsdif;

                    dr_wpr_phsdif.recordnumber = recordnumber++;

                    dr_wpr_phsdif.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_phsdif.visible = true;

                    dr_wpr_phsdif.value = dr_wpr_phsdif.valueoriginal;

                    dr_wpr_phsdif.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_phsdif);



                    DataRecordShort dr_wpr_ComAvgAtt;

                    dr_wpr_ComAvgAtt = new DataRecordShort();

                    dr_wpr_ComAvgAtt.tagidx = 40;

                    // valuelist[14] is the calibrated value of file column 9 and is stored under
                    // tag 40. Entries 15 and 16 follow under tags 39 and 41.
                    float value_wpr_ComAvgAtt = (float)dr.valuelist[14];

                    dr_wpr_ComAvgAtt.valueoriginal = value_wpr_ComAvgAtt;

                    dr_wpr_ComAvgAtt.recordnumber = recordnumber++;

                    dr_wpr_ComAvgAtt.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_ComAvgAtt.visible = true;

                    dr_wpr_ComAvgAtt.value = dr_wpr_ComAvgAtt.valueoriginal;

                    dr_wpr_ComAvgAtt.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_ComAvgAtt);


                    DataRecordShort dr_wpr_ComAvgPhs;

                    dr_wpr_ComAvgPhs = new DataRecordShort();

                    dr_wpr_ComAvgPhs.tagidx = 39;

                    float value_wpr_ComAvgPhs = (float)dr.valuelist[15];

                    dr_wpr_ComAvgPhs.valueoriginal = value_wpr_ComAvgPhs;

                    dr_wpr_ComAvgPhs.recordnumber = recordnumber++;

                    dr_wpr_ComAvgPhs.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_ComAvgPhs.visible = true;

                    dr_wpr_ComAvgPhs.value = dr_wpr_ComAvgPhs.valueoriginal;

                    dr_wpr_ComAvgPhs.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_ComAvgPhs);

                    DataRecordShort dr_wpr_ComAvg40At;

                    dr_wpr_ComAvg40At = new DataRecordShort();

                    dr_wpr_ComAvg40At.tagidx = 41;

                    float value_wpr_ComAvg40At = (float)dr.valuelist[16];

                    dr_wpr_ComAvg40At.valueoriginal = value_wpr_ComAvg40At;

                    dr_wpr_ComAvg40At.recordnumber = recordnumber++;

                    dr_wpr_ComAvg40At.datetime = DateTime.ParseExact(valuestr[1].Trim(), "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    dr_wpr_ComAvg40At.visible = true;

                    dr_wpr_ComAvg40At.value = dr_wpr_ComAvg40At.valueoriginal;

                    dr_wpr_ComAvg40At.runid = (byte)runidx;

                    DataRecordShortArrayWPR.Add(dr_wpr_ComAvg40At);




                }
                catch (Exception e)
                {

                }


            }

            // The method reaches here with true even if nothing was added, for example for a file
            // with only the six header lines or with every row dropped.
            return true;
        }


        // read data from the gamma File
        private bool LoadDataFromGammaFile(string filename, bool todisplay)
        {
            // The same reset as the resistivity loader, applied to the gamma depth indexes and
            // list.
            depth1idxgamma = -1;
            depth2idxgamma = -1;
            DataRecordShortArrayGamma.Clear();

            // The empty array is replaced on a successful read. On a failed read the method
            // returns before it is used.
            string[] lines = new string[0];

            try
            {
                 lines = File.ReadAllLines(filename);
            }
            catch (Exception e)
            { 
                MessageBox.Show("Failed to read file: " + e.Message);
                return false;
            }



            // Each parsed sample takes two numbers, an even one for its tag 20 record and the next
            // odd one for its tag 52 copy. With no failed samples, the k-th sample in the file
            // gets 2k and 2k + 1.
            int recordnumber = 0;


            // The first two lines are headers. A 5-field line is skipped without a message. Any
            // other field count except 65 stops the load.
            for (int i = 2; i < lines.Length; i++)
            {
                string line = lines[i];

                // Field 1 is checked for length, field 2 holds the row time and fields 4 to 64
                // hold the samples. Fields 0 and 3 are not read.
                string[] valuestr = line.Split(',');


                // A blank line splits into one field, so it reaches the 65 test below and stops
                // the load with the message.
                if (valuestr.Length != 5)
                {
                    if (valuestr.Length != 65)
                    {
                        MessageBox.Show("It is not a correct gamma data file. Please check");
                        return true;
                    }

                    // Lines whose field 1 is longer than 10 characters are skipped without a
                    // message.
                    if (valuestr[1].Length <= 10)
                    {
                        try
                        {
                            // This file uses a four-digit year and month-first order, unlike the
                            // resistivity file. A bad time throws before any sample is added, so
                            // the whole line adds nothing.
                            DateTime datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            // A row holds 61 samples in fields 4..64. The first sample is stamped
                            // with the row time, and each later one is GammaInterval seconds after
                            // the one before. Example: interval 10 gives 12:00:00, 12:00:10, and
                            // so on.
                            TimeSpan Interval = new TimeSpan(0, 0,GammaInterval);

                            // 61 samples span 60 intervals, so with interval 10 the last sample of
                            // a row is 600 seconds after the row time.
                            for (int j = 4; j < 65; j++)
                            {
                                DataRecordShort dr = new DataRecordShort();

                                dr.tagidx = 20;

                                // TryParse overwrites this starting value with 0 when parsing
                                // fails, but in that case the record is not added, so the marker
                                // never reaches the list.
                                float value = -999.25f;

                                // The last 7 characters of each sample field are cut off before
                                // parsing. A field shorter than 7 characters throws, and the rest
                                // of that row is lost. The time still moves forward for samples
                                // that fail to parse.
                                if (float.TryParse(valuestr[j].Substring(0,valuestr[j].Length-7), out value))
                                {
                                    dr.valueoriginal = value;

                                    dr.recordnumber = recordnumber++;

                                    dr.datetime = datetime;

                                    dr.visible = true;

                                    // -1 means no zone applies. It stays -1 when a zone list is
                                    // empty or every zone starts after the sample.
                                    int findmudw=-1;

                                    int findKcl = -1;

                                    // Both zone lists are searched from the end. The match is the
                                    // highest index whose zone time is at or before the sample
                                    // time.
                                    for (int find = ProjectBitRunList[runidx].MudDensityZoneList.Count - 1; find >= 0; find--)
                                    {
                                        if (ProjectBitRunList[runidx].MudDensityZoneList[find].datetime <= dr.datetime)
                                        {
                                            findmudw = find;
                                            break;
                                        }
                                    }

                                    for (int findk = ProjectBitRunList[runidx].KCIZoneList.Count - 1; findk >= 0; findk--)
                                    {
                                        if (ProjectBitRunList[runidx].KCIZoneList[findk].datetime <= dr.datetime)
                                        {
                                            findKcl = findk;
                                            break;
                                        }
                                    }
                                    // The full correction is applied only when both a mud-density
                                    // zone and a KCl zone are found: (raw - KCl) / coefficient *
                                    // collar * mud. Otherwise the value is raw / coefficient *
                                    // collar. Example: raw 100, KCl 10, coefficient 2, collar 1.1,
                                    // mud 1.05 gives 45 * 1.1 * 1.05 ≈ 51.98.
                                    if ((findmudw >= 0) && (findKcl >= 0))
                                    {
                                        
                                        dr.value =  (float) (( dr.valueoriginal - ProjectBitRunList[runidx].KCIZoneList[findKcl].KCIcorrection) / 
                                            ProjectBitRunList[runidx].gammacoefficient *
                                            ProjectBitRunList[runidx].collarcorrection *
                                            ProjectBitRunList[runidx].MudDensityZoneList[findmudw].mudcorrection);
                                    }
                                    else
                                    {
                                        // This branch is also taken when only one of the two zones
                                        // was found, so a mud zone alone does not change the
                                        // value.
                                        dr.value = (float)(dr.valueoriginal  / ProjectBitRunList[runidx].gammacoefficient *
                                            ProjectBitRunList[runidx].collarcorrection);
                                    }

                                    // runid is set only on the corrected record. The tag 52 copy
                                    // below sets neither runid nor visible.
                                    dr.runid = (byte)runidx;

                                    DataRecordShortArrayGamma.Add(dr);



                                    // A second, uncorrected copy of the same sample is stored
                                    // under tag 52. It gets its own recordnumber, so one sample
                                    // uses two numbers.
                                    DataRecordShort dr_mwd = new DataRecordShort();

                                    dr_mwd.tagidx = 52;

                                    dr_mwd.valueoriginal = dr.valueoriginal;

                                    dr_mwd.recordnumber = recordnumber++;

                                    // depthoriginal, drillingmode and depth are copied from dr,
                                    // which this method never sets, so the copy carries the same
                                    // values dr was created with.
                                    dr_mwd.depthoriginal = dr.depthoriginal;

                                    dr_mwd.datetime = dr.datetime;

                                    dr_mwd.drillingmode = dr.drillingmode;

                                    // The copy stores the raw sample as its value, with no KCl,
                                    // coefficient, collar or mud correction.
                                    dr_mwd.value = dr.valueoriginal;

                                    dr_mwd.depth = dr.depth;

                                    DataRecordShortArrayGamma.Add(dr_mwd);
                                }



                                // The time advances after every field, parsed or not, so a sample
                                // always keeps the time slot that matches its field position in
                                // the row.
                                datetime = datetime + Interval;
                            }

                        }
                        catch (Exception e)
                        {

                        }

                    }

                }

            }

            // true is returned whenever the file could be read, including when a wrong field count
            // stopped the load early.
            return true;
            
        }


        // read data from the directiona file
        private bool LoadDataFromDirectionalFile(string filename, bool todisplay)
        {
                     
            // The same reset pattern, applied to the directional depth indexes and list.
            depth1idxdirectional = -1;
            depth2idxdirectional = -1;
            DataRecordShortArrayDirectional.Clear();

            string[] lines;

            try
            {
                lines = File.ReadAllLines(filename);
            }
            catch (Exception e)
            {              
                // Unlike the other two loaders, this message does not include the exception text.
                MessageBox.Show("Failed to read data file. Please check");              
                return false;
            }
           

            // The counter moves only when a field parses, so records that are added get
            // consecutive numbers across lines.
            int recordnumber = 0;

            // The first two lines are headers. Any line without exactly 19 fields stops the load,
            // keeps what was read, and returns true.
            for (int i = 2; i < lines.Length; i++)
            {
                string line = lines[i];
                DataRecord dr = new DataRecord();
          

                // Fields 4 to 10 and field 17 give the values, field 2 the time and field 1 the
                // length check. The other fields are not read.
                string[] valuestr = line.Split(',');


                if (valuestr.Length != 19)
                {
                    MessageBox.Show("It is not a correct directional data file. Please check");
                    return true;
                }

            
                // A line whose field 1 is longer than 10 characters is skipped without a message
                // and uses no record numbers.
                if (valuestr[1].Length <= 10)
                {

                    try
                    {
               
                        // Field 4 is stored under tag 1. The rest map as field 5 to tag 0, 6 to 2,
                        // 7 to 3, 8 to 11, 9 to 15, 10 to 6 and 17 to 7.
                        DataRecordShort drGamma = new DataRecordShort();

                        drGamma.tagidx = 1;

                        float value = -999.25f;

                        // Each field becomes a record only if it parses. A bad field is skipped
                        // without using a recordnumber. A bad date throws and drops the rest of
                        // that line.
                        if (float.TryParse(valuestr[4], out value))
                        {
                            drGamma.valueoriginal = value;

                            // The number is taken before the time is parsed. If the time then
                            // throws, this number has been used with no record added, and the next
                            // line continues from the advanced counter.
                            drGamma.recordnumber = recordnumber++;

                            drGamma.datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            drGamma.visible = true;

                            drGamma.value = drGamma.valueoriginal;

                            drGamma.runid = (byte)runidx;

                            DataRecordShortArrayDirectional.Add(drGamma);
                        }
                        

                        DataRecordShort dr_temp;
                        dr_temp = new DataRecordShort();
                        // Field 5 is stored under tag 0, which comes before tag 1 in tag order
                        // even though it is handled second.
                        dr_temp.tagidx = 0;

                        float value_temp = -999.25f;

                        if (float.TryParse(valuestr[5], out value_temp))
                        {
                            dr_temp.valueoriginal = value_temp;

                            dr_temp.recordnumber = recordnumber++;

                            dr_temp.datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            dr_temp.visible = true;

                            dr_temp.value = dr_temp.valueoriginal;

                            dr_temp.runid = (byte)runidx;

                            DataRecordShortArrayDirectional.Add(dr_temp);
                        }


                        DataRecordShort dr_azm1;

                        dr_azm1 = new DataRecordShort();

                        dr_azm1.tagidx = 2;

                        float value_azm1 = -999.25f;

                        // Fields 6 and 7 are stored under tags 2 and 3 in the same pattern: the
                        // record is added only if the field parses as a float under the current
                        // culture.
                        if (float.TryParse(valuestr[6], out value_azm1))
                        {
                            dr_azm1.valueoriginal = value_azm1;

                            dr_azm1.recordnumber = recordnumber++;

                            dr_azm1.datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            dr_azm1.visible = true;

                            dr_azm1.value = dr_azm1.valueoriginal;

                            dr_azm1.runid = (byte)runidx;

                            DataRecordShortArrayDirectional.Add(dr_azm1);
                        }


                        DataRecordShort dr_azm2;

                        dr_azm2 = new DataRecordShort();

                        dr_azm2.tagidx = 3;

                        float value_azm2 = -999.25f;

                        if (float.TryParse(valuestr[7], out value_azm2))
                        {
                            dr_azm2.valueoriginal = value_azm2;

                            dr_azm2.recordnumber = recordnumber++;

                            dr_azm2.datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            dr_azm2.visible = true;

                            dr_azm2.value = dr_azm2.valueoriginal;

                            dr_azm2.runid = (byte)runidx;

                            DataRecordShortArrayDirectional.Add(dr_azm2);
                        }


                        DataRecordShort dr_magtf;

                        dr_magtf = new DataRecordShort();

                        dr_magtf.tagidx = 11;

                        float value_magtf = -999.25f;

                        // Field 8 goes to tag 11 and field 9 to tag 15, so the tag numbers are not
                        // in the same order as the field positions.
                        if (float.TryParse(valuestr[8], out value_magtf))
                        {
                            dr_magtf.valueoriginal = value_magtf;

                            dr_magtf.recordnumber = recordnumber++;

                            dr_magtf.datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            dr_magtf.visible = true;

                            dr_magtf.value = dr_magtf.valueoriginal;

                            dr_magtf.runid = (byte)runidx;

                            DataRecordShortArrayDirectional.Add(dr_magtf);
                        }

                        DataRecordShort dr_afmag;

                        dr_afmag = new DataRecordShort();

                        dr_afmag.tagidx = 15;

                        float value_afmag = -999.25f;

                        if (float.TryParse(valuestr[9], out value_afmag))
                        {
                            dr_afmag.valueoriginal = value_afmag;

                            dr_afmag.recordnumber = recordnumber++;

                            dr_afmag.datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            dr_afmag.visible = true;

                            dr_afmag.value = dr_afmag.valueoriginal;

                            dr_afmag.runid = (byte)runidx;

                            DataRecordShortArrayDirectional.Add(dr_afmag);
                        }

                        DataRecordShort dr_dip;

                        dr_dip = new DataRecordShort();

                        dr_dip.tagidx = 6;

                        float value_dip = -999.25f;

                        if (float.TryParse(valuestr[10], out value_dip))
                        {
                            dr_dip.valueoriginal = value_dip;

                            dr_dip.recordnumber = recordnumber++;

                            dr_dip.datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            dr_dip.visible = true;

                            dr_dip.value = dr_dip.valueoriginal;

                            dr_dip.runid = (byte)runidx;

                            DataRecordShortArrayDirectional.Add(dr_dip);
                        }

                         DataRecordShort dr_toolface;

                         dr_toolface = new DataRecordShort();

                         dr_toolface.tagidx = 7;

                         float value_toolface = -999.25f;

                         // Toolface comes from field 17, not from the fields that come next in
                         // order after field 10.
                         if (float.TryParse(valuestr[17], out value_toolface))
                         {
                             dr_toolface.valueoriginal = value_toolface;

                             dr_toolface.recordnumber = recordnumber++;

                             dr_toolface.datetime = DateTime.ParseExact(valuestr[2].Trim(), "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            dr_toolface.visible = true;

                            dr_toolface.value = dr_toolface.valueoriginal;

                            dr_toolface.runid = (byte)runidx;

                            DataRecordShortArrayDirectional.Add(dr_toolface);
                         }



                    }
                    catch (Exception e)
                    {
        
                    }
                    
                }

            }
            // As with the other loaders, true does not mean every line produced records.
            return true;
        }

        /// <summary>
        /// Walks the records in time order and uses drilling mode and depth to decide which ones
        /// stay valid and visible. It returns nothing, and its only lasting effect is on the flags
        /// of the DataRecord objects it is given.
        /// </summary>
        private void ProcessDrillingDataRecordArray(List<DataRecord> DataRecordArray)
        {
            // The sort builds a new list and leaves the caller's list order unchanged. The
            // DataRecord objects are shared, though, so the valid and visible flags set below do
            // reach the caller.
            DataRecordArray = DataRecordArray.OrderBy(x => x.datetime).ToList();

            List<DataRecord> deepestreamingrecordlist = new List<DataRecord>();
            // Holds the accepted records of the current streaming run. It is emptied whenever that
            // run ends by a stop, tripout or circulating record, or at the end of the list.
            List<DataRecord> deepestreammingrecordarray = new List<DataRecord>();

            
            // The depth of the last accepted streaming record. Each later streaming record in the
            // same run is compared with it.
            double deepestreamdepth = 0.0;
            bool streaminghavearecord = false;

            List<DataRecord> deepesttripoutrecordlist = new List<DataRecord>();
            // The tripout counterpart of the streaming depth. It is compared with each later
            // tripout record in the same run.
            double deepestTripoutDepth = 0.0;
            bool tripoutHaveARecord = false;

            for (int i = 0; i < DataRecordArray.Count; i++)
            {

                DataRecord dr = DataRecordArray[i];

                // Records already marked invalid are skipped and do not reset the run tracking.
                // The run-start tests below look only at the previous record's mode, whether or
                // not that record was valid.
                if (dr.valid == true)
                {
                    switch (dr.drillingmode)
                    {
                        
                        // Mode 0 is written as a literal, not as a DrillingMode member. Stop
                        // records are made visible but keep their existing valid flag.
                        case 0:  // Stop drilling
                            if (streaminghavearecord)
                            {
                                deepestreammingrecordarray.Clear();

                                streaminghavearecord = false;
                            }
                            if (tripoutHaveARecord)
                            {
                                deepesttripoutrecordlist.Clear();
                                tripoutHaveARecord = false;
                            }
                            //point continue to next depth
                            dr.visible = true;
                            break;


                        case (int)global::TORMENEX.DrillingMode.streamingin:  ////Streaming
                            if (tripoutHaveARecord)
                            {
                                deepesttripoutrecordlist.Clear();
                                tripoutHaveARecord = false;
                            }
                            // The first record of a streaming run sets the reference depth. After
                            // that, a record deeper than the last accepted one is hidden and
                            // marked invalid. Example: depths 100, 98, 99 keep 100 and 98 and hide
                            // 99.
                            if ((i == 0) || ((i > 0) && (DataRecordArray[i - 1].drillingmode != (int)global::TORMENEX.DrillingMode.streamingin)))
                            {

                                deepestreammingrecordarray.Add(dr);

                                double depth = dr.depth;

                                deepestreamdepth = dr.depth;

                                streaminghavearecord = true;
                            }
                            else
                            {
                                // Equal depth counts as accepted. Depths 100, 100, 101 keep both
                                // 100s and hide 101.
                                if (dr.depth > deepestreamdepth)
                                {
                                    dr.visible = false;
                                    dr.valid = false;
                                }
                                else
                                {
                                    deepestreammingrecordarray.Add(dr);

                                    // Accepted records are explicitly set visible and valid, which
                                    // undoes any earlier hidden state on that object.
                                    dr.visible = true;

                                    dr.valid =true;

                                    deepestreamdepth = dr.depth;

                                    streaminghavearecord = true;
                                }
                            }


                            break;

                        case (int)global::TORMENEX.DrillingMode.tripout: //tripout
                            if (streaminghavearecord)
                            {
                                deepestreammingrecordarray.Clear();
                                streaminghavearecord = false;
                            }
                            // Tripout is the mirror case. A record shallower than the last
                            // accepted depth is hidden, so the accepted depths never go down.
                            if ((i == 0) || ((i > 0) && (DataRecordArray[i - 1].drillingmode != (int)global::TORMENEX.DrillingMode.tripout)))
                            {
                                deepesttripoutrecordlist.Add(dr);

                                double depth = dr.depth;

                                deepestTripoutDepth = dr.depth;

                                tripoutHaveARecord = true;
                            }
                            else
                            {
                                // For example, depths 50, 52, 51 keep 50 and 52 and hide 51. An
                                // equal depth, such as 52 again, is kept.
                                if (dr.depth < deepestTripoutDepth)
                                {
                                    dr.visible = false;
                                    dr.valid = false;
                                }
                                else
                                {
                                    deepesttripoutrecordlist.Add(dr);

                                    deepestTripoutDepth = dr.depth;

                                    dr.visible = true;

                                    dr.valid = true;

                                    tripoutHaveARecord = true;
                                }
                            }

                            break;


                        // Circulating records are marked invalid but their visible flag is not
                        // changed. Like stop, this resets both streaming and tripout tracking.
                        case (int)global::TORMENEX.DrillingMode.circulating:  
                            if (streaminghavearecord)
                            {
                                deepestreammingrecordarray.Clear();
                                streaminghavearecord = false;
                            }
                            if (tripoutHaveARecord)
                            {
                                deepesttripoutrecordlist.Clear();
                                tripoutHaveARecord = false;
                            }

                            //point continue to next depth
                            dr.valid = false;
                            break;
                         
                        // Other modes change no flags and do not clear run tracking. A later
                        // streaming or tripout record still starts a new run because its previous
                        // record has a different mode.
                        default:    
                            break;
                    
                    }
                }
            

            }

            // Any run still open at the end of the list is closed the same way a stop record would
            // close it.
            if (streaminghavearecord)
            {
                deepestreammingrecordarray.Clear();
                streaminghavearecord = false;
            }
            if (tripoutHaveARecord)
            {
                deepesttripoutrecordlist.Clear();
                tripoutHaveARecord = false;
            }
        }

        /// <summary>
        /// Returns the first index whose DataTag matches exactly (case-sensitive), or -1 if none
        /// does.
        /// </summary>
        private int GetTagIdx(string tag)
        {
            // A linear scan, so with duplicate DataTag values only the first can ever be returned.
            for (int i = 0; i < RelogProjectTags.Count; i++)
            {
                if (RelogProjectTags[i].DataTag == tag)
                {
                    return i;
                }
            }

            return -1;
        }

        private void buttoncancel_Click(object sender, EventArgs e)
        {
            // Closes the form without any loading or saving of its own.
            Close();
            
        }

        private void labelProjectName_Click(object sender, EventArgs e)
        {

        }

        private void textBoxDepth1_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxDepth2_TextChanged(object sender, EventArgs e)
        {

        }

        private void buttonGetDepth_Click(object sender, EventArgs e)
        {
           

        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void buttonOK_Click_1(object sender, EventArgs e)
        {

        }

        private void dataGridViewDataDirectional_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Checkbox edits in columns 0 and 4 are committed right away so the value change is
            // raised without the user leaving the cell.
            if ((dataGridViewDataDirectional.CurrentCellAddress.X == 0) || (dataGridViewDataDirectional.CurrentCellAddress.X == 4))
            {
                if (dataGridViewDataDirectional.IsCurrentCellDirty)
                {
                    dataGridViewDataDirectional.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Index 0 selects the first tab of tabControlOpenFile.
            tabControlOpenFile.SelectedIndex = 0;
            
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void buttonOpenDirectionalFile_Click(object sender, EventArgs e)
        {
         
            // The two strings are joined with no separator added, so ProjectFolder must already
            // end with a path separator for this to name the project's subfolder.
            string lastdatafoldername = ProjectFolder + CurrentProjectName;
            openFileDialogMemoryData.Filter = "Data files in CSV format(*.csv)|*.csv";

            // If the project's subfolder does not exist, the dialog starts in ProjectFolder
            // itself.
            if (Directory.Exists(lastdatafoldername))
            {
                openFileDialogMemoryData.InitialDirectory = lastdatafoldername;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }
            if (openFileDialogMemoryData.ShowDialog() == DialogResult.OK)
            {
                // The master data is cleared before a new file is loaded. It is also cleared if
                // the user later cancels, as can happen in the gamma handler.
                ClearMaster();

                // The chosen path is recorded before loading, so it is kept even if the load then
                // fails.
                textBoxDirectionalFileName = openFileDialogMemoryData.FileName;

                // The grid is emptied before the loader clears and refills the list, and RowCount
                // is set again from the new count afterwards.
                dataGridViewDataDirectional.RowCount = 0;
                
                if (!LoadDataFromDirectionalFile(openFileDialogMemoryData.FileName, true))
                {
                    MessageBox.Show("Failed to load the memory file");
                }
                else
                {
                    // Because the loader returns true even when a bad line stops it early, a
                    // partly read file still increments dataversion. Only a failed file read
                    // leaves it unchanged.
                    dataversion++;
                }
                // The grid row count is set from the record list even when loading fails, so
                // whatever was loaded before the error is shown.
                dataGridViewDataDirectional.RowCount = DataRecordShortArrayDirectional.Count;

            }
            
        }

        private void labelRunName_Click(object sender, EventArgs e)
        {

        }

        private void comboBoxBitRun_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void buttonOpenDirectionalFile_Click_1(object sender, EventArgs e)
        {
      
        }

        private void textBoxDirectionalFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void tabPageFle_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged_1(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void buttonOpenDirectionalFile_Click_2(object sender, EventArgs e)
        {

        }

        private void buttonOpenGammaFile_Click(object sender, EventArgs e)
        {
            string lastdatafoldername = ProjectFolder + CurrentProjectName;
            openFileDialogMemoryData.Filter = "Data files in CSV format(*.csv)|*.csv";

            if (Directory.Exists(lastdatafoldername))
            {
                openFileDialogMemoryData.InitialDirectory = lastdatafoldername;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }
            if (openFileDialogMemoryData.ShowDialog() == DialogResult.OK)
            {
                // ClearMaster runs before the interval is checked, so a bad interval leaves the
                // master data cleared even though no file is loaded.
                ClearMaster();
   
                try
                {
                    // The interval is parsed before loading because each gamma row is spread
                    // across 61 time steps that use it.
                    GammaInterval = Int32.Parse(textBoxGammaInterval.Text);
                }
                catch (Exception e1)
                {
                    MessageBox.Show("Please input a valid Interval value ");
                    // Returning here skips the loader and the RowCount updates, so the previous
                    // gamma list and grid stay as they were.
                    return;
                }

                textBoxGammaFileName = openFileDialogMemoryData.FileName;

                // The same grid sequence as the directional handler: empty the grid, load, then
                // size it to the new list.
                dataGridViewDataGamma.RowCount = 0;

                // The gamma loader returns false only when the file cannot be read. A wrong field
                // count or a bad line still counts as a success.
                if (!LoadDataFromGammaFile(openFileDialogMemoryData.FileName, true))
                {
                    MessageBox.Show("Failed to load the memory file");                
                }
                else
                {
                    dataversion++;
                }

                // The row count includes both the tag 20 and tag 52 records, so it is twice the
                // number of parsed samples.
                dataGridViewDataGamma.RowCount = DataRecordShortArrayGamma.Count;

            }
        }

        private void dataGridViewDataGamma_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only checkbox edits in columns 0 and 5 are committed immediately. Edits in other
            // columns are committed when the user leaves the cell.
            if ((dataGridViewDataGamma.CurrentCellAddress.X == 0) || (dataGridViewDataGamma.CurrentCellAddress.X == 5))
            {
                // Column 0 of the current row is cast to a checkbox cell. If that column type is
                // changed, this cast will throw.
                DataGridViewCheckBoxCell ch1 =(DataGridViewCheckBoxCell) dataGridViewDataGamma.CurrentRow.Cells[0];
                if (dataGridViewDataGamma.IsCurrentCellDirty)
                {
                    dataGridViewDataGamma.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void buttonOpenWPRFile_Click(object sender, EventArgs e)
        {
            string lastdatafoldername = ProjectFolder + CurrentProjectName;
            // Resistivity files are chosen with a .txt filter, while the other two kinds use .csv.
            openFileDialogMemoryData.Filter = "Resistivity data files(*.txt)|*.txt";

            if (Directory.Exists(lastdatafoldername))
            {
                openFileDialogMemoryData.InitialDirectory = lastdatafoldername;
            }
            else
            {
                openFileDialogMemoryData.InitialDirectory = ProjectFolder;
            }
            if (openFileDialogMemoryData.ShowDialog() == DialogResult.OK)
            {
                // The master data is cleared before the resistivity load, the same as in the other
                // two handlers.
                ClearMaster();
     
                textBoxWPRFileName = openFileDialogMemoryData.FileName;

                dataGridViewWPR.RowCount = 0;

                // This loader also returns false when the calculation library fails to initialise.
                // In that case the user sees that message followed by this one.
                if (!LoadDataFromWPRFile(openFileDialogMemoryData.FileName, true))
                {
                    MessageBox.Show("Failed to load the memory file");                    
                }
                else
                {
                    dataversion++;
                }

                // After a library failure part-way through, the records from rows completed before
                // the failure are still counted and shown.
                dataGridViewWPR.RowCount = DataRecordShortArrayWPR.Count;

             }
        }


        
    }
}
