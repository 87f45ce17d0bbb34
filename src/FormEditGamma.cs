/*
 * Setup must run before the dialog is shown, because OK writes into the datarecord copy that Setup
 * creates. Setup fills a label with the record's number, time, depth and gamma, and puts the gamma
 * in the text box; OK parses that text into the copy.
 */
using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Edits the value of one raw gamma record. The record is copied, so the caller's record
    /// stays as it was; the edited copy is in datarecord after OK.
    /// </summary>
    public partial class FormEditGamma : Form
    {
        public DataRecordShort datarecord;

        public FormEditGamma()
        {
            InitializeComponent();
        }

        public void Setup(DataRecordShort record)
        {
            // Fields are copied one by one, so a field added to DataRecordShort must also be
            // copied here, or the copy will not carry it.
            datarecord = new DataRecordShort();
            datarecord.datetime = record.datetime;
            datarecord.depthoriginal = record.depthoriginal;
            datarecord.depth = record.depth;
            datarecord.tvdepth = record.tvdepth;
            datarecord.visible = record.visible;
            datarecord.recordnumber = record.recordnumber;
            datarecord.tagidx = record.tagidx;
            datarecord.drillingmode = record.drillingmode;
            datarecord.runid = record.runid;
            datarecord.valueoriginal = record.valueoriginal;
            datarecord.value = record.value;

            labelRecord.Text = "Record " + record.recordnumber.ToString("D8") + "   " + record.datetime.ToString("yyyy-MM-dd HH:mm:ss")
                + "\nDepth " + record.depth.ToString("F2") + "   Gamma " + record.valueoriginal.ToString("F2");
            // An unchanged OK stores the rounded text, e.g. 12.3456 becomes 12.35.
            textBoxValue.Text = record.valueoriginal.ToString("F2");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            float value;
            if (!float.TryParse(textBoxValue.Text, out value))
            {
                MessageBox.Show("Please input a correct value");
                // Setting None overrides the button's OK result, so the dialog stays open for
                // another try.
                DialogResult = DialogResult.None;
                return;
            }
            // Both fields get the new value, so the edit replaces the original reading as well as
            // the working value.
            datarecord.valueoriginal = value;
            datarecord.value = value;
        }
    }
}
