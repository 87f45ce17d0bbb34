using System;
using System.Linq;

namespace TORMENEX
{
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using System;
    using System.Windows.Forms;
    using TestShared;

    public partial class FormMemoryData : Form
    {
        private void dataGridViewSurveyData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= this.SurveyDataRecordArrayDB.Count)
            {
                return;
            }

            SurveyDataRecord SurveyDataRecord1 = this.SurveyDataRecordArrayDB[e.RowIndex];
            try
            {
                switch (e.ColumnIndex)
                {
                    case 0: //"Record"
                        e.Value = SurveyDataRecord1.recordnumber.ToString("D8");
                        break;

                    case 1: //"Date Time";
                        e.Value = SurveyDataRecord1.datetime.ToString("yy-MM-dd HH:mm:ss");
                        break;

                    case 2: //Depth;
                        e.Value = SurveyDataRecord1.depth.ToString("F2");
                        break;

                    case 3: //"TVD";
                        e.Value = SurveyDataRecord1.tvdepth.ToString("F2");
                        break;

                    case 4: //"Valid";
                        {
                            if (SurveyDataRecord1.valid) { e.Value = "Valid"; }
                            else { e.Value = "Invalid"; }
                        }
                        break;

                    case 5: //AZ;
                        {
                            if (SurveyDataRecord1.valueAZ == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueAZ.ToString("F3");
                            }
                        }
                        break;

                    case 6: //INC;
                        {
                            if (SurveyDataRecord1.valueINC == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueINC.ToString("F3");
                            }
                        }
                        break;

                    case 7: //DIP;
                        {
                            if (SurveyDataRecord1.valueDIP == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueDIP.ToString("F3");
                            }
                        }
                        break;

                    case 8: //GT;
                        {
                            if (SurveyDataRecord1.valueGT == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueGT.ToString("F3");
                            }
                        }
                        break;

                    case 9: //BT;
                        {
                            if (SurveyDataRecord1.valueBT == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueBT.ToString("F3");
                            }
                        }
                        break;

                    case 10: //GX;;
                        {
                            if (SurveyDataRecord1.valueGX == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueGX.ToString("F3");
                            }
                        }
                        break;

                    case 11://GY
                        {
                            if (SurveyDataRecord1.valueGY == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueGY.ToString("F3");
                            }
                        }
                        break;

                    case 12: //GZ;;
                        {
                            if (SurveyDataRecord1.valueGZ == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueGZ.ToString("F3");
                            }
                        }
                        break;

                    case 13: //BX;;
                        {
                            if (SurveyDataRecord1.valueBX == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueBX.ToString("F3");
                            }
                        }
                        break;

                    case 14: //BY;;
                        {
                            if (SurveyDataRecord1.valueBY == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueBY.ToString("F3");
                            }
                        }
                        break;

                    case 15://BZ;
                        {
                            if (SurveyDataRecord1.valueBZ == -999.25)
                            {

                                e.Value = "---";
                            }
                            else
                            {
                                e.Value = SurveyDataRecord1.valueBZ.ToString("F3");
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private void dataGridViewDataDB_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecordShort DataRecordShort1 = null;

            if (e.RowIndex >= this.DataRecordArrayDB.Count)
            {
                return;
            }

            DataRecordShort1 = this.DataRecordArrayDB[e.RowIndex];

            switch (e.ColumnIndex)
            {


                case 0:
                    if (e.RowIndex == this.depth1idxjob ||
                        e.RowIndex == this.depth2idxjob)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break;
                case 1: //"Record";
                    e.Value = DataRecordShort1.recordnumber.ToString("D8");
                    break;

                case 2: //"Date Time";
                    e.Value = DataRecordShort1.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    break;

                case 3: //"Depth";
                    e.Value = DataRecordShort1.depth.ToString("F2");
                    break;

                case 4: //"TVD";
                    e.Value = DataRecordShort1.tvdepth.ToString("F2");
                    break;

                case 5: //"Visible";
                    e.Value = DataRecordShort1.visible;
                    break;

                case 6: //"Drilling mode";
                    e.Value = DrillingMode[DataRecordShort1.drillingmode + 1];
                    break;

                case 7: //"Tag";
                    e.Value = ((DataTag)DataRecordShort1.tagidx).ToString();
                    break;

                case 8: //"Value";
                    if (DataRecordShort1.value == -999.25)
                    {

                        e.Value = "---";
                    }
                    else
                    {
                        e.Value = DataRecordShort1.value.ToString("F3");
                    }
                    break;
            }
        }

        private void dataGridViewDataDB_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // depth to set start.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                if ((bool)this.dataGridViewDataDB.Rows[e.RowIndex].Cells[0].Value == false)
                {
                    if (this.depth1idxjob == -1 && this.depth2idxjob == -1)
                    {
                        this.depth1idxjob = e.RowIndex;
                    }
                    else if (this.depth1idxjob == -1)
                    {
                        if (e.RowIndex < this.depth2idxjob)
                        {
                            this.depth1idxjob = e.RowIndex;
                        }
                        else if (e.RowIndex > this.depth2idxjob)
                        {
                            this.depth1idxjob = this.depth2idxjob;
                            this.depth2idxjob = e.RowIndex;
                        }
                    }
                    else if (this.depth2idxjob == -1)
                    {
                        if (e.RowIndex > this.depth1idxjob)
                        {
                            this.depth2idxjob = e.RowIndex;
                        }
                        else if (e.RowIndex < this.depth1idxjob)
                        {
                            this.depth2idxjob = this.depth1idxjob;
                            this.depth1idxjob = e.RowIndex;
                        }
                    }
                    else
                    {
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        DataGridViewCheckBoxCell dggCcell = (DataGridViewCheckBoxCell)this.dataGridViewDataDB.Rows[e.RowIndex].Cells[0];
                        dggCcell.Value = false;
                    }
                }
                else
                {
                    if (e.RowIndex == this.depth1idxjob)
                    {
                        this.depth1idxjob = -1;
                    }

                    if (e.RowIndex == this.depth2idxjob)
                    {
                        this.depth2idxjob = -1;
                    }
                }

                if (this.depth1idxjob == -1 && this.depth2idxjob == -1)
                {
                    this.textBoxDepthRecord1.Text = "00000000";
                    this.textBoxDepthRecord2.Text = "00000000";
                }
                else if (this.depth1idxjob == -1)
                {
                    this.textBoxDepthRecord1.Text = this.dataGridViewDataDB.Rows[this.depth2idxjob].Cells[1].Value.ToString();
                    this.textBoxDepthRecord2.Text = this.dataGridViewDataDB.Rows[this.depth2idxjob].Cells[1].Value.ToString();
                }
                else if (this.depth2idxjob == -1)
                {
                    this.textBoxDepthRecord1.Text = this.dataGridViewDataDB.Rows[this.depth1idxjob].Cells[1].Value.ToString();
                    this.textBoxDepthRecord2.Text = this.dataGridViewDataDB.Rows[this.depth1idxjob].Cells[1].Value.ToString();
                }
                else
                {
                    this.textBoxDepthRecord1.Text = this.dataGridViewDataDB.Rows[this.depth1idxjob].Cells[1].Value.ToString();
                    this.textBoxDepthRecord2.Text = this.dataGridViewDataDB.Rows[this.depth2idxjob].Cells[1].Value.ToString();
                }
            }



            if (e.ColumnIndex == 5 && !this.depthsetvisible)
            {
                if (this.DataRecordArrayDB[e.RowIndex].recordnumber ==
                int.Parse(this.dataGridViewDataDB.Rows[e.RowIndex].Cells[1].Value.ToString()))
                {
                    this.DataRecordArrayDB[e.RowIndex].visible = !(bool)this.dataGridViewDataDB.Rows[e.RowIndex].Cells[5].Value;
                }
                else
                {
                    for (int i = 0; i < this.DataRecordArrayDB.Count; ++i)
                    {
                        if (this.DataRecordArrayDB[i].recordnumber ==
                            int.Parse(this.dataGridViewDataDB.Rows[e.RowIndex].Cells[1].Value.ToString()))
                        {
                            this.DataRecordArrayDB[i].visible = !(bool)this.dataGridViewDataDB.Rows[e.RowIndex].Cells[5].Value;
                            break;
                        }
                    }
                }
            }
        }

        private void treeViewMasterData_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void InitializeMasterDataTree()
        {
            treeViewMasterData.Nodes.Clear();

            TreeNode rootNode = treeViewMasterData.Nodes.Add("All Data");
            rootNode.Checked = false;

            TreeNode directionalNode = rootNode.Nodes.Add("Directional");
            directionalNode.Checked = false;
            TreeNode testNode = new TreeNode("INC");
            testNode.Checked = false;
            directionalNode.Nodes.Add(testNode);

            testNode = new TreeNode("AZ");
            testNode.Checked = false;
            directionalNode.Nodes.Add(testNode);

            testNode = new TreeNode("MTF");
            testNode.Checked = false;
            directionalNode.Nodes.Add(testNode);

            testNode = new TreeNode("GTF");
            testNode.Checked = false;
            directionalNode.Nodes.Add(testNode);

            testNode = new TreeNode("BT");
            testNode.Checked = false;
            directionalNode.Nodes.Add(testNode);

            testNode = new TreeNode("GT");
            testNode.Checked = false;
            directionalNode.Nodes.Add(testNode);

            testNode = new TreeNode("DIP");
            testNode.Checked = false;
            directionalNode.Nodes.Add(testNode);


            testNode = new TreeNode("TEMP");
            testNode.Checked = false;
            directionalNode.Nodes.Add(testNode);

            TreeNode gammaNode = rootNode.Nodes.Add("Gamma");
            gammaNode.Checked = true;
            testNode = new TreeNode("GAMMA");
            testNode.Checked = true;
            gammaNode.Nodes.Add(testNode);


            TreeNode tvp1Node = rootNode.Nodes.Add("TVP");
            tvp1Node.Checked = false;
            testNode = new TreeNode("TEMP1");
            testNode.Checked = false;
            tvp1Node.Nodes.Add(testNode);

            testNode = new TreeNode("PRES1");
            testNode.Checked = false;
            tvp1Node.Nodes.Add(testNode);

            testNode = new TreeNode("TEMP2");
            testNode.Checked = false;
            tvp1Node.Nodes.Add(testNode);

            testNode = new TreeNode("PRES2");
            testNode.Checked = false;
            tvp1Node.Nodes.Add(testNode);

            testNode = new TreeNode("VIBX");
            testNode.Checked = false;
            tvp1Node.Nodes.Add(testNode);

            testNode = new TreeNode("VIBY");
            testNode.Checked = false;
            tvp1Node.Nodes.Add(testNode);

            testNode = new TreeNode("VIBZ");
            testNode.Checked = false;
            tvp1Node.Nodes.Add(testNode);



            TreeNode wprNode = rootNode.Nodes.Add("WPR");
            wprNode.Checked = false;
            testNode = new TreeNode("TRX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("RTSX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("ATBHX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("PDBHX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("ATBSHX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("PDBSHX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("ATBLX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("PDBLX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("ATBSLX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            testNode = new TreeNode("PDBSLX");
            testNode.Checked = false;
            wprNode.Nodes.Add(testNode);

            treeViewMasterData.ExpandAll();

        }

        private void treeViewMasterData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                CheckAllChildNodes(e.Node, e.Node.Checked);
            }
        }

        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        private void dataGridViewMaster_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {

            DataRecordShort DataRecordShort1 = null;

            if (e.RowIndex >= this.DataRecordShortArrayMaster.Count)
            {
                return;
            }

            DataRecordShort1 = this.DataRecordShortArrayMaster[e.RowIndex];

            switch (e.ColumnIndex)
            {
                case 0: //"Select";
                    if (DataRecordShort1.recordnumber == this.depth1idxmaster ||
                        DataRecordShort1.recordnumber == this.depth2idxmaster)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break;
                case 1: //"Record";
                    e.Value = DataRecordShort1.recordnumber.ToString("D8");
                    break;

                case 2: //"Date Time";
                    e.Value = DataRecordShort1.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    break;

                case 3: //"Depth";
                    e.Value = DataRecordShort1.depth.ToString("F2");
                    break;

                case 4: //"TVD";
                    e.Value = DataRecordShort1.tvdepth.ToString("F2");
                    break;

                case 5: //"Visible";
                    e.Value = DataRecordShort1.visible;
                    break;

                case 6: //"Drilling mode";
                    e.Value = DrillingMode[DataRecordShort1.drillingmode + 1];
                    break;

                case 7: //"Tag";
                    e.Value = ((DataTag)DataRecordShort1.tagidx).ToString();
                    break;

                case 8: //"Value";
                    if (DataRecordShort1.value == -999.25)
                    {

                        e.Value = "---";
                    }
                    else
                    {
                        e.Value = DataRecordShort1.value.ToString("F3");
                    }
                    break;
            }
        }

        private void buttonCancel_Click_1(object sender, EventArgs e)
        {
        }

        private void comboBoxRealtimeRun_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.runidx = this.comboBoxRealtimeRun.SelectedIndex;
        }





        private void dataGridViewDataDirectional_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecordShort DataRecordShort1 = null;

            if (e.RowIndex >= this.DataRecordShortArrayDirectional.Count)
            {
                return;
            }

            DataRecordShort1 = this.DataRecordShortArrayDirectional[e.RowIndex];

            switch (e.ColumnIndex)
            {
                case 0:
                    if (e.RowIndex == this.depth1idxdirectional ||
                        e.RowIndex == this.depth2idxdirectional)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break;
                case 1: //"Record";
                    e.Value = DataRecordShort1.recordnumber.ToString("D8");
                    break;

                case 2: //"Date Time";
                    e.Value = DataRecordShort1.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    break;

                case 3: //"Depth";
                    e.Value = DataRecordShort1.depth.ToString("F2");
                    break;

                case 4: //"TVD";
                    e.Value = DataRecordShort1.tvdepth.ToString("F2");
                    break;

                case 5: //"Visible";
                    e.Value = DataRecordShort1.visible;
                    break;

                case 6: //"Drilling mode";
                    e.Value = DrillingMode[DataRecordShort1.drillingmode + 1];
                    break;

                case 7: //"Tag";
                    e.Value = ((DataTag)DataRecordShort1.tagidx).ToString();
                    break;

                case 8: //"Value";
                    if (DataRecordShort1.value == -999.25)
                    {

                        e.Value = "---";
                    }
                    else
                    {
                        e.Value = DataRecordShort1.value.ToString("F3");
                    }
                    break;
            }

        }

        private void dataGridViewDataDirectional_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // depth to set start.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                if ((bool)this.dataGridViewDataDirectional.Rows[e.RowIndex].Cells[0].Value == false)
                {
                    if (this.depth1idxdirectional == -1 && this.depth2idxdirectional == -1)
                    {
                        this.depth1idxdirectional = e.RowIndex;
                    }
                    else if (this.depth1idxdirectional == -1)
                    {
                        if (e.RowIndex < this.depth2idxdirectional)
                        {
                            this.depth1idxdirectional = e.RowIndex;
                        }
                        else if (e.RowIndex > this.depth2idxdirectional)
                        {
                            this.depth1idxdirectional = this.depth2idxdirectional;
                            this.depth2idxdirectional = e.RowIndex;
                        }
                    }
                    else if (this.depth2idxdirectional == -1)
                    {
                        if (e.RowIndex > this.depth1idxdirectional)
                        {
                            this.depth2idxdirectional = e.RowIndex;
                        }
                        else if (e.RowIndex < this.depth1idxdirectional)
                        {
                            this.depth2idxdirectional = this.depth1idxdirectional;
                            this.depth1idxdirectional = e.RowIndex;
                        }
                    }
                    else
                    {
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        DataGridViewCheckBoxCell dggCcell = (DataGridViewCheckBoxCell)this.dataGridViewDataDirectional.Rows[e.RowIndex].Cells[0];
                        dggCcell.Value = false;
                    }
                }
                else
                {
                    if (e.RowIndex == this.depth1idxdirectional)
                    {
                        this.depth1idxdirectional = -1;
                    }

                    if (e.RowIndex == this.depth2idxdirectional)
                    {
                        this.depth2idxdirectional = -1;
                    }
                }

                if (this.depth1idxdirectional == -1 && this.depth2idxdirectional == -1)
                {
                    this.textBoxDirectionalRecord1.Text = "00000000";
                    this.textBoxDirectionalRecord2.Text = "00000000";
                }
                else if (this.depth1idxdirectional == -1)
                {
                    this.textBoxDirectionalRecord1.Text = this.dataGridViewDataDirectional.Rows[this.depth2idxdirectional].Cells[1].Value.ToString();
                    this.textBoxDirectionalRecord2.Text = this.dataGridViewDataDirectional.Rows[this.depth2idxdirectional].Cells[1].Value.ToString();
                }
                else if (this.depth2idxdirectional == -1)
                {
                    this.textBoxDirectionalRecord1.Text = this.dataGridViewDataDirectional.Rows[this.depth1idxdirectional].Cells[1].Value.ToString();
                    this.textBoxDirectionalRecord2.Text = this.dataGridViewDataDirectional.Rows[this.depth1idxdirectional].Cells[1].Value.ToString();
                }
                else
                {
                    this.textBoxDirectionalRecord1.Text = this.dataGridViewDataDirectional.Rows[this.depth1idxdirectional].Cells[1].Value.ToString();
                    this.textBoxDirectionalRecord2.Text = this.dataGridViewDataDirectional.Rows[this.depth2idxdirectional].Cells[1].Value.ToString();
                }
            }



            if (e.ColumnIndex == 5 && !this.depthsetvisible)
            {
                if (this.DataRecordShortArrayDirectional[e.RowIndex].recordnumber ==
                int.Parse(this.dataGridViewDataDirectional.Rows[e.RowIndex].Cells[1].Value.ToString()))
                {
                    this.DataRecordShortArrayDirectional[e.RowIndex].visible = !(bool)this.dataGridViewDataDirectional.Rows[e.RowIndex].Cells[5].Value;
                }
                else
                {
                    for (int i = 0; i < this.DataRecordShortArrayDirectional.Count; ++i)
                    {
                        if (this.DataRecordShortArrayDirectional[i].recordnumber ==
                            int.Parse(this.dataGridViewDataDirectional.Rows[e.RowIndex].Cells[1].Value.ToString()))
                        {
                            this.DataRecordShortArrayDirectional[i].visible = !(bool)this.dataGridViewDataDirectional.Rows[e.RowIndex].Cells[5].Value;
                            break;
                        }
                    }
                }
            }
        }

