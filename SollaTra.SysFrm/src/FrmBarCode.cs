/*
 * Shows a dialog that makes the operator scan an expected barcode before a dispenser job goes on,
 * and lists the job's attributes and ingredient progress. The caller fills the write-only
 * properties (barcode, attribute and ingredient lists, job ID, dispatcher and status form) before
 * the form loads, and the load handler builds the list view from them. OK becomes enabled only
 * while the text box holds exactly the expected barcode. Abort removes the job from the status
 * form's queue and aborts it through the dispatcher. Both buttons set DialogResult and then call
 * Hide.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SollaTra.Drivers;
using SollaTra.Language;
using SollaTra.Systems.Controls;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using SollaTra.SysJob;

namespace SollaTra.SysFrm
{
    public partial class FrmBarCode : FrmBaseChild21
    {
        #region Append Attributes

        /// <summary>
        /// Only btnAbort_Click uses this, with no null check, so it must be set before Abort can be
        /// clicked.
        /// </summary>
        private SysJobDispatch sysJobDispatch;
        public SysJobDispatch JobDispatch
        {
            set { sysJobDispatch = value; }
        }

        /// <summary>
        /// Also used only on abort, where DelJobQueue is called before the dispatcher aborts the
        /// job.
        /// </summary>
        private FrmJobStatus frmJobStatus;
        public FrmJobStatus FrmJobStatusShow
        {
            set { frmJobStatus = value; }
        }

        private string dispenserID;

        private int jobID;
        public int JobID
        {
            set { jobID = value; }
        }

        private int dialogID;
        public int DialogID
        {
            set { dialogID = value; }
        }

        private int messageID;
        public int MessageID
        {
            set { messageID = value; }
        }

        private string messageText;
        public string MessageText
        {
            set { messageText = value; }
        }

        private object buttons;
        public object Buttons
        {
            set { buttons = value; }
        }

        private MessageIcon icon;
        public MessageIcon Icon
        {
            set { icon = value; }
        }

        /// <summary>
        /// The expected scan, compared with string equality, which is ordinal and case-sensitive.
        /// </summary>
        private string barCode;
        public string BarCode
        {
            set { barCode = value; }
        }

        /// <summary>
        /// Must be set before the form loads. If it is null, reading Count throws and
        /// FillInLVDispense shows the error in a message box.
        /// </summary>
        private List<JobDisPlayAttribute> attributes;
        public List<JobDisPlayAttribute> Attributes
        {
            set { attributes = value; }
        }

        private List<ISysIngredient> ingredients;
        public List<ISysIngredient> Ingredients
        {
            set { ingredients = value; }
        }

        #endregion

        #region Construct Function

        public FrmBarCode()
        {
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            InitFonts();
        }

        /// <summary>
        /// Applies the font name from the general application config to the form's controls. Any
        /// failure is swallowed, so the form keeps its designer fonts.
        /// </summary>
        private void InitFonts()
        {
            try
            {
                var appconfig = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);

                appconfig.GetGeneralConfig();

                Publics.SetFontToControl(this, appconfig.General_App_FontName);
            }
            catch
            {
            }
        }

        #endregion

        #region Form Init Functions

        private void FrmBarCode_Load(object sender, EventArgs e)
        {
            ListViewColumnHeader();

            FillInLVDispense();

            // Setting Text raises TextChanged when the value differs, so the OK button's state is
            // checked again against barCode.
            tBBarCode.Text = string.Empty;
        }

        private void ListViewColumnHeader()
        {
            lVDispense.Columns.Clear();

            var co1 = new ColumnHeader();
            co1.Text = "属性";
            co1.Width = 150;
            lVDispense.Columns.Add(co1);

            co1 = new ColumnHeader();
            co1.Text = "值";
            co1.Width = 270;
            lVDispense.Columns.Add(co1);
        }

        private void FillInLVDispense()
        {
            try
            {
                lVDispense.Items.Clear();
                lVDispense.BeginUpdate();

                int attributeCount = attributes.Count;
                int ingredientCount = ingredients.Count;
                ListViewItem lvItem;
                ListViewItem.ListViewSubItem lvSubItem;

                for (int i = 0; i < attributes.Count; i++)
                {
                    lvItem = new ListViewItem();

                    lvItem.Text = attributes[i].DisplayName;
                    lvSubItem = new ListViewItem.ListViewSubItem();
                    lvSubItem.Text = attributes[i].DisplayValue;

                    lvItem.SubItems.Add(lvSubItem);
                    lVDispense.Items.Add(lvItem);
                }

                // Each ingredient row shows its component ID and progress. With dispensed 2.5,
                // preferred 10 and unit "g", the row reads "Done:", then 2.5, " g of ", 10 and "
                // g", each amount formatted by ConvertDouToDisStr.
                for (int i = 0; i < ingredients.Count; i++)
                {
                    lvItem = new ListViewItem();

                    lvItem.Text = ingredients[i].ComponentID;
                    lvSubItem = new ListViewItem.ListViewSubItem();

                    var preferedAmount = ingredients[i].PreferredAmount;
                    var dispensedAmount = ingredients[i].DispensedAmount;

                    lvSubItem.Text = "Done:" + LanguageConvert.ConvertDouToDisStr(dispensedAmount) + " " + ingredients[i].AmountUnit + " of " +
                                     LanguageConvert.ConvertDouToDisStr(preferedAmount) + " " + ingredients[i].AmountUnit;

                    lvItem.SubItems.Add(lvSubItem);
                    lVDispense.Items.Add(lvItem);
                }

                // The index runs over the attribute and ingredient rows together, so rows 0, 2, 4
                // and so on are shaded whichever list they came from.
                for (int i = 0; i < lVDispense.Items.Count; i++)
                {
                    if (i%2 == 0)
                    {
                        lVDispense.Items[i].BackColor = Color.WhiteSmoke;
                    }
                }

                // A 1-pixel-wide, 20-pixel-high image list makes each details row at least 20
                // pixels tall without showing a visible icon.
                var lvimagelist = new ImageList();
                lvimagelist.ImageSize = new Size(1, 20);
                lVDispense.SmallImageList = lvimagelist;

                lVDispense.EndUpdate();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message);
            }
        }

        #endregion

        #region Event

        private void tBBarCode_TextChanged(object sender, EventArgs e)
        {
            // The check runs on every edit, so typing past the barcode or changing any character
            // disables OK again.
            if (tBBarCode.Text == barCode)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // The job leaves the status form's queue first, and only then is it aborted through
            // the dispatcher.
            frmJobStatus.DelJobQueue(jobID);
            sysJobDispatch.AbortJob(jobID);

            DialogResult = DialogResult.Cancel;
            Hide();
        }

        #endregion
    }
}
