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
    }

    public enum AxisMode { AutoScaleLoose, Fixed }
    public enum ScaleType { Linear, Logarithmic }
    public enum YAxisPosition { Left, Right }
    public enum LineStyle { Solid, Dash, Dot, DashDot, DashDotDot }
    public enum ColorPrecedence { UserColor }
    public enum BoundsAlignment { None }
    public enum AnnotationZOrder { BelowData }
    public enum CursorCrosshairMode { None }
    public enum FormatStringMode { Numeric, DateTime }
    public enum XYGraphHitTestInfo { None, PlotArea }
    public enum GraphDefaultInteractionMode { ZoomX, ZoomY }

    [Flags]
    public enum GraphInteractionModes { ZoomX = 1, ZoomY = 2, PanX = 4, PanY = 8 }

    public enum Border { None, Solid }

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

        internal XYPlot Plot { get; }
    }

    public class FormatString
    {
        public FormatString(FormatStringMode mode, string format)
        {
            Mode = mode;
            Format = format;
        }

        internal FormatStringMode Mode { get; }
        internal string Format { get; }

        internal string FormatDouble(double value)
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

        internal string Format { get; }

        public static NumericFormatMode CreateGenericMode(string format) => new NumericFormatMode(format);
    }

    public class ShapeStyle
    {
        private ShapeStyle(float angle)
        {
            Angle = angle;
        }

        /// <summary>Angle of a line shape in degrees (90 = vertical).</summary>
        internal float Angle { get; }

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

        internal BoundsAlignment Alignment { get; }
        internal float XOffset { get; }
        internal float YOffset { get; }
    }
}
