/*
 * Runs UserControlLoadToolData's loaders on small synthetic files written to a temp folder: Depth
 * Tracker CSV, VELLABEX36 depth files, and VELLABEX71 and PPSGAUGE memory files. Every timestamp
 * is an offset from Start, and each memory file's header encodes Start, so tool times and depth
 * times line up. The order of calls matters: a depth file and a data file are loaded first,
 * MergeData then fills DataRecordArrayToolData, and only after that can DetectRuns, DisplayData or
 * SaveSelection work on the merged records. Private methods and fields are reached through
 * reflection by name.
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
    /// The tool data load of VELLABEX71 and PPSGAUGE projects: depth and memory files, their merge
    /// by time, run detection and the saved record selection. The loaders sit behind file dialogs,
    /// so the tests call the control's private methods by reflection.
    /// </summary>
    public class ToolDataTests : IDisposable
    {
        /// <summary>
        /// All synthetic times are offsets from this instant.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 5, 1, 10, 0, 0);
        private readonly string folder;

        public ToolDataTests()
        {
            // No trailing separator here; paths are built with Path.Combine.
            folder = Path.Combine(Path.GetTempPath(), "tormenex_tooldata_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The project type decides which file layout and channels the control expects; the plot's
        /// depth unit is m.
        /// </summary>
        private static UserControlLoadToolData NewControl(string projecttype)
        {
            UserControlLoadToolData control = new UserControlLoadToolData();
            ProjectInfo project = new ProjectInfo();
            project.ProjectName = "WELL_A";
            project.ProjectType = projecttype;
            PlotInfo plot = new PlotInfo("Plot 1");
            plot.DepthUnit = "m";
            // Setup must run before any loader is called.
            control.Setup(project, plot, new RunInfo(), new HeaderInfo("PPS71"));
            return control;
        }

        /// <summary>
        /// Calls a non-public instance method by name; exceptions come back wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(UserControlLoadToolData control, string method, params object[] args)
        {
            return typeof(UserControlLoadToolData).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
        }

        /// <summary>
        /// Writes a private field, such as the run threshold or a remembered file name.
        /// </summary>
        private static void Set(UserControlLoadToolData control, string field, object value)
        {
            typeof(UserControlLoadToolData).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, value);
        }

        // "label:DAY.MS", the day counted from 0001-01-01 as day 1.
        private static string StartLine()
        {
            // For 10:00 the millisecond part is 10 × 3,600,000 = 36,000,000.
            return "Start Time:" + ((Start.Date - new DateTime(1, 1, 1)).Days + 1) + "." + (int)Start.TimeOfDay.TotalMilliseconds;
        }

        // A 12-field Depth Tracker line; field 8 (PPS torque) becomes valuelist[0].
        private static string DepthLine(int seconds, double depth, int mode)
        {
            // Fields are the record index, the date, the time, the depth with one decimal, four
            // constants, field 8 set to seconds / 10, two constants, and the mode last.
            // DepthLine(20, 1005, 2) gives 2.0 in field 8.
            DateTime t = Start.AddSeconds(seconds);
            return "1," + t.ToString("yyyy-MM-dd") + "," + t.ToString("HH:mm:ss") + "," + depth.ToString("F1") + ",12.5,80,5,3," + (seconds / 10.0).ToString("F1") + ",0,1," + mode;
        }

        private string WriteDepthFile(params string[] lines)
        {
            string file = Path.Combine(folder, "depth.csv");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// The header has six lines: start time, name, serial, units, a blank line and the tool
        /// string with sensor offsets. Each data row is the seconds followed by six readings, the
        /// first being pressure 1000 + seconds.
        /// </summary>
        private string WriteVellabex71File(params int[] seconds)
        {
            List<string> lines = new List<string> { StartLine(), "VELLABEX71 memory file", "Serial: 71-001",
                "       Data Units:  seconds,psi,degC,cps,rps,API,degC", "",
                "      Tool String: TOP=0;CCL=1490;GR=1230;P=320;T=360;SP=70;X=0;Y=0" };
            foreach (int s in seconds)
            {
                lines.Add(s + " " + (1000 + s) + " 25.5 12 3.5 60 30.25");
            }
            // Each call overwrites the same file name in the folder.
            string file = Path.Combine(folder, "tool.REC");
            File.WriteAllLines(file, lines);
            return file;
        }

        private string WritePpsGaugeFile(params int[] seconds)
        {
            List<string> lines = new List<string> { StartLine(), "PPSGAUGE memory file", "", "Data Units,seconds,psi,degC", "", "" };
            foreach (int s in seconds)
            {
                lines.Add(s + " " + (2000 + s) + " 40.5");
            }
            string file = Path.Combine(folder, "gauge.REC");
            File.WriteAllLines(file, lines);
            return file;
        }

        [Fact]
        public void DepthTrackerFileKeepsTimeDepthAndModeAndDropsRepeatedLines()
        {
            UserControlLoadToolData control = NewControl("VELLABEX71");
            // The lines at 0 s and 10 s repeat 1000 m; the second one is dropped as a repeat.
            string file = WriteDepthFile(DepthLine(0, 1000, 2), DepthLine(10, 1000, 2), DepthLine(20, 1005, 2), DepthLine(30, 1003, 2));

            Assert.True((bool)Call(control, "LoadDataFromDepthTrackerFile", file, 1.0, true));

            List<DataRecord> depth = control.DataRecordArrayDepth;
            // The kept records are numbered again from 0 without gaps.
            Assert.Equal(new[] { 0, 1, 2 }, depth.Select(r => r.recordnumber));
            Assert.Equal(new[] { Start, Start.AddSeconds(20), Start.AddSeconds(30) }, depth.Select(r => r.datetime));
            Assert.Equal(new[] { 1000.0, 1005.0, 1003.0 }, depth.Select(r => r.depth));
            // The 20 s line has 20 / 10 = 2.0 in field 8.
            Assert.Equal(2.0, depth[1].valuelist[0], 3);
            // While drilling the depth may not fall: the last line is dropped as invalid.
            Assert.Equal(new[] { true, true, false }, depth.Select(r => r.valid));
        }

        [Fact]
        public void Vellabex36DepthFileTakesModeFromSpeedSign()
        {
            UserControlLoadToolData control = NewControl("VELLABEX71");
            // A VELLABEX36 header is ten lines long, beginning with a "Start:" label and ending
            // with column names and a units line.
            List<string> lines = new List<string> { StartLine().Replace("Start Time", "Start"), "", "", "", "", "", "", "Time Depth Speed", "(seconds)(m)(m/min)(x)", "" };
            lines.Add("0 1000.0 30");
            lines.Add("60 1000.5 0");
            lines.Add("120 999.0 -60");
            // A stop keeps the mode of the line before it.
            lines.Add("180 998.5 0");
            string file = Path.Combine(folder, "depth.dtr");
            File.WriteAllLines(file, lines);

            Assert.True((bool)Call(control, "LoadDataFromVELLABEX36DepthFile", file, 1.0, true));

            List<DataRecord> depth = control.DataRecordArrayDepth;
            Assert.Equal(new[] { Start, Start.AddMinutes(1), Start.AddMinutes(2), Start.AddMinutes(3) }, depth.Select(r => r.datetime));
            // A positive speed gives mode 2 and a negative speed gives mode 1.
            Assert.Equal(new[] { 2, 2, 1, 1 }, depth.Select(r => r.drillingmode));
            // rop is the speed divided by 60: 30 gives 0.5 and -60 gives -1.0.
            Assert.Equal(new[] { 0.5, 0.0, -1.0, 0.0 }, depth.Select(r => r.rop));
            // The depth unit is read from "(m)" in the units line.
            Assert.Equal("m", control.depthunitsfromfile[0]);
        }

        [Fact]
        public void Vellabex71FileGivesSixReadingsUnitsAndSensorOffsets()
        {
            UserControlLoadToolData control = NewControl("VELLABEX71");
            string file = WriteVellabex71File(0, 10);

            Assert.True((bool)Call(control, "LoadDataFromDataFileVELLABEX71", file, true, true));

            List<DataRecord> tool = control.DataRecordArrayToolDataFile;
            Assert.Equal(new[] { Start, Start.AddSeconds(10) }, tool.Select(r => r.datetime));
            // At 10 s the pressure is 1000 + 10 = 1010, followed by the five constant readings.
            Assert.Equal(new[] { 1010, 25.5, 12, 3.5, 60, 30.25 }, tool[1].valuelist);
            // The first curve takes psi from the units line, skipping the leading seconds.
            Assert.Equal("psi", control.CurrentPlotInfo.TrackInfoList[0].CurveTagList[0].Unit);
            // Offsets are given in thousandths and stored negated: P, T, CCL, SP, GR, T (RTD).
            Assert.Equal(new[] { -0.32f, -0.36f, -1.49f, -0.07f, -1.23f, -0.36f, 0f }, control.offsetfromfileVELLABEX71);
        }

        [Fact]
        public void PpsGaugeFileGivesPressureAndTemperature()
        {
            UserControlLoadToolData control = NewControl("PPSGAUGE");
            string file = WritePpsGaugeFile(0, 30);

            Assert.True((bool)Call(control, "LoadDataFromDataFilePPSGAUGE", file, true, true));

            List<DataRecord> tool = control.DataRecordArrayToolDataFile;
            Assert.Equal(new[] { Start, Start.AddSeconds(30) }, tool.Select(r => r.datetime));
            Assert.Equal(new[] { 2030, 40.5 }, tool[1].valuelist);
            // Line 4 is the label, the time unit, then PRES's and TEMP's units.
            Assert.Equal(new[] { "psi", "degC" }, control.CurrentPlotInfo.TrackInfoList[0].CurveTagList.Select(t => t.Unit));
        }

        [Fact]
        public void MergePutsEachToolSampleAtTheDepthOfItsTime()
        {
            UserControlLoadToolData control = NewControl("VELLABEX71");
            // Depth records at 10, 20 and 30 s with field 8 at 1.0, 2.0 and 3.0.
            Call(control, "LoadDataFromDepthTrackerFile", WriteDepthFile(DepthLine(10, 1000, 2), DepthLine(20, 1004, 2), DepthLine(30, 1008, 2)), 1.0, true);
            // Tool samples at 5, 10, 25 and 40 s.
            Call(control, "LoadDataFromDataFileVELLABEX71", WriteVellabex71File(5, 10, 25, 40), true, true);

            // MergeData needs both files loaded; it builds DataRecordArrayToolData from the tool
            // samples.
            Call(control, "MergeData");

            List<DataRecord> merged = control.DataRecordArrayToolData;
            // 5 s is before the first depth: no depth, the two depth-file slots stay empty.
            Assert.False(merged[0].valid);
            // Index 6 is the first slot after the six tool readings; it stays at -999.25 when
            // there is no depth.
            Assert.Equal(-999.25, merged[0].valuelist[6]);
            // Each later sample takes the last depth record at or before its time; past the end
            // of the depth file the last depth is kept.
            Assert.Equal(new[] { 1000.0, 1004.0, 1008.0 }, merged.Skip(1).Select(r => r.depth));
            // Slot 6 carries field 8 of the matched depth record.
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, merged.Skip(1).Select(r => r.valuelist[6]));
            // Slot 0 is the tool's own pressure reading.
            Assert.Equal(1010.0, merged[1].valuelist[0]);
            Assert.All(merged, r => Assert.Equal(7, r.sourceid));
        }

        [Fact]
        public void MergeWithoutDepthFileKeepsTheReadingsInOneRun()
        {
            UserControlLoadToolData control = NewControl("PPSGAUGE");
            Call(control, "LoadDataFromDataFilePPSGAUGE", WritePpsGaugeFile(0, 10, 20), true, true);

            Call(control, "MergeData");

            // Two gauge readings are followed by the two depth slots, which hold 0 when there is
            // no depth file.
            Assert.Equal(new[] { 2010, 40.5, 0, 0 }, control.DataRecordArrayToolData[1].valuelist);
            Assert.All(control.DataRecordArrayToolData, r => Assert.True(r.valid && r.visible));
            DataRunRecord run = Assert.Single(control.datarunlist);
            // The single run ends at the last merged record, index 2.
            Assert.Equal(2, run.recordnumber2);
        }

        [Fact]
        public void MergedPlotRangesARisingChannelFromItsFirstSample()
        {
            UserControlLoadToolData control = NewControl("VELLABEX71");
            Call(control, "LoadDataFromDepthTrackerFile", WriteDepthFile(DepthLine(0, 1000, 2), DepthLine(10, 1004, 2), DepthLine(20, 1008, 2)), 1.0, true);
            // Pressure 1000, 1010, 1020: every sample raises the maximum.
            Call(control, "LoadDataFromDataFileVELLABEX71", WriteVellabex71File(0, 10, 20), true, true);
            Call(control, "MergeData");

            // DisplayData must follow MergeData, since it plots the merged records.
            control.DisplayData(5, true);

            // The minimum is the first sample, so the range is not started from a default value.
            Assert.Equal(1000.0, control.scatterGraphMergedData.YAxes[0].Range.Minimum);
            // The maximum of 1021 is 1 above the largest sample, 1020.
            Assert.Equal(1021.0, control.scatterGraphMergedData.YAxes[0].Range.Maximum);
        }

        [Fact]
        public void SelectedPlotOfTheToolDataDialogRangesARisingChannelFromItsFirstSample()
        {
            using (FormToolOperationVELLABEX71 dialog = new FormToolOperationVELLABEX71(null))
            {
                // Seven identical rising channels over the times 0, 10 and 20.
                double[][] channels = Enumerable.Range(0, 7).Select(c => new[] { 1000.0, 1010, 1020 }).ToArray();
                typeof(FormToolOperationVELLABEX71).GetMethod("PlotDataSelected", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dialog, new object[] { new[] { 0.0, 10, 20 }, channels });

                Assert.Equal(1000.0, dialog.scatterGraphSelectedData.YAxes[0].Range.Minimum);
                Assert.Equal(1021.0, dialog.scatterGraphSelectedData.YAxes[0].Range.Maximum);
            }
        }

        [Fact]
        public void RunDetectionSplitsWhereTheDepthMovesMoreThanTheThreshold()
        {
            UserControlLoadToolData control = NewControl("VELLABEX71");
            // Drilling from 1000 to 1010 m, then tripping out to 1004 m.
            Call(control, "LoadDataFromDepthTrackerFile", WriteDepthFile(DepthLine(10, 1000, 2), DepthLine(20, 1005, 2), DepthLine(30, 1010, 2),
                DepthLine(40, 1007, 1), DepthLine(50, 1004, 1)), 1.0, true);
            Call(control, "LoadDataFromDataFileVELLABEX71", WriteVellabex71File(10, 20, 30, 40, 50), true, true);
            Call(control, "MergeData");

            // With a threshold of 2 m, the 1010 to 1004 trip out is split from the drilling.
            Set(control, "rundepththreshold", 2.0);
            Call(control, "DetectRuns");
            Assert.Equal(new[] { "RUN1", "RUN2" }, control.datarunlist.Select(r => r.name));
            // Records 0 to 2 are the drilling and records 3 to 4 the trip out.
            Assert.Equal(new[] { 0, 3 }, control.datarunlist.Select(r => r.recordnumber1));
            Assert.Equal(new[] { 2, 4 }, control.datarunlist.Select(r => r.recordnumber2));
            // runnames is a comma-terminated list of the runs that a record belongs to.
            Assert.Equal("RUN2,", control.DataRecordArrayToolData[4].runnames);

            // The trip out spans 3 m: within a 5 m threshold it joins the drilling run.
            Set(control, "rundepththreshold", 5.0);
            Call(control, "DetectRuns");
            // Raising the threshold leaves a single run covering all five records.
            DataRunRecord run = Assert.Single(control.datarunlist);
            Assert.Equal(0, run.recordnumber1);
            Assert.Equal(4, run.recordnumber2);
        }

        [Theory]
        [InlineData("VELLABEX71")]
        [InlineData("PPSGAUGE")]
        public void SavedSelectionLoadedAgainRestoresTheFlags(string projecttype)
        {
            // One depth file and one data file, four samples each, 10 s apart.
            string depthfile = WriteDepthFile(DepthLine(0, 1000, 2), DepthLine(10, 1002, 2), DepthLine(20, 1004, 2), DepthLine(30, 1006, 2));
            string datafile = projecttype == "PPSGAUGE" ? WritePpsGaugeFile(0, 10, 20, 30) : WriteVellabex71File(0, 10, 20, 30);
            string selection = Path.Combine(folder, "run.sel");

            UserControlLoadToolData saved = NewControl(projecttype);
            Call(saved, "LoadDataFromDepthTrackerFile", depthfile, 1.0, true);
            Call(saved, projecttype == "PPSGAUGE" ? "LoadDataFromDataFilePPSGAUGE" : "LoadDataFromDataFileVELLABEX71", datafile, true, true);
            // These fields give SaveSelection the source file paths; the loaded control has no
            // files of its own, so it can only get its four records by reloading from these paths.
            Set(saved, "depthfilestring", depthfile);
            Set(saved, "datafilenamestring", datafile);
            Call(saved, "MergeData");
            // The flags are mixed across records, so restoring any flag to the wrong record shows
            // up in the comparison.
            saved.DataRecordArrayToolData[1].valid = false;
            saved.DataRecordArrayToolData[1].visible = false;
            saved.DataRecordArrayToolData[2].visible = true;
            saved.DataRecordArrayToolData[3].valid = true;
            saved.DataRecordArrayToolData[3].visible = false;
            // Writes the selection file with the flags above.
            Call(saved, "SaveSelection", selection);

            using (Form host = new Form())
            {
                UserControlLoadToolData loaded = NewControl(projecttype);
                // The control is placed on a shown form, and DoEvents processes pending messages
                // before the flags are compared.
                host.Controls.Add(loaded);
                host.Show();
                Call(loaded, "LoadSelection", selection);
                Application.DoEvents();

                // Valid flags are compared record by record in order.
                Assert.Equal(saved.DataRecordArrayToolData.Select(r => r.valid), loaded.DataRecordArrayToolData.Select(r => r.valid));
                Assert.Equal(saved.DataRecordArrayToolData.Select(r => r.visible), loaded.DataRecordArrayToolData.Select(r => r.visible));
                Assert.Equal(4, loaded.DataRecordArrayToolData.Count);
            }
        }
    }
}