        private void dataGridViewWPR_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // depth to set start.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                if ((bool)this.dataGridViewWPR.Rows[e.RowIndex].Cells[0].Value == false)
                {
                    if (this.depth1idxwpr == -1 && this.depth2idxwpr == -1)
                    {
                        this.depth1idxwpr = e.RowIndex;
                    }
                    else if (this.depth1idxwpr == -1)
                    {
                        if (e.RowIndex < this.depth2idxwpr)
                        {
                            this.depth1idxwpr = e.RowIndex;
                        }
                        else if (e.RowIndex > this.depth2idxwpr)
                        {
                            this.depth1idxwpr = this.depth2idxwpr;
                            this.depth2idxwpr = e.RowIndex;
                        }
                    }
                    else if (this.depth2idxwpr == -1)
                    {
                        if (e.RowIndex > this.depth1idxwpr)
                        {
                            this.depth2idxwpr = e.RowIndex;
                        }
                        else if (e.RowIndex < this.depth1idxwpr)
                        {
                            this.depth2idxwpr = this.depth1idxwpr;
                            this.depth1idxwpr = e.RowIndex;
                        }
                    }
                    else
                    {
                        MessageBox.Show("More than TWO records are checked. Please uncheck the unwanted one first");
                        DataGridViewCheckBoxCell dggCcell = (DataGridViewCheckBoxCell)this.dataGridViewWPR.Rows[e.RowIndex].Cells[0];
                        dggCcell.Value = false;
                    }
                }
                else
                {
                    if (e.RowIndex == this.depth1idxwpr)
                    {
                        this.depth1idxwpr = -1;
                    }

                    if (e.RowIndex == this.depth2idxwpr)
                    {
                        this.depth2idxwpr = -1;
                    }
                }

