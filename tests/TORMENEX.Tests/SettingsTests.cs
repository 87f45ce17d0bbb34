/*
 * Checks FormSettings' run profile storage and the .proj export and import against a temp project
 * folder. The constructor points the static FormTormeNex.ProjectFolder at that folder, so
 * SaveRunSettings and every FormSettings instance resolve their paths under it; Dispose restores
 * it. Each run is built with distinct non-default values and then saved, read back or exported,
 * and the results are compared field by field or file by file. Dialogs that import code opens are
 * closed by a timer in ClosingDialogs, which also collects their texts so a case can assert that
 * no message, or exactly one, was shown.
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
    /// Project and run settings (FormSettings): run profiles, and the .proj export and import.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Temp folder ending in "/"; each case creates the subfolders it needs.
        /// </summary>
        private readonly string folder;
        /// <summary>
        /// Captured before the constructor body changes ProjectFolder.
        /// </summary>
        private readonly string savedProjectFolder = FormTormeNex.ProjectFolder;

        public SettingsTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "tormenex_settings_" + Guid.NewGuid().ToString("N")) + "/";
            // Set here, before any form is created, because SaveRunSettings and FormSettings read
            // it.
            FormTormeNex.ProjectFolder = folder;
        }

        public void Dispose()
        {
            FormTormeNex.ProjectFolder = savedProjectFolder;
            // Recursive delete of the temp folder and everything written into it.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Calls a non-public instance method of FormSettings by name; GetMethod returns null for
        /// public methods, because only NonPublic is searched.
        /// </summary>
        private static object Call(FormSettings form, string method, params object[] args)
        {
            return typeof(FormSettings).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>
        /// Sets only the name and type; units keep their defaults, and the refusal case relies on
        /// DepthUnit staying "m".
        /// </summary>
        private static ProjectInfo Project(string name, string type)
        {
            ProjectInfo project = new ProjectInfo();
            project.ProjectName = name;
            project.ProjectType = type;
            return project;
        }

        /// <summary>
        /// Every numeric field gets its own nonzero value, so a field that is swapped or dropped on
        /// save shows up in the property-by-property comparison.
        /// </summary>
        private static RunInfo Run(string name, ProjectInfo project)
        {
            RunInfo run = new RunInfo();
            run.runname = name;
            run.surveyoffset = 9.125f;
            run.gammaoffset = 4.25;
            run.resistivityoffset = 6.5;
            run.temperatureoffset = 1.75;
            run.capacitanceoffset = 2.125;
            run.CCLoffset = 0.5;
            run.RTDoffset = 0.375;
            run.pressureoffset = 0.25;
            run.spinneroffset = 0.125;
            run.collarsize = 6.906;
            run.holesize = 9.875;
            run.surfacemudresistivity = 18.5;
            run.surfacetemp = 22.5;
            run.pressurebarrel = 1.75;
            run.collarID = 3.25;
            run.collarOD = 6.75;
            run.collardensity = 0.2801;
            run.depthtiein = 1500.5;
            run.inctiein = 12.25;
            run.TVDtiein = 1490.125;
            run.aztiein = 270.5;
            run.gttiein = 1.001;
            run.diptiein = 60.25;
            run.bttiein = 0.512;
            run.NStiein = -10.5;
            run.EWtiein = 20.25;
            run.gammacoefficient = 1.125;
            // Two mud density zones with times down to the second, so time parsing is checked
            // beyond whole minutes.
            run.MudDensityZoneList = new List<MudDensityZone> {
                new MudDensityZone { datetime = new DateTime(2024, 5, 1, 12, 0, 0), muddensity = 10.5 },
                new MudDensityZone { datetime = new DateTime(2024, 5, 2, 8, 30, 15), muddensity = 11.25 } };
            run.KCIZoneList = new List<KCIZone> {
                new KCIZone { datetime = new DateTime(2024, 5, 1, 12, 0, 0), KCIconcentration = 3.5 } };
            // The collar correction is not saved; it is worked out from the sizes.
            GlobalClass.CaculateGammaCorrection(run, project.MudDensityUnit);
            return run;
        }

        /// <summary>
        /// Runs the action while closing every dialog it opens; returns the dialogs' texts.
        /// </summary>
        private static List<string> ClosingDialogs(Form owner, Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // The forms are copied to a list first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form != owner)
                        {
                            // Message box forms keep their text in a private msgbox_text field;
                            // other forms report their caption.
                            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // The timer stays alive until the action returns, and the using block then
                // disposes it.
                action();
            }
            return texts;
        }

        [Fact]
        public void RunProfileSavedReadsBackEqualWithZones()
        {
            ProjectInfo project = Project("WELL_A", "MWD");
            // The run folder must exist before SaveRunSettings writes into it.
            Directory.CreateDirectory(folder + "WELL_A/RUN_1");
            RunInfo run = Run("RUN_1", project);

            // Writes the run's profile under WELL_A/RUN_1.
            FormSettings.SaveRunSettings(project, run);
            using (FormSettings form = new FormSettings(project, new List<RunInfo>()))
            {
                // Reads the run back by name through a fresh form.
                RunInfo read = (RunInfo)Call(form, "GetBitRunSettings", "RUN_1");

                foreach (PropertyInfo property in typeof(RunInfo).GetProperties().Where(p => p.PropertyType == typeof(double) || p.PropertyType == typeof(float)))
                {
                    Assert.True(Math.Abs(Convert.ToDouble(property.GetValue(run)) - Convert.ToDouble(property.GetValue(read))) < 1e-6, property.Name);
                }
                Assert.Equal("RUN_1", read.runname);
                Assert.Equal(run.MudDensityZoneList.Select(z => z.datetime), read.MudDensityZoneList.Select(z => z.datetime));
                Assert.Equal(run.MudDensityZoneList.Select(z => z.muddensity), read.MudDensityZoneList.Select(z => z.muddensity));
                Assert.Equal(run.KCIZoneList.Select(z => z.datetime), read.KCIZoneList.Select(z => z.datetime));
                Assert.Equal(run.KCIZoneList.Select(z => z.KCIconcentration), read.KCIZoneList.Select(z => z.KCIconcentration));
                // The corrections are worked out again from the run's sizes when it is read.
                Assert.Equal(GlobalClass.MudCorrection(9.875, 1.75, 3.25, 6.75, 11.25, "lb/gal"), read.MudDensityZoneList[1].mudcorrection, 9);
                Assert.Equal(GlobalClass.KCICorrection(9.875, 1.75, 3.25, 6.75, 3.5), read.KCIZoneList[0].KCIcorrection, 9);
            }
        }

        /// <summary>
        /// Builds a full WELL_A project with non-default units, a logo path, a plot layout, tags,
        /// samples and two runs, then exports it as WELL_A.proj in the temp folder.
        /// </summary>
        private void MakeExportedProject()
        {
            Directory.CreateDirectory(folder + "WELL_A/RUN_1");
            Directory.CreateDirectory(folder + "WELL_A/RUN_2");
            File.WriteAllLines(folder + "WELL_A/PROJECTPLOTREPORT.profile", new[] {
                "PROJECT_NAME=WELL_A;", "PROJECT_TYPE=MWD;", "LOGOIMAGE=/tmp/logo.png;", "<---- MEASUREMENT UNIT SETUP ---->",
                "DEPTH MEASURE UNIT=ft;", "TemperatureUnit=degF;", "PressureUnit=psi;", "HookloadUnit=KDN;",
                "MudDensityUnit=g/cc;", "ROPUnit=m(ft)/hr;" });
            File.WriteAllLines(folder + "WELL_A/PLOT_SETTINGS.xml", new[] { "<Plots>", "  <Plot><PlotName>Log</PlotName></Plot>", "</Plots>" });
            File.WriteAllLines(folder + "WELL_A/TAG.dat", new[] { "TAG,DESCRIPTION,UNIT,MIN,MAX", "GAMMA,Gamma,API,0,150" });
            File.WriteAllLines(folder + "WELL_A/SAMPLES.dat", new[] { "1500.0,sand", "1510.0,shale" });
            ProjectInfo project = Project("WELL_A", "MWD");
            FormSettings.SaveRunSettings(project, Run("RUN_1", project));
            RunInfo run2 = Run("RUN_2", project);
            // RUN_2 differs from RUN_1 only in gammaoffset, so the import can be checked for
            // taking each run's own profile.
            run2.gammaoffset = 7.5;
            FormSettings.SaveRunSettings(project, run2);
            using (FormSettings form = new FormSettings(project, new List<RunInfo>()))
            {
                // ExportSettings packs the project folder's files into the single .proj file.
                Call(form, "ExportSettings", folder + "WELL_A.proj");
            }
        }

        [Fact]
        public void ExportImportedIntoEmptyProjectGivesSameFiles()
        {
            MakeExportedProject();
            // The target project folder exists but is empty, so every file there afterwards comes
            // from the import.
            Directory.CreateDirectory(folder + "WELL_B");
            ProjectInfo project = Project("WELL_B", "MWD");
            List<RunInfo> runs = new List<RunInfo>();

            using (FormSettings form = new FormSettings(project, runs))
            {
                // A successful import shows no dialog at all.
                Assert.Empty(ClosingDialogs(form, () => Call(form, "ImportSettings", folder + "WELL_A.proj")));
            }

            foreach (string file in new[] { "PLOT_SETTINGS.xml", "TAG.dat", "SAMPLES.dat", "RUN_1/RUNPLOTREPORT.profile", "RUN_2/RUNPLOTREPORT.profile" })
            {
                // Each file is compared line for line with the exported project's copy.
                Assert.Equal(File.ReadAllLines(folder + "WELL_A/" + file), File.ReadAllLines(folder + "WELL_B/" + file));
            }
            // The profile keeps the importing project's own name.
            string[] profile = File.ReadAllLines(folder + "WELL_A/PROJECTPLOTREPORT.profile");
            // Only the first line, the project name, is allowed to differ from WELL_A's profile.
            profile[0] = "PROJECT_NAME=WELL_B;";
            Assert.Equal(profile, File.ReadAllLines(folder + "WELL_B/PROJECTPLOTREPORT.profile"));

            // The open project takes the imported units, logo and runs.
            Assert.Equal("WELL_B", project.ProjectName);
            Assert.Equal("ft", project.DepthUnit);
            Assert.Equal("g/cc", project.MudDensityUnit);
            Assert.Equal("/tmp/logo.png", project.LogoImageFile);
            Assert.Equal(new[] { "RUN_1", "RUN_2" }, runs.Select(r => r.runname));
            // The second run carries RUN_2's own offset of 7.5, not RUN_1's value.
            Assert.Equal(7.5, runs[1].gammaoffset);
        }

        [Fact]
        public void ImportOfAnotherProjectTypeIsRefused()
        {
            MakeExportedProject();
            Directory.CreateDirectory(folder + "WELL_C");
            // The file's project type is MWD; this project's type differs.
            ProjectInfo project = Project("WELL_C", "VELLABEX71");
            List<RunInfo> runs = new List<RunInfo>();

            using (FormSettings form = new FormSettings(project, runs))
            {
                List<string> messages = ClosingDialogs(form, () => Call(form, "ImportSettings", folder + "WELL_A.proj"));
                // Exactly one message is shown, and it names the refusal.
                Assert.Equal(new[] { "Different project type in the file." }, messages);
            }
            // A refused import writes nothing into the target folder.
            Assert.Empty(Directory.GetFileSystemEntries(folder + "WELL_C"));
            Assert.Empty(runs);
            // The unit stays the default "m" instead of the file's "ft", so the project object is
            // left untouched.
            Assert.Equal("m", project.DepthUnit);
        }
    }
}
