/*
 * Checks the main window's report paths against a throwaway project folder holding the WELL_L
 * profile and a four-depth LAS file. Each case builds a FormTormeNex, points the static
 * ProjectFolder at the temp folder, opens WELL_L, and drives private handlers and methods by name
 * through reflection. Results are checked in different ways: LAS output is parsed again by a fresh
 * FormLASData, CSV is compared line by line, combined PDFs are counted with PdfSharp, and the
 * header is compared as reserialised XML. FormTormeNex keeps the project folder and record lists
 * in static fields, so the fixture captures them on construction and puts them back in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using TORMENEX;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// The main window's reports: a LAS file loaded into a plot, the plot exported as LAS and
    /// CSV, PDF reports combined, and the log header kept in HEADERINFO.xml.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Unique temp directory ending in "/"; every later path is built by appending to it, so
        /// the trailing separator is required.
        /// </summary>
        private readonly string folder;
        /// <summary>
        /// These three initialisers run before the constructor body, so they capture the statics as
        /// they were before this fixture touched them.
        /// </summary>
        private readonly string savedProjectFolder = FormTormeNex.ProjectFolder;
        /// <summary>
        /// Restored in Dispose together with the other two, so record lists loaded by one case do
        /// not leak into the next.
        /// </summary>
        private readonly List<DataRecordShort> savedRecords = FormTormeNex.DataRecordShortArray;
        private readonly List<DataRecord> savedFullRecords = FormTormeNex.DataRecordArray;

        public ReportTests()
        {
            // The GUID makes each fixture instance use its own folder, so cases cannot read each
            // other's files.
            folder = Path.Combine(Path.GetTempPath(), "tormenex_report_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(folder + "WELL_L/RUN_1");
            // A minimal project profile whose depth unit, m, matches the LAS file's index curve
            // unit.
            File.WriteAllLines(folder + "WELL_L/PROJECTPLOTREPORT.profile", new[] {
                "PROJECT_NAME=WELL_L;", "PROJECT_TYPE=LAS;", "LOGOIMAGE=;", "<---- MEASUREMENT UNIT SETUP ---->",
                "DEPTH MEASURE UNIT=m;" });
            // Four depths; RES has no reading at 1001 m.
            File.WriteAllLines(folder + "in.las", new[] {
                "~VERSION INFORMATION",
                " VERS.                 2.0:   CWLS LOG ASCII STANDARD - VERSION 2.0",
                " WRAP.                  NO:   ONE LINE PER DEPTH STEP",
                "~WELL INFORMATION BLOCK",
                " STRT.m      1000.000 : START DEPTH",
                " STOP.m      1003.500 : STOP DEPTH",
                " STEP.m      0.000 : STEP VALUE",
                " NULL.       -999.250 : NULL VALUE",
                " COMP.       ACME DRILLING : COMPANY NAME",
                " WELL.       L-1 : WELL NAME",
                " DATE.       01/03/2024 : Service DATE {dd/MM/yyyy}",
                " TIME.       08:30:00 : Service Time {HH:mm:ss}",
                "~CURVE INFORMATION",
                " DEPTH.m              :  1  DEPTH",
                " GR.API               :  2  GAMMA RAY",
                " RES.ohmm             :  3  RESISTIVITY",
                "~A   DEPTH   GR   RES",
                "1000.000   10.000   2.000",
                "1001.000   20.000   -999.250",
                "1002.000   30.000   4.000",
                "1003.500   40.000   5.000" });
        }

        /// <summary>
        /// Puts the statics back before deleting the folder, so a failed delete still leaves them
        /// restored.
        /// </summary>
        public void Dispose()
        {
            FormTormeNex.ProjectFolder = savedProjectFolder;
            FormTormeNex.DataRecordShortArray = savedRecords;
            FormTormeNex.DataRecordArray = savedFullRecords;
            // Recursive delete of the whole temp tree, including every exported file.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Reads an instance field of FormTormeNex by name, public or not. GetField returns null
        /// for an unknown name, so a renamed field surfaces here as a NullReferenceException.
        /// </summary>
        private static object Field(object form, string name)
        {
            // The result is boxed; callers cast it to the field's real type.
            return typeof(FormTormeNex).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Invokes an instance method by name with positional arguments. GetMethod throws if the
        /// name is overloaded, and any exception thrown inside arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object form, string name, params object[] args)
        {
            // The return value is null for void methods; SaveReportAsLAS and SaveReportAsCSV
            // return the saved file names.
            return typeof(FormTormeNex).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>
        /// ProjectFolder must be set before OpenProject, because the project is looked up under
        /// that folder.
        /// </summary>
        private FormTormeNex Open(string project)
        {
            FormTormeNex form = new FormTormeNex();
            FormTormeNex.ProjectFolder = folder;
            Call(form, "OpenProject", project);
            return form;
        }

        /// <summary>
        /// The main window's "Load LAS File" with the file listed in the dialog and OK pressed.
        /// </summary>
        private FormTormeNex OpenAndLoadLAS(int drillingmode = 0)
        {
            // The helper opens WELL_L and presses "Load LAS File" with in.las listed, confirming
            // the dialog by itself; the drilling mode is set in the dialog's combo box before the
            // load.
            FormTormeNex form = Open("WELL_L");
            TreeView tree = (TreeView)Field(form, "treeViewPlotOption");
            // The first child of the root node is the first plot; it must be selected before the
            // load button is pressed.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // The selection handler is called directly, so the form's state follows the selection
            // without relying on the control raising AfterSelect while no window is shown.
            Call(form, "treeViewPlotOption_AfterSelect", tree, new TreeViewEventArgs(tree.SelectedNode));
            // The first entry of the form's formLASData array is the dialog that the load button
            // opens here.
            FormLASData dialog = ((FormLASData[])Field(form, "formLASData"))[0];
            dialog.AddFile(folder + "in.las");
            ((ComboBox)dialog.Controls.Find("comboBoxDrillingMode", true)[0]).SelectedIndex = drillingmode;
            // Presses the accept button as soon as the dialog is shown, so the dialog opened
            // inside the click handler closes as if OK were pressed and the handler goes on to
            // load.
            dialog.Shown += (s, e) => dialog.AcceptButton.PerformClick();
            // After this call the plot, the tags and headerInfo all hold the file's data.
            Call(form, "buttonLoadReport_Click", form, EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// Reads a LAS file as the dialog does: depth and one value per curve, in file order.
        /// </summary>
        private static List<double[]> ReadBack(string file, out List<CurveTag> tags)
        {
            // A fresh dialog set up with empty project, run and plot and no known tags, so the
            // tags returned come only from the file's curve section.
            FormLASData dialog = new FormLASData();
            dialog.Setup(new ProjectInfo(), new RunInfo(), new PlotInfo("Log"), 0, new List<CurveTag>());
            dialog.AddFile(file);
            string error;
            // Fails with the dialog's own error text if the file cannot be parsed.
            Assert.True(dialog.LoadFiles(out error), error);
            tags = dialog.datatagsTotal;
            // Flattens each record to [depth, values...], so r[0] is depth, r[1] is GR and r[2] is
            // RES.
            return dialog.DataRecordArrayLASTotal.Select(r => new[] { r.depth }.Concat(r.valuelist).ToArray()).ToList();
        }

        [Fact]
        public void LasFileLoadedAndExportedAgainKeepsItsValues()
        {
            using (FormTormeNex form = OpenAndLoadLAS())
            {
                // Only the two data curves become tags; the DEPTH index curve does not.
                List<CurveTag> tags = (List<CurveTag>)Field(form, "projectTags");
                Assert.Equal(new[] { "GR", "RES" }, tags.Select(t => t.DataTag));
                Assert.Equal("ohmm", tags[1].Unit);
                Assert.Equal("RESISTIVITY", tags[1].Description);
                PlotInfo plot = ((List<PlotInfo>)Field(form, "Plots"))[0];
                // One full record per data line of the ~A section.
                Assert.Equal(4, plot.DataRecordArray.Count);
                // 8 is 4 depths times 2 curves.
                Assert.Equal(8, plot.DataRecordShortArray.Count);
                Assert.Equal("ACME DRILLING", ((HeaderInfo)Field(form, "headerInfo")).Company);
                // The DATE is read day first, as its {dd/MM/yyyy} hint says, and joined with TIME
                // to give each record's timestamp.
                Assert.Equal(new DateTime(2024, 3, 1, 8, 30, 0), plot.DataRecordArray[0].datetime);

                // As recorded: every row again, the missing reading written as the NULL value.
                DataFilter df = new DataFilter();
                // Step 0.0 writes the rows as recorded with no resampling; the trailing 0 and
                // false are the same axis and column arguments used by the other raw exports.
                Call(form, "SaveReportAsLAS", folder + "raw.las", tags, df, 0.0, 0, false);
                List<CurveTag> readtags;
                List<double[]> rows = ReadBack(folder + "raw.las", out readtags);
                Assert.Equal(new[] { "GR", "RES" }, readtags.Select(t => t.DataTag));
                // The missing RES reading comes back as -999.25, the file's NULL value, rather
                // than being dropped or interpolated.
                Assert.Equal(new[] {
                    new[] { 1000.0, 10, 2 }, new[] { 1001.0, 20, -999.25 }, new[] { 1002.0, 30, 4 }, new[] { 1003.5, 40, 5 } }, rows);

                // Every half metre, each curve interpolated between its own readings.
                Call(form, "SaveReportAsLAS", folder + "step.las", tags, df, 0.5, 0, false);
                // Step 0.5 resamples onto a half-metre grid from the first depth to the last.
                rows = ReadBack(folder + "step.las", out readtags);
                Assert.Equal(new[] { 1000, 1000.5, 1001, 1001.5, 1002, 1002.5, 1003, 1003.5 }, rows.Select(r => r[0]));
                // At 1002.5 the GR value is 30 + 10 × 0.5 / 1.5 = 33.333, taken between its
                // readings at 1002 (30) and 1003.5 (40).
                Assert.Equal(new[] { 10, 15, 20, 25, 30, 33.333, 36.667, 40 }, rows.Select(r => r[1]));
                // RES has no reading at 1001, so its value there is taken between 1000 (2) and
                // 1002 (4): 2.5 at 1000.5, 3 at 1001, 3.5 at 1001.5.
                Assert.Equal(new[] { 2, 2.5, 3, 3.5, 4, 4.333, 4.667, 5 }, rows.Select(r => r[2]));

                // A fractional step: each index is a whole number of steps on, the last one kept.
                Call(form, "SaveReportAsLAS", folder + "fine.las", tags, df, 0.1, 0, false);
                // 0.1 is not exact in binary, so adding it repeatedly would drift; the grid has to
                // land exactly on 1003.5.
                rows = ReadBack(folder + "fine.las", out readtags);
                // 1000 to 1003.5 in steps of 0.1 is 35 steps, so 36 points; the expected values
                // are rounded to the file's three decimals.
                Assert.Equal(Enumerable.Range(0, 36).Select(i => Math.Round(1000 + i * 0.1, 3)), rows.Select(r => r[0]));

                // With 0 as NULL, grid points past the last reading hold that NULL value.
                df.optionForNULL = 1;
                // An end depth of 1004.5 extends the grid a metre past the last reading, so 1004.0
                // and 1004.5 have no data to interpolate.
                df.CheckEndDepth = true;
                df.EndDepth = 1004.5;
                Call(form, "SaveReportAsLAS", folder + "past.las", tags, df, 0.5, 0, false);
                string[] lines = File.ReadAllLines(folder + "past.las");
                // The header's NULL line is rewritten to match the chosen NULL value.
                Assert.Contains(" NULL.        0.000                               : NULL VALUE", lines);
                Assert.Equal("1004.500   0.000   0.000", lines.Last());

                // A file that can't be written is not reported as saved.
                Assert.Equal("", Call(form, "SaveReportAsLAS", folder + "missing/x.las", tags, df, 0.0, 0, false));
            }
        }

        [Fact]
        public void ADrillingModeChosenOnLoadHidesTheOtherModesReadingsToo()
        {
            // The file's records are of mode 0, Drilling; Ream Out is chosen.
            using (FormTormeNex form = OpenAndLoadLAS(2))
            {
                // The plot still holds all four records; the chosen mode changes only their
                // visibility.
                PlotInfo plot = ((List<PlotInfo>)Field(form, "Plots"))[0];
                Assert.Equal(4, plot.DataRecordArray.Count);
                // Every record is mode 0, so none match Ream Out and none stay visible.
                Assert.DoesNotContain(plot.DataRecordArray, r => r.visible);
                // The short records follow their full records and are hidden too.
                Assert.DoesNotContain(plot.DataRecordShortArray, r => r.visible);
            }
        }

        [Fact]
        public void DepthUnitOfTheIndexCurveIsHandedOnInTheProgramsWords()
        {
            // Set up as in ReadBack so only the file decides the depth unit.
            FormLASData dialog = new FormLASData();
            dialog.Setup(new ProjectInfo(), new RunInfo(), new PlotInfo("Log"), 0, new List<CurveTag>());
            // The spaces around " DEPTH.m " make the replacement hit only the curve definition,
            // leaving STRT.m, STOP.m and STEP.m in lower case.
            File.WriteAllText(folder + "upper.las", File.ReadAllText(folder + "in.las").Replace(" DEPTH.m ", " DEPTH.M "));
            dialog.AddFile(folder + "upper.las");
            string error;
            Assert.True(dialog.LoadFiles(out error), error);
            // The upper-case M from the curve line reaches the project info as the program's
            // lower-case "m".
            Assert.Equal("m", dialog.lasProjectInfo.DepthUnit);
        }

        [Fact]
        public void UnitsOfALoadedFileAreKeptInTheTagFileAcrossARestart()
        {
            using (FormTormeNex form = OpenAndLoadLAS())
            {
                // Applying changes writes the project's tags to TAG.dat; the form is disposed
                // before the file is read.
                Call(form, "buttonApplyChange_Click", form, EventArgs.Empty);
            }
            // MIN and MAX are the curves' ranges in the loaded data: GR 10 to 40 and RES 2 to 5,
            // with RES's -999.25 NULL left out.
            Assert.Equal(new[] { "TAG,DESCRIPTION,UNIT,MIN,MAX", "GR,GAMMA RAY,API,10,40", "RES,RESISTIVITY,ohmm,2,5" },
                File.ReadAllLines(folder + "WELL_L/TAG.dat"));
            // A second form opened on the same folder stands in for a restart; it gets its units
            // only from TAG.dat.
            using (FormTormeNex form = Open("WELL_L"))
            {
                Assert.Equal(new[] { "API", "ohmm" }, ((List<CurveTag>)Field(form, "projectTags")).Select(t => t.Unit));
            }
        }

        [Fact]
        public void CsvExportHasACurveColumnPerTagAndARowPerReading()
        {
            using (FormTormeNex form = OpenAndLoadLAS())
            {
                List<CurveTag> tags = (List<CurveTag>)Field(form, "projectTags");
                DataFilter df = new DataFilter();
                // Step 0 with the last argument true gives one row per single reading, with a TVD
                // column after DEPTH.
                string saved = (string)Call(form, "SaveReportAsCSV", folder + "raw.csv", tags, df, 0.0, 0, true);
                // The return value is the saved file's name followed by a newline.
                Assert.Equal("raw.csv" + Environment.NewLine, saved);
                // The reading missing at 1001 m gives no row.
                Assert.Equal(new[] {
                    "DEPTH.m,TVD.m,GR.API,RES.ohmm",
                    "1000.000,1000.000,10.000,",
                    "1000.000,1000.000,,2.000",
                    "1001.000,1001.000,20.000,",
                    "1002.000,1002.000,30.000,",
                    "1002.000,1002.000,,4.000",
                    "1003.500,1003.500,40.000,",
                    "1003.500,1003.500,,5.000" }, File.ReadAllLines(folder + "raw.csv"));
                // On the TVD axis TVD is the first column, so no second TVD column is named.
                Call(form, "SaveReportAsCSV", folder + "tvd.csv", tags, df, 0.0, 1, true);
                // Axis 1 is the TVD axis; the header names DEPTH, the curves and no extra TVD
                // column.
                Assert.Equal(new[] { "DEPTH.m,GR.API,RES.ohmm", "1000.000,10.000," }, File.ReadAllLines(folder + "tvd.csv").Take(2));

                // With step 1.0 the grid stops at 1003, because 1003.5 is not a whole number of
                // steps from 1000.
                Call(form, "SaveReportAsCSV", folder + "step.csv", tags, df, 1.0, 0, false);
                // At 1003, GR is 30 + 10 × 1 / 1.5 = 36.667 and RES is 4 + 1 × 1 / 1.5 = 4.667.
                Assert.Equal(new[] {
                    "DEPTH.m,GR.API,RES.ohmm",
                    "1000.000,10.000,2.000",
                    "1001.000,20.000,3.000",
                    "1002.000,30.000,4.000",
                    "1003.000,36.667,4.667" }, File.ReadAllLines(folder + "step.csv"));
                // A fractional step keeps the grid's last point.
                Call(form, "SaveReportAsCSV", folder + "fine.csv", tags, df, 0.1, 0, false);
                // The 0.1 grid lands exactly on 1003.5, so the last row holds the last readings
                // unchanged.
                Assert.Equal("1003.500,40.000,5.000", File.ReadAllLines(folder + "fine.csv").Last());
            }
        }

        /// <summary>
        /// Writes a PDF of blank pages with PdfSharp, giving inputs of a known page count.
        /// </summary>
        private static void WritePdf(string file, int pages)
        {
            using (PdfDocument document = new PdfDocument())
            {
                for (int i = 0; i < pages; i++)
                {
                    document.AddPage();
                }
                document.Save(file);
            }
        }

        [Fact]
        public void CombinedReportHoldsThePagesOfEveryFile()
        {
            WritePdf(folder + "a.pdf", 2);
            WritePdf(folder + "b.pdf", 3);

            // CombinePdfFiles returns the number of pages written, here 2 + 3.
            int pages = FormCombine.CombinePdfFiles(new List<string> { folder + "a.pdf", folder + "b.pdf" }, folder + "all.pdf");

            Assert.Equal(5, pages);
            // Import mode opens the output read-only for page access, so the count comes from the
            // file on disk.
            using (PdfDocument combined = PdfReader.Open(folder + "all.pdf", PdfDocumentOpenMode.Import))
            {
                Assert.Equal(5, combined.PageCount);
            }
        }

        /// <summary>
        /// Serialises the whole header object graph to text, so a single differing field or
        /// borehole record makes two headers compare unequal.
        /// </summary>
        private static string Xml(HeaderInfo header)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(HeaderInfo)).Serialize(writer, header);
            return writer.ToString();
        }

        [Fact]
        public void HeaderWrittenIsReadBackWhenTheProjectOpensAgain()
        {
            string written;
            using (FormTormeNex form = Open("WELL_L"))
            {
                // The header object is edited in place before it is written.
                HeaderInfo header = (HeaderInfo)Field(form, "headerInfo");
                header.Company = "ACME DRILLING";
                header.Well = "L-1";
                header.Comments = "Logged on the way in";
                header.BoreholeRecords.Add(new BoreholeRecord { Run = "1", BitSize = "8.5\"", From = "0", To = "1200" });
                // Writes the form's headerInfo to the project's HEADERINFO.xml.
                Call(form, "WriteHeaderInfoXML");
                // The snapshot is taken after the write, so it matches what was saved.
                written = Xml(header);
            }
            using (FormTormeNex form = Open("WELL_L"))
            {
                // The second form reads the header only from HEADERINFO.xml.
                HeaderInfo header = (HeaderInfo)Field(form, "headerInfo");
                Assert.Equal("L-1", header.Well);
                Assert.Equal(written, Xml(header));
                // The property grid must show the very instance that is saved; a copy would mean
                // edits in the grid never reach the file.
                Assert.Same(header, ((PropertyGrid)Field(form, "propertyGridHeader")).SelectedObject);
            }
        }
    }
}
