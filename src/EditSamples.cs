/*
 * Shows every tag as a checkable row, pre-checking those whose index is in existingsamples.
 * Pressing OK rebuilds samples from the checked rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Picks the tags shown as realtime sample tiles; samples is the chosen tag indexes, in tag
    /// order.
    /// </summary>
    public partial class EditSamples : Form
    {
        public List<short> samples;

        public EditSamples(List<CurveTag> tags, List<short> existingsamples)
        {
            InitializeComponent();
            // The copy leaves the caller's list untouched. samples changes only when OK is
            // pressed.
            samples = new List<short>(existingsamples);
            for (int i = 0; i < tags.Count; i++)
            {
                checkedListBoxTags.Items.Add(tags[i].DataTag + "  " + tags[i].Description, samples.Contains((short)i));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            samples.Clear();
            // CheckedIndices are in ascending order, so samples ends up sorted by tag index
            // whatever order the caller used.
            foreach (int index in checkedListBoxTags.CheckedIndices)
            {
                samples.Add((short)index);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
