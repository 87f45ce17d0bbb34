// Stand-in for the National Instruments Measurement Studio plots, cursors and annotations (a
// commercial UI library that can't be had here). A plot keeps the data it is given and maps between
// data and pixels linearly over the graph's plot area and its axes' ranges.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace NationalInstruments.UI
{
    public abstract class XYPlot : ControlEntity
    {
        private readonly List<double> xData = new List<double>();
        private readonly List<double> yData = new List<double>();
        private XAxis xAxis;
        private YAxis yAxis;
        private bool visible = true;
        private Color lineColor = Color.Empty;

        public XAxis XAxis
        {
            get => xAxis ?? (Graph != null && Graph.XAxes.Count > 0 ? Graph.XAxes[0] : null);
            set { xAxis = value; Changed(); }
        }

        public YAxis YAxis
        {
            get => yAxis ?? (Graph != null && Graph.YAxes.Count > 0 ? Graph.YAxes[0] : null);
            set { yAxis = value; Changed(); }
        }

        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public Color LineColor { get => lineColor; set { lineColor = value; Changed(); } }
        public ColorPrecedence LineColorPrecedence { get; set; }
        public LineStyle LineStyle { get; set; } = LineStyle.Solid;
        public float LineWidth { get; set; } = 1f;
        public bool SmoothUpdates { get; set; }
        public bool AntiAliased { get; set; }
        public FormatString ToolTipYFormat { get; set; }

        internal int Count => xData.Count;
        internal double X(int i) => xData[i];
        internal double Y(int i) => yData[i];

        public void PlotXY(double[] xData, double[] yData)
        {
            this.xData.Clear();
            this.yData.Clear();
            PlotXYAppend(xData, yData);
        }

        public void PlotXYAppend(double[] xData, double[] yData)
        {
            int n = Math.Min(xData.Length, yData.Length);
            for (int i = 0; i < n; i++)
            {
                this.xData.Add(xData[i]);
                this.yData.Add(yData[i]);
            }
            DataChanged();
        }

        public void PlotXYAppend(double xData, double yData)
        {
            PlotXYAppend(new[] { xData }, new[] { yData });
        }

        private void DataChanged()
        {
            Graph?.OnPlotDataChanged(this);
        }

        public void ClearData()
        {
            xData.Clear();
            yData.Clear();
            DataChanged();
        }

        public double[] GetXData() => xData.ToArray();
        public double[] GetYData() => yData.ToArray();

        /// <summary>Pixel in <paramref name="bounds"/> to data values on this plot's axes.</summary>
        public void InverseMapDataPoint(Rectangle bounds, PointF point, out double x, out double y)
        {
            double fx = bounds.Width == 0 ? 0 : (point.X - bounds.Left) / (double)bounds.Width;
            double fy = bounds.Height == 0 ? 0 : (bounds.Bottom - point.Y) / (double)bounds.Height;
            x = XAxis != null ? XAxis.FromFraction(fx) : fx;
            y = YAxis != null ? YAxis.FromFraction(fy) : fy;
        }

        /// <summary>Data values on this plot's axes to a pixel in <paramref name="bounds"/>.</summary>
        internal PointF MapDataPoint(Rectangle bounds, double x, double y)
        {
            double fx = XAxis != null ? XAxis.ToFraction(x) : x;
            double fy = YAxis != null ? YAxis.ToFraction(y) : y;
            return new PointF((float)(bounds.Left + fx * bounds.Width), (float)(bounds.Bottom - fy * bounds.Height));
        }
    }

    public class ScatterPlot : XYPlot
    {
    }

    public class XYCursor : ControlEntity, ISupportInitialize
    {
        private double xPosition;
        private double yPosition;

        public XYPlot Plot { get; set; }
        public CursorCrosshairMode HorizontalCrosshairMode { get; set; }
        public double XPosition { get => xPosition; set { xPosition = value; Changed(); } }
        public double YPosition { get => yPosition; set { yPosition = value; Changed(); } }

        public void MoveCursor(double xPosition, double yPosition)
        {
            this.xPosition = xPosition;
            this.yPosition = yPosition;
            Changed();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class XYAnnotation : ControlEntity
    {
        private bool visible = true;
        private string caption = "";

        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public Font CaptionFont { get; set; }
        public Color CaptionForeColor { get; set; } = Color.Black;
        public Color CaptionBackColor { get; set; } = Color.Transparent;
        public AnnotationCaptionAlignment CaptionAlignment { get; set; }
        public Color ArrowColor { get; set; } = Color.Black;
        public Size ArrowHeadSize { get; set; }
        public bool ArrowVisible { get; set; } = true;
    }

    public class XYPointAnnotation : XYAnnotation
    {
        private double xPosition;
        private double yPosition;

        public double XPosition { get => xPosition; set { xPosition = value; Changed(); } }
        public double YPosition { get => yPosition; set { yPosition = value; Changed(); } }
        public Size ShapeSize { get; set; } = new Size(5, 5);
        public ShapeStyle ShapeStyle { get; set; }
        public Color ShapeLineColor { get; set; } = Color.Black;
        public LineStyle ShapeLineStyle { get; set; } = LineStyle.Solid;
        public float ShapeLineWidth { get; set; } = 1f;
        public AnnotationZOrder ShapeZOrder { get; set; }

        public void SetPosition(double xPosition, double yPosition)
        {
            this.xPosition = xPosition;
            this.yPosition = yPosition;
            Changed();
        }
    }
}
