using System.Drawing;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// A legend sample: draws one horizontal line across the control with penline. MwdPlot sets
    /// the pen's colour, width and dash style to those of the curve it stands for.
    /// </summary>
    public class UserControlLine : UserControl
    {
        public Pen penline = new Pen(Color.Black, 1);

        public UserControlLine()
        {
            this.DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = this.ClientSize.Height / 2;
            e.Graphics.DrawLine(penline, 0, y, this.ClientSize.Width, y);
        }
    }
}
