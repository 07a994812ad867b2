/*
 * Adds a two-column list under the job error dialog. The error text and buttons come from the base
 * form. InitForm fills the list with the job's display attributes, followed by one row per
 * ingredient comparing the dispensed amount with the wanted amount.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SollaTra.Language;
using SollaTra.SysJob;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// The error dialog of a dispense job: FrmErrorText with the job's display attributes and
    /// ingredients (dispensed of wanted amount) listed under the error.
    /// </summary>
    public partial class FrmDispenseErrorText : FrmErrorText
    {
        private List<JobDisPlayAttribute> attributes;
        private List<ISysIngredient> ingredients;

        public FrmDispenseErrorText(int languageID)
            : base(languageID)
        {
            // This is the form's own InitializeComponent, which must create lVDispense. The column
            // headers then take their text from the language object that the base constructor
            // built for languageID.
            InitializeComponent();
            this.lVDispense.Columns[0].Text = jobFrmMessageLanguage.LVDispense_Property;
            this.lVDispense.Columns[1].Text = jobFrmMessageLanguage.LVDispense_Value;
        }

        public List<JobDisPlayAttribute> Attributes
        {
            set { attributes = value; }
        }

        public List<ISysIngredient> Ingredients
        {
            set { ingredients = value; }
        }

        /// <summary>
        /// Call after ErrorText, Button, Attributes and Ingredients are set.
        /// </summary>
        public void InitForm()
        {
            InitButtons();
            // Clearing first lets InitForm run again without duplicate rows. Both lists must be
            // set, even if empty, before the call, because the loops read their Count.
            this.lVDispense.Items.Clear();
            for (int i = 0; i < attributes.Count; i++)
            {
                ListViewItem item = new ListViewItem(attributes[i].DisplayName);
                item.SubItems.Add(attributes[i].DisplayValue);
                this.lVDispense.Items.Add(item);
            }
            for (int i = 0; i < ingredients.Count; i++)
            {
                ListViewItem item = new ListViewItem(ingredients[i].ComponentID);
                // Both amounts are rounded to three decimals before formatting, so 12.34567 is
                // passed on as 12.346.
                item.SubItems.Add("Done:" + LanguageConvert.ConvertDouToDisStr(Math.Round(ingredients[i].DispensedAmount, 3)) + " of " + LanguageConvert.ConvertDouToDisStr(Math.Round(ingredients[i].PreferredAmount, 3)));
                this.lVDispense.Items.Add(item);
            }
        }
    }
}
