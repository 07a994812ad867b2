/*
 * Supplies the display text for a window that assigns colorants to canisters. The constructor
 * first sets every string to an English default. It then builds a LanguageManager, reads a numeric
 * language ID from an XML settings file and calls GetInfoForLanguage. That method sets the locale
 * and class name on the manager and passes each field's key to GetValueForLanguage.
 * GetValueForLanguage replaces a field only when the lookup returns a non-null string, so any key
 * without a translation keeps its English default. Callers read the results through getter-only
 * properties, and nothing outside the class can change the values after construction.
 */
using System;
using System.Data;
using SollaTra.Language;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tool.AllotCansColor
{
    /// <summary>
    /// Holds one private string field per piece of window text, each exposed by a read-only
    /// property of a similar name. Because the constructor gives every field a non-null default
    /// before anything that can fail, each property returns non-null text after construction even
    /// when translation loading fails.
    /// </summary>
    internal class Language
    {
        /// <summary>
        /// The null initializers never reach a caller: every field in this group is overwritten by
        /// the constructor's defaults.
        /// </summary>
        private string groupbox1_text = null;
        public string GroupBox1_Text { get { return groupbox1_text; } }
        private string groupbox2_text = null;
        public string GroupBox2_Text { get { return groupbox2_text; } }
        private string muitem1_text = null;
        public string MuItem1_Text { get { return muitem1_text; } }
        private string muitem11_text = null;
        public string MuItem11_Text { get { return muitem11_text; } }
        private string muitem111_text = null;
        public string MuItem111_Text { get { return muitem111_text; } }
        private string muitem112_text = null;
        public string MuItem112_Text { get { return muitem112_text; } }
        private string muitem113_text = null;
        public string MuItem113_Text { get { return muitem113_text; } }
        private string muitem12_text = null;
        public string MuItem12_Text { get { return muitem12_text; } }
        private string muitem13_text = null;
        public string MuItem13_Text { get { return muitem13_text; } }
        private string muitem14_text = null;
        public string MuItem14_Text { get { return muitem14_text; } }
        private string muitem2_text = null;
        public string MuItem2_Text { get { return muitem2_text; } }
        private string muitem21_text = null;
        public string MuItem21_Text { get { return muitem21_text; } }
        private string muitem22_text = null;
        public string MuItem22_Text { get { return muitem22_text; } }
        private string muitem23_text = null;
        public string MuItem23_Text { get { return muitem23_text; } }
        private string muitem3_text = null;
        public string MuItem3_Text { get { return muitem3_text; } }
        private string muitem31_text = null;
        public string MuItem31_Text { get { return muitem31_text; } }
        private string muitem32_text = null;
        public string MuItem32_Text { get { return muitem32_text; } }
        private string muitem4_text = null;
        public string MuItem4_Text { get { return muitem4_text; } }
        private string muitem41_text = null;
        public string MuItem41_Text { get { return muitem41_text; } }
        private string muitem5_text = null;
        public string MuItem5_Text { get { return muitem5_text; } }
        private string muitem51_text = null;
        public string MuItem51_Text { get { return muitem51_text; } }
        private string muitem52_text = null;
        public string MuItem52_Text { get { return muitem52_text; } }
        private string toolbutton11_text = null;
        public string ToolButton11_Text { get { return toolbutton11_text; } }
        private string toolbutton31_text = null;
        public string ToolButton31_Text { get { return toolbutton31_text; } }
        private string toolbutton32_text = null;
        public string ToolButton32_Text { get { return toolbutton32_text; } }
        /// <summary>
        /// The DataGridView2 header texts fill five column headers in order, and DataGridView1 has
        /// a single header; the numeric suffix is the header position within its grid.
        /// </summary>
        private string datagridview2_headertext1 = null;
        public string DataGridView2_headerText1 { get { return datagridview2_headertext1; } }
        private string datagridview2_headertext2 = null;
        public string DataGridView2_headerText2 { get { return datagridview2_headertext2; } }
        private string datagridview2_headertext3 = null;
        public string DataGridView2_headerText3 { get { return datagridview2_headertext3; } }
        private string datagridview2_headertext4 = null;
        public string DataGridView2_headerText4 { get { return datagridview2_headertext4; } }
        private string datagridview2_headertext5 = null;
        public string DataGridView2_headerText5 { get { return datagridview2_headertext5; } }
        private string datagridview1_headertext1 = null;
        public string DataGridView1_headerText1 { get { return datagridview1_headertext1; } }
                
        /// <summary>
        /// TubOption and Message_Option are loaded and exposed like the other strings; their
        /// defaults are "This canister" and "Prompt message".
        /// </summary>
        private string tuboption = null;
        public string TubOption { get { return tuboption; } }
        private string message_text1 = null;
        public string Message_Text1 { get { return message_text1; } }
        private string message_text2 = null;
        public string Message_Text2 { get { return message_text2; } }
        private string message_text3 = null;
        public string Message_Text3 { get { return message_text3; } }
        private string message_text4 = null;
        public string Message_Text4 { get { return message_text4; } }
        private string message_text5 = null;
        public string Message_Text5 { get { return message_text5; } }
        private string message_text6 = null;
        public string Message_Text6 { get { return message_text6; } }
        private string message_text7 = null;
        public string Message_Text7 { get { return message_text7; } }
        private string message_text8 = null;
        public string Message_Text8 { get { return message_text8; } }
        private string message_option = null;
        public string Message_Option { get { return message_option; } }

        /// <summary>
        /// Stays 0 if reading the settings file fails before the conversion completes. The value is
        /// also passed to GetInfoForLanguage, so it only takes effect when that call is reached.
        /// </summary>
        private int LanguageID = 0;

        /// <summary>
        /// Builds the full set of strings in two stages, defaults and then translations, inside one
        /// try block. Construction never throws, because every failure is caught silently.
        /// </summary>
        public Language()
        {
            // Any exception from here on is swallowed by the empty catch. If it happens during
            // GetInfoForLanguage, keys looked up before the failure are translated and the rest
            // keep their English text.
            try
            {
                // English defaults are assigned before the manager or the settings file is
                // touched, so a later failure still leaves every property readable.
                groupbox1_text = "Canister info";
                groupbox2_text = "Colorant info";
                muitem1_text = "File";
                muitem11_text = "Database";
                muitem111_text = "Normal formula";
                muitem112_text = "Customer formula";
                muitem113_text = "History formula";
                muitem12_text = "Open configuration file...";
                muitem13_text = "Save";
                muitem14_text = "Exit";
                muitem2_text = "Colorant assignment";
                muitem21_text = "Assign in sequential";
                muitem22_text = "Assign reversed";
                muitem23_text = "Manual assignment";
                muitem3_text = "Edit canister";
                muitem31_text = "Prohibited";
                muitem32_text = "Start to use";
                muitem4_text = "Help";
                muitem41_text = "About...";
                muitem5_text = "Add Colors Set";
                muitem51_text = "Left side";
                muitem52_text = "Right side";
                toolbutton11_text = "Open configuration file";
                toolbutton31_text = "Canister not used";
                toolbutton32_text = "Canister start to use";
                // The trailing space in "Color " is part of the default. A translated value
                // replaces the whole string, spacing included.
                datagridview2_headertext1 = "Color ";
                datagridview2_headertext2 = "Colorant code";
                datagridview2_headertext3 = "Colorant name";
                datagridview2_headertext4 = "specific gravity";
                datagridview2_headertext5 = "Assigned";
                datagridview1_headertext1 = "No";
                tuboption = "This canister";
                message_text1 = "Saved successfully";
                message_text2 = "Saving failed";
                message_text3 = "Select canister first then assign colorant";
                message_text4 = "One colorant can not be assigned in two cansiters";
                message_text5 = "This canister is not in used please select again";
                // message_text6 ends with a space and message_text7 starts with one, so the two
                // defaults carry their own spacing at the joined ends. Translations for these keys
                // must supply equivalent spacing themselves.
                message_text6 = "This colorant has been assigned to NO ";
                message_text7 = " Canister , reassigned ? ";
                message_text8 = " Whether or not Save ";
                message_option = "Prompt message";
                // These seven strings belong to fields declared after the methods. They are set
                // here with the others so they also have defaults before translation is attempted.
                databasecon_error = "Database connecting failed";
                configread_error = "Configuration files reading failed";
                configedit_error = "Configuration files editing failed";
                config_title = "Set";
                config_delaytime = "Small purge gap time";
                config_time = "Time : ";
                config_hour = "Hour";


                // The project and unit are passed as names, not numbers: Enum.GetName returns the
                // member name, for example "AllotCansColor" for LanguageProject.AllotCansColor.
                lan = new LanguageManager(
                        ConfigurationMain.LanguagePath,
                        Enum.GetName(typeof(LanguageProject), LanguageProject.AllotCansColor),
                        Enum.GetName(typeof(LanguageUnit), LanguageUnit.SollaTraMiddleware));
                // The settings file is read separately from the language files.
                string strApplicationSetPath = ConfigurationMain.ApplicationSetPath;
                DataSet myDataset = new DataSet();
                // ReadXml loads the settings file into a DataSet. A missing or malformed file
                // throws here and ends construction with only the English defaults.
                myDataset.ReadXml(strApplicationSetPath);
                // Takes the "Language" column of the first row of the "Application" table,
                // converts it to text and parses it as an integer. A missing table or row, a null
                // cell, or non-numeric text such as "en" throws. The exception is caught below and
                // GetInfoForLanguage is never called.
                LanguageID = Convert.ToInt32(myDataset.Tables["Application"].Rows[0]["Language"].ToString());
                // Runs only after lan exists and the ID has been parsed; calling it earlier would
                // dereference a null lan.
                GetInfoForLanguage(LanguageID);
            }
            catch (Exception )
            {
                
            }
        }
        /// <summary>
        /// 获取Form上控件的文本
        /// </summary>
        /// <param Name="ID"></param>
        private void GetInfoForLanguage(int ID)
        {
            // The locale and class name are set on lan first, and every key below is then looked
            // up through that same instance. The class name is a fixed string and does not come
            // from the settings file.
            lan.LanguageLocaleID = ID;
            lan.ClassName = "AllotCansColor";//窗体名称
            // Each key string matches its field name exactly. Adding a new text means adding a
            // default in the constructor, a field with a property, and a line here with the same
            // key.
            GetValueForLanguage(lan, "groupbox1_text", ref groupbox1_text);
            GetValueForLanguage(lan, "groupbox2_text", ref groupbox2_text);
            GetValueForLanguage(lan, "muitem1_text", ref muitem1_text);
            GetValueForLanguage(lan, "muitem11_text", ref muitem11_text);
            GetValueForLanguage(lan, "muitem111_text", ref muitem111_text);
            GetValueForLanguage(lan, "muitem112_text", ref muitem112_text);
            GetValueForLanguage(lan, "muitem113_text", ref muitem113_text);
            GetValueForLanguage(lan, "muitem12_text", ref muitem12_text);
            GetValueForLanguage(lan, "muitem13_text", ref muitem13_text);
            GetValueForLanguage(lan, "muitem14_text", ref muitem14_text);
            GetValueForLanguage(lan, "muitem2_text", ref muitem2_text);
            GetValueForLanguage(lan, "muitem21_text", ref muitem21_text);
            GetValueForLanguage(lan, "muitem22_text", ref muitem22_text);
            GetValueForLanguage(lan, "muitem23_text", ref muitem23_text);
            GetValueForLanguage(lan, "muitem3_text", ref muitem3_text);
            GetValueForLanguage(lan, "muitem31_text", ref muitem31_text);
            GetValueForLanguage(lan, "muitem32_text", ref muitem32_text);
            GetValueForLanguage(lan, "muitem4_text", ref muitem4_text);
            GetValueForLanguage(lan, "muitem41_text", ref muitem41_text);
            GetValueForLanguage(lan, "muitem5_text", ref muitem5_text);
            GetValueForLanguage(lan, "muitem51_text", ref muitem51_text);
            GetValueForLanguage(lan, "muitem52_text", ref muitem52_text);
            GetValueForLanguage(lan, "toolbutton11_text", ref toolbutton11_text);
            GetValueForLanguage(lan, "toolbutton31_text", ref toolbutton31_text);
            GetValueForLanguage(lan, "toolbutton32_text", ref toolbutton32_text);
            GetValueForLanguage(lan, "datagridview2_headertext1", ref datagridview2_headertext1);
            GetValueForLanguage(lan, "datagridview2_headertext2", ref datagridview2_headertext2);
            GetValueForLanguage(lan, "datagridview2_headertext3", ref datagridview2_headertext3);
            GetValueForLanguage(lan, "datagridview2_headertext4", ref datagridview2_headertext4);
            GetValueForLanguage(lan, "datagridview2_headertext5", ref datagridview2_headertext5);
            GetValueForLanguage(lan, "datagridview1_headertext1", ref datagridview1_headertext1);
            GetValueForLanguage(lan, "tuboption", ref tuboption);
            GetValueForLanguage(lan, "message_text1", ref message_text1);
            GetValueForLanguage(lan, "message_text2", ref message_text2);
            GetValueForLanguage(lan, "message_text3", ref message_text3);
            GetValueForLanguage(lan, "message_text4", ref message_text4);
            GetValueForLanguage(lan, "message_text5", ref message_text5);
            GetValueForLanguage(lan, "message_text6", ref message_text6);
            GetValueForLanguage(lan, "message_text7", ref message_text7);
            GetValueForLanguage(lan, "message_text8", ref message_text8);
            GetValueForLanguage(lan, "message_option", ref message_option);
            // These seven keys are handled like the rest even though their fields are declared
            // further down; declaration order does not affect this method.
            GetValueForLanguage(lan, "databasecon_error", ref databasecon_error);
            GetValueForLanguage(lan, "configread_error", ref configread_error);
            GetValueForLanguage(lan, "configedit_error", ref configedit_error);
            GetValueForLanguage(lan, "config_title", ref config_title);
            GetValueForLanguage(lan, "config_delaytime", ref config_delaytime);
            GetValueForLanguage(lan, "config_time", ref config_time);
            GetValueForLanguage(lan, "config_hour", ref config_hour);
        }
        /// <summary>
        /// 获取lan中的值
        /// </summary>
        /// <param Name="lan">lan</param>
        /// <param Name="key">键</param>
        /// <param Name="value">值</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // Asks the manager for the key's text. A null result means no translation was supplied
            // for it.
            string strTemp = lan.TranslateClassName(key);
            // Only null is treated as missing. A non-null empty string still replaces the default
            // and would blank that label or message.
            if (strTemp != null)
            {
                // Writes through the ref parameter straight into the caller's field, which is how
                // one helper fills every field without returning a value.
                value = strTemp;
            }
        }
        /// <summary>
        /// These fields have no initializer and are null only until the constructor assigns their
        /// defaults. Their pattern matches the fields at the top of the class.
        /// </summary>
        private string databasecon_error;
        public string DatabaseCon_Error { get { return databasecon_error; } }
        private string configread_error;
        public string ConfigRead_Error { get { return configread_error; } }
        private string configedit_error;
        public string ConfigEdit_Error { get { return configedit_error; } }
        private string config_title;
        public string Config_Title { get { return config_title; } }
        private string config_delaytime;
        public string Config_DelayTime { get { return config_delaytime; } }
        private string config_time;
        public string Config_Time { get { return config_time; } }
        private string config_hour;
        /// <summary>
        /// Config_Hour follows the same rule as the other properties: it holds the default "Hour"
        /// unless a non-null translation was found.
        /// </summary>
        public string Config_Hour { get { return config_hour; } }

        //语言使用
        private SollaTra.Language.LanguageManager lan;        
    }
}
