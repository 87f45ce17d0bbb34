/*
 * Handles the main form's menu, button and mouse events for the plot preview and for the header,
 * tool list and tubing settings. The tubing dialogs receive the project tags, the tubing list, the
 * current plot info and the visibility flag. On OK, their results replace the form's fields, are
 * saved to TUBINGS.dat in the project folder, and the short display is rebuilt. Header settings
 * can be copied from another project or imported from XML, and each change is stored through
 * WriteHeaderInfoXML. A left press converts the pointer position to a depth or time, finds the
 * nearest record with BinarySearch, and shows every value at that depth until the button is
 * released.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing.Printing;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf.IO;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Opens the tubing editor with a new record already placed at the depth under the pointer
        /// position stored by the last right-click.
        /// </summary>
        private void addTubingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormEditTubing tempdlg = new FormEditTubing();
            tempdlg.Setup(projectTags, TubingRecordList, CurrentPlotInfo, TubingVisible);
            TubingRecord existing = new TubingRecord();
            existing.recordnumber = 1;
            // Pixel Y plus the offset of the current preview page (page index times page height,
            // minus the page's start), divided by the pixel height of one scale interval rounded
            // up, times the depth per interval, plus the plot's start depth. Example: Y 50, first
            // page with no start offset, 99.5 pixels per interval rounded to 100, interval 10,
            // start 1000 gives 50/100*10+1000 = 1005.
            existing.depth = (float)((MousePointOnPictureBoxPlot.Y + (previewplotpagepoint * previewpagemax - previewystartinpage)) / Math.Ceiling(previewystep * numberofstepsinblock) * previewscaleinterval + previewstartdepthonplot);
            // The new tubing spans 10 depth units below the clicked depth until the user edits it.
            existing.depthend = existing.depth + 10;
            tempdlg.AddNew(existing);

            tempdlg.StartPosition = FormStartPosition.CenterParent;
            if (tempdlg.ShowDialog() == DialogResult.OK)
            {
                // receive from child
                this.TubingRecordList = tempdlg.TubingRecordList;
                this.TubingVisible = tempdlg.TubingVisible;
                // The base folder and the project name are joined directly, so any separator
                // between them must already be part of ProjectFolder.
                string MyProjectFolder = ProjectFolder + CurrentProjectName;
                SaveTubingRecordList(MyProjectFolder + "\\TUBINGS.dat");
                DisplayDataShort();
            }
        }

        /// <summary>
        /// Works like the add handler, but the dialog opens on the existing list with no new record
        /// added.
        /// </summary>
        private void editTubingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // show form EditTubing
            FormEditTubing tempdlg = new FormEditTubing();

            tempdlg.Setup(this.projectTags, this.TubingRecordList, CurrentPlotInfo, TubingVisible);

            tempdlg.StartPosition = FormStartPosition.CenterParent;
            if (tempdlg.ShowDialog() == DialogResult.OK)
            {
                // receive from child
                this.TubingRecordList = tempdlg.TubingRecordList;
                this.TubingVisible = tempdlg.TubingVisible;
                string MyProjectFolder = ProjectFolder + CurrentProjectName;
                SaveTubingRecordList(MyProjectFolder + "\\TUBINGS.dat");
                DisplayDataShort();
            }
        }

        /// <summary>
        /// Another project is chosen in FormProject, and the confirmation defaults to No so that
        /// pressing Enter does not overwrite anything.
        /// </summary>
        private void buttonCopyHeader_Click(object sender, EventArgs e)
        {
            FormProject tempdlg = new FormProject();
            tempdlg.StartPosition = FormStartPosition.CenterParent;
            if (tempdlg.ShowDialog() == DialogResult.OK)
            {
                if (MessageBox.Show("Are you sure to copy the header settings from the project " + tempdlg.CurrentProjectName + " to replace current settings?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The other project's header is read into this form first, then written out as
                    // the current project's header; reversing the two calls would save the old
                    // settings.
                    this.ReadHeaderInfoXML(tempdlg.CurrentProjectName);
                    WriteHeaderInfoXML();
                    panelHeader.Invalidate();
                }
            }
        }

        private void buttonImportHeader_Click(object sender, EventArgs e)
        {
            if (openFileDialogHeader.ShowDialog() == DialogResult.OK)
            {
                if (MessageBox.Show("Are you sure to import the header settings from " + openFileDialogHeader.FileName + " to replace current settings?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(HeaderInfo));
                        StreamReader reader = new StreamReader(openFileDialogHeader.FileName);
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // With DTDs prohibited and no resolver, a file containing a DTD fails to
                        // parse and is reported by the catch below instead of being loaded.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        XmlReader xmlReader = XmlReader.Create(reader, settings);
                        this.headerInfo = (HeaderInfo)serializer.Deserialize(xmlReader);

                        reader.Close();
                    }
                    catch (Exception ex)
                    {
                        // A file that can't be read or parsed leaves the current settings as they
                        // are.
                        MessageBox.Show("Failed to import header settings from local file: " + ex.Message);
                        return;
                    }
                    // The grid is rebound because deserialization produced a new HeaderInfo
                    // object, and the grid would otherwise keep editing the old one.
                    this.propertyGridHeader.SelectedObject = headerInfo;
                    WriteHeaderInfoXML();
                }
            }
        }

        private void buttonExportHeader_Click(object sender, EventArgs e)
        {
            if (saveFileDialogHeader.ShowDialog() == DialogResult.OK)
            {
                // Writes the current header object as XML to the chosen path; any failure is
                // reported, and nothing else in the form changes.
                XmlSerializer x = new XmlSerializer(typeof(HeaderInfo));
                try
                {
                    FileStream filestream = File.Create(saveFileDialogHeader.FileName);
                    x.Serialize(filestream, headerInfo);   // save HeaderInfo to file
                    filestream.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to save header settings to local file: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Expects the list to be sorted by ascending depth. It returns the index of an exact depth
        /// match or, failing that, the nearest neighbour, and returns -1 for an empty list or a
        /// value outside the first-to-last depth range. Example: depths 10, 20, 30 and value 24 end
        /// the loop with lo 2 and hi 1; the distances are 6 and 4, so index 1 is returned. On equal
        /// distances, the lower index hi wins.
        /// </summary>
        private int BinarySearch(List<DataRecordShort> array, float value)
        {
            if (array.Count == 0) return -1;
            if (value < array.First().depth || value > array.Last().depth) return -1;

            int lo = 0;
            int hi = array.Count - 1;

            while (lo <= hi)
            {
                // Shifting right by one halves the sum, giving the midpoint of the current range.
                int mid = (hi + lo) >> 1;

                if (array[mid].depth > value) // here compare the actual value in the middle of the array
                    hi = mid - 1;
                else if (array[mid].depth < value)
                    lo = mid + 1;
                else
                    return mid;  // find 
            }

            if (lo >= 0 && hi >= 0)
            {
                if (lo < array.Count && hi < array.Count)
                {
                    // After an unsuccessful loop, lo is hi+1, so the two indices bracket the
                    // value, and the closer of them is chosen.
                    return (Math.Abs(array[lo].depth - value) < Math.Abs(array[hi].depth - value)) ? lo : hi;
                }
                else if (lo < array.Count)
                {
                    return lo;
                }
                else if (hi < array.Count)
                {
                    return hi;
                }
                else
                {
                    return -1;
                }
            }
            return -1; // find nothing
        }

        private void pictureBoxPlot_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right press only records where the pointer was, for context-menu items such as
                // adding a tubing, and shows no details.
                MousePointOnPictureBoxPlot = pictureBoxPlot.PointToClient(Control.MousePosition);
                return; // for context menu
            }

            MousePointOnPictureBoxPlot = pictureBoxPlot.PointToClient(Control.MousePosition);

            // The position relative to the tab page is used to place the details popup, which
            // lives on the tab page rather than on the picture box.
            Point LocationOnPanelTable = tabPagePlotPreview.PointToClient(Control.MousePosition);

            AnnotationRecord anno = new AnnotationRecord();
            anno.recordnumber = 1;
            anno.xposition = MousePointOnPictureBoxPlot.X;

            // Axis types up to 1 are depth axes; larger values are treated as time, using the same
            // pixel-to-interval ratio scaled by the interval length in hours.
            if (CurrentPlotInfo.YAxisType <= 1)
            {
                anno.depth = (float)((MousePointOnPictureBoxPlot.Y + (previewplotpagepoint * previewpagemax - previewystartinpage)) / Math.Ceiling(previewystep * numberofstepsinblock) * previewscaleinterval + previewstartdepthonplot);
            }
            else
            {
                anno.datetime = previewstarttimeonplot.AddHours((MousePointOnPictureBoxPlot.Y + (previewplotpagepoint * previewpagemax - previewystartinpage)) * previewscaleintervaltime.TotalHours / Math.Ceiling(previewystep * numberofstepsinblock));
            }

            // The nearest record to the clicked depth is looked up; -1 means the click fell
            // outside the data, and nothing is shown.
            int index = BinarySearch(ActiveDataRecordShortArray, (float)(anno.depth));

            if (index >= 0)
            {
                List<DataRecordShort> AllValueAtDepth = new List<DataRecordShort>();

                // Gathers every record at exactly the found depth, scanning down from index and
                // then up from the one after it, so the found record is listed once. Entries
                // holding -999.25, the usual LAS null value, are left out.
                for (int i = index; i >= 0; i--)
                {
                    if (ActiveDataRecordShortArray[i].depth == ActiveDataRecordShortArray[index].depth && ActiveDataRecordShortArray[i].value != -999.25)
                    {
                        AllValueAtDepth.Add(ActiveDataRecordShortArray[i]);
                    }
                }

                for (int i = index + 1; i < ActiveDataRecordShortArray.Count; i++)
                {
                    if (ActiveDataRecordShortArray[i].depth == ActiveDataRecordShortArray[index].depth && ActiveDataRecordShortArray[i].value != -999.25)
                    {
                        AllValueAtDepth.Add(ActiveDataRecordShortArray[i]);
                    }
                }

                // display
                if (LocationOnPanelTable.X <= tabPagePlotPreview.Size.Width / 2)
                {
                    // In the left half of the tab page, the popup opens at the pointer; in the
                    // right half, it is shifted 560 pixels left so that it stays inside the page.
                    userControlPlotDataDetails.Location = new Point(LocationOnPanelTable.X, LocationOnPanelTable.Y);
                }
                else
                {
                    userControlPlotDataDetails.Location = new Point(LocationOnPanelTable.X - 560, LocationOnPanelTable.Y); // 560 is the width of the UserData window, do not display over the border
                }

                // Both the clicked depth and the depth of the matched record are passed, since the
                // nearest record can lie slightly away from the pointer.
                userControlPlotDataDetails.ShowValue(anno.depth, ActiveDataRecordShortArray[index].depth, projectTags, CurrentPlotInfo, AllValueAtDepth);
                userControlPlotDataDetails.Visible = true;
            }
        }

        private void pictureBoxPlot_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxPlot_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button hides the popup, so details stay visible only while the button
            // is held.
            userControlPlotDataDetails.Visible = false;
        }

        private void depthAdjustmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Depth adjustment reloads the LAS file and is offered only for projects of type LAS.
            if (this.CurrentProjectInfo.ProjectType == "LAS")
            {
                LoadLASFile();
            }
            else
            {
                MessageBox.Show("This function is only available for LAS file project.");
            }
        }

        private void buttonToolList_Click(object sender, EventArgs e)
        {
            FormToolList tempdlg = new FormToolList();
            tempdlg.StartPosition = FormStartPosition.CenterParent;
            tempdlg.Setup(theToolList);
            if (tempdlg.ShowDialog() == DialogResult.OK)
            {
                // The edited catalogue is saved and its tool names offered again.
                WriteToolListXML();
                // The catalogue is written first and then read back, so the form works from what
                // was stored.
                ReadToolListXML();
            }
        }

        private void propertyGridHeader_Leave(object sender, EventArgs e)
        {
        }

        private void buttonRefreshPreview_Click(object sender, EventArgs e)
        {
            // Saves the header currently shown in the grid, then forces the header panel to redraw
            // with it.
            WriteHeaderInfoXML();
            panelHeader.Refresh();
        }

        private void checkBoxInDepthTrack_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxInDepthTrack.Checked)
            {
                // Only the first track may be marked as the depth track. Unchecking here raises
                // this handler again, and both calls go on to store false.
                if (this.currenttrackindex != 0)
                {
                    this.checkBoxInDepthTrack.Checked = false;
                }
            }

            int tagidx = GetTagIdx(comboBoxTagCurveSettings.Text);
            // If the combo text matches no tag, nothing is stored.
            if (tagidx == -1) return;
            try
            {
                // The flag is kept on both the project tag and the selected curve tag of the
                // current plot and track. An index out of range throws after the first assignment,
                // so only the project tag may change.
                projectTags[tagidx].InDepthTrack = checkBoxInDepthTrack.Checked;
                Plots[currentplotindex].TrackInfoList[currenttrackindex].CurveTagList[currentcurvetagindex].InDepthTrack = checkBoxInDepthTrack.Checked;
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct value");
            }
        }
        /// <summary>
        /// Disposes the designer's component container when called from Dispose rather than from a
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
