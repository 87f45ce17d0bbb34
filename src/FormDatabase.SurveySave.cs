/*
 * Saves the survey grid into a local Berkeley DB B-tree file for the current run, then reloads the
 * survey data and rebuilds the merged survey and realtime lists behind the virtual grids. Grid
 * rows become PPSSURVEYDATA records. They are sorted by timestamp, numbered from zero and stored
 * under eight-digit ASCII keys, and stored records numbered past the new count are deleted. The
 * file also propagates tree-view checks to child nodes, supplies cell values for the depth grid
 * and disposes the form's components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using iTextSharp.text;
using iTextSharp.text.pdf;
using BerkeleyDB;
using System.Linq;
using TestShared;

namespace TORMENEX
{
    public partial class FormDatabase : Form
    {
        private void buttonSaveSurvey_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can close the database after a failed
            // open or write.
            MyDb myDB = null;
            try
            {
                DatabaseEntry key, data;
                myDB = new MyDb(ProjectFolder + CurrentProjectInfo.ProjectName + "\\" + CurrentRunInfo.runname, "Project_Extra_SurveyData_Local.db");               
                myDB.OpenDB();
                List<PPSSURVEYDATA> surveydt = new List<PPSSURVEYDATA>();
                // A row that fails to parse shows a message and is skipped, so the remaining rows
                // are still saved.
                for (int i = 0; i < dataGridViewSurvey.RowCount; i++)
                {
                    try
                    {
                        PPSSURVEYDATA srv_elem = new PPSSURVEYDATA();
                        System.DateTime srv_test = DateTime.Parse(dataGridViewSurvey.Rows[i].Cells[0].Value.ToString());
                        // Timestamps are whole seconds since 1970-01-01 with no time-zone
                        // conversion of the parsed value, so 1970-01-02 00:00:00 gives 86400.
                        System.DateTime UNIXsrv_test = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
                        TimeSpan result = (srv_test - UNIXsrv_test);
                        srv_elem.timestamp = (UInt32)result.TotalSeconds;
                        // The run's survey offset is added before storing, so a grid depth of
                        // 100.0 with an offset of 1.5 is stored as 101.5.
                        srv_elem.depth = float.Parse(dataGridViewSurvey.Rows[i].Cells[1].Value.ToString()) + CurrentRunInfo.surveyoffset;
                        srv_elem.valueAZ = float.Parse(dataGridViewSurvey.Rows[i].Cells[2].Value.ToString());
                        srv_elem.valueINC = float.Parse(dataGridViewSurvey.Rows[i].Cells[3].Value.ToString());
                        srv_elem.valueDIP = float.Parse(dataGridViewSurvey.Rows[i].Cells[4].Value.ToString());

                        srv_elem.valid = 1;
                        srv_elem.visible = 1;
                        srv_elem.drillingmode = 0;
                        srv_elem.status = 0;
                        surveydt.Add(srv_elem);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Wrong data at row " + i + " " + Convert.ToString(dataGridViewSurvey.Rows[i].Cells[0].Value));
                    }
                }
                // Sorting first makes the record ids assigned below follow time order.
                surveydt = (from x in surveydt
                            orderby x.timestamp
                            select x).ToList();

                for (int i = 0; i < surveydt.Count; i++)
                {
                    PPSSURVEYDATA theSurveyData = surveydt[i];
                    // Ids are renumbered 0..n-1 on every save, so keys from the previous save are
                    // reused in place.
                    theSurveyData.recordid = i;
                    key = new DatabaseEntry();
                    // Zero-padding to eight digits, such as "00000003", keeps the byte order of
                    // the B-tree keys the same as numeric order, which the MoveLast lookup below
                    // relies on.
                    key.Data = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:00000000}", theSurveyData.recordid));
                    data = new DatabaseEntry();
                    data.Data = GetBufferFromPPSSURVEYDATA(theSurveyData);
                    myDB.MyDB.Put(key, data);

                }
                // The last key holds the highest record id left from the previous save; the
                // default of -1 makes the delete loop do nothing on an empty database.
                BTreeCursor cursor = myDB.MyDB.Cursor();
                PPSSURVEYDATA theLastData = new PPSSURVEYDATA();
                theLastData.recordid = -1;
                if (cursor.MoveLast())
                {
                    KeyValuePair<DatabaseEntry, DatabaseEntry> pair = cursor.Current;
                    theLastData = GetPPSSURVEYDATAFromBuffer(pair.Value.Data);
                }
                cursor.Close();
                // If 10 records existed (last id 9) and 7 were just written, keys 7, 8 and 9 are
                // deleted so no stale surveys remain.
                for (int j = surveydt.Count; j <= theLastData.recordid; j++)
                {
                    key = new DatabaseEntry();
                    key.Data = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:00000000}", j));
                    myDB.MyDB.Delete(key);
                }

            }
            catch (Exception ex)
            {
                // Returning here skips the reload, so the in-memory lists keep their earlier
                // contents.
                MessageBox.Show("Survey data could not be saved: " + ex.Message);
                return;
            }
            finally
            {
                if (myDB != null)
                {
                    myDB.CloseDB();
                }
            }
            // Reloads the extra survey list from the file just written.
            LoadExtraDBSurveyData();
            // The extra surveys merged in before (run id 255) give way to the ones just saved.
            SurveyDataRecordArray.RemoveAll(v => v.runid == 255);
            if (SurveyDataRecordExtraArray.Count > 0)
            {
                // Surveys from the run and the extra surveys are combined into one list ordered by
                // date and time.
                SurveyDataRecordArray = (from v in SurveyDataRecordArray.Concat(SurveyDataRecordExtraArray)
                                         orderby v.datetime
                                         select v).ToList();
            }
            dataGridViewSurveyData.RowCount = SurveyDataRecordArray.Count;

            // Called once the survey list has been rebuilt.
            CalculateTVD(CurrentRunInfo);

            if (RealtimeDataRecordExtraArray.Count > 0)
            {
                // The realtime list shown in the grid is rebuilt the same way, with extra realtime
                // records merged in only when there are any.
                DataRecordArrayDB = (from v in RealtimeDataRecordArray.Concat(RealtimeDataRecordExtraArray)
                                    orderby v.datetime
                                    select v).ToList();
            }
            else
            {
                DataRecordArrayDB = (from v in RealtimeDataRecordArray
                                     orderby v.datetime
                                     select v).ToList();
            }
            // A new list holding the same survey elements.
            SurveyDataRecordArrayDB = (from v in SurveyDataRecordArray
                                       select v).ToList();
            DisplayExtraData();
            DisplayExtraSurveyData();
            // These grids draw from the lists through cell callbacks, so their row counts are
            // reset to the new list sizes and they are invalidated to redraw.
            dataGridViewDataDB.RowCount = DataRecordArrayDB.Count;
            dataGridViewSurveyData.RowCount = SurveyDataRecordArrayDB.Count;
            dataGridViewDataDB.Invalidate();
            dataGridViewSurveyData.Invalidate();
        }

        /// <summary>
        /// The survey record is packed into a buffer of its marshalled size.
        /// </summary>
        public byte[] GetBufferFromPPSSURVEYDATA(PPSSURVEYDATA thePPSDATA)
        {
            //convert the Data Block Struct to a byte array
            int size = Marshal.SizeOf(typeof(PPSSURVEYDATA));
            // The unmanaged buffer is sized to the marshalled layout and freed once its bytes are
            // copied into the managed array.
            IntPtr iptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(thePPSDATA, iptr, true);
            byte[] destArray = new byte[size];
            Marshal.Copy(iptr, destArray, 0, size);
            Marshal.FreeHGlobal(iptr);
            return destArray;
        }

        /// <summary>
        /// Checking or unchecking a parent node sets the same state on every descendant.
        /// </summary>
        private void treeViewMasterData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                this.CheckAllChildNodes(e.Node, e.Node.Checked);
            }
        }

        /// <summary>
        /// Walks the subtree depth first, recursing only into nodes that have children.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        private void dataGridViewDepthData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecordShort dr = null;
            // Rows past the end of the depth list get no value.
            if (e.RowIndex >= RealtimeDataRecordDepthArray.Count)
            {
                return;
            }
            dr = RealtimeDataRecordDepthArray[e.RowIndex];
            int TheColumnIndex = e.ColumnIndex;
            switch (TheColumnIndex)
            {
                case 0:
                    e.Value = dr.recordnumber.ToString("D8");
                    break;
                case 1:
                    e.Value = dr.datetime.ToString("yy-MM-dd HH:mm:ss");
                    break;

                case 2:
                    e.Value = dr.depth.ToString("F2");
                    break;
                case 3:
                    // -999.25 marks a missing true vertical depth and is shown as "---".
                    if (dr.tvdepth == -999.25)
                    {
                        e.Value = "---";
                        break;
                    }
                    e.Value = dr.tvdepth.ToString("F2");
                    break;
                case 4:
                    e.Value = dr.visible;
                    break;
                case 5:
                    // The +1 offset maps a drillingmode of -1 to the first entry of DrillingMode.
                    e.Value = DrillingMode[dr.drillingmode + 1];
                    break;
                case 6:
                    // Shows the DataTag name for the tag index; an index with no named member
                    // shows as its number.
                    e.Value = ((DataTag)dr.tagidx).ToString();
                    break;
                case 7:
                    // The same -999.25 marker shows a missing value as "---".
                    if (dr.value == -999.25)
                    {
                        e.Value = "---";
                        break;
                    }
                    e.Value = dr.value.ToString("F3");
                    break;

            }
        }

        private void buttonReadLASFile_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
