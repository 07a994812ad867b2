/*
 * Dialog that adds a unit through the language manager after rejecting an empty or already
 * existing name; it closes with OK only when AddUnit succeeds, otherwise it shows a message and
 * stays open.
 */
using System;
using System.Windows.Forms;
using langmngr;

namespace Translation_tool
{
    /// <summary>
    /// Adds an empty unit to every language file of the project.
    /// </summary>
    public partial class frmAddUnit : Form
    {
        public Langmngr langManager;

        public frmAddUnit()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string unitName = this.txtUnitName.Text.Trim();
            // The name is trimmed first, so blanks alone count as empty.
            if (unitName == "")
            {
                MessageBox.Show("Please input the unit name!");
                return;
            }
            if (langManager.CheckUnit(unitName))
            {
                MessageBox.Show("The unit " + unitName + " already exists!");
                return;
            }
            if (langManager.AddUnit(unitName))
                this.DialogResult = DialogResult.OK;
            else
                MessageBox.Show("Can't add the unit!");
        }
    }
}
