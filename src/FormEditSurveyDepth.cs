/*
 * Setup copies every field of the given record into surveydatarecord, shows its number, time,
 * inclination and azimuth, and puts its depth in the text box. OK parses the box and writes only
 * depth into the copy. surveydatarecord stays null until Setup runs.
 */
using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Edits the depth of one survey station. The record is copied, so the caller's record stays
    /// as it was; the edited copy is in surveydatarecord after OK.
    /// </summary>
    public partial class FormEditSurveyDepth : Form
    {
        public SurveyDataRecord surveydatarecord;

        public FormEditSurveyDepth()
        {
            InitializeComponent();
        }

        public void Setup(SurveyDataRecord record)
        {
            surveydatarecord = new SurveyDataRecord();
            surveydatarecord.recordnumber = record.recordnumber;
            surveydatarecord.datetime = record.datetime;
            surveydatarecord.depthoriginal = record.depthoriginal;
            surveydatarecord.depth = record.depth;
            surveydatarecord.tvdepth = record.tvdepth;
            surveydatarecord.valueAZ = record.valueAZ;
            surveydatarecord.valueINC = record.valueINC;
            surveydatarecord.valueTF = record.valueTF;
            surveydatarecord.valueDIP = record.valueDIP;
            surveydatarecord.valueGT = record.valueGT;
            surveydatarecord.valueBT = record.valueBT;
            surveydatarecord.valueGX = record.valueGX;
            surveydatarecord.valueGY = record.valueGY;
            surveydatarecord.valueGZ = record.valueGZ;
            surveydatarecord.valueBX = record.valueBX;
            surveydatarecord.valueBY = record.valueBY;
            surveydatarecord.valueBZ = record.valueBZ;
            surveydatarecord.valid = record.valid;
            surveydatarecord.visible = record.visible;
            surveydatarecord.drillingmode = record.drillingmode;
            surveydatarecord.runid = record.runid;

            // D8 pads the number to eight digits, so 42 shows as 00000042.
            labelRecord.Text = "Survey " + record.recordnumber.ToString("D8") + "   " + record.datetime.ToString("yyyy-MM-dd HH:mm:ss")
                + "\nINC " + record.valueINC.ToString("F2") + "   AZ " + record.valueAZ.ToString("F2");
            // The depth is shown to two decimals, so OK with the text unchanged stores the rounded
            // value: 1234.567 comes back as 1234.57.
            textBoxValue.Text = record.depth.ToString("F2");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double depth;
            if (!double.TryParse(textBoxValue.Text, out depth))
            {
                MessageBox.Show("Please input a correct depth");
                // Setting None keeps the dialog open even though the button's DialogResult is OK,
                // so the copy keeps its old depth until a number is entered.
                DialogResult = DialogResult.None;
                return;
            }
            surveydatarecord.depth = depth;
        }
    }
}
