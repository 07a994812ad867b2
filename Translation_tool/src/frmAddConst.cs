/*
 * Dialog that takes a unit name, a const name and a text, checks them through the Langmngr held in
 * langManager, and adds the const through it.
 */
using System;
using System.Windows.Forms;
using langmngr;

namespace Translation_tool
{
    /// <summary>
    /// Adds a const text to a unit in every language file of the project.
    /// </summary>
    public partial class frmAddConst : Form
    {
        /// <summary>
        /// Must be assigned by the caller before OK is clicked; btnOK_Click uses it without a null
        /// check.
        /// </summary>
        public Langmngr langManager;

        public frmAddConst()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string unitName = this.txtUnitName.Text.Trim();
            string constName = this.txtConstName.Text.Trim();
            // Both names are trimmed first, so whitespace-only input counts as empty; the text
            // value is passed untrimmed.
            if (unitName == "" || constName == "")
            {
                MessageBox.Show("Please input the unit name and the name!");
                return;
            }
            if (!langManager.CheckUnit(unitName))
            {
                MessageBox.Show("The unit " + unitName + " does not exist!");
                return;
            }
            if (langManager.CheckConst(unitName, constName))
            {
                MessageBox.Show("The const " + constName + " already exists!");
                return;
            }
            // DialogResult is set only on success, which closes the modal dialog; on failure it
            // stays open.
            if (langManager.AddConst(unitName, constName, this.txtConstValue.Text))
                this.DialogResult = DialogResult.OK;
            else
                MessageBox.Show("Can't add the const!");
        }
    }
}