                if (this.depth1idxwpr == -1 && this.depth2idxwpr == -1)
                {
                    this.textBoxWPRRecord1.Text = "00000000";
                    this.textBoxWPRRecord2.Text = "00000000";
                }
                else if (this.depth1idxwpr == -1)
                {
                    this.textBoxWPRRecord1.Text = this.dataGridViewWPR.Rows[this.depth2idxwpr].Cells[1].Value.ToString();
                    this.textBoxWPRRecord2.Text = this.dataGridViewWPR.Rows[this.depth2idxwpr].Cells[1].Value.ToString();
                }
                else if (this.depth2idxwpr == -1)
                {
                    this.textBoxWPRRecord1.Text = this.dataGridViewWPR.Rows[this.depth1idxwpr].Cells[1].Value.ToString();
                    this.textBoxWPRRecord2.Text = this.dataGridViewWPR.Rows[this.depth1idxwpr].Cells[1].Value.ToString();
                }
                else
                {
                    this.textBoxWPRRecord1.Text = this.dataGridViewWPR.Rows[this.depth1idxwpr].Cells[1].Value.ToString();
                    this.textBoxWPRRecord2.Text = this.dataGridViewWPR.Rows[this.depth2idxwpr].Cells[1].Value.ToString();
                }
            }



            if (e.ColumnIndex == 5 && !this.depthsetvisible)
            {
                if (this.DataRecordShortArrayWPR[e.RowIndex].recordnumber ==
                int.Parse(this.dataGridViewWPR.Rows[e.RowIndex].Cells[1].Value.ToString()))
                {
                    this.DataRecordShortArrayWPR[e.RowIndex].visible = !(bool)this.dataGridViewWPR.Rows[e.RowIndex].Cells[5].Value;
                }
                else
                {
                    for (int i = 0; i < this.DataRecordShortArrayWPR.Count; ++i)
                    {
                        if (this.DataRecordShortArrayWPR[i].recordnumber ==
                            int.Parse(this.dataGridViewWPR.Rows[e.RowIndex].Cells[1].Value.ToString()))
                        {
                            this.DataRecordShortArrayWPR[i].visible = !(bool)this.dataGridViewWPR.Rows[e.RowIndex].Cells[5].Value;
                            break;
                        }
                    }
                }
            }
        }



        private void dataGridViewWPR_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRecordShort DataRecordShort1 = null;

            if (e.RowIndex >= this.DataRecordShortArrayWPR.Count)
            {
                return;
            }

            DataRecordShort1 = this.DataRecordShortArrayWPR[e.RowIndex];

            switch (e.ColumnIndex)
            {
                case 0:
                    if (e.RowIndex == this.depth1idxwpr ||
                        e.RowIndex == this.depth2idxwpr)
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                    break;
                case 1: //"Record";
                    e.Value = DataRecordShort1.recordnumber.ToString("D8");
                    break;

                case 2: //"Date Time";
                    e.Value = DataRecordShort1.datetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    break;

                case 3: //"Depth";
                    e.Value = DataRecordShort1.depth.ToString("F2");
                    break;

                case 4: //"TVD";
                    e.Value = DataRecordShort1.tvdepth.ToString("F2");
                    break;

                case 5: //"Visible";
                    e.Value = DataRecordShort1.visible;
                    break;

                case 6: //"Drilling mode";
                    e.Value = DrillingMode[DataRecordShort1.drillingmode + 1];
                    break;

                case 7: //"Tag";
                    e.Value = ((DataTag)DataRecordShort1.tagidx).ToString();
                    break;

                case 8: //"Value";
                    if (DataRecordShort1.value == -999.25)
                    {
                        e.Value = "---";
                    }
                    else
                    {
                        e.Value = DataRecordShort1.value.ToString("F3");
                    }
                    break;
            }
        }

        private void comboBoxDrillingModeWPR_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void buttonClearAllData_Click(object sender, EventArgs e)
        {
            this.ClearAllData();
        }

        private void buttonHideAll_Click(object sender, EventArgs e)
        {
            this.depthsetvisible = true;
            try
            {
                foreach (DataRecordShort jobrecord in this.DataRecordArrayDB)
                {
                    jobrecord.visible = false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            this.depthsetvisible = false;
            this.dataGridViewDataDB.Invalidate();
        }

        private void buttonShowAllData_Click(object sender, EventArgs e)
        {
            this.depthsetvisible = true;
            try
            {
                foreach (DataRecordShort jobrecord in this.DataRecordArrayDB)
                {
                    if (jobrecord.drillingmode != 3)
                    {
                        jobrecord.visible = true;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            this.depthsetvisible = false;
            this.dataGridViewDataDB.Invalidate();
        }

        private void buttonShowAllMaster_Click(object sender, EventArgs e)
        {
            this.depthsetvisible = true;
            try
            {
                foreach (DataRecordShort jobrecord in this.DataRecordShortArrayMaster)
                {
                    if (jobrecord.drillingmode != 3)
                    {
                        jobrecord.visible = true;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            this.depthsetvisible = false;
            this.dataGridViewMaster.Invalidate();
        }

        private void buttonShowAllTemp_Click(object sender, EventArgs e)
        {
            this.tempsetvisible = true;
            try
            {
                foreach (DataRecordShort jobrecord in this.DataRecordShortArrayTemp)
                {
                    if (jobrecord.drillingmode != 3)
                    {
                        jobrecord.visible = true;
                    }
                }
                this.dataGridViewDataTemp.Invalidate();
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            this.tempsetvisible = false;
        }

        private void checkBoxWPRFilterMaster_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void buttonShowAllWPR_Click(object sender, EventArgs e)
        {
            this.wprsetvisible = true;
            try
            {
                foreach (DataRecordShort jobrecord in this.DataRecordShortArrayWPR)
                {
                    if (jobrecord.drillingmode != 3)
                    {
                        jobrecord.visible = true;
                    }
                }
                this.dataGridViewWPR.Invalidate();
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            this.wprsetvisible = false;
        }

        private void buttonShowAllDirectional_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRecordShort jobrecord in this.DataRecordShortArrayDirectional)
                {
                    if (jobrecord.drillingmode != 3)
                    {
                        jobrecord.visible = true;
                    }
                }
                this.dataGridViewDataDirectional.Invalidate();
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            this.directionalsetvisible = false;
        }

        private void buttonHideAllGamma_Click_1(object sender, EventArgs e)
        {
            this.gammasetvisible = true;
            try
            {
                foreach (DataRecordShort jobrecord in this.DataRecordShortArrayGamma)
                {
                    if (jobrecord.recordnumber >= int.Parse(this.textBoxGammaRecord1.Text) &&
                        jobrecord.recordnumber <= int.Parse(this.textBoxGammaRecord2.Text))
                    {
                        jobrecord.visible = false;
                    }
                }
                this.dataGridViewDataGamma.Invalidate();
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            this.gammasetvisible = false;
        }

        private void buttonShowAllGamma_Click(object sender, EventArgs e)
        {
            this.gammasetvisible = true;
            try
            {
                foreach (DataRecordShort jobrecord in this.DataRecordShortArrayGamma)
                {
                    if (jobrecord.drillingmode != 3)
                    {
                        jobrecord.visible = true;
                    }
                }
                this.dataGridViewDataGamma.Invalidate();
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct record range");
            }
            this.gammasetvisible = false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRun = new System.Windows.Forms.Label();
            this.comboBoxRealtimeRun = new System.Windows.Forms.ComboBox();
            this.labelROPAStep = new System.Windows.Forms.Label();
            this.textBoxROPAStep = new System.Windows.Forms.TextBox();
            this.buttonOpenDataFile = new System.Windows.Forms.Button();
            this.labelRangeDepth = new System.Windows.Forms.Label();
            this.textBoxDepthRecord1 = new System.Windows.Forms.TextBox();
            this.labelRangeDepthTo = new System.Windows.Forms.Label();
            this.textBoxDepthRecord2 = new System.Windows.Forms.TextBox();
            this.buttonVisible = new System.Windows.Forms.Button();
            this.buttonHidden = new System.Windows.Forms.Button();
            this.buttonHideAll = new System.Windows.Forms.Button();
            this.buttonShowAllData = new System.Windows.Forms.Button();
            this.buttonValidDepth = new System.Windows.Forms.Button();
            this.buttonInvalidDepth = new System.Windows.Forms.Button();
            this.panelDepth = new System.Windows.Forms.Panel();
            this.dataGridViewDataDB = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewSurveyData = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageFle = new System.Windows.Forms.TabPage();
            this.buttonOpenMasterFile = new System.Windows.Forms.Button();
            this.checkBoxWPRFilterMaster = new System.Windows.Forms.CheckBox();
            this.labelRangeMaster = new System.Windows.Forms.Label();
            this.textBoxMasterRecord1 = new System.Windows.Forms.TextBox();
            this.labelRangeMasterTo = new System.Windows.Forms.Label();
            this.textBoxMasterRecord2 = new System.Windows.Forms.TextBox();
            this.buttonVisibleMaster = new System.Windows.Forms.Button();
            this.buttonHiddenMaster = new System.Windows.Forms.Button();
            this.buttonHideAllMaster = new System.Windows.Forms.Button();
            this.buttonShowAllMaster = new System.Windows.Forms.Button();
            this.panelMaster = new System.Windows.Forms.Panel();
            this.treeViewMasterData = new System.Windows.Forms.TreeView();
            this.dataGridViewMaster = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn26 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn31 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.buttonOpenDirectionalFile = new System.Windows.Forms.Button();
            this.labelRangeDirectional = new System.Windows.Forms.Label();
            this.textBoxDirectionalRecord1 = new System.Windows.Forms.TextBox();
            this.labelRangeDirectionalTo = new System.Windows.Forms.Label();
            this.textBoxDirectionalRecord2 = new System.Windows.Forms.TextBox();
            this.buttonVisibleDirectional = new System.Windows.Forms.Button();
            this.buttonHiddenDirectional = new System.Windows.Forms.Button();
            this.buttonHideAllDirectional = new System.Windows.Forms.Button();
            this.buttonShowAllDirectional = new System.Windows.Forms.Button();
            this.panelDirectional = new System.Windows.Forms.Panel();
            this.dataGridViewDataDirectional = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn35 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn40 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonOpenGammaFile = new System.Windows.Forms.Button();
            this.labelGammaInterval = new System.Windows.Forms.Label();
            this.textBoxGammaInterval = new System.Windows.Forms.TextBox();
            this.labelRangeGamma = new System.Windows.Forms.Label();
            this.textBoxGammaRecord1 = new System.Windows.Forms.TextBox();
            this.labelRangeGammaTo = new System.Windows.Forms.Label();
            this.textBoxGammaRecord2 = new System.Windows.Forms.TextBox();
            this.buttonVisibleGamma = new System.Windows.Forms.Button();
            this.buttonHiddenGamma = new System.Windows.Forms.Button();
            this.buttonHideAllGamma = new System.Windows.Forms.Button();
            this.buttonShowAllGamma = new System.Windows.Forms.Button();
            this.panelGamma = new System.Windows.Forms.Panel();
            this.dataGridViewDataGamma = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn44 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn49 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.buttonOpenWPRFile = new System.Windows.Forms.Button();
            this.buttonWPRRaw = new System.Windows.Forms.Button();
            this.checkBoxWPRFilter = new System.Windows.Forms.CheckBox();
            this.buttonSetWPRFilter = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labelRangeWPR = new System.Windows.Forms.Label();
            this.textBoxWPRRecord1 = new System.Windows.Forms.TextBox();
            this.labelRangeWPRTo = new System.Windows.Forms.Label();
            this.textBoxWPRRecord2 = new System.Windows.Forms.TextBox();
            this.buttonVisibleWPR = new System.Windows.Forms.Button();
            this.buttonHiddenWPR = new System.Windows.Forms.Button();
            this.buttonHideAllWPR = new System.Windows.Forms.Button();
            this.buttonShowAllWPR = new System.Windows.Forms.Button();
            this.panelWPR = new System.Windows.Forms.Panel();
            this.dataGridViewWPR = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn53 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn54 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn55 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn56 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn57 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn58 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn59 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn61 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageWPR = new System.Windows.Forms.TabPage();
            this.buttonOpenTempFile = new System.Windows.Forms.Button();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.labelTempUnit = new System.Windows.Forms.Label();
            this.labelRangeTemp = new System.Windows.Forms.Label();
            this.textBoxTempRecord1 = new System.Windows.Forms.TextBox();
            this.labelRangeTempTo = new System.Windows.Forms.Label();
            this.textBoxTempRecord2 = new System.Windows.Forms.TextBox();
            this.buttonVisibleTemp = new System.Windows.Forms.Button();
            this.buttonHiddenTemp = new System.Windows.Forms.Button();
            this.buttonHideAllTemp = new System.Windows.Forms.Button();
            this.buttonShowAllTemp = new System.Windows.Forms.Button();
            this.panelTemp = new System.Windows.Forms.Panel();
            this.dataGridViewDataTemp = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn62 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn63 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn64 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn65 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn66 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn67 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn68 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn69 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn70 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageTemp = new System.Windows.Forms.TabPage();
            this.tabControlOpenFile = new System.Windows.Forms.TabControl();
            this.labelDrillingMode = new System.Windows.Forms.Label();
            this.comboBoxDrillingMode = new System.Windows.Forms.ComboBox();
            this.buttonSync = new System.Windows.Forms.Button();
            this.buttonSaveSelection = new System.Windows.Forms.Button();
            this.buttonLoadSelection = new System.Windows.Forms.Button();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.buttonClearAllData = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.panelControl = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.openFileDialogMemoryData = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogSelection = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogSelection = new System.Windows.Forms.SaveFileDialog();
            this.panelDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSurveyData)).BeginInit();
            this.tabPageFle.SuspendLayout();
            this.panelMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panelDirectional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataDirectional)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panelGamma.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataGamma)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.panelWPR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWPR)).BeginInit();
            this.tabPageWPR.SuspendLayout();
            this.panelTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataTemp)).BeginInit();
            this.tabPageTemp.SuspendLayout();
            this.tabControlOpenFile.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRun
            // 
            this.labelRun.AutoSize = true;
            this.labelRun.Location = new System.Drawing.Point(8, 10);
            this.labelRun.Name = "labelRun";
            this.labelRun.Size = new System.Drawing.Size(22, 13);
            this.labelRun.TabIndex = 0;
            this.labelRun.Text = "Run";
            // 
            // comboBoxRealtimeRun
            // 
            this.comboBoxRealtimeRun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRealtimeRun.FormattingEnabled = true;
            this.comboBoxRealtimeRun.Location = new System.Drawing.Point(62, 6);
            this.comboBoxRealtimeRun.Name = "comboBoxRealtimeRun";
            this.comboBoxRealtimeRun.Size = new System.Drawing.Size(184, 21);
            this.comboBoxRealtimeRun.TabIndex = 1;
            this.comboBoxRealtimeRun.SelectedIndexChanged += new System.EventHandler(this.comboBoxRealtimeRun_SelectedIndexChanged);
            // 
            // labelROPAStep
            // 
            this.labelROPAStep.AutoSize = true;
            this.labelROPAStep.Location = new System.Drawing.Point(256, 10);
            this.labelROPAStep.Name = "labelROPAStep";
            this.labelROPAStep.Size = new System.Drawing.Size(58, 13);
            this.labelROPAStep.TabIndex = 2;
            this.labelROPAStep.Text = "ROPA step";
            // 
            // textBoxROPAStep
            // 
            this.textBoxROPAStep.Location = new System.Drawing.Point(320, 7);
            this.textBoxROPAStep.Name = "textBoxROPAStep";
            this.textBoxROPAStep.Size = new System.Drawing.Size(60, 20);
            this.textBoxROPAStep.TabIndex = 3;
            this.textBoxROPAStep.Text = "1";
            // 
            // buttonOpenDataFile
            // 
            this.buttonOpenDataFile.Location = new System.Drawing.Point(390, 6);
            this.buttonOpenDataFile.Name = "buttonOpenDataFile";
            this.buttonOpenDataFile.Size = new System.Drawing.Size(110, 23);
            this.buttonOpenDataFile.TabIndex = 4;
            this.buttonOpenDataFile.Text = "Load Run Data";
            this.buttonOpenDataFile.UseVisualStyleBackColor = true;
            this.buttonOpenDataFile.Click += new System.EventHandler(this.buttonOpenDataFile_Click);
            // 
            // labelRangeDepth
            // 
            this.labelRangeDepth.AutoSize = true;
            this.labelRangeDepth.Location = new System.Drawing.Point(8, 42);
            this.labelRangeDepth.Name = "labelRangeDepth";
            this.labelRangeDepth.Size = new System.Drawing.Size(46, 13);
            this.labelRangeDepth.TabIndex = 5;
            this.labelRangeDepth.Text = "Records";
            // 
            // textBoxDepthRecord1
            // 
            this.textBoxDepthRecord1.Location = new System.Drawing.Point(62, 39);
            this.textBoxDepthRecord1.Name = "textBoxDepthRecord1";
            this.textBoxDepthRecord1.Size = new System.Drawing.Size(80, 20);
            this.textBoxDepthRecord1.TabIndex = 6;
            // 
            // labelRangeDepthTo
            // 
            this.labelRangeDepthTo.AutoSize = true;
            this.labelRangeDepthTo.Location = new System.Drawing.Point(146, 42);
            this.labelRangeDepthTo.Name = "labelRangeDepthTo";
            this.labelRangeDepthTo.Size = new System.Drawing.Size(16, 13);
            this.labelRangeDepthTo.TabIndex = 7;
            this.labelRangeDepthTo.Text = "to";
            // 
            // textBoxDepthRecord2
            // 
            this.textBoxDepthRecord2.Location = new System.Drawing.Point(166, 39);
            this.textBoxDepthRecord2.Name = "textBoxDepthRecord2";
            this.textBoxDepthRecord2.Size = new System.Drawing.Size(80, 20);
            this.textBoxDepthRecord2.TabIndex = 8;
            // 
            // buttonVisible
            // 
            this.buttonVisible.Location = new System.Drawing.Point(256, 38);
            this.buttonVisible.Name = "buttonVisible";
            this.buttonVisible.Size = new System.Drawing.Size(75, 23);
            this.buttonVisible.TabIndex = 9;
            this.buttonVisible.Text = "Visible";
            this.buttonVisible.UseVisualStyleBackColor = true;
            this.buttonVisible.Click += new System.EventHandler(this.buttonVisible_Click);
            // 
            // buttonHidden
            // 
            this.buttonHidden.Location = new System.Drawing.Point(337, 38);
            this.buttonHidden.Name = "buttonHidden";
            this.buttonHidden.Size = new System.Drawing.Size(75, 23);
            this.buttonHidden.TabIndex = 10;
            this.buttonHidden.Text = "Hidden";
            this.buttonHidden.UseVisualStyleBackColor = true;
            this.buttonHidden.Click += new System.EventHandler(this.buttonHidden_Click);
            // 
            // buttonHideAll
            // 
            this.buttonHideAll.Location = new System.Drawing.Point(418, 38);
            this.buttonHideAll.Name = "buttonHideAll";
            this.buttonHideAll.Size = new System.Drawing.Size(75, 23);
            this.buttonHideAll.TabIndex = 11;
            this.buttonHideAll.Text = "Hide All";
            this.buttonHideAll.UseVisualStyleBackColor = true;
            this.buttonHideAll.Click += new System.EventHandler(this.buttonHideAll_Click);
            // 
            // buttonShowAllData
            // 
            this.buttonShowAllData.Location = new System.Drawing.Point(499, 38);
            this.buttonShowAllData.Name = "buttonShowAllData";
            this.buttonShowAllData.Size = new System.Drawing.Size(75, 23);
            this.buttonShowAllData.TabIndex = 12;
            this.buttonShowAllData.Text = "Show All";
            this.buttonShowAllData.UseVisualStyleBackColor = true;
            this.buttonShowAllData.Click += new System.EventHandler(this.buttonShowAllData_Click);
            // 
            // buttonValidDepth
            // 
            this.buttonValidDepth.Location = new System.Drawing.Point(580, 38);
            this.buttonValidDepth.Name = "buttonValidDepth";
            this.buttonValidDepth.Size = new System.Drawing.Size(75, 23);
            this.buttonValidDepth.TabIndex = 13;
            this.buttonValidDepth.Text = "Valid";
            this.buttonValidDepth.UseVisualStyleBackColor = true;
            this.buttonValidDepth.Click += new System.EventHandler(this.buttonValidDepth_Click);
            // 
            // buttonInvalidDepth
            // 
            this.buttonInvalidDepth.Location = new System.Drawing.Point(661, 38);
            this.buttonInvalidDepth.Name = "buttonInvalidDepth";
            this.buttonInvalidDepth.Size = new System.Drawing.Size(75, 23);
            this.buttonInvalidDepth.TabIndex = 14;
            this.buttonInvalidDepth.Text = "Invalid";
            this.buttonInvalidDepth.UseVisualStyleBackColor = true;
            this.buttonInvalidDepth.Click += new System.EventHandler(this.buttonInvalidDepth_Click);
            // 
            // panelDepth
            // 
            this.panelDepth.Controls.Add(this.labelRun);
            this.panelDepth.Controls.Add(this.comboBoxRealtimeRun);
            this.panelDepth.Controls.Add(this.labelROPAStep);
            this.panelDepth.Controls.Add(this.textBoxROPAStep);
            this.panelDepth.Controls.Add(this.buttonOpenDataFile);
            this.panelDepth.Controls.Add(this.labelRangeDepth);
            this.panelDepth.Controls.Add(this.textBoxDepthRecord1);
            this.panelDepth.Controls.Add(this.labelRangeDepthTo);
            this.panelDepth.Controls.Add(this.textBoxDepthRecord2);
            this.panelDepth.Controls.Add(this.buttonVisible);
            this.panelDepth.Controls.Add(this.buttonHidden);
            this.panelDepth.Controls.Add(this.buttonHideAll);
            this.panelDepth.Controls.Add(this.buttonShowAllData);
            this.panelDepth.Controls.Add(this.buttonValidDepth);
            this.panelDepth.Controls.Add(this.buttonInvalidDepth);
            this.panelDepth.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDepth.Location = new System.Drawing.Point(0, 0);
            this.panelDepth.Name = "panelDepth";
            this.panelDepth.Size = new System.Drawing.Size(1248, 68);
            this.panelDepth.TabIndex = 0;
            // 
            // dataGridViewDataDB
            // 
            this.dataGridViewDataDB.AllowUserToAddRows = false;
            this.dataGridViewDataDB.AllowUserToDeleteRows = false;
            this.dataGridViewDataDB.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDataDB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataDB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewCheckBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9});
            this.dataGridViewDataDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataDB.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataDB.Name = "dataGridViewDataDB";
            this.dataGridViewDataDB.RowHeadersVisible = false;
            this.dataGridViewDataDB.Size = new System.Drawing.Size(1000, 400);
            this.dataGridViewDataDB.TabIndex = 1;
            this.dataGridViewDataDB.VirtualMode = true;
            this.dataGridViewDataDB.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataDB_CellValueNeeded);
            this.dataGridViewDataDB.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataDB_CellContentClick);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Record";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Date Time";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Depth";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "TVD";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 80;
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.HeaderText = "Visible";
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.Width = 50;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Drilling Mode";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 90;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Tag";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 80;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Value";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 90;
            // 
            // dataGridViewSurveyData
            // 
            this.dataGridViewSurveyData.AllowUserToAddRows = false;
            this.dataGridViewSurveyData.AllowUserToDeleteRows = false;
            this.dataGridViewSurveyData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewSurveyData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSurveyData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25});
            this.dataGridViewSurveyData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridViewSurveyData.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSurveyData.Name = "dataGridViewSurveyData";
            this.dataGridViewSurveyData.RowHeadersVisible = false;
            this.dataGridViewSurveyData.Size = new System.Drawing.Size(1248, 180);
            this.dataGridViewSurveyData.TabIndex = 2;
            this.dataGridViewSurveyData.VirtualMode = true;
            this.dataGridViewSurveyData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSurveyData_CellValueNeeded);
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Record";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 80;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Date Time";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 120;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Depth";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 80;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "TVD";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 80;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Valid";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 80;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "AZ";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 70;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "INC";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 70;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "DIP";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 70;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "GT";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 70;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "BT";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Width = 70;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.HeaderText = "GX";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Width = 70;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "GY";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Width = 70;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "GZ";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Width = 70;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.HeaderText = "BX";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Width = 70;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.HeaderText = "BY";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Width = 70;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.HeaderText = "BZ";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Width = 70;
            // 
            // tabPageFle
            // 
            this.tabPageFle.Controls.Add(this.dataGridViewDataDB);
            this.tabPageFle.Controls.Add(this.dataGridViewSurveyData);
            this.tabPageFle.Controls.Add(this.panelDepth);
            this.tabPageFle.Location = new System.Drawing.Point(4, 22);
            this.tabPageFle.Name = "tabPageFle";
            this.tabPageFle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFle.Size = new System.Drawing.Size(1256, 640);
            this.tabPageFle.TabIndex = 0;
            this.tabPageFle.Text = "Surface Depth";
            this.tabPageFle.UseVisualStyleBackColor = true;
            // 
            // buttonOpenMasterFile
            // 
            this.buttonOpenMasterFile.Location = new System.Drawing.Point(8, 6);
            this.buttonOpenMasterFile.Name = "buttonOpenMasterFile";
            this.buttonOpenMasterFile.Size = new System.Drawing.Size(130, 23);
            this.buttonOpenMasterFile.TabIndex = 0;
            this.buttonOpenMasterFile.Text = "Open Master File";
            this.buttonOpenMasterFile.UseVisualStyleBackColor = true;
            this.buttonOpenMasterFile.Click += new System.EventHandler(this.buttonOpenMasterFile_Click);
            // 
            // checkBoxWPRFilterMaster
            // 
            this.checkBoxWPRFilterMaster.AutoSize = true;
            this.checkBoxWPRFilterMaster.Location = new System.Drawing.Point(150, 10);
            this.checkBoxWPRFilterMaster.Name = "checkBoxWPRFilterMaster";
            this.checkBoxWPRFilterMaster.Size = new System.Drawing.Size(120, 17);
            this.checkBoxWPRFilterMaster.TabIndex = 1;
            this.checkBoxWPRFilterMaster.Text = "Filter resistivity";
            this.checkBoxWPRFilterMaster.UseVisualStyleBackColor = true;
            this.checkBoxWPRFilterMaster.CheckedChanged += new System.EventHandler(this.checkBoxWPRFilterMaster_CheckedChanged);
            // 
            // labelRangeMaster
            // 
            this.labelRangeMaster.AutoSize = true;
            this.labelRangeMaster.Location = new System.Drawing.Point(8, 42);
            this.labelRangeMaster.Name = "labelRangeMaster";
            this.labelRangeMaster.Size = new System.Drawing.Size(46, 13);
            this.labelRangeMaster.TabIndex = 2;
            this.labelRangeMaster.Text = "Records";
            // 
            // textBoxMasterRecord1
            // 
            this.textBoxMasterRecord1.Location = new System.Drawing.Point(62, 39);
            this.textBoxMasterRecord1.Name = "textBoxMasterRecord1";
            this.textBoxMasterRecord1.Size = new System.Drawing.Size(80, 20);
            this.textBoxMasterRecord1.TabIndex = 3;
            // 
            // labelRangeMasterTo
            // 
            this.labelRangeMasterTo.AutoSize = true;
            this.labelRangeMasterTo.Location = new System.Drawing.Point(146, 42);
            this.labelRangeMasterTo.Name = "labelRangeMasterTo";
            this.labelRangeMasterTo.Size = new System.Drawing.Size(16, 13);
            this.labelRangeMasterTo.TabIndex = 4;
            this.labelRangeMasterTo.Text = "to";
            // 
            // textBoxMasterRecord2
            // 
            this.textBoxMasterRecord2.Location = new System.Drawing.Point(166, 39);
            this.textBoxMasterRecord2.Name = "textBoxMasterRecord2";
            this.textBoxMasterRecord2.Size = new System.Drawing.Size(80, 20);
            this.textBoxMasterRecord2.TabIndex = 5;
            // 
            // buttonVisibleMaster
            // 
            this.buttonVisibleMaster.Location = new System.Drawing.Point(256, 38);
            this.buttonVisibleMaster.Name = "buttonVisibleMaster";
            this.buttonVisibleMaster.Size = new System.Drawing.Size(75, 23);
            this.buttonVisibleMaster.TabIndex = 6;
            this.buttonVisibleMaster.Text = "Visible";
            this.buttonVisibleMaster.UseVisualStyleBackColor = true;
            this.buttonVisibleMaster.Click += new System.EventHandler(this.buttonVisibleMaster_Click);
            // 
            // buttonHiddenMaster
            // 
            this.buttonHiddenMaster.Location = new System.Drawing.Point(337, 38);
            this.buttonHiddenMaster.Name = "buttonHiddenMaster";
            this.buttonHiddenMaster.Size = new System.Drawing.Size(75, 23);
            this.buttonHiddenMaster.TabIndex = 7;
            this.buttonHiddenMaster.Text = "Hidden";
            this.buttonHiddenMaster.UseVisualStyleBackColor = true;
            this.buttonHiddenMaster.Click += new System.EventHandler(this.buttonHiddenMaster_Click);
            // 
            // buttonHideAllMaster
            // 
            this.buttonHideAllMaster.Location = new System.Drawing.Point(418, 38);
            this.buttonHideAllMaster.Name = "buttonHideAllMaster";
            this.buttonHideAllMaster.Size = new System.Drawing.Size(75, 23);
            this.buttonHideAllMaster.TabIndex = 8;
            this.buttonHideAllMaster.Text = "Hide All";
            this.buttonHideAllMaster.UseVisualStyleBackColor = true;
            this.buttonHideAllMaster.Click += new System.EventHandler(this.buttonHideAllMaster_Click);
            // 
            // buttonShowAllMaster
            // 
            this.buttonShowAllMaster.Location = new System.Drawing.Point(499, 38);
            this.buttonShowAllMaster.Name = "buttonShowAllMaster";
            this.buttonShowAllMaster.Size = new System.Drawing.Size(75, 23);
            this.buttonShowAllMaster.TabIndex = 9;
            this.buttonShowAllMaster.Text = "Show All";
            this.buttonShowAllMaster.UseVisualStyleBackColor = true;
            this.buttonShowAllMaster.Click += new System.EventHandler(this.buttonShowAllMaster_Click);
            // 
            // panelMaster
            // 
            this.panelMaster.Controls.Add(this.buttonOpenMasterFile);
            this.panelMaster.Controls.Add(this.checkBoxWPRFilterMaster);
            this.panelMaster.Controls.Add(this.labelRangeMaster);
            this.panelMaster.Controls.Add(this.textBoxMasterRecord1);
            this.panelMaster.Controls.Add(this.labelRangeMasterTo);
            this.panelMaster.Controls.Add(this.textBoxMasterRecord2);
            this.panelMaster.Controls.Add(this.buttonVisibleMaster);
            this.panelMaster.Controls.Add(this.buttonHiddenMaster);
            this.panelMaster.Controls.Add(this.buttonHideAllMaster);
            this.panelMaster.Controls.Add(this.buttonShowAllMaster);
            this.panelMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMaster.Location = new System.Drawing.Point(0, 0);
            this.panelMaster.Name = "panelMaster";
            this.panelMaster.Size = new System.Drawing.Size(1248, 68);
            this.panelMaster.TabIndex = 0;
            // 
            // treeViewMasterData
            // 
            this.treeViewMasterData.CheckBoxes = true;
            this.treeViewMasterData.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewMasterData.Location = new System.Drawing.Point(3, 71);
            this.treeViewMasterData.Name = "treeViewMasterData";
            this.treeViewMasterData.Size = new System.Drawing.Size(200, 566);
            this.treeViewMasterData.TabIndex = 1;
            this.treeViewMasterData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMasterData_AfterCheck);
            this.treeViewMasterData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMasterData_AfterSelect);
            // 
            // dataGridViewMaster
            // 
            this.dataGridViewMaster.AllowUserToAddRows = false;
            this.dataGridViewMaster.AllowUserToDeleteRows = false;
            this.dataGridViewMaster.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn26,
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn30,
            this.dataGridViewCheckBoxColumn31,
            this.dataGridViewTextBoxColumn32,
            this.dataGridViewTextBoxColumn33,
            this.dataGridViewTextBoxColumn34});
            this.dataGridViewMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMaster.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewMaster.Name = "dataGridViewMaster";
            this.dataGridViewMaster.RowHeadersVisible = false;
            this.dataGridViewMaster.Size = new System.Drawing.Size(1000, 400);
            this.dataGridViewMaster.TabIndex = 2;
            this.dataGridViewMaster.VirtualMode = true;
            this.dataGridViewMaster.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewMaster_CellValueNeeded);
            this.dataGridViewMaster.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellContentClick);
            // 
            // dataGridViewCheckBoxColumn26
            // 
            this.dataGridViewCheckBoxColumn26.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn26.Name = "dataGridViewCheckBoxColumn26";
            this.dataGridViewCheckBoxColumn26.Width = 50;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.HeaderText = "Record";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            this.dataGridViewTextBoxColumn27.Width = 80;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.HeaderText = "Date Time";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.Width = 150;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.HeaderText = "Depth";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            this.dataGridViewTextBoxColumn29.Width = 80;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.HeaderText = "TVD";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            this.dataGridViewTextBoxColumn30.Width = 80;
            // 
            // dataGridViewCheckBoxColumn31
            // 
            this.dataGridViewCheckBoxColumn31.HeaderText = "Visible";
            this.dataGridViewCheckBoxColumn31.Name = "dataGridViewCheckBoxColumn31";
            this.dataGridViewCheckBoxColumn31.Width = 50;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.HeaderText = "Drilling Mode";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            this.dataGridViewTextBoxColumn32.Width = 90;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.HeaderText = "Tag";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            this.dataGridViewTextBoxColumn33.Width = 80;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.HeaderText = "Value";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            this.dataGridViewTextBoxColumn34.Width = 90;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridViewMaster);
            this.tabPage2.Controls.Add(this.treeViewMasterData);
            this.tabPage2.Controls.Add(this.panelMaster);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1256, 640);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Master";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // buttonOpenDirectionalFile
            // 
            this.buttonOpenDirectionalFile.Location = new System.Drawing.Point(8, 6);
            this.buttonOpenDirectionalFile.Name = "buttonOpenDirectionalFile";
            this.buttonOpenDirectionalFile.Size = new System.Drawing.Size(150, 23);
            this.buttonOpenDirectionalFile.TabIndex = 0;
            this.buttonOpenDirectionalFile.Text = "Open Directional File";
            this.buttonOpenDirectionalFile.UseVisualStyleBackColor = true;
            this.buttonOpenDirectionalFile.Click += new System.EventHandler(this.buttonOpenDirectionalFile_Click);
            // 
            // labelRangeDirectional
            // 
            this.labelRangeDirectional.AutoSize = true;
            this.labelRangeDirectional.Location = new System.Drawing.Point(8, 42);
            this.labelRangeDirectional.Name = "labelRangeDirectional";
            this.labelRangeDirectional.Size = new System.Drawing.Size(46, 13);
            this.labelRangeDirectional.TabIndex = 1;
            this.labelRangeDirectional.Text = "Records";
            // 
            // textBoxDirectionalRecord1
            // 
            this.textBoxDirectionalRecord1.Location = new System.Drawing.Point(62, 39);
            this.textBoxDirectionalRecord1.Name = "textBoxDirectionalRecord1";
            this.textBoxDirectionalRecord1.Size = new System.Drawing.Size(80, 20);
            this.textBoxDirectionalRecord1.TabIndex = 2;
            // 
            // labelRangeDirectionalTo
            // 
            this.labelRangeDirectionalTo.AutoSize = true;
            this.labelRangeDirectionalTo.Location = new System.Drawing.Point(146, 42);
            this.labelRangeDirectionalTo.Name = "labelRangeDirectionalTo";
            this.labelRangeDirectionalTo.Size = new System.Drawing.Size(16, 13);
            this.labelRangeDirectionalTo.TabIndex = 3;
            this.labelRangeDirectionalTo.Text = "to";
            // 
            // textBoxDirectionalRecord2
            // 
            this.textBoxDirectionalRecord2.Location = new System.Drawing.Point(166, 39);
            this.textBoxDirectionalRecord2.Name = "textBoxDirectionalRecord2";
            this.textBoxDirectionalRecord2.Size = new System.Drawing.Size(80, 20);
            this.textBoxDirectionalRecord2.TabIndex = 4;
            // 
            // buttonVisibleDirectional
            // 
            this.buttonVisibleDirectional.Location = new System.Drawing.Point(256, 38);
            this.buttonVisibleDirectional.Name = "buttonVisibleDirectional";
            this.buttonVisibleDirectional.Size = new System.Drawing.Size(75, 23);
            this.buttonVisibleDirectional.TabIndex = 5;
            this.buttonVisibleDirectional.Text = "Visible";
            this.buttonVisibleDirectional.UseVisualStyleBackColor = true;
            this.buttonVisibleDirectional.Click += new System.EventHandler(this.buttonVisibleDirectional_Click);
            // 
            // buttonHiddenDirectional
            // 
            this.buttonHiddenDirectional.Location = new System.Drawing.Point(337, 38);
            this.buttonHiddenDirectional.Name = "buttonHiddenDirectional";
            this.buttonHiddenDirectional.Size = new System.Drawing.Size(75, 23);
            this.buttonHiddenDirectional.TabIndex = 6;
            this.buttonHiddenDirectional.Text = "Hidden";
            this.buttonHiddenDirectional.UseVisualStyleBackColor = true;
            this.buttonHiddenDirectional.Click += new System.EventHandler(this.buttonHiddenDirectional_Click);
            // 
            // buttonHideAllDirectional
            // 
            this.buttonHideAllDirectional.Location = new System.Drawing.Point(418, 38);
            this.buttonHideAllDirectional.Name = "buttonHideAllDirectional";
            this.buttonHideAllDirectional.Size = new System.Drawing.Size(75, 23);
            this.buttonHideAllDirectional.TabIndex = 7;
            this.buttonHideAllDirectional.Text = "Hide All";
            this.buttonHideAllDirectional.UseVisualStyleBackColor = true;
            this.buttonHideAllDirectional.Click += new System.EventHandler(this.buttonHideAllDirectional_Click);
            // 
            // buttonShowAllDirectional
            // 
            this.buttonShowAllDirectional.Location = new System.Drawing.Point(499, 38);
            this.buttonShowAllDirectional.Name = "buttonShowAllDirectional";
            this.buttonShowAllDirectional.Size = new System.Drawing.Size(75, 23);
            this.buttonShowAllDirectional.TabIndex = 8;
            this.buttonShowAllDirectional.Text = "Show All";
            this.buttonShowAllDirectional.UseVisualStyleBackColor = true;
            this.buttonShowAllDirectional.Click += new System.EventHandler(this.buttonShowAllDirectional_Click);
            // 
            // panelDirectional
            // 
            this.panelDirectional.Controls.Add(this.buttonOpenDirectionalFile);
            this.panelDirectional.Controls.Add(this.labelRangeDirectional);
            this.panelDirectional.Controls.Add(this.textBoxDirectionalRecord1);
            this.panelDirectional.Controls.Add(this.labelRangeDirectionalTo);
            this.panelDirectional.Controls.Add(this.textBoxDirectionalRecord2);
            this.panelDirectional.Controls.Add(this.buttonVisibleDirectional);
            this.panelDirectional.Controls.Add(this.buttonHiddenDirectional);
            this.panelDirectional.Controls.Add(this.buttonHideAllDirectional);
            this.panelDirectional.Controls.Add(this.buttonShowAllDirectional);
            this.panelDirectional.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDirectional.Location = new System.Drawing.Point(0, 0);
            this.panelDirectional.Name = "panelDirectional";
            this.panelDirectional.Size = new System.Drawing.Size(1248, 68);
            this.panelDirectional.TabIndex = 0;
            // 
            // dataGridViewDataDirectional
            // 
            this.dataGridViewDataDirectional.AllowUserToAddRows = false;
            this.dataGridViewDataDirectional.AllowUserToDeleteRows = false;
            this.dataGridViewDataDirectional.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDataDirectional.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataDirectional.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn35,
            this.dataGridViewTextBoxColumn36,
            this.dataGridViewTextBoxColumn37,
            this.dataGridViewTextBoxColumn38,
            this.dataGridViewTextBoxColumn39,
            this.dataGridViewCheckBoxColumn40,
            this.dataGridViewTextBoxColumn41,
            this.dataGridViewTextBoxColumn42,
            this.dataGridViewTextBoxColumn43});
            this.dataGridViewDataDirectional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataDirectional.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataDirectional.Name = "dataGridViewDataDirectional";
            this.dataGridViewDataDirectional.RowHeadersVisible = false;
            this.dataGridViewDataDirectional.Size = new System.Drawing.Size(1000, 400);
            this.dataGridViewDataDirectional.TabIndex = 1;
            this.dataGridViewDataDirectional.VirtualMode = true;
            this.dataGridViewDataDirectional.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataDirectional_CellValueNeeded);
            this.dataGridViewDataDirectional.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataDirectional_CellContentClick);
            this.dataGridViewDataDirectional.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewDataDirectional_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewCheckBoxColumn35
            // 
            this.dataGridViewCheckBoxColumn35.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn35.Name = "dataGridViewCheckBoxColumn35";
            this.dataGridViewCheckBoxColumn35.Width = 50;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.HeaderText = "Record";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            this.dataGridViewTextBoxColumn36.Width = 80;
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.HeaderText = "Date Time";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            this.dataGridViewTextBoxColumn37.Width = 150;
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.HeaderText = "Depth";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            this.dataGridViewTextBoxColumn38.Width = 80;
            // 
            // dataGridViewTextBoxColumn39
            // 
            this.dataGridViewTextBoxColumn39.HeaderText = "TVD";
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.ReadOnly = true;
            this.dataGridViewTextBoxColumn39.Width = 80;
            // 
            // dataGridViewCheckBoxColumn40
            // 
            this.dataGridViewCheckBoxColumn40.HeaderText = "Visible";
            this.dataGridViewCheckBoxColumn40.Name = "dataGridViewCheckBoxColumn40";
            this.dataGridViewCheckBoxColumn40.Width = 50;
            // 
            // dataGridViewTextBoxColumn41
            // 
            this.dataGridViewTextBoxColumn41.HeaderText = "Drilling Mode";
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.ReadOnly = true;
            this.dataGridViewTextBoxColumn41.Width = 90;
            // 
            // dataGridViewTextBoxColumn42
            // 
            this.dataGridViewTextBoxColumn42.HeaderText = "Tag";
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.ReadOnly = true;
            this.dataGridViewTextBoxColumn42.Width = 80;
            // 
            // dataGridViewTextBoxColumn43
            // 
            this.dataGridViewTextBoxColumn43.HeaderText = "Value";
            this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            this.dataGridViewTextBoxColumn43.ReadOnly = true;
            this.dataGridViewTextBoxColumn43.Width = 90;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridViewDataDirectional);
            this.tabPage3.Controls.Add(this.panelDirectional);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1256, 640);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Directional";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonOpenGammaFile
            // 
            this.buttonOpenGammaFile.Location = new System.Drawing.Point(8, 6);
            this.buttonOpenGammaFile.Name = "buttonOpenGammaFile";
            this.buttonOpenGammaFile.Size = new System.Drawing.Size(150, 23);
            this.buttonOpenGammaFile.TabIndex = 0;
            this.buttonOpenGammaFile.Text = "Open Gamma File";
            this.buttonOpenGammaFile.UseVisualStyleBackColor = true;
            this.buttonOpenGammaFile.Click += new System.EventHandler(this.buttonOpenGammaFile_Click);
            // 
            // labelGammaInterval
            // 
            this.labelGammaInterval.AutoSize = true;
            this.labelGammaInterval.Location = new System.Drawing.Point(170, 10);
            this.labelGammaInterval.Name = "labelGammaInterval";
            this.labelGammaInterval.Size = new System.Drawing.Size(76, 13);
            this.labelGammaInterval.TabIndex = 1;
            this.labelGammaInterval.Text = "Interval (s)";
            // 
            // textBoxGammaInterval
            // 
            this.textBoxGammaInterval.Location = new System.Drawing.Point(240, 7);
            this.textBoxGammaInterval.Name = "textBoxGammaInterval";
            this.textBoxGammaInterval.Size = new System.Drawing.Size(60, 20);
            this.textBoxGammaInterval.TabIndex = 2;
            this.textBoxGammaInterval.Text = "10";
            this.textBoxGammaInterval.TextChanged += new System.EventHandler(this.textBoxGammaInterval_TextChanged);
            // 
            // labelRangeGamma
            // 
            this.labelRangeGamma.AutoSize = true;
            this.labelRangeGamma.Location = new System.Drawing.Point(8, 42);
            this.labelRangeGamma.Name = "labelRangeGamma";
            this.labelRangeGamma.Size = new System.Drawing.Size(46, 13);
            this.labelRangeGamma.TabIndex = 3;
            this.labelRangeGamma.Text = "Records";
            // 
            // textBoxGammaRecord1
            // 
            this.textBoxGammaRecord1.Location = new System.Drawing.Point(62, 39);
            this.textBoxGammaRecord1.Name = "textBoxGammaRecord1";
            this.textBoxGammaRecord1.Size = new System.Drawing.Size(80, 20);
            this.textBoxGammaRecord1.TabIndex = 4;
            // 
            // labelRangeGammaTo
            // 
            this.labelRangeGammaTo.AutoSize = true;
            this.labelRangeGammaTo.Location = new System.Drawing.Point(146, 42);
            this.labelRangeGammaTo.Name = "labelRangeGammaTo";
            this.labelRangeGammaTo.Size = new System.Drawing.Size(16, 13);
            this.labelRangeGammaTo.TabIndex = 5;
            this.labelRangeGammaTo.Text = "to";
            // 
            // textBoxGammaRecord2
            // 
            this.textBoxGammaRecord2.Location = new System.Drawing.Point(166, 39);
            this.textBoxGammaRecord2.Name = "textBoxGammaRecord2";
            this.textBoxGammaRecord2.Size = new System.Drawing.Size(80, 20);
            this.textBoxGammaRecord2.TabIndex = 6;
            // 
            // buttonVisibleGamma
            // 
            this.buttonVisibleGamma.Location = new System.Drawing.Point(256, 38);
            this.buttonVisibleGamma.Name = "buttonVisibleGamma";
            this.buttonVisibleGamma.Size = new System.Drawing.Size(75, 23);
            this.buttonVisibleGamma.TabIndex = 7;
            this.buttonVisibleGamma.Text = "Visible";
            this.buttonVisibleGamma.UseVisualStyleBackColor = true;
            this.buttonVisibleGamma.Click += new System.EventHandler(this.buttonVisibleGamma_Click);
            // 
            // buttonHiddenGamma
            // 
            this.buttonHiddenGamma.Location = new System.Drawing.Point(337, 38);
            this.buttonHiddenGamma.Name = "buttonHiddenGamma";
            this.buttonHiddenGamma.Size = new System.Drawing.Size(75, 23);
            this.buttonHiddenGamma.TabIndex = 8;
            this.buttonHiddenGamma.Text = "Hidden";
            this.buttonHiddenGamma.UseVisualStyleBackColor = true;
            this.buttonHiddenGamma.Click += new System.EventHandler(this.buttonHiddenGamma_Click);
            // 
            // buttonHideAllGamma
            // 
            this.buttonHideAllGamma.Location = new System.Drawing.Point(418, 38);
            this.buttonHideAllGamma.Name = "buttonHideAllGamma";
            this.buttonHideAllGamma.Size = new System.Drawing.Size(75, 23);
            this.buttonHideAllGamma.TabIndex = 9;
            this.buttonHideAllGamma.Text = "Hide All";
            this.buttonHideAllGamma.UseVisualStyleBackColor = true;
            this.buttonHideAllGamma.Click += new System.EventHandler(this.buttonHideAllGamma_Click);
            // 
            // buttonShowAllGamma
            // 
            this.buttonShowAllGamma.Location = new System.Drawing.Point(499, 38);
            this.buttonShowAllGamma.Name = "buttonShowAllGamma";
            this.buttonShowAllGamma.Size = new System.Drawing.Size(75, 23);
            this.buttonShowAllGamma.TabIndex = 10;
            this.buttonShowAllGamma.Text = "Show All";
            this.buttonShowAllGamma.UseVisualStyleBackColor = true;
            this.buttonShowAllGamma.Click += new System.EventHandler(this.buttonShowAllGamma_Click);
            // 
            // panelGamma
            // 
            this.panelGamma.Controls.Add(this.buttonOpenGammaFile);
            this.panelGamma.Controls.Add(this.labelGammaInterval);
            this.panelGamma.Controls.Add(this.textBoxGammaInterval);
            this.panelGamma.Controls.Add(this.labelRangeGamma);
            this.panelGamma.Controls.Add(this.textBoxGammaRecord1);
            this.panelGamma.Controls.Add(this.labelRangeGammaTo);
            this.panelGamma.Controls.Add(this.textBoxGammaRecord2);
            this.panelGamma.Controls.Add(this.buttonVisibleGamma);
            this.panelGamma.Controls.Add(this.buttonHiddenGamma);
            this.panelGamma.Controls.Add(this.buttonHideAllGamma);
            this.panelGamma.Controls.Add(this.buttonShowAllGamma);
            this.panelGamma.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGamma.Location = new System.Drawing.Point(0, 0);
            this.panelGamma.Name = "panelGamma";
            this.panelGamma.Size = new System.Drawing.Size(1248, 68);
            this.panelGamma.TabIndex = 0;
            // 
            // dataGridViewDataGamma
            // 
            this.dataGridViewDataGamma.AllowUserToAddRows = false;
            this.dataGridViewDataGamma.AllowUserToDeleteRows = false;
            this.dataGridViewDataGamma.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDataGamma.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataGamma.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn44,
            this.dataGridViewTextBoxColumn45,
            this.dataGridViewTextBoxColumn46,
            this.dataGridViewTextBoxColumn47,
            this.dataGridViewTextBoxColumn48,
            this.dataGridViewCheckBoxColumn49,
            this.dataGridViewTextBoxColumn50,
            this.dataGridViewTextBoxColumn51,
            this.dataGridViewTextBoxColumn52});
            this.dataGridViewDataGamma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataGamma.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataGamma.Name = "dataGridViewDataGamma";
            this.dataGridViewDataGamma.RowHeadersVisible = false;
            this.dataGridViewDataGamma.Size = new System.Drawing.Size(1000, 400);
            this.dataGridViewDataGamma.TabIndex = 1;
            this.dataGridViewDataGamma.VirtualMode = true;
            this.dataGridViewDataGamma.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataGamma_CellValueNeeded);
            this.dataGridViewDataGamma.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataGamma_CellContentClick);
            this.dataGridViewDataGamma.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewDataGamma_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewCheckBoxColumn44
            // 
            this.dataGridViewCheckBoxColumn44.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn44.Name = "dataGridViewCheckBoxColumn44";
            this.dataGridViewCheckBoxColumn44.Width = 50;
            // 
            // dataGridViewTextBoxColumn45
            // 
            this.dataGridViewTextBoxColumn45.HeaderText = "Record";
            this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            this.dataGridViewTextBoxColumn45.ReadOnly = true;
            this.dataGridViewTextBoxColumn45.Width = 80;
            // 
            // dataGridViewTextBoxColumn46
            // 
            this.dataGridViewTextBoxColumn46.HeaderText = "Date Time";
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            this.dataGridViewTextBoxColumn46.ReadOnly = true;
            this.dataGridViewTextBoxColumn46.Width = 150;
            // 
            // dataGridViewTextBoxColumn47
            // 
            this.dataGridViewTextBoxColumn47.HeaderText = "Depth";
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            this.dataGridViewTextBoxColumn47.ReadOnly = true;
            this.dataGridViewTextBoxColumn47.Width = 80;
            // 
            // dataGridViewTextBoxColumn48
            // 
            this.dataGridViewTextBoxColumn48.HeaderText = "TVD";
            this.dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
            this.dataGridViewTextBoxColumn48.ReadOnly = true;
            this.dataGridViewTextBoxColumn48.Width = 80;
            // 
            // dataGridViewCheckBoxColumn49
            // 
            this.dataGridViewCheckBoxColumn49.HeaderText = "Visible";
            this.dataGridViewCheckBoxColumn49.Name = "dataGridViewCheckBoxColumn49";
            this.dataGridViewCheckBoxColumn49.Width = 50;
            // 
            // dataGridViewTextBoxColumn50
            // 
            this.dataGridViewTextBoxColumn50.HeaderText = "Drilling Mode";
            this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            this.dataGridViewTextBoxColumn50.ReadOnly = true;
            this.dataGridViewTextBoxColumn50.Width = 90;
            // 
            // dataGridViewTextBoxColumn51
            // 
            this.dataGridViewTextBoxColumn51.HeaderText = "Tag";
            this.dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
            this.dataGridViewTextBoxColumn51.ReadOnly = true;
            this.dataGridViewTextBoxColumn51.Width = 80;
            // 
            // dataGridViewTextBoxColumn52
            // 
            this.dataGridViewTextBoxColumn52.HeaderText = "Value";
            this.dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
            this.dataGridViewTextBoxColumn52.ReadOnly = true;
            this.dataGridViewTextBoxColumn52.Width = 90;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridViewDataGamma);
            this.tabPage4.Controls.Add(this.panelGamma);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1256, 640);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Gamma";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // buttonOpenWPRFile
            // 
            this.buttonOpenWPRFile.Location = new System.Drawing.Point(8, 6);
            this.buttonOpenWPRFile.Name = "buttonOpenWPRFile";
            this.buttonOpenWPRFile.Size = new System.Drawing.Size(150, 23);
            this.buttonOpenWPRFile.TabIndex = 0;
            this.buttonOpenWPRFile.Text = "Open Resistivity File";
            this.buttonOpenWPRFile.UseVisualStyleBackColor = true;
            this.buttonOpenWPRFile.Click += new System.EventHandler(this.buttonOpenWPRFile_Click);
            // 
            // buttonWPRRaw
            // 
            this.buttonWPRRaw.Location = new System.Drawing.Point(164, 6);
            this.buttonWPRRaw.Name = "buttonWPRRaw";
            this.buttonWPRRaw.Size = new System.Drawing.Size(110, 23);
            this.buttonWPRRaw.TabIndex = 1;
            this.buttonWPRRaw.Text = "Open Raw File";
            this.buttonWPRRaw.UseVisualStyleBackColor = true;
            this.buttonWPRRaw.Click += new System.EventHandler(this.buttonWPRRaw_Click);
            // 
            // checkBoxWPRFilter
            // 
            this.checkBoxWPRFilter.AutoSize = true;
            this.checkBoxWPRFilter.Location = new System.Drawing.Point(286, 10);
            this.checkBoxWPRFilter.Name = "checkBoxWPRFilter";
            this.checkBoxWPRFilter.Size = new System.Drawing.Size(120, 17);
            this.checkBoxWPRFilter.TabIndex = 2;
            this.checkBoxWPRFilter.Text = "Filter resistivity";
            this.checkBoxWPRFilter.UseVisualStyleBackColor = true;
            this.checkBoxWPRFilter.CheckedChanged += new System.EventHandler(this.checkBoxWPRFilter_CheckedChanged);
            // 
            // buttonSetWPRFilter
            // 
            this.buttonSetWPRFilter.Location = new System.Drawing.Point(412, 6);
            this.buttonSetWPRFilter.Name = "buttonSetWPRFilter";
            this.buttonSetWPRFilter.Size = new System.Drawing.Size(110, 23);
            this.buttonSetWPRFilter.TabIndex = 3;
            this.buttonSetWPRFilter.Text = "Filter Settings";
            this.buttonSetWPRFilter.UseVisualStyleBackColor = true;
            this.buttonSetWPRFilter.Click += new System.EventHandler(this.buttonSetWPRFilter_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(528, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Test Library";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // labelRangeWPR
            // 
            this.labelRangeWPR.AutoSize = true;
            this.labelRangeWPR.Location = new System.Drawing.Point(8, 42);
            this.labelRangeWPR.Name = "labelRangeWPR";
            this.labelRangeWPR.Size = new System.Drawing.Size(46, 13);
            this.labelRangeWPR.TabIndex = 5;
            this.labelRangeWPR.Text = "Records";
            // 
            // textBoxWPRRecord1
            // 
            this.textBoxWPRRecord1.Location = new System.Drawing.Point(62, 39);
            this.textBoxWPRRecord1.Name = "textBoxWPRRecord1";
            this.textBoxWPRRecord1.Size = new System.Drawing.Size(80, 20);
            this.textBoxWPRRecord1.TabIndex = 6;
            // 
            // labelRangeWPRTo
            // 
            this.labelRangeWPRTo.AutoSize = true;
            this.labelRangeWPRTo.Location = new System.Drawing.Point(146, 42);
            this.labelRangeWPRTo.Name = "labelRangeWPRTo";
            this.labelRangeWPRTo.Size = new System.Drawing.Size(16, 13);
            this.labelRangeWPRTo.TabIndex = 7;
            this.labelRangeWPRTo.Text = "to";
            // 
            // textBoxWPRRecord2
            // 
            this.textBoxWPRRecord2.Location = new System.Drawing.Point(166, 39);
            this.textBoxWPRRecord2.Name = "textBoxWPRRecord2";
            this.textBoxWPRRecord2.Size = new System.Drawing.Size(80, 20);
            this.textBoxWPRRecord2.TabIndex = 8;
            // 
            // buttonVisibleWPR
            // 
            this.buttonVisibleWPR.Location = new System.Drawing.Point(256, 38);
            this.buttonVisibleWPR.Name = "buttonVisibleWPR";
            this.buttonVisibleWPR.Size = new System.Drawing.Size(75, 23);
            this.buttonVisibleWPR.TabIndex = 9;
            this.buttonVisibleWPR.Text = "Visible";
            this.buttonVisibleWPR.UseVisualStyleBackColor = true;
            this.buttonVisibleWPR.Click += new System.EventHandler(this.buttonVisibleWPR_Click);
            // 
            // buttonHiddenWPR
            // 
            this.buttonHiddenWPR.Location = new System.Drawing.Point(337, 38);
            this.buttonHiddenWPR.Name = "buttonHiddenWPR";
            this.buttonHiddenWPR.Size = new System.Drawing.Size(75, 23);
            this.buttonHiddenWPR.TabIndex = 10;
            this.buttonHiddenWPR.Text = "Hidden";
            this.buttonHiddenWPR.UseVisualStyleBackColor = true;
            this.buttonHiddenWPR.Click += new System.EventHandler(this.buttonHiddenWPR_Click);
            // 
            // buttonHideAllWPR
            // 
            this.buttonHideAllWPR.Location = new System.Drawing.Point(418, 38);
            this.buttonHideAllWPR.Name = "buttonHideAllWPR";
            this.buttonHideAllWPR.Size = new System.Drawing.Size(75, 23);
            this.buttonHideAllWPR.TabIndex = 11;
            this.buttonHideAllWPR.Text = "Hide All";
            this.buttonHideAllWPR.UseVisualStyleBackColor = true;
            this.buttonHideAllWPR.Click += new System.EventHandler(this.buttonHideAllWPR_Click);
            // 
            // buttonShowAllWPR
            // 
            this.buttonShowAllWPR.Location = new System.Drawing.Point(499, 38);
            this.buttonShowAllWPR.Name = "buttonShowAllWPR";
            this.buttonShowAllWPR.Size = new System.Drawing.Size(75, 23);
            this.buttonShowAllWPR.TabIndex = 12;
            this.buttonShowAllWPR.Text = "Show All";
            this.buttonShowAllWPR.UseVisualStyleBackColor = true;
            this.buttonShowAllWPR.Click += new System.EventHandler(this.buttonShowAllWPR_Click);
            // 
            // panelWPR
            // 
            this.panelWPR.Controls.Add(this.buttonOpenWPRFile);
            this.panelWPR.Controls.Add(this.buttonWPRRaw);
            this.panelWPR.Controls.Add(this.checkBoxWPRFilter);
            this.panelWPR.Controls.Add(this.buttonSetWPRFilter);
            this.panelWPR.Controls.Add(this.button1);
            this.panelWPR.Controls.Add(this.labelRangeWPR);
            this.panelWPR.Controls.Add(this.textBoxWPRRecord1);
            this.panelWPR.Controls.Add(this.labelRangeWPRTo);
            this.panelWPR.Controls.Add(this.textBoxWPRRecord2);
            this.panelWPR.Controls.Add(this.buttonVisibleWPR);
            this.panelWPR.Controls.Add(this.buttonHiddenWPR);
            this.panelWPR.Controls.Add(this.buttonHideAllWPR);
            this.panelWPR.Controls.Add(this.buttonShowAllWPR);
            this.panelWPR.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWPR.Location = new System.Drawing.Point(0, 0);
            this.panelWPR.Name = "panelWPR";
            this.panelWPR.Size = new System.Drawing.Size(1248, 68);
            this.panelWPR.TabIndex = 0;
            // 
            // dataGridViewWPR
            // 
            this.dataGridViewWPR.AllowUserToAddRows = false;
            this.dataGridViewWPR.AllowUserToDeleteRows = false;
            this.dataGridViewWPR.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewWPR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWPR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn53,
            this.dataGridViewTextBoxColumn54,
            this.dataGridViewTextBoxColumn55,
            this.dataGridViewTextBoxColumn56,
            this.dataGridViewTextBoxColumn57,
            this.dataGridViewCheckBoxColumn58,
            this.dataGridViewTextBoxColumn59,
            this.dataGridViewTextBoxColumn60,
            this.dataGridViewTextBoxColumn61});
            this.dataGridViewWPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewWPR.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewWPR.Name = "dataGridViewWPR";
            this.dataGridViewWPR.RowHeadersVisible = false;
            this.dataGridViewWPR.Size = new System.Drawing.Size(1000, 400);
            this.dataGridViewWPR.TabIndex = 1;
            this.dataGridViewWPR.VirtualMode = true;
            this.dataGridViewWPR.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewWPR_CellValueNeeded);
            this.dataGridViewWPR.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewWPR_CellContentClick);
            // 
            // dataGridViewCheckBoxColumn53
            // 
            this.dataGridViewCheckBoxColumn53.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn53.Name = "dataGridViewCheckBoxColumn53";
            this.dataGridViewCheckBoxColumn53.Width = 50;
            // 
            // dataGridViewTextBoxColumn54
            // 
            this.dataGridViewTextBoxColumn54.HeaderText = "Record";
            this.dataGridViewTextBoxColumn54.Name = "dataGridViewTextBoxColumn54";
            this.dataGridViewTextBoxColumn54.ReadOnly = true;
            this.dataGridViewTextBoxColumn54.Width = 80;
            // 
            // dataGridViewTextBoxColumn55
            // 
            this.dataGridViewTextBoxColumn55.HeaderText = "Date Time";
            this.dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            this.dataGridViewTextBoxColumn55.ReadOnly = true;
            this.dataGridViewTextBoxColumn55.Width = 150;
            // 
            // dataGridViewTextBoxColumn56
            // 
            this.dataGridViewTextBoxColumn56.HeaderText = "Depth";
            this.dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            this.dataGridViewTextBoxColumn56.ReadOnly = true;
            this.dataGridViewTextBoxColumn56.Width = 80;
            // 
            // dataGridViewTextBoxColumn57
            // 
            this.dataGridViewTextBoxColumn57.HeaderText = "TVD";
            this.dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            this.dataGridViewTextBoxColumn57.ReadOnly = true;
            this.dataGridViewTextBoxColumn57.Width = 80;
            // 
            // dataGridViewCheckBoxColumn58
            // 
            this.dataGridViewCheckBoxColumn58.HeaderText = "Visible";
            this.dataGridViewCheckBoxColumn58.Name = "dataGridViewCheckBoxColumn58";
            this.dataGridViewCheckBoxColumn58.Width = 50;
            // 
            // dataGridViewTextBoxColumn59
            // 
            this.dataGridViewTextBoxColumn59.HeaderText = "Drilling Mode";
            this.dataGridViewTextBoxColumn59.Name = "dataGridViewTextBoxColumn59";
            this.dataGridViewTextBoxColumn59.ReadOnly = true;
            this.dataGridViewTextBoxColumn59.Width = 90;
            // 
            // dataGridViewTextBoxColumn60
            // 
            this.dataGridViewTextBoxColumn60.HeaderText = "Tag";
            this.dataGridViewTextBoxColumn60.Name = "dataGridViewTextBoxColumn60";
            this.dataGridViewTextBoxColumn60.ReadOnly = true;
            this.dataGridViewTextBoxColumn60.Width = 80;
            // 
            // dataGridViewTextBoxColumn61
            // 
            this.dataGridViewTextBoxColumn61.HeaderText = "Value";
            this.dataGridViewTextBoxColumn61.Name = "dataGridViewTextBoxColumn61";
            this.dataGridViewTextBoxColumn61.ReadOnly = true;
            this.dataGridViewTextBoxColumn61.Width = 90;
            // 
            // tabPageWPR
            // 
            this.tabPageWPR.Controls.Add(this.dataGridViewWPR);
            this.tabPageWPR.Controls.Add(this.panelWPR);
            this.tabPageWPR.Location = new System.Drawing.Point(4, 22);
            this.tabPageWPR.Name = "tabPageWPR";
            this.tabPageWPR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWPR.Size = new System.Drawing.Size(1256, 640);
            this.tabPageWPR.TabIndex = 4;
            this.tabPageWPR.Text = "Resistivity";
            this.tabPageWPR.UseVisualStyleBackColor = true;
            // 
            // buttonOpenTempFile
            // 
            this.buttonOpenTempFile.Location = new System.Drawing.Point(8, 6);
            this.buttonOpenTempFile.Name = "buttonOpenTempFile";
            this.buttonOpenTempFile.Size = new System.Drawing.Size(150, 23);
            this.buttonOpenTempFile.TabIndex = 0;
            this.buttonOpenTempFile.Text = "Open Temperature File";
            this.buttonOpenTempFile.UseVisualStyleBackColor = true;
            this.buttonOpenTempFile.Click += new System.EventHandler(this.buttonOpenTempFile_Click);
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoSize = true;
            this.labelStartTime.Location = new System.Drawing.Point(170, 10);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(64, 13);
            this.labelStartTime.TabIndex = 1;
            this.labelStartTime.Text = "Start time";
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(230, 7);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerStartTime.TabIndex = 2;
            this.dateTimePickerStartTime.ValueChanged += new System.EventHandler(this.dateTimePickerStartTime_ValueChanged);
            // 
            // labelTempUnit
            // 
            this.labelTempUnit.AutoSize = true;
            this.labelTempUnit.Location = new System.Drawing.Point(390, 10);
            this.labelTempUnit.Name = "labelTempUnit";
            this.labelTempUnit.Size = new System.Drawing.Size(28, 13);
            this.labelTempUnit.TabIndex = 3;
            this.labelTempUnit.Text = "degC";
            // 
            // labelRangeTemp
            // 
            this.labelRangeTemp.AutoSize = true;
            this.labelRangeTemp.Location = new System.Drawing.Point(8, 42);
            this.labelRangeTemp.Name = "labelRangeTemp";
            this.labelRangeTemp.Size = new System.Drawing.Size(46, 13);
            this.labelRangeTemp.TabIndex = 4;
            this.labelRangeTemp.Text = "Records";
            // 
            // textBoxTempRecord1
            // 
            this.textBoxTempRecord1.Location = new System.Drawing.Point(62, 39);
            this.textBoxTempRecord1.Name = "textBoxTempRecord1";
            this.textBoxTempRecord1.Size = new System.Drawing.Size(80, 20);
            this.textBoxTempRecord1.TabIndex = 5;
            // 
            // labelRangeTempTo
            // 
            this.labelRangeTempTo.AutoSize = true;
            this.labelRangeTempTo.Location = new System.Drawing.Point(146, 42);
            this.labelRangeTempTo.Name = "labelRangeTempTo";
            this.labelRangeTempTo.Size = new System.Drawing.Size(16, 13);
            this.labelRangeTempTo.TabIndex = 6;
            this.labelRangeTempTo.Text = "to";
            // 
            // textBoxTempRecord2
            // 
            this.textBoxTempRecord2.Location = new System.Drawing.Point(166, 39);
            this.textBoxTempRecord2.Name = "textBoxTempRecord2";
            this.textBoxTempRecord2.Size = new System.Drawing.Size(80, 20);
            this.textBoxTempRecord2.TabIndex = 7;
            // 
            // buttonVisibleTemp
            // 
            this.buttonVisibleTemp.Location = new System.Drawing.Point(256, 38);
            this.buttonVisibleTemp.Name = "buttonVisibleTemp";
            this.buttonVisibleTemp.Size = new System.Drawing.Size(75, 23);
            this.buttonVisibleTemp.TabIndex = 8;
            this.buttonVisibleTemp.Text = "Visible";
            this.buttonVisibleTemp.UseVisualStyleBackColor = true;
            this.buttonVisibleTemp.Click += new System.EventHandler(this.buttonVisibleTemp_Click);
            // 
            // buttonHiddenTemp
            // 
            this.buttonHiddenTemp.Location = new System.Drawing.Point(337, 38);
            this.buttonHiddenTemp.Name = "buttonHiddenTemp";
            this.buttonHiddenTemp.Size = new System.Drawing.Size(75, 23);
            this.buttonHiddenTemp.TabIndex = 9;
            this.buttonHiddenTemp.Text = "Hidden";
            this.buttonHiddenTemp.UseVisualStyleBackColor = true;
            this.buttonHiddenTemp.Click += new System.EventHandler(this.buttonHiddenTemp_Click);
            // 
            // buttonHideAllTemp
            // 
            this.buttonHideAllTemp.Location = new System.Drawing.Point(418, 38);
            this.buttonHideAllTemp.Name = "buttonHideAllTemp";
            this.buttonHideAllTemp.Size = new System.Drawing.Size(75, 23);
            this.buttonHideAllTemp.TabIndex = 10;
            this.buttonHideAllTemp.Text = "Hide All";
            this.buttonHideAllTemp.UseVisualStyleBackColor = true;
            this.buttonHideAllTemp.Click += new System.EventHandler(this.buttonHideAllTemp_Click);
            // 
            // buttonShowAllTemp
            // 
            this.buttonShowAllTemp.Location = new System.Drawing.Point(499, 38);
            this.buttonShowAllTemp.Name = "buttonShowAllTemp";
            this.buttonShowAllTemp.Size = new System.Drawing.Size(75, 23);
            this.buttonShowAllTemp.TabIndex = 11;
            this.buttonShowAllTemp.Text = "Show All";
            this.buttonShowAllTemp.UseVisualStyleBackColor = true;
            this.buttonShowAllTemp.Click += new System.EventHandler(this.buttonShowAllTemp_Click);
            // 
            // panelTemp
            // 
            this.panelTemp.Controls.Add(this.buttonOpenTempFile);
            this.panelTemp.Controls.Add(this.labelStartTime);
            this.panelTemp.Controls.Add(this.dateTimePickerStartTime);
            this.panelTemp.Controls.Add(this.labelTempUnit);
            this.panelTemp.Controls.Add(this.labelRangeTemp);
            this.panelTemp.Controls.Add(this.textBoxTempRecord1);
            this.panelTemp.Controls.Add(this.labelRangeTempTo);
            this.panelTemp.Controls.Add(this.textBoxTempRecord2);
            this.panelTemp.Controls.Add(this.buttonVisibleTemp);
            this.panelTemp.Controls.Add(this.buttonHiddenTemp);
            this.panelTemp.Controls.Add(this.buttonHideAllTemp);
            this.panelTemp.Controls.Add(this.buttonShowAllTemp);
            this.panelTemp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTemp.Location = new System.Drawing.Point(0, 0);
            this.panelTemp.Name = "panelTemp";
            this.panelTemp.Size = new System.Drawing.Size(1248, 68);
            this.panelTemp.TabIndex = 0;
            // 
            // dataGridViewDataTemp
            // 
            this.dataGridViewDataTemp.AllowUserToAddRows = false;
            this.dataGridViewDataTemp.AllowUserToDeleteRows = false;
            this.dataGridViewDataTemp.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDataTemp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataTemp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn62,
            this.dataGridViewTextBoxColumn63,
            this.dataGridViewTextBoxColumn64,
            this.dataGridViewTextBoxColumn65,
            this.dataGridViewTextBoxColumn66,
            this.dataGridViewCheckBoxColumn67,
            this.dataGridViewTextBoxColumn68,
            this.dataGridViewTextBoxColumn69,
            this.dataGridViewTextBoxColumn70});
            this.dataGridViewDataTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataTemp.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataTemp.Name = "dataGridViewDataTemp";
            this.dataGridViewDataTemp.RowHeadersVisible = false;
            this.dataGridViewDataTemp.Size = new System.Drawing.Size(1000, 400);
            this.dataGridViewDataTemp.TabIndex = 1;
            this.dataGridViewDataTemp.VirtualMode = true;
            this.dataGridViewDataTemp.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataTemp_CellValueNeeded);
            this.dataGridViewDataTemp.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataTemp_CellContentClick);
            this.dataGridViewDataTemp.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewDataTemp_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewCheckBoxColumn62
            // 
            this.dataGridViewCheckBoxColumn62.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn62.Name = "dataGridViewCheckBoxColumn62";
            this.dataGridViewCheckBoxColumn62.Width = 50;
            // 
            // dataGridViewTextBoxColumn63
            // 
            this.dataGridViewTextBoxColumn63.HeaderText = "Record";
            this.dataGridViewTextBoxColumn63.Name = "dataGridViewTextBoxColumn63";
            this.dataGridViewTextBoxColumn63.ReadOnly = true;
            this.dataGridViewTextBoxColumn63.Width = 80;
            // 
            // dataGridViewTextBoxColumn64
            // 
            this.dataGridViewTextBoxColumn64.HeaderText = "Date Time";
            this.dataGridViewTextBoxColumn64.Name = "dataGridViewTextBoxColumn64";
            this.dataGridViewTextBoxColumn64.ReadOnly = true;
            this.dataGridViewTextBoxColumn64.Width = 150;
            // 
            // dataGridViewTextBoxColumn65
            // 
            this.dataGridViewTextBoxColumn65.HeaderText = "Depth";
            this.dataGridViewTextBoxColumn65.Name = "dataGridViewTextBoxColumn65";
            this.dataGridViewTextBoxColumn65.ReadOnly = true;
            this.dataGridViewTextBoxColumn65.Width = 80;
            // 
            // dataGridViewTextBoxColumn66
            // 
            this.dataGridViewTextBoxColumn66.HeaderText = "TVD";
            this.dataGridViewTextBoxColumn66.Name = "dataGridViewTextBoxColumn66";
            this.dataGridViewTextBoxColumn66.ReadOnly = true;
            this.dataGridViewTextBoxColumn66.Width = 80;
            // 
            // dataGridViewCheckBoxColumn67
            // 
            this.dataGridViewCheckBoxColumn67.HeaderText = "Visible";
            this.dataGridViewCheckBoxColumn67.Name = "dataGridViewCheckBoxColumn67";
            this.dataGridViewCheckBoxColumn67.Width = 50;
            // 
            // dataGridViewTextBoxColumn68
            // 
            this.dataGridViewTextBoxColumn68.HeaderText = "Drilling Mode";
            this.dataGridViewTextBoxColumn68.Name = "dataGridViewTextBoxColumn68";
            this.dataGridViewTextBoxColumn68.ReadOnly = true;
            this.dataGridViewTextBoxColumn68.Width = 90;
            // 
            // dataGridViewTextBoxColumn69
            // 
            this.dataGridViewTextBoxColumn69.HeaderText = "Tag";
            this.dataGridViewTextBoxColumn69.Name = "dataGridViewTextBoxColumn69";
            this.dataGridViewTextBoxColumn69.ReadOnly = true;
            this.dataGridViewTextBoxColumn69.Width = 80;
            // 
            // dataGridViewTextBoxColumn70
            // 
            this.dataGridViewTextBoxColumn70.HeaderText = "Value";
            this.dataGridViewTextBoxColumn70.Name = "dataGridViewTextBoxColumn70";
            this.dataGridViewTextBoxColumn70.ReadOnly = true;
            this.dataGridViewTextBoxColumn70.Width = 90;
            // 
            // tabPageTemp
            // 
            this.tabPageTemp.Controls.Add(this.dataGridViewDataTemp);
            this.tabPageTemp.Controls.Add(this.panelTemp);
            this.tabPageTemp.Location = new System.Drawing.Point(4, 22);
            this.tabPageTemp.Name = "tabPageTemp";
            this.tabPageTemp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTemp.Size = new System.Drawing.Size(1256, 640);
            this.tabPageTemp.TabIndex = 5;
            this.tabPageTemp.Text = "Temperature";
            this.tabPageTemp.UseVisualStyleBackColor = true;
            // 
            // tabControlOpenFile
            // 
            this.tabControlOpenFile.Controls.Add(this.tabPageFle);
            this.tabControlOpenFile.Controls.Add(this.tabPage2);
            this.tabControlOpenFile.Controls.Add(this.tabPage3);
            this.tabControlOpenFile.Controls.Add(this.tabPage4);
            this.tabControlOpenFile.Controls.Add(this.tabPageWPR);
            this.tabControlOpenFile.Controls.Add(this.tabPageTemp);
            this.tabControlOpenFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlOpenFile.Location = new System.Drawing.Point(0, 0);
            this.tabControlOpenFile.Name = "tabControlOpenFile";
            this.tabControlOpenFile.SelectedIndex = 0;
            this.tabControlOpenFile.Size = new System.Drawing.Size(1264, 666);
            this.tabControlOpenFile.TabIndex = 0;
            // 
            // labelDrillingMode
            // 
            this.labelDrillingMode.AutoSize = true;
            this.labelDrillingMode.Location = new System.Drawing.Point(8, 16);
            this.labelDrillingMode.Name = "labelDrillingMode";
            this.labelDrillingMode.Size = new System.Drawing.Size(82, 13);
            this.labelDrillingMode.TabIndex = 0;
            this.labelDrillingMode.Text = "Drilling mode";
            // 
            // comboBoxDrillingMode
            // 
            this.comboBoxDrillingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDrillingMode.FormattingEnabled = true;
            this.comboBoxDrillingMode.Items.AddRange(new object[] {
            "All",
            "Drilling",
            "Ream Out",
            "Ream In",
            "Trip I/O"});
            this.comboBoxDrillingMode.Location = new System.Drawing.Point(86, 12);
            this.comboBoxDrillingMode.Name = "comboBoxDrillingMode";
            this.comboBoxDrillingMode.Size = new System.Drawing.Size(110, 21);
            this.comboBoxDrillingMode.TabIndex = 1;
            this.comboBoxDrillingMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrillingMode_SelectedIndexChanged);
            // 
            // buttonSync
            // 
            this.buttonSync.Location = new System.Drawing.Point(210, 12);
            this.buttonSync.Name = "buttonSync";
            this.buttonSync.Size = new System.Drawing.Size(90, 23);
            this.buttonSync.TabIndex = 2;
            this.buttonSync.Text = "Sync";
            this.buttonSync.UseVisualStyleBackColor = true;
            this.buttonSync.Click += new System.EventHandler(this.buttonSync_Click);
            // 
            // buttonSaveSelection
            // 
            this.buttonSaveSelection.Location = new System.Drawing.Point(306, 12);
            this.buttonSaveSelection.Name = "buttonSaveSelection";
            this.buttonSaveSelection.Size = new System.Drawing.Size(100, 23);
            this.buttonSaveSelection.TabIndex = 3;
            this.buttonSaveSelection.Text = "Save Selection";
            this.buttonSaveSelection.UseVisualStyleBackColor = true;
            this.buttonSaveSelection.Click += new System.EventHandler(this.buttonSaveSelection_Click);
            // 
            // buttonLoadSelection
            // 
            this.buttonLoadSelection.Location = new System.Drawing.Point(412, 12);
            this.buttonLoadSelection.Name = "buttonLoadSelection";
            this.buttonLoadSelection.Size = new System.Drawing.Size(100, 23);
            this.buttonLoadSelection.TabIndex = 4;
            this.buttonLoadSelection.Text = "Load Selection";
            this.buttonLoadSelection.UseVisualStyleBackColor = true;
            this.buttonLoadSelection.Click += new System.EventHandler(this.buttonLoadSelection_Click);
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.Location = new System.Drawing.Point(518, 12);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(90, 23);
            this.buttonClearAll.TabIndex = 5;
            this.buttonClearAll.Text = "Clear";
            this.buttonClearAll.UseVisualStyleBackColor = true;
            this.buttonClearAll.Click += new System.EventHandler(this.buttonClearAll_Click);
            // 
            // buttonClearAllData
            // 
            this.buttonClearAllData.Location = new System.Drawing.Point(614, 12);
            this.buttonClearAllData.Name = "buttonClearAllData";
            this.buttonClearAllData.Size = new System.Drawing.Size(120, 23);
            this.buttonClearAllData.TabIndex = 6;
            this.buttonClearAllData.Text = "Clear Memory Data";
            this.buttonClearAllData.UseVisualStyleBackColor = true;
            this.buttonClearAllData.Click += new System.EventHandler(this.buttonClearAllData_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(740, 12);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(90, 23);
            this.buttonBack.TabIndex = 7;
            this.buttonBack.Text = "Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(1060, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 23);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "OK";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttoncancel
            // 
            this.buttoncancel.Location = new System.Drawing.Point(1160, 12);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(90, 23);
            this.buttoncancel.TabIndex = 9;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttoncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.labelDrillingMode);
            this.panelControl.Controls.Add(this.comboBoxDrillingMode);
            this.panelControl.Controls.Add(this.buttonSync);
            this.panelControl.Controls.Add(this.buttonSaveSelection);
            this.panelControl.Controls.Add(this.buttonLoadSelection);
            this.panelControl.Controls.Add(this.buttonClearAll);
            this.panelControl.Controls.Add(this.buttonClearAllData);
            this.panelControl.Controls.Add(this.buttonBack);
            this.panelControl.Controls.Add(this.buttonSave);
            this.panelControl.Controls.Add(this.buttoncancel);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(0, 666);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(1264, 46);
            this.panelControl.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 712);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(200, 16);
            this.toolStripProgressBar.Visible = false;
            // 
            // openFileDialogSelection
            // 
            this.openFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            // 
            // saveFileDialogSelection
            // 
            this.saveFileDialogSelection.DefaultExt = "sel";
            this.saveFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            // 
            // FormMemoryData
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttoncancel;
            this.ClientSize = new System.Drawing.Size(1264, 734);
            this.Controls.Add(this.tabControlOpenFile);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.Name = "FormMemoryData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Memory Data";
            this.Load += new System.EventHandler(this.FormMemoryData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWPR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataDirectional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSurveyData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataDB)).EndInit();
            this.panelDepth.ResumeLayout(false);
            this.panelDepth.PerformLayout();
            this.tabPageFle.ResumeLayout(false);
            this.panelMaster.ResumeLayout(false);
            this.panelMaster.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panelDirectional.ResumeLayout(false);
            this.panelDirectional.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panelGamma.ResumeLayout(false);
            this.panelGamma.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panelWPR.ResumeLayout(false);
            this.panelWPR.PerformLayout();
            this.tabPageWPR.ResumeLayout(false);
            this.panelTemp.ResumeLayout(false);
            this.panelTemp.PerformLayout();
            this.tabPageTemp.ResumeLayout(false);
            this.tabControlOpenFile.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelRun;
        private System.Windows.Forms.ComboBox comboBoxRealtimeRun;
        private System.Windows.Forms.Label labelROPAStep;
        private System.Windows.Forms.TextBox textBoxROPAStep;
        private System.Windows.Forms.Button buttonOpenDataFile;
        private System.Windows.Forms.Label labelRangeDepth;
        private System.Windows.Forms.TextBox textBoxDepthRecord1;
        private System.Windows.Forms.Label labelRangeDepthTo;
        private System.Windows.Forms.TextBox textBoxDepthRecord2;
        private System.Windows.Forms.Button buttonVisible;
        private System.Windows.Forms.Button buttonHidden;
        private System.Windows.Forms.Button buttonHideAll;
        private System.Windows.Forms.Button buttonShowAllData;
        private System.Windows.Forms.Button buttonValidDepth;
        private System.Windows.Forms.Button buttonInvalidDepth;
        private System.Windows.Forms.Panel panelDepth;
        private System.Windows.Forms.DataGridView dataGridViewDataDB;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridView dataGridViewSurveyData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.TabPage tabPageFle;
        private System.Windows.Forms.Button buttonOpenMasterFile;
        private System.Windows.Forms.CheckBox checkBoxWPRFilterMaster;
        private System.Windows.Forms.Label labelRangeMaster;
        private System.Windows.Forms.TextBox textBoxMasterRecord1;
        private System.Windows.Forms.Label labelRangeMasterTo;
        private System.Windows.Forms.TextBox textBoxMasterRecord2;
        private System.Windows.Forms.Button buttonVisibleMaster;
        private System.Windows.Forms.Button buttonHiddenMaster;
        private System.Windows.Forms.Button buttonHideAllMaster;
        private System.Windows.Forms.Button buttonShowAllMaster;
        private System.Windows.Forms.Panel panelMaster;
        private System.Windows.Forms.TreeView treeViewMasterData;
        private System.Windows.Forms.DataGridView dataGridViewMaster;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttonOpenDirectionalFile;
        private System.Windows.Forms.Label labelRangeDirectional;
        private System.Windows.Forms.TextBox textBoxDirectionalRecord1;
        private System.Windows.Forms.Label labelRangeDirectionalTo;
        private System.Windows.Forms.TextBox textBoxDirectionalRecord2;
        private System.Windows.Forms.Button buttonVisibleDirectional;
        private System.Windows.Forms.Button buttonHiddenDirectional;
        private System.Windows.Forms.Button buttonHideAllDirectional;
        private System.Windows.Forms.Button buttonShowAllDirectional;
        private System.Windows.Forms.Panel panelDirectional;
        private System.Windows.Forms.DataGridView dataGridViewDataDirectional;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn40;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button buttonOpenGammaFile;
        private System.Windows.Forms.Label labelGammaInterval;
        private System.Windows.Forms.TextBox textBoxGammaInterval;
        private System.Windows.Forms.Label labelRangeGamma;
        private System.Windows.Forms.TextBox textBoxGammaRecord1;
        private System.Windows.Forms.Label labelRangeGammaTo;
        private System.Windows.Forms.TextBox textBoxGammaRecord2;
        private System.Windows.Forms.Button buttonVisibleGamma;
        private System.Windows.Forms.Button buttonHiddenGamma;
        private System.Windows.Forms.Button buttonHideAllGamma;
        private System.Windows.Forms.Button buttonShowAllGamma;
        private System.Windows.Forms.Panel panelGamma;
        private System.Windows.Forms.DataGridView dataGridViewDataGamma;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn44;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn49;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button buttonOpenWPRFile;
        private System.Windows.Forms.Button buttonWPRRaw;
        private System.Windows.Forms.CheckBox checkBoxWPRFilter;
        private System.Windows.Forms.Button buttonSetWPRFilter;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelRangeWPR;
        private System.Windows.Forms.TextBox textBoxWPRRecord1;
        private System.Windows.Forms.Label labelRangeWPRTo;
        private System.Windows.Forms.TextBox textBoxWPRRecord2;
        private System.Windows.Forms.Button buttonVisibleWPR;
        private System.Windows.Forms.Button buttonHiddenWPR;
        private System.Windows.Forms.Button buttonHideAllWPR;
        private System.Windows.Forms.Button buttonShowAllWPR;
        private System.Windows.Forms.Panel panelWPR;
        private System.Windows.Forms.DataGridView dataGridViewWPR;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn53;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn58;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn59;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn60;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn61;
        private System.Windows.Forms.TabPage tabPageWPR;
        private System.Windows.Forms.Button buttonOpenTempFile;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
        private System.Windows.Forms.Label labelTempUnit;
        private System.Windows.Forms.Label labelRangeTemp;
        private System.Windows.Forms.TextBox textBoxTempRecord1;
        private System.Windows.Forms.Label labelRangeTempTo;
        private System.Windows.Forms.TextBox textBoxTempRecord2;
        private System.Windows.Forms.Button buttonVisibleTemp;
        private System.Windows.Forms.Button buttonHiddenTemp;
        private System.Windows.Forms.Button buttonHideAllTemp;
        private System.Windows.Forms.Button buttonShowAllTemp;
        private System.Windows.Forms.Panel panelTemp;
        private System.Windows.Forms.DataGridView dataGridViewDataTemp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn62;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn66;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn67;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn68;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn69;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn70;
        private System.Windows.Forms.TabPage tabPageTemp;
        private System.Windows.Forms.TabControl tabControlOpenFile;
        private System.Windows.Forms.Label labelDrillingMode;
        private System.Windows.Forms.ComboBox comboBoxDrillingMode;
        private System.Windows.Forms.Button buttonSync;
        private System.Windows.Forms.Button buttonSaveSelection;
        private System.Windows.Forms.Button buttonLoadSelection;
        private System.Windows.Forms.Button buttonClearAll;
        private System.Windows.Forms.Button buttonClearAllData;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttoncancel;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.OpenFileDialog openFileDialogMemoryData;
        private System.Windows.Forms.OpenFileDialog openFileDialogSelection;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSelection;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
