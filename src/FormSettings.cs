/*
 * Edits a project's settings and the settings of each of its runs, keeping them in plain
 * "KEY=value;" profile files inside the project folder. The tree holds one project node with one
 * child per run. Choosing a node shows either the project panel or the run panel, filled from
 * CurrentProjectInfo or from the matching ProjectBitRunList entry. When a panel raises its apply
 * event, its values are copied back into those objects and the profile is rewritten. Context menus
 * add or delete run folders. Export joins the project's files into one sectioned file, and import
 * splits such a file back into the folder. Run nodes carry list indexes in their names, so the
 * tree is rebuilt after every change to the run list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;

namespace TORMENEX
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Index into ProjectBitRunList of the run shown in the run panel. AfterSelect sets it from
        /// the node name, and RunChangeAppliedHandler writes to that entry, so it must stay in step
        /// with the tree, which is why the tree is rebuilt whenever the list changes.
        /// </summary>
        int CurrentRunIdx;
        ProjectInfo CurrentProjectInfo = new ProjectInfo();
        /// <summary>
        /// The constructor replaces this with the caller's list. Adds, removals and replacements
        /// made by this form therefore change the caller's list too.
        /// </summary>
        List<RunInfo> ProjectBitRunList = new List<RunInfo>();

        /// <summary>
        /// Takes the open project and its run list from the caller. The form reads and rewrites
        /// both while it is open.
        /// </summary>
        public FormSettings(ProjectInfo currentProjectInfo, List<RunInfo> projectBitRunList)
        {
            InitializeComponent();

            // The two panels only raise apply and cancel events. All copying of values and all
            // file writing happens in the handlers wired here.
            userControlRunSettings.RunChangeApplied += new EventHandler(RunChangeAppliedHandler);
            userControlRunSettings.RunChangeCancelled += new EventHandler(RunChangeCancelledHandler);

            userControlProjectSettings.ProjectChangeApplied += new EventHandler(ProjectChangeAppliedHandler);
            userControlProjectSettings.ProjectChangeCancelled += new EventHandler(ProjectChangeCancelledHandler);

            // The project and run list must be assigned before TreeViewInitialize runs. That call
            // selects the root node, and AfterSelect then reads CurrentProjectInfo straight away.
            CurrentProjectInfo = currentProjectInfo;
            ProjectBitRunList = projectBitRunList;

            // Builds the tree and selects the project node, so the form opens on the project
            // panel.
            TreeViewInitialize();
        }

        /// <summary>
        /// Cancelling in the run panel moves the selection back to the project node, which swaps in
        /// the project panel through AfterSelect.
        /// </summary>
        void RunChangeCancelledHandler(object sender, EventArgs e)
        {
            // Searches all levels for a node keyed "Project". TreeViewInitialize gives that key
            // only to the root. The selection change still passes through BeforeSelect, so the
            // discard prompt can appear if GlobalClass.IsChanged is still set.
            TreeNode[] nodes = treeViewConfiguration.Nodes.Find("Project", true);
            if (nodes.Length > 0)
            {
                treeViewConfiguration.SelectedNode = nodes[0];
            }
        }

        /// <summary>
        /// Cancelling in the project panel sets DialogResult, which closes the form when it was
        /// shown modally.
        /// </summary>
        void ProjectChangeCancelledHandler(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies the run panel's edited values into the list entry at CurrentRunIdx, then writes
        /// that run's profile. The entry's runname is left untouched, so SaveRunSettings writes
        /// back to the same run folder the entry was read from.
        /// </summary>
        void RunChangeAppliedHandler(object sender, EventArgs e)
        {
            ProjectBitRunList[CurrentRunIdx].gammaoffset = userControlRunSettings.runinfo.gammaoffset;
            ProjectBitRunList[CurrentRunIdx].surveyoffset = userControlRunSettings.runinfo.surveyoffset;
            ProjectBitRunList[CurrentRunIdx].resistivityoffset = userControlRunSettings.runinfo.resistivityoffset;
            ProjectBitRunList[CurrentRunIdx].temperatureoffset = userControlRunSettings.runinfo.temperatureoffset;
            ProjectBitRunList[CurrentRunIdx].capacitanceoffset = userControlRunSettings.runinfo.capacitanceoffset;
            ProjectBitRunList[CurrentRunIdx].CCLoffset = userControlRunSettings.runinfo.CCLoffset;
            ProjectBitRunList[CurrentRunIdx].RTDoffset = userControlRunSettings.runinfo.RTDoffset;
            ProjectBitRunList[CurrentRunIdx].pressureoffset = userControlRunSettings.runinfo.pressureoffset;
            ProjectBitRunList[CurrentRunIdx].spinneroffset = userControlRunSettings.runinfo.spinneroffset;

            ProjectBitRunList[CurrentRunIdx].pressurebarrel = userControlRunSettings.runinfo.pressurebarrel;
            ProjectBitRunList[CurrentRunIdx].collarID = userControlRunSettings.runinfo.collarID;
            ProjectBitRunList[CurrentRunIdx].collarOD = userControlRunSettings.runinfo.collarOD;
            ProjectBitRunList[CurrentRunIdx].collardensity = userControlRunSettings.runinfo.collardensity;

            
            // The zone lists are assigned whole, not merged entry by entry, so the run ends up
            // holding exactly the zones the panel holds.
            ProjectBitRunList[CurrentRunIdx].MudDensityZoneList = userControlRunSettings.runinfo.MudDensityZoneList;
            ProjectBitRunList[CurrentRunIdx].KCIZoneList = userControlRunSettings.runinfo.KCIZoneList;

    

            ProjectBitRunList[CurrentRunIdx].surfacemudresistivity = userControlRunSettings.runinfo.surfacemudresistivity;
            ProjectBitRunList[CurrentRunIdx].surfacetemp = userControlRunSettings.runinfo.surfacetemp;

            ProjectBitRunList[CurrentRunIdx].gammacoefficient = userControlRunSettings.runinfo.gammacoefficient;
            ProjectBitRunList[CurrentRunIdx].collarsize = userControlRunSettings.runinfo.collarsize;
            ProjectBitRunList[CurrentRunIdx].holesize = userControlRunSettings.runinfo.holesize;

            ProjectBitRunList[CurrentRunIdx].depthtiein = userControlRunSettings.runinfo.depthtiein;
            ProjectBitRunList[CurrentRunIdx].inctiein = userControlRunSettings.runinfo.inctiein;
            ProjectBitRunList[CurrentRunIdx].TVDtiein = userControlRunSettings.runinfo.TVDtiein;
            ProjectBitRunList[CurrentRunIdx].aztiein = userControlRunSettings.runinfo.aztiein;
            ProjectBitRunList[CurrentRunIdx].gttiein = userControlRunSettings.runinfo.gttiein;
            ProjectBitRunList[CurrentRunIdx].diptiein = userControlRunSettings.runinfo.diptiein;
            ProjectBitRunList[CurrentRunIdx].bttiein = userControlRunSettings.runinfo.bttiein;
            ProjectBitRunList[CurrentRunIdx].NStiein = userControlRunSettings.runinfo.NStiein;
            ProjectBitRunList[CurrentRunIdx].EWtiein = userControlRunSettings.runinfo.EWtiein;

            ProjectBitRunList[CurrentRunIdx].MudDensityZoneList = userControlRunSettings.runinfo.MudDensityZoneList;

            // Persists the updated run at once. The file is written under the project's folder and
            // the run's name, as described in SaveRunSettings.
            SaveRunSettings(CurrentProjectInfo, ProjectBitRunList[CurrentRunIdx]);

        }

        /// <summary>
        /// Copies only the unit and logo fields from the project panel. Name and type stay as they
        /// were, then the project profile is rewritten.
        /// </summary>
        void ProjectChangeAppliedHandler(object sender, EventArgs e)
        {
            CurrentProjectInfo.DepthUnit = userControlProjectSettings.projectinfo.DepthUnit;
            CurrentProjectInfo.LogoImageFile = userControlProjectSettings.projectinfo.LogoImageFile;
            CurrentProjectInfo.TemperatureUnit = userControlProjectSettings.projectinfo.TemperatureUnit;
            CurrentProjectInfo.PressureUnit = userControlProjectSettings.projectinfo.PressureUnit;
            CurrentProjectInfo.HookloadUnit = userControlProjectSettings.projectinfo.HookloadUnit;
            CurrentProjectInfo.MudDensityUnit = userControlProjectSettings.projectinfo.MudDensityUnit;
            CurrentProjectInfo.ROPUnit = userControlProjectSettings.projectinfo.ROPUnit;
            SaveProjectSettings(CurrentProjectInfo);
        }


        /// <summary>
        /// Writes the project profile as one "KEY=value;" line per setting, plus a header line
        /// between the identity lines and the unit lines. The folder comes from CurrentProjectInfo
        /// and the values from the argument. The only caller passes CurrentProjectInfo, so both are
        /// the same object.
        /// </summary>
        private void SaveProjectSettings(ProjectInfo projectinfo)
        {
            // ProjectFolder is joined by plain concatenation, so it is expected to end with a path
            // separator.
            string projstr = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName
                + "\\PROJECTPLOTREPORT.profile";
            using (StreamWriter writer = new StreamWriter(projstr))
            {
                // PROJECT_NAME must stay the first line and PROJECT_TYPE the second. After export
                // puts a section header above them, ImportSettings looks for PROJECT_TYPE at index
                // 2 of the exported file.
                writer.WriteLine("PROJECT_NAME=" + projectinfo.ProjectName + ";");
                writer.WriteLine("PROJECT_TYPE=" + projectinfo.ProjectType + ";");
                writer.WriteLine("LOGOIMAGE=" + projectinfo.LogoImageFile + ";");

                writer.WriteLine("<---- MEASUREMENT UNIT SETUP ---->");
                writer.WriteLine("DEPTH MEASURE UNIT=" + projectinfo.DepthUnit + ";");
                writer.WriteLine("TemperatureUnit=" + projectinfo.TemperatureUnit + ";");
                writer.WriteLine("PressureUnit=" + projectinfo.PressureUnit + ";");
                writer.WriteLine("HookloadUnit=" + projectinfo.HookloadUnit + ";");
                writer.WriteLine("MudDensityUnit=" + projectinfo.MudDensityUnit + ";");
                writer.WriteLine("ROPUnit=" + projectinfo.ROPUnit + ";");
            }
        }

        /// <summary>
        /// Shows the panel that matches the chosen node and fills it. Only one of the two panels is
        /// visible at a time, docked to fill the right pane.
        /// </summary>
        void treeViewConfiguration_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode treenode = e.Node;
            // Root node keys begin with "Project" and child keys begin with "Run_", so at most one
            // branch matches for any node the tree holds.
            if (treenode.Name.StartsWith("Project"))
            {
                userControlRunSettings.Visible = false;
                userControlProjectSettings.Visible = true;
                // The designer gives both panels fixed positions. Docking at selection time makes
                // the shown panel fill the pane.
                userControlProjectSettings.Dock = DockStyle.Fill;
                userControlProjectSettings.Setup(CurrentProjectInfo);

            }
            else if (treenode.Name.StartsWith("Run_"))
            {
                userControlProjectSettings.Visible = false;
                userControlRunSettings.Visible = true;
                userControlRunSettings.Dock = DockStyle.Fill;
                // The key after the four-character "Run_" prefix is the list index. For example,
                // "Run_3" becomes "3", which is parsed to 3 and picks ProjectBitRunList[3].
                CurrentRunIdx = int.Parse(treenode.Name.Remove(0, 4));
                userControlRunSettings.Setup(CurrentProjectInfo, ProjectBitRunList[CurrentRunIdx]);
            }
        }


        /// <summary>
        /// Guards every selection change, including those made in code by TreeViewInitialize and
        /// RunChangeCancelledHandler. GlobalClass.IsChanged marks unapplied edits.
        /// </summary>
        void treeViewConfiguration_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

            if (GlobalClass.IsChanged)
            {
                // Button2, which is "No", is the default, so pressing Enter keeps the edits and
                // cancels the move.
                if (MessageBox.Show("Are you sure to discard unsaved changes?", "",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // Cancelling here also stops AfterSelect, so the panel with the unsaved edits
                    // stays on screen.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Clearing the flag after "Yes" stops the prompt from appearing again for the
                    // same discarded edits.
                    GlobalClass.IsChanged = false;
                }
            }


        }

        /// <summary>
        /// A WinForms TreeView does not select a node on right-click. This handler does, so the
        /// context menu actions that read SelectedNode act on the node that was clicked.
        /// </summary>
        void treeViewConfiguration_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeViewConfiguration.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Creates a run through FormNewBitRun, makes its folder and a profile holding only a
        /// header line, then loads it into the list. It does nothing when no node is selected.
        /// </summary>
        void toolStripMenuItemNewRun_Click(object sender, EventArgs e)
        {
            if (treeViewConfiguration.SelectedNode != null)
            {

                FormNewBitRun formNewRun = new FormNewBitRun();
                formNewRun.Setup(CurrentProjectInfo, ProjectBitRunList);

                formNewRun.StartPosition = FormStartPosition.CenterParent;
                // The dialog receives the existing runs, and only its name property is used after
                // OK.
                if (formNewRun.ShowDialog() == DialogResult.OK)
                {
                    Directory.CreateDirectory(FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName + "\\"
                        + formNewRun.name);

                    // The header line matches no key in GetBitRunSettings, so the new run is read
                    // back with default values only.
                    using (StreamWriter writer = new StreamWriter(FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName + "\\"
                        + formNewRun.name + "\\RUNPLOTREPORT.profile"))
                    {
                        writer.WriteLine("<---- REPORT SETTINGS ---->");
                    }


                    RunInfo runInfo = new RunInfo();
                    // Reads the new run back from disk, so a new run starts with the same defaults
                    // as a run loaded from an empty profile, including the fixed offsets that LAS
                    // projects get.
                    runInfo = GetBitRunSettings(formNewRun.name);
                    ProjectBitRunList.Add(runInfo);

                    // Rebuilding gives the new run a "Run_n" node, where n is its position at the
                    // end of the list.
                    TreeViewInitialize();
                }
            }
        }

        /// <summary>
        /// Deletes the selected run's folder and its list entry after a confirmation that defaults
        /// to "No".
        /// </summary>
        void toolStripMenuItemDeleteRun_Click(object sender, EventArgs e)
        {
            if (treeViewConfiguration.SelectedNode != null)
            {
                if (MessageBox.Show("Are you sure to delete the bit run " + treeViewConfiguration.SelectedNode.Text + "?",
                    "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    for (int i = 0; i < ProjectBitRunList.Count; i++)
                    {
                        // Matches by the node's displayed text, which TreeViewInitialize sets to
                        // the run name, not by the index in the node key.
                        if (ProjectBitRunList[i].runname == treeViewConfiguration.SelectedNode.Text)
                        {
                            
                           // Deleting recursively removes the run's profile and anything else in
                           // its folder. The list entry is only removed after the delete call
                           // returns.
                           Directory.Delete(FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName + "\\"
                               + ProjectBitRunList[i].runname,true);
                           ProjectBitRunList.RemoveAt(i);
                           // Stops at the first match, so only one entry goes even if two runs
                           // share a name.
                           break;
                        }
                    }
                    // Removing an entry shifts every later index down by one, so the "Run_n" keys
                    // must be rebuilt to keep pointing at the right entries.
                    TreeViewInitialize();
                }
            }
        }

        /// <summary>
        /// Builds a RunInfo for a run folder. It starts from defaults, overrides them with any keys
        /// found in the run's profile, then recomputes the gamma correction and each zone's
        /// correction from the run's geometry and the project's mud density unit.
        /// </summary>
        RunInfo GetBitRunSettings(string runname)
        {
            string strfolder = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName;
            RunInfo runinfo = new RunInfo();

            // Only LAS projects get these preset offsets. Other project types keep the values
            // RunInfo starts with. In both cases a matching key in the file replaces the default.
            if (CurrentProjectInfo.ProjectType == "LAS")
            {
                runinfo.surveyoffset = 0.0f;
                runinfo.gammaoffset = 1.23;
                runinfo.temperatureoffset = 0.0;
                runinfo.resistivityoffset = 0.0;
                runinfo.capacitanceoffset = 2.5;
                runinfo.CCLoffset = 1.49;
                runinfo.RTDoffset = 0.36;
                runinfo.pressureoffset = 0.32;
                runinfo.spinneroffset = 0.07;

            }
            runinfo.runname = runname;
            // Without a profile the run keeps its defaults, and the corrections below are still
            // computed.
            if (File.Exists(strfolder + "\\" + runname + "\\RUNPLOTREPORT.profile"))
            {
                string[] strlines = File.ReadAllLines(strfolder + "\\" + runname + "\\RUNPLOTREPORT.profile");
                foreach (string str in strlines)
                {
                    // Each line is tried against one key prefix after another, and the first match
                    // wins. Lines matching no key, such as the header, are ignored. Every key is
                    // handled as in this branch.
                    if (str.StartsWith("surveyoffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            // The value lies between the first '=' and the first ';'. For
                            // "gammaoffset=1.230;" the '=' is at 11 and the ';' at 17, which gives
                            // Substring(12, 5), or "1.230". For "gammaoffset=;" the gap is 1, so
                            // it is skipped and the default is kept.
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                // Scalar values are parsed with the current culture, as
                                // SaveRunSettings formats them. A value that fails to parse is
                                // swallowed, and the default is kept.
                                runinfo.surveyoffset = float.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("gammaoffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.gammaoffset = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("resistivityoffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.resistivityoffset = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("temperatureoffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.temperatureoffset = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("capacitanceoffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.capacitanceoffset = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("CCLoffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.CCLoffset = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("RTDoffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.RTDoffset = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("pressureoffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.pressureoffset = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("spinneroffset="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.spinneroffset = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("collarsize="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.collarsize = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("holesize="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.holesize = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("surfacemudresistivity="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.surfacemudresistivity = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("surfacetemp="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.surfacetemp = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("depthtiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.depthtiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("inctiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.inctiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("TVDtiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.TVDtiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("aztiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.aztiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("gttiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.gttiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("diptiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.diptiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("bttiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.bttiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("NStiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.NStiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("EWtiein="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.EWtiein = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("gammacoefficient="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.gammacoefficient = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("muddensityzonelist="))
                    {
                        // The value holds zones separated by '|'. Each zone is a timestamp, a
                        // density and a correction separated by ',', the form SaveRunSettings
                        // writes, with invariant-culture numbers.
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                // SaveRunSettings ends every zone with '|', so splitting leaves an
                                // empty last piece. The length test below drops it.
                                string[] ary = str.Substring(index1 + 1, index2 - index1 - 1).Split('|');
                                List<MudDensityZone> mudlist = new List<MudDensityZone>();
                                for (int i = 0; i < ary.Length; i++)
                                {
                                    if (ary[i].Length > 3)
                                    {
                                        string[] lines = ary[i].Split(',');
                                        // A zone with any other number of comma-separated parts is
                                        // skipped.
                                        if (lines.Length == 3)
                                        {
                                            // A zone that fails to parse is dropped alone, and the
                                            // other zones are still read.
                                            try
                                            {
                                                MudDensityZone zone = new MudDensityZone();
                                                // The timestamp is written in a fixed invariant
                                                // format but read back with the current culture's
                                                // DateTime.Parse.
                                                zone.datetime = DateTime.Parse(lines[0]);
                                                zone.muddensity = double.Parse(lines[1], CultureInfo.InvariantCulture);
                                                zone.mudcorrection = double.Parse(lines[2], CultureInfo.InvariantCulture);
                                                mudlist.Add(zone);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                }

                                // Replaces the list RunInfo started with, even when no zone
                                // parsed, so the key being present always means the run's zones
                                // come from the file.
                                runinfo.MudDensityZoneList = mudlist;
                            }
                        }
                        catch (Exception)
                        { }

                    }
                    else if (str.StartsWith("KCIzonelist="))
                    {
                        // Same layout and rules as the mud density zones, with concentration and
                        // correction as the number fields.
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                string[] ary = str.Substring(index1 + 1, index2 - index1 - 1).Split('|');
                                List<KCIZone> KCIlist = new List<KCIZone>();
                                for (int i = 0; i < ary.Length; i++)
                                {
                                    if (ary[i].Length > 3)
                                    {
                                        string[] lines = ary[i].Split(',');
                                        if (lines.Length == 3)
                                        {
                                            try
                                            {
                                                KCIZone zone = new KCIZone();
                                                zone.datetime = DateTime.Parse(lines[0]);
                                                zone.KCIconcentration = double.Parse(lines[1], CultureInfo.InvariantCulture);
                                                zone.KCIcorrection = double.Parse(lines[2], CultureInfo.InvariantCulture);
                                                KCIlist.Add(zone);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                }

                                runinfo.KCIZoneList = KCIlist;
                            }
                        }
                        catch (Exception)
                        { }

                    }
                    else if (str.StartsWith("pressurebarrel="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.pressurebarrel = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("collarID="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.collarID = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("collarOD="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.collarOD = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    else if (str.StartsWith("collardensity="))
                    {
                        int index1 = str.IndexOf('=');
                        int index2 = str.IndexOf(';');
                        try
                        {
                            if (index1 >= 0 && index2 >= 0 && index2 - index1 > 1)
                            {
                                runinfo.collardensity = double.Parse(str.Substring(index1 + 1, index2 - index1 - 1));
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
            }



            // Runs after all keys are read, so the calculation sees the run's final geometry and
            // offsets rather than the defaults.
            GlobalClass.CaculateGammaCorrection(runinfo, CurrentProjectInfo.MudDensityUnit);

            // Any correction read from the file is overwritten by one computed from hole size,
            // pressure barrel, collar ID and OD, density and unit. A stored correction therefore
            // only matters until the run is loaded again.
            foreach (MudDensityZone mudzone in (runinfo.MudDensityZoneList))
            {
                mudzone.mudcorrection = GlobalClass.MudCorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD, mudzone.muddensity, CurrentProjectInfo.MudDensityUnit);
            }

            // KCI corrections are recomputed the same way, without the mud density unit.
            foreach (KCIZone KCIzone in (runinfo.KCIZoneList))
            {
                KCIzone.KCIcorrection = GlobalClass.KCICorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD, KCIzone.KCIconcentration);
            }

            return runinfo;
        }

        /// <summary>
        /// Writes the run's RUNPLOTREPORT.profile in the project's folder. Shared with the main
        /// window's tie-in link.
        /// </summary>
        internal static void SaveRunSettings(ProjectInfo CurrentProjectInfo, RunInfo runinfo)
        {
            // Rewrites the whole profile, so every key GetBitRunSettings reads must be written
            // here, or it falls back to its default on the next load.
            string strfolder = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName;
            try
            {
                // StreamWriter truncates or creates the file but not the folder. A run folder that
                // does not exist throws, and the catch below reports it.
                using (StreamWriter writer = new StreamWriter(strfolder + "\\"
                    + runinfo.runname + "\\RUNPLOTREPORT.profile"))
                {
                    writer.WriteLine("<----REPORT SETTINGS ---->");
                    // "F3" fixes three decimals in the current culture. For example, 1.23 is
                    // written as "1.230", and anything past the third decimal is rounded away on
                    // save.
                    writer.WriteLine("surveyoffset=" + runinfo.surveyoffset.ToString("F3") + ";");
                    writer.WriteLine("gammaoffset=" + runinfo.gammaoffset.ToString("F3") + ";");
                    writer.WriteLine("resistivityoffset=" + runinfo.resistivityoffset.ToString("F3") + ";");
                    writer.WriteLine("temperatureoffset=" + runinfo.temperatureoffset.ToString("F3") + ";");
                    writer.WriteLine("capacitanceoffset=" + runinfo.capacitanceoffset.ToString("F3") + ";");
                    writer.WriteLine("CCLoffset=" + runinfo.CCLoffset.ToString("F3") + ";");
                    writer.WriteLine("RTDoffset=" + runinfo.RTDoffset.ToString("F3") + ";");
                    writer.WriteLine("pressureoffset=" + runinfo.pressureoffset.ToString("F3") + ";");
                    writer.WriteLine("spinneroffset=" + runinfo.spinneroffset.ToString("F3") + ";");
                    writer.WriteLine("collarsize=" + runinfo.collarsize.ToString("F3") + ";");
                    writer.WriteLine("holesize=" + runinfo.holesize.ToString("F3") + ";");
                    writer.WriteLine("surfacemudresistivity=" + runinfo.surfacemudresistivity.ToString("F3") + ";");
                    writer.WriteLine("surfacetemp=" + runinfo.surfacetemp.ToString("F3") + ";");
                    writer.WriteLine("pressurebarrel=" + runinfo.pressurebarrel.ToString("F3") + ";");
                    writer.WriteLine("collarID=" + runinfo.collarID.ToString("F3") + ";");
                    writer.WriteLine("collarOD=" + runinfo.collarOD.ToString("F3") + ";");
                    // Collar density is the one scalar kept to four decimals.
                    writer.WriteLine("collardensity=" + runinfo.collardensity.ToString("F4") + ";");
                    writer.WriteLine("depthtiein=" + runinfo.depthtiein.ToString("F3") + ";");
                    writer.WriteLine("inctiein=" + runinfo.inctiein.ToString("F3") + ";");
                    writer.WriteLine("TVDtiein=" + runinfo.TVDtiein.ToString("F3") + ";");
                    writer.WriteLine("aztiein=" + runinfo.aztiein.ToString("F3") + ";");
                    writer.WriteLine("gttiein=" + runinfo.gttiein.ToString("F3") + ";");
                    writer.WriteLine("diptiein=" + runinfo.diptiein.ToString("F3") + ";");
                    writer.WriteLine("bttiein=" + runinfo.bttiein.ToString("F3") + ";");
                    writer.WriteLine("NStiein=" + runinfo.NStiein.ToString("F3") + ";");
                    writer.WriteLine("EWtiein=" + runinfo.EWtiein.ToString("F3") + ";");
                    writer.WriteLine("gammacoefficient=" + runinfo.gammacoefficient.ToString("F3") + ";");
                    // Zone numbers use the invariant culture so that ',' can separate fields
                    // whatever the user's culture.
                    string str = "";
                    foreach (MudDensityZone zone in runinfo.MudDensityZoneList)
                    {
                        // Each zone ends with '|', so two zones give "z1|z2|" and an empty list
                        // gives an empty value, written as "muddensityzonelist=;".
                        str = str + zone.datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "," + zone.muddensity.ToString("F3", CultureInfo.InvariantCulture) + "," + zone.mudcorrection.ToString("F3", CultureInfo.InvariantCulture) + "|"
                            ;
                    }
                    writer.WriteLine("muddensityzonelist=" + str + ";");

                    string KCIstr = "";
                    foreach (KCIZone zone in runinfo.KCIZoneList)
                    {
                        KCIstr = KCIstr + zone.datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "," + zone.KCIconcentration.ToString("F3", CultureInfo.InvariantCulture) + "," + zone.KCIcorrection.ToString("F3", CultureInfo.InvariantCulture) + "|"
                            ;
                    }
                    writer.WriteLine("KCIzonelist=" + KCIstr + ";");
                }
            }
            catch (Exception)
            {
                // Any failure to open or write the file reports the run as missing, and nothing is
                // rethrown to the apply handler.
                MessageBox.Show("The run '" + runinfo.runname + "' doesnot exist.");
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from CurrentProjectInfo and ProjectBitRunList, then selects the
        /// root. That selection goes through BeforeSelect and AfterSelect, so the project panel is
        /// shown after every rebuild unless the discard prompt cancels it.
        /// </summary>
        void TreeViewInitialize()
        {
            try
            {
                // BeginUpdate holds off repainting until EndUpdate, which the finally block always
                // reaches even if building the nodes throws.
                treeViewConfiguration.BeginUpdate();
                TreeNode projectNode = new TreeNode();
                projectNode.Name = "Project";
                projectNode.Text = CurrentProjectInfo.ProjectName;
                projectNode.ImageIndex = 2;
                projectNode.SelectedImageIndex = 2;
                // The root carries the menu that adds runs, and each child carries the menu that
                // deletes one, so each action is only offered on its own kind of node.
                projectNode.ContextMenuStrip = this.contextMenuStripProject;
                for (int i = 0; i < ProjectBitRunList.Count; i++)
                {
                    TreeNode childNode = new TreeNode();
                    // The key holds the run's list index, which AfterSelect parses back. With
                    // three runs the keys are "Run_0", "Run_1" and "Run_2".
                    childNode.Name = "Run_" + i;
                    childNode.Text = ProjectBitRunList[i].runname;
                    childNode.ImageIndex = 5;
                    childNode.SelectedImageIndex = 5;
                    childNode.ContextMenuStrip = this.contextMenuStripRun;
                    projectNode.Nodes.Add(childNode);
                }
                // The old nodes are cleared only after the new root is fully built.
                treeViewConfiguration.Nodes.Clear();
                treeViewConfiguration.Nodes.Add(projectNode);
            }

            finally
            {
                treeViewConfiguration.EndUpdate();

                // Guards the case where building threw before the root was added, leaving no nodes
                // to select.
                if (treeViewConfiguration.Nodes.Count > 0)
                {
                    treeViewConfiguration.Nodes[0].Expand();
                    treeViewConfiguration.SelectedNode = treeViewConfiguration.Nodes[0];
                }
            }
        }

        /// <summary>
        /// Suggests a file named after the project with the ".proj" extension, then writes the
        /// export there.
        /// </summary>
        void buttonExportSettings_Click(object sender, EventArgs e)
        {
            saveFileDialog.FileName = CurrentProjectInfo.ProjectName + ".proj";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExportSettings(saveFileDialog.FileName);
            }
            else
            {
                // Setting None leaves the form open after the save dialog is cancelled.
                this.DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// Writes one text file of five sections, each a "***" header followed by the lines of one
        /// project file copied verbatim. A missing file leaves its section empty. ImportSettings
        /// relies on this exact header text and order.
        /// </summary>
        void ExportSettings(string filename)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(filename))
                {

                    //Export project settings
                    writer.WriteLine("***PROJECTPLOTREPORT");

                    // The project profile comes first, so its PROJECT_TYPE line lands at index 2,
                    // where ImportSettings checks for it.
                    string strfilepath = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName + "\\PROJECTPLOTREPORT.profile";
                    if (File.Exists(strfilepath))
                    {
                        string[] strlines = File.ReadAllLines(strfilepath);
                        for (int i = 0; i < strlines.Length; i++)
                        {
                                writer.WriteLine(strlines[i]);
                        }
                    }


                    // The plot settings XML is copied line by line like the other files, not
                    // parsed.
                    writer.WriteLine("***PLOTSETTINGS");

                    strfilepath = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName + "\\PLOT_SETTINGS.xml";
                    if (File.Exists(strfilepath))
                    {
                        string[] strlines = File.ReadAllLines(strfilepath);
                        for (int i = 0; i < strlines.Length; i++)
                        {
                                writer.WriteLine(strlines[i]);
                        }
                    }

                    writer.WriteLine("***TAG");

                    strfilepath = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName + "\\TAG.dat";
                    if (File.Exists(strfilepath))
                    {
                        string[] strlines = File.ReadAllLines(strfilepath);
                        for (int i = 0; i < strlines.Length; i++)
                        {
                                writer.WriteLine(strlines[i]);
                        }
                    }

                    writer.WriteLine("***SAMPLES");

                    strfilepath = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName + "\\SAMPLES.dat";
                    if (File.Exists(strfilepath))
                    {
                        string[] strlines = File.ReadAllLines(strfilepath);
                        for (int i = 0; i < strlines.Length; i++)
                        {
                                writer.WriteLine(strlines[i]);
                        }
                    }

                    // Every export has all five headers, so an exported file has at least five
                    // lines, which is the minimum ImportSettings accepts.
                    writer.WriteLine("***RUNS");

                    string path = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName;
                    DirectoryInfo pathdirinfo = new DirectoryInfo(path);
                    // Only subfolders whose names start with "RUN_" are exported, in ordinal name
                    // order. A run folder named any other way is left out.
                    DirectoryInfo[] subdirs = pathdirinfo.GetDirectories().Where(x => x.Name.StartsWith("RUN_")).OrderBy(p => p.Name).ToArray();
                    foreach (DirectoryInfo subdir in subdirs)
                    {
                        // A "---" line followed by the folder name opens each run's block. A run
                        // without a profile still gets its marker line.
                        writer.WriteLine("---" + subdir.Name);
                        strfilepath = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName + "\\" + subdir.Name + "\\" + "RUNPLOTREPORT.profile";
                        if (File.Exists(strfilepath))
                        {
                            string[] strlines = File.ReadAllLines(strfilepath);
                            for (int i = 0; i < strlines.Length; i++)
                            {
                                    writer.WriteLine(strlines[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any read or write error ends the export with this message. Anything already
                // written to the file stays there.
                MessageBox.Show("Failed to save settings to  " + filename);
            }
        }

        /// <summary>
        /// Reads the chosen file back into the project when the user confirms the dialog.
        /// </summary>
        void buttonImportSettings_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ImportSettings(openFileDialog.FileName);
            }
            else
            {
                // Setting None leaves the form open after the open dialog is cancelled.
                this.DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// Checks that the file has the exported shape and the same project type, writes each
        /// non-empty section over the matching file in the project folder, then reloads every
        /// imported run and rebuilds the tree.
        /// </summary>
        void ImportSettings(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    string[] strlines = File.ReadAllLines(filename);
                    // Five lines is the smallest file ExportSettings can produce, one per section
                    // header.
                    if (strlines.Length < 5)
                    {
                        MessageBox.Show("Wrong format in the file.");
                        return;
                    }
                    // Index 0 is the "***PROJECTPLOTREPORT" header, index 1 is PROJECT_NAME and
                    // index 2 is PROJECT_TYPE, in the order SaveProjectSettings writes them.
                    if (!strlines[2].StartsWith("PROJECT_TYPE="))
                    {
                        MessageBox.Show("Wrong format in the file.");
                        return;
                    }
                    // Settings are only imported from a project of the same type.
                    if (!strlines[2].StartsWith("PROJECT_TYPE=" + CurrentProjectInfo.ProjectType))
                    {
                        MessageBox.Show("Different project type in the file.");
                        return;
                    }
                    // Each section is written back to the file ExportSettings read it from, in
                    // the open project's folder. An empty section (no such file at export) leaves
                    // the project's file as it is.
                    string strfolder = FormTormeNex.ProjectFolder + CurrentProjectInfo.ProjectName;
                    // Collects every run named in the file so that each can be reloaded once all
                    // files are written.
                    List<string> runnames = new List<string>();
                    // Each pass starts at a header line. The inner loop then moves i onto the last
                    // line of that section, and the for loop's increment steps onto the next
                    // header.
                    for (int i = 0; i < strlines.Length; i++)
                    {
                        string section = strlines[i];
                        List<string> sectionlines = new List<string>();
                        // For example, "***TAG", "a", "b", "***SAMPLES" gives section "***TAG"
                        // with lines "a" and "b", leaving i on "b".
                        while (i + 1 < strlines.Length && !strlines[i + 1].StartsWith("***"))
                        {
                            i++;
                            sectionlines.Add(strlines[i]);
                        }
                        // An empty section keeps the project's current file instead of overwriting
                        // it with nothing.
                        if (sectionlines.Count == 0)
                        {
                            continue;
                        }
                        if (section == "***PROJECTPLOTREPORT")
                        {
                            // The profile names the project it is in, not the one it came from.
                            for (int j = 0; j < sectionlines.Count; j++)
                            {
                                // Every PROJECT_NAME line is rewritten, so the imported profile
                                // keeps this project's name.
                                if (sectionlines[j].StartsWith("PROJECT_NAME="))
                                {
                                    sectionlines[j] = "PROJECT_NAME=" + CurrentProjectInfo.ProjectName + ";";
                                }
                            }
                            // Written before reading back, because ReadProjectSettings loads the
                            // profile from the folder.
                            File.WriteAllLines(strfolder + "\\PROJECTPLOTREPORT.profile", sectionlines);

                            // Units and logo come from the imported profile, as when they are
                            // applied in the project panel.
                            ProjectInfo projectinfo = FormTormeNex.ReadProjectSettings(strfolder);
                            // Only units and logo are taken over. Name and type stay as the open
                            // project's.
                            CurrentProjectInfo.DepthUnit = projectinfo.DepthUnit;
                            CurrentProjectInfo.LogoImageFile = projectinfo.LogoImageFile;
                            CurrentProjectInfo.TemperatureUnit = projectinfo.TemperatureUnit;
                            CurrentProjectInfo.PressureUnit = projectinfo.PressureUnit;
                            CurrentProjectInfo.HookloadUnit = projectinfo.HookloadUnit;
                            CurrentProjectInfo.MudDensityUnit = projectinfo.MudDensityUnit;
                            CurrentProjectInfo.ROPUnit = projectinfo.ROPUnit;
                        }
                        else if (section == "***PLOTSETTINGS")
                        {
                            // Each of these sections replaces its file whole, with no merging.
                            File.WriteAllLines(strfolder + "\\PLOT_SETTINGS.xml", sectionlines);
                        }
                        else if (section == "***TAG")
                        {
                            File.WriteAllLines(strfolder + "\\TAG.dat", sectionlines);
                        }
                        else if (section == "***SAMPLES")
                        {
                            File.WriteAllLines(strfolder + "\\SAMPLES.dat", sectionlines);
                        }
                        else if (section == "***RUNS")
                        {
                            // A "---RUN_x" line starts the profile of run folder RUN_x.
                            for (int j = 0; j < sectionlines.Count; j++)
                            {
                                // Lines before the first "---" marker belong to no run and are
                                // passed over.
                                if (sectionlines[j].StartsWith("---"))
                                {
                                    // Drops the three-character marker. For example, "---RUN_2"
                                    // gives the folder name "RUN_2".
                                    string runname = sectionlines[j].Substring(3);
                                    List<string> runlines = new List<string>();
                                    while (j + 1 < sectionlines.Count && !sectionlines[j + 1].StartsWith("---"))
                                    {
                                        j++;
                                        runlines.Add(sectionlines[j]);
                                    }
                                    // The folder is created even when the block is empty, so every
                                    // named run exists on disk before it is reloaded.
                                    Directory.CreateDirectory(strfolder + "\\" + runname);
                                    // An empty block leaves any existing profile in that run
                                    // folder unchanged.
                                    if (runlines.Count > 0)
                                    {
                                        File.WriteAllLines(strfolder + "\\" + runname + "\\RUNPLOTREPORT.profile", runlines);
                                    }
                                    runnames.Add(runname);
                                }
                            }
                        }
                    }

                    // The imported runs replace the project's runs of the same name; others stay.
                    foreach (string runname in runnames)
                    {
                        // Each run is rebuilt from its written profile, so the recomputed
                        // corrections from GetBitRunSettings apply to imported runs too.
                        RunInfo runinfo = GetBitRunSettings(runname);
                        // Runs are matched by name. A run with no match is appended at the end of
                        // the list.
                        int idx = ProjectBitRunList.FindIndex(p => p.runname == runname);
                        if (idx >= 0)
                        {
                            ProjectBitRunList[idx] = runinfo;
                        }
                        else
                        {
                            ProjectBitRunList.Add(runinfo);
                        }
                    }
                    // Rebuilding renumbers the run nodes and shows the project panel with the
                    // imported units.
                    TreeViewInitialize();
                }
            }
            catch (Exception)
            {
                // Any failure during import lands here. Files written before the failure stay
                // written, and the list and tree are not rebuilt.
                MessageBox.Show("Failed to save settings to  " + filename);
            }
        }
    }
}
