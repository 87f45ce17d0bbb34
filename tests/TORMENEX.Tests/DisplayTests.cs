/*
 * Checks FormTormeNex's log display, reaching its private members by reflection. The constructor
 * writes project WELL_D (profile, tag list and one plot of three tracks) into a fresh temp folder
 * and replaces the static DataRecordShortArray with GAMMA, ROP and TEMP readings. Dispose restores
 * the static values the field initializers saved and deletes the folder. Open builds a form,
 * points the static ProjectFolder at the folder, opens the project and selects the plot as the
 * tree would. Tests then run DisplayDataShort and check the active record list, or render
 * previews, tubings, print pages and the on-screen picture box and check pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORMENEX;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// The main window's log display: records filtered for the chosen plot, the preview painter
    /// and the annotations drawn on it.
    /// </summary>
    public class DisplayTests : IDisposable
    {
        private readonly string folder;
        /// <summary>
        /// Field initializers run before the constructor body, so these two hold the static values
        /// from before this test replaced them.
        /// </summary>
        private readonly string savedProjectFolder = FormTormeNex.ProjectFolder;
        private readonly List<DataRecordShort> savedRecords = FormTormeNex.DataRecordShortArray;
        private readonly DateTime t0 = new DateTime(2024, 3, 1, 8, 0, 0);

        public DisplayTests()
        {
            // Ends in '/', since every path below is built by string concatenation onto it.
            folder = Path.Combine(Path.GetTempPath(), "tormenex_display_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(folder + "WELL_D/RUN_1");
            File.WriteAllLines(folder + "WELL_D/PROJECTPLOTREPORT.profile", new[] {
                "PROJECT_NAME=WELL_D;", "PROJECT_TYPE=MWD;", "LOGOIMAGE=;", "<---- MEASUREMENT UNIT SETUP ---->",
                "DEPTH MEASURE UNIT=ft;" });
            // MIN 0 and MAX 100 are the GAMMA scale that the preview's pixel arithmetic assumes.
            File.WriteAllLines(folder + "WELL_D/TAG.dat", new[] { "TAG,DESCRIPTION,UNIT,MIN,MAX", "GAMMA,Gamma,API,0,100", "ROP,ROP,ft/h,0,100" });
            // Plot: feet, 1:240 (20 ft per 100 px block); GAMMA in track 1, ROP in track 2.
            File.WriteAllText(folder + "WELL_D/PLOT_SETTINGS.xml", "<Plots><Plot><PlotName>Log</PlotName><DepthUnit>ft</DepthUnit>"
                + "<YAxisType>0</YAxisType><DepthScale>240</DepthScale><TimeScale>1</TimeScale><Tracks>"
                + Track("Gamma", "GAMMA") + Track("Rate", "ROP") + Track("Track 3", "") + "</Tracks></Plot></Plots>");

            // One GAMMA and one ROP reading per foot from 1000 to 1100 ft, one minute apart, the
            // GAMMA value equal to the feet below 1000; every tenth GAMMA reading is hidden; TEMP
            // is in no track.
            FormTormeNex.DataRecordShortArray = new List<DataRecordShort>();
            for (int i = 0; i <= 100; i++)
            {
                // i % 10 != 5 hides 1005, 1015, ... 1095 ft, ten of the 101 GAMMA readings; 303
                // records in all.
                FormTormeNex.DataRecordShortArray.Add(Record(DataTag.GAMMA, 1000 + i, i, i % 10 != 5));
                FormTormeNex.DataRecordShortArray.Add(Record(DataTag.ROP, 1000 + i, 50, true));
                FormTormeNex.DataRecordShortArray.Add(Record(DataTag.TEMP, 1000 + i, 50, true));
            }
        }

        public void Dispose()
        {
            FormTormeNex.ProjectFolder = savedProjectFolder;
            FormTormeNex.DataRecordShortArray = savedRecords;
            // The active list was not saved, so it is reset to empty instead of restored.
            FormTormeNex.ActiveDataRecordShortArray = new List<DataRecordShort>();
            Directory.Delete(folder, true);
        }

        private DataRecordShort Record(DataTag tag, float depth, float value, bool visible)
        {
            DataRecordShort r = new DataRecordShort();
            r.tagidx = (short)tag;
            r.depth = depth;
            r.tvdepth = depth;
            r.value = value;
            r.visible = visible;
            // A reading at depth d is stamped t0 plus (d - 1000) minutes, so 1020 ft is t0 + 20
            // min; this ties the depth and time tests together.
            r.datetime = t0.AddMinutes(depth - 1000);
            return r;
        }

        private static string Track(string name, string tags)
        {
            // An empty tags string gives a track with no curve, as Track 3.
            return "<Track><TrackName>" + name + "</TrackName><Visible>True</Visible><GridVisible>True</GridVisible>"
                + "<CurveColor>#0000FF</CurveColor><CurveTags>" + tags + "</CurveTags></Track>";
        }

        private static object Field(object form, string name)
        {
            return typeof(FormTormeNex).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        private static object Call(object form, string name, params object[] args)
        {
            // Exceptions thrown inside the invoked method come out wrapped in a
            // TargetInvocationException.
            return typeof(FormTormeNex).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        private FormTormeNex Open()
        {
            FormTormeNex form = new FormTormeNex();
            // Set after construction and before OpenProject, so WELL_D is opened from the test
            // folder.
            FormTormeNex.ProjectFolder = folder;
            Call(form, "OpenProject", "WELL_D");
            // The plot is chosen in the tree: Plots, then Plot_1.
            TreeView tree = (TreeView)Field(form, "treeViewPlotOption");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // The AfterSelect handler is called directly with the chosen node, doing what a click
            // on the plot node would.
            Call(form, "treeViewPlotOption_AfterSelect", tree, new TreeViewEventArgs(tree.SelectedNode));
            return form;
        }

        private static PlotInfo Plot(FormTormeNex form)
        {
            // The only plot in PLOT_SETTINGS.xml.
            return ((List<PlotInfo>)Field(form, "Plots"))[0];
        }

        [Fact]
        public void DisplayKeepsVisibleRecordsOfVisibleTracksInTheDepthRangeSortedByDepth()
        {
            using (FormTormeNex form = Open())
            {
                // Hiding track 2 drops ROP, and TEMP is in no track, so only GAMMA can remain.
                Plot(form).TrackInfoList[1].Visible = false;
                ((CheckBox)Field(form, "checkBoxStartDepth")).Checked = true;
                ((TextBox)Field(form, "textBoxStartDepth")).Text = "1020";
                ((CheckBox)Field(form, "checkBoxEndDepth")).Checked = true;
                ((TextBox)Field(form, "textBoxEndDepth")).Text = "1080";

                Call(form, "DisplayDataShort");

                List<DataRecordShort> active = FormTormeNex.ActiveDataRecordShortArray;
                Assert.All(active, r => Assert.Equal((short)DataTag.GAMMA, r.tagidx));
                Assert.All(active, r => Assert.True(r.visible));
                // 1020..1080 is 61 feet, of which 1025, 1035, ... 1075 (6) are hidden.
                Assert.Equal(55, active.Count);
                // The first kept record is at 1020 ft, so the unchecked start time dt1 becomes its
                // time, t0 + 20 min.
                Assert.Equal(1020, active.First().depth);
                Assert.Equal(1080, active.Last().depth);
                Assert.Equal(active.Select(r => r.depth).OrderBy(d => d), active.Select(r => r.depth));
                // Unchecked time bounds follow the data that is left.
                Assert.Equal(t0.AddMinutes(20), (DateTime)Field(form, "dt1"));
            }
        }

        [Fact]
        public void TimePlotKeepsTheTimeRangeSortedByTime()
        {
            using (FormTormeNex form = Open())
            {
                // A time plot uses the time bounds; the depth boxes stay unchecked.
                Plot(form).YAxisType = (int)DisplayYAxisType.Time;
                ((CheckBox)Field(form, "checkBoxStartTime")).Checked = true;
                ((DateTimePicker)Field(form, "dateTimePickerStartTime")).Value = t0.AddMinutes(40);
                ((CheckBox)Field(form, "checkBoxEndTime")).Checked = true;
                ((DateTimePicker)Field(form, "dateTimePickerEndTime")).Value = t0.AddMinutes(49);

                Call(form, "DisplayDataShort");

                List<DataRecordShort> active = FormTormeNex.ActiveDataRecordShortArray;
                // Minutes 40..49 hold 10 ROP readings and 9 visible GAMMA ones (minute 45 is hidden).
                Assert.Equal(19, active.Count);
                Assert.All(active, r => Assert.InRange(r.datetime, t0.AddMinutes(40), t0.AddMinutes(49)));
                Assert.Equal(active.Select(r => r.datetime).OrderBy(d => d), active.Select(r => r.datetime));
                // TEMP is in no track, so it is dropped even inside the time range.
                Assert.DoesNotContain(active, r => r.tagidx == (short)DataTag.TEMP);
            }
        }

        /// <summary>
        /// Renders the preview of 1000..1100 ft. Layout: 30 px margin, one 66 px legend row, then
        /// 5 px per foot from 1000 ft; track 1 spans x 10..260 for GAMMA 0..100.
        /// </summary>
        private Bitmap Preview(FormTormeNex form)
        {
            // The active list is set directly to the visible GAMMA readings, without
            // DisplayDataShort.
            FormTormeNex.ActiveDataRecordShortArray = FormTormeNex.DataRecordShortArray.Where(r => r.visible && r.tagidx == (short)DataTag.GAMMA).ToList();
            PlotInfo plot = Plot(form);
            plot.TrackInfoList[1].Visible = false;
            // A blue curve is what IsBlue looks for.
            plot.TrackInfoList[0].ColorList[0] = Color.Blue;
            // Depth 1000 to 1100 ft and the matching 100 minutes from t0.
            return form.BitmapPlotPreviewShort(plot, form.CurrentProjectInfo, (List<CurveTag>)Field(form, "projectTags"),
                1000, 1100, t0, t0.AddMinutes(100));
        }

        private static int Y(double depth)
        {
            // Example: 1020 ft gives 30 + 66 + 20 * 5 = 196.
            return 30 + 66 + (int)((depth - 1000) * 5);
        }

        private static bool IsBlue(Color c)
        {
            // A range rather than exact Color.Blue, so shades of the drawn curve still count.
            return c.B > 150 && c.R < 110 && c.G < 110;
        }

        [Fact]
        public void PreviewDrawsTheCurveWhereTheScalePutsIt()
        {
            using (FormTormeNex form = Open())
            using (Bitmap bmp = Preview(form))
            {
                // GAMMA 20 at 1020 ft and 70 at 1070 ft.
                foreach (int feet in new[] { 20, 70 })
                {
                    // Track 1 is 250 px wide for 0..100: GAMMA 20 lands at x = 10 + 20 * 250 / 100
                    // = 60, GAMMA 70 at 185.
                    int x = 10 + feet * 250 / 100;
                    int y = Y(1000 + feet);
                    // Blue must appear within 2 px of x and must not appear 40 px to either side,
                    // so the blue found is the curve at this value.
                    Assert.Contains(Enumerable.Range(x - 2, 5), xx => IsBlue(bmp.GetPixel(xx, y)));
                    Assert.False(IsBlue(bmp.GetPixel(x + 40, y)));
                    Assert.False(IsBlue(bmp.GetPixel(x - 40, y)));
                }
            }
        }

        private static int DarkPixels(Bitmap bmp, int y)
        {
            // Counts pixels darker than brightness 0.3 in an 80 by 13 px window from x 520,
            // centred on row y.
            int n = 0;
            for (int x = 520; x < 600; x++)
            {
                for (int yy = y - 6; yy <= y + 6; yy++)
                {
                    if (bmp.GetPixel(x, yy).GetBrightness() < 0.3) n++;
                }
            }
            return n;
        }

        [Fact]
        public void AnnotationSavedToFileIsReadBackAndDrawnAtItsDepth()
        {
            using (FormTormeNex form = Open())
            {
                List<AnnotationRecord> annotations = (List<AnnotationRecord>)Field(form, "AnnotationRecordList");
                AnnotationRecord ar = new AnnotationRecord();
                ar.recordnumber = 1;
                ar.type = (int)DisplayYAxisType.MD;
                ar.depth = 1060;
                ar.xposition = 500;
                ar.arrowsize = 20;
                ar.comment = "Casing shoe";
                annotations.Add(ar);
                // Saved to ANNOTATIONS.dat and then cleared from memory, so the second form can
                // only get it from the file.
                form.SaveAnnotationRecordList(folder + "WELL_D/ANNOTATIONS.dat");
                annotations.Clear();
            }
            using (FormTormeNex form = Open())
            {
                List<AnnotationRecord> annotations = (List<AnnotationRecord>)Field(form, "AnnotationRecordList");
                // The second Open reads the file back: exactly one annotation, with the saved
                // comment and depth.
                AnnotationRecord ar = Assert.Single(annotations);
                Assert.Equal("Casing shoe", ar.comment);
                Assert.Equal(1060, ar.depth);
                using (Bitmap bmp = Preview(form))
                {
                    // The comment box starts at x 520, its middle at the annotation's depth.
                    Assert.True(DarkPixels(bmp, Y(1060)) > 10);
                    // Y(1041) is 301, 95 px above Y(1060) = 396, and nothing dark may be there.
                    Assert.Equal(0, DarkPixels(bmp, Y(1041)));
                }

                // Repeating with no interval draws the comment once; a drawing still busy after
                // 5 s is ended by giving the repeat an interval.
                ar.repeat = true;
                ar.rptinterval = 0;
                bool stuck = false;
                // The timer fires once, 5000 ms after start, on a thread-pool thread; disposing it
                // at the end of the block cancels it when the preview finished in time.
                using (new System.Threading.Timer(state => { stuck = true; ar.rptinterval = 1000; }, null, 5000, System.Threading.Timeout.Infinite))
                using (Bitmap bmp = Preview(form))
                {
                    // Still false means the preview finished within 5 s with the interval at 0.
                    Assert.False(stuck);
                    Assert.True(DarkPixels(bmp, Y(1060)) > 10);
                }
            }
        }

        [Fact]
        public void TubingOnTheFinalPrintSitsAtTheDepthsTheCurvesUse()
        {
            using (FormTormeNex form = Open())
            using (Bitmap page = new Bitmap(400, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                // A feet scale of 25 steps of 12 px a block, 20 ft a block, from 1000 ft: 1040 to
                // 1060 ft is y 600 to 900.
                foreach (KeyValuePair<string, object> f in new Dictionary<string, object> { { "numberofstepsinblock", 25 }, { "ystep", 12.0 },
                    { "startdepthonplot", 1000 }, { "scaleinterval", 20 }, { "ystartinpage", 0 }, { "plotpagepoint", 0 }, { "pagemax", 1100 } })
                {
                    typeof(FormTormeNex).GetField(f.Key, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, f.Value);
                }
                ((List<TubingRecord>)Field(form, "TubingRecordList")).Add(new TubingRecord { depth = 1040, depthend = 1060 });

                Call(form, "DrawTubings", g, 1, Plot(form), false);

                // At 15 px a foot, y 750 is 1050 ft, inside 1040..1060, and y 300 is 1020 ft,
                // above the tubing.
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(271, 750).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), page.GetPixel(271, 300).ToArgb());
            }
        }

        [Fact]
        public void FinalPrintPrintsTheWholeHeaderPageByPageEachFromItsOwnTransform()
        {
            using (FormTormeNex form = Open())
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                // Private fields set by reflection: final-print mode and a page height of 1100,
                // the page bitmap's height.
                typeof(FormTormeNex).GetField("isFinalPrint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                typeof(FormTormeNex).GetField("pagemax", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 1100);
                // The default header takes three pages: the front page, the BHA table with the
                // job events, the back page. Mono hands every page the same Graphics.
                for (int i = 0; i < 3; i++)
                {
                    // New event args for each page, all drawing into the same Graphics and bitmap.
                    System.Drawing.Printing.PrintPageEventArgs args = new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(0, 0, 850, 1100), new Rectangle(0, 0, 850, 1100), new System.Drawing.Printing.PageSettings());
                    Call(form, "printDocumentReport_PrintPage", form, args);
                    // Each page leaves the Graphics untransformed, so the next page does not start
                    // from a leftover transform.
                    Assert.True(g.Transform.IsIdentity);
                    // More pages follow even the third header page.
                    Assert.True(args.HasMorePages);
                }
                // The back page's frame near the third page's top.
                Assert.True(DarkPixels(page, 38) > 10);
            }
        }

        [Fact]
        public void ApplyShowsTheNewPreviewOnScreen()
        {
            using (FormTormeNex form = Open())
            {
                // Showing the window asks for a project; the one opened above stays.
                EventHandler cancel = (s, e) => Application.OpenForms.OfType<FormProject>().ToList().ForEach(f => f.Close());
                // Closes any FormProject that Show opens once the message loop goes idle; it is
                // removed right after Show.
                Application.Idle += cancel;
                form.Show();
                Application.Idle -= cancel;
                PictureBox box = (PictureBox)Field(form, "pictureBoxPlot");
                // The second Apply replaces the image with one of the same size, so no resize
                // repaints the box: only its own repaint of the new image can show it.
                for (int i = 0; i < 2; i++)
                {
                    // Each Apply is followed by about a second of message pumping (20 times 50 ms)
                    // so the repaint reaches the screen.
                    Call(form, "buttonApplyChange_Click", form, EventArgs.Empty);
                    for (int k = 0; k < 20; k++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }
                // Screen pixels of the log body (below the legend): its grid lines are dark.
                Rectangle body = box.RectangleToScreen(new Rectangle(10, 200, 250, 200));
                // CopyFromScreen reads what the display really shows, so this test needs a
                // visible, unobscured window.
                using (Bitmap shot = new Bitmap(body.Width, body.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot))
                    {
                        g.CopyFromScreen(body.Location, Point.Empty, body.Size);
                    }
                    int dark = 0;
                    for (int x = 0; x < shot.Width; x++)
                    {
                        for (int y = 0; y < shot.Height; y++)
                        {
                            if (shot.GetPixel(x, y).GetBrightness() < 0.6) dark++;
                        }
                    }
                    // More than 500 of the 250 by 200 = 50,000 copied pixels must be darker than
                    // brightness 0.6.
                    Assert.True(dark > 500, dark + " dark pixels on screen");
                }
            }
        }
    }
}
