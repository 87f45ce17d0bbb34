// Stand-in for the National Instruments Measurement Studio WinForms graphs (a commercial UI library
// that can't be had here): a plain WinForms control that keeps the plots, axes, cursors and
// annotations the code gives it, draws each visible plot as simple lines in its colour, raises the
// plot-area mouse events and zooms by dragging a rectangle over the plot area.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public abstract class Graph : Control, ISupportInitialize
    {
        protected Graph()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public string Caption { get => base.Text; set { base.Text = value; Invalidate(); } }
        public Color CaptionBackColor { get; set; } = SystemColors.Control;
        public Font CaptionFont { get; set; }
        public Border Border { get; set; } = Border.None;
        public Border PlotAreaBorder { get; set; } = Border.None;
        public Color PlotAreaColor { get; set; } = Color.White;
        /// <summary>
        /// ZoomAnimation is kept but never read: a zoom in this stub takes effect at once, while
        /// Measurement Studio animates the change of range when it is true.
        /// </summary>
        public bool ZoomAnimation { get; set; } = true;

        public abstract void ResetZoomPan();
        public abstract void UndoZoomPan();

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
    }

    public abstract class XYGraph : Graph
    {
        private const int AxisWidth = 50;
        private const int AxisHeight = 20;
        private readonly List<List<Action>> zoomHistory = new List<List<Action>>();
        private Point? dragStart;
        private Rectangle dragRect;

        protected XYGraph()
        {
            XAxes = new XAxisCollection(this);
            YAxes = new YAxisCollection(this);
            Cursors = new XYCursorCollection(this);
            Annotations = new XYAnnotationCollection(this);
        }

        public XAxisCollection XAxes { get; }
        public YAxisCollection YAxes { get; }
        public XYCursorCollection Cursors { get; }
        public XYAnnotationCollection Annotations { get; }
        public GraphInteractionModes InteractionMode { get; set; } = GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY;
        public GraphDefaultInteractionMode InteractionModeDefault { get; set; }
        public Color SelectionColor { get; set; } = SystemColors.Highlight;
        /// <summary>
        /// UseColorGenerator is kept but never read: a plot with an empty LineColor always takes a
        /// colour from Generated, whereas Measurement Studio uses its colour generator only when
        /// this is true.
        /// </summary>
        public bool UseColorGenerator { get; set; }

        public event MouseEventHandler PlotAreaMouseMove;
        public event ActionEventHandler Zoom;
        public event XYPlotDataChangedEventHandler PlotDataChanged;

        private readonly Dictionary<Axis, Range> dataRanges = new Dictionary<Axis, Range>();

        /// <summary>A plot, axis, cursor or annotation changed: forget the data ranges and redraw.</summary>
        internal void EntityChanged()
        {
            dataRanges.Clear();
            Invalidate();
        }

        internal void OnPlotDataChanged(XYPlot plot)
        {
            EntityChanged();
            PlotDataChanged?.Invoke(this, new XYPlotDataChangedEventArgs(plot));
        }

        internal abstract IEnumerable<XYPlot> AllPlots { get; }

        /// <summary>The plot area in client coordinates: the client area less the caption and the visible axes.</summary>
        public Rectangle PlotAreaBounds
        {
            get
            {
                int top = 4, bottom = 4, left = 4, right = 4;
                if (!string.IsNullOrEmpty(Caption))
                    top += (CaptionFont ?? Font).Height + 2;
                foreach (YAxis axis in YAxes)
                    if (axis.Visible)
                    {
                        if (axis.Position == YAxisPosition.Right) right += AxisWidth;
                        else left += AxisWidth;
                    }
                foreach (XAxis axis in XAxes)
                    if (axis.Visible)
                        bottom += AxisHeight;
                return new Rectangle(left, top, Math.Max(1, ClientSize.Width - left - right), Math.Max(1, ClientSize.Height - top - bottom));
            }
        }

        public XYGraphHitTestInfo HitTest(int x, int y)
        {
            // This stub reports only the plot area or nothing, where Measurement Studio also tells
            // hits on plots, cursors, axes and annotations.
            return PlotAreaBounds.Contains(x, y) ? XYGraphHitTestInfo.PlotArea : XYGraphHitTestInfo.None;
        }

        /// <summary>Range of the data of the visible plots on an axis, or null when they hold none.</summary>
        internal Range DataRange(Axis axis)
        {
            if (!dataRanges.TryGetValue(axis, out Range range))
                dataRanges[axis] = range = ComputeDataRange(axis);
            return range;
        }

        private Range ComputeDataRange(Axis axis)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (XYPlot plot in AllPlots)
            {
                bool isX = plot.XAxis == axis;
                if (!plot.Visible || (!isX && plot.YAxis != axis))
                    continue;
                for (int i = 0; i < plot.Count; i++)
                {
                    double v = isX ? plot.X(i) : plot.Y(i);
                    if (double.IsNaN(v) || double.IsInfinity(v))
                        continue;
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            if (min > max)
                return null;
            if (min == max)
                return new Range(min - 0.5, max + 0.5);
            return new Range(min, max);
        }

        public override void ResetZoomPan()
        {
            if (zoomHistory.Count > 0)
                Restore(zoomHistory[0]);
            zoomHistory.Clear();
        }

        public override void UndoZoomPan()
        {
            if (zoomHistory.Count == 0)
                return;
            Restore(zoomHistory[zoomHistory.Count - 1]);
            zoomHistory.RemoveAt(zoomHistory.Count - 1);
        }

        private static void Restore(List<Action> state)
        {
            foreach (Action restore in state)
                restore();
        }

        /// <summary>
        /// Zooms the axes to a rectangle of the plot area, as a mouse drag does, and raises Zoom.
        /// The new ranges are read as if no axis were inverted: the Zoom handler of MwdPlot mirrors
        /// them on inverted axes.
        /// </summary>
        internal void ZoomTo(Rectangle area)
        {
            Rectangle bounds = PlotAreaBounds;
            // Only ZoomX or ZoomY as the default mode zooms here, and then only in that one
            // direction. Any other default mode leaves a drag without effect, whereas Measurement
            // Studio also zooms both axes in its XY zoom mode and pans in its pan modes.
            bool zoomX = (InteractionMode & GraphInteractionModes.ZoomX) != 0 && InteractionModeDefault == GraphDefaultInteractionMode.ZoomX;
            bool zoomY = (InteractionMode & GraphInteractionModes.ZoomY) != 0 && InteractionModeDefault == GraphDefaultInteractionMode.ZoomY;
            if (!zoomX && !zoomY)
                return;
            var state = new List<Action>();
            var zoomed = new List<Tuple<Axis, Range>>();
            foreach (XAxis axis in XAxes)
            {
                state.Add(axis.SaveState());
                if (zoomX)
                {
                    double a = axis.FromFraction((area.Left - bounds.Left) / (double)bounds.Width, true);
                    double b = axis.FromFraction((area.Right - bounds.Left) / (double)bounds.Width, true);
                    zoomed.Add(Tuple.Create((Axis)axis, new Range(Math.Min(a, b), Math.Max(a, b))));
                }
            }
            foreach (YAxis axis in YAxes)
            {
                state.Add(axis.SaveState());
                if (zoomY)
                {
                    double a = axis.FromFraction((bounds.Bottom - area.Top) / (double)bounds.Height, true);
                    double b = axis.FromFraction((bounds.Bottom - area.Bottom) / (double)bounds.Height, true);
                    zoomed.Add(Tuple.Create((Axis)axis, new Range(Math.Min(a, b), Math.Max(a, b))));
                }
            }
            zoomHistory.Add(state);
            foreach (Tuple<Axis, Range> z in zoomed)
                z.Item1.Range = z.Item2;
            Zoom?.Invoke(this, new ActionEventArgs());
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!PlotAreaBounds.Contains(e.Location))
                return;
            // Only a left-button drag over the plot area is handled. Panning, and zooming around a
            // clicked point, are not done here, unlike Measurement Studio.
            if (e.Button == MouseButtons.Left && (InteractionMode & (GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY)) != 0)
                dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart.HasValue)
            {
                Point s = dragStart.Value;
                dragRect = Rectangle.Intersect(PlotAreaBounds, Rectangle.FromLTRB(Math.Min(s.X, e.X), Math.Min(s.Y, e.Y), Math.Max(s.X, e.X), Math.Max(s.Y, e.Y)));
                Invalidate();
            }
            if (PlotAreaBounds.Contains(e.Location))
                PlotAreaMouseMove?.Invoke(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragStart.HasValue)
            {
                dragStart = null;
                Rectangle area = dragRect;
                dragRect = Rectangle.Empty;
                if (area.Width > 3 && area.Height > 3)
                    ZoomTo(area);
                Invalidate();
            }
        }

        private static DashStyle Dash(LineStyle style)
        {
            switch (style)
            {
                case LineStyle.Dash: return DashStyle.Dash;
                case LineStyle.Dot: return DashStyle.Dot;
                case LineStyle.DashDot: return DashStyle.DashDot;
                case LineStyle.DashDotDot: return DashStyle.DashDotDot;
                default: return DashStyle.Solid;
            }
        }

        private static readonly Color[] Generated = { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal, Color.Magenta };

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle area = PlotAreaBounds;
            if (!string.IsNullOrEmpty(Caption))
            {
                Font font = CaptionFont ?? Font;
                using (var back = new SolidBrush(CaptionBackColor))
                    g.FillRectangle(back, 0, 0, ClientSize.Width, font.Height + 4);
                TextRenderer.DrawText(g, Caption, font, new Rectangle(0, 2, ClientSize.Width, font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
            }
            using (var back = new SolidBrush(PlotAreaColor))
                g.FillRectangle(back, area);

            int left = area.Left, right = area.Right, bottom = area.Bottom;
            foreach (YAxis axis in YAxes)
                DrawAxis(g, axis, area, false, axis.Position == YAxisPosition.Right, ref (axis.Position == YAxisPosition.Right ? ref right : ref left));
            foreach (XAxis axis in XAxes)
                DrawAxis(g, axis, area, true, false, ref bottom);

            Region clip = g.Clip;
            g.SetClip(area);
            int index = 0;
            foreach (XYPlot plot in AllPlots)
            {
                // The colour index counts every plot, visible or not. For example, the ninth plot
                // gets index 8, and 8 % 8 = 0 gives Red again.
                Color color = plot.LineColor.IsEmpty ? Generated[index % Generated.Length] : plot.LineColor;
                index++;
                if (!plot.Visible || plot.Count == 0 || plot.XAxis == null || plot.YAxis == null)
                    continue;
                using (var pen = new Pen(color, Math.Max(1f, plot.LineWidth)) { DashStyle = Dash(plot.LineStyle) })
                {
                    var points = new List<PointF>();
                    // Plots are drawn only as polylines, broken at NaN or far-off points, with a
                    // lone point drawn as a one-pixel square. Measurement Studio's point markers
                    // and fills are not drawn.
                    for (int i = 0; i <= plot.Count; i++)
                    {
                        PointF p = i < plot.Count ? plot.MapDataPoint(area, plot.X(i), plot.Y(i)) : new PointF(float.NaN, float.NaN);
                        bool ok = !float.IsNaN(p.X) && !float.IsNaN(p.Y) && Math.Abs(p.X) < 1e6 && Math.Abs(p.Y) < 1e6;
                        if (ok)
                            points.Add(p);
                        if ((!ok || i == plot.Count) && points.Count > 0)
                        {
                            if (points.Count == 1)
                                g.DrawRectangle(pen, points[0].X, points[0].Y, 1, 1);
                            else
                                g.DrawLines(pen, points.ToArray());
                            points.Clear();
                        }
                    }
                }
            }
            foreach (XYCursor cursor in Cursors)
            {
                // A cursor is drawn only as a fixed red vertical line at its XPosition.
                // Measurement Studio draws it in its own colour and style, with a horizontal line
                // at its YPosition as well.
                XAxis axis = cursor.Plot?.XAxis ?? (XAxes.Count > 0 ? XAxes[0] : null);
                if (axis == null)
                    continue;
                float x = (float)(area.Left + axis.ToFraction(cursor.XPosition) * area.Width);
                g.DrawLine(Pens.Red, x, area.Top, x, area.Bottom);
            }
            foreach (XYAnnotation annotation in Annotations)
            {
                var point = annotation as XYPointAnnotation;
                XAxis xAxis = annotation.XAxis ?? (XAxes.Count > 0 ? XAxes[0] : null);
                YAxis yAxis = annotation.YAxis ?? (YAxes.Count > 0 ? YAxes[0] : null);
                if (!annotation.Visible || point == null || xAxis == null || yAxis == null)
                    continue;
                float x = (float)(area.Left + xAxis.ToFraction(point.XPosition) * area.Width);
                float y = (float)(area.Bottom - yAxis.ToFraction(point.YPosition) * area.Height);
                using (var pen = new Pen(point.ShapeLineColor, point.ShapeLineWidth) { DashStyle = Dash(point.ShapeLineStyle) })
                {
                    if (point.ShapeStyle != null && point.ShapeStyle.Angle == 90f)
                        g.DrawLine(pen, x, y - point.ShapeSize.Height / 2f, x, y + point.ShapeSize.Height / 2f);
                    else
                        g.DrawRectangle(pen, x - point.ShapeSize.Width / 2f, y - point.ShapeSize.Height / 2f, point.ShapeSize.Width, point.ShapeSize.Height);
                }
                float dx = point.CaptionAlignment?.XOffset ?? 0, dy = point.CaptionAlignment?.YOffset ?? 0;
                TextRenderer.DrawText(g, point.Caption, point.CaptionFont ?? Font, new Point((int)(x + dx), (int)(y + dy)), point.CaptionForeColor);
            }
            if (dragStart.HasValue && !dragRect.IsEmpty)
                using (var pen = new Pen(SelectionColor) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, dragRect);
            g.Clip = clip;
            if (PlotAreaBorder != Border.None)
                g.DrawRectangle(Pens.Black, area.Left, area.Top, area.Width - 1, area.Height - 1);
            base.OnPaint(e);
        }

        /// <summary>Draws an axis' grid lines in the plot area and, if visible, its labels outside <paramref name="edge"/> (right/top when <paramref name="far"/>).</summary>
        private void DrawAxis(Graphics g, Axis axis, Rectangle area, bool horizontal, bool far, ref int edge)
        {
            // The scale always gets five equal divisions, whatever the range, AutoSpacing or
            // MinorDivisions. Measurement Studio spaces the divisions from the range when
            // AutoSpacing is true.
            const int divisions = 5;
            for (int i = 0; i <= divisions; i++)
            {
                double f = i / (double)divisions;
                int pos = horizontal ? area.Left + (int)(f * area.Width) : area.Bottom - (int)(f * area.Height);
                if (axis.MajorDivisions.GridVisible && i > 0 && i < divisions)
                    using (var pen = new Pen(axis.MajorDivisions.GridColor) { DashStyle = Dash(axis.MajorDivisions.GridLineStyle) })
                    {
                        if (horizontal) g.DrawLine(pen, pos, area.Top, pos, area.Bottom);
                        else g.DrawLine(pen, area.Left, pos, area.Right, pos);
                    }
                if (!axis.Visible)
                    continue;
                string label = axis.MajorDivisions.LabelFormat.FormatDouble(axis.FromFraction(f));
                Size size = TextRenderer.MeasureText(label, Font);
                Point at;
                if (horizontal)
                    at = new Point(pos - size.Width / 2, far ? edge - AxisHeight : edge + 2);
                else
                    at = new Point(far ? edge + 2 : edge - size.Width - 2, pos - size.Height / 2);
                TextRenderer.DrawText(g, label, Font, at, ForeColor);
            }
            if (!axis.Visible)
                return;
            if (!string.IsNullOrEmpty(axis.Caption))
            {
                Point at = horizontal ? new Point(area.Left + area.Width / 2, far ? edge - AxisHeight : edge + AxisHeight / 2)
                                      : new Point(far ? edge + 2 : edge - AxisWidth + 2, area.Top);
                TextRenderer.DrawText(g, axis.Caption, axis.CaptionFont ?? Font, at, axis.CaptionForeColor);
            }
            if (horizontal)
                edge += far ? -AxisHeight : AxisHeight;
            else
                edge += far ? AxisWidth : -AxisWidth;
        }
    }

    public class ScatterGraph : XYGraph
    {
        public ScatterGraph()
        {
            Plots = new ScatterPlotCollection(this);
        }

        public ScatterPlotCollection Plots { get; }

        internal override IEnumerable<XYPlot> AllPlots => Plots;
    }

    public class Slide : Control, ISupportInitialize
    {
        public Range Range { get; set; } = new Range(0.0, 10.0);
        public bool InvertedScale { get; set; }
        public bool ScaleVisible { get; set; } = true;

        public void BeginInit() { }
        public void EndInit() { }
    }
}
