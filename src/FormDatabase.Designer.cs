namespace TORMENEX
{
    partial class FormDatabase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLeft = new System.Windows.Forms.Panel();
            this.labelRun = new System.Windows.Forms.Label();
            this.comboBoxRun = new System.Windows.Forms.ComboBox();
            this.treeViewMasterData = new System.Windows.Forms.TreeView();
            this.labelROPAStep = new System.Windows.Forms.Label();
            this.textBoxROPAStep = new System.Windows.Forms.TextBox();
            this.buttonOpenDataFile = new System.Windows.Forms.Button();
            this.tabControlData = new System.Windows.Forms.TabControl();
            this.tabPageData = new System.Windows.Forms.TabPage();
            this.dataGridViewDataDB = new System.Windows.Forms.DataGridView();
            this.ColumnDBSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDBRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDBDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDBDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDBTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDBVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDBDrillingMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDBTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDBValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDataButtons = new System.Windows.Forms.Panel();
            this.buttonHideAll = new System.Windows.Forms.Button();
            this.buttonShowAllData = new System.Windows.Forms.Button();
            this.buttonLoadSelection = new System.Windows.Forms.Button();
            this.buttonSaveSelection = new System.Windows.Forms.Button();
            this.tabPageDepthData = new System.Windows.Forms.TabPage();
            this.dataGridViewDepthData = new System.Windows.Forms.DataGridView();
            this.ColumnDepthRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDepthDrillingMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageSurveyData = new System.Windows.Forms.TabPage();
            this.dataGridViewSurveyData = new System.Windows.Forms.DataGridView();
            this.ColumnSurveyRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyValid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnSurveyAZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyINC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyDIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyGT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyGY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyGZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyBX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyBY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyBZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageGamma = new System.Windows.Forms.TabPage();
            this.dataGridViewGamma = new System.Windows.Forms.DataGridView();
            this.ColumnGammaTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGammaDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGammaValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGammaTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelGammaButtons = new System.Windows.Forms.Panel();
            this.buttonAddRowTemp = new System.Windows.Forms.Button();
            this.buttonInsertRowTemp = new System.Windows.Forms.Button();
            this.buttonRemoveRowTemp = new System.Windows.Forms.Button();
            this.buttonSaveGamma = new System.Windows.Forms.Button();
            this.tabPageSurvey = new System.Windows.Forms.TabPage();
            this.dataGridViewSurvey = new System.Windows.Forms.DataGridView();
            this.ColumnExtraSurveyTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnExtraSurveyDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnExtraSurveyAZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnExtraSurveyINC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnExtraSurveyDIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnExtraSurveyTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSurveyButtons = new System.Windows.Forms.Panel();
            this.buttonAddSurvey = new System.Windows.Forms.Button();
            this.buttonInsertSurvey = new System.Windows.Forms.Button();
            this.buttonRemoveSurvey = new System.Windows.Forms.Button();
            this.buttonSaveSurvey = new System.Windows.Forms.Button();
            this.panelControl = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.statusStripDatabase = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.openFileDialogSelection = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogSelection = new System.Windows.Forms.SaveFileDialog();
            this.panelLeft.SuspendLayout();
            this.tabControlData.SuspendLayout();
            this.tabPageData.SuspendLayout();
            this.tabPageDepthData.SuspendLayout();
            this.tabPageSurveyData.SuspendLayout();
            this.tabPageGamma.SuspendLayout();
            this.tabPageSurvey.SuspendLayout();
            this.panelDataButtons.SuspendLayout();
            this.panelGammaButtons.SuspendLayout();
            this.panelSurveyButtons.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.statusStripDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDepthData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSurveyData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSurvey)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.buttonOpenDataFile);
            this.panelLeft.Controls.Add(this.textBoxROPAStep);
            this.panelLeft.Controls.Add(this.labelROPAStep);
            this.panelLeft.Controls.Add(this.treeViewMasterData);
            this.panelLeft.Controls.Add(this.comboBoxRun);
            this.panelLeft.Controls.Add(this.labelRun);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(220, 651);
            this.panelLeft.TabIndex = 0;
            // 
            // labelRun
            // 
            this.labelRun.AutoSize = true;
            this.labelRun.Location = new System.Drawing.Point(8, 11);
            this.labelRun.Name = "labelRun";
            this.labelRun.Size = new System.Drawing.Size(27, 13);
            this.labelRun.TabIndex = 0;
            this.labelRun.Text = "Run:";
            // 
            // comboBoxRun
            // 
            this.comboBoxRun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRun.FormattingEnabled = true;
            this.comboBoxRun.Location = new System.Drawing.Point(44, 8);
            this.comboBoxRun.Name = "comboBoxRun";
            this.comboBoxRun.Size = new System.Drawing.Size(170, 21);
            this.comboBoxRun.TabIndex = 1;
            // 
            // treeViewMasterData
            // 
            this.treeViewMasterData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewMasterData.CheckBoxes = true;
            this.treeViewMasterData.Location = new System.Drawing.Point(8, 35);
            this.treeViewMasterData.Name = "treeViewMasterData";
            this.treeViewMasterData.Size = new System.Drawing.Size(206, 520);
            this.treeViewMasterData.TabIndex = 2;
            this.treeViewMasterData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMasterData_AfterCheck);
            // 
            // labelROPAStep
            // 
            this.labelROPAStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelROPAStep.AutoSize = true;
            this.labelROPAStep.Location = new System.Drawing.Point(8, 567);
            this.labelROPAStep.Name = "labelROPAStep";
            this.labelROPAStep.Size = new System.Drawing.Size(84, 13);
            this.labelROPAStep.TabIndex = 3;
            this.labelROPAStep.Text = "ROPA step (m/ft):";
            // 
            // textBoxROPAStep
            // 
            this.textBoxROPAStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxROPAStep.Location = new System.Drawing.Point(124, 564);
            this.textBoxROPAStep.Name = "textBoxROPAStep";
            this.textBoxROPAStep.Size = new System.Drawing.Size(90, 20);
            this.textBoxROPAStep.TabIndex = 4;
            this.textBoxROPAStep.Text = "1";
            // 
            // buttonOpenDataFile
            // 
            this.buttonOpenDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOpenDataFile.UseVisualStyleBackColor = true;
            this.buttonOpenDataFile.Location = new System.Drawing.Point(8, 600);
            this.buttonOpenDataFile.Name = "buttonOpenDataFile";
            this.buttonOpenDataFile.Size = new System.Drawing.Size(206, 30);
            this.buttonOpenDataFile.TabIndex = 5;
            this.buttonOpenDataFile.Text = "Load Data";
            this.buttonOpenDataFile.Click += new System.EventHandler(this.buttonOpenDataFile_Click);
            // 
            // tabControlData
            // 
            this.tabControlData.Controls.Add(this.tabPageData);
            this.tabControlData.Controls.Add(this.tabPageDepthData);
            this.tabControlData.Controls.Add(this.tabPageSurveyData);
            this.tabControlData.Controls.Add(this.tabPageGamma);
            this.tabControlData.Controls.Add(this.tabPageSurvey);
            this.tabControlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlData.Location = new System.Drawing.Point(220, 0);
            this.tabControlData.Name = "tabControlData";
            this.tabControlData.SelectedIndex = 0;
            this.tabControlData.Size = new System.Drawing.Size(964, 651);
            this.tabControlData.TabIndex = 1;
            // 
            // tabPageData
            // 
            this.tabPageData.Controls.Add(this.dataGridViewDataDB);
            this.tabPageData.Controls.Add(this.panelDataButtons);
            this.tabPageData.Location = new System.Drawing.Point(4, 22);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageData.Size = new System.Drawing.Size(956, 625);
            this.tabPageData.TabIndex = 0;
            this.tabPageData.Text = "Data";
            this.tabPageData.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDataDB
            // 
            this.dataGridViewDataDB.AllowUserToAddRows = false;
            this.dataGridViewDataDB.AllowUserToDeleteRows = false;
            this.dataGridViewDataDB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataDB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDBSelect,
            this.ColumnDBRecord,
            this.ColumnDBDateTime,
            this.ColumnDBDepth,
            this.ColumnDBTVD,
            this.ColumnDBVisible,
            this.ColumnDBDrillingMode,
            this.ColumnDBTag,
            this.ColumnDBValue});
            this.dataGridViewDataDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataDB.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDataDB.Name = "dataGridViewDataDB";
            this.dataGridViewDataDB.RowHeadersWidth = 24;
            this.dataGridViewDataDB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDataDB.Size = new System.Drawing.Size(950, 579);
            this.dataGridViewDataDB.TabIndex = 0;
            this.dataGridViewDataDB.VirtualMode = true;
            this.dataGridViewDataDB.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataDB_CellContentClick);
            this.dataGridViewDataDB.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataDB_CellValueNeeded);
            this.dataGridViewDataDB.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewDataDepth_CurrentCellDirtyStateChanged);
            // 
            // ColumnDBSelect
            // 
            this.ColumnDBSelect.HeaderText = "Select";
            this.ColumnDBSelect.Name = "ColumnDBSelect";
            this.ColumnDBSelect.ReadOnly = true;
            this.ColumnDBSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBSelect.Width = 55;
            // 
            // ColumnDBRecord
            // 
            this.ColumnDBRecord.HeaderText = "Record";
            this.ColumnDBRecord.Name = "ColumnDBRecord";
            this.ColumnDBRecord.ReadOnly = true;
            this.ColumnDBRecord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBRecord.Width = 80;
            // 
            // ColumnDBDateTime
            // 
            this.ColumnDBDateTime.HeaderText = "Date Time";
            this.ColumnDBDateTime.Name = "ColumnDBDateTime";
            this.ColumnDBDateTime.ReadOnly = true;
            this.ColumnDBDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBDateTime.Width = 150;
            // 
            // ColumnDBDepth
            // 
            this.ColumnDBDepth.HeaderText = "Depth";
            this.ColumnDBDepth.Name = "ColumnDBDepth";
            this.ColumnDBDepth.ReadOnly = true;
            this.ColumnDBDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBDepth.Width = 80;
            // 
            // ColumnDBTVD
            // 
            this.ColumnDBTVD.HeaderText = "TVD";
            this.ColumnDBTVD.Name = "ColumnDBTVD";
            this.ColumnDBTVD.ReadOnly = true;
            this.ColumnDBTVD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBTVD.Width = 80;
            // 
            // ColumnDBVisible
            // 
            this.ColumnDBVisible.HeaderText = "Visible";
            this.ColumnDBVisible.Name = "ColumnDBVisible";
            this.ColumnDBVisible.ReadOnly = true;
            this.ColumnDBVisible.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBVisible.Width = 55;
            // 
            // ColumnDBDrillingMode
            // 
            this.ColumnDBDrillingMode.HeaderText = "Drilling Mode";
            this.ColumnDBDrillingMode.Name = "ColumnDBDrillingMode";
            this.ColumnDBDrillingMode.ReadOnly = true;
            this.ColumnDBDrillingMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBDrillingMode.Width = 80;
            // 
            // ColumnDBTag
            // 
            this.ColumnDBTag.HeaderText = "Tag";
            this.ColumnDBTag.Name = "ColumnDBTag";
            this.ColumnDBTag.ReadOnly = true;
            this.ColumnDBTag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBTag.Width = 80;
            // 
            // ColumnDBValue
            // 
            this.ColumnDBValue.HeaderText = "Value";
            this.ColumnDBValue.Name = "ColumnDBValue";
            this.ColumnDBValue.ReadOnly = true;
            this.ColumnDBValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDBValue.Width = 80;
            // 
            // panelDataButtons
            // 
            this.panelDataButtons.Controls.Add(this.buttonSaveSelection);
            this.panelDataButtons.Controls.Add(this.buttonLoadSelection);
            this.panelDataButtons.Controls.Add(this.buttonShowAllData);
            this.panelDataButtons.Controls.Add(this.buttonHideAll);
            this.panelDataButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataButtons.Location = new System.Drawing.Point(3, 582);
            this.panelDataButtons.Name = "panelDataButtons";
            this.panelDataButtons.Size = new System.Drawing.Size(950, 40);
            this.panelDataButtons.TabIndex = 1;
            // 
            // buttonHideAll
            // 
            this.buttonHideAll.Location = new System.Drawing.Point(6, 6);
            this.buttonHideAll.Name = "buttonHideAll";
            this.buttonHideAll.Size = new System.Drawing.Size(110, 28);
            this.buttonHideAll.TabIndex = 0;
            this.buttonHideAll.Text = "Hide All";
            this.buttonHideAll.UseVisualStyleBackColor = true;
            this.buttonHideAll.Click += new System.EventHandler(this.buttonHideAll_Click);
            // 
            // buttonShowAllData
            // 
            this.buttonShowAllData.Location = new System.Drawing.Point(122, 6);
            this.buttonShowAllData.Name = "buttonShowAllData";
            this.buttonShowAllData.Size = new System.Drawing.Size(110, 28);
            this.buttonShowAllData.TabIndex = 1;
            this.buttonShowAllData.Text = "Show All";
            this.buttonShowAllData.UseVisualStyleBackColor = true;
            this.buttonShowAllData.Click += new System.EventHandler(this.buttonShowAllData_Click);
            // 
            // buttonLoadSelection
            // 
            this.buttonLoadSelection.Location = new System.Drawing.Point(238, 6);
            this.buttonLoadSelection.Name = "buttonLoadSelection";
            this.buttonLoadSelection.Size = new System.Drawing.Size(110, 28);
            this.buttonLoadSelection.TabIndex = 2;
            this.buttonLoadSelection.Text = "Load Selection";
            this.buttonLoadSelection.UseVisualStyleBackColor = true;
            this.buttonLoadSelection.Click += new System.EventHandler(this.buttonLoadSelection_Click);
            // 
            // buttonSaveSelection
            // 
            this.buttonSaveSelection.Location = new System.Drawing.Point(354, 6);
            this.buttonSaveSelection.Name = "buttonSaveSelection";
            this.buttonSaveSelection.Size = new System.Drawing.Size(110, 28);
            this.buttonSaveSelection.TabIndex = 3;
            this.buttonSaveSelection.Text = "Save Selection";
            this.buttonSaveSelection.UseVisualStyleBackColor = true;
            this.buttonSaveSelection.Click += new System.EventHandler(this.buttonSaveSelection_Click);
            // 
            // tabPageDepthData
            // 
            this.tabPageDepthData.Controls.Add(this.dataGridViewDepthData);
            this.tabPageDepthData.Location = new System.Drawing.Point(4, 22);
            this.tabPageDepthData.Name = "tabPageDepthData";
            this.tabPageDepthData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDepthData.Size = new System.Drawing.Size(956, 625);
            this.tabPageDepthData.TabIndex = 1;
            this.tabPageDepthData.Text = "Depth Data";
            this.tabPageDepthData.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDepthData
            // 
            this.dataGridViewDepthData.AllowUserToAddRows = false;
            this.dataGridViewDepthData.AllowUserToDeleteRows = false;
            this.dataGridViewDepthData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDepthData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDepthRecord,
            this.ColumnDepthDateTime,
            this.ColumnDepthDepth,
            this.ColumnDepthTVD,
            this.ColumnDepthVisible,
            this.ColumnDepthDrillingMode,
            this.ColumnDepthTag,
            this.ColumnDepthValue});
            this.dataGridViewDepthData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDepthData.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDepthData.Name = "dataGridViewDepthData";
            this.dataGridViewDepthData.RowHeadersWidth = 24;
            this.dataGridViewDepthData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDepthData.Size = new System.Drawing.Size(950, 619);
            this.dataGridViewDepthData.TabIndex = 0;
            this.dataGridViewDepthData.VirtualMode = true;
            this.dataGridViewDepthData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDepthData_CellValueNeeded);
            // 
            // ColumnDepthRecord
            // 
            this.ColumnDepthRecord.HeaderText = "Record";
            this.ColumnDepthRecord.Name = "ColumnDepthRecord";
            this.ColumnDepthRecord.ReadOnly = true;
            this.ColumnDepthRecord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDepthRecord.Width = 80;
            // 
            // ColumnDepthDateTime
            // 
            this.ColumnDepthDateTime.HeaderText = "Date Time";
            this.ColumnDepthDateTime.Name = "ColumnDepthDateTime";
            this.ColumnDepthDateTime.ReadOnly = true;
            this.ColumnDepthDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDepthDateTime.Width = 150;
            // 
            // ColumnDepthDepth
            // 
            this.ColumnDepthDepth.HeaderText = "Depth";
            this.ColumnDepthDepth.Name = "ColumnDepthDepth";
            this.ColumnDepthDepth.ReadOnly = true;
            this.ColumnDepthDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDepthDepth.Width = 80;
            // 
            // ColumnDepthTVD
            // 
            this.ColumnDepthTVD.HeaderText = "TVD";
            this.ColumnDepthTVD.Name = "ColumnDepthTVD";
            this.ColumnDepthTVD.ReadOnly = true;
            this.ColumnDepthTVD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDepthTVD.Width = 80;
            // 
            // ColumnDepthVisible
            // 
            this.ColumnDepthVisible.HeaderText = "Visible";
            this.ColumnDepthVisible.Name = "ColumnDepthVisible";
            this.ColumnDepthVisible.ReadOnly = true;
            this.ColumnDepthVisible.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDepthVisible.Width = 55;
            // 
            // ColumnDepthDrillingMode
            // 
            this.ColumnDepthDrillingMode.HeaderText = "Drilling Mode";
            this.ColumnDepthDrillingMode.Name = "ColumnDepthDrillingMode";
            this.ColumnDepthDrillingMode.ReadOnly = true;
            this.ColumnDepthDrillingMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDepthDrillingMode.Width = 80;
            // 
            // ColumnDepthTag
            // 
            this.ColumnDepthTag.HeaderText = "Tag";
            this.ColumnDepthTag.Name = "ColumnDepthTag";
            this.ColumnDepthTag.ReadOnly = true;
            this.ColumnDepthTag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDepthTag.Width = 80;
            // 
            // ColumnDepthValue
            // 
            this.ColumnDepthValue.HeaderText = "Value";
            this.ColumnDepthValue.Name = "ColumnDepthValue";
            this.ColumnDepthValue.ReadOnly = true;
            this.ColumnDepthValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDepthValue.Width = 80;
            // 
            // tabPageSurveyData
            // 
            this.tabPageSurveyData.Controls.Add(this.dataGridViewSurveyData);
            this.tabPageSurveyData.Location = new System.Drawing.Point(4, 22);
            this.tabPageSurveyData.Name = "tabPageSurveyData";
            this.tabPageSurveyData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSurveyData.Size = new System.Drawing.Size(956, 625);
            this.tabPageSurveyData.TabIndex = 2;
            this.tabPageSurveyData.Text = "Survey Data";
            this.tabPageSurveyData.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSurveyData
            // 
            this.dataGridViewSurveyData.AllowUserToAddRows = false;
            this.dataGridViewSurveyData.AllowUserToDeleteRows = false;
            this.dataGridViewSurveyData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSurveyData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSurveyRecord,
            this.ColumnSurveyDateTime,
            this.ColumnSurveyDepth,
            this.ColumnSurveyTVD,
            this.ColumnSurveyValid,
            this.ColumnSurveyAZ,
            this.ColumnSurveyINC,
            this.ColumnSurveyDIP,
            this.ColumnSurveyGT,
            this.ColumnSurveyBT,
            this.ColumnSurveyGX,
            this.ColumnSurveyGY,
            this.ColumnSurveyGZ,
            this.ColumnSurveyBX,
            this.ColumnSurveyBY,
            this.ColumnSurveyBZ});
            this.dataGridViewSurveyData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSurveyData.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewSurveyData.Name = "dataGridViewSurveyData";
            this.dataGridViewSurveyData.RowHeadersWidth = 24;
            this.dataGridViewSurveyData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSurveyData.Size = new System.Drawing.Size(950, 619);
            this.dataGridViewSurveyData.TabIndex = 0;
            this.dataGridViewSurveyData.VirtualMode = true;
            this.dataGridViewSurveyData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSurveyData_CellValueNeeded);
            // 
            // ColumnSurveyRecord
            // 
            this.ColumnSurveyRecord.HeaderText = "Record";
            this.ColumnSurveyRecord.Name = "ColumnSurveyRecord";
            this.ColumnSurveyRecord.ReadOnly = true;
            this.ColumnSurveyRecord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyRecord.Width = 80;
            // 
            // ColumnSurveyDateTime
            // 
            this.ColumnSurveyDateTime.HeaderText = "Date Time";
            this.ColumnSurveyDateTime.Name = "ColumnSurveyDateTime";
            this.ColumnSurveyDateTime.ReadOnly = true;
            this.ColumnSurveyDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyDateTime.Width = 150;
            // 
            // ColumnSurveyDepth
            // 
            this.ColumnSurveyDepth.HeaderText = "Depth";
            this.ColumnSurveyDepth.Name = "ColumnSurveyDepth";
            this.ColumnSurveyDepth.ReadOnly = true;
            this.ColumnSurveyDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyDepth.Width = 80;
            // 
            // ColumnSurveyTVD
            // 
            this.ColumnSurveyTVD.HeaderText = "TVD";
            this.ColumnSurveyTVD.Name = "ColumnSurveyTVD";
            this.ColumnSurveyTVD.ReadOnly = true;
            this.ColumnSurveyTVD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyTVD.Width = 80;
            // 
            // ColumnSurveyValid
            // 
            this.ColumnSurveyValid.HeaderText = "Valid";
            this.ColumnSurveyValid.Name = "ColumnSurveyValid";
            this.ColumnSurveyValid.ReadOnly = true;
            this.ColumnSurveyValid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyValid.Width = 55;
            // 
            // ColumnSurveyAZ
            // 
            this.ColumnSurveyAZ.HeaderText = "AZ";
            this.ColumnSurveyAZ.Name = "ColumnSurveyAZ";
            this.ColumnSurveyAZ.ReadOnly = true;
            this.ColumnSurveyAZ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyAZ.Width = 80;
            // 
            // ColumnSurveyINC
            // 
            this.ColumnSurveyINC.HeaderText = "INC";
            this.ColumnSurveyINC.Name = "ColumnSurveyINC";
            this.ColumnSurveyINC.ReadOnly = true;
            this.ColumnSurveyINC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyINC.Width = 80;
            // 
            // ColumnSurveyDIP
            // 
            this.ColumnSurveyDIP.HeaderText = "DIP";
            this.ColumnSurveyDIP.Name = "ColumnSurveyDIP";
            this.ColumnSurveyDIP.ReadOnly = true;
            this.ColumnSurveyDIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyDIP.Width = 80;
            // 
            // ColumnSurveyGT
            // 
            this.ColumnSurveyGT.HeaderText = "GT";
            this.ColumnSurveyGT.Name = "ColumnSurveyGT";
            this.ColumnSurveyGT.ReadOnly = true;
            this.ColumnSurveyGT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyGT.Width = 80;
            // 
            // ColumnSurveyBT
            // 
            this.ColumnSurveyBT.HeaderText = "BT";
            this.ColumnSurveyBT.Name = "ColumnSurveyBT";
            this.ColumnSurveyBT.ReadOnly = true;
            this.ColumnSurveyBT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyBT.Width = 80;
            // 
            // ColumnSurveyGX
            // 
            this.ColumnSurveyGX.HeaderText = "GX";
            this.ColumnSurveyGX.Name = "ColumnSurveyGX";
            this.ColumnSurveyGX.ReadOnly = true;
            this.ColumnSurveyGX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyGX.Width = 80;
            // 
            // ColumnSurveyGY
            // 
            this.ColumnSurveyGY.HeaderText = "GY";
            this.ColumnSurveyGY.Name = "ColumnSurveyGY";
            this.ColumnSurveyGY.ReadOnly = true;
            this.ColumnSurveyGY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyGY.Width = 80;
            // 
            // ColumnSurveyGZ
            // 
            this.ColumnSurveyGZ.HeaderText = "GZ";
            this.ColumnSurveyGZ.Name = "ColumnSurveyGZ";
            this.ColumnSurveyGZ.ReadOnly = true;
            this.ColumnSurveyGZ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyGZ.Width = 80;
            // 
            // ColumnSurveyBX
            // 
            this.ColumnSurveyBX.HeaderText = "BX";
            this.ColumnSurveyBX.Name = "ColumnSurveyBX";
            this.ColumnSurveyBX.ReadOnly = true;
            this.ColumnSurveyBX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyBX.Width = 80;
            // 
            // ColumnSurveyBY
            // 
            this.ColumnSurveyBY.HeaderText = "BY";
            this.ColumnSurveyBY.Name = "ColumnSurveyBY";
            this.ColumnSurveyBY.ReadOnly = true;
            this.ColumnSurveyBY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyBY.Width = 80;
            // 
            // ColumnSurveyBZ
            // 
            this.ColumnSurveyBZ.HeaderText = "BZ";
            this.ColumnSurveyBZ.Name = "ColumnSurveyBZ";
            this.ColumnSurveyBZ.ReadOnly = true;
            this.ColumnSurveyBZ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSurveyBZ.Width = 80;
            // 
            // tabPageGamma
            // 
            this.tabPageGamma.Controls.Add(this.dataGridViewGamma);
            this.tabPageGamma.Controls.Add(this.panelGammaButtons);
            this.tabPageGamma.Location = new System.Drawing.Point(4, 22);
            this.tabPageGamma.Name = "tabPageGamma";
            this.tabPageGamma.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGamma.Size = new System.Drawing.Size(956, 625);
            this.tabPageGamma.TabIndex = 3;
            this.tabPageGamma.Text = "Manual Gamma";
            this.tabPageGamma.UseVisualStyleBackColor = true;
            // 
            // dataGridViewGamma
            // 
            this.dataGridViewGamma.AllowUserToAddRows = false;
            this.dataGridViewGamma.AllowUserToDeleteRows = false;
            this.dataGridViewGamma.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGamma.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnGammaTime,
            this.ColumnGammaDepth,
            this.ColumnGammaValue,
            this.ColumnGammaTVD});
            this.dataGridViewGamma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewGamma.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewGamma.Name = "dataGridViewGamma";
            this.dataGridViewGamma.RowHeadersWidth = 24;
            this.dataGridViewGamma.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGamma.Size = new System.Drawing.Size(950, 579);
            this.dataGridViewGamma.TabIndex = 0;
            this.dataGridViewGamma.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGamma_CellValueChanged);
            // 
            // ColumnGammaTime
            // 
            this.ColumnGammaTime.HeaderText = "Time";
            this.ColumnGammaTime.Name = "ColumnGammaTime";
            this.ColumnGammaTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnGammaTime.Width = 150;
            // 
            // ColumnGammaDepth
            // 
            this.ColumnGammaDepth.HeaderText = "Depth";
            this.ColumnGammaDepth.Name = "ColumnGammaDepth";
            this.ColumnGammaDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnGammaDepth.Width = 80;
            // 
            // ColumnGammaValue
            // 
            this.ColumnGammaValue.HeaderText = "Value";
            this.ColumnGammaValue.Name = "ColumnGammaValue";
            this.ColumnGammaValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnGammaValue.Width = 80;
            // 
            // ColumnGammaTVD
            // 
            this.ColumnGammaTVD.HeaderText = "TVD";
            this.ColumnGammaTVD.Name = "ColumnGammaTVD";
            this.ColumnGammaTVD.ReadOnly = true;
            this.ColumnGammaTVD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnGammaTVD.Width = 80;
            // 
            // panelGammaButtons
            // 
            this.panelGammaButtons.Controls.Add(this.buttonSaveGamma);
            this.panelGammaButtons.Controls.Add(this.buttonRemoveRowTemp);
            this.panelGammaButtons.Controls.Add(this.buttonInsertRowTemp);
            this.panelGammaButtons.Controls.Add(this.buttonAddRowTemp);
            this.panelGammaButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGammaButtons.Location = new System.Drawing.Point(3, 582);
            this.panelGammaButtons.Name = "panelGammaButtons";
            this.panelGammaButtons.Size = new System.Drawing.Size(950, 40);
            this.panelGammaButtons.TabIndex = 1;
            // 
            // buttonAddRowTemp
            // 
            this.buttonAddRowTemp.Location = new System.Drawing.Point(6, 6);
            this.buttonAddRowTemp.Name = "buttonAddRowTemp";
            this.buttonAddRowTemp.Size = new System.Drawing.Size(110, 28);
            this.buttonAddRowTemp.TabIndex = 0;
            this.buttonAddRowTemp.Text = "Add";
            this.buttonAddRowTemp.UseVisualStyleBackColor = true;
            this.buttonAddRowTemp.Click += new System.EventHandler(this.buttonAddRowTemp_Click);
            // 
            // buttonInsertRowTemp
            // 
            this.buttonInsertRowTemp.Location = new System.Drawing.Point(122, 6);
            this.buttonInsertRowTemp.Name = "buttonInsertRowTemp";
            this.buttonInsertRowTemp.Size = new System.Drawing.Size(110, 28);
            this.buttonInsertRowTemp.TabIndex = 1;
            this.buttonInsertRowTemp.Text = "Insert";
            this.buttonInsertRowTemp.UseVisualStyleBackColor = true;
            this.buttonInsertRowTemp.Click += new System.EventHandler(this.buttonInsertRowTemp_Click);
            // 
            // buttonRemoveRowTemp
            // 
            this.buttonRemoveRowTemp.Location = new System.Drawing.Point(238, 6);
            this.buttonRemoveRowTemp.Name = "buttonRemoveRowTemp";
            this.buttonRemoveRowTemp.Size = new System.Drawing.Size(110, 28);
            this.buttonRemoveRowTemp.TabIndex = 2;
            this.buttonRemoveRowTemp.Text = "Remove";
            this.buttonRemoveRowTemp.UseVisualStyleBackColor = true;
            this.buttonRemoveRowTemp.Click += new System.EventHandler(this.buttonRemoveRowTemp_Click);
            // 
            // buttonSaveGamma
            // 
            this.buttonSaveGamma.Location = new System.Drawing.Point(354, 6);
            this.buttonSaveGamma.Name = "buttonSaveGamma";
            this.buttonSaveGamma.Size = new System.Drawing.Size(110, 28);
            this.buttonSaveGamma.TabIndex = 3;
            this.buttonSaveGamma.Text = "Save Gamma";
            this.buttonSaveGamma.UseVisualStyleBackColor = true;
            this.buttonSaveGamma.Click += new System.EventHandler(this.buttonSaveGamma_Click);
            // 
            // tabPageSurvey
            // 
            this.tabPageSurvey.Controls.Add(this.dataGridViewSurvey);
            this.tabPageSurvey.Controls.Add(this.panelSurveyButtons);
            this.tabPageSurvey.Location = new System.Drawing.Point(4, 22);
            this.tabPageSurvey.Name = "tabPageSurvey";
            this.tabPageSurvey.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSurvey.Size = new System.Drawing.Size(956, 625);
            this.tabPageSurvey.TabIndex = 4;
            this.tabPageSurvey.Text = "Manual Survey";
            this.tabPageSurvey.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSurvey
            // 
            this.dataGridViewSurvey.AllowUserToAddRows = false;
            this.dataGridViewSurvey.AllowUserToDeleteRows = false;
            this.dataGridViewSurvey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSurvey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnExtraSurveyTime,
            this.ColumnExtraSurveyDepth,
            this.ColumnExtraSurveyAZ,
            this.ColumnExtraSurveyINC,
            this.ColumnExtraSurveyDIP,
            this.ColumnExtraSurveyTVD});
            this.dataGridViewSurvey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSurvey.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewSurvey.Name = "dataGridViewSurvey";
            this.dataGridViewSurvey.RowHeadersWidth = 24;
            this.dataGridViewSurvey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSurvey.Size = new System.Drawing.Size(950, 579);
            this.dataGridViewSurvey.TabIndex = 0;
            // 
            // ColumnExtraSurveyTime
            // 
            this.ColumnExtraSurveyTime.HeaderText = "Time";
            this.ColumnExtraSurveyTime.Name = "ColumnExtraSurveyTime";
            this.ColumnExtraSurveyTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnExtraSurveyTime.Width = 150;
            // 
            // ColumnExtraSurveyDepth
            // 
            this.ColumnExtraSurveyDepth.HeaderText = "Depth";
            this.ColumnExtraSurveyDepth.Name = "ColumnExtraSurveyDepth";
            this.ColumnExtraSurveyDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnExtraSurveyDepth.Width = 80;
            // 
            // ColumnExtraSurveyAZ
            // 
            this.ColumnExtraSurveyAZ.HeaderText = "AZ";
            this.ColumnExtraSurveyAZ.Name = "ColumnExtraSurveyAZ";
            this.ColumnExtraSurveyAZ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnExtraSurveyAZ.Width = 80;
            // 
            // ColumnExtraSurveyINC
            // 
            this.ColumnExtraSurveyINC.HeaderText = "INC";
            this.ColumnExtraSurveyINC.Name = "ColumnExtraSurveyINC";
            this.ColumnExtraSurveyINC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnExtraSurveyINC.Width = 80;
            // 
            // ColumnExtraSurveyDIP
            // 
            this.ColumnExtraSurveyDIP.HeaderText = "DIP";
            this.ColumnExtraSurveyDIP.Name = "ColumnExtraSurveyDIP";
            this.ColumnExtraSurveyDIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnExtraSurveyDIP.Width = 80;
            // 
            // ColumnExtraSurveyTVD
            // 
            this.ColumnExtraSurveyTVD.HeaderText = "TVD";
            this.ColumnExtraSurveyTVD.Name = "ColumnExtraSurveyTVD";
            this.ColumnExtraSurveyTVD.ReadOnly = true;
            this.ColumnExtraSurveyTVD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnExtraSurveyTVD.Width = 80;
            // 
            // panelSurveyButtons
            // 
            this.panelSurveyButtons.Controls.Add(this.buttonSaveSurvey);
            this.panelSurveyButtons.Controls.Add(this.buttonRemoveSurvey);
            this.panelSurveyButtons.Controls.Add(this.buttonInsertSurvey);
            this.panelSurveyButtons.Controls.Add(this.buttonAddSurvey);
            this.panelSurveyButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSurveyButtons.Location = new System.Drawing.Point(3, 582);
            this.panelSurveyButtons.Name = "panelSurveyButtons";
            this.panelSurveyButtons.Size = new System.Drawing.Size(950, 40);
            this.panelSurveyButtons.TabIndex = 1;
            // 
            // buttonAddSurvey
            // 
            this.buttonAddSurvey.Location = new System.Drawing.Point(6, 6);
            this.buttonAddSurvey.Name = "buttonAddSurvey";
            this.buttonAddSurvey.Size = new System.Drawing.Size(110, 28);
            this.buttonAddSurvey.TabIndex = 0;
            this.buttonAddSurvey.Text = "Add";
            this.buttonAddSurvey.UseVisualStyleBackColor = true;
            this.buttonAddSurvey.Click += new System.EventHandler(this.buttonAddSurvey_Click);
            // 
            // buttonInsertSurvey
            // 
            this.buttonInsertSurvey.Location = new System.Drawing.Point(122, 6);
            this.buttonInsertSurvey.Name = "buttonInsertSurvey";
            this.buttonInsertSurvey.Size = new System.Drawing.Size(110, 28);
            this.buttonInsertSurvey.TabIndex = 1;
            this.buttonInsertSurvey.Text = "Insert";
            this.buttonInsertSurvey.UseVisualStyleBackColor = true;
            this.buttonInsertSurvey.Click += new System.EventHandler(this.buttonInsertSurvey_Click);
            // 
            // buttonRemoveSurvey
            // 
            this.buttonRemoveSurvey.Location = new System.Drawing.Point(238, 6);
            this.buttonRemoveSurvey.Name = "buttonRemoveSurvey";
            this.buttonRemoveSurvey.Size = new System.Drawing.Size(110, 28);
            this.buttonRemoveSurvey.TabIndex = 2;
            this.buttonRemoveSurvey.Text = "Remove";
            this.buttonRemoveSurvey.UseVisualStyleBackColor = true;
            this.buttonRemoveSurvey.Click += new System.EventHandler(this.buttonRemoveSurvey_Click);
            // 
            // buttonSaveSurvey
            // 
            this.buttonSaveSurvey.Location = new System.Drawing.Point(354, 6);
            this.buttonSaveSurvey.Name = "buttonSaveSurvey";
            this.buttonSaveSurvey.Size = new System.Drawing.Size(110, 28);
            this.buttonSaveSurvey.TabIndex = 3;
            this.buttonSaveSurvey.Text = "Save Survey";
            this.buttonSaveSurvey.UseVisualStyleBackColor = true;
            this.buttonSaveSurvey.Click += new System.EventHandler(this.buttonSaveSurvey_Click);
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.buttoncancel);
            this.panelControl.Controls.Add(this.buttonSave);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(0, 651);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(1184, 45);
            this.panelControl.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.Location = new System.Drawing.Point(968, 8);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 28);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "OK";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttoncancel
            // 
            this.buttoncancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttoncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttoncancel.Location = new System.Drawing.Point(1076, 8);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(100, 28);
            this.buttoncancel.TabIndex = 1;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            // 
            // statusStripDatabase
            // 
            this.statusStripDatabase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar});
            this.statusStripDatabase.Location = new System.Drawing.Point(0, 696);
            this.statusStripDatabase.Name = "statusStripDatabase";
            this.statusStripDatabase.Size = new System.Drawing.Size(1184, 22);
            this.statusStripDatabase.TabIndex = 3;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(200, 16);
            // 
            // openFileDialogSelection
            // 
            this.openFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            // 
            // saveFileDialogSelection
            // 
            this.saveFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            // 
            // FormDatabase
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttoncancel;
            this.ClientSize = new System.Drawing.Size(1184, 718);
            this.Controls.Add(this.tabControlData);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.statusStripDatabase);
            this.MinimizeBox = false;
            this.Name = "FormDatabase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Database";
            this.panelLeft.ResumeLayout(false);
            this.tabControlData.ResumeLayout(false);
            this.tabPageData.ResumeLayout(false);
            this.tabPageDepthData.ResumeLayout(false);
            this.tabPageSurveyData.ResumeLayout(false);
            this.tabPageGamma.ResumeLayout(false);
            this.tabPageSurvey.ResumeLayout(false);
            this.panelDataButtons.ResumeLayout(false);
            this.panelGammaButtons.ResumeLayout(false);
            this.panelSurveyButtons.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.statusStripDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDepthData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSurveyData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSurvey)).EndInit();
            this.panelLeft.PerformLayout();
            this.statusStripDatabase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Label labelRun;
        private System.Windows.Forms.ComboBox comboBoxRun;
        private System.Windows.Forms.TreeView treeViewMasterData;
        private System.Windows.Forms.Label labelROPAStep;
        private System.Windows.Forms.TextBox textBoxROPAStep;
        private System.Windows.Forms.Button buttonOpenDataFile;
        private System.Windows.Forms.TabControl tabControlData;
        private System.Windows.Forms.TabPage tabPageData;
        private System.Windows.Forms.DataGridView dataGridViewDataDB;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDBSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDBRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDBDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDBDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDBTVD;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDBVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDBDrillingMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDBTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDBValue;
        private System.Windows.Forms.Panel panelDataButtons;
        private System.Windows.Forms.Button buttonHideAll;
        private System.Windows.Forms.Button buttonShowAllData;
        private System.Windows.Forms.Button buttonLoadSelection;
        private System.Windows.Forms.Button buttonSaveSelection;
        private System.Windows.Forms.TabPage tabPageDepthData;
        private System.Windows.Forms.DataGridView dataGridViewDepthData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthTVD;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDepthVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthDrillingMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthValue;
        private System.Windows.Forms.TabPage tabPageSurveyData;
        private System.Windows.Forms.DataGridView dataGridViewSurveyData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyTVD;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSurveyValid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyAZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyINC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyDIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyGT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyGY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyGZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyBX;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyBY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyBZ;
        private System.Windows.Forms.TabPage tabPageGamma;
        private System.Windows.Forms.DataGridView dataGridViewGamma;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGammaTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGammaDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGammaValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGammaTVD;
        private System.Windows.Forms.Panel panelGammaButtons;
        private System.Windows.Forms.Button buttonAddRowTemp;
        private System.Windows.Forms.Button buttonInsertRowTemp;
        private System.Windows.Forms.Button buttonRemoveRowTemp;
        private System.Windows.Forms.Button buttonSaveGamma;
        private System.Windows.Forms.TabPage tabPageSurvey;
        private System.Windows.Forms.DataGridView dataGridViewSurvey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExtraSurveyTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExtraSurveyDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExtraSurveyAZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExtraSurveyINC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExtraSurveyDIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExtraSurveyTVD;
        private System.Windows.Forms.Panel panelSurveyButtons;
        private System.Windows.Forms.Button buttonAddSurvey;
        private System.Windows.Forms.Button buttonInsertSurvey;
        private System.Windows.Forms.Button buttonRemoveSurvey;
        private System.Windows.Forms.Button buttonSaveSurvey;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttoncancel;
        private System.Windows.Forms.StatusStrip statusStripDatabase;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.OpenFileDialog openFileDialogSelection;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSelection;
    }
}
