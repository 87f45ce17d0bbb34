/*
 * Shows one track of curves as a vertical scatter graph, with a legend of up to 24 rows above it.
 * Each row holds the curve's name as a check box, a line sample drawn in its pen style, and its
 * minimum and maximum values. InitialSetup or InitialSetupReport reads one track from PlotInfo and
 * fills the legend rows in order. For each curve it adds one ScatterPlot with its own hidden,
 * fixed X axis, and all plots share the single Y axis; rows with no curve are hidden. Each check
 * box toggles the plot at the same index, and zooms on inverted axes are post-processed so a
 * double click can restore the saved Y ranges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;


namespace TORMENEX
{
    public partial class MwdPlot : UserControl
    {
        /// <summary>
        /// InitializeComponent builds the 24 legend rows that the setup methods later find by
        /// control name.
        /// </summary>
        public MwdPlot()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Number of curves in the current track, set by either setup method; it may exceed 24, the
        /// number of legend rows and plots actually created.
        /// </summary>
        public int numberOfCurves = 0;
        /// <summary>
        /// Sized by the setup methods to two entries per curve.
        /// </summary>
        public double[] xScales = new double[] { };
        /// <summary>
        /// Sized by the setup methods to one entry per curve.
        /// </summary>
        public Color[] colorList = new Color[] { };
        /// <summary>
        /// The full Y range last passed to InitialSetup, kept even when the displayed Y range is
        /// narrowed by a depth or time scale.
        /// </summary>
        public Range orginalRange = new Range(0, 1);
        /// <summary>
        /// Copy of PlotInfo.YAxisType; values up to 1 give numeric Y labels, and larger values give
        /// date-time labels.
        /// </summary>
        public int yType = 0;

        private void mwdPlotLegend3_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Configures the control for track tIdx of pInfo, with yrange as the full vertical extent;
        /// the legend check boxes only act on the plots this creates.
        /// </summary>
        public void InitialSetup(PlotInfo pInfo, int tIdx, Range yrange)
        {


            TrackInfo trackInfo = pInfo.TrackInfoList[tIdx];

            labelTrackName.Text = trackInfo.Name;
            orginalRange = yrange;

            yType = pInfo.YAxisType;
            // Numeric Y branch: the visible window starts at yrange.Minimum, spans DepthScale, and
            // is clamped to yrange.
            if (yType <= 1)
            {
                yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("F0");
                double max;
                if (pInfo.DepthScale == 0)
                {
                    max = yrange.Maximum;

                }
                else
                {
                    max = yrange.Minimum + pInfo.DepthScale;
                }
                // Example: yrange 0..5000 with DepthScale 1000 gives max 1000, so the axis shows
                // 0..1000. DepthScale 8000 gives 8000, which is not below 5000, so the full
                // 0..5000 is shown. DepthScale 0 always shows the full range.
                if (max < yrange.Maximum)
                {
                    yAxis1.Range = new Range(yrange.Minimum, max);
                }
                else
                {
                    yAxis1.Range = new Range(yrange.Minimum, yrange.Maximum);
                }

            }
            else
            {
                // Date-time Y branch: the labels are formatted as dates while the range stays
                // numeric, and the window spans TimeScale times 10800 from the minimum.
                yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "MM/dd HH:mm");
                double max = 0;
                if (pInfo.TimeScale == 0)
                {
                    max = yrange.Maximum;

                }
                else
                {
                    // Example: minimum 0 and TimeScale 2 give max 21600; the axis stops there if
                    // that is below yrange.Maximum, otherwise the full range is used.
                    max = yrange.Minimum + pInfo.TimeScale * 60 * 60 * 3;
                }
                if (max < yrange.Maximum)
                {
                    yAxis1.Range = new Range(yrange.Minimum, max);
                }
                else
                {
                    yAxis1.Range = new Range(yrange.Minimum, yrange.Maximum);
                }
            }

            numberOfCurves = trackInfo.CurveTagList.Count;
            xScales = new double[numberOfCurves * 2];
            colorList = new Color[numberOfCurves];


            // Plots and X axes are rebuilt from scratch, so calling setup again replaces the
            // previous track. The designer's Y axis is kept and shared by every new plot.
            MwdScatterGraph.Plots.Clear();
            MwdScatterGraph.XAxes.Clear();
            MwdScatterGraph.YAxes[0].MajorDivisions.GridVisible = trackInfo.GridVisible;
            MwdScatterGraph.YAxes[0].MinorDivisions.GridVisible = trackInfo.GridVisible;
            // Legend rows and plots exist only for the first 24 curves; legend row i+1 and plot i
            // both describe curve i.
            for (int i = 0; i < numberOfCurves && i < 24; i++)
            {

                // Rows and their children are found by control Name through the Controls string
                // indexer, which ignores case. Renaming a designer control makes the lookup return
                // null.
                Panel curPanel = (Panel)panelLegend.Controls["panelLegend" + (i + 1).ToString()];
                curPanel.Visible = true;
                (curPanel.Controls["CheckBox" + (i + 1).ToString()] as CheckBox).Text = trackInfo.CurveTagList[i].DataTag;
                UserControlLine curLine = (UserControlLine)(curPanel.Controls["userControlLine" + (i + 1).ToString()]);
                // The legend line sample takes its color and width from the track's style lists,
                // indexed by curve.
                curLine.penline.Color = trackInfo.ColorList[i];
                curLine.penline.Width = (float)trackInfo.LineWeightList[i];
                // Codes 0 to 4 map to pen dash styles; any other code leaves the pen's current
                // style in place.
                switch (trackInfo.DashStyleList[i])
                {
                    case 0:
                        curLine.penline.DashStyle = DashStyle.Solid;
                        break;
                    case 1:
                        curLine.penline.DashStyle = DashStyle.Dash;
                        break;
                    case 2:
                        curLine.penline.DashStyle = DashStyle.Dot;
                        break;
                    case 3:
                        curLine.penline.DashStyle = DashStyle.DashDot;
                        break;
                    case 4:
                        curLine.penline.DashStyle = DashStyle.DashDotDot;
                        break;
                }
                TextBox minTextBox = (curPanel.Controls["textBoxMin" + (i + 1).ToString()] as TextBox);
                minTextBox.Text = trackInfo.CurveTagList[i].MinVal.ToString();
                TextBox maxTextBox = (curPanel.Controls["textBoxMax" + (i + 1).ToString()] as TextBox);
                maxTextBox.Text = trackInfo.CurveTagList[i].MaxVal.ToString();
                ScatterPlot curScatterPlot = new ScatterPlot();
                curScatterPlot.LineColor = trackInfo.ColorList[i];
                // Same code mapping for the plot line; other codes leave the new plot's default
                // line style.
                switch (trackInfo.DashStyleList[i])
                {
                    case 0:
                        curScatterPlot.LineStyle = LineStyle.Solid;
                        break;
                    case 1:
                        curScatterPlot.LineStyle = LineStyle.Dash;
                        break;
                    case 2:
                        curScatterPlot.LineStyle = LineStyle.Dot;
                        break;
                    case 3:
                        curScatterPlot.LineStyle = LineStyle.DashDot;
                        break;
                    case 4:
                        curScatterPlot.LineStyle = LineStyle.DashDotDot;
                        break;
                }

                curScatterPlot.LineWidth = (float)trackInfo.LineWeightList[i];
                XAxis tmpXAxis = new XAxis();
                // Each curve gets its own fixed, hidden X axis spanning its MinVal..MaxVal, so
                // curves with different value ranges overlay each other across the same track
                // width.
                tmpXAxis.Range = new Range(trackInfo.CurveTagList[i].MinVal, trackInfo.CurveTagList[i].MaxVal);
                tmpXAxis.Mode = AxisMode.Fixed;
                tmpXAxis.Visible = false;
                // Only the first curve's axis draws the vertical grid, so the grid lines are not
                // repeated once per curve.
                if (i == 0)
                {
                    tmpXAxis.MajorDivisions.GridColor = System.Drawing.Color.DarkGray;
                    tmpXAxis.MajorDivisions.GridVisible = trackInfo.GridVisible;
                    tmpXAxis.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
                    tmpXAxis.MinorDivisions.GridVisible = trackInfo.GridVisible;
                }

                // Logarithmic tracks replace each curve's own limits with the shared
                // LogTrackMin..LogTrackMax, and the legend boxes show those values instead.
                if (trackInfo.ScaleType == 1)
                {
                    tmpXAxis.ScaleType = NationalInstruments.UI.ScaleType.Logarithmic;
                    tmpXAxis.Range = new Range(trackInfo.LogTrackMin, trackInfo.LogTrackMax);
                    minTextBox.Text = trackInfo.LogTrackMin.ToString();
                    maxTextBox.Text = trackInfo.LogTrackMax.ToString();
                }
                curScatterPlot.SmoothUpdates = true;
                curScatterPlot.AntiAliased = true;

                // The axis is added before the plot, and the newest plot is bound to the newest
                // axis, keeping plot i paired with X axis i.
                MwdScatterGraph.XAxes.Add(tmpXAxis);
                MwdScatterGraph.Plots.Add(curScatterPlot);

                (MwdScatterGraph.Plots[MwdScatterGraph.Plots.Count - 1] as ScatterPlot).XAxis = MwdScatterGraph.XAxes[MwdScatterGraph.XAxes.Count - 1];
                (MwdScatterGraph.Plots[MwdScatterGraph.Plots.Count - 1] as ScatterPlot).YAxis = MwdScatterGraph.YAxes[0];
            }
            // Rows beyond the curve count are hidden; with 24 or more curves this loop does
            // nothing.
            for (int i = numberOfCurves; i < 24; i++)
            {
                panelLegend.Controls["panelLegend" + (i + 1).ToString()].Visible = false;
            }


        }

        /// <summary>
        /// Report variant: it always uses the first track, lets the Y axis autoscale and shows it,
        /// and applies each curve's saved visibility.
        /// </summary>
        public void InitialSetupReport(PlotInfo pInfo)
        {
            TrackInfo trackInfo = pInfo.TrackInfoList[0];

            labelTrackName.Text = trackInfo.Name;

            yType = pInfo.YAxisType;
            if (yType <= 1)
            {
                yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("F0");

            }
            else
            {
                yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "MM/dd HH:mm");

            }
            // AutoScaleLoose takes the place of the fixed, clamped Y range that InitialSetup
            // computes; no yrange is passed here.
            MwdScatterGraph.YAxes[0].Mode = AxisMode.AutoScaleLoose;
            MwdScatterGraph.YAxes[0].Visible = true;

            numberOfCurves = trackInfo.CurveTagList.Count;
            xScales = new double[numberOfCurves * 2];
            colorList = new Color[numberOfCurves];


            MwdScatterGraph.Plots.Clear();
            MwdScatterGraph.XAxes.Clear();
            MwdScatterGraph.YAxes[0].MajorDivisions.GridVisible = trackInfo.GridVisible;
            MwdScatterGraph.YAxes[0].MinorDivisions.GridVisible = trackInfo.GridVisible;
            for (int i = 0; i < numberOfCurves && i < 24; i++)
            {

                Panel curPanel = (Panel)panelLegend.Controls["panelLegend" + (i + 1).ToString()];
                // Setting Checked fires the row's CheckedChanged handler while Plots holds only i
                // plots, so the handler's guard skips it. The plot's Visible is therefore set
                // explicitly once the plot exists.
                curPanel.Visible = true;
                (curPanel.Controls["CheckBox" + (i + 1).ToString()] as CheckBox).Text = trackInfo.CurveTagList[i].DataTag;
                (curPanel.Controls["CheckBox" + (i + 1).ToString()] as CheckBox).Checked = trackInfo.CurveTagList[i].Visible;
                // The key lookup ignores case, so this capitalised name still finds the
                // userControlLine controls.
                UserControlLine curLine = (UserControlLine)(curPanel.Controls["UserControlLine" + (i + 1).ToString()]);
                // Style lists are read modulo 8, so curve index 10 uses style entry 2, and curve 9
                // repeats curve 1's color, width and dash code.
                curLine.penline.Color = trackInfo.ColorList[i % 8];
                curLine.penline.Width = (float)trackInfo.LineWeightList[i % 8];
                switch (trackInfo.DashStyleList[i % 8])
                {
                    case 0:
                        curLine.penline.DashStyle = DashStyle.Solid;
                        break;
                    case 1:
                        curLine.penline.DashStyle = DashStyle.Dash;
                        break;
                    case 2:
                        curLine.penline.DashStyle = DashStyle.Dot;
                        break;
                    case 3:
                        curLine.penline.DashStyle = DashStyle.DashDot;
                        break;
                    case 4:
                        curLine.penline.DashStyle = DashStyle.DashDotDot;
                        break;
                }
                TextBox minTextBox = (curPanel.Controls["textBoxMin" + (i + 1).ToString()] as TextBox);
                minTextBox.Text = trackInfo.CurveTagList[i].MinVal.ToString();
                TextBox maxTextBox = (curPanel.Controls["textBoxMax" + (i + 1).ToString()] as TextBox);
                maxTextBox.Text = trackInfo.CurveTagList[i].MaxVal.ToString();
                ScatterPlot curScatterPlot = new ScatterPlot();
                curScatterPlot.LineColor = trackInfo.ColorList[i % 8];
                switch (trackInfo.DashStyleList[i % 8])
                {
                    case 0:
                        curScatterPlot.LineStyle = LineStyle.Solid;
                        break;
                    case 1:
                        curScatterPlot.LineStyle = LineStyle.Dash;
                        break;
                    case 2:
                        curScatterPlot.LineStyle = LineStyle.Dot;
                        break;
                    case 3:
                        curScatterPlot.LineStyle = LineStyle.DashDot;
                        break;
                    case 4:
                        curScatterPlot.LineStyle = LineStyle.DashDotDot;
                        break;
                }

                curScatterPlot.LineWidth = (float)trackInfo.LineWeightList[i % 8];
                XAxis tmpXAxis = new XAxis();
                tmpXAxis.Range = new Range(trackInfo.CurveTagList[i].MinVal, trackInfo.CurveTagList[i].MaxVal);
                tmpXAxis.Mode = AxisMode.Fixed;
                tmpXAxis.Visible = false;
                if (i == 0)
                {
                    tmpXAxis.MajorDivisions.GridColor = System.Drawing.Color.DarkGray;
                    tmpXAxis.MajorDivisions.GridVisible = trackInfo.GridVisible;
                    tmpXAxis.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
                    tmpXAxis.MinorDivisions.GridVisible = trackInfo.GridVisible;
                }

                if (trackInfo.ScaleType == 1)
                {
                    tmpXAxis.ScaleType = NationalInstruments.UI.ScaleType.Logarithmic;
                    tmpXAxis.Range = new Range(trackInfo.LogTrackMin, trackInfo.LogTrackMax);
                    minTextBox.Text = trackInfo.LogTrackMin.ToString();
                    maxTextBox.Text = trackInfo.LogTrackMax.ToString();
                }
                curScatterPlot.SmoothUpdates = true;
                curScatterPlot.AntiAliased = true;
                // Needed because the check box handler could not reach this plot when Checked was
                // set above.
                curScatterPlot.Visible = trackInfo.CurveTagList[i].Visible;
                MwdScatterGraph.XAxes.Add(tmpXAxis);
                MwdScatterGraph.Plots.Add(curScatterPlot);

                (MwdScatterGraph.Plots[MwdScatterGraph.Plots.Count - 1] as ScatterPlot).XAxis = MwdScatterGraph.XAxes[MwdScatterGraph.XAxes.Count - 1];
                (MwdScatterGraph.Plots[MwdScatterGraph.Plots.Count - 1] as ScatterPlot).YAxis = MwdScatterGraph.YAxes[0];
            }
            for (int i = numberOfCurves; i < 24; i++)
            {
                panelLegend.Controls["panelLegend" + (i + 1).ToString()].Visible = false;
            }
        }

        /// <summary>
        /// Each check box handler toggles the plot whose index is the row number minus one. The
        /// count guard skips rows whose plot does not exist, as before setup or past the track's
        /// curve count.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 0)
            {
                MwdScatterGraph.Plots[0].Visible = checkBox1.Checked;
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 1)
            {
                MwdScatterGraph.Plots[1].Visible = checkBox2.Checked;
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 2)
            {
                MwdScatterGraph.Plots[2].Visible = checkBox3.Checked;
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 3)
            {
                MwdScatterGraph.Plots[3].Visible = checkBox4.Checked;
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 4)
            {
                MwdScatterGraph.Plots[4].Visible = checkBox5.Checked;
            }
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 5)
            {
                MwdScatterGraph.Plots[5].Visible = checkBox6.Checked;
            }
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 6)
            {
                MwdScatterGraph.Plots[6].Visible = checkBox7.Checked;
            }
        }

        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 7)
            {
                MwdScatterGraph.Plots[7].Visible = checkBox8.Checked;
            }
        }
        /// <summary>
        /// Y ranges captured at the first zoom of a zoom sequence and put back by ResetZoom.
        /// </summary>
        private List<Range> OriginalRangeY = new List<Range>();
        private List<Range> OriginalRangeX = new List<Range>();
        /// <summary>
        /// Snapshots only the Y axes; X ranges are not saved.
        /// </summary>
        public void BackUpXY()
        {

            OriginalRangeY.Clear();
            foreach (YAxis yAxis in MwdScatterGraph.YAxes)
            {
                OriginalRangeY.Add(yAxis.Range);
            }



        }
        /// <summary>
        /// True from any zoom until ResetZoom; it stops later zooms from overwriting the first
        /// backup.
        /// </summary>
        private bool isZoom = false;
        /// <summary>
        /// Runs after the graph applies a zoom. When any axis is inverted, it undoes the zoom and
        /// then reapplies the zoomed ranges, mirroring those of inverted axes about the center of
        /// their pre-zoom range.
        /// </summary>
        private void MwdScatterGraph_Zoom(object sender, ActionEventArgs e)
        {

            bool ReverseRange = false;

            // Zoomed ranges are captured before UndoZoomPan puts back the previous ones.
            List<Range> curRangeX = new List<Range>();
            List<Range> curRangeY = new List<Range>();
            foreach (XAxis xAxis in MwdScatterGraph.XAxes)
            {
                if (xAxis.Inverted)
                    ReverseRange = true;
                curRangeX.Add(xAxis.Range);
            }
            // The designer's Y axis is inverted, so while it is in YAxes this branch runs on each
            // zoom.
            foreach (YAxis yAxis in MwdScatterGraph.YAxes)
            {
                if (yAxis.Inverted)
                    ReverseRange = true;
                curRangeY.Add(yAxis.Range);
            }
            if (ReverseRange)
            {

                // Animation is turned off so the undo and the reapply happen in one step; the
                // previous setting is restored afterwards.
                bool pTmp = MwdScatterGraph.ZoomAnimation;

                MwdScatterGraph.ZoomAnimation = false;
                MwdScatterGraph.UndoZoomPan();
                // The backup is taken after the undo, so the first zoom saves the ranges from
                // before any zoom.
                if (!isZoom)
                    BackUpXY();
                for (int iIndex = 0; iIndex < MwdScatterGraph.XAxes.Count; iIndex++)
                {
                    XAxis curXAxis = MwdScatterGraph.XAxes[iIndex];
                    if (curXAxis.Inverted)
                    {

                        // tmp is the center of the restored pre-zoom range; the new range is the
                        // zoomed range reflected about it.
                        double tmp = curXAxis.Range.Minimum + curXAxis.Range.Interval / 2;
                        // Example: a pre-zoom range of 0..1000 has center 500. A zoomed range of
                        // 100..300 becomes 2*500-300 = 700 to 2*500-100 = 900.
                        curXAxis.Range = new Range(curRangeX[iIndex].Maximum - (curRangeX[iIndex].Maximum - tmp) * 2, curRangeX[iIndex].Minimum - (curRangeX[iIndex].Minimum - tmp) * 2);
                    }
                    else
                    {
                        curXAxis.Range = curRangeX[iIndex];
                    }
                    MwdScatterGraph.XAxes[iIndex] = curXAxis;
                }
                for (int iIndex = 0; iIndex < MwdScatterGraph.YAxes.Count; iIndex++)
                {
                    YAxis curYAxis = MwdScatterGraph.YAxes[iIndex];
                    if (curYAxis.Inverted)
                    {
                        double tmp = curYAxis.Range.Minimum + curYAxis.Range.Interval / 2;
                        curYAxis.Range = new Range(curRangeY[iIndex].Maximum - (curRangeY[iIndex].Maximum - tmp) * 2, curRangeY[iIndex].Minimum - (curRangeY[iIndex].Minimum - tmp) * 2);
                    }
                    else
                    {
                        // Non-inverted axes simply get their zoomed range back.
                        curYAxis.Range = curRangeY[iIndex];
                    }
                    MwdScatterGraph.YAxes[iIndex] = curYAxis;
                }
                MwdScatterGraph.ZoomAnimation = pTmp;
            }
            // Set even when no axis was inverted; in that case no backup was taken, and ResetZoom
            // finds no Y ranges to put back.
            this.isZoom = true;

        }
        /// <summary>
        /// Undoes all zoom and pan, then puts back the backed-up Y ranges, which also removes the
        /// mirroring on inverted axes. Without a prior zoom it does nothing.
        /// </summary>
        public void ResetZoom()
        {
            if (this.isZoom)
            {
                MwdScatterGraph.ResetZoomPan();
                for (int iIndex = 0; iIndex < MwdScatterGraph.YAxes.Count; iIndex++)
                {
                    // Only axes that existed at backup time are restored.
                    if (iIndex < OriginalRangeY.Count)
                        MwdScatterGraph.YAxes[iIndex].Range = OriginalRangeY[iIndex];
                }
                // Clearing lets the next zoom take a fresh backup.
                OriginalRangeY.Clear();
                this.isZoom = false;
            }
        }
        /// <summary>
        /// Double-clicking the graph is the gesture for resetting zoom.
        /// </summary>
        private void MwdScatterGraph_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            ResetZoom();
        }

        private void MwdScatterGraph_DoubleClick(object sender, EventArgs e)
        {

        }

        private void textBoxMin6_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to panelLegend1's Paint event; the row's drawing comes entirely from its child
        /// controls.
        /// </summary>
        private void panelLegend1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Attached to textBoxMin3; its body is empty, so editing the box does not change the
        /// curve's axis.
        /// </summary>
        private void textBoxMin3_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to textBoxMin6; its body is empty, so editing the box does not change the
        /// curve's axis.
        /// </summary>
        private void textBox10_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to textBoxMin10; its body is empty, so edits have no effect on the graph.
        /// </summary>
        private void textBox18_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to textBoxMin11; its body is empty, so edits have no effect on the graph.
        /// </summary>
        private void textBox20_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to textBoxMin12; its body is empty, so edits have no effect on the graph.
        /// </summary>
        private void textBox22_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to panelLegend2's Paint event; it adds no drawing of its own.
        /// </summary>
        private void panelLegend2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Rows 9 to 24 follow the same rule: the plot index is the row number minus one, guarded
        /// by the plot count.
        /// </summary>
        private void checkBox16_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 15)
            {
                MwdScatterGraph.Plots[15].Visible = checkBox16.Checked;
            }
        }

        private void checkBox15_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 14)
            {
                MwdScatterGraph.Plots[14].Visible = checkBox15.Checked;
            }
        }

        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 13)
            {
                MwdScatterGraph.Plots[13].Visible = checkBox14.Checked;
            }
        }

        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 12)
            {
                MwdScatterGraph.Plots[12].Visible = checkBox13.Checked;
            }
        }

        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 11)
            {
                MwdScatterGraph.Plots[11].Visible = checkBox12.Checked;
            }
        }

        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 10)
            {
                MwdScatterGraph.Plots[10].Visible = checkBox11.Checked;
            }
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 9)
            {
                MwdScatterGraph.Plots[9].Visible = checkBox10.Checked;
            }
        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 8)
            {
                MwdScatterGraph.Plots[8].Visible = checkBox9.Checked;
            }
        }

        /// <summary>
        /// Attached to the track name label's Click event; clicking the name does nothing.
        /// </summary>
        private void labelTrackName_Click(object sender, EventArgs e)
        {

        }


        private void checkBox17_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 16)
            {
                MwdScatterGraph.Plots[16].Visible = checkBox17.Checked;
            }
        }

        private void checkBox18_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 17)
            {
                MwdScatterGraph.Plots[17].Visible = checkBox18.Checked;
            }
        }

        private void checkBox19_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 18)
            {
                MwdScatterGraph.Plots[18].Visible = checkBox19.Checked;
            }
        }

        private void checkBox20_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 19)
            {
                MwdScatterGraph.Plots[19].Visible = checkBox20.Checked;
            }
        }

        private void checkBox21_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 20)
            {
                MwdScatterGraph.Plots[20].Visible = checkBox21.Checked;
            }
        }

        private void checkBox22_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 21)
            {
                MwdScatterGraph.Plots[21].Visible = checkBox22.Checked;
            }
        }

        private void checkBox23_CheckedChanged(object sender, EventArgs e)
        {
            if (MwdScatterGraph.Plots.Count > 22)
            {
                MwdScatterGraph.Plots[22].Visible = checkBox23.Checked;
            }
        }

        private void checkBox24_CheckedChanged(object sender, EventArgs e)
        {

            if (MwdScatterGraph.Plots.Count > 23)
            {
                MwdScatterGraph.Plots[23].Visible = checkBox24.Checked;
            }
        }
    }
}
