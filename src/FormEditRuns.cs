/*
 * Setup pairs each grid row with a field-by-field copy of a run, stored in the row's Tag, so
 * deleting a row also drops its copy. OK commits any open edit, writes each row's name and visible
 * cells back into its copy, and keeps the rows' order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Lists the runs for editing: a run can be renamed, shown or hidden (only visible runs are
    /// plotted) and deleted. The caller's runs are copied, so Cancel leaves them unchanged; on OK
    /// runlist holds the edited runs in their order.
    /// </summary>
    public partial class FormEditRuns : Form
    {
        public List<DataRunRecord> runlist = new List<DataRunRecord>();

        public FormEditRuns()
        {
            InitializeComponent();
        }

        public void Setup(List<DataRunRecord> runs)
        {
            runlist = new List<DataRunRecord>();
            dataGridViewRuns.Rows.Clear();
            foreach (DataRunRecord run in runs)
            {
                DataRunRecord copy = new DataRunRecord();
                copy.name = run.name;
                copy.recordnumber1 = run.recordnumber1;
                copy.recordnumber2 = run.recordnumber2;
                copy.datetime1 = run.datetime1;
                copy.datetime2 = run.datetime2;
                copy.depth1 = run.depth1;
                copy.depth2 = run.depth2;
                copy.valid = run.valid;
                copy.visible = run.visible;
                // Values fill the columns in order, so the name is cell 0 and the visible flag is
                // cell 7, the indexes OK reads back.
                int row = dataGridViewRuns.Rows.Add(copy.name, copy.recordnumber1, copy.recordnumber2,
                    copy.datetime1.ToString("yyyy-MM-dd HH:mm:ss"), copy.datetime2.ToString("yyyy-MM-dd HH:mm:ss"),
                    copy.depth1.ToString("F2"), copy.depth2.ToString("F2"), copy.visible);
                dataGridViewRuns.Rows[row].Tag = copy;
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Without a current row nothing happens.
            if (dataGridViewRuns.CurrentRow != null)
            {
                dataGridViewRuns.Rows.Remove(dataGridViewRuns.CurrentRow);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so a change made just before OK is read.
            dataGridViewRuns.EndEdit();
            List<DataRunRecord> runs = new List<DataRunRecord>();
            foreach (DataGridViewRow row in dataGridViewRuns.Rows)
            {
                DataRunRecord run = (DataRunRecord)row.Tag;
                string runname = Convert.ToString(row.Cells[0].Value).Trim();
                // Duplicates are checked after trimming, and only against rows already accepted,
                // so " A " followed by "A" fails on the second row. On any failure runlist keeps
                // its old value, though copies of earlier rows may already hold their new names.
                if (runname.Length == 0 || runname.Contains(",") || runs.Exists(r => r.name == runname))
                {
                    MessageBox.Show("Please give every run a different name without commas");
                    return;
                }
                run.name = runname;
                run.visible = Convert.ToBoolean(row.Cells[7].Value);
                runs.Add(run);
            }
            runlist = runs;
            DialogResult = DialogResult.OK;
        }
    }
}
