/*
 * Holds the display text for a tint settings form in one shared object. It starts from built-in
 * English text and swaps in translations whenever a different language ID is assigned. Assigning a
 * new LanguageID calls GetInfoForLanguage. That method points the LanguageManager at the locale
 * and the "FrmSetTint" class name, asks for every key in turn, and keeps the current text wherever
 * a lookup returns null. After the single strings, it rebuilds the yes/no and simple/detail choice
 * lists from the freshly loaded item strings, so list entries and single labels stay in step.
 * Forms read everything back through get-only properties once the language is set.
 */
using System;
using System.Collections;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// The constructor is public, so a caller can create its own copy besides the shared one from
    /// Instance(). Each copy gets its own LanguageManager and its own languageID, and starts again
    /// from English.
    /// </summary>
    public class FrmSetTintLanguage
    {
        /// <summary>
        /// The translator every load goes through. GetInfoForLanguage sets its locale and class
        /// name before any key is looked up, and those settings stay on it between loads.
        /// </summary>
        private LanguageManager lan;
        /// <summary>
        /// Starts at 0 by default. The LanguageID setter only reloads when the value changes, so
        /// assigning 0 to a fresh object leaves the English text in place.
        /// </summary>
        private int languageID;
        /// <summary>
        /// The string values of these constants, not their names, are the keys passed to
        /// TranslateClassName. Every key is looked up under the class name held in FORMNAME.
        /// </summary>
        private const string CAPTION = "caption";
        /// <summary>
        /// Assigned to lan.ClassName at the start of each load, so all keys below are resolved for
        /// this class name.
        /// </summary>
        private const string FORMNAME = "FrmSetTint";
        private const string GPFORMULA_GROUPTITLE = "gpFormula_GroupTitle";
        private const string GPTINT_GROUPTITLE = "gpTint_GroupTitle";
        private const string GPDEVICE_GROUPTITLE = "gpDevice_GroupTitle";
        private const string LBLFORMULADEFUALT_TEXT = "lblFormulaDefault_Text";
        private const string LBLCAN_TEXT = "lblCan_Text";
        private const string LBLPRECISIONCOMPONENT_TEXT = "lblPrecisionComponent_Text";
        private const string LBLPRICE_TEXT = "lblPrice_Text";
        private const string LBLFORMULAINFO_TEXT = "lblFormulaInfo_Text";
        private const string LBLBARCODE_TEXT = "lblBarCode_Text";
        private const string LBLFORMULAAUTO_TEXT = "lblFormulaAuto_Text";
        private const string TXTHELPFORMULADEFAULT_TEXT = "txtHelpFormulaDefault_Text";
        private const string TXTHELPPRECISIONCOMPONENT_TEXT = "txtHelpPrecisionComponent_Text";
        private const string TXTHELPFORMULAINFO_TEXT = "txtHelpFormulaInfo_Text";
        private const string TXTHELPBARCODE_TEXT = "txtHelpBarCode_Text"; 
        private const string TXTHELPFORMULAAUTO_TEXT = "txtHelpFormulaAuto_Text"; 
        private const string TXTHELPTINTBACK_TEXT = "txtHelpTintBack_Text";
        private const string LBLTINTBACK_TEXT = "lblTintBack_Text";
        private const string LBLDEVICE_TEXT = "lblDevice_Text";
        private const string CBBARCODE_LIST_NO = "cbBarCode_List_No";
        private const string CBBARCODE_LIST_YES = "cbBarCode_List_Yes";
        private const string CBFORMULASELECT_LIST_NO = "cbFormulaSelect_List_No";
        private const string CBFORMULASELECT_LIST_YES = "cbFormulaSelect_List_Yes";
        private const string CBDISPLAY_LIST_SIMPLE = "cbDisplay_List_Simple";
        private const string CBDISPLAY_LIST_DETAIL = "cbDisplay_List_Detail";
        private const string LBLLABELPRINT_TEXT = "lblLabelPrint_Text";
        private const string TXTHELPLABELPRINT_TEXT = "txtHelpLabelPrint_Text";
        private const string CBLABELSELECT_LIST_NO = "cbLabelSelect_List_No";
        private const string CBLABELSELECT_LIST_YES = "cbLabelSelect_List_Yes";
        private const string LBLUNITCOMPONENT_TEXT = "lblUnitComponent_Text";
        private const string TXTHELPUNITCOMPONENT_TEXT = "txtHelpUnitComponent_Text";
        private const string LBLLCOLORANTFORMAT_TEXT = "lblColorantFormat_Text";
        private const string TXTHELPCOLORANTFORMAT_TEXT = "txtHelpColorantFormat_Text";
        private const string YES_TEXT = "yes_Text";
        private const string NO_TEXT = "no_Text";
        /// <summary>
        /// The key actually sent is the value "lblFormatName_Text", and the result goes to
        /// lblFormatName_Text, whatever the constant's name reads as.
        /// </summary>
        private const string LBLFORMULANAME_TEXT = "lblFormatName_Text";
        private const string LBLFORMATNAMEMANAGE_TEXT = "lblFormatNameManage_Text";
        private const string TXTHELPFORMATNAME_TEXT = "txtHelpFormatName_Text";
        private const string LBLINPUTFORMAT_TEXT = "lblInputFormat_Text";

        /// <summary>
        /// Each string holds the current text for one piece of the form. It keeps the English value
        /// from the constructor until a lookup for its key returns non-null, and after that it
        /// keeps the last non-null translation, even across later language changes.
        /// </summary>
        private string caption;
        private string gpFormula_GroupTitle;
        private string gpTint_GroupTitle;
        private string gpDevice_GroupTitle;
        private string lblFormulaDefault_Text;
        private string lblUnitComponent_Text;
        private string lblCan_Text;
        private string lblPrecisionComponent_Text;
        private string lblPrice_Text;
        private string lblFormulaInfo_Text;
        private string lblBarCode_Text;
        private string lblFormulaAuto_Text;
        private string lblTintBack_Text;
        private string txtHelpTintBack_Text;
        private string txtHelpFormulaDefault_Text;
        private string txtHelpUnitComponent_Text;
        private string txtHelpPrecisionComponent_Text;
        /// <summary>
        /// Loaded from the key "txtHelpFormulaInfo_Text" and exposed as TxtHelplFormulaInfo_Text.
        /// The field and property keep this spelling, which differs from the key.
        /// </summary>
        private string txtHelplFormulaInfo_Text;
        private string txtHelpBarCode_Text;
        private string txtHelpFormulaAuto_Text;
        private string lblDevice_Text;
        /// <summary>
        /// The choice lists are built from the item strings below, once in the constructor and
        /// again at the end of every load. A load swaps in a new ArrayList instead of editing the
        /// one already handed out.
        /// </summary>
        private ArrayList cbBarCode_List;
        private string cbBarCode_List_No;
        private string cbBarCode_List_Yes;
        private ArrayList cbFormulaSelect_List;
        private string cbFormulaSelect_List_No;
        private string cbFormulaSelect_List_Yes;
        private ArrayList cbDisplay_List;
        private string cbDisplay_List_Simple;
        private string cbDisplay_List_Detail;
        /// <summary>
        /// Rebuilt together with the other lists, but in No, Yes order. The bar code and formula
        /// selection lists put Yes first.
        /// </summary>
        private ArrayList cbLabelSelect_List;
        private string cbLabelSelect_List_No;
        private string cbLabelSelect_List_Yes;
        private string lblLabelPrint_Text;
        private string txtHelpLabelPrint_Text;
        private string lblColorantFormat_Text;
        private string txtHelpColorantFormat_Text;
        private string yes_Text;
        private string no_Text;
        private string lblFormatName_Text;
        private string lblFormatNameManage_Text;
        private string txtHelpFormatName_Text;

        /// <summary>
        /// The shared object, created lazily by Instance(). It is volatile so that a thread seeing
        /// it as non-null on the unlocked first check also sees its fields fully set.
        /// </summary>
        private static volatile FrmSetTintLanguage langFrmSetTint = null;
        /// <summary>
        /// Guards only the creation step in Instance(). Language changes and property reads do not
        /// take this lock.
        /// </summary>
        private static object syncRoot = new object();

        public int LanguageID
        {
            get { return languageID; }
            // Assigning the same ID is a no-op and cannot force a reload. To reload the current
            // ID, call GetInfoForLanguage directly.
            set 
            {
                if (this.languageID != value)
                {
                    // The ID is recorded before the load runs. If the load throws, the new ID
                    // stays stored, so assigning the same value again will not retry.
                    languageID = value;
                    // Any exception from the translator is swallowed. Strings loaded before the
                    // failure keep their new text and the rest keep the old. The choice lists are
                    // not rebuilt, because that step comes last in GetInfoForLanguage.
                    try
                    {
                        GetInfoForLanguage();
                    }
                    catch
                    {
                    }
                }
            }
        }

        public string LblInputFormat_Text
        {
            get { return lblInputFormat_Text; }
        }
        public string LblColorantFormat_Text
        {
            get { return lblColorantFormat_Text; }
        }

        public string TxtHelpColorantFormat_Text
        {
            get { return txtHelpColorantFormat_Text; }
        }

        public string Yes_Text
        {
            get { return yes_Text; }
        }

        public string No_Text
        {
            get { return no_Text;}
        }

        public string LblFormatName_Text
        {
            get { return lblFormatName_Text;}
        }
        public string LblFormatNameManage_Text
        {
            get { return lblFormatNameManage_Text; }
        }

        public string TxtHelpFormatName_Text
        {
            get { return txtHelpFormatName_Text; }
        }

        public string Caption
        {
            get { return caption; }
        }

        public string GpFormula_GroupTitle
        {
            get { return gpFormula_GroupTitle; }
        }

        public string GpTint_GroupTitle
        {
            get { return gpTint_GroupTitle; }
        }

        public string GpDevice_GroupTitle
        {
            get { return gpDevice_GroupTitle; }
        }

        public string LblFormulaDefault_Text
        {
            get { return lblFormulaDefault_Text; }
        }

        public string LblUnitComponent_Text
        {
            get { return lblUnitComponent_Text ; }
        }

        public string LblCan_Text
        {
            get { return lblCan_Text; }
        }

        public string LblPrecisionComponent_Text
        {
            get { return lblPrecisionComponent_Text; }
        }

        public string LblPrice_Text
        {
            get { return lblPrice_Text; }
        }

        public string LblFormulaInfo_Text
        {
            get { return lblFormulaInfo_Text; }
        }

        public string LblBarCode_Text
        {
            get { return lblBarCode_Text; }
        }

        public string LblFormulaAuto_Text
        {
            get { return lblFormulaAuto_Text; }
        }

        public string TxtHelpFormulaDefault_Text
        {
            get { return txtHelpFormulaDefault_Text; }
        }

        public string TxtHelpUnitComponent_Text
        {
            get { return txtHelpUnitComponent_Text; }
        }

        public string TxtHelpPrecisionComponent_Text
        {
            get { return txtHelpPrecisionComponent_Text; }
        }

        public string TxtHelplFormulaInfo_Text
        {
            get { return txtHelplFormulaInfo_Text; }
        }

        public string TxtHelpBarCode_Text
        {
            get { return txtHelpBarCode_Text; }
        }

        public string TxtHelpFormulaAuto_Text
        {
            get { return txtHelpFormulaAuto_Text; }
        }

        public string LblDevice_Text
        {
            get { return lblDevice_Text; }
        }

        public string LblTintBack_Text
        {
            get { return lblTintBack_Text; }
        }

        public string TxtHelpTintBack_Text
        {
            get { return txtHelpTintBack_Text;}
        }

        public string LblLabelPrint_Text
        {
            get { return lblLabelPrint_Text; }
        }

        public string TxtHelpLabelPrint_Text
        {
            get { return txtHelpLabelPrint_Text; }
        }

        /// <summary>
        /// Index 0 is Yes and index 1 is No. A language change replaces this ArrayList, so a
        /// reference taken earlier still shows the previous language's words.
        /// </summary>
        public ArrayList CbBarCode_List
        {
            get { return cbBarCode_List; }
        }

        /// <summary>
        /// Same order as the bar code list: Yes at index 0, No at index 1. It is also replaced, not
        /// edited, on reload.
        /// </summary>
        public ArrayList CbFormulaSelect_List
        {
            get { return cbFormulaSelect_List; }
        }

        /// <summary>
        /// Simple at index 0, Detail at index 1, in any language, because the rebuild always adds
        /// them in that order.
        /// </summary>
        public ArrayList CbDisplay_List
        {
            get { return cbDisplay_List; }
        }


        /// <summary>
        /// On the first call it creates the object under a check, a lock and a second check, so
        /// concurrent first callers all receive the same instance. Later calls return it without
        /// locking. The returned object shows English until its LanguageID is set to something
        /// other than 0.
        /// </summary>
        public static FrmSetTintLanguage Instance()
        {
            if (langFrmSetTint == null)
            {
                lock (syncRoot)
                {
                    if (langFrmSetTint == null)
                    {
                        langFrmSetTint = new FrmSetTintLanguage();
                    }
                }
            }
            return langFrmSetTint;
        }

        /// <summary>
        /// The initializer sets empty text, and it runs before the constructor body, which then
        /// replaces it with the English default. LblInputFormat_Text therefore never returns this
        /// empty value from a constructed object.
        /// </summary>
        private string lblInputFormat_Text = "";
        /// <summary>
        /// Sets every string to its English default and builds all four choice lists before
        /// creating the LanguageManager. This way every property returns usable text even if no
        /// language is ever assigned.
        /// </summary>
        public FrmSetTintLanguage()
        {
            caption = "Tint Setting";
            gpFormula_GroupTitle = "Formula";
            gpTint_GroupTitle = "Dispense";
            gpDevice_GroupTitle = "Device";
            lblFormulaDefault_Text = "Default formula";
            lblUnitComponent_Text = "Colorant unit";
            lblCan_Text = "Default cansize";
            lblPrecisionComponent_Text = "Colorant precision";
            lblPrice_Text = "Sign of price";
            lblFormulaInfo_Text = "Formula info";
            lblBarCode_Text = "Check barcode";
            lblFormulaAuto_Text = "Automatic selection";
            lblTintBack_Text = "Back";
            txtHelpTintBack_Text = "Back to query formula  After dispensed";

            txtHelpFormulaDefault_Text = "Default formula type when opening formula management";
            txtHelpUnitComponent_Text = "Default colorant unit display";
            txtHelpPrecisionComponent_Text = "Decimal precision of colorant amount";
            txtHelplFormulaInfo_Text = "the type to display when inquiring formula detail";
            txtHelpBarCode_Text = "Whether to check barcode when dispensing";
            txtHelpFormulaAuto_Text = "Enter detail informution auto after formula selection";
            lblDevice_Text = "Dispenser type";
            lblLabelPrint_Text = "print label";
            txtHelpLabelPrint_Text = "whether to print the label when dispensing";
            

            cbLabelSelect_List_No = "No";
            cbLabelSelect_List_Yes = "Yes";
            cbBarCode_List_No = "No";
            cbBarCode_List_Yes = "Yes";
            cbFormulaSelect_List_No = "No";
            cbFormulaSelect_List_Yes = "Yes";
            cbDisplay_List_Simple = "Simple";
            cbDisplay_List_Detail = "Detail";
            // Each list captures the item strings as they are at Add time. Strings are immutable,
            // so reassigning an item field later does not touch a list already built. That is why
            // GetInfoForLanguage builds new lists after translating the items.
            cbBarCode_List = new ArrayList();
            cbBarCode_List.Add(cbBarCode_List_Yes);
            cbBarCode_List.Add(cbBarCode_List_No);
            cbFormulaSelect_List = new ArrayList();
            cbFormulaSelect_List.Add(cbFormulaSelect_List_Yes);
            cbFormulaSelect_List.Add(cbFormulaSelect_List_No);
            cbDisplay_List = new ArrayList();
            cbDisplay_List.Add(cbDisplay_List_Simple);
            cbDisplay_List.Add(cbDisplay_List_Detail);
            cbLabelSelect_List = new ArrayList();
            cbLabelSelect_List.Add(cbLabelSelect_List_No);
            cbLabelSelect_List.Add(cbLabelSelect_List_Yes);

            lblColorantFormat_Text = "Colorant Format";
            txtHelpColorantFormat_Text = "Do you want to format the amount of colorant?";

            yes_Text="Yes";
            no_Text="No";
            lblFormatName_Text = "Format Names";
            lblFormatNameManage_Text = "Manage";
            txtHelpFormatName_Text = "Format type for management";
            lblInputFormat_Text = "Enter by Format";

            // Built from three ConfigurationMain settings. It is the only manager this object uses
            // for all later loads.
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }
       
        /// <summary>
        /// This loader is public, so it can be called to reload the current languageID. It works on
        /// the shared manager: first the locale, then the class name, then every key in turn,
        /// writing each result into its field by reference.
        /// </summary>
        public void GetInfoForLanguage()
        {
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;
            // Each call overwrites its field only on a non-null result. For example, if the lookup
            // for "lblPrice_Text" returns null after a switch from another language, LblPrice_Text
            // keeps that earlier language's text rather than going back to English.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GPFORMULA_GROUPTITLE, ref gpFormula_GroupTitle);
            GetValueForLanguage(lan, GPTINT_GROUPTITLE, ref gpTint_GroupTitle);
            GetValueForLanguage(lan, GPDEVICE_GROUPTITLE, ref gpDevice_GroupTitle);
            GetValueForLanguage(lan, LBLFORMULADEFUALT_TEXT, ref lblFormulaDefault_Text);
            GetValueForLanguage(lan, LBLUNITCOMPONENT_TEXT, ref lblUnitComponent_Text);
            GetValueForLanguage(lan, LBLCAN_TEXT, ref lblCan_Text);
            GetValueForLanguage(lan, LBLPRECISIONCOMPONENT_TEXT, ref lblPrecisionComponent_Text);
            GetValueForLanguage(lan, LBLPRICE_TEXT, ref lblPrice_Text);
            GetValueForLanguage(lan, LBLFORMULAINFO_TEXT, ref lblFormulaInfo_Text);
            GetValueForLanguage(lan, LBLBARCODE_TEXT, ref lblBarCode_Text);
            GetValueForLanguage(lan, LBLFORMULAAUTO_TEXT, ref lblFormulaAuto_Text);
            GetValueForLanguage(lan, TXTHELPFORMULADEFAULT_TEXT, ref txtHelpFormulaDefault_Text);
            GetValueForLanguage(lan, TXTHELPUNITCOMPONENT_TEXT, ref txtHelpUnitComponent_Text);
            GetValueForLanguage(lan, TXTHELPPRECISIONCOMPONENT_TEXT, ref txtHelpPrecisionComponent_Text);
            GetValueForLanguage(lan, TXTHELPFORMULAINFO_TEXT, ref txtHelplFormulaInfo_Text);
            GetValueForLanguage(lan, TXTHELPBARCODE_TEXT, ref txtHelpBarCode_Text);
            GetValueForLanguage(lan, TXTHELPFORMULAAUTO_TEXT, ref txtHelpFormulaAuto_Text);
            GetValueForLanguage(lan, LBLDEVICE_TEXT, ref lblDevice_Text);
            // The item strings for the lists are loaded before the lists are rebuilt below. Each
            // list takes whatever these fields hold at the moment it is built.
            GetValueForLanguage(lan, CBBARCODE_LIST_NO, ref cbBarCode_List_No);
            GetValueForLanguage(lan, CBBARCODE_LIST_YES, ref cbBarCode_List_Yes);
            GetValueForLanguage(lan, CBFORMULASELECT_LIST_NO, ref cbFormulaSelect_List_No);
            GetValueForLanguage(lan, CBFORMULASELECT_LIST_YES, ref cbFormulaSelect_List_Yes);
            GetValueForLanguage(lan, CBDISPLAY_LIST_SIMPLE, ref cbDisplay_List_Simple);
            GetValueForLanguage(lan, CBDISPLAY_LIST_DETAIL, ref cbDisplay_List_Detail);
            GetValueForLanguage(lan, LBLLABELPRINT_TEXT, ref lblLabelPrint_Text);
            GetValueForLanguage(lan, TXTHELPLABELPRINT_TEXT, ref txtHelpLabelPrint_Text);
            GetValueForLanguage(lan, CBLABELSELECT_LIST_NO, ref cbLabelSelect_List_No);
            GetValueForLanguage(lan, CBLABELSELECT_LIST_YES, ref cbLabelSelect_List_Yes);

            // These keys are loaded after the list items but still before the rebuild. Their order
            // among themselves does not matter, since each call writes only its own field.
            GetValueForLanguage(lan, TXTHELPTINTBACK_TEXT,ref txtHelpTintBack_Text);
            GetValueForLanguage(lan, LBLTINTBACK_TEXT, ref lblTintBack_Text);
            GetValueForLanguage(lan, LBLLCOLORANTFORMAT_TEXT,ref lblColorantFormat_Text);
            GetValueForLanguage(lan, TXTHELPCOLORANTFORMAT_TEXT, ref txtHelpColorantFormat_Text);
            GetValueForLanguage(lan, YES_TEXT, ref yes_Text);
            GetValueForLanguage(lan, NO_TEXT,ref no_Text);
            GetValueForLanguage(lan, LBLFORMULANAME_TEXT, ref lblFormatName_Text);
            GetValueForLanguage(lan, LBLFORMATNAMEMANAGE_TEXT, ref lblFormatNameManage_Text);
            GetValueForLanguage(lan, TXTHELPFORMATNAME_TEXT, ref txtHelpFormatName_Text);
            GetValueForLanguage(lan, LBLINPUTFORMAT_TEXT,ref lblInputFormat_Text);

            // Fresh lists replace the old ones rather than clearing and refilling them, so a list
            // that a form took earlier keeps its former contents. Running this rebuild twice with
            // the same item strings yields equal but separate lists.
            cbBarCode_List = new ArrayList();
            cbBarCode_List.Add(cbBarCode_List_Yes);
            cbBarCode_List.Add(cbBarCode_List_No);
            cbFormulaSelect_List = new ArrayList();
            cbFormulaSelect_List.Add(cbFormulaSelect_List_Yes);
            cbFormulaSelect_List.Add(cbFormulaSelect_List_No);
            cbDisplay_List = new ArrayList();
            cbDisplay_List.Add(cbDisplay_List_Simple);
            cbDisplay_List.Add(cbDisplay_List_Detail);
            cbLabelSelect_List = new ArrayList();
            cbLabelSelect_List.Add(cbLabelSelect_List_No);
            cbLabelSelect_List.Add(cbLabelSelect_List_Yes);
        }

        /// <summary>
        /// Takes the field by ref, so a null lookup leaves it unchanged. Any non-null result,
        /// including empty text, replaces it.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string resultvalue = lan.TranslateClassName(key);
            if (resultvalue != null)
            {
                value = resultvalue;
            }
        }
    }
}
