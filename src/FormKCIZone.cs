using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Edits a run's KCl zones: each zone holds the KCl concentration (%) in effect from its start
    /// time on. The potassium correction of each zone is computed from the run's hole and collar
    /// sizes.
    /// On OK, KCIZoneList holds the edited zones; the run itself is left to the caller.
    /// </summary>
    public partial class FormKCIZone : Form
    {
        public List<KCIZone> KCIZoneList = new List<KCIZone>();
        RunInfo runinfo = new RunInfo();
        ProjectInfo projectinfo = new ProjectInfo();

        public FormKCIZone()
        {
            InitializeComponent();
        }

        public void Setup(RunInfo rinfo, ProjectInfo pinfo)
        {
            runinfo = rinfo;
            projectinfo = pinfo;
            labelName.Text = runinfo.runname;
            dataGridViewZones.Rows.Clear();
            foreach (KCIZone zone in runinfo.KCIZoneList)
            {
                dataGridViewZones.Rows.Add(zone.datetime.ToString("yyyy-MM-dd HH:mm:ss"), zone.KCIconcentration.ToString("F3"),
                    zone.KCIcorrection.ToString("F3"));
            }
        }

        double Correction(double KCIconcentration)
        {
            return GlobalClass.KCICorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD, KCIconcentration);
        }

        private void dataGridViewZones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridViewZones.Rows[e.RowIndex];
            double KCIconcentration;
            if (double.TryParse(Convert.ToString(row.Cells[1].Value), out KCIconcentration))
            {
                row.Cells[2].Value = Correction(KCIconcentration).ToString("F3");
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A new zone starts now, with the concentration of the last zone.
            double KCIconcentration = new KCIZone().KCIconcentration;
            if (dataGridViewZones.Rows.Count > 0)
            {
                double.TryParse(Convert.ToString(dataGridViewZones.Rows[dataGridViewZones.Rows.Count - 1].Cells[1].Value), out KCIconcentration);
            }
            dataGridViewZones.Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), KCIconcentration.ToString("F3"),
                Correction(KCIconcentration).ToString("F3"));
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewZones.CurrentRow != null)
            {
                dataGridViewZones.Rows.Remove(dataGridViewZones.CurrentRow);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<KCIZone> list = new List<KCIZone>();
            try
            {
                foreach (DataGridViewRow row in dataGridViewZones.Rows)
                {
                    KCIZone zone = new KCIZone();
                    zone.datetime = DateTime.Parse(Convert.ToString(row.Cells[0].Value));
                    zone.KCIconcentration = double.Parse(Convert.ToString(row.Cells[1].Value));
                    zone.KCIcorrection = Correction(zone.KCIconcentration);
                    list.Add(zone);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please input correct values");
                return;
            }
            // The run's corrections read a zone for every record, so a run keeps at least one.
            if (list.Count == 0)
            {
                MessageBox.Show("Please add at least one zone");
                return;
            }
            KCIZoneList = list;
            DialogResult = DialogResult.OK;
        }
    }
}
