/*
 * Rebuilds a hidden scatter graph for one track of a plot. InitialSetup reads the track at the
 * given index and sets the shared y-axis range from the caller. It then creates one plot and one
 * hidden fixed x-axis for each curve tag. All plots share the form's single y-axis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace TORMENEX
{
    public partial class FormSavePDF : Form
    {
        public int numberOfCurves =  0;
        public int yType = 0;
        public string FileName = "";
        public double[] xScales = { };
        public Color[] colorList = { };
        public Range orginalRange = new Range(0.0, 1.0);

        public FormSavePDF()
        {
            InitializeComponent();
        }

        public void InitialSetup(PlotInfo pInfo, int tIdx, Range yrange)
        {
            TrackInfo trackInfo = pInfo.TrackInfoList[tIdx];
            yAxis1.Range = yrange;

            numberOfCurves = trackInfo.CurveTagList.Count;
            xScales = new double[numberOfCurves * 2];

            colorList = new Color[numberOfCurves];
            // Clearing plots and x-axes drops the designer's placeholder plot and axis but keeps
            // the y-axis list, so YAxes[0] remains the axis given yrange above.
            MwdScatterGraph.Plots.Clear();
            MwdScatterGraph.XAxes.Clear();
            MwdScatterGraph.YAxes[0].MajorDivisions.GridVisible = trackInfo.GridVisible;
            MwdScatterGraph.YAxes[0].MinorDivisions.GridVisible = trackInfo.GridVisible;
            for (int i = 0; i < numberOfCurves; i++)
            {
                NationalInstruments.UI.ScatterPlot ScatterPlot = new NationalInstruments.UI.ScatterPlot();
                // ColorList needs at least as many entries as CurveTagList, or this index throws.
                ScatterPlot.LineColor = trackInfo.ColorList[i];
                XAxis xa1 = new XAxis();
                // Each curve gets its own axis spanning its MinVal to MaxVal, so curves with
                // different scales overlay in one plot area.
                xa1.Range = new Range(trackInfo.CurveTagList[i].MinVal, trackInfo.CurveTagList[i].MaxVal);
                xa1.Mode = NationalInstruments.UI.AxisMode.Fixed;
                xa1.Visible = false;
                // Only the first x-axis draws grid lines, so the grids of several axes are not
                // stacked.
                if (i == 0)
                {
                    xa1.MajorDivisions.GridColor = Color.DarkGray;
                    xa1.MajorDivisions.GridVisible = trackInfo.GridVisible;
                    xa1.MinorDivisions.GridColor = Color.LightGray;
                    xa1.MinorDivisions.GridVisible = trackInfo.GridVisible;
                }
                MwdScatterGraph.XAxes.Add(xa1);
                MwdScatterGraph.Plots.Add(ScatterPlot);
                ScatterPlot.XAxis = MwdScatterGraph.XAxes[MwdScatterGraph.XAxes.Count - 1];
                ScatterPlot.YAxis = MwdScatterGraph.YAxes[0];
            }
        }
        private void buttonCreatePDF_Click(object sender, EventArgs e)
        {
        }

        private void panePDFControl_Paint(object sender, PaintEventArgs e)
        {

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {

        }
    }
}
