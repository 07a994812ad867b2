/*
 * Dialog that adds a component to a form through the language manager: it closes with OK only when
 * both trimmed names are given, the form exists, the component is new and AddProp succeeds; any
 * other outcome shows a message and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using langmngr;

namespace Translation_tool
{
    /// <summary>
    /// Adds a component text (prop) to a form in every language file of the project.
    /// </summary>
    public partial class frmAddProp : Form
    {
        /// <summary>
        /// The caller must assign this before OK is clicked, since every check goes through it.
        /// </summary>
        public Langmngr langManager;

        public frmAddProp()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string formName = this.txtFormName.Text.Trim();
            string propName = this.txtPropName.Text.Trim();
            // Whitespace-only names count as empty after trimming, while the value text is passed
            // on untrimmed.
            if (formName == "" || propName == "")
            {
                MessageBox.Show("Please input the form name and the name!");
                return;
            }
            if (!langManager.CheckForm(formName))
            {
                MessageBox.Show("The form " + formName + " does not exist!");
                return;
            }
            if (langManager.CheckProp(formName, propName))
            {
                MessageBox.Show("The component " + propName + " already exists!");
                return;
            }
            if (langManager.AddProp(formName, propName, this.txtPropValue.Text))
                this.DialogResult = DialogResult.OK;
            else
                MessageBox.Show("Can't add the component!");
        }
    }
}
