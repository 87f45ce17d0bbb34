using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Lists the tubing intervals of the project, edits the selected one (start and end depth)
    /// and whether tubings are shown on the plot. The dialog works on copies; TubingRecordList and
    /// TubingVisible hold the result when it closes with OK.
    /// </summary>
    public partial class FormEditTubing : Form
    {
        public List<TubingRecord> TubingRecordList = new List<TubingRecord>();
        public bool TubingVisible;

        public FormEditTubing()
        {
            InitializeComponent();
        }

        public void Setup(List<CurveTag> projecttags, List<TubingRecord> tubings, PlotInfo currentplotinfo, bool visible)
        {
            TubingRecordList = new List<TubingRecord>();
            foreach (TubingRecord tr in tubings)
            {
                TubingRecord copy = new TubingRecord();
                copy.recordnumber = tr.recordnumber;
                copy.depth = tr.depth;
                copy.depthend = tr.depthend;
                TubingRecordList.Add(copy);
            }
            TubingVisible = visible;
            checkBoxVisible.Checked = visible;
            FillList();
        }

        /// <summary>
        /// Adds a new interval after the existing ones, numbered after the highest record number,
        /// and selects it for editing. A new tubing is meant to be seen, so the plot shows tubings.
        /// </summary>
        public void AddNew(TubingRecord tubing)
        {
            int number = 0;
            foreach (TubingRecord tr in TubingRecordList)
            {
                number = Math.Max(number, tr.recordnumber);
            }
            tubing.recordnumber = number + 1;
            TubingRecordList.Add(tubing);
            checkBoxVisible.Checked = true;
            FillList();
            listBoxTubings.SelectedIndex = TubingRecordList.Count - 1;
        }

        private void FillList()
        {
            int selected = listBoxTubings.SelectedIndex;
            listBoxTubings.Items.Clear();
            foreach (TubingRecord tr in TubingRecordList)
            {
                listBoxTubings.Items.Add(tr.recordnumber + ": " + tr.depth.ToString("F2") + " - " + tr.depthend.ToString("F2"));
            }
            if (selected < listBoxTubings.Items.Count) listBoxTubings.SelectedIndex = selected;
        }

        private void listBoxTubings_SelectedIndexChanged(object sender, EventArgs e)
        {
            propertyGridTubing.SelectedObject = listBoxTubings.SelectedIndex >= 0 ? TubingRecordList[listBoxTubings.SelectedIndex] : null;
        }

        private void propertyGridTubing_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            FillList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxTubings.SelectedIndex < 0) return;
            TubingRecordList.RemoveAt(listBoxTubings.SelectedIndex);
            propertyGridTubing.SelectedObject = null;
            listBoxTubings.SelectedIndex = -1;
            FillList();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            TubingVisible = checkBoxVisible.Checked;
        }
    }
}
