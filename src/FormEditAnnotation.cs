using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Lists the annotations of the project and edits the selected one (comment, depth or time,
    /// position, track and curve whose colour it takes, arrow, font size, repeat). The dialog works
    /// on copies; AnnotationRecordList holds the edited list when it closes with OK.
    /// </summary>
    public partial class FormEditAnnotation : Form
    {
        public List<AnnotationRecord> AnnotationRecordList = new List<AnnotationRecord>();
        private PlotInfo plotinfo;

        public FormEditAnnotation()
        {
            InitializeComponent();
        }

        public void Setup(List<CurveTag> projecttags, List<AnnotationRecord> annotations, PlotInfo currentplotinfo)
        {
            plotinfo = currentplotinfo;
            AnnotationRecordList = new List<AnnotationRecord>();
            foreach (AnnotationRecord ar in annotations)
            {
                AnnotationRecord copy = new AnnotationRecord();
                foreach (System.Reflection.PropertyInfo p in typeof(AnnotationRecord).GetProperties())
                {
                    p.SetValue(copy, p.GetValue(ar, null), null);
                }
                AnnotationRecordList.Add(copy);
            }
            FillList();
        }

        /// <summary>
        /// Adds a new annotation after the existing ones, numbered after the highest record
        /// number, and selects it for editing.
        /// </summary>
        public void AddNew(AnnotationRecord annotation)
        {
            int number = 0;
            foreach (AnnotationRecord ar in AnnotationRecordList)
            {
                number = Math.Max(number, ar.recordnumber);
            }
            annotation.recordnumber = number + 1;
            AnnotationRecordList.Add(annotation);
            FillList();
            listBoxAnnotations.SelectedIndex = AnnotationRecordList.Count - 1;
        }

        private void FillList()
        {
            int selected = listBoxAnnotations.SelectedIndex;
            listBoxAnnotations.Items.Clear();
            foreach (AnnotationRecord ar in AnnotationRecordList)
            {
                string at = ar.type == (int)DisplayYAxisType.Time ? ar.datetime.ToString("yyyy-MM-dd HH:mm:ss") : ar.depth.ToString("F2");
                listBoxAnnotations.Items.Add(ar.recordnumber + ": " + at + "  " + ar.comment);
            }
            if (selected < listBoxAnnotations.Items.Count) listBoxAnnotations.SelectedIndex = selected;
        }

        private void listBoxAnnotations_SelectedIndexChanged(object sender, EventArgs e)
        {
            propertyGridAnnotation.SelectedObject = listBoxAnnotations.SelectedIndex >= 0 ? AnnotationRecordList[listBoxAnnotations.SelectedIndex] : null;
        }

        private void propertyGridAnnotation_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            FillList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxAnnotations.SelectedIndex < 0) return;
            AnnotationRecordList.RemoveAt(listBoxAnnotations.SelectedIndex);
            propertyGridAnnotation.SelectedObject = null;
            listBoxAnnotations.SelectedIndex = -1;
            FillList();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // trackid counts the tracks from 1 (0 is none), and its colour is looked up in the plot.
            foreach (AnnotationRecord ar in AnnotationRecordList)
            {
                if (ar.trackid < 0 || ar.trackid > plotinfo.TrackInfoList.Count)
                {
                    MessageBox.Show("Annotation " + ar.recordnumber + ": the track must be 0 (none) to " + plotinfo.TrackInfoList.Count);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
        }
    }
}
