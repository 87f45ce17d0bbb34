// Stand-in for the National Instruments Measurement Studio axes (a commercial UI library that
// can't be had here). An axis keeps what the code sets; in an auto-scale mode its range follows the
// data of the plots that use it.
using System;
using System.Drawing;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    /// <summary>Base of the parts a graph holds: knows its graph and the graph's plot area.</summary>
    public abstract class ControlEntity
    {
        internal XYGraph Graph;

        public Rectangle GetBounds()
        {
            return Graph == null ? Rectangle.Empty : Graph.PlotAreaBounds;
        }

        protected void Changed()
        {
            Graph?.EntityChanged();
        }
    }

    public class ScaleDivisions
    {
        public Color GridColor { get; set; } = Color.Gray;
        public LineStyle GridLineStyle { get; set; } = LineStyle.Solid;
        public bool GridVisible { get; set; }
        public FormatString LabelFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G");
    }

    public abstract class Axis : ControlEntity
    {
        private Range range = new Range(0.0, 10.0);
        private AxisMode mode = AxisMode.AutoScaleLoose;
        private bool visible = true;
        private bool inverted;
        private bool rangeSet;

        /// <summary>
        /// The axis range. In an auto-scale mode it follows the data of the visible plots on the
        /// axis until the code sets a range; setting the mode again returns it to the data.
        /// </summary>
        public Range Range
        {
            get
            {
                if (mode != AxisMode.Fixed && !rangeSet && Graph != null)
                {
                    Range data = Graph.DataRange(this);
                    if (data != null)
                        return data;
                }
                return range;
            }
            set { range = value ?? throw new ArgumentNullException(nameof(value)); rangeSet = true; Changed(); }
        }

        public AxisMode Mode { get => mode; set { mode = value; rangeSet = false; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public bool Inverted { get => inverted; set { inverted = value; Changed(); } }
        public ScaleType ScaleType { get; set; }
        public string Caption { get; set; } = "";
        public Font CaptionFont { get; set; }
        public Color CaptionForeColor { get; set; } = Color.Black;
        public bool AutoSpacing { get; set; } = true;
        public Color BaseLineColor { get; set; } = Color.Black;
        public bool BaseLineVisible { get; set; }
        public NumericFormatMode EditRangeNumericFormatMode { get; set; }
        public ScaleDivisions MajorDivisions { get; } = new ScaleDivisions();
        public ScaleDivisions MinorDivisions { get; } = new ScaleDivisions();

        /// <summary>What a zoom changes on the axis, so that UndoZoomPan/ResetZoomPan can put it back.</summary>
        internal Action SaveState()
        {
            Range savedRange = range;
            AxisMode savedMode = mode;
            bool savedSet = rangeSet;
            return () =>
            {
                range = savedRange;
                mode = savedMode;
                rangeSet = savedSet;
                Changed();
            };
        }

        /// <summary>Maps a data value to 0..1 along the axis (0 = left/bottom end).</summary>
        internal double ToFraction(double value)
        {
            Range r = Range;
            double min = r.Minimum, max = r.Maximum, v = value;
            if (ScaleType == ScaleType.Logarithmic && min > 0 && max > 0)
            {
                min = Math.Log10(min);
                max = Math.Log10(max);
                v = value > 0 ? Math.Log10(value) : double.NegativeInfinity;
            }
            double f = max == min ? 0.5 : (v - min) / (max - min);
            return inverted ? 1 - f : f;
        }

        /// <summary>Maps 0..1 along the axis back to a data value; <paramref name="ignoreInverted"/> reads it as if the axis were not inverted.</summary>
        internal double FromFraction(double f, bool ignoreInverted = false)
        {
            if (inverted && !ignoreInverted)
                f = 1 - f;
            Range r = Range;
            if (ScaleType == ScaleType.Logarithmic && r.Minimum > 0 && r.Maximum > 0)
            {
                double lmin = Math.Log10(r.Minimum), lmax = Math.Log10(r.Maximum);
                return Math.Pow(10, lmin + f * (lmax - lmin));
            }
            return r.Minimum + f * (r.Maximum - r.Minimum);
        }
    }

    public class XAxis : Axis
    {
    }

    public class YAxis : Axis
    {
        public YAxisPosition Position { get; set; }
        public YAxisPosition CaptionPosition { get; set; }
    }
}
