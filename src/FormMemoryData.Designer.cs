using System;
using System.Linq;

namespace TORMENEX
{
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using System;
    using System.Windows.Forms;
    using TestShared;
    using TestShared.Properties;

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
                    if (DataRecordShort1.recordnumber == this.depth1idxjob ||
                        DataRecordShort1.recordnumber == this.depth2idxjob)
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

            testNode = new TreeNode("GFT");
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
                    if (DataRecordShort1.recordnumber == this.depth1idxdirectional ||
                        DataRecordShort1.recordnumber == this.depth2idxdirectional)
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
                    if (DataRecordShort1.recordnumber == this.depth1idxwpr ||
                        DataRecordShort1.recordnumber == this.depth2idxwpr)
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
