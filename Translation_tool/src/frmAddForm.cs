/*
 * Dialog that adds a form name and caption through the Langmngr assigned to langManager, refusing
 * an empty or existing name.
 */
using System;
using System.Windows.Forms;
using langmngr;

namespace Translation_tool
{
    /// <summary>
    /// Adds a form with its caption to every language file of the project.
    /// </summary>
    public partial class frmAddForm : Form
    {
        public Langmngr langManager;

        public frmAddForm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string formName = this.txtFormName.Text.Trim();
            // Only the name is trimmed and required; an empty caption is passed on as is.
            if (formName == "")
            {
                MessageBox.Show("Please input the form name!");
                return;
            }
            if (langManager.CheckForm(formName))
            {
                MessageBox.Show("The form " + formName + " already exists!");
                return;
            }
            // The dialog closes only when AddForm succeeds; otherwise it stays open for another
            // try.
            if (langManager.AddForm(formName, this.txtCaption.Text))
                this.DialogResult = DialogResult.OK;
            else
                MessageBox.Show("Can't add the form!");
        }
    }
}
