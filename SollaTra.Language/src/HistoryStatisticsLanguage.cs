/*
 * Holds the user-visible text for the history statistics screens in private strings exposed
 * through read-only properties. The texts cover captions, the day, month and week choices, date
 * labels, chart tabs, value-mode combo items and column headers for the colorant, color,
 * failed-color, product, can-size, client and customer lists. The constructor first fills the
 * strings with English text, then calls GetInfoForLanguage. That method asks a LanguageManager for
 * a translation of each field under the class name HistoryStatistics and the requested locale.
 * GetValueForLanguage overwrites a field only when the lookup returns non-null, so a missing entry
 * keeps the current text. Any exception during loading is swallowed, and the strings stay as they
 * were when it was thrown.
 */
using System.Windows.Forms;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    public class HistoryStatisticsLanguage
    {
        /// <summary>
        /// Assigned to lang.ClassName in GetInfoForLanguage before any key is looked up, so
        /// changing it changes the context under which every TranslateClassName call in this class
        /// runs.
        /// </summary>
        private const string CLASSNAME = "HistoryStatistics";
        /// <summary>
        /// Three captions that share the same English default but are read from separate keys, so
        /// the language data can give each one its own text.
        /// </summary>
        private string mainCaption;
        private string dataCaption;
        private string customersCaption;

        /// <summary>
        /// Texts for the rBDay, rBMonth and rBWeek choices, the begin and end date labels, the OK
        /// button, lblTxt, the three tab pages and the value display controls. The bar chart and
        /// pie chart each have their own checkbox text and their own two combo item texts, and each
        /// of these is translated independently.
        /// </summary>
        private string rBDay_Text;
        private string rBMonth_Text;
        private string rBWeek_Text;
        private string lblBeginDate_Text;
        private string lblEndDate_Text;
        private string btnOK_Text;
        private string lblTxt_Text;
        private string tabPage1_Text;
        private string tabPage2_Text;
        private string tabPage3_Text;
        private string checkBoxShowValues_Text;
        private string comboBoxValueModeItem1_Text;
        private string comboBoxValueModeItem2_Text;
        private string checkBoxShowValuesPie_Text;
        private string comboBoxValueModePieItem1_Text;
        private string comboBoxValueModePieItem2_Text;

        /// <summary>
        /// Customer selection text and its button text. These are kept apart from btnOK_Text, so
        /// the two OK buttons can be translated differently even though both default to "OK".
        /// </summary>
        private string lblCustomers_Text;
        private string btnCustomerOK_Text;

        /// <summary>
        /// Titles of the statistic kinds that can be listed, plus a selection prompt text.
        /// </summary>
        private string lVItems_Colorant_Text;
        private string lVItems_Color_Text;
        private string lVItems_ColorFail_Text;
        private string lVItems_Product_Text;
        private string lVItems_CanSize_Text;
        private string lVItems_Customer_Text;
        private string lVItems_SelectedItems_Text;

        /// <summary>
        /// Column header texts for the colorant list. The lookup keys in GetInfoForLanguage are
        /// string literals spelled like these field names, not derived from them. Renaming a field
        /// therefore leaves its key unchanged, while editing a key string changes which entry is
        /// read.
        /// </summary>
        private string lVColorant_ID_Text;
        private string lVColorant_ColorantCode_Text;
        private string lVColorant_ColorantName_Text;
        private string lVColorant_ColorantRGB_Text;
        private string lVColorant_ColorantVolume_Text;
        private string lVColorant_ColorantUnitPrice_Text;
        private string lVColorant_ColorantTotality_Text;

        /// <summary>
        /// Column header texts for the color count list.
        /// </summary>
        private string lVColor_ID_Text;
        private string lVColor_ColorCode_Text;
        private string lVColor_ColorName_Text;
        private string lVColor_ColorRGB_Text;
        private string lVColor_ColorCount_Text;
        
        /// <summary>
        /// Column header texts for the unsuccessful color list, which has the widest set of columns
        /// here, including date, base and colorant.
        /// </summary>
        private string lVColorFail_ID_Text;
        private string lVColorFail_Date_Text;
        private string lVColorFail_SystemCode_Text;
        private string lVColorFail_SystemName_Text;
        private string lVColorFail_ProductCode_Text;
        private string lVColorFail_ProductName_Text;
        private string lVColorFail_ColorCode_Text;
        private string lVColorFail_ColorName_Text;
        private string lVColorFail_Base_Text;
        private string lVColorFail_ColorRGB_Text;
        private string lVColorFail_Colorant_Text;
        
        /// <summary>
        /// Column header texts for the product count list.
        /// </summary>
        private string lVProduct_ID_Text;
        private string lVProduct_SystemCode_Text;
        private string lVProduct_SystemName_Text;
        private string lVProduct_ProductCode_Text;
        private string lVProduct_ProductName_Text;
        private string lVProduct_ProductCount_Text;
        
        /// <summary>
        /// Column header texts for the can size count list.
        /// </summary>
        private string lVCan_ID_Text;
        private string lVCan_SystemCode_Text;
        private string lVCan_SystemName_Text;
        private string lVCan_ProductCode_Text;
        private string lVCan_ProductName_Text;
        private string lVCan_CanSize_Text;
        private string lVCan_CanSizeCount_Text;
        
        /// <summary>
        /// Column header texts for the lVClient list. They are read under their own lVClient keys,
        /// separate from the lVCustomers keys below, even where the English defaults match.
        /// </summary>
        private string lVClient_ID_Text;
        private string lVClient_Date_Text;
        private string lVClient_SystemCode_Text;
        private string lVClient_SystemName_Text;
        private string lVClient_ProductCode_Text;
        private string lVClient_ProductName_Text;
        private string lVClient_ColorCode_Text;
        private string lVClient_ColorName_Text;
        private string lVClient_ColorRGB_Text;

        /// <summary>
        /// Column header texts for the customer list, plus its selection prompt. The prompt shares
        /// its English default with lblCustomers_Text but is looked up under its own key.
        /// </summary>
        private string lVCustomers_ID_Text;
        private string lVCustomers_CustomerName_Text;
        private string lVCustomers_CustomerAddress_Text;
        private string lVCustomers_CustomerCity_Text;
        private string lVCustomers_CustomerZipCode_Text;
        private string lVCustomers_CustomerPhone_Text;
        private string lVCustomers_CustomerDiscount_Text;
        private string lVCustomers_CustomerNote_Text;
        private string lVCustomers_SelectedItems_Text;

        /// <summary>
        /// Message for a begin time that is not less than the end time. Its key keeps this field's
        /// spelling, with a lowercase d in dateTimePicker2, while the public property capitalises
        /// it. The lookup depends only on the key string, not on the property name.
        /// </summary>
        private string dateTimePicker1LessThandateTimePicker2;

        /// <summary>
        /// Read-only accessors, so the strings can change only inside this class, in the
        /// constructor and in GetInfoForLanguage.
        /// </summary>
        public string MainCaption
        {
            get { return this.mainCaption; }
        }

        public string DataCaption
        {
            get { return this.dataCaption; }
        }

        public string CustomersCaption
        {
            get { return this.customersCaption; }
        }

        public string RBDay_Text
        {
            get { return this.rBDay_Text; }
        }

        public string RBMonth_Text
        {
            get { return this.rBMonth_Text; }
        }

        public string RBWeek_Text
        {
            get { return this.rBWeek_Text; }
        }

        public string LblBeginDate_Text
        {
            get { return this.lblBeginDate_Text; }
        }

        public string LblEndDate_Text
        {
            get { return this.lblEndDate_Text; }
        }

        public string BtnOK_Text
        {
            get { return this.btnOK_Text; }
        }

        public string LblTxt_Text
        {
            get { return this.lblTxt_Text; }
        }

        public string TabPage1_Text
        {
            get { return this.tabPage1_Text; }
        }

        public string TabPage2_Text
        {
            get { return this.tabPage2_Text; }
        }

        public string TabPage3_Text
        {
            get { return this.tabPage3_Text; }
        }

        public string CheckBoxShowValues_Text
        {
            get { return this.checkBoxShowValues_Text; }
        }

        public string ComboBoxValueModeItem1_Text
        {
            get { return this.comboBoxValueModeItem1_Text; }
        }

        public string ComboBoxValueModeItem2_Text
        {
            get { return this.comboBoxValueModeItem2_Text; }
        }

        public string CheckBoxShowValuesPie_Text
        {
            get { return this.checkBoxShowValuesPie_Text; }
        }

        public string ComboBoxValueModePieItem1_Text
        {
            get { return this.comboBoxValueModePieItem1_Text; }
        }

        public string ComboBoxValueModePieItem2_Text
        {
            get { return this.comboBoxValueModePieItem2_Text; }
        }

        public string LblCustomers_Text
        {
            get { return this.lblCustomers_Text; }
        }

        public string BtnCustomerOK_Text
        {
            get { return this.btnCustomerOK_Text; }
        }

        public string LVItems_Colorant_Text
        {
            get { return this.lVItems_Colorant_Text; }
        }

        public string LVItems_Color_Text
        {
            get { return this.lVItems_Color_Text; }
        }

        public string LVItems_ColorFail_Text
        {
            get { return this.lVItems_ColorFail_Text; }
        }

        public string LVItems_Product_Text
        {
            get { return this.lVItems_Product_Text; }
        }

        public string LVItems_CanSize_Text
        {
            get { return this.lVItems_CanSize_Text; }
        }

        public string LVItems_Customer_Text
        {
            get { return this.lVItems_Customer_Text; }
        }

        public string LVItems_SelectedItems_Text
        {
            get { return this.lVItems_SelectedItems_Text; }
        }

        public string LVColorant_ID_Text
        {
            get { return this.lVColorant_ID_Text; }
        }

        public string LVColorant_ColorantCode_Text
        {
            get { return this.lVColorant_ColorantCode_Text; }
        }

        public string LVColorant_ColorantName_Text
        {
            get { return this.lVColorant_ColorantName_Text; }
        }

        public string LVColorant_ColorantRGB_Text
        {
            get { return this.lVColorant_ColorantRGB_Text; }
        }

        public string LVColorant_ColorantVolume_Text
        {
            get { return this.lVColorant_ColorantVolume_Text; }
        }

        public string LVColorant_ColorantUnitPrice_Text
        {
            get { return this.lVColorant_ColorantUnitPrice_Text; }
        }

        public string LVColorant_ColorantTotality_Text
        {
            get { return this.lVColorant_ColorantTotality_Text; }
        }

        public string LVColor_ID_Text
        {
            get { return this.lVColor_ID_Text; }
        }

        public string LVColor_ColorCode_Text
        {
            get { return this.lVColor_ColorCode_Text; }
        }

        public string LVColor_ColorName_Text
        {
            get { return this.lVColor_ColorName_Text; }
        }

        public string LVColor_ColorRGB_Text
        {
            get { return this.lVColor_ColorRGB_Text; }
        }

        public string LVColor_ColorCount_Text
        {
            get { return this.lVColor_ColorCount_Text; }
        }

        public string LVColorFail_ID_Text
        {
            get { return this.lVColorFail_ID_Text; }
        }

        public string LVColorFail_Date_Text
        {
            get { return this.lVColorFail_Date_Text; }
        }

        public string LVColorFail_SystemCode_Text
        {
            get { return this.lVColorFail_SystemCode_Text; }
        }

        public string LVColorFail_SystemName_Text
        {
            get { return this.lVColorFail_SystemName_Text; }
        }

        public string LVColorFail_ProductCode_Text
        {
            get { return this.lVColorFail_ProductCode_Text; }
        }

        public string LVColorFail_ProductName_Text
        {
            get { return this.lVColorFail_ProductName_Text; }
        }

        public string LVColorFail_ColorCode_Text
        {
            get { return this.lVColorFail_ColorCode_Text; }
        }

        public string LVColorFail_ColorName_Text
        {
            get { return this.lVColorFail_ColorName_Text; }
        }

        public string LVColorFail_Base_Text
        {
            get { return this.lVColorFail_Base_Text; }
        }

        public string LVColorFail_ColorRGB_Text
        {
            get { return this.lVColorFail_ColorRGB_Text; }
        }

        public string LVColorFail_Colorant_Text
        {
            get { return this.lVColorFail_Colorant_Text; }
        }

        public string LVProduct_ID_Text
        {
            get { return this.lVProduct_ID_Text; }
        }

        public string LVProduct_SystemCode_Text
        {
            get { return this.lVProduct_SystemCode_Text; }
        }

        public string LVProduct_SystemName_Text
        {
            get { return this.lVProduct_SystemName_Text; }
        }

        public string LVProduct_ProductCode_Text
        {
            get { return this.lVProduct_ProductCode_Text; }
        }

        public string LVProduct_ProductName_Text
        {
            get { return this.lVProduct_ProductName_Text; }
        }

        public string LVProduct_ProductCount_Text
        {
            get { return this.lVProduct_ProductCount_Text; }
        }

        public string LVCan_ID_Text
        {
            get { return this.lVCan_ID_Text; }
        }

        public string LVCan_SystemCode_Text
        {
            get { return this.lVCan_SystemCode_Text; }
        }

        public string LVCan_SystemName_Text
        {
            get { return this.lVCan_SystemName_Text; }
        }

        public string LVCan_ProductCode_Text
        {
            get { return this.lVCan_ProductCode_Text; }
        }

        public string LVCan_ProductName_Text
        {
            get { return this.lVCan_ProductName_Text; }
        }

        public string LVCan_CanSize_Text
        {
            get { return this.lVCan_CanSize_Text; }
        }

        public string LVCan_CanSizeCount_Text
        {
            get { return this.lVCan_CanSizeCount_Text; }
        }

        public string LVClient_ID_Text
        {
            get { return this.lVClient_ID_Text; }
        }

        public string LVClient_Date_Text
        {
            get { return this.lVClient_Date_Text; }
        }

        public string LVClient_SystemCode_Text
        {
            get { return this.lVClient_SystemCode_Text; }
        }

        public string LVClient_SystemName_Text
        {
            get { return this.lVClient_SystemName_Text; }
        }

        public string LVClient_ProductCode_Text
        {
            get { return this.lVClient_ProductCode_Text; }
        }

        public string LVClient_ProductName_Text
        {
            get { return this.lVClient_ProductName_Text; }
        }

        public string LVClient_ColorCode_Text
        {
            get { return this.lVClient_ColorCode_Text; }
        }

        public string LVClient_ColorName_Text
        {
            get { return this.lVClient_ColorName_Text; }
        }

        public string LVClient_ColorRGB_Text
        {
            get { return this.lVClient_ColorRGB_Text; }
        }

        public string LVCustomers_ID_Text
        {
            get { return this.lVCustomers_ID_Text; }
        }

        public string LVCustomers_CustomerName_Text
        {
            get { return this.lVCustomers_CustomerName_Text; }
        }

        public string LVCustomers_CustomerAddress_Text
        {
            get { return this.lVCustomers_CustomerAddress_Text; }
        }

        public string LVCustomers_CustomerCity_Text
        {
            get { return this.lVCustomers_CustomerCity_Text; }
        }

        public string LVCustomers_CustomerZipCode_Text
        {
            get { return this.lVCustomers_CustomerZipCode_Text; }
        }

        public string LVCustomers_CustomerPhone_Text
        {
            get { return this.lVCustomers_CustomerPhone_Text; }
        }

        public string LVCustomers_CustomerDiscount_Text
        {
            get { return this.lVCustomers_CustomerDiscount_Text; }
        }

        public string LVCustomers_CustomerNote_Text
        {
            get { return this.lVCustomers_CustomerNote_Text; }
        }

        public string LVCustomers_SelectedItems_Text
        {
            get { return this.lVCustomers_SelectedItems_Text; }
        }

        /// <summary>
        /// The property name differs in casing from the field and key it returns; callers must use
        /// this spelling.
        /// </summary>
        public string DateTimePicker1LessThanDateTimePicker2
        {
            get { return this.dateTimePicker1LessThandateTimePicker2; }
        }

        /// <summary>
        /// languageID is handed straight to the manager as LanguageLocaleID and is not checked or
        /// bounded here.
        /// </summary>
        public HistoryStatisticsLanguage(int languageID)
        {
            //Lets suppose default language is English
            this.mainCaption = "History log statistics";
            // Every field is given a default before the translation attempt, so each one holds
            // readable text even if loading fails or an entry is absent.
            this.dataCaption = "History log statistics";
            this.customersCaption = "History log statistics";

            this.rBDay_Text = "Day";
            this.rBMonth_Text = "Month";
            this.rBWeek_Text = "Week";
            this.lblBeginDate_Text = "Begin date";
            this.lblEndDate_Text = "End date";
            this.btnOK_Text = "OK";
            this.lblTxt_Text = "Statistics";
            this.tabPage1_Text = "Data";
            this.tabPage2_Text = "Bar Chart";
            this.tabPage3_Text = "Pie Chart";
            this.checkBoxShowValues_Text = "Values";
            // Item1 and Item2 default to digit and percent, for both the bar and the pie
            // value-mode texts.
            this.comboBoxValueModeItem1_Text = "Digit";
            this.comboBoxValueModeItem2_Text = "Percent";
            this.checkBoxShowValuesPie_Text = "Values";
            this.comboBoxValueModePieItem1_Text = "Digit";
            this.comboBoxValueModePieItem2_Text = "Percent";

            this.lblCustomers_Text = "Please select a customer";
            this.btnCustomerOK_Text = "OK";

            this.lVItems_Colorant_Text = "Colorant statistics";
            this.lVItems_Color_Text = "Color statistics";
            this.lVItems_ColorFail_Text = "Unsuccessful color statistics";
            this.lVItems_Product_Text = "Product statistics";
            this.lVItems_CanSize_Text = "Can size statistics";
            this.lVItems_Customer_Text = "Customer statistics";
            this.lVItems_SelectedItems_Text = "Please select a statistical items";

            this.lVColorant_ID_Text = "ID";
            this.lVColorant_ColorantCode_Text = "Colorant code";
            this.lVColorant_ColorantName_Text = "Colorant name";
            this.lVColorant_ColorantRGB_Text = "Colorant color";
            this.lVColorant_ColorantVolume_Text = "Colorant Volume";
            this.lVColorant_ColorantUnitPrice_Text = "Price";
            this.lVColorant_ColorantTotality_Text = "Total";

            this.lVColor_ID_Text = "ID";
            this.lVColor_ColorCode_Text = "Color code";
            this.lVColor_ColorName_Text = "Color name";
            this.lVColor_ColorRGB_Text = "Color";
            this.lVColor_ColorCount_Text = "Count";

            this.lVColorFail_ID_Text = "ID";
            this.lVColorFail_Date_Text = "Date";
            this.lVColorFail_SystemCode_Text = "System code";
            this.lVColorFail_SystemName_Text = "System name";
            this.lVColorFail_ProductCode_Text = "Product code";
            this.lVColorFail_ProductName_Text = "Product name";
            this.lVColorFail_ColorCode_Text = "Color code";
            this.lVColorFail_ColorName_Text = "Color name";
            this.lVColorFail_Base_Text = "Base";
            this.lVColorFail_ColorRGB_Text = "Color";
            this.lVColorFail_Colorant_Text = "Colorant";

            this.lVProduct_ID_Text = "ID";
            this.lVProduct_SystemCode_Text = "System code";
            this.lVProduct_SystemName_Text = "System name";
            this.lVProduct_ProductCode_Text = "Product code";
            this.lVProduct_ProductName_Text = "Product name";
            this.lVProduct_ProductCount_Text = "Count";

            this.lVCan_ID_Text = "ID";
            this.lVCan_SystemCode_Text = "System code";
            this.lVCan_SystemName_Text = "System name";
            this.lVCan_ProductCode_Text = "Product code";
            this.lVCan_ProductName_Text = "Product name";
            this.lVCan_CanSize_Text = "Can size ";
            this.lVCan_CanSizeCount_Text = "Count";

            this.lVClient_ID_Text = "ID";
            this.lVClient_Date_Text = "Date";
            this.lVClient_SystemCode_Text = "System code";
            this.lVClient_SystemName_Text = "System name";
            this.lVClient_ProductCode_Text ="Product code";
            this.lVClient_ProductName_Text = "Product name";
            this.lVClient_ColorCode_Text = "Color code";
            this.lVClient_ColorName_Text = "Color name";
            this.lVClient_ColorRGB_Text = "Color";

            this.lVCustomers_ID_Text = "ID";
            this.lVCustomers_CustomerName_Text = "Customer name";
            this.lVCustomers_CustomerAddress_Text = "Address";
            this.lVCustomers_CustomerCity_Text = "City";
            this.lVCustomers_CustomerZipCode_Text = "Zip Code";
            this.lVCustomers_CustomerPhone_Text = "Phone";
            this.lVCustomers_CustomerDiscount_Text = "Discount";
            this.lVCustomers_CustomerNote_Text = "Note";
            this.lVCustomers_SelectedItems_Text = "Please select a customer";

            // This has to be assigned here like the rest. GetValueForLanguage never writes null,
            // so a field skipped here would stay null whenever loading failed or its key was
            // missing.
            this.dateTimePicker1LessThandateTimePicker2 = "Begin time must be less than end time";

            // The try wraps the whole load, so an exception from any call inside stops it at that
            // point. Fields already translated keep their translation and the rest keep English,
            // which gives mixed-language text instead of an error.
            try
            {
                GetInfoForLanguage(languageID);
            }
            catch
            {
                //using default language
            }
        }

        /// <summary>
        /// Public, so it can be called again after construction to switch language. A missing entry
        /// leaves the field untouched, so switching from one translation to another that lacks some
        /// keys keeps the earlier translation for those fields, not English. Example: a first call
        /// fills rBDay_Text from one locale; a second call whose locale has no rBDay_Text entry
        /// gets null, so the first locale's text stays.
        /// </summary>
        public void GetInfoForLanguage(int languageID)
        {
            // Obtains the manager for the configured language path, the history statistics class
            // configuration and the form unit. There is no try here, so a failure propagates to
            // the caller, and during construction that leaves all the English defaults in place.
            LanguageManager lang = LanguageInstance.Instance(ConfigurationMain.LanguagePath,
                LanguageConfig.LanguageClassHistoryStatistics, LanguageConfig.LanguageUnitForm);
            // Locale and class name are set on the manager before the first lookup, so every
            // TranslateClassName call below runs with this locale and CLASSNAME. If these lines
            // were moved after the lookups, those lookups would use whatever values the manager
            // held before.
            lang.LanguageLocaleID = languageID;
            lang.ClassName = CLASSNAME;

            // Each field is passed by ref, so GetValueForLanguage can replace it in place only
            // when a translation exists.
            GetValueForLanguage(lang, "mainCaption", ref mainCaption);
            GetValueForLanguage(lang, "dataCaption", ref dataCaption);
            GetValueForLanguage(lang, "customersCaption", ref customersCaption);

            GetValueForLanguage(lang, "rBDay_Text", ref rBDay_Text);
            GetValueForLanguage(lang, "rBMonth_Text", ref rBMonth_Text);
            GetValueForLanguage(lang, "rBWeek_Text", ref rBWeek_Text);
            GetValueForLanguage(lang, "lblBeginDate_Text", ref lblBeginDate_Text);
            GetValueForLanguage(lang, "lblEndDate_Text", ref lblEndDate_Text);
            GetValueForLanguage(lang, "btnOK_Text", ref btnOK_Text);
            GetValueForLanguage(lang, "lblTxt_Text", ref lblTxt_Text);
            GetValueForLanguage(lang, "tabPage1_Text", ref tabPage1_Text);
            GetValueForLanguage(lang, "tabPage2_Text", ref tabPage2_Text);
            GetValueForLanguage(lang, "tabPage3_Text", ref tabPage3_Text);
            GetValueForLanguage(lang, "checkBoxShowValues_Text", ref checkBoxShowValues_Text);
            GetValueForLanguage(lang, "comboBoxValueModeItem1_Text", ref comboBoxValueModeItem1_Text);
            GetValueForLanguage(lang, "comboBoxValueModeItem2_Text", ref comboBoxValueModeItem2_Text);
            GetValueForLanguage(lang, "checkBoxShowValuesPie_Text", ref checkBoxShowValuesPie_Text);
            GetValueForLanguage(lang, "comboBoxValueModePieItem1_Text", ref comboBoxValueModePieItem1_Text);
            GetValueForLanguage(lang, "comboBoxValueModePieItem2_Text", ref comboBoxValueModePieItem2_Text);

            GetValueForLanguage(lang, "lblCustomers_Text", ref lblCustomers_Text);
            GetValueForLanguage(lang, "btnCustomerOK_Text", ref btnCustomerOK_Text);

            // The lookups follow the order of the field declarations. Order affects the result
            // only when a call throws, because every field after that point keeps its English
            // default.
            GetValueForLanguage(lang, "lVItems_Colorant_Text", ref lVItems_Colorant_Text);
            GetValueForLanguage(lang, "lVItems_Color_Text", ref lVItems_Color_Text);
            GetValueForLanguage(lang, "lVItems_ColorFail_Text", ref lVItems_ColorFail_Text);
            GetValueForLanguage(lang, "lVItems_Product_Text", ref lVItems_Product_Text);
            GetValueForLanguage(lang, "lVItems_CanSize_Text", ref lVItems_CanSize_Text);
            GetValueForLanguage(lang, "lVItems_Customer_Text", ref lVItems_Customer_Text);
            GetValueForLanguage(lang, "lVItems_SelectedItems_Text", ref lVItems_SelectedItems_Text);

            GetValueForLanguage(lang, "lVColorant_ID_Text", ref lVColorant_ID_Text);
            GetValueForLanguage(lang, "lVColorant_ColorantCode_Text", ref lVColorant_ColorantCode_Text);
            GetValueForLanguage(lang, "lVColorant_ColorantName_Text", ref lVColorant_ColorantName_Text);
            GetValueForLanguage(lang, "lVColorant_ColorantRGB_Text", ref lVColorant_ColorantRGB_Text);
            GetValueForLanguage(lang, "lVColorant_ColorantVolume_Text", ref lVColorant_ColorantVolume_Text);
            GetValueForLanguage(lang, "lVColorant_ColorantUnitPrice_Text", ref lVColorant_ColorantUnitPrice_Text);
            GetValueForLanguage(lang, "lVColorant_ColorantTotality_Text", ref lVColorant_ColorantTotality_Text);

            GetValueForLanguage(lang, "lVColor_ID_Text", ref lVColor_ID_Text);
            GetValueForLanguage(lang, "lVColor_ColorCode_Text", ref lVColor_ColorCode_Text);
            GetValueForLanguage(lang, "lVColor_ColorName_Text", ref lVColor_ColorName_Text);
            GetValueForLanguage(lang, "lVColor_ColorRGB_Text", ref lVColor_ColorRGB_Text);
            GetValueForLanguage(lang, "lVColor_ColorCount_Text", ref lVColor_ColorCount_Text);

            GetValueForLanguage(lang, "lVColorFail_ID_Text", ref lVColorFail_ID_Text);
            GetValueForLanguage(lang, "lVColorFail_Date_Text", ref lVColorFail_Date_Text);
            GetValueForLanguage(lang, "lVColorFail_SystemCode_Text", ref lVColorFail_SystemCode_Text);
            GetValueForLanguage(lang, "lVColorFail_SystemName_Text", ref lVColorFail_SystemName_Text);
            GetValueForLanguage(lang, "lVColorFail_ProductCode_Text", ref lVColorFail_ProductCode_Text);
            GetValueForLanguage(lang, "lVColorFail_ProductName_Text", ref lVColorFail_ProductName_Text);
            GetValueForLanguage(lang, "lVColorFail_ColorCode_Text", ref lVColorFail_ColorCode_Text);
            GetValueForLanguage(lang, "lVColorFail_ColorName_Text", ref lVColorFail_ColorName_Text);
            GetValueForLanguage(lang, "lVColorFail_Base_Text", ref lVColorFail_Base_Text);
            GetValueForLanguage(lang, "lVColorFail_ColorRGB_Text", ref lVColorFail_ColorRGB_Text);
            GetValueForLanguage(lang, "lVColorFail_Colorant_Text", ref lVColorFail_Colorant_Text);

            GetValueForLanguage(lang, "lVProduct_ID_Text", ref lVProduct_ID_Text);
            GetValueForLanguage(lang, "lVProduct_SystemCode_Text", ref lVProduct_SystemCode_Text);
            GetValueForLanguage(lang, "lVProduct_SystemName_Text", ref lVProduct_SystemName_Text);
            GetValueForLanguage(lang, "lVProduct_ProductCode_Text", ref lVProduct_ProductCode_Text);
            GetValueForLanguage(lang, "lVProduct_ProductName_Text", ref lVProduct_ProductName_Text);
            GetValueForLanguage(lang, "lVProduct_ProductCount_Text", ref lVProduct_ProductCount_Text);

            GetValueForLanguage(lang, "lVCan_ID_Text", ref lVCan_ID_Text);
            GetValueForLanguage(lang, "lVCan_SystemCode_Text", ref lVCan_SystemCode_Text);
            GetValueForLanguage(lang, "lVCan_SystemName_Text", ref lVCan_SystemName_Text);
            GetValueForLanguage(lang, "lVCan_ProductCode_Text", ref lVCan_ProductCode_Text);
            GetValueForLanguage(lang, "lVCan_ProductName_Text", ref lVCan_ProductName_Text);
            GetValueForLanguage(lang, "lVCan_CanSize_Text", ref lVCan_CanSize_Text);
            GetValueForLanguage(lang, "lVCan_CanSizeCount_Text", ref lVCan_CanSizeCount_Text);

            GetValueForLanguage(lang, "lVClient_ID_Text", ref lVClient_ID_Text);
            GetValueForLanguage(lang, "lVClient_Date_Text", ref lVClient_Date_Text);
            GetValueForLanguage(lang, "lVClient_SystemCode_Text", ref lVClient_SystemCode_Text);
            GetValueForLanguage(lang, "lVClient_SystemName_Text", ref lVClient_SystemName_Text);
            GetValueForLanguage(lang, "lVClient_ProductCode_Text", ref lVClient_ProductCode_Text);
            GetValueForLanguage(lang, "lVClient_ProductName_Text", ref lVClient_ProductName_Text);
            GetValueForLanguage(lang, "lVClient_ColorCode_Text", ref lVClient_ColorCode_Text);
            GetValueForLanguage(lang, "lVClient_ColorName_Text", ref lVClient_ColorName_Text);
            GetValueForLanguage(lang, "lVClient_ColorRGB_Text", ref lVClient_ColorRGB_Text);

            GetValueForLanguage(lang, "lVCustomers_ID_Text", ref lVCustomers_ID_Text);
            GetValueForLanguage(lang, "lVCustomers_CustomerName_Text", ref lVCustomers_CustomerName_Text);
            GetValueForLanguage(lang, "lVCustomers_CustomerAddress_Text", ref lVCustomers_CustomerAddress_Text);
            GetValueForLanguage(lang, "lVCustomers_CustomerCity_Text", ref lVCustomers_CustomerCity_Text);
            GetValueForLanguage(lang, "lVCustomers_CustomerZipCode_Text", ref lVCustomers_CustomerZipCode_Text);
            GetValueForLanguage(lang, "lVCustomers_CustomerPhone_Text", ref lVCustomers_CustomerPhone_Text);
            GetValueForLanguage(lang, "lVCustomers_CustomerDiscount_Text", ref lVCustomers_CustomerDiscount_Text);
            GetValueForLanguage(lang, "lVCustomers_CustomerNote_Text", ref lVCustomers_CustomerNote_Text);
            GetValueForLanguage(lang, "lVCustomers_SelectedItems_Text", ref lVCustomers_SelectedItems_Text);

            // This is the last lookup, so an exception in any earlier call leaves this message in
            // English.
            GetValueForLanguage(lang, "dateTimePicker1LessThandateTimePicker2", ref dateTimePicker1LessThandateTimePicker2);
        }

        /// <summary>
        /// Writes through the ref parameter, so the caller's field changes directly and nothing is
        /// returned. Any non-null result, even an empty one, replaces the current text.
        /// </summary>
        public void GetValueForLanguage(LanguageManager lang, string key, ref string value)
        {
            //only get language translation if it exists else keep english
            string tempValue = lang.TranslateClassName(key);
            // Null is the only result treated as no translation, and in that case the field keeps
            // whatever it already held, English or an earlier translation.
            if (tempValue != null)
            {
                value = tempValue;
            }
        }
    }
}
