/*
 * Lets the user work with the form's plots and record lists: restoring a saved record selection,
 * reading values under the mouse, picking sync points, downloading job data from the tool and
 * setting record flags over a range. LoadSelection parses a selection file on a worker thread
 * while a modal progress dialog holds the UI thread. It then loads the depth and data files,
 * merges them, optionally time-shifts them and copies the saved valid/visible flags onto
 * DataRecordArrayToolData. The mouse-move handlers snap the pointer to the nearest plotted sample
 * with a bisection search. The merged-graph handler stores the snapped time in graphMergedX, which
 * the sync-point menu items read, so a sync point can only be placed after the mouse has moved
 * over that graph. The download handlers write tool records in a fixed-column text layout, and the
 * range buttons edit the same flags that LoadSelection restores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using FTD2XX_NET;
using System.Threading;
using System.Net.Sockets;
using NationalInstruments;
using NationalInstruments.UI;

namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {
        #region Select Machine ops

        /// <summary>
        /// Reset clears any filter or file name left from an earlier use of the shared dialog
        /// before the selection-file filter is applied.
        /// </summary>
        private void buttonLoadSelection_Click(object sender, EventArgs e)
        {
            openFileDialogSelection.Reset();
            openFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            if (openFileDialogSelection.ShowDialog() == DialogResult.OK)
            {
                LoadSelection(openFileDialogSelection.FileName);
            }
        }

        /// <summary>
        /// Reads the .sel file named by filename and rebuilds the session it describes, reporting
        /// progress in a modal dialog. The work runs on a separate thread; every UI change goes
        /// through BeginInvoke on the form or on the dialog. Key lines give the depth file, the
        /// depth parameter, the spinner data file and a spinner sync value. All other lines are
        /// read as comma-separated record flags.
        /// </summary>
        private void LoadSelection(string filename)
        {
            // The dialog is shown modally at the end of this method, and only the worker thread's
            // queued Close calls end that modal loop.
            ProgressDialog pform = new ProgressDialog();
            pform.Text = "Load Selection";
            string resultmessage = "";
            // Everything in this delegate runs off the UI thread. The loaders, MergeData and
            // SyncData are called directly here, while plots and text boxes are only touched
            // inside BeginInvoke delegates.
            Thread workThread = new Thread(delegate()
            {
                // isProcessRunning is raised for the run and lowered as the last statement of the
                // thread.
                isProcessRunning = true;
                pform.UpdateLabel("Reading the file...");
                pform.UpdateProgress(5);
                string depthparameter = "";
                string dataparameter = "";
                // Collects the parsed flag lines; they are applied only after the depth and data
                // files have been loaded and merged, because they index into the merged list.
                List<DataSelectionRecord> selectionrecordlist = new List<DataSelectionRecord>();
                try
                {
                    using (StreamReader reader = new StreamReader(filename))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.StartsWith("DEPTH FILE="))
                            {
                                // 11 is the length of the key "DEPTH FILE=", so "DEPTH FILE=a.dep"
                                // leaves "a.dep". This assigns the form field directly, so if the
                                // file has no such line the value from an earlier load or download
                                // stays in use.
                                depthfilestring = line.Substring(11);
                            }
                            else if (line.StartsWith("DEPTH PARAMETER="))
                            {
                                // 16 is the length of "DEPTH PARAMETER="; the text is kept raw
                                // here and parsed as a number later.
                                depthparameter = line.Substring(16);
                            }
                            else if (line.StartsWith("SPINNER FILE="))
                            {
                                // Cutting after the first '=' gives the same result as a fixed
                                // offset. The field keeps its previous value when the line is
                                // absent, which is how a file saved by buttonDownload_Click can
                                // still be picked up.
                                datafilenamestring = line.Substring(line.IndexOf('=') + 1);
                            }
                            else if (line.StartsWith("SPINNER PARAMETER="))
                            {
                                dataparameter = line.Substring(line.IndexOf('=') + 1);
                            }
                            else
                            {
                                // A flag line such as "6,120,T,F" gives source id 6, record number
                                // 120, valid true and visible false.
                                string[] strlist = line.Split(new char[] { ',' });
                                // Lines with any other number of fields, including blank lines,
                                // are skipped without a message.
                                if (strlist.Length == 4)
                                {
                                    DataSelectionRecord sr = new DataSelectionRecord();
                                    try
                                    {
                                        sr.sourceid = int.Parse(strlist[0]);
                                        sr.recordnumber = int.Parse(strlist[1]);
                                        // Only the exact text "F" means false; "T", "f", " F" or
                                        // an empty field all give true. The same rule holds for
                                        // the visible flag below.
                                        if (strlist[2] == "F")
                                        {
                                            sr.valid = false;
                                        }
                                        else
                                        {
                                            sr.valid = true;
                                        }
                                        if (strlist[3] == "F")
                                        {
                                            sr.visible = false;
                                        }
                                        else
                                        {
                                            sr.visible = true;
                                        }
                                        // If either number fails to parse, the exception skips the
                                        // Add, so that line is dropped silently and the rest of
                                        // the file is still read.
                                        selectionrecordlist.Add(sr);
                                    }
                                    catch (Exception)
                                    {

                                    }


                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // The worker thread always needs a marshalled call here, for the message as
                    // well as for closing. The check only guards against the dialog handle not
                    // existing yet.
                    if (pform.InvokeRequired)
                    {
                        pform.BeginInvoke((Action)delegate()
                        {
                            MessageBox.Show("Failed to read the file");
                            pform.Close();
                        });

                    }
                    return;
                }
                // A file with key lines but no usable flag line stops here, before any depth or
                // data file is loaded.
                if (selectionrecordlist.Count == 0)
                {
                    if (pform.InvokeRequired)
                    {
                        pform.BeginInvoke((Action)delegate()
                        {
                            MessageBox.Show("No selected record in the selection file");
                            pform.Close();
                        });

                    }
                    return;
                }
                pform.UpdateLabel("Loading the depth file...");
                pform.UpdateProgress(10);
                string sfile = "";

                // Names of three characters or fewer are treated as no file; the same threshold
                // guards the data file and each part of the split below.
                if (depthfilestring.Length > 3)
                {
                    // 1.0 is the value passed on when the depth parameter is empty or not a
                    // number, because the empty catch leaves it unchanged.
                    double dvalue = 1.0;
                    try
                    {
                        dvalue = double.Parse(depthparameter);
                    }
                    catch (Exception)
                    {

                    }
                    // The depth entry may hold several names joined by '='. Only the first part is
                    // loaded: "a.dep=b.dep" loads a.dep, and b.dep is visited by the loop but
                    // never passed to the loader.
                    string[] strlist = depthfilestring.Split('=');
                    for (int strindex = 0; strindex < strlist.Length; strindex++)
                    {
                        sfile = strlist[strindex];
                        try
                        {
                            if ((sfile.Length > 3) && strindex == 0)
                            {
                                LoadDataFromVELLABEXDepthFile(sfile, dvalue, false);
                            }
                        }
                        catch (Exception)
                        {
                            // Failures are collected rather than ending the thread, so the
                            // data-file step and the merge still run and all errors are shown
                            // together at the end.
                            resultmessage += "Failed to read the depth file " + sfile + "\n";
                        }

                    }
                }
                pform.UpdateLabel("Loading the data file...");
                pform.UpdateProgress(15);
                if (datafilenamestring.Length > 3)
                {
                    // load datafile
                    try
                    {
                        if (datafilenamestring.Length > 3)
                        {
                            // On success the start-time picker shows the start time read from the
                            // file. The update is marshalled to the UI thread through the dialog.
                            if (LoadDataFromDataFileREC(datafilenamestring, true, true))
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((Action)delegate()
                                    {
                                        dateTimePickerStartTime.Value = startTime;
                                    });
                                }
                            }
                            else
                            {
                                // A false return and an exception both add a line to
                                // resultmessage; in neither case is the start-time picker changed.
                                resultmessage += "Failed to read the data file " + datafilenamestring + "\n";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        resultmessage += "Failed to read the data file " + datafilenamestring + " Exception: " + ex.Message;
                    }
                }
                pform.UpdateProgress(30);
                pform.UpdateLabel("Merging data...");
                // MergeData runs whatever the loads above achieved, including when one or both of
                // them failed.
                MergeData();
                pform.UpdateLabel("Merging data done.");
                // A non-empty value that is not a number is skipped, like an empty one. A value of
                // 0 means no time shift.
                double parsedsyncseconds;
                if ((dataparameter.Length > 0) && double.TryParse(dataparameter, out parsedsyncseconds) && (parsedsyncseconds != 0))
                {
                    pform.UpdateLabel("Synchronizing data...");
                    // The parsed value is kept in the syncseconds field; when the step is skipped
                    // the field keeps whatever it held before.
                    syncseconds = parsedsyncseconds;
                    SyncData(syncseconds);
                    pform.UpdateProgress(40);
                }

                if (this.InvokeRequired)
                {
                    this.BeginInvoke((Action)delegate()
                    {
                        // The text box receives the raw parameter text, even when it did not parse
                        // and the depth load used 1.0 instead.
                        textBoxROPA.Text = depthparameter;

                    });
                }
                pform.UpdateProgress(50);
                pform.UpdateLabel("Selecting data...");
                // update data selection state
                pform.UpdateProgress(90);
                for (int i = 0; i < selectionrecordlist.Count; i++)
                {
                    DataSelectionRecord selectionrecord = selectionrecordlist[i];
                    // Only records with source id 6 are applied; entries with other ids are parsed
                    // and then ignored.
                    if (selectionrecord.sourceid == 6)
                    {
                        // data file
                        if (selectionrecord.recordnumber < DataRecordArrayToolData.Count)
                        {
                            // The saved record number is used directly as an index into the list
                            // built by the merge. Numbers at or past its Count are skipped, so a
                            // shorter merged list restores only the records that still exist.
                            DataRecordArrayToolData[selectionrecord.recordnumber].valid = selectionrecord.valid;
                            DataRecordArrayToolData[selectionrecord.recordnumber].visible = selectionrecord.visible;
                        }
                    }

                }

                pform.UpdateProgress(99);
                // Redisplay the plots

                if (this.InvokeRequired)
                {
                    // The three plots are redrawn on the UI thread after the flags are restored,
                    // so the display reflects the saved selection.
                    this.BeginInvoke((Action)delegate()
                    {
                        // Plots 3, 4 and 5 are redrawn with true as the second argument, which
                        // differs from the false used in buttonValidData_Click.
                        DisplayData(3, true);
                        DisplayData(4, true);
                        DisplayData(5, true);
                    });
                }
                // isSync is set at the end of every full run, whether or not SyncData was called.
                isSync = true;
                if (pform.InvokeRequired)
                {
                    // Load errors are shown after the redraw, just before the close, so the
                    // progress dialog closes once the message is answered.
                    pform.BeginInvoke((Action)delegate()
                    {
                        if (resultmessage.Length > 0)
                        {
                            MessageBox.Show("Load Selection failed:\n\n" + resultmessage);
                        }
                        pform.Close();
                    });

                }
                isProcessRunning = false;
            });
            // The thread starts before ShowDialog, so early progress calls may arrive before the
            // dialog has a window handle. ShowDialog blocks this method until a queued Close runs,
            // and its message loop also runs the BeginInvoke delegates queued on the form.
            workThread.Start();
            pform.StartPosition = FormStartPosition.CenterParent;
            pform.ShowDialog();

        }
        #endregion

        private void button1_Click_2(object sender, EventArgs e)
        {

        }


        #region SyncToolOps

        /// <summary>
        /// Marks the merged-graph time under the last mouse position as the sync point for the data
        /// side.
        /// </summary>
        private void selectSyncDataPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // graphMergedX holds the snapped time from scatterGraphMergedData_PlotAreaMouseMove; a
            // negative value, such as the -1 the clear handler writes into the sync fields, is not
            // accepted as a point.
            if (graphMergedX >= 0)
            {
                xyPointAnnotationSyncData.Visible = true;
                // synctimedata keeps the chosen time as the graph's double X value, not as a
                // DateTime.
                synctimedata = graphMergedX;
                DateTime dt = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                xyPointAnnotationSyncData.Caption = "Sync. Data Point @" + dt.ToString("HH:mm:ss");
                // The marker sits 5% of the Y range above the axis minimum; the depth marker uses
                // 10%, so the two captions stay at different heights when both are shown.
                xyPointAnnotationSyncData.SetPosition(graphMergedX, scatterGraphMergedData.YAxes[0].Range.Minimum + scatterGraphMergedData.YAxes[0].Range.Interval * 0.05);
                // A 2 by 5000 shape draws a thin, very tall marker that reads as a vertical line
                // across the plot.
                xyPointAnnotationSyncData.ShapeSize = new System.Drawing.Size(2, 5000);
            }

        }

        /// <summary>
        /// Hides both sync markers and sets both stored times to -1.
        /// </summary>
        private void clearSyncPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xyPointAnnotationSyncData.Visible = false;
            xyPointAnnotationSyncDepth.Visible = false;
            synctimedata = -1;
            synctimedepth = -1;
        }

        /// <summary>
        /// Same as the data sync point, but stores the time in synctimedepth and draws its marker
        /// at 10% of the Y range.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (graphMergedX >= 0)
            {
                xyPointAnnotationSyncDepth.Visible = true;
                synctimedepth = graphMergedX;
                DateTime dt = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                xyPointAnnotationSyncDepth.Caption = "Sync. Depth Point @" + dt.ToString("HH:mm:ss");
                xyPointAnnotationSyncDepth.SetPosition(graphMergedX, scatterGraphMergedData.YAxes[0].Range.Minimum + scatterGraphMergedData.YAxes[0].Range.Interval * 0.1);
                xyPointAnnotationSyncDepth.ShapeSize = new System.Drawing.Size(2, 5000);
            }

        }

        #endregion
        #region Graph mouse
        /// <summary>
        /// Snaps the pointer to the nearest sample of plot 1 on scatterGraphToolDataTemp, looks up
        /// the matching sample in plot 0 of scatterGraphSelectedData, stores torque index and
        /// temperature values for later use and moves the cursor onto the snapped sample.
        /// </summary>
        private void scatterGraphToolData_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            if (scatterGraphToolDataTemp.Plots.Count == 0)
                return;
            // HitTest returns None when the pointer is outside the graph's elements, so no lookup
            // runs there.
            if (scatterGraphToolDataTemp.HitTest(e.X, e.Y) != XYGraphHitTestInfo.None)
            {
                try
                {
                    XYPlot ScatterPlot0 = scatterGraphToolDataTemp.Plots[1];
                    double x, y;
                    PointF pt = new PointF(e.X, e.Y);
                    // Converts the pointer's pixel position into data coordinates using the plot's
                    // own bounds; only x is used for the search.
                    ScatterPlot0.InverseMapDataPoint(ScatterPlot0.GetBounds(), pt, out x, out y);
                    ////now find the closest data point
                    double[] xarray;
                    xarray = ScatterPlot0.GetXData();
                    if (xarray.Length == 0)
                    {
                        return;
                    }
                    // Bisection for the interval xarray[mid]..xarray[mid+1] that contains x, which
                    // requires X data in ascending order. With X = 0,10,20,30,40 and x = 27: mid
                    // starts at 2, 27 lies between 20 and 30, so the loop stops at 2. When x is at
                    // or below xarray[1], the loop narrows down until mid reaches 0 and ends
                    // there.
                    int mid;
                    int first = 0;
                    int last = xarray.Length - 1;
                    if (last < first)
                    {
                        return;
                    }
                    mid = (last - first) / 2;
                    // A pointer right of the last sample snaps to the last sample, and the
                    // rounding step below is skipped, so mid + 1 is never read past the end.
                    if (x > xarray[last])
                    {
                        mid = last;
                    }
                    else
                    {
                        while ((mid > 0))
                        {
                            if (x >= xarray[mid] && x <= xarray[mid + 1])
                            {
                                break;
                            }
                            else if (x >= xarray[mid])
                            {
                                first = mid;
                                mid = first + (last - first) / 2;
                            }
                            else
                            {
                                last = mid;
                                mid = first + (last - first) / 2;
                            }
                        }
                        // Picks the nearer of the two bracketing samples; a tie keeps the lower
                        // one. For 27 between 20 and 30: 7 > 3, so mid becomes 3 (X = 30). For x =
                        // 5 between 0 and 10: 5 > 5 is false, so mid stays 0.
                        if (xarray.Length > 1)
                        {
                            if (x - xarray[mid] > (xarray[mid + 1] - x))
                            {
                                mid = mid + 1;
                            }
                        }
                    }

                    // The snapped X of the plot under the mouse is what the second search matches,
                    // so both graphs are read at the same time value even if their sample spacing
                    // differs.
                    double minAbsX = xarray[mid];
                    //find the corresponding point in the other plots
                    double[] xarray2;
                    // The same bisection and rounding as above, run on plot 0 of
                    // scatterGraphSelectedData to find mid2.
                    xarray2 = scatterGraphSelectedData.Plots[0].GetXData();
                    if (xarray2.Length == 0)
                    {
                        return;
                    }
                    int mid2;
                    first = 0;
                    last = xarray2.Length - 1;
                    if (last < first)
                    {
                        return;
                    }
                    mid2 = (last - first) / 2;
                    if (minAbsX > xarray2[last])
                    {
                        mid2 = last;
                    }
                    else
                    {
                        while ((mid2 > 0))
                        {
                            if (minAbsX >= xarray2[mid2] && minAbsX <= xarray2[mid2 + 1])
                            {
                                break;
                            }
                            else if (minAbsX >= xarray2[mid2])
                            {
                                first = mid2;
                                mid2 = first + (last - first) / 2;
                            }
                            else
                            {
                                last = mid2;
                                mid2 = first + (last - first) / 2;
                            }
                        }
                        if (xarray2.Length > 1)
                        {
                            if (minAbsX - xarray2[mid2] > (xarray2[mid2 + 1] - minAbsX))
                            {
                                mid2 = mid2 + 1;
                            }
                        }
                    }
                    // The torque index and the other plots below are all read at mid2, the
                    // selected-data sample nearest the snapped X.
                    calibTorqueIndex = scatterGraphSelectedData.Plots[0].GetYData()[mid2];

                    DateTime dt;
                    dt = (DateTime)DataConverter.Convert(xarray[mid], typeof(DateTime));
                    string caption = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    double value = 0;
                    // relY is the Y of the snapped sample in the mapped plot, so the cursor lands
                    // on that curve rather than at the pointer's own height.
                    double relY = ScatterPlot0.GetYData()[mid];
                    caption += "   Torque Index: " + calibTorqueIndex.ToString("f0");
                    // Plots 1 to 3 of the selected-data graph are read at mid2. Plot 2 also
                    // updates calibTemperature, and any plot beyond index 3 falls through the
                    // switch unchanged.
                    for (int i = 1; i < scatterGraphSelectedData.Plots.Count; i++)
                    {
                        value = scatterGraphSelectedData.Plots[i].GetYData()[mid2];
                        switch (i)
                        {
                            case 1:
                                caption += "   Speed: " + value.ToString("f0");
                                break;
                            case 2:
                                calibTemperature = value;
                                caption += "   Temperature: " + value.ToString("f0");
                                break;
                            case 3:
                                caption += "   Voltage: " + value.ToString("f0");
                                break;
                        };
                    }


                    // The cursor is placed at the snapped sample's exact X and Y.
                    xyCursorToolDataTemp.MoveCursor(xarray[mid], relY);
                }
                catch (Exception ex)
                {
                    // Any failure, such as a plot having fewer points than the index, is shown in
                    // a message box instead of escaping the mouse event.
                    MessageBox.Show("Exception happened :" + ex.Message);
                }
            }
        }

        #endregion

        /// <summary>
        /// Snaps the pointer to the nearest sample of plot 4 on the merged graph and shows the
        /// time, torque index, depth and ROP labels for that sample. It also records graphMergedX,
        /// graphMergedY and graphMergedIdx, which the sync-point menu items and other code read.
        /// </summary>
        private void scatterGraphMergedData_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            if (scatterGraphMergedData.Plots.Count == 0)
                return;
            if (scatterGraphMergedData.HitTest(e.X, e.Y) != XYGraphHitTestInfo.None)
            {
                try
                {
                    // Plot 4 is the plot whose Y value is shown as depth below, so the pointer is
                    // mapped and snapped along the depth curve.
                    ScatterPlot ScatterPlot0 = scatterGraphMergedData.Plots[4];
                    double x, y;
                    PointF pt = new PointF(e.X, e.Y);
                    ScatterPlot0.InverseMapDataPoint(ScatterPlot0.GetBounds(), pt, out x, out y);
                    // The raw pointer position is stored first and replaced by the snapped sample
                    // at 534, so an early return on empty data leaves the unsnapped position in
                    // these fields.
                    graphMergedX = x;
                    graphMergedY = y;
                    DateTime dt;
                    dt = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                    ////now find the closest data point
                    double[] xarray;
                    xarray = ScatterPlot0.GetXData();
                    if (xarray.Length == 0)
                    {
                        return;
                    }
                    int mid;
                    int first = 0;
                    int last = xarray.Length - 1;
                    if (last < first)
                    {
                        return;
                    }
                    mid = (last - first) / 2;
                    if (x > xarray[last])
                    {
                        mid = last;
                    }
                    else
                    {
                        // The same bisection and nearest-sample rounding as in the tool-data
                        // handler; see the worked example there.
                        while ((mid > 0))
                        {
                            if (x >= xarray[mid] && x <= xarray[mid + 1])
                            {
                                break;
                            }
                            else if (x >= xarray[mid])
                            {
                                first = mid;
                                mid = first + (last - first) / 2;
                            }
                            else
                            {
                                last = mid;
                                mid = first + (last - first) / 2;
                            }
                        }
                        if (xarray.Length > 1)
                        {
                            if (x - xarray[mid] > (xarray[mid + 1] - x))
                            {
                                mid = mid + 1;
                            }
                        }
                    }
                    // From here graphMergedX is an exact sample time, which is what the sync point
                    // handlers store.
                    graphMergedX = xarray[mid];
                    dt = (DateTime)DataConverter.Convert(graphMergedX, typeof(DateTime));
                    string caption = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    labelTime.Text = caption;
                    xyCursorMergedData.XPosition = graphMergedX;
                    double depth = 0;
                    // Every merged plot is read at the same index, mid, so this relies on all
                    // merged plots sharing the sample order of plot 4.
                    for (int index = 0; index < scatterGraphMergedData.Plots.Count; index++)
                    {
                        // Plots 1, 2, 3, 7 and 8 are skipped; they are not read, so they cannot
                        // throw here.
                        if (index == 1 || index == 2 || index == 3 || index == 7 || index == 8)
                        {
                            continue;
                        }
                        double value = scatterGraphMergedData.Plots[index].GetYData()[mid];
                        switch (index)
                        {
                            case 0:
                                labelTorqueIndex.Text = value.ToString("f2") + " " + unitsfromfile[0];
                                break;
                            case 4:
                                // graphMergedY is overwritten with the snapped sample's depth,
                                // replacing the raw pointer Y stored above.
                                graphMergedY = value;
                                labelDepth.Text = value.ToString("f2") + " " + CurrentPlotInfo.DepthUnit;
                                break;
                            case 5:
                                labelROP.Text = value.ToString("f2") + " " + CurrentPlotInfo.DepthUnit + "/hr";
                                break;
                            case 6:
                                // Plot 6's Y value is cast to int, which truncates: 41.9 gives 41.
                                graphMergedIdx = (int)value;
                                break;
                        };
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception happened :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Downloads one job's records from the connected tool into DataRecordArrayToolDataFile and
        /// writes them to a .REC text file. Nothing is downloaded unless the user picks a job and a
        /// file name.
        /// </summary>
        private void buttonDownload_Click(object sender, EventArgs e)
        {
            if (!ToolConnectOK)
            {
                MessageBox.Show("No tool connected!");

                return;
            }

            List<string> joblist = GetJobList();
            if (joblist.Count > 0)
            {
                FormDownloadJob fm = new FormDownloadJob(joblist, DeviceSn);
                fm.StartPosition = FormStartPosition.CenterParent;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    CurrentJobName = fm.jobname;

                    // The dialog's own overwrite prompt is switched off; the code asks its own
                    // question below, with No as the default button.
                    saveFileDialogData.CheckFileExists = false;
                    saveFileDialogData.CheckPathExists = false;
                    saveFileDialogData.OverwritePrompt = false;
                    // Proposes a file name built from the tool serial number and the chosen job
                    // name, e.g. Spinner_<serial>_<job>.REC.
                    saveFileDialogData.FileName = "Spinner_" + DeviceSn + "_" + CurrentJobName + ".REC";
                    if (saveFileDialogData.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            string filename = saveFileDialogData.FileName;
                            if (File.Exists(filename))
                            {
                                if (MessageBox.Show("Destination files already exist. Do you want to continue?", "",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    // Declining the overwrite returns before the list is cleared,
                                    // so the data already held stays as it was.
                                    return;
                                }
                            }
                            // The list is emptied and the grid repainted before the fetch, so a
                            // failed or empty download leaves no stale rows on screen.
                            DataRecordArrayToolDataFile.Clear();
                            dataGridViewJobData.Invalidate();
                            // ExitWorkingMode is called before GetJobData each time a job is
                            // fetched; the same order is used in buttonDownloadTemp_Click.
                            ExitWorkingMode();
                            GetJobData(fm.jobnumber);
                            // An empty result ends here without creating or touching the chosen
                            // file.
                            if (DataRecordArrayToolDataFile.Count == 0)
                            {
                                MessageBox.Show("No data found for the job");
                                return;
                            }
                            Cursor = Cursors.WaitCursor;


                            labelTorqueLevelAirFile.Text = torquelevelair.ToString("");
                            labelTorqueLevelWaterFile.Text = torquelevelwater.ToString("");
                            // The torque levels are copied to the *file fields as well as to the
                            // labels.
                            torquelevelairfile = torquelevelair;
                            torquelevelwaterfile = torquelevelwater;
                            // The first record's time is the reference point: the header prints
                            // it, and each row stores its offset from it in hours.
                            DateTime StartTime = DataRecordArrayToolDataFile[0].datetime;
                            //save to file
                            using (StreamWriter writer = new StreamWriter(filename))
                            {
                                writer.WriteLine("       Time stamp:  " + StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                writer.WriteLine("  Tool Serial No.:  " + DeviceSn + "," + torquelevelair.ToString("") + "," + torquelevelwater.ToString(""));
                                writer.WriteLine("      Calibration:  ");
                                writer.WriteLine("       Data Units:  hours, ,RPM,degC,V");
                                writer.WriteLine("    Atm. Pressure:");
                                writer.WriteLine("");

                                writer.WriteLine(" Elapsed Time    TORQUEINDEX SPEED       TEMPERATURE VOLTAGE");
                                writer.WriteLine("");

                                for (int i = 0; i < DataRecordArrayToolDataFile.Count; i++)
                                {
                                    // Columns: elapsed hours, width 10 with 5 decimals, then
                                    // valuelist[0] to [3], width 12 with 3 decimals. A record 90 s
                                    // after the start gives 0.025 h, written as "   0.02500". Each
                                    // record needs at least four values.
                                    writer.WriteLine("{0,10:0.00000}{1,12:0.000}{2,12:0.000}{3,12:0.000}{4,12:0.000}",
                                        (DataRecordArrayToolDataFile[i].datetime - StartTime).TotalHours,
                                        DataRecordArrayToolDataFile[i].valuelist[0],
                                        DataRecordArrayToolDataFile[i].valuelist[1],
                                        DataRecordArrayToolDataFile[i].valuelist[2],
                                        DataRecordArrayToolDataFile[i].valuelist[3]);
                                }
                            }
                            // Remembers the written file as the current data file; this is the
                            // same field LoadSelection reads and loads.
                            datafilenamestring = filename;
                            Cursor = Cursors.Default;
                            // Switches to tab 1.
                            tabControlData.SelectedIndex = 1;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Failed to save the data: " + ex.Message);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No job found in the tool");
            }
        }

        /// <summary>
        /// Downloads one job into DataRecordArrayToolDataTemp and switches to its tab, then offers
        /// to save it in the same .REC layout. Unlike buttonDownload_Click, the data is fetched
        /// before any file is chosen, so it stays loaded even if saving is declined or fails.
        /// </summary>
        private void buttonDownloadTemp_Click(object sender, EventArgs e)
        {
            if (!ToolConnectOK)
            {
                MessageBox.Show("No tool connected!");

                return;
            }

            List<string> joblist = GetJobList();

            if (joblist.Count > 0)
            {
                FormDownloadJob fm = new FormDownloadJob(joblist, DeviceSn);
                fm.StartPosition = FormStartPosition.CenterParent;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    CurrentJobName = fm.jobname;
                    try
                    {
                        // The temp list is cleared first, so a failed download leaves it empty
                        // rather than holding the previous job.
                        DataRecordArrayToolDataTemp.Clear();
                        ExitWorkingMode();
                        GetJobDataTemp(fm.jobnumber);
                        if (DataRecordArrayToolDataTemp.Count == 0)
                        {
                            MessageBox.Show("No data found for the job");
                            return;
                        }
                        Cursor = Cursors.WaitCursor;
                        DateTime StartTime = DataRecordArrayToolDataTemp[0].datetime;
                        Cursor = Cursors.Default;
                        // The tab switch happens before the save question, so the downloaded data
                        // is shown whatever the answer.
                        tabControlHotshop.SelectedIndex = 1;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Failed to download the data: " + ex.Message);
                        return;
                    }
                    // Saving is optional, and the default button is No.
                    if (MessageBox.Show("Do you want to save the data to file?", "",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        CurrentJobName = fm.jobname;
                        saveFileDialogData.CheckFileExists = false;
                        saveFileDialogData.CheckPathExists = false;
                        saveFileDialogData.OverwritePrompt = false;
                        saveFileDialogData.FileName = "Spinner_" + DeviceSn + "_" + CurrentJobName + ".REC";
                        if (saveFileDialogData.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                string filename = saveFileDialogData.FileName;
                                if (File.Exists(filename))
                                {
                                    if (MessageBox.Show("Destination files already exist. Do you want to continue?", "",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                    {
                                        // Declining the overwrite only skips the file; the
                                        // downloaded data stays in the list.
                                        return;
                                    }
                                }
                                // The elapsed-hours column is measured from the first downloaded
                                // record, as in buttonDownload_Click.
                                DateTime StartTime = DataRecordArrayToolDataTemp[0].datetime;

                                using (StreamWriter writer = new StreamWriter(filename))
                                {
                                    writer.WriteLine("       Time stamp:  " + StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                    // The header takes the current torquelevelair and
                                    // torquelevelwater values; this handler does not update the
                                    // *file fields or labels.
                                    writer.WriteLine("  Tool Serial No.:  " + DeviceSn + "," + torquelevelair.ToString("") + "," + torquelevelwater.ToString(""));
                                    writer.WriteLine("      Calibration:  ");
                                    writer.WriteLine("       Data Units:  hours, ,RPM,degC,V");
                                    writer.WriteLine("    Atm. Pressure:");
                                    writer.WriteLine("");

                                    writer.WriteLine(" Elapsed Time    TORQUEINDEX SPEED       TEMPERATURE VOLTAGE");
                                    writer.WriteLine("");

                                    for (int i = 0; i < DataRecordArrayToolDataTemp.Count; i++)
                                    {
                                        writer.WriteLine("{0,10:0.00000}{1,12:0.000}{2,12:0.000}{3,12:0.000}{4,12:0.000}",
                                            (DataRecordArrayToolDataTemp[i].datetime - StartTime).TotalHours,
                                            DataRecordArrayToolDataTemp[i].valuelist[0],
                                            DataRecordArrayToolDataTemp[i].valuelist[1],
                                            DataRecordArrayToolDataTemp[i].valuelist[2],
                                            DataRecordArrayToolDataTemp[i].valuelist[3]);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Failed to save the data: " + ex.Message);
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No job found in the tool");
            }
        }

        #region ToolDataMenu Ops
        /// <summary>
        /// Snaps the pointer to the nearest sample of plot 2 on scatterGraphToolDataTemp, writes
        /// that sample's time and values into the graph caption and moves the cursor onto the
        /// sample.
        /// </summary>
        private void scatterGraphToolDataTemp_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            if (scatterGraphToolDataTemp.Plots.Count == 0)
                return;
            if (scatterGraphToolDataTemp.HitTest(e.X, e.Y) != XYGraphHitTestInfo.None)
            {
                try
                {
                    // Plot 2 is the one read as temperature below, so the pointer snaps along the
                    // temperature curve.
                    XYPlot ScatterPlot0 = scatterGraphToolDataTemp.Plots[2];
                    double x, y;
                    PointF pt = new PointF(e.X, e.Y);
                    ScatterPlot0.InverseMapDataPoint(ScatterPlot0.GetBounds(), pt, out x, out y);
                    ////now find the closest data point
                    double[] xarray;
                    xarray = ScatterPlot0.GetXData();
                    if (xarray.Length == 0)
                    {
                        return;
                    }
                    int mid;
                    int first = 0;
                    int last = xarray.Length - 1;
                    if (last < first)
                    {
                        return;
                    }
                    mid = (last - first) / 2;
                    if (x > xarray[last])
                    {
                        mid = last;
                    }
                    else
                    {
                        // The same ascending-order bisection and rounding described in
                        // scatterGraphToolData_PlotAreaMouseMove.
                        while ((mid > 0))
                        {
                            if (x >= xarray[mid] && x <= xarray[mid + 1])
                            {
                                break;
                            }
                            else if (x >= xarray[mid])
                            {
                                first = mid;
                                mid = first + (last - first) / 2;
                            }
                            else
                            {
                                last = mid;
                                mid = first + (last - first) / 2;
                            }
                        }
                        if (xarray.Length > 1)
                        {
                            if (x - xarray[mid] > (xarray[mid + 1] - x))
                            {
                                mid = mid + 1;
                            }
                        }
                    }
                    double minAbsX = xarray[mid];
                    //find the corresponding point in the other plots
                    double[] xarray2;
                    // The second search runs on plot 0 of the same graph, so the torque index is
                    // taken at the time nearest the snapped temperature sample even if the two
                    // plots have different sample counts.
                    xarray2 = scatterGraphToolDataTemp.Plots[0].GetXData();
                    if (xarray2.Length == 0)
                    {
                        return;
                    }
                    int mid2;
                    first = 0;
                    last = xarray2.Length - 1;
                    if (last < first)
                    {
                        return;
                    }
                    mid2 = (last - first) / 2;
                    if (minAbsX > xarray2[last])
                    {
                        mid2 = last;
                    }
                    else
                    {
                        while ((mid2 > 0))
                        {
                            if (minAbsX >= xarray2[mid2] && minAbsX <= xarray2[mid2 + 1])
                            {
                                break;
                            }
                            else if (minAbsX >= xarray2[mid2])
                            {
                                first = mid2;
                                mid2 = first + (last - first) / 2;
                            }
                            else
                            {
                                last = mid2;
                                mid2 = first + (last - first) / 2;
                            }
                        }
                        if (xarray2.Length > 1)
                        {
                            if (minAbsX - xarray2[mid2] > (xarray2[mid2 + 1] - minAbsX))
                            {
                                mid2 = mid2 + 1;
                            }
                        }
                    }
                    calibTorqueIndex = scatterGraphToolDataTemp.Plots[0].GetYData()[mid2];

                    DateTime dt;
                    dt = (DateTime)DataConverter.Convert(xarray[mid], typeof(DateTime));
                    string caption = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    double value = 0;
                    double relY = ScatterPlot0.GetYData()[mid];
                    caption += "   Torque Index: " + calibTorqueIndex.ToString("f0");
                    for (int i = 1; i < scatterGraphToolDataTemp.Plots.Count; i++)
                    {
                        // Plots 1 to 3 are read at mid, the index of the mapped plot, not at mid2;
                        // this assumes those plots share plot 2's sample indexing.
                        value = scatterGraphToolDataTemp.Plots[i].GetYData()[mid];
                        switch (i)
                        {
                            case 1:
                                caption += "   Speed: " + value.ToString("f0");
                                break;
                            case 2:
                                calibTemperature = value;
                                caption += "   Temperature: " + value.ToString("f0");
                                break;
                            case 3:
                                caption += "   Voltage: " + value.ToString("f0");
                                break;
                        };
                    }


                    // The caption replaces the graph title on every mouse move inside the graph.
                    scatterGraphToolDataTemp.Caption = caption;
                    xyCursorToolDataTemp.MoveCursor(xarray[mid], relY);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception happened :" + ex.Message);
                }
            }
        }

        #endregion

        #region mergedataops

        /// <summary>
        /// Makes the inclusive record range from textBoxDataRecord1 to textBoxDataRecord2 visible,
        /// but only for records marked valid.
        /// </summary>
        private void buttonVisibleData_Click(object sender, EventArgs e)
        {
            // depthsetvisible is true while the flags change and goes back to false after the grid
            // is invalidated; each range button does the same.
            depthsetvisible = true;
            try
            {
                // The upper bound is parsed again on each pass. Bad text or an index past the end
                // throws to the catch, and records already changed stay changed: with 15 records
                // and range 10 to 20, records 10 to 14 are updated before the message. A start
                // greater than the end changes nothing and shows no message.
                for (int i = int.Parse(textBoxDataRecord1.Text); i <= int.Parse(textBoxDataRecord2.Text); i++)
                {
                    if (DataRecordArrayToolData[i].valid)
                    {
                        DataRecordArrayToolData[i].visible = true;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        private void buttonHiddenData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                // Hides every record in the range, valid or not, with the same parsing and
                // partial-update behaviour as the visible button.
                for (int i = int.Parse(textBoxDataRecord1.Text); i <= int.Parse(textBoxDataRecord2.Text); i++)
                {
                    DataRecordArrayToolData[i].visible = false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        /// <summary>
        /// Marks the range both valid and visible, which is the only range button here that can
        /// make an invalid record visible again.
        /// </summary>
        private void buttonValidData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                for (int i = int.Parse(textBoxDataRecord1.Text); i <= int.Parse(textBoxDataRecord2.Text); i++)
                {
                    DataRecordArrayToolData[i].valid = true;
                    DataRecordArrayToolData[i].visible = true;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            dataGridViewMergedData.Invalidate();
            // Plot 5 is redrawn after this change.
            DisplayData(5, false);
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        private void buttonHideAllData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                // Runs over the whole list, so there is no range to check; an empty list changes
                // nothing.
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    DataRecordArrayToolData[i].visible = false;
                }
            }
            catch (Exception)
            {
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }

        private void buttonShowAllData_Click(object sender, EventArgs e)
        {
            depthsetvisible = true;
            try
            {
                for (int i = 0; i < DataRecordArrayToolData.Count; i++)
                {
                    // Invalid records stay hidden, matching the rule of the range version.
                    if (DataRecordArrayToolData[i].valid)
                    {
                        DataRecordArrayToolData[i].visible = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            dataGridViewMergedData.Invalidate();
            depthsetvisible = false;
            tabControlData.SelectedIndex = 3;
        }
        #endregion




        private void scatterGraphSelectedData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click returns the selected-data graph to its unzoomed, unpanned view.
            scatterGraphSelectedData.ResetZoomPan();
        }
    }
}
