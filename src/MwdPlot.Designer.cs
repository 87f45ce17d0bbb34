namespace TORMENEX
{
    partial class MwdPlot
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainerPlotLengend = new System.Windows.Forms.SplitContainer();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.panelLegend24 = new System.Windows.Forms.Panel();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.textBoxMax24 = new System.Windows.Forms.TextBox();
            this.textBoxMin24 = new System.Windows.Forms.TextBox();
            this.panelLegend23 = new System.Windows.Forms.Panel();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.textBoxMax23 = new System.Windows.Forms.TextBox();
            this.textBoxMin23 = new System.Windows.Forms.TextBox();
            this.panelLegend22 = new System.Windows.Forms.Panel();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.textBoxMax22 = new System.Windows.Forms.TextBox();
            this.textBoxMin22 = new System.Windows.Forms.TextBox();
            this.panelLegend21 = new System.Windows.Forms.Panel();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.textBoxMax21 = new System.Windows.Forms.TextBox();
            this.textBoxMin21 = new System.Windows.Forms.TextBox();
            this.panelLegend20 = new System.Windows.Forms.Panel();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.textBoxMax20 = new System.Windows.Forms.TextBox();
            this.textBoxMin20 = new System.Windows.Forms.TextBox();
            this.panelLegend19 = new System.Windows.Forms.Panel();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.textBoxMax19 = new System.Windows.Forms.TextBox();
            this.textBoxMin19 = new System.Windows.Forms.TextBox();
            this.panelLegend18 = new System.Windows.Forms.Panel();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.textBoxMax18 = new System.Windows.Forms.TextBox();
            this.textBoxMin18 = new System.Windows.Forms.TextBox();
            this.panelLegend17 = new System.Windows.Forms.Panel();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.textBoxMax17 = new System.Windows.Forms.TextBox();
            this.textBoxMin17 = new System.Windows.Forms.TextBox();
            this.panelLegend16 = new System.Windows.Forms.Panel();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.textBoxMax16 = new System.Windows.Forms.TextBox();
            this.textBoxMin16 = new System.Windows.Forms.TextBox();
            this.panelLegend15 = new System.Windows.Forms.Panel();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.textBoxMax15 = new System.Windows.Forms.TextBox();
            this.textBoxMin15 = new System.Windows.Forms.TextBox();
            this.panelLegend14 = new System.Windows.Forms.Panel();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.textBoxMax14 = new System.Windows.Forms.TextBox();
            this.textBoxMin14 = new System.Windows.Forms.TextBox();
            this.panelLegend13 = new System.Windows.Forms.Panel();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.textBoxMax13 = new System.Windows.Forms.TextBox();
            this.textBoxMin13 = new System.Windows.Forms.TextBox();
            this.panelLegend12 = new System.Windows.Forms.Panel();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.textBoxMax12 = new System.Windows.Forms.TextBox();
            this.textBoxMin12 = new System.Windows.Forms.TextBox();
            this.panelLegend11 = new System.Windows.Forms.Panel();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.textBoxMax11 = new System.Windows.Forms.TextBox();
            this.textBoxMin11 = new System.Windows.Forms.TextBox();
            this.panelLegend10 = new System.Windows.Forms.Panel();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.textBoxMax10 = new System.Windows.Forms.TextBox();
            this.textBoxMin10 = new System.Windows.Forms.TextBox();
            this.panelLegend9 = new System.Windows.Forms.Panel();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.textBoxMax9 = new System.Windows.Forms.TextBox();
            this.textBoxMin9 = new System.Windows.Forms.TextBox();
            this.panelLegend8 = new System.Windows.Forms.Panel();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.textBoxMax8 = new System.Windows.Forms.TextBox();
            this.textBoxMin8 = new System.Windows.Forms.TextBox();
            this.panelLegend7 = new System.Windows.Forms.Panel();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.textBoxMax7 = new System.Windows.Forms.TextBox();
            this.textBoxMin7 = new System.Windows.Forms.TextBox();
            this.panelLegend6 = new System.Windows.Forms.Panel();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.textBoxMax6 = new System.Windows.Forms.TextBox();
            this.textBoxMin6 = new System.Windows.Forms.TextBox();
            this.panelLegend5 = new System.Windows.Forms.Panel();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.textBoxMax5 = new System.Windows.Forms.TextBox();
            this.textBoxMin5 = new System.Windows.Forms.TextBox();
            this.panelLegend4 = new System.Windows.Forms.Panel();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.textBoxMax4 = new System.Windows.Forms.TextBox();
            this.textBoxMin4 = new System.Windows.Forms.TextBox();
            this.panelLegend3 = new System.Windows.Forms.Panel();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.textBoxMax3 = new System.Windows.Forms.TextBox();
            this.textBoxMin3 = new System.Windows.Forms.TextBox();
            this.panelLegend2 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.textBoxMax2 = new System.Windows.Forms.TextBox();
            this.textBoxMin2 = new System.Windows.Forms.TextBox();
            this.panelLegend1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBoxMax1 = new System.Windows.Forms.TextBox();
            this.textBoxMin1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTrackName = new System.Windows.Forms.Label();
            this.MwdScatterGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.slideYAxis = new NationalInstruments.UI.WindowsForms.Slide();
            this.userControlLine24 = new UserControlLine();
            this.userControlLine23 = new UserControlLine();
            this.userControlLine22 = new UserControlLine();
            this.userControlLine21 = new UserControlLine();
            this.userControlLine20 = new UserControlLine();
            this.userControlLine19 = new UserControlLine();
            this.userControlLine18 = new UserControlLine();
            this.userControlLine17 = new UserControlLine();
            this.userControlLine16 = new UserControlLine();
            this.userControlLine15 = new UserControlLine();
            this.userControlLine14 = new UserControlLine();
            this.userControlLine13 = new UserControlLine();
            this.userControlLine12 = new UserControlLine();
            this.userControlLine11 = new UserControlLine();
            this.userControlLine10 = new UserControlLine();
            this.userControlLine9 = new UserControlLine();
            this.userControlLine8 = new UserControlLine();
            this.userControlLine7 = new UserControlLine();
            this.userControlLine6 = new UserControlLine();
            this.userControlLine5 = new UserControlLine();
            this.userControlLine4 = new UserControlLine();
            this.userControlLine3 = new UserControlLine();
            this.userControlLine2 = new UserControlLine();
            this.userControlLine1 = new UserControlLine();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPlotLengend)).BeginInit();
            this.splitContainerPlotLengend.Panel1.SuspendLayout();
            this.splitContainerPlotLengend.Panel2.SuspendLayout();
            this.splitContainerPlotLengend.SuspendLayout();
            this.panelLegend.SuspendLayout();
            this.panelLegend24.SuspendLayout();
            this.panelLegend23.SuspendLayout();
            this.panelLegend22.SuspendLayout();
            this.panelLegend21.SuspendLayout();
            this.panelLegend20.SuspendLayout();
            this.panelLegend19.SuspendLayout();
            this.panelLegend18.SuspendLayout();
            this.panelLegend17.SuspendLayout();
            this.panelLegend16.SuspendLayout();
            this.panelLegend15.SuspendLayout();
            this.panelLegend14.SuspendLayout();
            this.panelLegend13.SuspendLayout();
            this.panelLegend12.SuspendLayout();
            this.panelLegend11.SuspendLayout();
            this.panelLegend10.SuspendLayout();
            this.panelLegend9.SuspendLayout();
            this.panelLegend8.SuspendLayout();
            this.panelLegend7.SuspendLayout();
            this.panelLegend6.SuspendLayout();
            this.panelLegend5.SuspendLayout();
            this.panelLegend4.SuspendLayout();
            this.panelLegend3.SuspendLayout();
            this.panelLegend2.SuspendLayout();
            this.panelLegend1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MwdScatterGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideYAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerPlotLengend
            // 
            this.splitContainerPlotLengend.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainerPlotLengend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPlotLengend.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerPlotLengend.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPlotLengend.Name = "splitContainerPlotLengend";
            this.splitContainerPlotLengend.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerPlotLengend.Panel1.Controls.Add(this.panelLegend);
            this.splitContainerPlotLengend.Panel1.Controls.Add(this.panel1);
            this.splitContainerPlotLengend.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.splitContainerPlotLengend.Panel2.Controls.Add(this.MwdScatterGraph);
            this.splitContainerPlotLengend.Panel2.Controls.Add(this.slideYAxis);
            this.splitContainerPlotLengend.Size = new System.Drawing.Size(507, 977);
            this.splitContainerPlotLengend.SplitterDistance = 148;
            this.splitContainerPlotLengend.TabIndex = 1;
            // 
            // panelLegend
            // 
            this.panelLegend.AutoScroll = true;
            this.panelLegend.Controls.Add(this.panelLegend24);
            this.panelLegend.Controls.Add(this.panelLegend23);
            this.panelLegend.Controls.Add(this.panelLegend22);
            this.panelLegend.Controls.Add(this.panelLegend21);
            this.panelLegend.Controls.Add(this.panelLegend20);
            this.panelLegend.Controls.Add(this.panelLegend19);
            this.panelLegend.Controls.Add(this.panelLegend18);
            this.panelLegend.Controls.Add(this.panelLegend17);
            this.panelLegend.Controls.Add(this.panelLegend16);
            this.panelLegend.Controls.Add(this.panelLegend15);
            this.panelLegend.Controls.Add(this.panelLegend14);
            this.panelLegend.Controls.Add(this.panelLegend13);
            this.panelLegend.Controls.Add(this.panelLegend12);
            this.panelLegend.Controls.Add(this.panelLegend11);
            this.panelLegend.Controls.Add(this.panelLegend10);
            this.panelLegend.Controls.Add(this.panelLegend9);
            this.panelLegend.Controls.Add(this.panelLegend8);
            this.panelLegend.Controls.Add(this.panelLegend7);
            this.panelLegend.Controls.Add(this.panelLegend6);
            this.panelLegend.Controls.Add(this.panelLegend5);
            this.panelLegend.Controls.Add(this.panelLegend4);
            this.panelLegend.Controls.Add(this.panelLegend3);
            this.panelLegend.Controls.Add(this.panelLegend2);
            this.panelLegend.Controls.Add(this.panelLegend1);
            this.panelLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLegend.Location = new System.Drawing.Point(0, 31);
            this.panelLegend.Name = "panelLegend";
            this.panelLegend.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelLegend.Size = new System.Drawing.Size(507, 117);
            this.panelLegend.TabIndex = 3;
            // 
            // panelLegend24
            // 
            this.panelLegend24.Controls.Add(this.userControlLine24);
            this.panelLegend24.Controls.Add(this.checkBox24);
            this.panelLegend24.Controls.Add(this.textBoxMax24);
            this.panelLegend24.Controls.Add(this.textBoxMin24);
            this.panelLegend24.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend24.Location = new System.Drawing.Point(0, 647);
            this.panelLegend24.Name = "panelLegend24";
            this.panelLegend24.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend24.Size = new System.Drawing.Size(490, 28);
            this.panelLegend24.TabIndex = 46;
            // 
            // checkBox24
            // 
            this.checkBox24.AutoSize = true;
            this.checkBox24.BackColor = System.Drawing.Color.White;
            this.checkBox24.Checked = true;
            this.checkBox24.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox24.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox24.Location = new System.Drawing.Point(53, 0);
            this.checkBox24.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox24.Size = new System.Drawing.Size(384, 17);
            this.checkBox24.TabIndex = 26;
            this.checkBox24.Text = "---";
            this.checkBox24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox24.UseVisualStyleBackColor = false;
            this.checkBox24.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // textBoxMax24
            // 
            this.textBoxMax24.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax24.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax24.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax24.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax24.Name = "textBoxMax24";
            this.textBoxMax24.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax24.TabIndex = 23;
            this.textBoxMax24.Text = "100";
            this.textBoxMax24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin24
            // 
            this.textBoxMin24.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin24.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin24.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin24.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin24.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin24.Name = "textBoxMin24";
            this.textBoxMin24.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin24.TabIndex = 22;
            this.textBoxMin24.Text = "0";
            this.textBoxMin24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend23
            // 
            this.panelLegend23.Controls.Add(this.userControlLine23);
            this.panelLegend23.Controls.Add(this.checkBox23);
            this.panelLegend23.Controls.Add(this.textBoxMax23);
            this.panelLegend23.Controls.Add(this.textBoxMin23);
            this.panelLegend23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend23.Location = new System.Drawing.Point(0, 619);
            this.panelLegend23.Name = "panelLegend23";
            this.panelLegend23.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend23.Size = new System.Drawing.Size(490, 28);
            this.panelLegend23.TabIndex = 45;
            // 
            // checkBox23
            // 
            this.checkBox23.AutoSize = true;
            this.checkBox23.BackColor = System.Drawing.Color.White;
            this.checkBox23.Checked = true;
            this.checkBox23.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox23.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox23.Location = new System.Drawing.Point(53, 0);
            this.checkBox23.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox23.Size = new System.Drawing.Size(384, 17);
            this.checkBox23.TabIndex = 26;
            this.checkBox23.Text = "---";
            this.checkBox23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox23.UseVisualStyleBackColor = false;
            this.checkBox23.CheckedChanged += new System.EventHandler(this.checkBox23_CheckedChanged);
            // 
            // textBoxMax23
            // 
            this.textBoxMax23.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax23.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax23.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax23.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax23.Name = "textBoxMax23";
            this.textBoxMax23.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax23.TabIndex = 23;
            this.textBoxMax23.Text = "100";
            this.textBoxMax23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin23
            // 
            this.textBoxMin23.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin23.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin23.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin23.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin23.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin23.Name = "textBoxMin23";
            this.textBoxMin23.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin23.TabIndex = 22;
            this.textBoxMin23.Text = "0";
            this.textBoxMin23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend22
            // 
            this.panelLegend22.Controls.Add(this.userControlLine22);
            this.panelLegend22.Controls.Add(this.checkBox22);
            this.panelLegend22.Controls.Add(this.textBoxMax22);
            this.panelLegend22.Controls.Add(this.textBoxMin22);
            this.panelLegend22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend22.Location = new System.Drawing.Point(0, 591);
            this.panelLegend22.Name = "panelLegend22";
            this.panelLegend22.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend22.Size = new System.Drawing.Size(490, 28);
            this.panelLegend22.TabIndex = 44;
            // 
            // checkBox22
            // 
            this.checkBox22.AutoSize = true;
            this.checkBox22.BackColor = System.Drawing.Color.White;
            this.checkBox22.Checked = true;
            this.checkBox22.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox22.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox22.Location = new System.Drawing.Point(53, 0);
            this.checkBox22.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox22.Size = new System.Drawing.Size(384, 17);
            this.checkBox22.TabIndex = 26;
            this.checkBox22.Text = "---";
            this.checkBox22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox22.UseVisualStyleBackColor = false;
            this.checkBox22.CheckedChanged += new System.EventHandler(this.checkBox22_CheckedChanged);
            // 
            // textBoxMax22
            // 
            this.textBoxMax22.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax22.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax22.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax22.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax22.Name = "textBoxMax22";
            this.textBoxMax22.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax22.TabIndex = 23;
            this.textBoxMax22.Text = "100";
            this.textBoxMax22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin22
            // 
            this.textBoxMin22.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin22.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin22.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin22.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin22.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin22.Name = "textBoxMin22";
            this.textBoxMin22.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin22.TabIndex = 22;
            this.textBoxMin22.Text = "0";
            this.textBoxMin22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend21
            // 
            this.panelLegend21.Controls.Add(this.userControlLine21);
            this.panelLegend21.Controls.Add(this.checkBox21);
            this.panelLegend21.Controls.Add(this.textBoxMax21);
            this.panelLegend21.Controls.Add(this.textBoxMin21);
            this.panelLegend21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend21.Location = new System.Drawing.Point(0, 563);
            this.panelLegend21.Name = "panelLegend21";
            this.panelLegend21.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend21.Size = new System.Drawing.Size(490, 28);
            this.panelLegend21.TabIndex = 43;
            // 
            // checkBox21
            // 
            this.checkBox21.AutoSize = true;
            this.checkBox21.BackColor = System.Drawing.Color.White;
            this.checkBox21.Checked = true;
            this.checkBox21.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox21.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox21.Location = new System.Drawing.Point(53, 0);
            this.checkBox21.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox21.Size = new System.Drawing.Size(384, 17);
            this.checkBox21.TabIndex = 26;
            this.checkBox21.Text = "---";
            this.checkBox21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox21.UseVisualStyleBackColor = false;
            this.checkBox21.CheckedChanged += new System.EventHandler(this.checkBox21_CheckedChanged);
            // 
            // textBoxMax21
            // 
            this.textBoxMax21.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax21.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax21.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax21.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax21.Name = "textBoxMax21";
            this.textBoxMax21.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax21.TabIndex = 23;
            this.textBoxMax21.Text = "100";
            this.textBoxMax21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin21
            // 
            this.textBoxMin21.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin21.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin21.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin21.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin21.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin21.Name = "textBoxMin21";
            this.textBoxMin21.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin21.TabIndex = 22;
            this.textBoxMin21.Text = "0";
            this.textBoxMin21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend20
            // 
            this.panelLegend20.Controls.Add(this.userControlLine20);
            this.panelLegend20.Controls.Add(this.checkBox20);
            this.panelLegend20.Controls.Add(this.textBoxMax20);
            this.panelLegend20.Controls.Add(this.textBoxMin20);
            this.panelLegend20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend20.Location = new System.Drawing.Point(0, 535);
            this.panelLegend20.Name = "panelLegend20";
            this.panelLegend20.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend20.Size = new System.Drawing.Size(490, 28);
            this.panelLegend20.TabIndex = 42;
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.BackColor = System.Drawing.Color.White;
            this.checkBox20.Checked = true;
            this.checkBox20.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox20.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox20.Location = new System.Drawing.Point(53, 0);
            this.checkBox20.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox20.Size = new System.Drawing.Size(384, 17);
            this.checkBox20.TabIndex = 26;
            this.checkBox20.Text = "---";
            this.checkBox20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox20.UseVisualStyleBackColor = false;
            this.checkBox20.CheckedChanged += new System.EventHandler(this.checkBox20_CheckedChanged);
            // 
            // textBoxMax20
            // 
            this.textBoxMax20.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax20.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax20.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax20.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax20.Name = "textBoxMax20";
            this.textBoxMax20.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax20.TabIndex = 23;
            this.textBoxMax20.Text = "100";
            this.textBoxMax20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin20
            // 
            this.textBoxMin20.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin20.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin20.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin20.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin20.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin20.Name = "textBoxMin20";
            this.textBoxMin20.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin20.TabIndex = 22;
            this.textBoxMin20.Text = "0";
            this.textBoxMin20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend19
            // 
            this.panelLegend19.Controls.Add(this.userControlLine19);
            this.panelLegend19.Controls.Add(this.checkBox19);
            this.panelLegend19.Controls.Add(this.textBoxMax19);
            this.panelLegend19.Controls.Add(this.textBoxMin19);
            this.panelLegend19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend19.Location = new System.Drawing.Point(0, 507);
            this.panelLegend19.Name = "panelLegend19";
            this.panelLegend19.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend19.Size = new System.Drawing.Size(490, 28);
            this.panelLegend19.TabIndex = 41;
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.BackColor = System.Drawing.Color.White;
            this.checkBox19.Checked = true;
            this.checkBox19.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox19.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox19.Location = new System.Drawing.Point(53, 0);
            this.checkBox19.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox19.Size = new System.Drawing.Size(384, 17);
            this.checkBox19.TabIndex = 26;
            this.checkBox19.Text = "---";
            this.checkBox19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox19.UseVisualStyleBackColor = false;
            this.checkBox19.CheckedChanged += new System.EventHandler(this.checkBox19_CheckedChanged);
            // 
            // textBoxMax19
            // 
            this.textBoxMax19.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax19.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax19.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax19.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax19.Name = "textBoxMax19";
            this.textBoxMax19.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax19.TabIndex = 23;
            this.textBoxMax19.Text = "100";
            this.textBoxMax19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin19
            // 
            this.textBoxMin19.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin19.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin19.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin19.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin19.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin19.Name = "textBoxMin19";
            this.textBoxMin19.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin19.TabIndex = 22;
            this.textBoxMin19.Text = "0";
            this.textBoxMin19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend18
            // 
            this.panelLegend18.Controls.Add(this.userControlLine18);
            this.panelLegend18.Controls.Add(this.checkBox18);
            this.panelLegend18.Controls.Add(this.textBoxMax18);
            this.panelLegend18.Controls.Add(this.textBoxMin18);
            this.panelLegend18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend18.Location = new System.Drawing.Point(0, 479);
            this.panelLegend18.Name = "panelLegend18";
            this.panelLegend18.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend18.Size = new System.Drawing.Size(490, 28);
            this.panelLegend18.TabIndex = 40;
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.BackColor = System.Drawing.Color.White;
            this.checkBox18.Checked = true;
            this.checkBox18.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox18.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox18.Location = new System.Drawing.Point(53, 0);
            this.checkBox18.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox18.Size = new System.Drawing.Size(384, 17);
            this.checkBox18.TabIndex = 26;
            this.checkBox18.Text = "---";
            this.checkBox18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox18.UseVisualStyleBackColor = false;
            this.checkBox18.CheckedChanged += new System.EventHandler(this.checkBox18_CheckedChanged);
            // 
            // textBoxMax18
            // 
            this.textBoxMax18.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax18.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax18.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax18.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax18.Name = "textBoxMax18";
            this.textBoxMax18.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax18.TabIndex = 23;
            this.textBoxMax18.Text = "100";
            this.textBoxMax18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin18
            // 
            this.textBoxMin18.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin18.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin18.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin18.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin18.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin18.Name = "textBoxMin18";
            this.textBoxMin18.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin18.TabIndex = 22;
            this.textBoxMin18.Text = "0";
            this.textBoxMin18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend17
            // 
            this.panelLegend17.Controls.Add(this.userControlLine17);
            this.panelLegend17.Controls.Add(this.checkBox17);
            this.panelLegend17.Controls.Add(this.textBoxMax17);
            this.panelLegend17.Controls.Add(this.textBoxMin17);
            this.panelLegend17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend17.Location = new System.Drawing.Point(0, 451);
            this.panelLegend17.Name = "panelLegend17";
            this.panelLegend17.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend17.Size = new System.Drawing.Size(490, 28);
            this.panelLegend17.TabIndex = 39;
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.BackColor = System.Drawing.Color.White;
            this.checkBox17.Checked = true;
            this.checkBox17.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox17.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox17.Location = new System.Drawing.Point(53, 0);
            this.checkBox17.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox17.Size = new System.Drawing.Size(384, 17);
            this.checkBox17.TabIndex = 26;
            this.checkBox17.Text = "---";
            this.checkBox17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox17.UseVisualStyleBackColor = false;
            this.checkBox17.CheckedChanged += new System.EventHandler(this.checkBox17_CheckedChanged);
            // 
            // textBoxMax17
            // 
            this.textBoxMax17.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax17.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax17.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax17.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax17.Name = "textBoxMax17";
            this.textBoxMax17.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax17.TabIndex = 23;
            this.textBoxMax17.Text = "100";
            this.textBoxMax17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin17
            // 
            this.textBoxMin17.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin17.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin17.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin17.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin17.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin17.Name = "textBoxMin17";
            this.textBoxMin17.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin17.TabIndex = 22;
            this.textBoxMin17.Text = "0";
            this.textBoxMin17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend16
            // 
            this.panelLegend16.Controls.Add(this.userControlLine16);
            this.panelLegend16.Controls.Add(this.checkBox16);
            this.panelLegend16.Controls.Add(this.textBoxMax16);
            this.panelLegend16.Controls.Add(this.textBoxMin16);
            this.panelLegend16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend16.Location = new System.Drawing.Point(0, 423);
            this.panelLegend16.Name = "panelLegend16";
            this.panelLegend16.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend16.Size = new System.Drawing.Size(490, 28);
            this.panelLegend16.TabIndex = 38;
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.BackColor = System.Drawing.Color.White;
            this.checkBox16.Checked = true;
            this.checkBox16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox16.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox16.Location = new System.Drawing.Point(53, 0);
            this.checkBox16.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox16.Size = new System.Drawing.Size(384, 17);
            this.checkBox16.TabIndex = 26;
            this.checkBox16.Text = "---";
            this.checkBox16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox16.UseVisualStyleBackColor = false;
            this.checkBox16.CheckedChanged += new System.EventHandler(this.checkBox16_CheckedChanged);
            // 
            // textBoxMax16
            // 
            this.textBoxMax16.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax16.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax16.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax16.Name = "textBoxMax16";
            this.textBoxMax16.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax16.TabIndex = 23;
            this.textBoxMax16.Text = "100";
            this.textBoxMax16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin16
            // 
            this.textBoxMin16.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin16.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin16.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin16.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin16.Name = "textBoxMin16";
            this.textBoxMin16.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin16.TabIndex = 22;
            this.textBoxMin16.Text = "0";
            this.textBoxMin16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend15
            // 
            this.panelLegend15.Controls.Add(this.userControlLine15);
            this.panelLegend15.Controls.Add(this.checkBox15);
            this.panelLegend15.Controls.Add(this.textBoxMax15);
            this.panelLegend15.Controls.Add(this.textBoxMin15);
            this.panelLegend15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend15.Location = new System.Drawing.Point(0, 395);
            this.panelLegend15.Name = "panelLegend15";
            this.panelLegend15.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend15.Size = new System.Drawing.Size(490, 28);
            this.panelLegend15.TabIndex = 37;
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.BackColor = System.Drawing.Color.White;
            this.checkBox15.Checked = true;
            this.checkBox15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox15.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox15.Location = new System.Drawing.Point(53, 0);
            this.checkBox15.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox15.Size = new System.Drawing.Size(384, 17);
            this.checkBox15.TabIndex = 26;
            this.checkBox15.Text = "---";
            this.checkBox15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox15.UseVisualStyleBackColor = false;
            this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox15_CheckedChanged);
            // 
            // textBoxMax15
            // 
            this.textBoxMax15.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax15.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax15.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax15.Name = "textBoxMax15";
            this.textBoxMax15.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax15.TabIndex = 23;
            this.textBoxMax15.Text = "100";
            this.textBoxMax15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin15
            // 
            this.textBoxMin15.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin15.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin15.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin15.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin15.Name = "textBoxMin15";
            this.textBoxMin15.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin15.TabIndex = 22;
            this.textBoxMin15.Text = "0";
            this.textBoxMin15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend14
            // 
            this.panelLegend14.Controls.Add(this.userControlLine14);
            this.panelLegend14.Controls.Add(this.checkBox14);
            this.panelLegend14.Controls.Add(this.textBoxMax14);
            this.panelLegend14.Controls.Add(this.textBoxMin14);
            this.panelLegend14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend14.Location = new System.Drawing.Point(0, 367);
            this.panelLegend14.Name = "panelLegend14";
            this.panelLegend14.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend14.Size = new System.Drawing.Size(490, 28);
            this.panelLegend14.TabIndex = 36;
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.BackColor = System.Drawing.Color.White;
            this.checkBox14.Checked = true;
            this.checkBox14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox14.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox14.Location = new System.Drawing.Point(53, 0);
            this.checkBox14.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox14.Size = new System.Drawing.Size(384, 17);
            this.checkBox14.TabIndex = 26;
            this.checkBox14.Text = "---";
            this.checkBox14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox14.UseVisualStyleBackColor = false;
            this.checkBox14.CheckedChanged += new System.EventHandler(this.checkBox14_CheckedChanged);
            // 
            // textBoxMax14
            // 
            this.textBoxMax14.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax14.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax14.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax14.Name = "textBoxMax14";
            this.textBoxMax14.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax14.TabIndex = 23;
            this.textBoxMax14.Text = "100";
            this.textBoxMax14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin14
            // 
            this.textBoxMin14.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin14.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin14.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin14.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin14.Name = "textBoxMin14";
            this.textBoxMin14.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin14.TabIndex = 22;
            this.textBoxMin14.Text = "0";
            this.textBoxMin14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend13
            // 
            this.panelLegend13.Controls.Add(this.userControlLine13);
            this.panelLegend13.Controls.Add(this.checkBox13);
            this.panelLegend13.Controls.Add(this.textBoxMax13);
            this.panelLegend13.Controls.Add(this.textBoxMin13);
            this.panelLegend13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend13.Location = new System.Drawing.Point(0, 339);
            this.panelLegend13.Name = "panelLegend13";
            this.panelLegend13.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend13.Size = new System.Drawing.Size(490, 28);
            this.panelLegend13.TabIndex = 35;
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.BackColor = System.Drawing.Color.White;
            this.checkBox13.Checked = true;
            this.checkBox13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox13.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox13.Location = new System.Drawing.Point(53, 0);
            this.checkBox13.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox13.Size = new System.Drawing.Size(384, 17);
            this.checkBox13.TabIndex = 26;
            this.checkBox13.Text = "---";
            this.checkBox13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox13.UseVisualStyleBackColor = false;
            this.checkBox13.CheckedChanged += new System.EventHandler(this.checkBox13_CheckedChanged);
            // 
            // textBoxMax13
            // 
            this.textBoxMax13.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax13.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax13.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax13.Name = "textBoxMax13";
            this.textBoxMax13.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax13.TabIndex = 23;
            this.textBoxMax13.Text = "100";
            this.textBoxMax13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin13
            // 
            this.textBoxMin13.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin13.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin13.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin13.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin13.Name = "textBoxMin13";
            this.textBoxMin13.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin13.TabIndex = 22;
            this.textBoxMin13.Text = "0";
            this.textBoxMin13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend12
            // 
            this.panelLegend12.Controls.Add(this.userControlLine12);
            this.panelLegend12.Controls.Add(this.checkBox12);
            this.panelLegend12.Controls.Add(this.textBoxMax12);
            this.panelLegend12.Controls.Add(this.textBoxMin12);
            this.panelLegend12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend12.Location = new System.Drawing.Point(0, 311);
            this.panelLegend12.Name = "panelLegend12";
            this.panelLegend12.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend12.Size = new System.Drawing.Size(490, 28);
            this.panelLegend12.TabIndex = 34;
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.BackColor = System.Drawing.Color.White;
            this.checkBox12.Checked = true;
            this.checkBox12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox12.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox12.Location = new System.Drawing.Point(53, 0);
            this.checkBox12.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox12.Size = new System.Drawing.Size(384, 17);
            this.checkBox12.TabIndex = 26;
            this.checkBox12.Text = "---";
            this.checkBox12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox12.UseVisualStyleBackColor = false;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
            // 
            // textBoxMax12
            // 
            this.textBoxMax12.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax12.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax12.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax12.Name = "textBoxMax12";
            this.textBoxMax12.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax12.TabIndex = 23;
            this.textBoxMax12.Text = "100";
            this.textBoxMax12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin12
            // 
            this.textBoxMin12.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin12.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin12.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin12.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin12.Name = "textBoxMin12";
            this.textBoxMin12.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin12.TabIndex = 22;
            this.textBoxMin12.Text = "0";
            this.textBoxMin12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMin12.TextChanged += new System.EventHandler(this.textBox22_TextChanged);
            // 
            // panelLegend11
            // 
            this.panelLegend11.Controls.Add(this.userControlLine11);
            this.panelLegend11.Controls.Add(this.checkBox11);
            this.panelLegend11.Controls.Add(this.textBoxMax11);
            this.panelLegend11.Controls.Add(this.textBoxMin11);
            this.panelLegend11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend11.Location = new System.Drawing.Point(0, 283);
            this.panelLegend11.Name = "panelLegend11";
            this.panelLegend11.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend11.Size = new System.Drawing.Size(490, 28);
            this.panelLegend11.TabIndex = 33;
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.BackColor = System.Drawing.Color.White;
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox11.Location = new System.Drawing.Point(53, 0);
            this.checkBox11.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox11.Size = new System.Drawing.Size(384, 17);
            this.checkBox11.TabIndex = 26;
            this.checkBox11.Text = "---";
            this.checkBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox11.UseVisualStyleBackColor = false;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
            // 
            // textBoxMax11
            // 
            this.textBoxMax11.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax11.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax11.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax11.Name = "textBoxMax11";
            this.textBoxMax11.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax11.TabIndex = 23;
            this.textBoxMax11.Text = "100";
            this.textBoxMax11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin11
            // 
            this.textBoxMin11.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin11.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin11.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin11.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin11.Name = "textBoxMin11";
            this.textBoxMin11.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin11.TabIndex = 22;
            this.textBoxMin11.Text = "0";
            this.textBoxMin11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMin11.TextChanged += new System.EventHandler(this.textBox20_TextChanged);
            // 
            // panelLegend10
            // 
            this.panelLegend10.Controls.Add(this.userControlLine10);
            this.panelLegend10.Controls.Add(this.checkBox10);
            this.panelLegend10.Controls.Add(this.textBoxMax10);
            this.panelLegend10.Controls.Add(this.textBoxMin10);
            this.panelLegend10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend10.Location = new System.Drawing.Point(0, 255);
            this.panelLegend10.Name = "panelLegend10";
            this.panelLegend10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend10.Size = new System.Drawing.Size(490, 28);
            this.panelLegend10.TabIndex = 32;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.BackColor = System.Drawing.Color.White;
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox10.Location = new System.Drawing.Point(53, 0);
            this.checkBox10.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox10.Size = new System.Drawing.Size(384, 17);
            this.checkBox10.TabIndex = 26;
            this.checkBox10.Text = "---";
            this.checkBox10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox10.UseVisualStyleBackColor = false;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
            // 
            // textBoxMax10
            // 
            this.textBoxMax10.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax10.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax10.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax10.Name = "textBoxMax10";
            this.textBoxMax10.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax10.TabIndex = 23;
            this.textBoxMax10.Text = "100";
            this.textBoxMax10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin10
            // 
            this.textBoxMin10.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin10.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin10.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin10.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin10.Name = "textBoxMin10";
            this.textBoxMin10.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin10.TabIndex = 22;
            this.textBoxMin10.Text = "0";
            this.textBoxMin10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMin10.TextChanged += new System.EventHandler(this.textBox18_TextChanged);
            // 
            // panelLegend9
            // 
            this.panelLegend9.Controls.Add(this.userControlLine9);
            this.panelLegend9.Controls.Add(this.checkBox9);
            this.panelLegend9.Controls.Add(this.textBoxMax9);
            this.panelLegend9.Controls.Add(this.textBoxMin9);
            this.panelLegend9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend9.Location = new System.Drawing.Point(0, 227);
            this.panelLegend9.Name = "panelLegend9";
            this.panelLegend9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend9.Size = new System.Drawing.Size(490, 28);
            this.panelLegend9.TabIndex = 31;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.BackColor = System.Drawing.Color.White;
            this.checkBox9.Checked = true;
            this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox9.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox9.Location = new System.Drawing.Point(53, 0);
            this.checkBox9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox9.Size = new System.Drawing.Size(384, 17);
            this.checkBox9.TabIndex = 26;
            this.checkBox9.Text = "---";
            this.checkBox9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox9.UseVisualStyleBackColor = false;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // textBoxMax9
            // 
            this.textBoxMax9.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax9.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax9.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax9.Name = "textBoxMax9";
            this.textBoxMax9.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax9.TabIndex = 23;
            this.textBoxMax9.Text = "100";
            this.textBoxMax9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin9
            // 
            this.textBoxMin9.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin9.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin9.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin9.Name = "textBoxMin9";
            this.textBoxMin9.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin9.TabIndex = 22;
            this.textBoxMin9.Text = "0";
            this.textBoxMin9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend8
            // 
            this.panelLegend8.Controls.Add(this.userControlLine8);
            this.panelLegend8.Controls.Add(this.checkBox8);
            this.panelLegend8.Controls.Add(this.textBoxMax8);
            this.panelLegend8.Controls.Add(this.textBoxMin8);
            this.panelLegend8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend8.Location = new System.Drawing.Point(0, 199);
            this.panelLegend8.Name = "panelLegend8";
            this.panelLegend8.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend8.Size = new System.Drawing.Size(490, 28);
            this.panelLegend8.TabIndex = 30;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.BackColor = System.Drawing.Color.White;
            this.checkBox8.Checked = true;
            this.checkBox8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox8.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox8.Location = new System.Drawing.Point(53, 0);
            this.checkBox8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox8.Size = new System.Drawing.Size(384, 17);
            this.checkBox8.TabIndex = 26;
            this.checkBox8.Text = "---";
            this.checkBox8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox8.UseVisualStyleBackColor = false;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // 
            // textBoxMax8
            // 
            this.textBoxMax8.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax8.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax8.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax8.Name = "textBoxMax8";
            this.textBoxMax8.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax8.TabIndex = 23;
            this.textBoxMax8.Text = "100";
            this.textBoxMax8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin8
            // 
            this.textBoxMin8.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin8.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin8.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin8.Name = "textBoxMin8";
            this.textBoxMin8.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin8.TabIndex = 22;
            this.textBoxMin8.Text = "0";
            this.textBoxMin8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend7
            // 
            this.panelLegend7.Controls.Add(this.userControlLine7);
            this.panelLegend7.Controls.Add(this.checkBox7);
            this.panelLegend7.Controls.Add(this.textBoxMax7);
            this.panelLegend7.Controls.Add(this.textBoxMin7);
            this.panelLegend7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend7.Location = new System.Drawing.Point(0, 171);
            this.panelLegend7.Name = "panelLegend7";
            this.panelLegend7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend7.Size = new System.Drawing.Size(490, 28);
            this.panelLegend7.TabIndex = 29;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.BackColor = System.Drawing.Color.White;
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox7.Location = new System.Drawing.Point(53, 0);
            this.checkBox7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox7.Size = new System.Drawing.Size(384, 17);
            this.checkBox7.TabIndex = 26;
            this.checkBox7.Text = "---";
            this.checkBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox7.UseVisualStyleBackColor = false;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // textBoxMax7
            // 
            this.textBoxMax7.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax7.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax7.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax7.Name = "textBoxMax7";
            this.textBoxMax7.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax7.TabIndex = 23;
            this.textBoxMax7.Text = "100";
            this.textBoxMax7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin7
            // 
            this.textBoxMin7.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin7.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin7.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin7.Name = "textBoxMin7";
            this.textBoxMin7.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin7.TabIndex = 22;
            this.textBoxMin7.Text = "0";
            this.textBoxMin7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend6
            // 
            this.panelLegend6.Controls.Add(this.userControlLine6);
            this.panelLegend6.Controls.Add(this.checkBox6);
            this.panelLegend6.Controls.Add(this.textBoxMax6);
            this.panelLegend6.Controls.Add(this.textBoxMin6);
            this.panelLegend6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend6.Location = new System.Drawing.Point(0, 143);
            this.panelLegend6.Name = "panelLegend6";
            this.panelLegend6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend6.Size = new System.Drawing.Size(490, 28);
            this.panelLegend6.TabIndex = 28;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.BackColor = System.Drawing.Color.White;
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox6.Location = new System.Drawing.Point(53, 0);
            this.checkBox6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox6.Size = new System.Drawing.Size(384, 17);
            this.checkBox6.TabIndex = 26;
            this.checkBox6.Text = "---";
            this.checkBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox6.UseVisualStyleBackColor = false;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // textBoxMax6
            // 
            this.textBoxMax6.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax6.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax6.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax6.Name = "textBoxMax6";
            this.textBoxMax6.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax6.TabIndex = 23;
            this.textBoxMax6.Text = "100";
            this.textBoxMax6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin6
            // 
            this.textBoxMin6.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin6.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin6.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin6.Name = "textBoxMin6";
            this.textBoxMin6.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin6.TabIndex = 22;
            this.textBoxMin6.Text = "0";
            this.textBoxMin6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMin6.TextChanged += new System.EventHandler(this.textBox10_TextChanged);
            // 
            // panelLegend5
            // 
            this.panelLegend5.Controls.Add(this.userControlLine5);
            this.panelLegend5.Controls.Add(this.checkBox5);
            this.panelLegend5.Controls.Add(this.textBoxMax5);
            this.panelLegend5.Controls.Add(this.textBoxMin5);
            this.panelLegend5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend5.Location = new System.Drawing.Point(0, 115);
            this.panelLegend5.Name = "panelLegend5";
            this.panelLegend5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend5.Size = new System.Drawing.Size(490, 28);
            this.panelLegend5.TabIndex = 27;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.BackColor = System.Drawing.Color.White;
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox5.Location = new System.Drawing.Point(53, 0);
            this.checkBox5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox5.Size = new System.Drawing.Size(384, 17);
            this.checkBox5.TabIndex = 26;
            this.checkBox5.Text = "---";
            this.checkBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox5.UseVisualStyleBackColor = false;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // textBoxMax5
            // 
            this.textBoxMax5.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax5.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax5.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax5.Name = "textBoxMax5";
            this.textBoxMax5.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax5.TabIndex = 23;
            this.textBoxMax5.Text = "100";
            this.textBoxMax5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin5
            // 
            this.textBoxMin5.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin5.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin5.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin5.Name = "textBoxMin5";
            this.textBoxMin5.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin5.TabIndex = 22;
            this.textBoxMin5.Text = "0";
            this.textBoxMin5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend4
            // 
            this.panelLegend4.Controls.Add(this.userControlLine4);
            this.panelLegend4.Controls.Add(this.checkBox4);
            this.panelLegend4.Controls.Add(this.textBoxMax4);
            this.panelLegend4.Controls.Add(this.textBoxMin4);
            this.panelLegend4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend4.Location = new System.Drawing.Point(0, 87);
            this.panelLegend4.Name = "panelLegend4";
            this.panelLegend4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend4.Size = new System.Drawing.Size(490, 28);
            this.panelLegend4.TabIndex = 26;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.BackColor = System.Drawing.Color.White;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox4.Location = new System.Drawing.Point(53, 0);
            this.checkBox4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox4.Size = new System.Drawing.Size(384, 17);
            this.checkBox4.TabIndex = 26;
            this.checkBox4.Text = "---";
            this.checkBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox4.UseVisualStyleBackColor = false;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // textBoxMax4
            // 
            this.textBoxMax4.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax4.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax4.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax4.Name = "textBoxMax4";
            this.textBoxMax4.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax4.TabIndex = 23;
            this.textBoxMax4.Text = "100";
            this.textBoxMax4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin4
            // 
            this.textBoxMin4.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin4.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin4.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin4.Name = "textBoxMin4";
            this.textBoxMin4.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin4.TabIndex = 22;
            this.textBoxMin4.Text = "0";
            this.textBoxMin4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend3
            // 
            this.panelLegend3.Controls.Add(this.userControlLine3);
            this.panelLegend3.Controls.Add(this.checkBox3);
            this.panelLegend3.Controls.Add(this.textBoxMax3);
            this.panelLegend3.Controls.Add(this.textBoxMin3);
            this.panelLegend3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend3.Location = new System.Drawing.Point(0, 59);
            this.panelLegend3.Name = "panelLegend3";
            this.panelLegend3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend3.Size = new System.Drawing.Size(490, 28);
            this.panelLegend3.TabIndex = 25;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = System.Drawing.Color.White;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox3.Location = new System.Drawing.Point(53, 0);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox3.Size = new System.Drawing.Size(384, 17);
            this.checkBox3.TabIndex = 26;
            this.checkBox3.Text = "---";
            this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox3.UseVisualStyleBackColor = false;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // textBoxMax3
            // 
            this.textBoxMax3.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax3.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax3.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax3.Name = "textBoxMax3";
            this.textBoxMax3.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax3.TabIndex = 23;
            this.textBoxMax3.Text = "100";
            this.textBoxMax3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin3
            // 
            this.textBoxMin3.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin3.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin3.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin3.Name = "textBoxMin3";
            this.textBoxMin3.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin3.TabIndex = 22;
            this.textBoxMin3.Text = "0";
            this.textBoxMin3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMin3.TextChanged += new System.EventHandler(this.textBoxMin3_TextChanged);
            // 
            // panelLegend2
            // 
            this.panelLegend2.Controls.Add(this.userControlLine2);
            this.panelLegend2.Controls.Add(this.checkBox2);
            this.panelLegend2.Controls.Add(this.textBoxMax2);
            this.panelLegend2.Controls.Add(this.textBoxMin2);
            this.panelLegend2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend2.Location = new System.Drawing.Point(0, 31);
            this.panelLegend2.Name = "panelLegend2";
            this.panelLegend2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend2.Size = new System.Drawing.Size(490, 28);
            this.panelLegend2.TabIndex = 24;
            this.panelLegend2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLegend2_Paint);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.Color.White;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox2.Location = new System.Drawing.Point(53, 0);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox2.Size = new System.Drawing.Size(384, 17);
            this.checkBox2.TabIndex = 26;
            this.checkBox2.Text = "---";
            this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // textBoxMax2
            // 
            this.textBoxMax2.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax2.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax2.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax2.Name = "textBoxMax2";
            this.textBoxMax2.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax2.TabIndex = 23;
            this.textBoxMax2.Text = "100";
            this.textBoxMax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin2
            // 
            this.textBoxMin2.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin2.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin2.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin2.Name = "textBoxMin2";
            this.textBoxMin2.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin2.TabIndex = 22;
            this.textBoxMin2.Text = "0";
            this.textBoxMin2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelLegend1
            // 
            this.panelLegend1.Controls.Add(this.userControlLine1);
            this.panelLegend1.Controls.Add(this.checkBox1);
            this.panelLegend1.Controls.Add(this.textBoxMax1);
            this.panelLegend1.Controls.Add(this.textBoxMin1);
            this.panelLegend1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegend1.Location = new System.Drawing.Point(0, 3);
            this.panelLegend1.Name = "panelLegend1";
            this.panelLegend1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelLegend1.Size = new System.Drawing.Size(490, 28);
            this.panelLegend1.TabIndex = 23;
            this.panelLegend1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLegend1_Paint);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.White;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox1.Location = new System.Drawing.Point(53, 0);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.checkBox1.Size = new System.Drawing.Size(384, 17);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Text = "---";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBoxMax1
            // 
            this.textBoxMax1.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMax1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMax1.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxMax1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMax1.Location = new System.Drawing.Point(437, 0);
            this.textBoxMax1.Name = "textBoxMax1";
            this.textBoxMax1.Size = new System.Drawing.Size(53, 13);
            this.textBoxMax1.TabIndex = 23;
            this.textBoxMax1.Text = "100";
            this.textBoxMax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMin1
            // 
            this.textBoxMin1.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMin1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin1.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxMin1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMin1.Location = new System.Drawing.Point(0, 0);
            this.textBoxMin1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.textBoxMin1.Name = "textBoxMin1";
            this.textBoxMin1.Size = new System.Drawing.Size(53, 13);
            this.textBoxMin1.TabIndex = 22;
            this.textBoxMin1.Text = "0";
            this.textBoxMin1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.labelTrackName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 26);
            this.panel1.TabIndex = 2;
            // 
            // labelTrackName
            // 
            this.labelTrackName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labelTrackName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTrackName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrackName.Location = new System.Drawing.Point(0, 0);
            this.labelTrackName.Name = "labelTrackName";
            this.labelTrackName.Size = new System.Drawing.Size(507, 26);
            this.labelTrackName.TabIndex = 0;
            this.labelTrackName.Text = "Track Name";
            this.labelTrackName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTrackName.Click += new System.EventHandler(this.labelTrackName_Click);
            // 
            // MwdScatterGraph
            // 
            this.MwdScatterGraph.Border = NationalInstruments.UI.Border.None;
            this.MwdScatterGraph.CaptionBackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.MwdScatterGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MwdScatterGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY)
            | NationalInstruments.UI.GraphInteractionModes.PanX)
            | NationalInstruments.UI.GraphInteractionModes.PanY)));
            this.MwdScatterGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomY;
            this.MwdScatterGraph.Location = new System.Drawing.Point(0, 0);
            this.MwdScatterGraph.Name = "MwdScatterGraph";
            this.MwdScatterGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.MwdScatterGraph.PlotAreaColor = System.Drawing.Color.White;
            this.MwdScatterGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.MwdScatterGraph.SelectionColor = System.Drawing.SystemColors.ControlDark;
            this.MwdScatterGraph.Size = new System.Drawing.Size(477, 825);
            this.MwdScatterGraph.TabIndex = 3;
            this.MwdScatterGraph.UseColorGenerator = true;
            this.MwdScatterGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.MwdScatterGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.MwdScatterGraph.Zoom += new NationalInstruments.UI.ActionEventHandler(this.MwdScatterGraph_Zoom);
            this.MwdScatterGraph.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MwdScatterGraph_MouseDoubleClick);
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.DarkGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MinorDivisions.GridVisible = true;
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis1.Visible = false;
            // 
            // yAxis1
            // 
            this.yAxis1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F0");
            this.yAxis1.Inverted = true;
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.DarkGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            this.yAxis1.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis1.Visible = false;
            // 
            // slideYAxis
            // 
            this.slideYAxis.Dock = System.Windows.Forms.DockStyle.Right;
            this.slideYAxis.InvertedScale = true;
            this.slideYAxis.Location = new System.Drawing.Point(477, 0);
            this.slideYAxis.Name = "slideYAxis";
            this.slideYAxis.Range = new NationalInstruments.UI.Range(0D, 1000D);
            this.slideYAxis.ScaleVisible = false;
            this.slideYAxis.Size = new System.Drawing.Size(30, 825);
            this.slideYAxis.TabIndex = 0;
            this.slideYAxis.Visible = false;
            // 
            // userControlLine24
            // 
            this.userControlLine24.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine24.Location = new System.Drawing.Point(53, 17);
            this.userControlLine24.Name = "userControlLine24";
            this.userControlLine24.Size = new System.Drawing.Size(384, 5);
            this.userControlLine24.TabIndex = 27;
            // 
            // userControlLine23
            // 
            this.userControlLine23.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine23.Location = new System.Drawing.Point(53, 17);
            this.userControlLine23.Name = "userControlLine23";
            this.userControlLine23.Size = new System.Drawing.Size(384, 5);
            this.userControlLine23.TabIndex = 27;
            // 
            // userControlLine22
            // 
            this.userControlLine22.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine22.Location = new System.Drawing.Point(53, 17);
            this.userControlLine22.Name = "userControlLine22";
            this.userControlLine22.Size = new System.Drawing.Size(384, 5);
            this.userControlLine22.TabIndex = 27;
            // 
            // userControlLine21
            // 
            this.userControlLine21.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine21.Location = new System.Drawing.Point(53, 17);
            this.userControlLine21.Name = "userControlLine21";
            this.userControlLine21.Size = new System.Drawing.Size(384, 5);
            this.userControlLine21.TabIndex = 27;
            // 
            // userControlLine20
            // 
            this.userControlLine20.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine20.Location = new System.Drawing.Point(53, 17);
            this.userControlLine20.Name = "userControlLine20";
            this.userControlLine20.Size = new System.Drawing.Size(384, 5);
            this.userControlLine20.TabIndex = 27;
            // 
            // userControlLine19
            // 
            this.userControlLine19.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine19.Location = new System.Drawing.Point(53, 17);
            this.userControlLine19.Name = "userControlLine19";
            this.userControlLine19.Size = new System.Drawing.Size(384, 5);
            this.userControlLine19.TabIndex = 27;
            // 
            // userControlLine18
            // 
            this.userControlLine18.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine18.Location = new System.Drawing.Point(53, 17);
            this.userControlLine18.Name = "userControlLine18";
            this.userControlLine18.Size = new System.Drawing.Size(384, 5);
            this.userControlLine18.TabIndex = 27;
            // 
            // userControlLine17
            // 
            this.userControlLine17.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine17.Location = new System.Drawing.Point(53, 17);
            this.userControlLine17.Name = "userControlLine17";
            this.userControlLine17.Size = new System.Drawing.Size(384, 5);
            this.userControlLine17.TabIndex = 27;
            // 
            // userControlLine16
            // 
            this.userControlLine16.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine16.Location = new System.Drawing.Point(53, 17);
            this.userControlLine16.Name = "userControlLine16";
            this.userControlLine16.Size = new System.Drawing.Size(384, 5);
            this.userControlLine16.TabIndex = 27;
            // 
            // userControlLine15
            // 
            this.userControlLine15.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine15.Location = new System.Drawing.Point(53, 17);
            this.userControlLine15.Name = "userControlLine15";
            this.userControlLine15.Size = new System.Drawing.Size(384, 5);
            this.userControlLine15.TabIndex = 27;
            // 
            // userControlLine14
            // 
            this.userControlLine14.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine14.Location = new System.Drawing.Point(53, 17);
            this.userControlLine14.Name = "userControlLine14";
            this.userControlLine14.Size = new System.Drawing.Size(384, 5);
            this.userControlLine14.TabIndex = 27;
            // 
            // userControlLine13
            // 
            this.userControlLine13.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine13.Location = new System.Drawing.Point(53, 17);
            this.userControlLine13.Name = "userControlLine13";
            this.userControlLine13.Size = new System.Drawing.Size(384, 5);
            this.userControlLine13.TabIndex = 27;
            // 
            // userControlLine12
            // 
            this.userControlLine12.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine12.Location = new System.Drawing.Point(53, 17);
            this.userControlLine12.Name = "userControlLine12";
            this.userControlLine12.Size = new System.Drawing.Size(384, 5);
            this.userControlLine12.TabIndex = 27;
            // 
            // userControlLine11
            // 
            this.userControlLine11.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine11.Location = new System.Drawing.Point(53, 17);
            this.userControlLine11.Name = "userControlLine11";
            this.userControlLine11.Size = new System.Drawing.Size(384, 5);
            this.userControlLine11.TabIndex = 27;
            // 
            // userControlLine10
            // 
            this.userControlLine10.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine10.Location = new System.Drawing.Point(53, 17);
            this.userControlLine10.Name = "userControlLine10";
            this.userControlLine10.Size = new System.Drawing.Size(384, 5);
            this.userControlLine10.TabIndex = 27;
            // 
            // userControlLine9
            // 
            this.userControlLine9.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine9.Location = new System.Drawing.Point(53, 17);
            this.userControlLine9.Name = "userControlLine9";
            this.userControlLine9.Size = new System.Drawing.Size(384, 5);
            this.userControlLine9.TabIndex = 27;
            // 
            // userControlLine8
            // 
            this.userControlLine8.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine8.Location = new System.Drawing.Point(53, 17);
            this.userControlLine8.Name = "userControlLine8";
            this.userControlLine8.Size = new System.Drawing.Size(384, 5);
            this.userControlLine8.TabIndex = 27;
            // 
            // userControlLine7
            // 
            this.userControlLine7.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine7.Location = new System.Drawing.Point(53, 17);
            this.userControlLine7.Name = "userControlLine7";
            this.userControlLine7.Size = new System.Drawing.Size(384, 5);
            this.userControlLine7.TabIndex = 27;
            // 
            // userControlLine6
            // 
            this.userControlLine6.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine6.Location = new System.Drawing.Point(53, 17);
            this.userControlLine6.Name = "userControlLine6";
            this.userControlLine6.Size = new System.Drawing.Size(384, 5);
            this.userControlLine6.TabIndex = 27;
            // 
            // userControlLine5
            // 
            this.userControlLine5.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine5.Location = new System.Drawing.Point(53, 17);
            this.userControlLine5.Name = "userControlLine5";
            this.userControlLine5.Size = new System.Drawing.Size(384, 5);
            this.userControlLine5.TabIndex = 27;
            // 
            // userControlLine4
            // 
            this.userControlLine4.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine4.Location = new System.Drawing.Point(53, 17);
            this.userControlLine4.Name = "userControlLine4";
            this.userControlLine4.Size = new System.Drawing.Size(384, 5);
            this.userControlLine4.TabIndex = 27;
            // 
            // userControlLine3
            // 
            this.userControlLine3.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine3.Location = new System.Drawing.Point(53, 17);
            this.userControlLine3.Name = "userControlLine3";
            this.userControlLine3.Size = new System.Drawing.Size(384, 5);
            this.userControlLine3.TabIndex = 27;
            // 
            // userControlLine2
            // 
            this.userControlLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine2.Location = new System.Drawing.Point(53, 17);
            this.userControlLine2.Name = "userControlLine2";
            this.userControlLine2.Size = new System.Drawing.Size(384, 5);
            this.userControlLine2.TabIndex = 27;
            // 
            // userControlLine1
            // 
            this.userControlLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlLine1.Location = new System.Drawing.Point(53, 17);
            this.userControlLine1.Name = "userControlLine1";
            this.userControlLine1.Size = new System.Drawing.Size(384, 5);
            this.userControlLine1.TabIndex = 27;
            // 
            // MwdPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerPlotLengend);
            this.Name = "MwdPlot";
            this.Size = new System.Drawing.Size(507, 977);
            this.splitContainerPlotLengend.Panel1.ResumeLayout(false);
            this.splitContainerPlotLengend.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPlotLengend)).EndInit();
            this.splitContainerPlotLengend.ResumeLayout(false);
            this.panelLegend.ResumeLayout(false);
            this.panelLegend24.ResumeLayout(false);
            this.panelLegend24.PerformLayout();
            this.panelLegend23.ResumeLayout(false);
            this.panelLegend23.PerformLayout();
            this.panelLegend22.ResumeLayout(false);
            this.panelLegend22.PerformLayout();
            this.panelLegend21.ResumeLayout(false);
            this.panelLegend21.PerformLayout();
            this.panelLegend20.ResumeLayout(false);
            this.panelLegend20.PerformLayout();
            this.panelLegend19.ResumeLayout(false);
            this.panelLegend19.PerformLayout();
            this.panelLegend18.ResumeLayout(false);
            this.panelLegend18.PerformLayout();
            this.panelLegend17.ResumeLayout(false);
            this.panelLegend17.PerformLayout();
            this.panelLegend16.ResumeLayout(false);
            this.panelLegend16.PerformLayout();
            this.panelLegend15.ResumeLayout(false);
            this.panelLegend15.PerformLayout();
            this.panelLegend14.ResumeLayout(false);
            this.panelLegend14.PerformLayout();
            this.panelLegend13.ResumeLayout(false);
            this.panelLegend13.PerformLayout();
            this.panelLegend12.ResumeLayout(false);
            this.panelLegend12.PerformLayout();
            this.panelLegend11.ResumeLayout(false);
            this.panelLegend11.PerformLayout();
            this.panelLegend10.ResumeLayout(false);
            this.panelLegend10.PerformLayout();
            this.panelLegend9.ResumeLayout(false);
            this.panelLegend9.PerformLayout();
            this.panelLegend8.ResumeLayout(false);
            this.panelLegend8.PerformLayout();
            this.panelLegend7.ResumeLayout(false);
            this.panelLegend7.PerformLayout();
            this.panelLegend6.ResumeLayout(false);
            this.panelLegend6.PerformLayout();
            this.panelLegend5.ResumeLayout(false);
            this.panelLegend5.PerformLayout();
            this.panelLegend4.ResumeLayout(false);
            this.panelLegend4.PerformLayout();
            this.panelLegend3.ResumeLayout(false);
            this.panelLegend3.PerformLayout();
            this.panelLegend2.ResumeLayout(false);
            this.panelLegend2.PerformLayout();
            this.panelLegend1.ResumeLayout(false);
            this.panelLegend1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MwdScatterGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideYAxis)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.SplitContainer splitContainerPlotLengend;
        public NationalInstruments.UI.WindowsForms.ScatterGraph MwdScatterGraph;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        public NationalInstruments.UI.XAxis xAxis1;
        public NationalInstruments.UI.YAxis yAxis1;
        public NationalInstruments.UI.WindowsForms.Slide slideYAxis;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label labelTrackName;
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.Panel panelLegend1;
        private System.Windows.Forms.TextBox textBoxMax1;
        private System.Windows.Forms.TextBox textBoxMin1;
        private System.Windows.Forms.CheckBox checkBox1;
        private UserControlLine userControlLine1;
        private System.Windows.Forms.Panel panelLegend16;
        private UserControlLine userControlLine16;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.TextBox textBoxMax16;
        private System.Windows.Forms.TextBox textBoxMin16;
        private System.Windows.Forms.Panel panelLegend15;
        private UserControlLine userControlLine15;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.TextBox textBoxMax15;
        private System.Windows.Forms.TextBox textBoxMin15;
        private System.Windows.Forms.Panel panelLegend14;
        private UserControlLine userControlLine14;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.TextBox textBoxMax14;
        private System.Windows.Forms.TextBox textBoxMin14;
        private System.Windows.Forms.Panel panelLegend13;
        private UserControlLine userControlLine13;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.TextBox textBoxMax13;
        private System.Windows.Forms.TextBox textBoxMin13;
        private System.Windows.Forms.Panel panelLegend12;
        private UserControlLine userControlLine12;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.TextBox textBoxMax12;
        private System.Windows.Forms.TextBox textBoxMin12;
        private System.Windows.Forms.Panel panelLegend11;
        private UserControlLine userControlLine11;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.TextBox textBoxMax11;
        private System.Windows.Forms.TextBox textBoxMin11;
        private System.Windows.Forms.Panel panelLegend10;
        private UserControlLine userControlLine10;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.TextBox textBoxMax10;
        private System.Windows.Forms.TextBox textBoxMin10;
        private System.Windows.Forms.Panel panelLegend9;
        private UserControlLine userControlLine9;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.TextBox textBoxMax9;
        private System.Windows.Forms.TextBox textBoxMin9;
        private System.Windows.Forms.Panel panelLegend8;
        private UserControlLine userControlLine8;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.TextBox textBoxMax8;
        private System.Windows.Forms.TextBox textBoxMin8;
        private System.Windows.Forms.Panel panelLegend7;
        private UserControlLine userControlLine7;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.TextBox textBoxMax7;
        private System.Windows.Forms.TextBox textBoxMin7;
        private System.Windows.Forms.Panel panelLegend6;
        private UserControlLine userControlLine6;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.TextBox textBoxMax6;
        private System.Windows.Forms.TextBox textBoxMin6;
        private System.Windows.Forms.Panel panelLegend5;
        private UserControlLine userControlLine5;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.TextBox textBoxMax5;
        private System.Windows.Forms.TextBox textBoxMin5;
        private System.Windows.Forms.Panel panelLegend4;
        private UserControlLine userControlLine4;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.TextBox textBoxMax4;
        private System.Windows.Forms.TextBox textBoxMin4;
        private System.Windows.Forms.Panel panelLegend3;
        private UserControlLine userControlLine3;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.TextBox textBoxMax3;
        private System.Windows.Forms.TextBox textBoxMin3;
        private System.Windows.Forms.Panel panelLegend2;
        private UserControlLine userControlLine2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.TextBox textBoxMax2;
        private System.Windows.Forms.TextBox textBoxMin2;
        private System.Windows.Forms.Panel panelLegend24;
        private UserControlLine userControlLine24;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.TextBox textBoxMax24;
        private System.Windows.Forms.TextBox textBoxMin24;
        private System.Windows.Forms.Panel panelLegend23;
        private UserControlLine userControlLine23;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.TextBox textBoxMax23;
        private System.Windows.Forms.TextBox textBoxMin23;
        private System.Windows.Forms.Panel panelLegend22;
        private UserControlLine userControlLine22;
        private System.Windows.Forms.CheckBox checkBox22;
        private System.Windows.Forms.TextBox textBoxMax22;
        private System.Windows.Forms.TextBox textBoxMin22;
        private System.Windows.Forms.Panel panelLegend21;
        private UserControlLine userControlLine21;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.TextBox textBoxMax21;
        private System.Windows.Forms.TextBox textBoxMin21;
        private System.Windows.Forms.Panel panelLegend20;
        private UserControlLine userControlLine20;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.TextBox textBoxMax20;
        private System.Windows.Forms.TextBox textBoxMin20;
        private System.Windows.Forms.Panel panelLegend19;
        private UserControlLine userControlLine19;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.TextBox textBoxMax19;
        private System.Windows.Forms.TextBox textBoxMin19;
        private System.Windows.Forms.Panel panelLegend18;
        private UserControlLine userControlLine18;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.TextBox textBoxMax18;
        private System.Windows.Forms.TextBox textBoxMin18;
        private System.Windows.Forms.Panel panelLegend17;
        private UserControlLine userControlLine17;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.TextBox textBoxMax17;
        private System.Windows.Forms.TextBox textBoxMin17;
    }
}
