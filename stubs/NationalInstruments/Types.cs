// Stand-in for the National Instruments Measurement Studio graph types (a commercial UI library
// that can't be had here): ranges, formats and the enumerations the TORMENEX code sets. Values are
// kept as given; only the members the program calls exist.
using System;
using System.Drawing;

namespace NationalInstruments.UI
{
    public class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public Range(DateTime minimum, DateTime maximum)
            : this(DataConverter.ToDouble(minimum), DataConverter.ToDouble(maximum))
        {
        }

        public double Minimum { get; }
        public double Maximum { get; }
        public double Interval => Maximum - Minimum;

        public override string ToString() => Minimum + ", " + Maximum;
    }

    public enum AxisMode { AutoScaleLoose, AutoScaleExact, Fixed }
    public enum ScaleType { Linear, Logarithmic }
    public enum YAxisPosition { Left, Right, LeftAndRight }
    public enum XAxisPosition { Bottom, Top, TopAndBottom }
    public enum LineStyle { Solid, Dash, Dot, DashDot, DashDotDot, None }
    public enum ColorPrecedence { UserColor, ColorGenerator }
    public enum BoundsAlignment { None, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum AnnotationZOrder { AboveData, BelowData }
    public enum CursorCrosshairMode { None, Full }
    public enum FormatStringMode { Generic, Numeric, DateTime }
    public enum XYGraphHitTestInfo { None, PlotArea }
    public enum GraphDefaultInteractionMode { ZoomXY, ZoomX, ZoomY, PanXY, PanX, PanY }

    [Flags]
    public enum GraphInteractionModes
    {
        None = 0, ZoomX = 1, ZoomY = 2, ZoomAroundPoint = 4, PanX = 8, PanY = 16, DragCursor = 32, DragAnnotationCaption = 64, EditRange = 128
    }

    public enum Border { None, Solid, Raised, Sunken }

    public delegate void ActionEventHandler(object sender, ActionEventArgs e);

    public class ActionEventArgs : EventArgs
    {
    }

    public delegate void XYPlotDataChangedEventHandler(object sender, XYPlotDataChangedEventArgs e);

    public class XYPlotDataChangedEventArgs : EventArgs
    {
        public XYPlotDataChangedEventArgs(XYPlot plot)
        {
            Plot = plot;
        }

        public XYPlot Plot { get; }
    }

    public class FormatString
    {
        public FormatString(FormatStringMode mode, string format)
        {
            Mode = mode;
            Format = format;
        }

        public FormatStringMode Mode { get; }
        public string Format { get; }

        public string FormatDouble(double value)
        {
            if (Mode == FormatStringMode.DateTime)
                return DataConverter.ToDateTime(value).ToString(Format);
            return value.ToString(Format);
        }
    }

    public class NumericFormatMode
    {
        private NumericFormatMode(string format)
        {
            Format = format;
        }

        public string Format { get; }

        public static NumericFormatMode CreateGenericMode(string format) => new NumericFormatMode(format);
    }

    public class ShapeStyle
    {
        private ShapeStyle(float angle)
        {
            Angle = angle;
        }

        /// <summary>Angle of a line shape in degrees (90 = vertical).</summary>
        public float Angle { get; }

        public static ShapeStyle CreateLine(float angle) => new ShapeStyle(angle);
    }

    public class AnnotationCaptionAlignment
    {
        public AnnotationCaptionAlignment(BoundsAlignment alignment, float xOffset, float yOffset)
        {
            Alignment = alignment;
            XOffset = xOffset;
            YOffset = yOffset;
        }

        public BoundsAlignment Alignment { get; }
        public float XOffset { get; }
        public float YOffset { get; }
    }
}
