using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// The pop-up over the plot preview that lists the values recorded at the depth under the
    /// mouse: the clicked depth, the nearest record depth, and one row per value with its tag,
    /// unit and description.
    /// </summary>
    public partial class UserControlPlotDataDetails : UserControl
    {
        public UserControlPlotDataDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the records of one depth. tagidx of each record indexes projecttags.
        /// </summary>
        public void ShowValue(float clickdepth, float recorddepth, List<CurveTag> projecttags, PlotInfo plotinfo, List<DataRecordShort> records)
        {
            labelDepth.Text = "Depth: " + clickdepth.ToString("F2") + " " + plotinfo.DepthUnit
                + "    Record depth: " + recorddepth.ToString("F2") + " " + plotinfo.DepthUnit;
            listViewValues.Items.Clear();
            foreach (DataRecordShort record in records)
            {
                string tag = record.tagidx.ToString();
                string unit = "";
                string description = "";
                if (record.tagidx >= 0 && record.tagidx < projecttags.Count)
                {
                    tag = projecttags[record.tagidx].DataTag;
                    unit = projecttags[record.tagidx].Unit;
                    description = projecttags[record.tagidx].Description;
                }
                ListViewItem item = new ListViewItem(tag);
                item.SubItems.Add(record.value.ToString("F3"));
                item.SubItems.Add(unit);
                item.SubItems.Add(description);
                item.SubItems.Add(record.datetime.ToString("yyyy-MM-dd HH:mm:ss"));
                listViewValues.Items.Add(item);
            }
        }
    }
}
