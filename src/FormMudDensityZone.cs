using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Edits a run's mud density zones: each zone holds the mud density in effect from its start
    /// time on. The correction of each zone is computed from the run's hole and collar sizes.
    /// On OK, MudDensityZoneList holds the edited zones; the run itself is left to the caller.
    /// </summary>
    public partial class FormMudDensityZone : Form
    {
        public List<MudDensityZone> MudDensityZoneList = new List<MudDensityZone>();
        RunInfo runinfo = new RunInfo();
        ProjectInfo projectinfo = new ProjectInfo();

        public FormMudDensityZone()
        {
            InitializeComponent();
        }

        public void Setup(RunInfo rinfo, ProjectInfo pinfo)
        {
            runinfo = rinfo;
            projectinfo = pinfo;
            labelName.Text = runinfo.runname;
            ColumnDensity.HeaderText = "Mud Density (" + projectinfo.MudDensityUnit + ")";
            dataGridViewZones.Rows.Clear();
            foreach (MudDensityZone zone in runinfo.MudDensityZoneList)
            {
                dataGridViewZones.Rows.Add(zone.datetime.ToString("yyyy-MM-dd HH:mm:ss"), zone.muddensity.ToString("F3"),
                    zone.mudcorrection.ToString("F3"));
            }
        }

        double Correction(double muddensity)
        {
            return GlobalClass.MudCorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD, muddensity, projectinfo.MudDensityUnit);
        }

        private void dataGridViewZones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridViewZones.Rows[e.RowIndex];
            double muddensity;
            if (double.TryParse(Convert.ToString(row.Cells[1].Value), out muddensity))
            {
                row.Cells[2].Value = Correction(muddensity).ToString("F3");
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A new zone starts now, with the density of the last zone.
            double muddensity = new MudDensityZone().muddensity;
            if (dataGridViewZones.Rows.Count > 0)
            {
                double.TryParse(Convert.ToString(dataGridViewZones.Rows[dataGridViewZones.Rows.Count - 1].Cells[1].Value), out muddensity);
            }
            dataGridViewZones.Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), muddensity.ToString("F3"),
                Correction(muddensity).ToString("F3"));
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
            List<MudDensityZone> list = new List<MudDensityZone>();
            try
            {
                foreach (DataGridViewRow row in dataGridViewZones.Rows)
                {
                    MudDensityZone zone = new MudDensityZone();
                    zone.datetime = DateTime.Parse(Convert.ToString(row.Cells[0].Value));
                    zone.muddensity = double.Parse(Convert.ToString(row.Cells[1].Value));
                    zone.mudcorrection = Correction(zone.muddensity);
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
            MudDensityZoneList = list;
            DialogResult = DialogResult.OK;
        }
    }
}
