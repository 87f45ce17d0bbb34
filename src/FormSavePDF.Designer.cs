namespace TORMENEX
{
    partial class FormSavePDF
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
            this.panePDFControl = new System.Windows.Forms.Panel();
            this.buttonCreatePDF = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.MwdScatterGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.panePDFControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MwdScatterGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // panePDFControl
            // 
            this.panePDFControl.Controls.Add(this.buttonCreatePDF);
            this.panePDFControl.Controls.Add(this.buttonOK);
            this.panePDFControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panePDFControl.Location = new System.Drawing.Point(0, 76);
            this.panePDFControl.Name = "panePDFControl";
            this.panePDFControl.Size = new System.Drawing.Size(634, 40);
            this.panePDFControl.TabIndex = 1;
            this.panePDFControl.Paint += new System.Windows.Forms.PaintEventHandler(this.panePDFControl_Paint);
            // 
            // buttonCreatePDF
            // 
            this.buttonCreatePDF.Location = new System.Drawing.Point(362, 9);
            this.buttonCreatePDF.Name = "buttonCreatePDF";
            this.buttonCreatePDF.Size = new System.Drawing.Size(75, 23);
            this.buttonCreatePDF.TabIndex = 1;
            this.buttonCreatePDF.Text = "Create PDF";
            this.buttonCreatePDF.UseVisualStyleBackColor = true;
            this.buttonCreatePDF.Click += new System.EventHandler(this.buttonCreatePDF_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(483, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // MwdScatterGraph
            // 
            this.MwdScatterGraph.Border = NationalInstruments.UI.Border.None;
            this.MwdScatterGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY) | NationalInstruments.UI.GraphInteractionModes.PanX) | NationalInstruments.UI.GraphInteractionModes.PanY)));
            this.MwdScatterGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomY;
            this.MwdScatterGraph.Location = new System.Drawing.Point(8, 8);
            this.MwdScatterGraph.Name = "MwdScatterGraph";
            this.MwdScatterGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.MwdScatterGraph.PlotAreaColor = System.Drawing.Color.White;
            this.MwdScatterGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.MwdScatterGraph.SelectionColor = System.Drawing.SystemColors.ControlDark;
            this.MwdScatterGraph.Size = new System.Drawing.Size(817, 1159);
            this.MwdScatterGraph.TabIndex = 4;
            this.MwdScatterGraph.UseColorGenerator = true;
            this.MwdScatterGraph.Visible = false;
            this.MwdScatterGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.MwdScatterGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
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
            this.yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F0");
            this.yAxis1.Inverted = true;
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.DarkGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis1.Visible = false;
            // 
            // FormSavePDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 116);
            this.Controls.Add(this.panePDFControl);
            this.Controls.Add(this.MwdScatterGraph);
            this.Name = "FormSavePDF";
            this.ShowIcon = false;
            this.Text = "Save Plot to PDF File";
            this.panePDFControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MwdScatterGraph)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panePDFControl;
        public NationalInstruments.UI.WindowsForms.ScatterGraph MwdScatterGraph;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        public NationalInstruments.UI.XAxis xAxis1;
        public NationalInstruments.UI.YAxis yAxis1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCreatePDF;
    }
}
