/*
 * Opens a project and loads its settings, tag definitions, bit runs and plot layout into form
 * state, then builds the plot tree from that state. ReadProjectSettings parses a key/value profile
 * into CurrentProjectInfo. LoadTagsByProject fills projectTags from dat files, using that project
 * info for units. LoadPlotSettingsXML fills the shared xml document, creating a default layout
 * when it has no plots. SetupPlotsFromXML then turns that document into Plots, keeping only curves
 * whose tags exist in projectTags. OpenProject calls these in that order, and it has to: each step
 * reads state that an earlier step sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TestShared;
using TcpComms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Xml;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Timers;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Rebuilds the whole plot tree from Plots: a root "Plots" node, one child per plot, one
        /// grandchild per track, and one leaf per curve. Each level gets its own context menu, so
        /// the right-click actions depend on node depth.
        /// </summary>
        private void SetupTreeView()
        {
            try
            {
                // BeginUpdate stops repainting while nodes are built; the finally block's
                // EndUpdate turns painting back on even if building throws.
                treeViewPlotOption.BeginUpdate();
                TreeNode node = new TreeNode();
                node.Name = "Plots";
                node.Text = "Plots";
                node.ContextMenuStrip = contextMenuStripAddPlot;
                // Counters are 1-based and become part of node names; for example, the second
                // track of the first plot is named "Track_1_2".
                int plotidx = 0;
                foreach (PlotInfo plot in Plots)
                {
                    plotidx++;
                    TreeNode plotnode = new TreeNode();
                    plotnode.Name = "Plot_" + plotidx;
                    plotnode.Text = plot.Name;
                    plotnode.ContextMenuStrip = contextMenuStripRemovePlot;
                    int trackidx = 0;
                    foreach (TrackInfo track in plot.TrackInfoList)
                    {
                        trackidx++;
                        TreeNode tracknode = new TreeNode();
                        tracknode.Name = "Track_" + plotidx + "_" + trackidx;
                        tracknode.Text = track.Name;
                        foreach (CurveTag curveTag in track.CurveTagList)
                        {
                            TreeNode curvenode = new TreeNode();
                            // Curve leaves get no Name, only the tag text, so they can only be
                            // told apart by their text or their position under the track.
                            curvenode.Text = curveTag.DataTag;
                            curvenode.ContextMenuStrip = contextMenuStripRemoveCurve;
                            tracknode.Nodes.Add(curvenode);
                        }
                        tracknode.ContextMenuStrip = contextMenuStripAddCurve;
                        plotnode.Nodes.Add(tracknode);
                    }

                    node.Nodes.Add(plotnode);
                }
                // The old tree is cleared only after the new root is fully built, then replaced in
                // one step.
                treeViewPlotOption.Nodes.Clear();
                treeViewPlotOption.Nodes.Add(node);
            }
            finally
            {
                treeViewPlotOption.EndUpdate();
                treeViewPlotOption.ExpandAll();
                // When at least one plot exists, the first plot node is selected rather than the
                // root.
                if (treeViewPlotOption.Nodes[0].Nodes.Count > 0)
                {
                    treeViewPlotOption.SelectedNode = treeViewPlotOption.Nodes[0].Nodes[0];
                }
            }
        }

        /// <summary>
        /// Turns the plot document in xml into PlotInfo, TrackInfo and CurveTag objects. It reads
        /// child elements by position, not by name, so the element order written by
        /// LoadPlotSettingsXML and by the save code must be kept.
        /// </summary>
        private void SetupPlotsFromXML()
        {
            // If the root has no plots, the method returns before Plots.Clear, so Plots and
            // CurrentPlotInfo keep whatever they held before.
            if (xml.ChildNodes[0].ChildNodes.Count == 0)
            {
                return;
            }
            Plots.Clear();
            // Plot children are read as 0 PlotName, 1 DepthUnit, 2 YAxisType, 3 DepthScale, 4
            // TimeScale, 5 Tracks and, optionally, 6 inonegroup.
            foreach (XmlNode node in xml.ChildNodes[0].ChildNodes)
            {
                PlotInfo plotInfo = new PlotInfo(node.ChildNodes[0].InnerText);
                // If any parse here throws, the fields set before the failure keep their read
                // values, and the later fields keep the PlotInfo defaults.
                try
                {
                    plotInfo.DepthUnit = node.ChildNodes[1].InnerText;
                    plotInfo.YAxisType = int.Parse(node.ChildNodes[2].InnerText);
                    plotInfo.DepthScale = Double.Parse(node.ChildNodes[3].InnerText);
                    plotInfo.TimeScale = Double.Parse(node.ChildNodes[4].InnerText);
                    // The inonegroup flag sits at position 6, after Tracks, so it is read only
                    // when the plot has more than six children.
                    if (node.ChildNodes.Count > 6)
                    {
                        plotInfo.inonegroup = bool.Parse(node.ChildNodes[6].InnerText);
                    }
                }
                catch (Exception)
                {
                    //xml has no yaxis setting yet.
                }
                // A plot with fewer than six children has no Tracks node, so it gets no tracks.
                XmlNode tracknode = node.ChildNodes.Count > 5 ? node.ChildNodes[5] : xml.CreateElement("Tracks");
                foreach (XmlNode tracks in tracknode.ChildNodes)
                {
                    // Track children 0 to 4 are name, Visible, GridVisible, CurveColor and
                    // CurveTags, and every track must have them. A track with fewer than five
                    // children, or an unparsable bool, throws out of this method.
                    TrackInfo track = new TrackInfo(tracks.ChildNodes[0].InnerText);
                    track.Visible = bool.Parse(tracks.ChildNodes[1].InnerText);
                    track.GridVisible = bool.Parse(tracks.ChildNodes[2].InnerText);
                    string[] colors = tracks.ChildNodes[3].InnerText.Split(',');
                    // Colors are kept by stored slot, and at most eight are read. Extra entries
                    // are ignored, and missing ones leave the existing slot colors.
                    for (int i = 0; i < colors.Length && i < 8; i++)
                    {
                        track.ColorList[i] = ColorTranslator.FromHtml(colors[i]);
                    }
                    // Holds the stored index of each curve that was loaded, so that later
                    // per-curve columns can be lined up with CurveTagList.
                    List<int> kept = new List<int>();
                    // This guard is needed because splitting an empty string yields one empty tag,
                    // which would then be looked up.
                    if (tracks.ChildNodes[4].InnerText.Length > 0)
                    {
                        string[] curvetags = tracks.ChildNodes[4].InnerText.Split(',');
                        // Example: with stored tags "ROP,XYZ,TEMP1" and XYZ not in projectTags,
                        // CurveTagList becomes [ROP, TEMP1] and kept becomes [0, 2].
                        for (int i = 0; i < curvetags.Length && i < 8; i++)
                        {
                            // Tags that are not in the current project's tag list are dropped
                            // silently. Because of this, CurveTagList can be shorter than the
                            // stored list, so the stored position of each surviving curve is kept
                            // for the per-curve columns read below.
                            int idx = GetTagIdx(curvetags[i]);
                            if (idx >= 0)
                            {
                                // Scaling, smoothing, depth-track and unit values start from the
                                // project tag. The 22-column block below can then override them
                                // from the stored values.
                                CurveTag tag = new CurveTag(curvetags[i]);
                                tag.Description = projectTags[idx].Description;
                                tag.MaxVal = projectTags[idx].MaxVal; //set up plot scaling defaults from tag.dat;
                                tag.MinVal = projectTags[idx].MinVal;
                                tag.Smoothing = projectTags[idx].Smoothing;
                                tag.SmoothSpan = projectTags[idx].SmoothSpan;
                                tag.InDepthTrack = projectTags[idx].InDepthTrack;
                                tag.Unit = projectTags[idx].Unit;
                                track.CurveTagList.Add(tag);
                                kept.Add(i);
                            }
                        }
                    }
                    // Only tracks with exactly 22 children carry the extended settings. Five-child
                    // tracks, such as the defaults created by LoadPlotSettingsXML, keep the
                    // TrackInfo defaults for everything after CurveTags.
                    if (tracks.ChildNodes.Count == 22)
                    {
                        // Continuing the example: stored MinVals "0,5,10" with kept [0, 2] become
                        // ["0", "10"], so ROP gets 0 and TEMP1 gets 10.
                        string[] minvals = KeepStored(tracks.ChildNodes[5].InnerText.Split(','), kept);
                        // Per-curve lists are reduced to the stored positions of the curves
                        // actually loaded, so values for dropped tags are skipped.
                        for (int i = 0; i < minvals.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.CurveTagList[i].MinVal = double.Parse(minvals[i]);
                        }
                        string[] maxvals = KeepStored(tracks.ChildNodes[6].InnerText.Split(','), kept);
                        for (int i = 0; i < maxvals.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.CurveTagList[i].MaxVal = Double.Parse(maxvals[i]);
                        }
                        // Dash styles, line weights and data-density flags are not filtered
                        // through kept. They are read by stored slot, up to eight, like the
                        // colors.
                        string[] dashstyles = tracks.ChildNodes[7].InnerText.Split(',');
                        for (int i = 0; i < dashstyles.Length && i < 8; i++)
                        {
                            track.DashStyleList[i] = int.Parse(dashstyles[i]);
                        }
                        string[] lineweights = tracks.ChildNodes[8].InnerText.Split(',');
                        for (int i = 0; i < lineweights.Length && i < 8; i++)
                        {
                            track.LineWeightList[i] = int.Parse(lineweights[i]);
                        }
                        track.ScaleType = int.Parse(tracks.ChildNodes[9].InnerText); //Log scale? Linear scale?
                        track.LogTrackMin = Double.Parse(tracks.ChildNodes[10].InnerText);
                        track.LogDecadeCount = int.Parse(tracks.ChildNodes[11].InnerText);
                        track.LogTrackMax = Double.Parse(tracks.ChildNodes[12].InnerText);
                        string[] bools = tracks.ChildNodes[13].InnerText.Split(',');
                        for (int i = 0; i < bools.Length && i < 8; i++)
                        {
                            track.DataDensityList[i] = bool.Parse(bools[i]);
                        }
                        // From here on, each per-curve column is filtered through kept and indexed
                        // by loaded curve order. The loops stop at whichever is shorter: the
                        // filtered values or CurveTagList.
                        bools = KeepStored(tracks.ChildNodes[14].InnerText.Split(','), kept);
                        for (int i = 0; i < bools.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.CurveTagList[i].Smoothing = bool.Parse(bools[i]);
                        }
                        string[] doubles = KeepStored(tracks.ChildNodes[15].InnerText.Split(','), kept);
                        for (int i = 0; i < doubles.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.CurveTagList[i].SmoothSpan = double.Parse(doubles[i]);
                        }
                        bools = KeepStored(tracks.ChildNodes[16].InnerText.Split(','), kept);
                        for (int i = 0; i < bools.Length && i < track.CurveTagList.Count; i++)
                        {
                            // FillingList and the threshold and color lists below are indexed by
                            // loaded curve position, not by stored slot.
                            track.FillingList[i] = bool.Parse(bools[i]);
                        }
                        doubles = KeepStored(tracks.ChildNodes[17].InnerText.Split(','), kept);
                        for (int i = 0; i < doubles.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.FillingLThredhList[i] = Double.Parse(doubles[i]);
                        }
                        doubles = KeepStored(tracks.ChildNodes[18].InnerText.Split(','), kept);
                        for (int i = 0; i < doubles.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.FillingRThredhList[i] = Double.Parse(doubles[i]);
                        }
                        string[] colors1 = KeepStored(tracks.ChildNodes[19].InnerText.Split(','), kept);
                        for (int i = 0; i < colors1.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.FillingLColorList[i] = ColorTranslator.FromHtml(colors1[i]);
                        }                        
                        colors1 = KeepStored(tracks.ChildNodes[20].InnerText.Split(','), kept);
                        for (int i = 0; i < colors1.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.FillingRColorList[i] = ColorTranslator.FromHtml(colors1[i]);
                        }
                        bools = KeepStored(tracks.ChildNodes[21].InnerText.Split(','), kept);
                        for (int i = 0; i < bools.Length && i < track.CurveTagList.Count; i++)
                        {
                            track.CurveTagList[i].InDepthTrack = bool.Parse(bools[i]);
                        }
                    }
                    // A track is added even when none of its tags survived, so the layout keeps
                    // the same number of tracks as the file.
                    plotInfo.TrackInfoList.Add(track);
                }
                Plots.Add(plotInfo);
            }
            // The first loaded plot becomes the current one. If every plot element was skipped,
            // CurrentPlotInfo keeps its previous value.
            if (Plots.Count > 0)
            {
                CurrentPlotInfo = Plots[0];
            }
        }

        /// <summary>
        /// Loads PLOT_SETTINGS.xml from the project folder into the shared xml document. If the
        /// document then has no plots, it writes a default layout back to the same file.
        /// </summary>
        private void LoadPlotSettingsXML(string folderpath)
        {
            try
            {
                xml.Load(folderpath + "\\PLOT_SETTINGS.xml");
            }
            catch
            {
                // Any load failure, whether a missing file or unparsable XML, replaces the
                // document with an empty Plots root and saves it, so the file exists afterwards.
                xml.LoadXml("<Plots></Plots>");
                xml.Save(folderpath + "\\PLOT_SETTINGS.xml");
            }

            // The default layout is one plot named "Plot" with three empty tracks. The elements
            // are appended in the exact order that SetupPlotsFromXML reads by position.
            if (xml.ChildNodes[0].ChildNodes.Count == 0)
            {
                XmlNode plotsnode = xml.ChildNodes[0];
                XmlNode plotnode = xml.CreateNode(XmlNodeType.Element, "Plot", "");
                XmlNode subnode = xml.CreateNode(XmlNodeType.Element, "PlotName", null);
                subnode.InnerText = "Plot";
                plotnode.AppendChild(subnode);
                subnode = xml.CreateNode(XmlNodeType.Element, "DepthUnit", null);
                // The default plot takes its depth unit from CurrentProjectInfo, so the project
                // settings must be read before this method runs.
                subnode.InnerText = CurrentProjectInfo.DepthUnit;
                plotnode.AppendChild(subnode);
                subnode = xml.CreateNode(XmlNodeType.Element, "YAxisType", null);
                subnode.InnerText = "0";
                plotnode.AppendChild(subnode);
                subnode = xml.CreateNode(XmlNodeType.Element, "DepthScale", null);
                subnode.InnerText = "100";
                plotnode.AppendChild(subnode);
                subnode = xml.CreateNode(XmlNodeType.Element, "TimeScale", null);
                subnode.InnerText = "1";
                plotnode.AppendChild(subnode);
                // Each default track has only five children, so SetupPlotsFromXML skips the
                // 22-column block for it and keeps the TrackInfo defaults.
                XmlNode tracksnode = xml.CreateNode(XmlNodeType.Element, "Tracks", null);
                XmlNode tracknode = xml.CreateNode(XmlNodeType.Element, "Track", null);
                XmlNode tracksubnode = xml.CreateNode(XmlNodeType.Element, "TrackName", null);
                tracksubnode.InnerText = "Track 1";
                XmlNode tracktag = xml.CreateNode(XmlNodeType.Element, "Visible", null);
                tracktag.InnerText = "True";
                XmlNode tracktag2 = xml.CreateNode(XmlNodeType.Element, "GridVisible", null);
                tracktag2.InnerText = "True";
                XmlNode tracktag3 = xml.CreateNode(XmlNodeType.Element, "CurveColor", null);
                // Eight colors, one for each curve slot; SetupPlotsFromXML reads at most eight.
                tracktag3.InnerText = "#0000FF,#FF0000,#00FF00,#00FFFF,#FFFF00,#FF00FF,#000080,#800000";
                subnode = xml.CreateNode(XmlNodeType.Element, "CurveTags", null);
                // Empty CurveTags means the track starts with no curves; the length check in
                // SetupPlotsFromXML skips the split.
                subnode.InnerText = "";
                tracknode.AppendChild(tracksubnode);
                tracknode.AppendChild(tracktag);
                tracknode.AppendChild(tracktag2);
                tracknode.AppendChild(tracktag3);
                tracknode.AppendChild(subnode);
                tracksnode.AppendChild(tracknode);

                tracknode = xml.CreateNode(XmlNodeType.Element, "Track", null);
                tracksubnode = xml.CreateNode(XmlNodeType.Element, "TrackName", null);
                tracksubnode.InnerText = "Track 2";
                tracktag = xml.CreateNode(XmlNodeType.Element, "Visible", null);
                tracktag.InnerText = "True";
                tracktag2 = xml.CreateNode(XmlNodeType.Element, "GridVisible", null);
                tracktag2.InnerText = "True";
                tracktag3 = xml.CreateNode(XmlNodeType.Element, "CurveColor", null);
                tracktag3.InnerText = "#0000FF,#FF0000,#00FF00,#00FFFF,#FFFF00,#FF00FF,#000080,#800000";
                subnode = xml.CreateNode(XmlNodeType.Element, "CurveTags", null);
                subnode.InnerText = "";
                tracknode.AppendChild(tracksubnode);
                tracknode.AppendChild(tracktag);
                tracknode.AppendChild(tracktag2);
                tracknode.AppendChild(tracktag3);
                tracknode.AppendChild(subnode);
                tracksnode.AppendChild(tracknode);

                tracknode = xml.CreateNode(XmlNodeType.Element, "Track", null);
                tracksubnode = xml.CreateNode(XmlNodeType.Element, "TrackName", null);
                tracksubnode.InnerText = "Track 3";
                tracktag = xml.CreateNode(XmlNodeType.Element, "Visible", null);
                tracktag.InnerText = "True";
                tracktag2 = xml.CreateNode(XmlNodeType.Element, "GridVisible", null);
                tracktag2.InnerText = "True";
                tracktag3 = xml.CreateNode(XmlNodeType.Element, "CurveColor", null);
                tracktag3.InnerText = "#0000FF,#FF0000,#00FF00,#00FFFF,#FFFF00,#FF00FF,#000080,#800000";
                subnode = xml.CreateNode(XmlNodeType.Element, "CurveTags", null);
                subnode.InnerText = "";
                tracknode.AppendChild(tracksubnode);
                tracknode.AppendChild(tracktag);
                tracknode.AppendChild(tracktag2);
                tracknode.AppendChild(tracktag3);
                tracknode.AppendChild(subnode);
                tracksnode.AppendChild(tracknode);
                plotnode.AppendChild(tracksnode);
                plotsnode.AppendChild(plotnode);
                // The default layout is saved at once, so the next open reads it from disk instead
                // of building it again.
                xml.Save(folderpath + "\\PLOT_SETTINGS.xml");
            }
        }

        /// <summary>
        /// Builds projectTags for a project type. MWD starts from TAG_DEFAULT.dat in the
        /// application folder, and the project's TAG.dat then updates only tags that already exist.
        /// SPINNER, VELLABEX71 and PPSGAUGE replace the list with TAG.dat entirely. LAS appends
        /// TAG.dat to whatever is already in the list. For any other type, TAG.dat can only update
        /// entries, and the list starts empty.
        /// </summary>
        private void LoadTagsByProject(string folderpath, string projecttype)
        {
            // The list is cleared first, so tags from a previously opened project never carry
            // over.
            projectTags.Clear();
            if(projecttype == "MWD")
            {
                string currentdir = AppDomain.CurrentDomain.BaseDirectory;
                if(File.Exists(currentdir + "\\TAG_DEFAULT.dat"))
                {
                    string[] lines = File.ReadAllLines(currentdir + "\\TAG_DEFAULT.dat");
                    // The loop starts at 1 to skip the header line of the file.
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string[] line = lines[i].Split(',');//TAG_DEFAULT.dat has format of [tag,description,unit,min,max]
                        // Reading stops at the first line that does not have exactly five
                        // comma-separated fields. A blank line, or a description containing a
                        // comma, ends the list there, and later lines are ignored.
                        if (line.Length != 5)
                        {
                            break;
                        }
                        CurveTag tag = new CurveTag(line[0]);
                        tag.Description = line[1];
                        // Example: with DepthUnit "ft" and any ROPUnit other than "m(ft)/hr", ROP
                        // gets "ft/min". Units chosen here are replaced again by the MWD pass at
                        // the end of the method.
                        if(tag.DataTag == "ROP" || tag.DataTag == "ROPA")
                        {
                            if(CurrentProjectInfo.DepthUnit == "m")
                            {
                                if(CurrentProjectInfo.ROPUnit == "m(ft)/hr")
                                {
                                    tag.Unit = "m/hr";
                                }
                                else
                                {
                                    tag.Unit = "m/min";
                                }
                            }
                            else
                            {
                                if (CurrentProjectInfo.ROPUnit == "m(ft)/hr")
                                {
                                    tag.Unit = "ft/hr";
                                }
                                else
                                {
                                    tag.Unit = "ft/min";
                                }
                            }
                        }
                        else if(tag.DataTag == "PVEL")
                        {
                            if(CurrentProjectInfo.DepthUnit == "m")
                            {
                                tag.Unit = "m/s";
                            }
                            else
                            {
                                tag.Unit = "ft/s";
                            }
                        }                        
                        else if(tag.DataTag == "DEPTH" || tag.DataTag == "HDEPTH" || tag.DataTag == "BPOS")
                        {
                            tag.Unit = CurrentProjectInfo.DepthUnit;
                        }
                        else if(tag.DataTag == "TEMP1" || tag.DataTag == "TEMP2")
                        {
                            tag.Unit = "degC";
                        }
                        else if(tag.DataTag == "PRES1" || tag.DataTag == "PRES2")
                        {
                            tag.Unit = "psi";
                        }
                        else
                        {
                            tag.Unit = line[2];
                        }
                        // If either bound fails to parse, both are reset to 0 and 100, even if the
                        // minimum had parsed.
                        try
                        {
                            tag.MinVal = double.Parse(line[3]);
                            tag.MaxVal = double.Parse(line[4]);
                        }
                        catch (Exception)
                        {
                            tag.MinVal = 0;
                            tag.MaxVal = 100;
                        }
                        projectTags.Add(tag);
                    }
                }
                else
                {
                    MessageBox.Show(currentdir + "\\TAG_DEFAULT.dat does not exist. Please check.");
                }
            }
           
            // TAG.dat uses the same five-field format, with a header line, and the same
            // stop-at-bad-line rule.
            if (File.Exists(folderpath + "\\TAG.dat"))
            {
                string[] lines = File.ReadAllLines(folderpath + "\\TAG.dat");
                // For these types the default list is dropped, so TAG.dat alone defines the tags.
                if (projecttype == "SPINNER" || projecttype == "VELLABEX71" || projecttype == "PPSGAUGE")
                {
                    projectTags.Clear();
                }
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] line = lines[i].Split(',');//TAG.dat has format of [tag,description,unit,min,max]
                    if (line.Length != 5)
                    {
                        break;
                    }
                    CurveTag tag = new CurveTag(line[0]);
                    tag.Description = line[1];
                    tag.Unit = line[2];
                    try
                    {
                        tag.MinVal = double.Parse(line[3]);
                        tag.MaxVal = double.Parse(line[4]);
                    }
                    catch (Exception)
                    {
                        tag.MinVal = 0;
                        tag.MaxVal = 100;
                    }
                    // These types add every TAG.dat entry as a new tag. Any other type only
                    // updates tags already in the list; entries that match nothing are dropped.
                    if (projecttype == "SPINNER" || projecttype == "VELLABEX71" || projecttype == "LAS" || projecttype == "PPSGAUGE")
                    {
                        projectTags.Add(tag);
                    }
                    else
                    {
                        // Updates go to the first tag with a matching name. If TAG.dat names a tag
                        // twice, the later line overwrites the earlier one's values.
                        int idx = GetTagIdx(tag.DataTag);
                        if (idx >= 0)
                        {
                            projectTags[idx].Description = tag.Description;                            
                            // The TAG.dat unit is not applied in the update path. Only the TEMP
                            // and PRES tags get a fixed unit here, and for MWD projects the final
                            // pass overrides even that.
                            if (projectTags[idx].DataTag == "TEMP1" || projectTags[idx].DataTag == "TEMP2")
                            {
                                projectTags[idx].Unit = "degC";
                            }
                            else if (projectTags[idx].DataTag == "PRES1" || projectTags[idx].DataTag == "PRES2")
                            {
                                projectTags[idx].Unit = "psi";
                            }
                            projectTags[idx].MinVal = tag.MinVal;
                            projectTags[idx].MaxVal = tag.MaxVal;
                        }
                    }                    
                }
            }
            // For MWD projects, this last pass runs after both files, so the unit settings in the
            // project profile win over whatever either file set.
            if (projecttype == "MWD")
            {
                for(int i = 0; i < projectTags.Count; i++)
                {
                    if(projectTags[i].DataTag == "TEMP" || projectTags[i].DataTag == "TEMP1" || projectTags[i].DataTag == "TEMP2")
                    {
                        projectTags[i].Unit = CurrentProjectInfo.TemperatureUnit;
                    }
                    else if(projectTags[i].DataTag == "PRES1" || projectTags[i].DataTag == "PRES2")
                    {
                        projectTags[i].Unit = CurrentProjectInfo.PressureUnit;
                    }
                    else if(projectTags[i].DataTag == "HKLD" || projectTags[i].DataTag == "WOB")
                    {
                        projectTags[i].Unit = CurrentProjectInfo.HookloadUnit;
                    }
                    else if(projectTags[i].DataTag == "DEPTH" || projectTags[i].DataTag == "HDEPTH" || projectTags[i].DataTag == "BPOS")
                    {
                        projectTags[i].Unit = CurrentProjectInfo.DepthUnit;
                    }
                    else if(projectTags[i].DataTag == "ROP" || projectTags[i].DataTag == "ROPA")
                    {
                        // Example: DepthUnit "m" with ROPUnit "m(ft)/hr" gives "m/hr"; any other
                        // ROPUnit gives "m/min". PVEL becomes "m/s".
                        if(CurrentProjectInfo.ROPUnit == "m(ft)/hr")
                        {
                            projectTags[i].Unit = CurrentProjectInfo.DepthUnit + "/hr";
                        }
                        else
                        {
                            projectTags[i].Unit = CurrentProjectInfo.DepthUnit + "/min";
                        }
                    }
                    else if(projectTags[i].DataTag ==  "PVEL")
                    {
                        projectTags[i].Unit = CurrentProjectInfo.DepthUnit + "/s";
                    }     
                    else if(projectTags[i].DataTag == "ECD")
                    {
                        projectTags[i].Unit = CurrentProjectInfo.MudDensityUnit;
                    }      
                }
            }
        }

        /// <summary>
        /// Linear search of projectTags by exact, case-sensitive tag name. It returns the first
        /// match, or -1 when the tag is absent or the list is empty.
        /// </summary>
        private Int16 GetTagIdx(string tag)
        {
            Int16 idx = -1;
            for (Int16 i = 0; i < projectTags.Count; i++)
            {
                if (projectTags[i].DataTag == tag)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }

        /// <summary>
        /// Picks values by stored index in the order listed in kept. Indexes past the end of values
        /// are skipped, so the result can be shorter than kept. Example: values ["a","b"] with kept
        /// [0, 2] gives ["a"].
        /// </summary>
        private static string[] KeepStored(string[] values, List<int> kept)
        {
            return kept.Where(k => k < values.Length).Select(k => values[k]).ToArray();
        }

        /// <summary>
        /// Rebuilds ProjectBitRunList and the realtime run combo box from the project's RUN_
        /// subfolders. The two lists are filled together, so combo item i names run i.
        /// </summary>
        private void LoadBitRuns(string projectName)
        {
            // The check reads CurrentProjectName, not the argument, so the caller must set the
            // current project name before calling this.
            if (CurrentProjectName == "")
            {
                MessageBox.Show("Please select a project first.");
                return;
            }
            // The folder path is formed by plain concatenation, so ProjectFolder is expected to
            // end with a path separator.
            DirectoryInfo dir = new DirectoryInfo(ProjectFolder + projectName);
            // Runs are sorted by folder name as strings, so "RUN_10" comes before "RUN_2".
            DirectoryInfo[] subdirs = dir.GetDirectories().Where(x => x.Name.StartsWith("RUN_"))
            .OrderBy(p => p.Name).ToArray();

            // Old runs and the current run are reset before reading, so a project with no runs
            // leaves both lists empty.
            ProjectBitRunList.Clear();
            CurrentRunInfo = new RunInfo();
            comboBoxRealtimeRun.Items.Clear();

            foreach (var run in subdirs)
            {
                RunInfo bitRun = new RunInfo();
                bitRun = GetBitRunSettings(run.Name);
                ProjectBitRunList.Add(bitRun);
                comboBoxRealtimeRun.Items.Add(run.Name);
            }
            if (ProjectBitRunList.Count == 0)
            {
                MessageBox.Show("There is no run information in this project.");
                return;
            }
        }

        /// <summary>
        /// Reads the project's PROJECTPLOTREPORT.profile, the "KEY=value;" lines written by
        /// FormSettings.SaveProjectSettings. Keys the file lacks, or a missing file, keep the
        /// ProjectInfo defaults.
        /// </summary>
        public static ProjectInfo ReadProjectSettings(string folderpath)
        {
            // Starts from a new ProjectInfo, so any key not found keeps that object's default
            // value.
            ProjectInfo projectinfo = new ProjectInfo();
            if (File.Exists(folderpath + "\\PROJECTPLOTREPORT.profile"))
            {
                foreach (string line in File.ReadAllLines(folderpath + "\\PROJECTPLOTREPORT.profile"))
                {
                    // The key is the text before the first '=', and the value runs from there to
                    // the first ';'. For example, "ROPUnit=m(ft)/hr;" gives key "ROPUnit" and
                    // value "m(ft)/hr".
                    int start1 = line.IndexOf('=');
                    int end1 = line.IndexOf(';');
                    // A line is skipped if it has no '=', has no ';', or has its first ';' before
                    // the '='.
                    if (start1 < 0 || end1 < start1)
                    {
                        continue;
                    }
                    string value = line.Substring(start1 + 1, end1 - start1 - 1);
                    // Keys must match exactly, including case and spaces. Unknown keys are
                    // ignored, and a repeated key keeps its last value.
                    switch (line.Substring(0, start1))
                    {
                        case "PROJECT_NAME":
                            projectinfo.ProjectName = value;
                            break;
                        case "PROJECT_TYPE":
                            projectinfo.ProjectType = value;
                            break;
                        case "LOGOIMAGE":
                            projectinfo.LogoImageFile = value;
                            break;
                        case "DEPTH MEASURE UNIT":
                            projectinfo.DepthUnit = value;
                            break;
                        case "TemperatureUnit":
                            projectinfo.TemperatureUnit = value;
                            break;
                        case "PressureUnit":
                            projectinfo.PressureUnit = value;
                            break;
                        case "HookloadUnit":
                            projectinfo.HookloadUnit = value;
                            break;
                        case "MudDensityUnit":
                            projectinfo.MudDensityUnit = value;
                            break;
                        case "ROPUnit":
                            projectinfo.ROPUnit = value;
                            break;
                    }
                }
            }
            return projectinfo;
        }

        /// <summary>
        /// Opens a project folder of ProjectFolder: its settings, tags, runs and plot layout, then
        /// shows it in the tree and the status strip.
        /// </summary>
        private void OpenProject(string projectName)
        {
            // The order matters. The current project name must be set before LoadBitRuns checks
            // it, and the settings must be read before the tags and the default plot use their
            // units.
            CurrentProjectName = projectName;
            string folder = ProjectFolder + projectName;
            CurrentProjectInfo = ReadProjectSettings(folder);
            // The folder name overrides any PROJECT_NAME read from the profile.
            CurrentProjectInfo.ProjectName = projectName;
            // Tags must be loaded before SetupPlotsFromXML, because curves whose tags are not in
            // projectTags are dropped there.
            LoadTagsByProject(folder, CurrentProjectInfo.ProjectType);
            LoadBitRuns(projectName);
            ReadHeaderInfoXML(projectName);
            // The plot document is loaded, or created with a default layout, before
            // SetupPlotsFromXML reads it.
            LoadPlotSettingsXML(folder);
            SetupPlotsFromXML();
            // Builds the tree and offers the project's tags to the curve settings.
            SetComboBoxTagCurveSettingsWithProjectTags();
            // The annotations and tubings drawn on the project's plots.
            LoadAnnotationRecordList(folder + "\\ANNOTATIONS.dat");
            LoadTubingRecordList(folder + "\\TUBINGS.dat");
            // The realtime sample tiles chosen for the project.
            LoadSamples(folder + "\\SAMPLES.dat");
            // The status strip shows the project name and its type, in bold.
            toolStripStatusLabelProject.Text = "Project : " + projectName + " (" + CurrentProjectInfo.ProjectType + ")";
            toolStripStatusLabelProject.Font = new Font(toolStripStatusLabelProject.Font, FontStyle.Bold);
        }

        /// <summary>
        /// At start the project to open is picked from the project list.
        /// </summary>
        private void FormTormeNex_Shown(object sender, EventArgs e)
        {
            // The project picker is shown once the main form is visible. If it is closed with any
            // result other than OK, no project is opened.
            FormProject formProject = new FormProject();
            formProject.StartPosition = FormStartPosition.CenterParent;
            if (formProject.ShowDialog() == DialogResult.OK)
            {
                OpenProject(formProject.CurrentProjectName);
            }
        }


    }
}
