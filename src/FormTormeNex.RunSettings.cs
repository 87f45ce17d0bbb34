/*
 * Loads a run's settings from its RUNPLOTREPORT.profile text file into a RunInfo, writes the
 * project tag table as a CSV file, serialises the plot and track layout into PLOT_SETTINGS.xml,
 * and reads the form's depth and time filter controls into a DataFilter. The run loader works in
 * three steps: it starts from preset values for LAS projects, overrides them key by key from the
 * profile, and only then derives the gamma, mud and KCI corrections, because those calculations
 * read hole and collar values that the profile supplies. The XML save builds every node through
 * the shared xml document field and then replaces that document's whole contents before writing,
 * so afterwards the document holds only the latest layout. Annotation lookup searches the form's
 * AnnotationRecordList by record number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Globalization;
using System.Xml;
using System.Windows.Forms;

using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Timers;


namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Builds the RunInfo for one run folder in the order defaults, profile overrides, derived
        /// corrections. A missing profile file is not an error: the result then carries only the
        /// defaults and the run name, and the corrections at the end are still computed from those
        /// defaults.
        /// </summary>
        RunInfo GetBitRunSettings(string runname)
        {
            // The path is built by plain string concatenation, so ProjectFolder must already end
            // with a backslash. With ProjectFolder "Projects\\", project "P1" and run "R2", the
            // profile is read from Projects\P1\R2\RUNPLOTREPORT.profile.
            string bitrunfolder = ProjectFolder + CurrentProjectName + "\\" + runname + "\\";
            RunInfo RI = new RunInfo();
            // Only LAS projects get these preset offsets, and the comparison is exact and
            // case-sensitive, so "las" does not match. Any other project type keeps whatever
            // RunInfo's constructor sets until a profile key overrides it. Each preset below is
            // only a starting value that the matching profile key replaces.
            if(CurrentProjectInfo .ProjectType =="LAS")
            {
                RI.surveyoffset = 0;
                RI.gammaoffset = 1.23;
                RI.temperatureoffset = 0.0F;
                RI.resistivityoffset = 0.0F;
                RI.capacitanceoffset = 2.5F;
                RI.CCLoffset = 1.49;
                RI.RTDoffset = 0.36;
                RI.pressureoffset = 0.32;
                RI.spinneroffset = 0.07;
            }
            // The run name is set whether or not the profile exists, so even a bare default
            // RunInfo can be matched back to its run.
            RI.runname = runname;
            if (File.Exists(bitrunfolder + "RUNPLOTREPORT.profile"))
            {
                // All lines are read up front and each is matched by key prefix. If a key appears
                // on several lines, the last parseable one wins, because later assignments
                // overwrite earlier ones.
                string[] profile = File.ReadAllLines(bitrunfolder + "RUNPLOTREPORT.profile");
                foreach (string line in profile)
                {
                    // Every key below uses the form key=value; and the value is the text between
                    // the first '=' and the first ';'. A line with no ';', or with nothing between
                    // '=' and ';', is skipped. A value that fails to parse is caught by the empty
                    // catch, so the field keeps its earlier value and the remaining lines still
                    // load.
                    if (line.StartsWith("surveyoffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            // Worked example of this check: for "surveyoffset=12.5;" start1 is 12
                            // and end1 is 17, so end1 - start1 is 5 and Substring(13, 4) yields
                            // "12.5". For "surveyoffset=;" the difference is 1 and the line is
                            // ignored.
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                // Only the survey offset is parsed with float.Parse; every other
                                // numeric key uses double.Parse. These single values use the
                                // current culture's number format, unlike the numbers inside the
                                // zone lists further down, which use the invariant culture.
                                RI.surveyoffset = float.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("gammaoffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.gammaoffset = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("resistivityoffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.resistivityoffset = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("temperatureoffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.temperatureoffset = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("capacitanceoffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.capacitanceoffset = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("CCLoffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.CCLoffset = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("RTDoffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.RTDoffset = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("pressureoffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.pressureoffset = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("spinneroffset="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.spinneroffset = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("collarsize="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.collarsize = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }

                    else if (line.StartsWith("holesize="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                // The hole size read here is one of the geometry inputs passed to
                                // both MudCorrection and KCICorrection after the loop.
                                RI.holesize = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("surfacemudresistivity="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.surfacemudresistivity = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("surfacetemp="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.surfacetemp = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }


                    else if (line.StartsWith("depthtiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                // The tie-in keys depthtiein, inctiein, TVDtiein, aztiein,
                                // gttiein, diptiein, bttiein, NStiein and EWtiein each follow the
                                // same single-value pattern. Each one sets only its own field, so
                                // a profile may supply any subset and the rest keep their
                                // defaults.
                                RI.depthtiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("inctiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.inctiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("TVDtiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.TVDtiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("aztiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.aztiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));
                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("gttiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.gttiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("diptiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.diptiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("bttiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.bttiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));
                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("NStiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.NStiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));
                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("EWtiein="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.EWtiein = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));
                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if(line.StartsWith("gammacoefficient="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                // gammacoefficient is already set on RI by the time
                                // CaculateGammaCorrection receives the object after the loop.
                                RI.gammacoefficient = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));
                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("muddensityzonelist="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                // The value holds zones separated by '|'. Each zone has three
                                // comma-separated fields: a timestamp, a mud density and a
                                // correction, as in "<time>,1.2,0.0|<time>,1.35,0.0". Because the
                                // value ends at the first ';', no zone field may contain ';'.
                                string[] muddensityzonenstringarray = line.Substring(start1 + 1, end1 - start1 - 1).Split('|');
                                // A new list replaces RI.MudDensityZoneList whenever the key has a
                                // value. This happens even if no zone parses, and the run then
                                // gets an empty list rather than the default one.
                                List<MudDensityZone> zonelist = new List<MudDensityZone>();

                                for (int i = 0; i < muddensityzonenstringarray.Length; i++)
                                {
                                    // Pieces of three characters or fewer are skipped before
                                    // splitting, for example the empty string left by a trailing
                                    // '|'.
                                    if (muddensityzonenstringarray[i].Length > 3)
                                    {
                                        string[] muddensityzonenstring = muddensityzonenstringarray[i].Split(',');
                                        // Exactly three fields are required. A timestamp whose
                                        // text contains a comma would split into more parts, and
                                        // that zone would be dropped.
                                        if (muddensityzonenstring.Length == 3)
                                        {
                                            // Each zone has its own try block, so one bad
                                            // timestamp or number drops only that zone and the
                                            // others still load.
                                            try
                                            {
                                                MudDensityZone mdz = new MudDensityZone();
                                                // The timestamp is parsed with the current culture,
                                                // but the two numbers use the invariant culture. The
                                                // numbers must therefore use '.' as the decimal
                                                // separator regardless of the machine's settings.
                                                mdz.datetime = DateTime.Parse(muddensityzonenstring[0]);
                                                mdz.muddensity = double.Parse(muddensityzonenstring[1], CultureInfo.InvariantCulture);
                                                // The correction read here is overwritten after the
                                                // loop by MudCorrection. Only the timestamp and
                                                // density from the file affect the final zone.
                                                mdz.mudcorrection = double.Parse(muddensityzonenstring[2], CultureInfo.InvariantCulture);

                                                zonelist.Add(mdz);
                                            }
                                            catch (Exception ex) { }

                                        }
                                    }
                                }
                                RI.MudDensityZoneList = zonelist;
                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if(line.StartsWith("KCIzonelist="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                // The KCI list uses the same '|' and ',' layout, the same
                                // three-character skip and the same exactly-three-fields rule as
                                // the mud density list. Its second and third fields are
                                // concentration and correction, and the stored correction is
                                // likewise recomputed after the loop.
                                string[] kcizonenstringarray = line.Substring(start1 + 1, end1 - start1 - 1).Split('|');
                                List<KCIZone> zonelist = new List<KCIZone>();

                                for (int i = 0; i < kcizonenstringarray.Length; i++)
                                {
                                    if (kcizonenstringarray[i].Length > 3)
                                    {
                                        string[] kcizonenstring = kcizonenstringarray[i].Split(',');
                                        if (kcizonenstring.Length == 3)
                                        {
                                            try
                                            {
                                                KCIZone mdz = new KCIZone();
                                                mdz.datetime = DateTime.Parse(kcizonenstring[0]);
                                                mdz.KCIconcentration = double.Parse(kcizonenstring[1], CultureInfo.InvariantCulture);
                                                mdz.KCIcorrection = double.Parse(kcizonenstring[2], CultureInfo.InvariantCulture);

                                                zonelist.Add(mdz);
                                            }
                                            catch (Exception ex) { }

                                        }
                                    }
                                }
                                RI.KCIZoneList = zonelist;
                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("pressurebarrel="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                // Pressure barrel, collar ID and collar OD, together with the hole
                                // size, are the four geometry values passed to both correction
                                // calls after the loop.
                                RI.pressurebarrel = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("collarID="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.collarID = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("collarOD="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                RI.collarOD = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                    else if (line.StartsWith("collardensity="))
                    {
                        int start1 = line.IndexOf('=');
                        int end1 = line.IndexOf(';');
                        try
                        {
                            if (start1 >= 0 && end1 >= 0 && end1 - start1 > 1)
                            {
                                // Collar density is not passed to MudCorrection or KCICorrection.
                                // CaculateGammaCorrection receives the whole RunInfo, including
                                // this value.
                                RI.collardensity = double.Parse(line.Substring(start1 + 1, end1 - start1 - 1));

                            }
                        }
                        catch (Exception ex) { }
                    }
                }
            }

            // This call runs only after every profile line has been applied, so it works on the
            // final values. It receives the whole RunInfo together with the project's mud density
            // unit.
            GlobalClass.CaculateGammaCorrection(RI ,CurrentProjectInfo.MudDensityUnit );
            // Each zone's correction is recomputed from holesize, pressurebarrel, collarID,
            // collarOD and that zone's density, overwriting the value from the profile. Moving
            // this loop above the parsing loop would compute every correction from defaults
            // instead of the run's geometry.
            foreach (MudDensityZone mdz in RI.MudDensityZoneList )
            {
                mdz.mudcorrection = GlobalClass.MudCorrection(RI.holesize, RI.pressurebarrel, RI.collarID, RI.collarOD, mdz.muddensity, CurrentProjectInfo.MudDensityUnit);
            }
            foreach (KCIZone kcz in RI.KCIZoneList)
            {
                // KCI corrections are recomputed the same way from the run geometry and each
                // zone's concentration. Unlike the mud call, no density unit is passed here.
                kcz.KCIcorrection = GlobalClass.KCICorrection(RI.holesize, RI.pressurebarrel, RI.collarID, RI.collarOD, kcz.KCIconcentration);
            }
            return RI;
        }

        /// <summary>
        /// Writes the project tag table as CSV, with a header row and then one row per entry of
        /// projectTags in list order. The StreamWriter replaces any existing file, and the using
        /// block closes it even if a write throws. Errors are not caught here and reach the caller.
        /// </summary>
        private void SaveTags(string filenamme)
        {
            using (StreamWriter sw = new StreamWriter(filenamme))
            {
                // The header names the five columns in the same order each row writes them: tag,
                // description, unit, min, max.
                sw.WriteLine("TAG,DESCRIPTION,UNIT,MIN,MAX");
                for (int i = 0; i < projectTags.Count; i++)
                {
                    // Fields are joined with bare commas and no quoting, so tags, descriptions and
                    // units must not contain commas if the columns are to stay aligned. MinVal and
                    // MaxVal use their default ToString in the current culture.
                    string linestring = "";
                    linestring += projectTags[i].DataTag + ",";
                    linestring += projectTags[i].Description + ",";
                    linestring += projectTags[i].Unit + ",";
                    linestring += projectTags[i].MinVal + ",";
                    linestring += projectTags[i].MaxVal;
                    sw.WriteLine(linestring);
                }
            }
        }

        /// <summary>
        /// Serialises every plot and its tracks into the shared xml document, then saves it as
        /// PLOT_SETTINGS.xml in the folder. Any failure is reported to the user in a message box
        /// that says the save failed.
        /// </summary>
        private void SavePlotSettingsXML(string folderpath)
        {
            try
            {
                // The new tree is built from the shared xml document but stays detached until the
                // end. If anything throws before RemoveAll, the document keeps its previous
                // contents.
                XmlNode plots = xml.CreateNode("element", "Plots", "");
                foreach (PlotInfo pi in Plots)
                {
                    XmlNode plot = xml.CreateNode("element", "Plot", "");
                    XmlNode node;

                    node = xml.CreateNode("element", "PlotName", null);
                    node.InnerText = pi.Name;
                    plot.AppendChild(node);

                    node = xml.CreateNode("element", "DepthUnit", null);
                    node.InnerText = pi.DepthUnit;
                    plot.AppendChild(node);

                    node = xml.CreateNode("element", "YAxisType", null);
                    node.InnerText = pi.YAxisType.ToString();
                    plot.AppendChild(node);

                    node = xml.CreateNode("element", "DepthScale", null);
                    node.InnerText = pi.DepthScale.ToString();
                    plot.AppendChild(node);

                    node = xml.CreateNode("element", "TimeScale", null);
                    node.InnerText = pi.TimeScale.ToString();
                    plot.AppendChild(node);

                    // Tracks are written in TrackInfoList order. Inside each Track, the child
                    // order comes from the AppendChild calls further down, not from the order in
                    // which the nodes are created here.
                    XmlNode tracks = xml.CreateNode("element", "Tracks", null);
                    foreach (TrackInfo track in pi.TrackInfoList)
                    {
                        XmlNode tracknode = xml.CreateNode("element", "Track", null);
                        // node1 holds the track name. The plot-level variable node is reassigned
                        // below for the CurveTags element, which leaves the plot's earlier
                        // children untouched because they were appended before the reassignment.
                        XmlNode node1;

                        node1 = xml.CreateNode("element", "TrackName", null);
                        node1.InnerText = track.Name;

                        XmlNode visiblenode = xml.CreateNode("element", "Visible", null);
                        visiblenode.InnerText = track.Visible.ToString();

                        XmlNode gridvisiblenode = xml.CreateNode("element", "GridVisible", null);
                        gridvisiblenode.InnerText = track.GridVisible.ToString();

                        XmlNode curvecolornode = xml.CreateNode("element", "CurveColor", null);
                        // Each list becomes comma-separated text: every item adds a trailing
                        // comma, and the last comma is removed once at the end, so an empty list
                        // yields an empty element. Two non-named colours give text like
                        // "#FF0000,#0000FF", and ColorTranslator.ToHtml writes named colours by
                        // name. colorstring is the accumulator for every list, which is why it is
                        // reset to "" before each one.
                        string colorstring = "";
                        foreach (Color c in track.ColorList)
                        {
                            colorstring += System.Drawing.ColorTranslator.ToHtml(c) + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        curvecolornode.InnerText = colorstring;

                        // CurveTags, CurveMins, CurveMaxs, Smoothing, SmoothSpan and InDepthTrack
                        // all walk the same CurveTagList, so the i-th entry of each belongs to the
                        // same curve. The colour, dash, weight, density, filling and threshold
                        // texts come from separate per-track lists.
                        node = xml.CreateNode("element", "CurveTags", null);
                        colorstring = "";
                        foreach (CurveTag cr in track.CurveTagList)
                        {
                            colorstring += cr.DataTag + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        node.InnerText = colorstring;

                        XmlNode curvenodemin = xml.CreateNode("element", "CurveMins", null);
                        colorstring = "";
                        foreach (CurveTag cr in track.CurveTagList)
                        {
                            colorstring += cr.MinVal.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        curvenodemin.InnerText = colorstring;

                        XmlNode curvenodemax = xml.CreateNode("element", "CurveMaxs", null);
                        colorstring = "";
                        foreach (CurveTag cr in track.CurveTagList)
                        {
                            colorstring += cr.MaxVal.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        curvenodemax.InnerText = colorstring;

                        XmlNode dashstylenode = xml.CreateNode("element", "DashStyle", null);
                        colorstring = "";
                        foreach (int d in track.DashStyleList)
                        {
                            // Casting to DashStyle and back leaves the integer unchanged, so the
                            // text holds raw enum numbers, for example "0,1" for Solid then Dash.
                            DashStyle ds = (DashStyle)d;
                            colorstring += ((int)ds).ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        dashstylenode.InnerText = colorstring;

                        XmlNode lineweightnode = xml.CreateNode("element", "LineWeight", null);
                        colorstring = "";
                        foreach (int lw in track.LineWeightList)
                        {
                            colorstring += lw.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        lineweightnode.InnerText = colorstring;

                        XmlNode scaletypenode = xml.CreateNode("element", "ScaleType", null);
                        scaletypenode.InnerText = track.ScaleType.ToString();

                        XmlNode logtracknodemin = xml.CreateNode("element", "LogTrackMin", null);
                        // "F1" writes exactly one decimal place, so a minimum of 2 becomes 2.0.
                        // LogDecadeCount, in contrast, uses plain ToString.
                        logtracknodemin.InnerText = track.LogTrackMin.ToString("F1");

                        XmlNode logdecadecount = xml.CreateNode("element", "LogDecadeCount", null);
                        logdecadecount.InnerText = track.LogDecadeCount.ToString();

                        XmlNode logtracknodemax = xml.CreateNode("element", "LogTrackMax", null);
                        logtracknodemax.InnerText = track.LogTrackMax.ToString("F1");

                        XmlNode datadensitynode = xml.CreateNode("element", "DataDensity", null);
                        colorstring = "";
                        // bool.ToString writes "True" or "False", so a track with two curves might
                        // store "True,False".
                        foreach (bool b in track.DataDensityList)
                        {
                            colorstring += b.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        datadensitynode.InnerText = colorstring;

                        XmlNode smoothingnode = xml.CreateNode("element", "Smoothing", null);
                        colorstring = "";
                        foreach (CurveTag cr in track.CurveTagList)
                        {
                            colorstring += cr.Smoothing.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        smoothingnode.InnerText = colorstring;

                        XmlNode smoothspannode = xml.CreateNode("element", "SmoothSpan", null);
                        colorstring = "";
                        foreach (CurveTag cr in track.CurveTagList)
                        {
                            colorstring += cr.SmoothSpan.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        smoothspannode.InnerText = colorstring;

                        XmlNode fillingnode = xml.CreateNode("element", "Filling", null);
                        colorstring = "";
                        foreach (bool b in track.FillingList)
                        {
                            colorstring += b.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        fillingnode.InnerText = colorstring;

                        XmlNode fillingnodel = xml.CreateNode("element", "FillingThredhL", null);
                        colorstring = "";
                        // Left and right filling thresholds use the default double ToString, so
                        // they carry full precision in the current culture's format.
                        foreach (double d in track.FillingLThredhList)
                        {
                            colorstring += d.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        fillingnodel.InnerText = colorstring;

                        XmlNode fillingnoder = xml.CreateNode("element", "FillingThredhR", null);
                        colorstring = "";
                        foreach (double d in track.FillingRThredhList )
                        {
                            colorstring += d.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        fillingnoder.InnerText = colorstring;

                        XmlNode fillingnodelc = xml.CreateNode("element", "ColorFillingL", null);
                        colorstring = "";
                        foreach (Color c in track.FillingLColorList  )
                        {
                            colorstring += System.Drawing.ColorTranslator.ToHtml(c) + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        fillingnodelc.InnerText = colorstring;

                        XmlNode fillingnoderc = xml.CreateNode("element", "ColorFillingR", null);
                        colorstring = "";
                        foreach (Color c in track.FillingRColorList  )
                        {
                            colorstring += System.Drawing.ColorTranslator.ToHtml(c) + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        fillingnoderc.InnerText = colorstring;

                        XmlNode indepthnode = xml.CreateNode("element", "InDepthTrack", null);
                        colorstring = "";
                        foreach (CurveTag cr in track.CurveTagList)
                        {
                            colorstring += cr.InDepthTrack.ToString() + ",";
                        }
                        if (colorstring.Length > 0)
                        {
                            colorstring = colorstring.Remove(colorstring.Length - 1);
                        }
                        indepthnode.InnerText = colorstring;

                        // These calls set the element order inside each Track. TrackName comes
                        // first, then visibility, colours, tags, mins and maxes, dash and weight,
                        // scale and log settings, density, smoothing, filling values and colours,
                        // and InDepthTrack last.
                        tracknode.AppendChild(node1);
                        tracknode.AppendChild(visiblenode);
                        tracknode.AppendChild(gridvisiblenode);
                        tracknode.AppendChild(curvecolornode);
                        tracknode.AppendChild(node);
                        tracknode.AppendChild(curvenodemin);
                        tracknode.AppendChild(curvenodemax);
                        tracknode.AppendChild(dashstylenode);
                        tracknode.AppendChild(lineweightnode);
                        tracknode.AppendChild(scaletypenode);
                        tracknode.AppendChild(logtracknodemin);
                        tracknode.AppendChild(logdecadecount);
                        tracknode.AppendChild(logtracknodemax);
                        tracknode.AppendChild(datadensitynode);
                        tracknode.AppendChild(smoothingnode);
                        tracknode.AppendChild(smoothspannode);
                        tracknode.AppendChild(fillingnode);
                        tracknode.AppendChild(fillingnodel);
                        tracknode.AppendChild(fillingnoder);
                        tracknode.AppendChild(fillingnodelc);
                        tracknode.AppendChild(fillingnoderc);
                        tracknode.AppendChild(indepthnode);

                        tracks.AppendChild(tracknode);
                    }
                    plot.AppendChild(tracks);

                    // InOneGroup is appended after Tracks, so it is always the last child of each
                    // Plot.
                    node = xml.CreateNode("element", "InOneGroup", null);
                    node.InnerText = pi.inonegroup.ToString();
                    plot.AppendChild(node);

                    plots.AppendChild(plot);
                }
                // RemoveAll clears the previous tree, including any earlier root or declaration,
                // so the document ends up with the single Plots root that XML allows. The nodes
                // built above still belong to this document and can be appended after the clear.
                xml.RemoveAll();
                xml.AppendChild(plots);
                // folderpath is expected without a trailing separator because one is added here.
                // Save overwrites any existing PLOT_SETTINGS.xml.
                xml.Save(folderpath + "\\PLOT_SETTINGS.xml");

            }
            catch (Exception ex)
            {
                // Errors from both building and saving end up here. If Save itself fails, the
                // in-memory document already holds the new tree.
                MessageBox.Show("Plot settings could not be saved: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the filter checkboxes, time pickers and depth text boxes into a new DataFilter.
        /// Check states and times are assigned before the depths are parsed, so a bad depth entry
        /// still leaves them filled in.
        /// </summary>
        private DataFilter GetDataFilter()
        {
            DataFilter df = new DataFilter();
            try
            {
                df.CheckStartDepth = checkBoxStartDepth.Checked;
                df.CheckEndDepth = checkBoxEndDepth.Checked;
                df.CheckStartTime = checkBoxStartTime.Checked;
                df.CheckEndTime = checkBoxEndTime.Checked;
                df.StartTime = dateTimePickerStartTime.Value;
                df.EndTime = dateTimePickerEndTime.Value;

                // If either depth text fails to parse, the catch sets both depths to -1. With
                // start "100" and end "", StartDepth is first set to 100, the end parse throws,
                // and both depths end up as -1.
                df.StartDepth = double.Parse(textBoxStartDepth.Text);
                df.EndDepth = double.Parse(textBoxEndDepth.Text);
            }
            catch
            {
                df.StartDepth = -1;
                df.EndDepth = -1;
            }
            return df;
        }

        /// <summary>
        /// Returns the first record in AnnotationRecordList whose recordnumber equals the argument,
        /// scanning in list order and stopping at the first match. With no match, or an empty list,
        /// the result is a newly constructed AnnotationRecord.
        /// </summary>
        private AnnotationRecord GetAnnotationRecord(int recordnumber)
        {
            AnnotationRecord AR = new AnnotationRecord();
            for (int i = 0; i < AnnotationRecordList.Count; i++)
            {
                if (AnnotationRecordList[i].recordnumber == recordnumber)
                {
                    AR = AnnotationRecordList[i];
                    break;
                }
            }
            return AR;
        }
    }
}
