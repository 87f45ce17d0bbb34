/*
 * Reads a LAS well-log text file and shows it two ways: the header sections as text with each data
 * row in a grid, and the curves as depth plots on one or two MwdPlot controls. Setup, the open
 * button and the scale combo all go through LoadDataFromReportFile, which rebuilds the shared
 * fields datatags, DataRecordArrayLAS and plotinfo from scratch on each call. Setup must store the
 * project tag list first, because the plot step looks each curve up in it by name. The file path
 * is kept in labelFileName, and a change of scale type reloads the same file from that path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.IO;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Globalization;

namespace TORMENEX
{
    public partial class FormViewReport : Form
    {
        /// <summary>
        /// Lookup table of known curves, replaced wholesale by Setup; GetCurveTag reads it and
        /// never changes it.
        /// </summary>
        List<CurveTag> projectTags = new List<CurveTag>();
        /// <summary>
        /// Rebuilt on every load, with a title ending in " -- TVD" or " -- MD".
        /// </summary>
        TORMENEX.PlotInfo plotinfo = new PlotInfo("LAS Report");
        /// <summary>
        /// One entry per curve line of the ~C section, in file order, so entry k names column k of
        /// each data row. The plot step later overwrites the entries from the first plotted column
        /// onward with copies taken from projectTags.
        /// </summary>
        public List<CurveTag> datatags = new List<CurveTag>();
        /// <summary>
        /// Data rows that had exactly one value per curve and parsed fully; valuelist keeps every
        /// column, with the depth at index 0.
        /// </summary>
        public List<DataRecord> DataRecordArrayLAS = new List<DataRecord>();

        public FormViewReport()
        {
            InitializeComponent();
            // Setting the index from its initial -1 raises SelectedIndexChanged, so a load of
            // labelFileName.Text, which still holds the placeholder text, runs here and its result
            // is ignored.
            this.comboBoxScaleType.SelectedIndex = 0;
            // The Plot tab is taken out of the tab control, so only the Data tab shows; each load
            // still fills both plot controls.
            this.tabControl1.TabPages.Remove(this.tabPagePlot);
        }

        public void Setup(List<CurveTag> projectTags_in, string filename)
        {
            // Must be assigned before the load below, because GetCurveTag reads this list while
            // the plot is prepared.
            projectTags = projectTags_in;
            if (!LoadDataFromReportFile(filename))
            {
                MessageBox.Show("Failed to load LAS Report " + filename);
            }
        }

        private void FormViewReport_Load(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void mwdPlotReport_Load(object sender, EventArgs e)
        {

        }

        private void buttonOpenReport_Click(object sender, EventArgs e)
        {
            // Reset comes first because it clears every dialog setting, the filter included.
            openFileDialogReport.Reset();
            openFileDialogReport.Filter = "LAS files(*.las)|*.las";
            if (this.openFileDialogReport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A failed load still leaves in the grid and header whatever was read before the
                // error.
                if (!LoadDataFromReportFile(this.openFileDialogReport.FileName))
                {
                    MessageBox.Show("Failed to load LAS Report " + this.openFileDialogReport.FileName);
                }
            }
        }

        /// <summary>
        /// Get curvetag by name from tagdatabase
        /// </summary>
        /// <returns></returns>
        private CurveTag GetCurveTag(string tag)
        {
            // If no project tag matches, this fresh tag is returned unchanged, so an unknown curve
            // still gets a tag object rather than null.
            CurveTag curvetag = new CurveTag("null");
            // The loop does not stop at a match, so with duplicate names the last match wins.
            // Values are copied into a new object, so later edits such as Visible do not reach
            // projectTags.
            for (int i = 0; i < this.projectTags.Count; i++)
            {
                if (projectTags[i].DataTag == tag)
                {
                    curvetag.DataTag = projectTags[i].DataTag;
                    curvetag.Description = projectTags[i].Description;
                    curvetag.Unit = projectTags[i].Unit;
                    curvetag.MinVal = projectTags[i].MinVal;
                    curvetag.MaxVal = projectTags[i].MaxVal;
                }
            }
            return curvetag;
        }

        /// <summary>
        /// Load LAS File
        /// </summary>
        /// <returns></returns>
        private bool LoadDataFromReportFile(string filename)
        {
            // Each call starts from an empty grid and header and from fresh lists, so a reload
            // never mixes two files.
            this.dataGridViewData.Rows.Clear();
            this.richTextBoxHeader.Text = "";
            this.richTextBoxHeader.Invalidate();
            this.labelFileName.Text = filename;
            this.datatags = new List<CurveTag>();
            this.DataRecordArrayLAS = new List<DataRecord>();

            // n counts lines read, including the ones consumed inside the section branches below.
            int n = 0;
            /// Header for parameter info
            bool fileheader = true;
            // zone tracks the current section: 0 for none or skipped, 1 for well info, 2 for curve
            // info, 3 for data. recordnumber counts accepted data rows only.
            int zone = 0;
            int recordnumber = 0;
            bool readok = true;

            try
            {
                using (StreamReader sr = new StreamReader(filename))
                {
                    String line;
                    // Read and display lines from the file until the end of the file is reached.
                    while ((line = sr.ReadLine()) != null)
                    {
                        n++;
                        // Trimming lets section markers and keys be matched with StartsWith even
                        // when the file indents them.
                        line = line.Trim();

                        // Read Header|Information
                        if (fileheader)
                        {
                            // Every line up to and including the ~A marker is echoed; fileheader
                            // turns false there, so no data row reaches the text box.
                            this.richTextBoxHeader.AppendText(line + "\r\n");
                        }

                        // WELL INFO
                        if (line.StartsWith("~W"))
                        {
                            line = line.Trim();
                            // The two lines after ~W are read and dropped without echo; the third
                            // is echoed and then falls through the rest of this iteration as the
                            // current line, so it also meets the later section tests and the zone
                            // 1 parser.
                            zone = 1;
                            // head
                            line = sr.ReadLine();
                            n++;
                            // header
                            line = sr.ReadLine();
                            n++;
                            // missing_value datetime
                            line = sr.ReadLine();
                            n++;

                            // write header
                            if (fileheader)
                            {
                                this.richTextBoxHeader.AppendText(line.TrimStart(new char[] { }) + "\r\n");
                            }
                        }

                        // Curve INFO
                        if (line.StartsWith("~C"))
                        {
                            // The same skipping as for ~W: two lines are dropped, and the third is
                            // both echoed and parsed in the zone 2 block below as the first curve.
                            // Every further line is parsed as a curve until another '~' line
                            // arrives.
                            zone = 2;
                            // head
                            line = sr.ReadLine();
                            n++;
                            // header
                            line = sr.ReadLine();
                            n++;
                            // missing_value datetime
                            line = sr.ReadLine();
                            n++;

                            // write header
                            if (fileheader)
                            {
                                this.richTextBoxHeader.AppendText(line + "\r\n");
                            }
                        }

                        // read more lines after C1 zone
                        if (zone == 2 && line.StartsWith("~") && !line.StartsWith("~A"))
                        {
                            // Later section markers are not parsed as curves, and zone leaves 2.
                            // They were already echoed to the header above.
                            zone = 0;
                            continue;
                        }

                        // curve data
                        if (line.StartsWith("~A"))
                        {
                            // The line after ~A is read here, so this same iteration already
                            // treats it as the first data row.
                            zone = 3;
                            line = sr.ReadLine();
                            fileheader = false;
                        }

                        // Only a read inside one of the section branches can leave line null here,
                        // at end of file.
                        if (line == null)
                        {
                            break;
                        }

                        line = line.Trim();

                        // Station INFO
                        if (zone == 1)
                        {
                            int st;
                            if (line.StartsWith("STRT"))
                            {
                                st = line.IndexOf(' ');
                                string s = line.Substring(5, st - 5);
                                string v = line.Substring(st, line.LastIndexOf(':')-st).Trim();
                            }
                            else if (line.StartsWith("STOP"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("STEP"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("NULL"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("COMP"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("WELL"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("FLD"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("LOC"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("API"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("CTRY"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("CNTY"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("STAT"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("SRVC"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("DATE"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                            else if (line.StartsWith("UWI"))
                            {
                                st = line.IndexOf(' ');
                                string v = line.Substring(st, line.LastIndexOf(':') - st).Trim();
                            }
                        }

                        // CurveInfo
                        if (zone == 2)
                        {
                            // beginplace is the first space at or after the '.', and endplace the
                            // last ':'. Each curve line needs a '.' with a space somewhere after
                            // it; otherwise IndexOf or Substring throws and the outer catch ends
                            // the whole read with false.
                            int beginplace = line.IndexOf(' ', line.IndexOf('.'));
                            int endplace = line.LastIndexOf(':');
                            // The name is the text before the first '.', and the unit is taken
                            // from after it up to the next space. "DEPT.M   : 1 Depth" gives name
                            // DEPT and unit M: Substring(5, 6 - 4 - 1) is "M".
                            CurveTag curvetag = new CurveTag(line.Substring(0, line.IndexOf('.')).Trim());
                            curvetag.Unit = line.Substring(line.IndexOf('.') + 1, beginplace - line.IndexOf('.') - 1).Trim();

                            // When ':' is the last character, Description keeps whatever the
                            // CurveTag constructor set.
                            if (endplace + 1 < line.Length)
                            {
                                // The text after the last ':' loses its first word, so ": 1 Depth"
                                // gives "Depth". A one-word description has no space and is
                                // kept whole.
                                string desp = line.Substring(endplace + 1, line.Length - (endplace + 1)).Trim();
                                curvetag.Description = desp.Substring(desp.IndexOf(' ') + 1).Trim();
                            }

                            // add curve tag
                            this.datatags.Add(curvetag);
                        }

                        // Data INFO
                        if (zone == 3)
                        {
                            // Runs of spaces and tabs count as one separator.
                            String[] data = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                            // Rows whose field count differs from the curve count are skipped
                            // silently; with 4 curves, "100.0 99.8 -999.25" has 3 fields and is
                            // dropped.
                            if (data.Length == datatags.Count)
                            {
                                try
                                {
                                    // A parse failure in any field throws to the empty catch below
                                    // and drops the row. recordnumber is incremented only after
                                    // every field has parsed, so accepted rows are numbered 0, 1,
                                    // 2 with no gaps.
                                    DataRecord datarecord = new DataRecord();
                                    // Depth
                                    datarecord.depth = double.Parse(data[0], CultureInfo.InvariantCulture);
                                    // The first column serves as both depth fields; no separate
                                    // true vertical depth is derived.
                                    datarecord.tvdepth = datarecord.depth;

                                    datarecord.sourceid = 5;

                                    // data value list
                                    datarecord.valuelist = new List<double>();
                                    // valuelist holds every field, depth included at index 0, so
                                    // data column k maps to valuelist[k].
                                    for (int tt = 0; tt < data.Length; tt++)
                                    {
                                        Double val = double.Parse(data[tt], CultureInfo.InvariantCulture);
                                        datarecord.valuelist.Add(val);
                                    }

                                    // add one record
                                    datarecord.recordnumber = recordnumber++;
                                    datarecord.visible = true;
                                    this.DataRecordArrayLAS.Add(datarecord);

                                }

                                catch (Exception)
                                {
                                }

                            }
                        }
                    }
                }

                //these reports are not cut-number restricted. Display all columns from the report array
                dataGridViewData.Columns.Clear();
                // One read-only text column per curve, headed by the curve name from the file,
                // before any project lookup.
                foreach (CurveTag cr in datatags)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.HeaderText = cr.DataTag;
                    col.ReadOnly = true;
                    dataGridViewData.Columns.Add(col);
                }

                // Show items.
                dataGridViewData.RowCount = DataRecordArrayLAS.Count;
                // The grid was sized above to one row per record. Values show with three decimals,
                // so 12.3 appears as 12.300, and the j guard keeps any value past the last column
                // out of the grid.
                for (int i = 0; i < DataRecordArrayLAS.Count; i++)
                {
                    for (int j = 0; j < DataRecordArrayLAS[i].valuelist.Count; j++)
                    {
                        if(j < dataGridViewData.Columns.Count)
                            dataGridViewData.Rows[i].Cells[j].Value = DataRecordArrayLAS[i].valuelist[j].ToString("F3");
                    }
                }
            }
            catch (Exception)
            {
                // A read error keeps whatever was loaded up to that point, and the plot step below
                // still runs with it.
                readok = false;
            }


            // Show plot.
            try
            {

                //these reports are not cut-number restricted. Display all columns from the report array
                bool tvdfirst = false;
                //the first column should be the depth column
                int startindex = 2;
                // startindex is the first column plotted. Normally columns 0 and 1 are skipped;
                // when the first curve name starts with "TVD", only column 0 is skipped. The Y
                // values always come from column 0.
                if (datatags.Count >= 1)
                {
                    if (datatags[0].DataTag.StartsWith("TVD"))
                    {
                        startindex = 1;
                        tvdfirst = true;
                    }
                }


                //prepare plotinfo
                string gridname = "LAS Report" ;
                if (tvdfirst)
                {
                    gridname += " -- TVD";
                }
                else
                {
                    gridname += " -- MD";
                }
                plotinfo = new PlotInfo(gridname);


                TrackInfo trackinfo = new TrackInfo(gridname);
                //the first column should be the depth column
                for (int i = startindex; i < datatags.Count; i++)
                {
                    // datatags[i] and the track each get their own copy from GetCurveTag, so
                    // visibility changes on the track's curves do not touch datatags.
                    string s = datatags[i].DataTag;
                    datatags[i] = GetCurveTag(s);

                    //so far, we only have one track
                    trackinfo.CurveTagList.Add(GetCurveTag(s));
                }

                // The track holds one curve per column from startindex on; with 6 curves and
                // startindex 2 it holds 4 curves, mapped to columns 2 to 5.
                plotinfo.TrackInfoList.Add(trackinfo);
                plotinfo.YAxisType = 0; // Y for TVD, MD

                // Index 2 draws the same track twice, linear on the left plot and logarithmic on
                // the right. Visibility is set on the track's tags before each InitialSetupReport
                // call, because plotinfo holds those same tag objects.
                if (comboBoxScaleType.SelectedIndex == 2) //plot liear and log
                {
                    mwdPlotLog.Visible = true;
                    // Splits the plot area evenly between the two controls.
                    this.splitContainerPlot.SplitterDistance = (int)(this.splitContainerPlot.ClientSize.Width * 0.5);

                    trackinfo.ScaleType = 0;
                    foreach (CurveTag ct in trackinfo.CurveTagList)
                    {
                        // The linear plot shows every curve except the ones named RACE or RPCE;
                        // the log plot below shows only those two families.
                        if (ct.DataTag.StartsWith("RACE") || (ct.DataTag.StartsWith("RPCE")))
                        {
                            ct.Visible = false;
                        }
                        else
                        {
                            ct.Visible = true;
                        }
                    }

                    mwdPlotReport.InitialSetupReport(plotinfo);
                    for (int colindex = 0; colindex < trackinfo.CurveTagList.Count; colindex++)
                    {
                        List<double> depthlistarray = new List<double>();
                        List<double> datalistarray = new List<double>();
                        for (int i = 0; i < DataRecordArrayLAS.Count; i++)
                        {
                            double val = Convert.ToDouble(DataRecordArrayLAS[i].valuelist[colindex + startindex]);
                            // -999.25, the usual LAS null value, is left out, so a missing sample
                            // leaves a gap rather than a spike.
                            if (val != -999.25)
                            {
                                if ((trackinfo.ScaleType == 1) && (val < 0))
                                {
                                    continue;
                                }

                                depthlistarray.Add(DataRecordArrayLAS[i].valuelist[0]);
                                datalistarray.Add(val);
                            }
                        }
                        // Plots is indexed by position in CurveTagList, and each point is (value,
                        // depth), which puts depth on the Y axis.
                        mwdPlotReport.MwdScatterGraph.Plots[colindex].PlotXY(datalistarray.ToArray(),depthlistarray.ToArray());
                    }

                    // Second pass, for the right-hand plot, with ScaleType 1.
                    trackinfo.ScaleType = 1;
                    foreach (CurveTag ct in trackinfo.CurveTagList)
                    {
                        if (ct.DataTag.StartsWith("RACE") || (ct.DataTag.StartsWith("RPCE")))
                        {
                            ct.Visible = true;
                        }
                        else
                        {
                            ct.Visible = false;
                        }
                    }

                    mwdPlotLog.InitialSetupReport(plotinfo);
                    for (int colindex = 0; colindex < trackinfo.CurveTagList.Count; colindex++)
                    {
                        List<double> depthlistarray = new List<double>();
                        List<double> datalistarray = new List<double>();
                        for (int i = 0; i < DataRecordArrayLAS.Count; i++)
                        {
                            double val = Convert.ToDouble(DataRecordArrayLAS[i].valuelist[colindex + startindex]);
                            if (val != -999.25)
                            {
                                // On the log scale negative values are dropped as well.
                                if ((trackinfo.ScaleType == 1) && (val < 0))
                                {
                                    continue;
                                }

                                depthlistarray.Add(DataRecordArrayLAS[i].valuelist[0]);
                                datalistarray.Add(val);
                            }
                        }
                        mwdPlotLog.MwdScatterGraph.Plots[colindex].PlotXY(datalistarray.ToArray(), depthlistarray.ToArray());
                    }
                }
                else //plot linear or log only
                {
                    mwdPlotLog.Visible = false;
                    // A splitter at full width gives the whole area to the single plot.
                    this.splitContainerPlot.SplitterDistance = this.splitContainerPlot.ClientSize.Width;

                    // The combo index doubles as the scale type: 0 is linear and 1 is logarithmic.
                    trackinfo.ScaleType = comboBoxScaleType.SelectedIndex;
                    mwdPlotReport.InitialSetupReport(plotinfo);

                    //quick fix for plotting problem
                    for (int colindex = 0; colindex < (trackinfo.CurveTagList.Count) && (colindex < 24); colindex++)
                    {
                        // This loop stops after 24 curves even when the track has more. Example:
                        // for a row [100.0, 99.8, -999.25, 12.3] with startindex 2, column 2 is
                        // skipped as null and 12.3 is plotted at depth 100.0.
                        List<double> depthlistarray = new List<double>();
                        List<double> datalistarray = new List<double>();
                        for (int i = 0; i < DataRecordArrayLAS.Count; i++)
                        {
                            double val = Convert.ToDouble(DataRecordArrayLAS[i].valuelist[colindex + startindex]);
                            if (val != -999.25)
                            {
                                if ((trackinfo.ScaleType == 1) && (val < 0))
                                {
                                    continue;
                                }

                                depthlistarray.Add(DataRecordArrayLAS[i].valuelist[0]);
                                datalistarray.Add(val);
                            }
                        }
                        mwdPlotReport.MwdScatterGraph.Plots[colindex].PlotXY(datalistarray.ToArray(), depthlistarray.ToArray());
                    }
                }
            }
            catch (Exception)
            {
                // A failure in the plot step returns false. Errors while reading are caught
                // above and also make the method return false.
                return false;
            }

            // True only when both reading and plotting finished without an exception; rows dropped
            // for a field-count mismatch or a parse error do not count as a failure.
            return readok;
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataGridViewData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// The handler adds nothing; the button's Cancel DialogResult closes the form when it is
        /// shown with ShowDialog.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {

        }

        private void comboBoxScaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The hidden label holds the last loaded path, so choosing a new scale type reloads
            // and replots the whole file. The result is not checked, so no message is shown on
            // failure.
            LoadDataFromReportFile(this.labelFileName.Text);
        }

        private void mwdPlotReport_Load_1(object sender, EventArgs e)
        {

        }

        private void userControlPlot1_Load(object sender, EventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel2_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void userControlPlot1_Load_1(object sender, EventArgs e)
        {

        }
    }
}
