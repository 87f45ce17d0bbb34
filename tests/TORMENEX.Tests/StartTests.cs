/*
 * Checks what OpenProject builds from a WELL_B project folder in a temp directory: the tag list,
 * the plot layout, the runs, and the controls filled from them. The constructor writes a profile
 * with ft, degF and an ROP unit of m(ft)/min, one run profile, and a TAG.dat that overrides GAMMA;
 * RUN_2 has a folder but no profile. Each case writes its own PLOT_SETTINGS.xml first, then opens
 * the project and reads the form's private fields through reflection. The static ProjectFolder is
 * restored and the folder deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TORMENEX;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// The program's start: a project folder of DRILL_PROJECT opened into the main window.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Temp folder ending in "/"; paths are appended to it directly.
        /// </summary>
        private readonly string folder;
        /// <summary>
        /// Captured before any form changes the static.
        /// </summary>
        private readonly string savedProjectFolder = FormTormeNex.ProjectFolder;

        public StartTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "tormenex_start_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(folder + "WELL_B/RUN_1");
            Directory.CreateDirectory(folder + "WELL_B/RUN_2");
            File.WriteAllLines(folder + "WELL_B/PROJECTPLOTREPORT.profile", new[] {
                "PROJECT_NAME=WELL_B;", "PROJECT_TYPE=MWD;", "LOGOIMAGE=;", "<---- MEASUREMENT UNIT SETUP ---->",
                "DEPTH MEASURE UNIT=ft;", "TemperatureUnit=degF;", "PressureUnit=psi;", "HookloadUnit=klb;",
                "MudDensityUnit=lb/gal;", "ROPUnit=m(ft)/min;" });
            // Only RUN_1 gets a profile; RUN_2 exists only as a folder.
            File.WriteAllLines(folder + "WELL_B/RUN_1/RUNPLOTREPORT.profile", new[] { "gammaoffset=2.5;", "holesize=9.875;" });
            // The GAMMA row overrides the built-in description and range of that tag.
            File.WriteAllLines(folder + "WELL_B/TAG.dat", new[] { "TAG,DESCRIPTION,UNIT,MIN,MAX", "GAMMA,Gamma Corrected,API,10,200" });
        }

        public void Dispose()
        {
            FormTormeNex.ProjectFolder = savedProjectFolder;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Reads a FormTormeNex field by name and casts it to T; a wrong name gives a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)typeof(FormTormeNex).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// ProjectFolder is set before OpenProject so that the project is found in the temp folder.
        /// </summary>
        private FormTormeNex Open(string project)
        {
            FormTormeNex form = new FormTormeNex();
            FormTormeNex.ProjectFolder = folder;
            typeof(FormTormeNex).GetMethod("OpenProject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { project });
            return form;
        }

        /// <summary>
        /// Builds one visible track element for PLOT_SETTINGS.xml; tags is a comma-separated list
        /// of curve tag names.
        /// </summary>
        private static string Track(string name, string tags)
        {
            return "<Track><TrackName>" + name + "</TrackName><Visible>True</Visible><GridVisible>True</GridVisible>"
                + "<CurveColor>#0000FF</CurveColor><CurveTags>" + tags + "</CurveTags></Track>";
        }

        [Fact]
        public void OpeningAProjectFillsPlotsTagsAndRuns()
        {
            // The first track lists GAMMA, ROP and a name that is not a tag.
            File.WriteAllText(folder + "WELL_B/PLOT_SETTINGS.xml", "<Plots><Plot><PlotName>Log</PlotName><DepthUnit>ft</DepthUnit>"
                + "<YAxisType>0</YAxisType><DepthScale>200</DepthScale><TimeScale>1</TimeScale><Tracks>"
                + Track("Gamma", "GAMMA,ROP,NOSUCHTAG") + Track("Track 2", "") + Track("Track 3", "") + "</Tracks></Plot></Plots>");

            using (FormTormeNex form = Open("WELL_B"))
            {
                List<CurveTag> tags = Field<List<CurveTag>>(form, "projectTags");
                // The tag list has one entry for every DataTag name, in enum order, although
                // TAG.dat lists only GAMMA; this is what makes indexing by (int)DataTag valid.
                Assert.Equal(Enum.GetNames(typeof(DataTag)), tags.Select(t => t.DataTag));
                // The description comes from TAG.dat, not from the built-in value.
                Assert.Equal("Gamma Corrected", tags[(int)DataTag.GAMMA].Description);
                Assert.Equal(tags.Count, Field<ComboBox>(form, "comboBoxTagCurveSettings").Items.Count);
                // The profile's ROP unit m(ft)/min resolves to ft/min because the depth unit is
                // ft.
                Assert.Equal("ft/min", tags[(int)DataTag.ROP].Unit);
                // Temperature takes the profile's degF.
                Assert.Equal("degF", tags[(int)DataTag.TEMP].Unit);

                List<PlotInfo> plots = Field<List<PlotInfo>>(form, "Plots");
                PlotInfo plot = Assert.Single(plots);
                Assert.Equal("Log", plot.Name);
                Assert.Equal(200, plot.DepthScale);
                Assert.Equal(3, plot.TrackInfoList.Count);
                // NOSUCHTAG is dropped and the remaining tags keep their order.
                Assert.Equal(new[] { "GAMMA", "ROP" }, plot.TrackInfoList[0].CurveTagList.Select(c => c.DataTag));
                Assert.Equal(10, plot.TrackInfoList[0].CurveTagList[0].MinVal);
                // The curve's range is copied from TAG.dat's MIN and MAX, 10 and 200.
                Assert.Equal(200, plot.TrackInfoList[0].CurveTagList[0].MaxVal);

                List<RunInfo> runs = Field<List<RunInfo>>(form, "ProjectBitRunList");
                // RUN_2 is listed without a profile, so runs are found from the project's
                // subfolders.
                Assert.Equal(new[] { "RUN_1", "RUN_2" }, runs.Select(r => r.runname));
                // RUN_1's gammaoffset is read from its profile.
                Assert.Equal(2.5, runs[0].gammaoffset);
                Assert.Equal(new object[] { "RUN_1", "RUN_2" }, Field<ComboBox>(form, "comboBoxRealtimeRun").Items.Cast<object>());

                TreeNode root = Field<TreeView>(form, "treeViewPlotOption").Nodes[0];
                Assert.Equal("Plots", root.Text);
                Assert.Equal(2, root.Nodes[0].Nodes[0].Nodes.Count);
                // The project's depth unit comes from the profile's "DEPTH MEASURE UNIT".
                Assert.Equal("ft", form.CurrentProjectInfo.DepthUnit);
            }
        }

        [Fact]
        public void ABrokenPlotSettingsFileFallsBackToTheDefaultLayout()
        {
            // Truncated XML that cannot be parsed.
            File.WriteAllText(folder + "WELL_B/PLOT_SETTINGS.xml", "<Plots><Plot><PlotName>Log");

            using (FormTormeNex form = Open("WELL_B"))
            {
                PlotInfo plot = Assert.Single(Field<List<PlotInfo>>(form, "Plots"));
                // The fallback is one plot named "Plot".
                Assert.Equal("Plot", plot.Name);
                // The fallback plot takes the project's depth unit, ft.
                Assert.Equal("ft", plot.DepthUnit);
                Assert.Equal(new[] { "Track 1", "Track 2", "Track 3" }, plot.TrackInfoList.Select(t => t.Name));
                // The fallback tracks hold no curves.
                Assert.All(plot.TrackInfoList, t => Assert.Empty(t.CurveTagList));
            }
            // The unreadable file is overwritten with the default layout, which has three tracks
            // on disk.
            XmlDocument saved = new XmlDocument();
            saved.Load(folder + "WELL_B/PLOT_SETTINGS.xml");
            Assert.Equal(3, saved.SelectNodes("/Plots/Plot/Tracks/Track").Count);
        }
    }
}
