using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Asks what to do with the realtime records selected in the main window's grid.
    /// </summary>
    public partial class FormEditAction : Form
    {
        /// <summary>0 marks the selection invalid, 1 marks it valid.</summary>
        public int action = 0;

        public FormEditAction()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            action = radioButtonValid.Checked ? 1 : 0;
        }
    }
}
