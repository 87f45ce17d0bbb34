/*
 * Lists sixteen preset colours and draws each row as a filled swatch followed by the colour's
 * name. The selection is exposed as a Color through a SelectedValue that hides the base property,
 * so callers must hold a ColorPicker reference to reach it. Its setter looks colours up by ARGB
 * value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Drop-down list of colours, each drawn with its swatch. SelectedValue is the chosen Color;
    /// setting a colour that is not listed adds it to the list.
    /// </summary>
    public class ColorPicker : ComboBox
    {
        public ColorPicker()
        {
            // DropDownList allows no typed text, and OwnerDrawFixed hands the painting of every
            // equal-height row to OnDrawItem.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.Items.AddRange(new object[] {
                Color.Black, Color.Blue, Color.Red, Color.Lime, Color.Magenta, Color.Maroon,
                Color.Yellow, Color.Navy, Color.Cyan, Color.Green, Color.Orange, Color.Purple,
                Color.Brown, Color.Gray, Color.DodgerBlue, Color.DarkGreen });
        }

        public new Color SelectedValue
        {
            get
            {
                // With nothing selected this returns Black, so callers cannot tell an empty
                // selection from Black.
                return this.SelectedItem is Color ? (Color)this.SelectedItem : Color.Black;
            }
            set
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    // Comparing ToArgb lets Color.FromArgb(0, 0, 255) select the listed
                    // Color.Blue, which Color equality would not match because one is named.
                    if (((Color)this.Items[i]).ToArgb() == value.ToArgb())
                    {
                        this.SelectedIndex = i;
                        return;
                    }
                }
                // Items.Add returns the new row's index. The added colour stays listed, so later
                // lookups find it.
                this.SelectedIndex = this.Items.Add(value);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when no item is being painted, so only the background and focus
            // rectangle are drawn.
            if (e.Index >= 0)
            {
                Color color = (Color)this.Items[e.Index];
                // The swatch is inset 2 px and is 24 px wide, so the text at Left + 30 clears it.
                Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 24, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                // Unnamed colours show their HTML form, for example FromArgb(18, 52, 86) shows
                // "#123456".
                string name = color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color);
                using (SolidBrush textBrush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(name, e.Font, textBrush, e.Bounds.Left + 30, e.Bounds.Top + 1);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
