/*
 * Reads LAS 2.0 files into one merged set of depth- or time-indexed records for a plot. The file
 * list is kept in the dialog's list box. The OK button runs LoadFiles, which reads each file in
 * list order through ReadLASFile into shared record and tag lists, pads older rows to the final
 * tag count and scales new curves to their values. The results are published only after every file
 * has been read. ReadLASFile tracks the current section while it parses lines, builds its
 * column-to-tag mapping on the first data line, and turns each later data line into a record.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Picks the LAS files to load into a plot and reads them. The curves of all files make one
    /// tag set (datatagsTotal, the index and TVD columns left out) and every data row one
    /// DataRecord whose valuelist follows that tag order; a value the file marks with its NULL
    /// value, or a curve a file does not hold, is -999.25. The form is kept per plot, so the files
    /// stay listed for a later depth adjustment.
    /// </summary>
    public partial class FormLASData : Form
    {
        /// <summary>
        /// The four public results are replaced as a whole by each successful LoadFiles and are
        /// never appended to. A failed load leaves the previous results in place.
        /// </summary>
        public List<DataRecord> DataRecordArrayLASTotal = new List<DataRecord>();
        public List<CurveTag> datatagsTotal = new List<CurveTag>();
        public ProjectInfo lasProjectInfo = new ProjectInfo();
        public HeaderInfo lasHeaderInfo = new HeaderInfo();
        /// <summary>
        /// Goes up by one on each successful load, so a changed value marks a reload.
        /// </summary>
        public int dataversion = 0;
        /// <summary>0 keeps every record; n keeps the records of drilling mode n-1.</summary>
        public int drillingmode = 0;

        /// <summary>
        /// The project's own tag objects. A file curve with the same mnemonic reuses that object,
        /// so it keeps the project's range.
        /// </summary>
        private List<CurveTag> projectTags = new List<CurveTag>();
        private int sourceid = 0;

        public FormLASData()
        {
            InitializeComponent();
            // Index 0 is "All Mode", so drillingmode stays 0 until the user picks another entry.
            this.comboBoxDrillingMode.SelectedIndex = 0;
        }

        public void Setup(ProjectInfo projectinfo, RunInfo runinfo, PlotInfo plotinfo, int sourceid_in, List<CurveTag> projectTags_in)
        {
            projectTags = projectTags_in;
            sourceid = sourceid_in;
            // This unit is only a default. A file whose index or TVD curve has a unit replaces it
            // during LoadFiles.
            lasProjectInfo.DepthUnit = plotinfo.DepthUnit;
            this.Text = "Load LAS Files - " + plotinfo.Name;
        }

        /// <summary>
        /// The files listed in the dialog.
        /// </summary>
        public List<string> FileNames
        {
            // The list is rebuilt from the list box on each read, and its order is the order in
            // which files are loaded.
            get
            {
                List<string> files = new List<string>();
                foreach (object o in listBoxFiles.Items)
                {
                    files.Add(o.ToString());
                }
                return files;
            }
        }

        public void AddFile(string filename)
        {
            // Duplicates are detected by exact string comparison, so the same path spelled
            // differently is listed twice.
            if (!listBoxFiles.Items.Contains(filename))
            {
                listBoxFiles.Items.Add(filename);
            }
        }

        /// <summary>
        /// Reads every listed file into DataRecordArrayLASTotal and datatagsTotal, shifting the
        /// depths by the depth shift. Returns false, with the message in error, when a file cannot
        /// be read.
        /// </summary>
        public bool LoadFiles(out string error)
        {
            error = "";
            double shift = 0;
            // An empty box means no shift. Any other text must parse as a number in the current
            // culture.
            if (textBoxDepthShift.Text.Trim() != "" && !double.TryParse(textBoxDepthShift.Text, out shift))
            {
                error = "Invalid depth shift: " + textBoxDepthShift.Text;
                return false;
            }
            // Results are built in locals so that a failure part way through does not leave
            // half-loaded data in the public fields.
            List<DataRecord> records = new List<DataRecord>();
            List<CurveTag> tags = new List<CurveTag>();
            HeaderInfo header = new HeaderInfo();
            string depthunit = lasProjectInfo.DepthUnit;
            // Only the first file fills the header's descriptive fields. DateEnd is overwritten by
            // each file that has a DATE line.
            bool first = true;
            foreach (string filename in FileNames)
            {
                try
                {
                    ReadLASFile(filename, shift, records, tags, header, ref depthunit, first);
                }
                catch (Exception ex)
                {
                    error = "Failed to read " + filename + ": " + ex.Message;
                    return false;
                }
                first = false;
            }
            // Records of an earlier file hold fewer values when a later file brings new curves.
            foreach (DataRecord dr in records)
            {
                // For example, if file 1 has curves A and B and file 2 adds C, then file 1's rows
                // hold 2 values and are padded to 3 with -999.25.
                while (dr.valuelist.Count < tags.Count)
                {
                    dr.valuelist.Add(-999.25);
                }
            }
            // A curve the project does not know yet is scaled to the range of its values.
            foreach (CurveTag ct in tags)
            {
                if (GetProjectTag(ct.DataTag) != null)
                {
                    continue;
                }
                // Position of the tag in the list, which is also the index of its values in every
                // record's valuelist.
                int idx = tags.IndexOf(ct);
                double min = double.MaxValue, max = double.MinValue;
                foreach (DataRecord dr in records)
                {
                    double v = dr.valuelist[idx];
                    if (v != -999.25)
                    {
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
                }
                // When every value is -999.25, min stays above max and the tag keeps its default 0
                // to 100 range.
                if (min <= max)
                {
                    ct.MinVal = Math.Floor(min);
                    // For example, values from 3.2 to 7.8 give 3 to 8. If every value is 5, the
                    // floor and ceiling are both 5, so the maximum becomes 6 to keep the range
                    // non-empty.
                    ct.MaxVal = Math.Ceiling(max) > Math.Floor(min) ? Math.Ceiling(max) : Math.Floor(min) + 1;
                }
            }
            for (int i = 0; i < records.Count; i++)
            {
                // Records are numbered from 0 across all files in load order.
                records[i].recordnumber = i;
            }
            DataRecordArrayLASTotal = records;
            datatagsTotal = tags;
            lasHeaderInfo = header;
            lasProjectInfo.DepthUnit = depthunit;
            drillingmode = comboBoxDrillingMode.SelectedIndex;
            dataversion++;
            return true;
        }

        private CurveTag GetProjectTag(string tag)
        {
            foreach (CurveTag ct in projectTags)
            {
                if (ct.DataTag == tag)
                {
                    return ct;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads one LAS 2.0 file (one line per depth step). The first curve is the index: depth
        /// (DEPT, DEPTH), TVD, or seconds after the service date and time (ETIM, TIME). A TVD
        /// curve after a depth or time index gives the records' true vertical depth.
        /// </summary>
        private void ReadLASFile(string filename, double shift, List<DataRecord> records, List<CurveTag> tags, HeaderInfo header, ref string depthunit, bool first)
        {
            string section = "";
            double nullvalue = -999.25;
            string date = "", time = "";
            List<string> curves = new List<string>();
            List<string> units = new List<string>();
            List<string> descriptions = new List<string>();
            List<int> columns = new List<int>();
            // The file's write time serves as the start when the header has no DATE and TIME that
            // parse.
            DateTime start = File.GetLastWriteTime(filename);
            bool started = false;
            int tvdcolumn = -1;
            foreach (string rawline in File.ReadAllLines(filename))
            {
                string line = rawline.Trim();
                if (line == "" || line.StartsWith("#"))
                {
                    continue;
                }
                if (line.StartsWith("~"))
                {
                    // The section is the first letter after "~", uppercased, so "~Curve" gives "C"
                    // and "~Ascii" gives "A". A bare "~" gives an empty section.
                    section = line.Substring(1, Math.Min(1, line.Length - 1)).ToUpper();
                    continue;
                }
                if (section == "A")
                {
                    // The column setup runs on the first data line. By then the ~W and ~C sections
                    // have supplied the date, time and curve list.
                    if (!started)
                    {
                        started = true;
                        DateTime t;
                        // With no TIME line, the text is the date plus a trailing blank, which the
                        // second format matches as midnight.
                        if (DateTime.TryParseExact(date + " " + time, new[] { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy " }, CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
                        {
                            start = t;
                        }
                        // The curves after the index (and its TVD) join the tag set.
                        for (int i = 1; i < curves.Count; i++)
                        {
                            // A TVD curve is taken only as the second column after a non-TVD
                            // index. Its column maps to -1, so it feeds tvdepth and is not kept as
                            // a curve value.
                            if (i == 1 && curves[i].ToUpper() == "TVD" && !curves[0].ToUpper().StartsWith("TVD"))
                            {
                                tvdcolumn = 1;
                                columns.Add(-1);
                                continue;
                            }
                            // The mnemonic match is case-sensitive. The same curve in a later file
                            // writes to the existing tag's column.
                            int idx = tags.FindIndex(x => x.DataTag == curves[i]);
                            if (idx < 0)
                            {
                                CurveTag ct = GetProjectTag(curves[i]);
                                if (ct == null)
                                {
                                    // The 0 to 100 range is temporary. LoadFiles replaces it with
                                    // the range of the values.
                                    ct = new CurveTag(curves[i], descriptions[i], units[i], 0, 100);
                                }
                                tags.Add(ct);
                                idx = tags.Count - 1;
                            }
                            columns.Add(idx);
                        }
                        // A time index has no depth unit, so the unit then comes from the TVD
                        // curve. If there is neither, the caller's unit is kept.
                        if (curves.Count > 0 && !IsTimeIndex(curves[0]))
                        {
                            depthunit = ProgramDepthUnit(units[0]);
                        }
                        else if (tvdcolumn > 0)
                        {
                            depthunit = ProgramDepthUnit(units[tvdcolumn]);
                        }
                    }
                    string[] data = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    // Each data line must hold exactly one value per curve, so a row wrapped over
                    // several lines raises an error and fails the whole load.
                    if (data.Length != curves.Count)
                    {
                        throw new FormatException("a data line does not hold " + curves.Count + " values: " + line);
                    }
                    DataRecord dr = new DataRecord();
                    double index = double.Parse(data[0]);
                    if (IsTimeIndex(curves[0]))
                    {
                        // The index value is a number of seconds after the start time. Such a
                        // record has no measured depth unless a TVD column supplies one below.
                        dr.datetime = start.AddSeconds(index);
                        dr.depth = -999.25;
                    }
                    else
                    {
                        dr.datetime = start;
                        dr.depth = index + shift;
                    }
                    // For a depth index, TVD defaults to the measured depth. For a time index it
                    // starts as -999.25.
                    dr.tvdepth = dr.depth;
                    if (tvdcolumn > 0)
                    {
                        double tvd = double.Parse(data[tvdcolumn]);
                        // The file's own NULL value is mapped to -999.25 and is not shifted. A
                        // real TVD is shifted like the depth.
                        dr.tvdepth = tvd == nullvalue ? -999.25 : tvd + shift;
                        if (IsTimeIndex(curves[0]))
                        {
                            dr.depth = dr.tvdepth;
                        }
                    }
                    // The row is sized to the tags known so far. Tags added by later files are
                    // padded in LoadFiles.
                    for (int i = 0; i < tags.Count; i++)
                    {
                        dr.valuelist.Add(-999.25);
                    }
                    for (int i = 1; i < data.Length; i++)
                    {
                        // columns[i - 1] maps data column i, since column 0 is the index. A -1
                        // entry marks the TVD column, which is skipped here.
                        if (columns[i - 1] >= 0)
                        {
                            double v = double.Parse(data[i]);
                            dr.valuelist[columns[i - 1]] = v == nullvalue ? -999.25 : v;
                        }
                    }
                    dr.valid = true;
                    dr.visible = true;
                    dr.sourceid = sourceid;
                    records.Add(dr);
                    continue;
                }
                // Header lines: MNEM.UNIT  DATA : DESCRIPTION
                // The data may hold colons (a time), so the delimiter is the first colon after a
                // blank, else the first colon after the dot.
                int dot = line.IndexOf('.');
                if (dot < 0)
                {
                    continue;
                }
                // For example, in "DEPT.M   : Depth" the dot is at 4 and " :" at 8, so the colon
                // is at 9. That gives unit "M", an empty value and the description "Depth".
                int colon = line.IndexOf(" :", dot);
                colon = colon >= 0 ? colon + 1 : line.IndexOf(':', dot);
                if (colon < 0)
                {
                    continue;
                }
                string mnem = line.Substring(0, dot).Trim().ToUpper();
                int space = line.IndexOfAny(new char[] { ' ', '\t' }, dot);
                // When no blank comes before the delimiter, the value is empty and everything
                // between the dot and the colon becomes the unit.
                if (space < 0 || space > colon)
                {
                    space = colon;
                }
                string unit = line.Substring(dot + 1, space - dot - 1).Trim();
                string value = line.Substring(space, colon - space).Trim();
                string description = line.Substring(colon + 1).Trim();
                if (section == "W")
                {
                    switch (mnem)
                    {
                        case "NULL":
                            // A NULL line that is not a number throws, and the whole load fails
                            // with that message.
                            nullvalue = double.Parse(value);
                            break;
                        case "COMP":
                            if (first) header.Company = value;
                            break;
                        case "WELL":
                            if (first) header.Well = value;
                            break;
                        case "FLD":
                            if (first) header.Field = value;
                            break;
                        case "LOC":
                            if (first) header.WellLocation = value;
                            break;
                        case "CTRY":
                            if (first) header.Country = value;
                            break;
                        case "STAT":
                            if (first) header.State = value;
                            break;
                        case "UWI":
                            if (first) header.WellID = value;
                            break;
                        case "DATE":
                            date = value;
                            if (first) header.DateStart = value;
                            header.DateEnd = value;
                            break;
                        case "TIME":
                            time = value;
                            break;
                    }
                }
                else if (section == "C")
                {
                    // The curve number the program writes before the description is dropped.
                    string[] words = description.Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    int n;
                    if (words.Length > 0 && int.TryParse(words[0], out n))
                    {
                        description = words.Length > 1 ? words[1].Trim() : "";
                    }
                    // The curves, units and descriptions lists are always appended together, so
                    // one index reads the same curve in all three.
                    curves.Add(line.Substring(0, dot).Trim());
                    units.Add(unit);
                    descriptions.Add(description);
                }
            }
            // A file with no ~C section is rejected. A file with curves but no data lines is
            // accepted and adds no records.
            if (curves.Count == 0)
            {
                throw new FormatException("no curve information");
            }
        }

        private static bool IsTimeIndex(string curve)
        {
            // The comparison ignores case, so "etim" and "Time" also count as time indexes.
            return curve.ToUpper() == "ETIM" || curve.ToUpper() == "TIME";
        }

        /// <summary>
        /// A LAS depth unit in the program's own words: "m" for metres, "ft" for feet.
        /// </summary>
        private static string ProgramDepthUnit(string unit)
        {
            switch (unit.ToUpper())
            {
                case "M": case "METER": case "METERS": case "METRE": case "METRES": return "m";
                case "F": case "FT": case "FEET": return "ft";
                // Any unit not in these lists passes through unchanged, for example "KM" stays
                // "KM".
                default: return unit;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            openFileDialogLAS.Filter = "LAS files(*.las)|*.las|All files(*.*)|*.*";
            openFileDialogLAS.Multiselect = true;
            // Each chosen file goes through AddFile, so files already listed are not added twice.
            if (openFileDialogLAS.ShowDialog() == DialogResult.OK)
            {
                foreach (string filename in openFileDialogLAS.FileNames)
                {
                    AddFile(filename);
                }
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // With no selection, SelectedIndex is -1 and nothing is removed.
            if (listBoxFiles.SelectedIndex >= 0)
            {
                listBoxFiles.Items.RemoveAt(listBoxFiles.SelectedIndex);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBoxFiles.Items.Count == 0)
            {
                MessageBox.Show("Please add a LAS file first");
                return;
            }
            string error;
            // The dialog stays open on a failure, so the user can fix the list or the shift and
            // try again.
            if (!LoadFiles(out error))
            {
                MessageBox.Show(error);
                return;
            }
            // OK is set only after a successful load, so a caller that sees OK gets the new
            // records and tags.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
