/*
 * Checks that FormViewReport.Setup reads a LAS text file into the form's curve tags, record array,
 * data grid, header box and report plot. Each test appends data rows to the shared header, writes
 * the result through Load to a temp file, and then inspects the form's public fields and child
 * controls. The plot is reached by reflection on a private field. xUnit builds a new instance for
 * each test, so Dispose deletes that test's file once the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORMENEX;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// FormViewReport: reading a LAS report into the grid and the graph of its MwdPlot.
    /// </summary>
    public class ViewReportTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the path unique to each instance, so tests running in parallel never
        /// share a file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "ViewReportTests_" + Guid.NewGuid().ToString("N") + ".las");

        public void Dispose()
        {
            // File.Delete does not throw when the file is already gone.
            File.Delete(file);
        }

        // The header and curve sections as the program's LAS export writes them, with an extra
        // parameter section ahead of the curves.
        private const string Header =
            "~VERSION INFORMATION\n" +
            " VERS.                 2.0:   CWLS LOG ASCII STANDARD - VERSION 2.0\n" +
            " WRAP.                  NO:   ONE LINE PER DEPTH STEP\n" +
            "~WELL INFORMATION BLOCK\n" +
            "#MNEM.UNIT        DATA              DESCRIPTION OF MNEMONIC\n" +
            "#---------    -------------         ------------------------\n" +
            " STRT.M       1000.000                            : START DEPTH\n" +
            " STOP.M       1001.500                            : STOP DEPTH\n" +
            " NULL.        -999.250                            : NULL VALUE\n" +
            " WELL.        WELL-7                              : WELL NAME\n" +
            "~PARAMETER INFORMATION\n" +
            " BHT.DEGC     35.5                                : BOTTOM HOLE TEMPERATURE\n" +
            "~CURVE INFORMATION\n" +
            "#MNEM.UNIT      API CODE      CURVE DESCRIPTION\n" +
            "#---------    -------------   ------------------------------\n" +
            "DEPTH.M                            :  1  DEPTH\n" +
            "TVD.M                              :  2  TRUE VERTICAL DEPTH\n" +
            "GR.API                             :  3  GAMMA RAY\n" +
            "ROP.M/HR                           :  4  RATE OF PENETRATION\n" +
            "~A   DEPTH   TVD   GR   ROP\n";

        /// <summary>
        /// The first test asserts a MaxVal of 150 for GR, which can only come from here because the
        /// LAS curve lines carry no range. DEPTH and TVD have no project tag.
        /// </summary>
        private static List<CurveTag> ProjectTags()
        {
            return new List<CurveTag>
            {
                new CurveTag("GR", "GAMMA RAY", "API", 0, 150),
                new CurveTag("ROP", "RATE OF PENETRATION", "M/HR", 0, 50),
            };
        }

        /// <summary>
        /// The caller owns the returned form and disposes it.
        /// </summary>
        private FormViewReport Load(string text)
        {
            File.WriteAllText(file, text);
            FormViewReport form = new FormViewReport();
            form.Setup(ProjectTags(), file);
            return form;
        }

        private static DataGridView Grid(FormViewReport form)
        {
            // Passing true searches nested containers as well. Single fails if the name is missing
            // or appears twice.
            return (DataGridView)form.Controls.Find("dataGridViewData", true).Single();
        }

        // The Plot page is taken out of the form's tab control, so the plot is reached by its field.
        private static MwdPlot ReportPlot(FormViewReport form)
        {
            // This depends on the private field's name; if the field is renamed, GetField returns
            // null and the call throws.
            return (MwdPlot)typeof(FormViewReport).GetField("mwdPlotReport", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void LasFileFillsGridAndGraph()
        {
            using (FormViewReport form = Load(Header +
                "  1000.000  999.000  45.500  12.000\n" +
                "  1000.500  999.400  -999.250  13.500\n" +
                "  1001.000  999.800  60.250  14.000\n"))
            {
                // The curve names come from the curve section in file order. BHT from the
                // parameter section does not become a curve.
                Assert.Equal(new[] { "DEPTH", "TVD", "GR", "ROP" }, form.datatags.Select(t => t.DataTag));
                Assert.Equal("API", form.datatags[2].Unit);
                Assert.Equal(150, form.datatags[2].MaxVal);

                DataGridView grid = Grid(form);
                Assert.Equal(new[] { "DEPTH", "TVD", "GR", "ROP" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(3, grid.RowCount);
                // Cells keep the file's text, so trailing zeros remain and the null value -999.250
                // still shows in the grid.
                Assert.Equal("1000.500", grid.Rows[1].Cells[0].Value);
                Assert.Equal("-999.250", grid.Rows[1].Cells[2].Value);
                Assert.Equal("14.000", grid.Rows[2].Cells[3].Value);
                Assert.Contains("WELL-7", form.Controls.Find("richTextBoxHeader", true).Single().Text);

                // Curves from the third column on are plotted: values on x, depth on y; the null
                // value is left out.
                var plots = ReportPlot(form).MwdScatterGraph.Plots;
                // There is one plot each for GR and ROP. GR's row at 1000.5 holds the NULL value
                // and is skipped, which gives x {45.5, 60.25} against y {1000, 1001}.
                Assert.Equal(2, plots.Count);
                Assert.Equal(new[] { 45.5, 60.25 }, plots[0].GetXData());
                Assert.Equal(new[] { 1000.0, 1001.0 }, plots[0].GetYData());
                Assert.Equal(new[] { 12.0, 13.5, 14.0 }, plots[1].GetXData());
                Assert.Equal(new[] { 1000.0, 1000.5, 1001.0 }, plots[1].GetYData());
                // The axis spans the plotted depths 1000 to 1001, not STRT to STOP, which would
                // run to 1001.5.
                Assert.Equal(1000.0, ReportPlot(form).MwdScatterGraph.YAxes[0].Range.Minimum);
                Assert.Equal(1001.0, ReportPlot(form).MwdScatterGraph.YAxes[0].Range.Maximum);
            }
        }

        [Fact]
        public void DataRowsWithBadFieldsAreDroppedAndTheRestNumberedOnward()
        {
            using (FormViewReport form = Load(Header +
                "  1000.000  999.000  45.500  12.000\n" +
                "  1000.500  999.400  45.800\n" +
                "  1001.000  999.800  abc  14.000\n" +
                "  1001.500  1000.200  50.000  15.000\n"))
            {
                // The second row has three fields for four curves and the third has "abc"; both
                // are dropped. The survivors are renumbered 0 and 1, not kept at their file
                // positions 0 and 3.
                Assert.Equal(new[] { 1000.0, 1001.5 }, form.DataRecordArrayLAS.Select(r => r.depth));
                Assert.Equal(new[] { 0, 1 }, form.DataRecordArrayLAS.Select(r => r.recordnumber));
                Assert.Equal(2, Grid(form).RowCount);
            }
        }

        [Fact]
        public void CurveLineWithoutUnitEndsTheReadAndLeavesTheGridEmpty()
        {
            FormViewReport loaded = null;
            // Replacing the dot in GR.API removes the unit separator. DismissingMessageBoxes
            // returns the number of boxes it closed while Load ran.
            int shown = MemoryDataTests.DismissingMessageBoxes(() => loaded = Load(Header.Replace("GR.API   ", "GR API   ") +
                "  1000.000  999.000  45.500  12.000\n"));
            using (FormViewReport form = loaded)
            {
                // The failed read is reported as a failed load.
                Assert.Equal(1, shown);
                // Tags read before the bad curve line are kept.
                Assert.Equal(new[] { "DEPTH", "TVD" }, form.datatags.Select(t => t.DataTag));
                Assert.Empty(form.DataRecordArrayLAS);
                Assert.Equal(0, Grid(form).ColumnCount);
                Assert.Equal(0, Grid(form).RowCount);
            }
        }
    }
}
