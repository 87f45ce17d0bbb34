/*
 * Copies one track into tinfo, then shows its name, its log range and one grid row per colour
 * slot. A colour cell click writes a new colour into tinfo immediately. OK parses the text boxes
 * and the grid cells back into tinfo, and keeps the dialog open if any value fails to parse.
 * Cancel discards tinfo's edits, because the caller's arrays are clones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Edits the drawing style of one track: its name, and per curve slot the colour, line weight,
    /// dash style and data-density marks, plus the range of a logarithmic track. The dialog works
    /// on a copy; tinfo holds the edited track when it closes with OK.
    /// </summary>
    public partial class FormAdvancedTrackSettings : Form
    {
        public TrackInfo tinfo;

        private static readonly string[] DashStyles = { "Solid", "Dash", "Dot", "DashDot", "DashDotDot" };

        public FormAdvancedTrackSettings(TrackInfo trackinfo)
        {
            InitializeComponent();
            tinfo = new TrackInfo(trackinfo.Name);
            tinfo.Visible = trackinfo.Visible;
            tinfo.GridVisible = trackinfo.GridVisible;
            // CurveTagList is assigned rather than cloned, so the copy and the original refer to
            // the same list.
            tinfo.CurveTagList = trackinfo.CurveTagList;
            tinfo.ColorList = (Color[])trackinfo.ColorList.Clone();
            tinfo.DataDensityList = (bool[])trackinfo.DataDensityList.Clone();
            tinfo.DashStyleList = (int[])trackinfo.DashStyleList.Clone();
            tinfo.LineWeightList = (int[])trackinfo.LineWeightList.Clone();
            tinfo.FillingList = (bool[])trackinfo.FillingList.Clone();
            tinfo.FillingLColorList = (Color[])trackinfo.FillingLColorList.Clone();
            tinfo.FillingRColorList = (Color[])trackinfo.FillingRColorList.Clone();
            tinfo.FillingLThredhList = (double[])trackinfo.FillingLThredhList.Clone();
            tinfo.FillingRThredhList = (double[])trackinfo.FillingRThredhList.Clone();
            tinfo.ScaleType = trackinfo.ScaleType;
            tinfo.LogTrackMin = trackinfo.LogTrackMin;
            tinfo.LogDecadeCount = trackinfo.LogDecadeCount;
            tinfo.LogTrackMax = trackinfo.LogTrackMax;

            textBoxName.Text = tinfo.Name;
            textBoxLogMin.Text = tinfo.LogTrackMin.ToString();
            // Setting Value outside the spinner's 1 to 10 range would throw, so a stored 0 shows
            // as 1 and a stored 12 shows as 10.
            numericUpDownDecades.Value = Math.Max(1, Math.Min(10, tinfo.LogDecadeCount));
            textBoxLogMax.Text = tinfo.LogTrackMax.ToString();
            ColumnDashStyle.Items.AddRange(DashStyles);
            // The row count follows ColorList. Slots past CurveTagList's end are labelled by
            // position, for example slot index 3 becomes "Curve 4".
            for (int i = 0; i < tinfo.ColorList.Length; i++)
            {
                string curve = i < tinfo.CurveTagList.Count ? tinfo.CurveTagList[i].DataTag : "Curve " + (i + 1);
                int row = dataGridViewCurves.Rows.Add(curve, "", tinfo.LineWeightList[i].ToString(),
                    DashStyles[Math.Max(0, Math.Min(DashStyles.Length - 1, tinfo.DashStyleList[i]))], tinfo.DataDensityList[i]);
                dataGridViewCurves.Rows[row].Cells[1].Style.BackColor = tinfo.ColorList[i];
                // The colour cell has no text. Its background, kept the same when the row is
                // selected, shows the slot colour.
                dataGridViewCurves.Rows[row].Cells[1].Style.SelectionBackColor = tinfo.ColorList[i];
            }
        }

        private void dataGridViewCurves_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (RowIndex -1) or on other columns are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != ColumnColor.Index) return;
            ColorDialog dialog = new ColorDialog();
            dialog.Color = tinfo.ColorList[e.RowIndex];
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tinfo.ColorList[e.RowIndex] = dialog.Color;
                dataGridViewCurves.Rows[e.RowIndex].Cells[1].Style.BackColor = dialog.Color;
                dataGridViewCurves.Rows[e.RowIndex].Cells[1].Style.SelectionBackColor = dialog.Color;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                tinfo.Name = textBoxName.Text;
                tinfo.LogTrackMin = double.Parse(textBoxLogMin.Text);
                tinfo.LogDecadeCount = (int)numericUpDownDecades.Value;
                tinfo.LogTrackMax = double.Parse(textBoxLogMax.Text);
                for (int i = 0; i < dataGridViewCurves.Rows.Count && i < tinfo.ColorList.Length; i++)
                {
                    DataGridViewRow row = dataGridViewCurves.Rows[i];
                    tinfo.LineWeightList[i] = int.Parse(row.Cells[2].Value.ToString());
                    // IndexOf maps the chosen name back to its position in DashStyles, the same
                    // order the constructor displayed.
                    tinfo.DashStyleList[i] = Array.IndexOf(DashStyles, row.Cells[3].Value.ToString());
                    tinfo.DataDensityList[i] = (bool)row.Cells[4].Value;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input a correct value");
                // None overrides the button's designer-set OK result, so the dialog stays open.
                // Fields assigned before the failing parse remain changed in tinfo.
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
