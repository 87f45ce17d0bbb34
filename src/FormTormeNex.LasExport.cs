/*
 * Exports the form's visible data records to a LAS 2.0 text file, with the index column set to
 * measured depth, true vertical depth or elapsed seconds. SaveReportAsLAS does all the work on a
 * background thread while ShowDialog blocks the calling thread. The worker raises the shared
 * isProcessRunning flag and writes the version, well, curve and data sections in that fixed order.
 * It then queues the dialog's close so the method can return the file name it captured. Data rows
 * come either from merging records that share an index value or from linear interpolation onto a
 * fixed step grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Threading;
using System.Drawing.Printing;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Writes the visible records to a LAS 2.0 file on a worker thread while a modal progress
        /// dialog blocks the caller. It returns the written file name followed by a newline, or an
        /// empty string when no visible record exists or the write failed. YAxisType selects the
        /// index column: 0 is measured depth, 1 is true vertical depth, and any other value is
        /// elapsed seconds. A step of 0 writes the rows as recorded, and a positive step resamples
        /// them onto a fixed grid.
        /// </summary>
        private string SaveReportAsLAS(string filename, System.Collections.Generic.List<CurveTag> curvetaglist, DataFilter df, double step, int YAxisType, bool includeTVD)
        {
            // The dialog is created on the calling thread and shown from it, so the worker closes
            // it through BeginInvoke on the dialog's own thread.
            ProgressDialog progressDialog = new ProgressDialog();
            progressDialog.Text = "Creating LAS report...";
            // files is captured by the worker lambda and read only after ShowDialog returns. It
            // gets the file name once a write starts, and the catch sets it back to empty on
            // failure.
            string files = "";
            // The whole export runs inside this lambda, which reads form state directly:
            // DataRecordShortArray, DepthMin, DepthMax, CurrentPlotInfo and headerInfo.
            Thread thread = new Thread(() =>
                {
                    // isProcessRunning is a form field shared with other code. It stays true for
                    // the whole run and is cleared only as the worker's last step, after the
                    // dialog close has been queued.
                    isProcessRunning = true;
                    progressDialog.UpdateLabel("Creating LAS report...");
                    // ts and te start as the moment the worker begins. The depth branches replace
                    // them with the first and last sorted records' times. The time branch replaces
                    // ts with the first record's time, and te only when an end time is checked.
                    DateTime ts = DateTime.Now;
                    DateTime te = DateTime.Now;
                    // dmin and dmax matter only when step is positive, where they place the
                    // resampling grid. They take the filter's depths when checked and otherwise
                    // the form's DepthMin and DepthMax.
                    double dmin = 0, dmax = 0;
                    if (df.CheckStartDepth)
                    {
                        dmin = df.StartDepth;
                    }
                    else
                    {
                        dmin = DepthMin;
                    }
                    if (df.CheckEndDepth)
                    {
                        dmax = df.EndDepth;
                    }
                    else
                    {
                        dmax = DepthMax;
                    }
                    // mind and maxd are the index range written as STRT and STOP, and they clip or
                    // lay out the data rows. They stay 0 when no visible record exists, but
                    // nothing is written in that case.
                    double mind = 0, maxd = 0;
                    List<DataRecordShort> DataList = new List<DataRecordShort>();
                    // Measured depth axis. The list is sorted ascending by depth, so both the
                    // merging pass and the interpolation scan can walk it forward only.
                    if (YAxisType == 0)
                    {
                        // Only records flagged visible are exported. Each record holds one value
                        // for one tag (tagidx) together with its depth, TVD and time, so one depth
                        // can span several records, one per tag.
                        DataList = DataRecordShortArray.Where(x => x.visible).OrderBy(x => x.depth).ToList();
                        if (DataList.Count > 0)
                        {
                            // Because the list is sorted by depth, ts and te are the times of the
                            // shallowest and deepest records, not the earliest and latest ones.
                            // They feed the DATE and TIME header lines.
                            ts = DataList[0].datetime;
                            mind = DataList[0].depth;
                            maxd = DataList[DataList.Count - 1].depth;
                            te = DataList[DataList.Count - 1].datetime;
                            // A checked filter bound replaces the data's own extent, so the
                            // written range can be wider or narrower than the records. Records
                            // outside it are skipped during the merging pass.
                            if (df.CheckStartDepth)
                            {
                                mind = df.StartDepth;
                            }
                            if (df.CheckEndDepth)
                            {
                                maxd = df.EndDepth;
                            }
                            if (df.CheckStartTime)
                            {
                                ts = df.StartTime;
                            }
                            if (df.CheckEndTime)
                            {
                                te = df.EndTime;
                            }
                        }
                        // With a positive step the range is rebuilt from dmin and dmax snapped
                        // down to whole multiples of step, and this replaces the values chosen
                        // above. For example, dmin 1003.7 and step 0.5 give floor(2007.4) = 2007,
                        // so mind is 1003.5. The grid then ends at or below dmax.
                        if (step > 0)
                        {
                            mind = Math.Floor(dmin / step) * step;
                            maxd = Math.Floor(dmax / step) * step;
                        }
                    }
                    else if (YAxisType == 1)
                    {
                        // TVD axis. The list is sorted by tvdepth and the range comes from the
                        // smallest and largest TVD. A checked start or end depth from the filter
                        // still replaces those bounds.
                        DataList = DataRecordShortArray.Where(x => x.visible).OrderBy(x => x.tvdepth).ToList();
                        if (DataList.Count > 0)
                        {
                            ts = DataList[0].datetime;
                            mind = DataList[0].tvdepth;
                            maxd = DataList[DataList.Count - 1].tvdepth;
                            te = DataList[DataList.Count - 1].datetime;
                            if (df.CheckStartDepth)
                            {
                                mind = df.StartDepth;
                            }
                            if (df.CheckEndDepth)
                            {
                                maxd = df.EndDepth;
                            }
                            if (df.CheckStartTime)
                            {
                                ts = df.StartTime;
                            }
                            if (df.CheckEndTime)
                            {
                                te = df.EndTime;
                            }
                        }
                        // Same snapping as the measured depth axis. The filter's depths or
                        // DepthMin and DepthMax are used here as TVD bounds.
                        if (step > 0)
                        {
                            mind = Math.Floor(dmin / step) * step;
                            maxd = Math.Floor(dmax / step) * step;
                        }
                    }
                    else
                    {
                        // Elapsed-time axis. The list is sorted by datetime, and the index is
                        // seconds since ts, so mind is always 0. A positive step is not snapped
                        // here; the grid simply runs from 0 to maxd.
                        DataList = DataRecordShortArray.Where(x => x.visible).OrderBy(x => x.datetime).ToList();
                        if (DataList.Count > 0)
                        {
                            ts = DataList[0].datetime;
                            if (df.CheckStartTime)
                            {
                                ts = df.StartTime;
                            }
                            mind = 0;
                            // For example, a first record at 10:00:00 and a last record at
                            // 10:02:30, with no times checked, give maxd 150. A checked end time
                            // replaces it with that time's offset from ts.
                            maxd = (DataList[DataList.Count - 1].datetime - ts).TotalSeconds;
                            if (df.CheckEndTime)
                            {
                                maxd = (df.EndTime - ts).TotalSeconds;
                                te = df.EndTime;
                            }

                        }
                    }
                    // FNULL is what a missing cell is written as: -999.25 when optionForNULL is 2,
                    // and 0 for any other option. Inside the method -999.25 always marks a missing
                    // value, whatever FNULL is.
                    float FNULL = 0;
                    if (df.optionForNULL == 2)
                    {
                        FNULL = -999.25f;
                    }
                    try
                    {
                        // With no visible record nothing is written and files stays empty. That
                        // empty string is how the caller learns that no export happened.
                        if (DataList.Count > 0)
                        {
                            // This is the only progress update in the method. When writing ends,
                            // the dialog is closed rather than advanced.
                            progressDialog.UpdateProgress(40);
                            // The name is recorded before the file is opened. If opening or
                            // writing throws, the catch below clears it again.
                            files += Path.GetFileName(filename) + Environment.NewLine;
                            // StreamWriter creates the file or overwrites an existing one. The
                            // using block disposes the writer even when an exception escapes to
                            // the catch, and the partly written file is left in place.
                            using (StreamWriter writer = new StreamWriter(filename))
                            {
                                // The version section is fixed text. WRAP NO means each data row
                                // is one text line, which is how every row below is written.
                                writer.WriteLine("~VERSION INFORMATION");
                                writer.WriteLine(" VERS.                 2.0:   CWLS LOG ASCII STANDARD - VERSION 2.0");
                                writer.WriteLine(" WRAP.                  NO:   ONE LINE PER DEPTH STEP");
                                writer.WriteLine("~WELL INFORMATION BLOCK");
                                writer.WriteLine("#MNEM.UNIT        DATA              DESCRIPTION OF MNEMONIC");
                                writer.WriteLine("#---------    -------------         ------------------------");
                                // {1,-35:0.000} writes the value with three decimals, left-aligned
                                // and padded to 35 characters, so STRT 0 prints as 0.000. The time
                                // axis labels its unit S, and the depth axes use
                                // CurrentPlotInfo.DepthUnit on all three lines.
                                if (YAxisType == 2)
                                {
                                    writer.WriteLine(" STRT.{0,-4}    {1,-35:0.000} : START TIME", "S", mind);
                                    writer.WriteLine(" STOP.{0,-4}    {1,-35:0.000} : STOP TIME", "S", maxd);
                                    // A step of 0 is written as 0.000, which in LAS means the rows
                                    // are not spaced evenly.
                                    writer.WriteLine(" STEP.{0,-4}    {1,-35:0.000} : STEP VALUE", "S", step);
                                }
                                else
                                {
                                    writer.WriteLine(" STRT.{0,-4}    {1,-35:0.000} : START DEPTH", CurrentPlotInfo.DepthUnit, mind);
                                    writer.WriteLine(" STOP.{0,-4}    {1,-35:0.000} : STOP DEPTH", CurrentPlotInfo.DepthUnit, maxd);
                                    writer.WriteLine(" STEP.{0,-4}    {1,-35:0.000} : STEP VALUE", CurrentPlotInfo.DepthUnit, step);
                                }
                                // The NULL line states FNULL as 0.000 or -999.250, the same value
                                // that empty cells in the data section hold.
                                writer.WriteLine(" NULL.        {0,-35:0.000} : NULL VALUE", FNULL);
                                
                                // The well values come from headerInfo and are padded like the
                                // numbers. API and SRVC are always written empty.
                                writer.WriteLine(" COMP.        {0,-35} : COMPANY NAME", headerInfo.Company);
                                writer.WriteLine(" WELL.        {0,-35} : WELL NAME", headerInfo.Well);
                                writer.WriteLine(" FLD.         {0,-35} : FIELD NAME", headerInfo.Field);
                                writer.WriteLine(" LOC.         {0,-35} : LOCATION", headerInfo.WellLocation);
                                writer.WriteLine(" API.         {0,-35} : API REFERENCE NUMBER", "");
                                writer.WriteLine(" CTRY.        {0,-35} : COUNTRY", headerInfo.Country);
                                writer.WriteLine(" CNTY.        {0,-35} : COUNTY",headerInfo.County);
                                writer.WriteLine(" STAT.        {0,-35} : STATE", headerInfo.State);
                                writer.WriteLine(" SRVC.        {0,-35} : SERVICE COMPANY", "");
                                // DATE and TIME both come from ts, formatted day/month/year and
                                // 24-hour time. The description column shows the format in braces.
                                string s = ts.ToString("dd/MM/yyyy");
                                writer.WriteLine(" DATE.        {0,-35} : {1}", s, "Service DATE {dd/MM/yyyy}");
                                s = ts.ToString("HH:mm:ss");
                                writer.WriteLine(" TIME.        {0,-35} : {1}", s, "Service Time {HH:mm:ss}");
                                writer.WriteLine(" UWI.         {0,-35} : UNIQUE WELL IDENTIFIER", headerInfo.WellID);


                                writer.WriteLine("~CURVE INFORMATION");
                                writer.WriteLine("#MNEM.UNIT      API CODE      CURVE DESCRIPTION");
                                writer.WriteLine("#---------    -------------   ------------------------------");
                                // tagno numbers the curve lines from 1 in column order, and
                                // curvenames collects the same mnemonics for the ~A line. Both
                                // must grow together, or the header and the data columns stop
                                // matching.
                                int tagno = 1;
                                string curvenames = "";
                                // The index curve always comes first. On the measured depth and
                                // time axes an optional TVD column follows it. On the TVD axis TVD
                                // is the index itself, so includeTVD adds nothing there, and the
                                // data writers below leave it out in the same way.
                                if (YAxisType == 0)
                                {
                                    writer.WriteLine("{0,-20}               :  {1}  {2}", "DEPTH." + CurrentPlotInfo.DepthUnit, tagno, "DEPTH");
                                    curvenames += "   DEPTH";
                                    tagno++;
                                    if (includeTVD)
                                    {
                                        writer.WriteLine("{0,-20}               :  {1}  {2}", "TVD." + CurrentPlotInfo.DepthUnit, tagno, "TRUE VERTICAL DEPTH");
                                        curvenames += "   TVD";
                                        tagno++;
                                    }
                                }
                                else if (YAxisType == 1)
                                {
                                    writer.WriteLine("{0,-20}               :  {1}  {2}", "TVD." + CurrentPlotInfo.DepthUnit, tagno, "TRUE VERTICAL DEPTH");
                                    curvenames += "   TVD";
                                    tagno++;
                                }
                                else
                                {
                                    writer.WriteLine("{0,-20}               :  {1}  {2}", "ETIM.S", tagno, "ELAPSED TIME");
                                    curvenames += "   ETIM";
                                    tagno++;
                                    if (includeTVD)
                                    {
                                        writer.WriteLine("{0,-20}               :  {1}  {2}", "TVD." + CurrentPlotInfo.DepthUnit, tagno, "TRUE VERTICAL DEPTH");
                                        curvenames += "   TVD";
                                        tagno++;
                                    }
                                }

                                // Adds one column per requested curve, in list order. Every data
                                // row below fills its columns in this same order, using GetTagIdx
                                // to map each curve's DataTag to a slot.
                                for (int i = 0; i < curvetaglist.Count; i++)
                                {
                                    writer.WriteLine("{0,-20}               :  {1}  {2}", curvetaglist[i].DataTag + "." + curvetaglist[i].Unit, tagno, curvetaglist[i].Description);
                                    curvenames += "   " + curvetaglist[i].DataTag;
                                    tagno++;
                                }
                                // ~A ends the header. The mnemonics that follow are the column
                                // titles, each one preceded by three spaces like the values in the
                                // rows.
                                writer.WriteLine("~A" + curvenames);

                                string oneline = "";
                                // With step 0 the rows follow the records. Consecutive in-range
                                // records with an equal index value are merged into one pending
                                // row, which is flushed when a record with a different index value
                                // arrives.
                                if (step == 0)
                                {
                                    // currentavgarray holds the pending row's values by tag index
                                    // and is cleared after each flush. oldavgarray keeps the last
                                    // value ever seen for each tag and is never cleared. Both have
                                    // 100 slots with -999.25 as empty, so a tagidx of 100 or more
                                    // throws and the catch clears files.
                                    List<double> currentavgarray = new List<double>();
                                    for (int i = 0; i < 100; i++)
                                    {
                                        currentavgarray.Add(-999.25);
                                    }
                                    List<double> oldavgarray = new List<double>();
                                    for (int i = 0; i < 100; i++)
                                    {
                                        oldavgarray.Add(-999.25);
                                    }
                                    // currentd and oldd start at the -999.25 marker so the first
                                    // in-range record opens the pending row. After that, currentd
                                    // holds the row's measured depth and oldd its TVD.
                                    float currentd = -999.25F, oldd = -999.25F;
                                    DateTime currentt = ts;
                                    for (int i = 0; i < DataList.Count; i++)
                                    {
                                        DataRecordShort item = DataList[i];
                                        switch (YAxisType)
                                        {
                                            case (int)0:
                                                // Records outside [mind, maxd] are skipped and leave
                                                // the pending row alone. Rows are grouped by exact
                                                // float equality of depth, so depths that differ in
                                                // any digit become separate rows.
                                                if (item.depth < mind || item.depth > maxd)
                                                {
                                                    continue;
                                                }
                                                // No row is pending yet, so this record opens one
                                                // with its depth and TVD.
                                                if (currentd == -999.25)
                                                {
                                                    currentd = item.depth;
                                                    oldd = item.tvdepth;
                                                    if (item.value != -999.25)
                                                    {
                                                        // A later record for the same tag at the same depth
                                                        // overwrites this slot. The row therefore keeps the
                                                        // last value, not an average.
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }
                                                }
                                                else if (currentd == item.depth)
                                                {
                                                    if (item.value != -999.25)
                                                    {
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }
                                                }
                                                else
                                                {
                                                    // The depth changed, so the pending row is written
                                                    // before the new record starts a new one. The last
                                                    // pending row is written after the loop.
                                                    oneline = currentd.ToString("F3");

                                                    // The TVD column takes oldd, the TVD of the first
                                                    // record in the pending row.
                                                    if (includeTVD)
                                                    {
                                                        oneline += "   " + oldd.ToString("F3");
                                                    }
                                                    // linedatavalid notes whether any curve had a value
                                                    // at this exact depth. Each cell takes the fresh
                                                    // value if there is one. Otherwise it repeats the
                                                    // tag's last seen value when optionForNULL is 0, and
                                                    // falls back to FNULL. Example: tag A reads 5 at
                                                    // depth 100 and nothing at 101, so with option 0 the
                                                    // 101 row shows 5.000 for A.
                                                    bool linedatavalid = false;
                                                    for (int k = 0; k < curvetaglist.Count; k++)
                                                    {
                                                        int tagid = GetTagIdx(curvetaglist[k].DataTag);
                                                        if (currentavgarray[tagid] != -999.25)
                                                        {
                                                            linedatavalid = true;
                                                            oneline += "   " + currentavgarray[tagid].ToString("F3");
                                                        }
                                                        else if (df.optionForNULL == 0 && oldavgarray[tagid] != -999.25)
                                                        {
                                                            oneline += "   " + oldavgarray[tagid].ToString("F3");
                                                        }
                                                        else
                                                        {
                                                            oneline += "   " + FNULL.ToString("F3");
                                                        }
                                                    }

                                                    {
                                                        // A row made up only of repeated or null cells is
                                                        // dropped, unless the record that triggers the flush
                                                        // is the first or last one in DataList.
                                                        if (linedatavalid || i == 0 || i == DataList.Count - 1)
                                                        {
                                                            writer.WriteLine(oneline);
                                                        }
                                                    }

                                                    currentd = item.depth;
                                                    oldd = item.tvdepth;

                                                    // Only the pending values are cleared. oldavgarray
                                                    // keeps its values, so repeating last values still
                                                    // works for later rows.
                                                    for (int j = 0; j < 100; j++)
                                                    {
                                                        currentavgarray[j] = -999.25;
                                                    }
                                                    if (item.value != -999.25)
                                                    {
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }

                                                }
                                                break;
                                            case (int)1:
                                                // TVD axis: the same merging, keyed on tvdepth. oldd
                                                // is the key and the row's index, so no separate TVD
                                                // column is written.
                                                if (item.tvdepth < mind || item.tvdepth > maxd)
                                                {
                                                    continue;
                                                }
                                                if (oldd == -999.25)
                                                {
                                                    currentd = item.depth;
                                                    oldd = item.tvdepth;

                                                    if (item.value != -999.25)
                                                    {
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }
                                                }
                                                else if (oldd == item.tvdepth)
                                                {
                                                    if (item.value != -999.25)
                                                    {
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }
                                                }
                                                else
                                                {
                                                    // The row starts with the pending TVD. The cells
                                                    // then follow the same three-way choice as on the
                                                    // measured depth axis.
                                                    oneline = oldd.ToString("F3");

                                                    bool linedatavalid = false;
                                                    for (int k = 0; k < curvetaglist.Count; k++)
                                                    {
                                                        int tagid = GetTagIdx(curvetaglist[k].DataTag);
                                                        if (currentavgarray[tagid] != -999.25)
                                                        {
                                                            linedatavalid = true;
                                                            oneline += "   " + currentavgarray[tagid].ToString("F3");
                                                        }
                                                        else if (df.optionForNULL == 0 && oldavgarray[tagid] != -999.25)
                                                        {
                                                            oneline += "   " + oldavgarray[tagid].ToString("F3");
                                                        }
                                                        else
                                                        {
                                                            oneline += "   " + FNULL.ToString("F3");
                                                        }
                                                    }

                                                    {
                                                        if (linedatavalid || i == 0 || i == DataList.Count - 1)
                                                        {
                                                            writer.WriteLine(oneline);
                                                        }
                                                    }

                                                    currentd = item.depth;
                                                    oldd = item.tvdepth;

                                                    for (int j = 0; j < 100; j++)
                                                    {
                                                        currentavgarray[j] = -999.25;
                                                    }
                                                    if (item.value != -999.25)
                                                    {
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }

                                                }
                                                break;
                                            case (int)2:
                                                // Time axis: records outside [ts, te] are skipped,
                                                // and rows are grouped by identical timestamps.
                                                if (item.datetime < ts || item.datetime > te)
                                                {
                                                    continue;
                                                }
                                                if (currentt.Year == 1970)
                                                {
                                                    currentt = item.datetime;
                                                    currentd = item.depth;
                                                    oldd = item.tvdepth;

                                                    if (item.value != -999.25)
                                                    {
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }
                                                }
                                                else if (currentt == item.datetime)
                                                {
                                                    if (item.value != -999.25)
                                                    {
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }
                                                }
                                                else
                                                {
                                                    // The index is seconds since ts. For example,
                                                    // currentt 10:00:12.5 with ts 10:00:00 writes
                                                    // 12.500. The TVD column, if asked for, takes oldd
                                                    // from the row's first record.
                                                    oneline = (currentt - ts).TotalSeconds.ToString("F3");
                                                    if (includeTVD)
                                                    {
                                                        oneline += "   " + oldd.ToString("F3");
                                                    }
                                                    bool linedatavalid = false;
                                                    for (int k = 0; k < curvetaglist.Count; k++)
                                                    {
                                                        int tagid = GetTagIdx(curvetaglist[k].DataTag);
                                                        if (currentavgarray[tagid] != -999.25)
                                                        {
                                                            linedatavalid = true;
                                                            oneline += "   " + currentavgarray[tagid].ToString("F3");
                                                        }
                                                        else if (df.optionForNULL == 0 && oldavgarray[tagid] != -999.25)
                                                        {
                                                            oneline += "   " + oldavgarray[tagid].ToString("F3");
                                                        }
                                                        else
                                                        {
                                                            oneline += "   " + FNULL.ToString("F3");
                                                        }
                                                    }

                                                    {
                                                        if (linedatavalid || i == 0 || i == DataList.Count - 1)
                                                        {
                                                            writer.WriteLine(oneline);
                                                        }
                                                    }

                                                    currentt = item.datetime;
                                                    currentd = item.depth;
                                                    oldd = item.tvdepth;

                                                    for (int j = 0; j < 100; j++)
                                                    {
                                                        currentavgarray[j] = -999.25;
                                                    }
                                                    if (item.value != -999.25)
                                                    {
                                                        currentavgarray[(int)(item.tagidx)] = item.value;
                                                        oldavgarray[(int)(item.tagidx)] = item.value;
                                                    }

                                                }
                                                break;
                                        }


                                    }
                                    // The last pending row, which no index change wrote.
                                    if (currentavgarray.Any(x => x != -999.25))
                                    {
                                        // Picks the index in the same way each switch case does:
                                        // measured depth, TVD, or seconds since ts. No
                                        // linedatavalid test is needed, because the Any check
                                        // above already requires a fresh value in the pending row.
                                        oneline = YAxisType == 0 ? currentd.ToString("F3") : YAxisType == 1 ? oldd.ToString("F3") : (currentt - ts).TotalSeconds.ToString("F3");
                                        // The TVD column is added on every axis except TVD, which
                                        // keeps this row's columns the same as the rows the switch
                                        // wrote.
                                        if (includeTVD && YAxisType != 1)
                                        {
                                            oneline += "   " + oldd.ToString("F3");
                                        }
                                        for (int k = 0; k < curvetaglist.Count; k++)
                                        {
                                            int tagid = GetTagIdx(curvetaglist[k].DataTag);
                                            if (currentavgarray[tagid] != -999.25)
                                            {
                                                oneline += "   " + currentavgarray[tagid].ToString("F3");
                                            }
                                            else if (df.optionForNULL == 0 && oldavgarray[tagid] != -999.25)
                                            {
                                                oneline += "   " + oldavgarray[tagid].ToString("F3");
                                            }
                                            else
                                            {
                                                oneline += "   " + FNULL.ToString("F3");
                                            }
                                        }
                                        writer.WriteLine(oneline);
                                    }
                                }
                                else
                                {
                                    // The resampled path. Each grid row holds [index, optional
                                    // TVD, one column per curve], all starting at FNULL, which a
                                    // grid cell with no bracketing sample keeps.
                                    if (YAxisType == 1)
                                    {
                                        // Every cell starts at FNULL. Grid values are stored as
                                        // float, so comparisons with the samples below are made at
                                        // float precision.
                                        List<List<float>> listdefine = new List<List<float>>();
                                        // Each grid point is mind plus a whole number of steps, so
                                        // no rounding builds up along the grid. For example, mind
                                        // 1000, maxd 1010 and step 2.5 give 1000, 1002.5, ..., 1010,
                                        // which is 5 rows.
                                        for (int n = 0; n <= Math.Round((maxd - mind) / step, 6); n++)
                                        {
                                            float dep = (float)(mind + n * step);
                                            List<float> t = new List<float>();
                                            t.Add(dep);
                                            t.AddRange(Enumerable.Repeat(FNULL, curvetaglist.Count));
                                            listdefine.Add(t);
                                        }
                                        // strt is the column of the first curve. It is 1 here,
                                        // because the TVD axis never adds a TVD column.
                                        int strt = 1;
                                        for (int j = 0; j < curvetaglist.Count; j++)
                                        {
                                            int tagid = GetTagIdx(curvetaglist[j].DataTag);
                                            int k = 0;
                                            // findl is the last sample of this tag below the
                                            // grid point. Like k it carries over between grid
                                            // rows, so grid points between the same two samples
                                            // are all interpolated between them.
                                            int findl = -1;
                                            // DataList is sorted by tvdepth and k never moves
                                            // back, so each tag costs one pass over DataList plus
                                            // one check per grid row. The scan stops at the first
                                            // valid sample of this tag at or beyond the grid
                                            // point.
                                            for (int i = 0; i < listdefine.Count; i++)
                                            {

                                                for (; k < DataList.Count; k++)
                                                {
                                                    if (DataList[k].value != -999.25 && DataList[k].tagidx == tagid)
                                                    {
                                                        if (DataList[k].tvdepth >= listdefine[i][0]) break;
                                                        findl = k;
                                                    }
                                                }
                                                // If k reached the end, no sample of this tag lies
                                                // at or beyond the grid point. The cell then keeps
                                                // FNULL, and so does every later row for this tag.
                                                if (k < DataList.Count)
                                                {
                                                    if (findl == -1)
                                                        listdefine[i][j + strt] = DataList[k].value;
                                                    else
                                                    {
                                                        // Before the tag's first sample, that sample's value
                                                        // is copied with no extrapolation. Otherwise the
                                                        // value is linear between findl and k: samples of 10
                                                        // at TVD 1000 and 20 at TVD 1004 give
                                                        // (20-10)*(1002-1000)/(1004-1000)+10 = 15 at grid
                                                        // point 1002. A sample exactly on the grid point
                                                        // gives its own value.
                                                        float tr = -999.25F;
                                                        if (findl == k)
                                                            tr = DataList[k].value;
                                                        else
                                                            tr = ((DataList[k].value - DataList[findl].value) * (listdefine[i][0] - DataList[findl].tvdepth)
                                                                / (DataList[k].tvdepth - DataList[findl].tvdepth) + DataList[findl].value);
                                                        listdefine[i][j + strt] = tr;
                                                    }
                                                }
                                            }

                                        }
                                        // Each grid row becomes one line: the index, then every
                                        // cell in F3 format joined by three spaces, in the column
                                        // order of the curve section.
                                        for (int i = 0; i < listdefine.Count; i++)
                                        {
                                            StringBuilder sb = new StringBuilder();
                                            sb.Append(listdefine[i][0].ToString("F3"));
                                            for (int j = 1; j < listdefine[i].Count; j++)
                                            {
                                                sb.Append("   " + listdefine[i][j].ToString("F3"));
                                            }
                                            writer.WriteLine(sb.ToString());
                                        }
                                    }
                                    else if (YAxisType == 0)
                                    {
                                        List<List<float>> listdefine = new List<List<float>>();
                                        // Rounding to six places guards the grid count against
                                        // division error. With mind 0, maxd 0.3 and step 0.1,
                                        // 0.3/0.1 is 2.9999999999999996, which rounds to 3, so
                                        // four rows from 0 to 0.3 are made and not three.
                                        for (int n = 0; n <= Math.Round((maxd - mind) / step, 6); n++)
                                        {
                                            float dep = (float)(mind + n * step);
                                            List<float> t = new List<float>();
                                            t.Add(dep);
                                            if (includeTVD)
                                                t.Add(FNULL);
                                            t.AddRange(Enumerable.Repeat(FNULL, curvetaglist.Count));
                                            listdefine.Add(t);
                                        }
                                        int strt = 1;
                                        // The TVD column is interpolated against measured depth
                                        // from any record that has a TVD, whatever its tag. It
                                        // fills column 1, ahead of the curves.
                                        if (includeTVD)
                                        {
                                            for (int i = 0; i < listdefine.Count; i++)
                                            {
                                                // Unlike the curve scan below, k restarts at 0 for
                                                // every grid row, so this pass rescans DataList from
                                                // the start for each row.
                                                int k = 0;
                                                int findl = -1;
                                                for (; k < DataList.Count; k++)
                                                {
                                                    if (DataList[k].tvdepth != -999.25)
                                                    {
                                                        if (DataList[k].depth >= listdefine[i][0]) break;
                                                        findl = k;
                                                    }
                                                }
                                                // Past the last record with a TVD the cell keeps
                                                // FNULL. Before the first one it copies that
                                                // record's TVD.
                                                if (k < DataList.Count)
                                                {
                                                    if (findl == -1)
                                                        listdefine[i][1] = DataList[k].tvdepth;
                                                    else
                                                    {
                                                        // Linear in measured depth. For example, TVD 990 at
                                                        // depth 1000 and 994 at depth 1010 give 992 at grid
                                                        // depth 1005.
                                                        float tr = -999.25F;
                                                        if (findl == k)
                                                            tr = DataList[k].tvdepth;
                                                        else
                                                            tr = ((DataList[k].tvdepth - DataList[findl].tvdepth) * (listdefine[i][0] - DataList[findl].depth)
                                                                / (DataList[k].depth - DataList[findl].depth) + DataList[findl].tvdepth);
                                                        listdefine[i][1] = tr;
                                                    }
                                                }
                                            }
                                            // The curves shift right by one column to make room
                                            // for TVD.
                                            strt = 2;
                                        }
                                        // The same per-tag forward scan as on the TVD axis, keyed
                                        // on measured depth, which is also DataList's sort order.
                                        for (int j = 0; j < curvetaglist.Count; j++)
                                        {
                                            int tagid = GetTagIdx(curvetaglist[j].DataTag);
                                            int k = 0;
                                            int findl = -1;
                                            for (int i = 0; i < listdefine.Count; i++)
                                            {

                                                for (; k < DataList.Count; k++)
                                                {
                                                    if (DataList[k].value != -999.25 && DataList[k].tagidx == tagid)
                                                    {
                                                        if (DataList[k].depth >= listdefine[i][0]) break;
                                                        findl = k;
                                                    }
                                                }
                                                if (k < DataList.Count)
                                                {
                                                    if (findl == -1)
                                                        listdefine[i][j + strt] = DataList[k].value;
                                                    else
                                                    {
                                                        float tr = -999.25F;
                                                        if (findl == k)
                                                            tr = DataList[k].value;
                                                        else
                                                            tr = ((DataList[k].value - DataList[findl].value) * (listdefine[i][0] - DataList[findl].depth)
                                                                / (DataList[k].depth - DataList[findl].depth) + DataList[findl].value);
                                                        listdefine[i][j + strt] = tr;
                                                    }
                                                }
                                            }

                                        }
                                        for (int i = 0; i < listdefine.Count; i++)
                                        {
                                            StringBuilder sb = new StringBuilder();
                                            sb.Append(listdefine[i][0].ToString("F3"));
                                            for (int j = 1; j < listdefine[i].Count; j++)
                                            {
                                                sb.Append("   " + listdefine[i][j].ToString("F3"));
                                            }
                                            writer.WriteLine(sb.ToString());
                                        }
                                    }
                                    else
                                    {
                                        // Time axis grid: the index runs in seconds from 0, and
                                        // each sample's position is (datetime - ts).TotalSeconds,
                                        // which follows DataList's datetime order.
                                        List<List<float>> listdefine = new List<List<float>>();
                                        for (int n = 0; n <= Math.Round((maxd - mind) / step, 6); n++)
                                        {
                                            float dep = (float)(mind + n * step);
                                            List<float> t = new List<float>();
                                            t.Add(dep);
                                            if (includeTVD)
                                                t.Add(FNULL);
                                            t.AddRange(Enumerable.Repeat(FNULL, curvetaglist.Count));
                                            listdefine.Add(t);
                                        }
                                        int strt = 1;
                                        if (includeTVD)
                                        {
                                            // The TVD column is interpolated against elapsed
                                            // seconds from any record that has a TVD. As on the
                                            // depth axis, the scan restarts at the start of
                                            // DataList for each grid row.
                                            for (int i = 0; i < listdefine.Count; i++)
                                            {
                                                int k = 0;
                                                int findl = -1;
                                                for (; k < DataList.Count; k++)
                                                {
                                                    if (DataList[k].tvdepth != -999.25)
                                                    {
                                                        if ((DataList[k].datetime - ts).TotalSeconds >= listdefine[i][0]) break;
                                                        findl = k;
                                                    }
                                                }
                                                if (k < DataList.Count)
                                                {
                                                    if (findl == -1)
                                                        listdefine[i][1] = DataList[k].tvdepth;
                                                    else
                                                    {
                                                        // The interpolation is done in double from seconds
                                                        // and then cast to float. For example, TVD 500 at 10
                                                        // s and TVD 520 at 20 s give 510 at grid point 15 s.
                                                        float tr = -999.25F;
                                                        if (findl == k)
                                                            tr = DataList[k].tvdepth;
                                                        else
                                                            tr = (float)((DataList[k].tvdepth - DataList[findl].tvdepth) * (listdefine[i][0] - (DataList[findl].datetime - ts).TotalSeconds)
                                                                / ((DataList[k].datetime - ts).TotalSeconds - (DataList[findl].datetime - ts).TotalSeconds) + DataList[findl].tvdepth);
                                                        listdefine[i][1] = tr;
                                                    }
                                                }
                                            }
                                            strt = 2;
                                        }
                                        // Each curve is scanned forward once against elapsed
                                        // seconds. Cells beyond the tag's last sample keep FNULL,
                                        // and cells before its first sample copy that sample's
                                        // value.
                                        for (int j = 0; j < curvetaglist.Count; j++)
                                        {
                                            int tagid = GetTagIdx(curvetaglist[j].DataTag);
                                            int k = 0;
                                            int findl = -1;
                                            for (int i = 0; i < listdefine.Count; i++)
                                            {

                                                for (; k < DataList.Count; k++)
                                                {
                                                    if (DataList[k].value != -999.25 && DataList[k].tagidx == tagid)
                                                    {
                                                        if ((DataList[k].datetime - ts).TotalSeconds >= listdefine[i][0]) break;
                                                        findl = k;
                                                    }
                                                }
                                                if (k < DataList.Count)
                                                {
                                                    if (findl == -1)
                                                        listdefine[i][j + strt] = DataList[k].value;
                                                    else
                                                    {
                                                        // The same linear formula as on the depth axes, with
                                                        // seconds since ts as the position. Samples of 2 at
                                                        // 30 s and 8 at 36 s give 4 at grid point 32 s.
                                                        float tr = -999.25F;
                                                        if (findl == k)
                                                            tr = DataList[k].value;
                                                        else tr = (float)((DataList[k].value - DataList[findl].value) * (listdefine[i][0] - (DataList[findl].datetime - ts).TotalSeconds)
                                                                / ((DataList[k].datetime - ts).TotalSeconds - (DataList[findl].datetime - ts).TotalSeconds) + DataList[findl].value);
                                                        listdefine[i][j + strt] = tr;
                                                    }
                                                }
                                            }

                                        }
                                        for (int i = 0; i < listdefine.Count; i++)
                                        {
                                            StringBuilder sb = new StringBuilder();
                                            sb.Append(listdefine[i][0].ToString("F3"));
                                            for (int j = 1; j < listdefine[i].Count; j++)
                                            {
                                                sb.Append("   " + listdefine[i][j].ToString("F3"));
                                            }
                                            writer.WriteLine(sb.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception while opening or writing ends up here, for example a path
                        // that cannot be opened or a tagidx beyond the 100 slots. Only the
                        // returned name is cleared; the file on disk is not removed.
                        files = "";
                    }
                    // The close is queued on the dialog's thread. Once it runs, ShowDialog returns
                    // on the calling thread and the method returns files.
                    if (progressDialog.InvokeRequired)
                    {
                        progressDialog.BeginInvoke(new Action(() =>
                        {
                            progressDialog.Close();
                        }));
                    }
                    // Cleared after the close has only been queued, so the flag can drop before
                    // the dialog has actually closed.
                    isProcessRunning = false;
                });
            // The worker starts before ShowDialog is called. The modal loop keeps the form's
            // message pump running until the worker's queued Close takes effect.
            thread.Start();
            progressDialog.StartPosition = FormStartPosition.CenterParent;
            progressDialog.ShowDialog();
            // By now the worker has set files, unless the dialog closed another way first.
            return files;
        }

        /// <summary>
        /// Loading a LAS file is handed entirely to LoadLASFile. It shares no state with the export
        /// above.
        /// </summary>
        private void buttonLoadReport_Click(object sender, EventArgs e)
        {
            LoadLASFile();
        }
    }
}
