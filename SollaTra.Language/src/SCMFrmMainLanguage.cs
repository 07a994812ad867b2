/*
 * Holds the display texts of the main form (caption, menu items, group box, labels, tab pages,
 * buttons and message strings), each starting as an English default. Building it with a locale ID
 * asks the shared LanguageManager from LanguageInstance for a translation of every key. Each
 * lookup path is the project name, the form-unit class type, the fixed form name and the key. A
 * translation that is found replaces the field in place; a missing key, or a language file that
 * cannot be loaded, leaves the earlier value, and the read-only properties expose whatever each
 * field holds.
 */
using System;
using SollaTra.Systems.PublicManager;
namespace SollaTra.Language
{
    /// <summary>
    /// Each instance keeps its own copies of the texts, so two instances built with different
    /// locale IDs can hold different languages at once, although both read through the one shared
    /// manager.
    /// </summary>
    public class SCMFrmMainLanguage
    {
        /// <summary>
        /// Third segment of every lookup path. TranslateClassName joins the project name, class
        /// type, this name and the key with the split char, which defaults to ".". Translate drops
        /// the first segment, which only chose the file, and walks the rest down from the
        /// languages/all node. With project P and class type T, the key caption is found at the
        /// node named caption inside FrmMain inside T.
        /// </summary>
        private const string FORMNAME = "FrmMain";

		/// <summary>
		/// Each key must equal, after trimming, the name attribute of a child of the FrmMain node.
		/// The match is case-sensitive, and a key holding the split char would be cut into extra
		/// path levels and not be found.
		/// </summary>
		private const string CAPTION = "caption";
		private const string TSMIFILE_TEXT = "tSMIFile_Text";
		private const string TSMIEXIT_TEXT = "tSMIExit_Text";
		private const string TSMIMANAGE_TEXT = "tSMIManage_Text";
		private const string TSMILANGUAGE_TEXT = "tSMILanguage_Text";
		private const string TSMIUSER_TEXT = "tSMIUser_Text";
		private const string TSMIHELP_TEXT = "tSMIHelp_Text";
		private const string TSMIABOUT_TEXT = "tSMIAbout_Text";
		private const string GBPORT_GROUPTITLE = "gBPort_GroupTitle";
		private const string LBLPORT_TEXT = "lblPort_Text";
		private const string BTNOPEN_TEXT = "btnOpen_Text";
		private const string TABPAGE1_TEXT = "tabPage1_Text";
		private const string TABPAGE2_TEXT = "tabPage2_Text";
		private const string TABPAGE3_TEXT = "tabPage3_Text";
		private const string TABPAGE4_TEXT = "tabPage4_Text";
		private const string TABPAGE5_TEXT = "tabPage5_Text";
		private const string TABPAGE6_TEXT = "tabPage6_Text";
		private const string LBLVALVEMOTOROPENSPEED_TEXT = "lblValveMotorOpenSpeed_Text";
		private const string LBLVALVEMOTORCLOSESPEED_TEXT = "lblValveMotorCloseSpeed_Text";
		private const string LBLRINSEMOTORSPEED_TEXT = "lblRinseMotorSpeed_Text";
		private const string LBLGRAILMOTORHIGHSPEED_TEXT = "lblGrailMotorHighSpeed_Text";
		private const string LBLGRAILMOTORLOWSPEED_TEXT = "lblGrailMotorLowSpeed_Text";
		private const string LBLGRAILMOTORINTERSPACESPEED_TEXT = "lblGrailMotorInterspaceSpeed_Text";
		private const string LBLGRAILMOTORADDSUBSPEEDTIME_TEXT = "lblGrailMotorAddSubSpeedTime_Text";
		private const string LBLAGITATIONMOTORTIME_TEXT = "lblAgitationMotorTime_Text";
		private const string LBLAGITATIONMOTORINTERVALTIME_TEXT = "lblAgitationMotorIntervalTime_Text";
		private const string LBLCLEANINGCONTORL_TEXT = "lblCleaningContorl_Text";
		private const string LBLSENSORSTATEBIT4_TEXT = "lblSensorStateBit4_Text";
		private const string LBLCLEANINTERVALTIME_TEXT = "lblCleanIntervalTime_Text";
		private const string LBLCLEANNUMBER_TEXT = "lblCleanNumber_Text";
		private const string LBLSTARTFIRSTCLEANTIME_TEXT = "lblStartFirstCleanTime_Text";
		private const string LBLGRAILTURNSPACEPOSITIONSPEED_TEXT = "lblGrailTurnSpacePositionSpeed_Text";
		private const string LBLSTEPMOTORTOPDELAYTIME_TEXT = "lblStepMotorTopDelayTime_Text";
		private const string LBLVALVEDELAYTIME_TEXT = "lblValveDelayTime_Text";
		private const string LBLSENSORSTATEBIT0_TEXT = "lblSensorStateBit0_Text";
		private const string LBLSENSORSTATEBIT1_TEXT = "lblSensorStateBit1_Text";
		private const string LBLSENSORSTATEBIT2_TEXT = "lblSensorStateBit2_Text";
		private const string BTNREADFILE_TEXT = "btnReadFile_Text";
		private const string BTNWRITEFILE_TEXT = "btnWriteFile_Text";
		private const string BTNCOMPARE_TEXT = "btnCompare_Text";
		private const string BTNREADROM_TEXT = "btnReadROM_Text";
		private const string BTNWRITEROM_TEXT = "btnWriteROM_Text";
        /// <summary>
        /// These message keys are resolved the same way as the control keys above;
        /// langFailRead_Text and langFailWrite_Text have no constant and are passed as literal
        /// strings at the end of GetInfoForLanguage.
        /// </summary>
        private const string LANGLBLMESSAGE_TEXT = "langLblMessage_Text";
        private const string LANGCOMPARESTR_TEXT = "langCompareStr_Text";
        private const string LANGCOMPARETITLE_TEXT = "langCompareTitle_Text";
        private const string LANGREWRITE_TEXT = "langReWrite_Text";
        private const string LANGINFO_TEXT = "langInfo_Text";
        private const string LANGAFTERREAD_TEXT = "langAfterRead_Text";
        private const string LANGAFTERWRITE_TEXT = "langAfterWrite_Text";
        
        #region variable
        //default language
		private string caption = "SCMParam";
		/// <summary>
		/// These defaults, caption included, stay in place when no translation is found. That is
		/// the case when neither the locale's file nor the ntv file exists, or when the file lacks
		/// the node.
		/// </summary>
		private string tSMIFile_Text = "File";
		private string tSMIExit_Text = "Exit";
		private string tSMIManage_Text = "Manage";
		private string tSMILanguage_Text = "Language";
		private string tSMIUser_Text = "User";
		private string tSMIHelp_Text = "Help";
		private string tSMIAbout_Text = "About";
		private string gBPort_GroupTitle = "Port";
		private string lblPort_Text = "Port";
		private string btnOpen_Text = "Open";
		private string tabPage1_Text = "Valve motor";
		private string tabPage2_Text = "Cleaning motor";
		private string tabPage3_Text = "Turntable motor";
		private string tabPage4_Text = "Stirring motor";
		private string tabPage5_Text = "Purge";
		private string tabPage6_Text = "Others";
		/// <summary>
		/// Not fixed: each of these fields is passed by ref to GetValueForLanguage and overwritten
		/// whenever a translation exists for its key.
		/// </summary>
		private string lblValveMotorOpenSpeed_Text = "Valve motor opening speed";
		private string lblValveMotorCloseSpeed_Text = "Valve motor closing speed";
		private string lblRinseMotorSpeed_Text = "Cleaning motor speed";
		private string lblGrailMotorHighSpeed_Text = "Turntable high speed";
		private string lblGrailMotorLowSpeed_Text = "Turntable low speed";
		private string lblGrailMotorInterspaceSpeed_Text = "Turntable middle speed";
		private string lblGrailMotorAddSubSpeedTime_Text =  "Turntable speed up or slow down time (unit:50μs)";
		private string lblAgitationMotorTime_Text = "Motor stirring time (unit: min)";
		private string lblAgitationMotorIntervalTime_Text = "Stirring interval (unit: min)";
		private string lblCleaningContorl_Text =  "Purge controlling limit setting (1:up 0:down)";
		private string lblSensorStateBit4_Text = "Check the nozzle purge function (to 1: enabled  to 0:. shielded)";
		private string lblCleanIntervalTime_Text = "Repeated purge interval (unit: min)";
		private string lblCleanNumber_Text = "Purge volume (unit: step)";
		private string lblStartFirstCleanTime_Text = "First purge time after power on (unit: min)";
		private string lblGrailTurnSpacePositionSpeed_Text = "Turntable speed passing empty canister (unit:50μs)";
		private string lblStepMotorTopDelayTime_Text = "Delayed time after step motor reaches top (unit: second)";
		private string lblValveDelayTime_Text = "Delayed time after valve closed (unit: second)";
		private string lblSensorStateBit0_Text = "Check piston head sensor (to 1: enabled  to 0:. shielded)";
		private string lblSensorStateBit1_Text = "Check base paint can sensor (to 1: enabled  to 0:. shielded)";
		private string lblSensorStateBit2_Text = "Check canister position sensor (to 1: enabled  to 0:. shielded)";
		private string btnReadFile_Text = "Read file";
		private string btnWriteFile_Text = "Write file";
		private string btnCompare_Text = "Compare";
		private string btnReadROM_Text = "Read ROM";
		private string btnWriteROM_Text = "Write ROM";
        private string langLblMessage_Text = "Please wait ....";
        private string langCompareStr_Text = "Totally same";
        private string langCompareTitle_Text = "Comparison result";
        private string langReWrite_Text = "Do you want to rewrite the ROM ?";
        private string langInfo_Text = "Infomation";
        private string langAfterRead_Text = "Reading finished";
        private string langAfterWrite_Text = "Writing finished";
        /// <summary>
        /// These two are filled through literal keys, so a rename of either key in the language
        /// file must be matched in the last two calls of GetInfoForLanguage.
        /// </summary>
        private string langFailRead_Text = "Failure to read the";
        private string langFailWrite_Text = "Failure to write the";
		#endregion

        #region property
		/// <summary>
		///caption string
		/// </summary>
		public string Caption
		{			
			// Only getters are exposed; the value changes only when GetInfoForLanguage runs again
			// on this object and finds a translation for the key.
			get{return caption;}
		}
		/// <summary>
		///TSMIFile_Text string
		/// </summary>
		public string TSMIFile_Text
		{			
			get{return tSMIFile_Text;}
		}
		/// <summary>
		///TSMIExit_Text string
		/// </summary>
		public string TSMIExit_Text
		{			
			get{return tSMIExit_Text;}
		}
		/// <summary>
		///TSMIManage_Text string
		/// </summary>
		public string TSMIManage_Text
		{			
			get{return tSMIManage_Text;}
		}
		/// <summary>
		///TSMILanguage_Text string
		/// </summary>
		public string TSMILanguage_Text
		{			
			get{return tSMILanguage_Text;}
		}
		/// <summary>
		///TSMIUser_Text string
		/// </summary>
		public string TSMIUser_Text
		{			
			get{return tSMIUser_Text;}
		}
		/// <summary>
		///TSMIHelp_Text string
		/// </summary>
		public string TSMIHelp_Text
		{			
			get{return tSMIHelp_Text;}
		}
		/// <summary>
		///TSMIAbout_Text string
		/// </summary>
		public string TSMIAbout_Text
		{			
			get{return tSMIAbout_Text;}
		}
		/// <summary>
		///GBPort_GroupTitle string
		/// </summary>
		public string GBPort_GroupTitle
		{			
			get{return gBPort_GroupTitle;}
		}
		/// <summary>
		///LblPort_Text string
		/// </summary>
		public string LblPort_Text
		{			
			get{return lblPort_Text;}
		}
		/// <summary>
		///BtnOpen_Text string
		/// </summary>
		public string BtnOpen_Text
		{			
			get{return btnOpen_Text;}
		}
		/// <summary>
		///TabPage1_Text string
		/// </summary>
		public string TabPage1_Text
		{			
			get{return tabPage1_Text;}
		}
		/// <summary>
		///TabPage2_Text string
		/// </summary>
		public string TabPage2_Text
		{			
			get{return tabPage2_Text;}
		}
		/// <summary>
		///TabPage3_Text string
		/// </summary>
		public string TabPage3_Text
		{			
			get{return tabPage3_Text;}
		}
		/// <summary>
		///TabPage4_Text string
		/// </summary>
		public string TabPage4_Text
		{			
			get{return tabPage4_Text;}
		}
		/// <summary>
		///TabPage5_Text string
		/// </summary>
		public string TabPage5_Text
		{			
			get{return tabPage5_Text;}
		}
		/// <summary>
		///TabPage6_Text string
		/// </summary>
		public string TabPage6_Text
		{			
			get{return tabPage6_Text;}
		}
		/// <summary>
		///LblValveMotorOpenSpeed_Text string
		/// </summary>
		public string LblValveMotorOpenSpeed_Text
		{			
			get{return lblValveMotorOpenSpeed_Text;}
		}
		/// <summary>
		///LblValveMotorCloseSpeed_Text string
		/// </summary>
		public string LblValveMotorCloseSpeed_Text
		{			
			get{return lblValveMotorCloseSpeed_Text;}
		}
		/// <summary>
		///LblRinseMotorSpeed_Text string
		/// </summary>
		public string LblRinseMotorSpeed_Text
		{			
			get{return lblRinseMotorSpeed_Text;}
		}
		/// <summary>
		///LblGrailMotorHighSpeed_Text string
		/// </summary>
		public string LblGrailMotorHighSpeed_Text
		{			
			get{return lblGrailMotorHighSpeed_Text;}
		}
		/// <summary>
		///LblGrailMotorLowSpeed_Text string
		/// </summary>
		public string LblGrailMotorLowSpeed_Text
		{			
			get{return lblGrailMotorLowSpeed_Text;}
		}
		/// <summary>
		///LblGrailMotorInterspaceSpeed_Text string
		/// </summary>
		public string LblGrailMotorInterspaceSpeed_Text
		{			
			get{return lblGrailMotorInterspaceSpeed_Text;}
		}
		/// <summary>
		///LblGrailMotorAddSubSpeedTime_Text string
		/// </summary>
		public string LblGrailMotorAddSubSpeedTime_Text
		{			
			get{return lblGrailMotorAddSubSpeedTime_Text;}
		}
		/// <summary>
		///LblAgitationMotorTime_Text string
		/// </summary>
		public string LblAgitationMotorTime_Text
		{			
			get{return lblAgitationMotorTime_Text;}
		}
		/// <summary>
		///LblAgitationMotorIntervalTime_Text string
		/// </summary>
		public string LblAgitationMotorIntervalTime_Text
		{			
			get{return lblAgitationMotorIntervalTime_Text;}
		}
		/// <summary>
		///LblCleaningContorl_Text string
		/// </summary>
		public string LblCleaningContorl_Text
		{			
			get{return lblCleaningContorl_Text;}
		}
		/// <summary>
		///LblSensorStateBit4_Text string
		/// </summary>
		public string LblSensorStateBit4_Text
		{			
			get{return lblSensorStateBit4_Text;}
		}
		/// <summary>
		///LblCleanIntervalTime_Text string
		/// </summary>
		public string LblCleanIntervalTime_Text
		{			
			get{return lblCleanIntervalTime_Text;}
		}
		/// <summary>
		///LblCleanNumber_Text string
		/// </summary>
		public string LblCleanNumber_Text
		{			
			get{return lblCleanNumber_Text;}
		}
		/// <summary>
		///LblStartFirstCleanTime_Text string
		/// </summary>
		public string LblStartFirstCleanTime_Text
		{			
			get{return lblStartFirstCleanTime_Text;}
		}
		/// <summary>
		///LblGrailTurnSpacePositionSpeed_Text string
		/// </summary>
		public string LblGrailTurnSpacePositionSpeed_Text
		{			
			get{return lblGrailTurnSpacePositionSpeed_Text;}
		}
		/// <summary>
		///LblStepMotorTopDelayTime_Text string
		/// </summary>
		public string LblStepMotorTopDelayTime_Text
		{			
			get{return lblStepMotorTopDelayTime_Text;}
		}
		/// <summary>
		///LblValveDelayTime_Text string
		/// </summary>
		public string LblValveDelayTime_Text
		{			
			get{return lblValveDelayTime_Text;}
		}
		/// <summary>
		///LblSensorStateBit0_Text string
		/// </summary>
		public string LblSensorStateBit0_Text
		{			
			get{return lblSensorStateBit0_Text;}
		}
		/// <summary>
		///LblSensorStateBit1_Text string
		/// </summary>
		public string LblSensorStateBit1_Text
		{			
			get{return lblSensorStateBit1_Text;}
		}
		/// <summary>
		///LblSensorStateBit2_Text string
		/// </summary>
		public string LblSensorStateBit2_Text
		{			
			get{return lblSensorStateBit2_Text;}
		}
		/// <summary>
		///BtnReadFile_Text string
		/// </summary>
		public string BtnReadFile_Text
		{			
			get{return btnReadFile_Text;}
		}
		/// <summary>
		///BtnWriteFile_Text string
		/// </summary>
		public string BtnWriteFile_Text
		{			
			get{return btnWriteFile_Text;}
		}
		/// <summary>
		///BtnCompare_Text string
		/// </summary>
		public string BtnCompare_Text
		{			
			get{return btnCompare_Text;}
		}
		/// <summary>
		///BtnReadROM_Text string
		/// </summary>
		public string BtnReadROM_Text
		{			
			get{return btnReadROM_Text;}
		}
		/// <summary>
		///BtnWriteROM_Text string
		/// </summary>
		public string BtnWriteROM_Text
		{			
			get{return btnWriteROM_Text;}
		}
        /// <summary>
        ///LangLblMessage_Text string
        /// </summary>
        public string LangLblMessage_Text
        {
            get { return langLblMessage_Text; }
        }
        /// <summary>
        ///LangCompareStr_Text string
        /// </summary>
        public string LangCompareStr_Text
        {
            get { return langCompareStr_Text; }
        }
        /// <summary>
        ///LangCompareTitle_Text string
        /// </summary>
        public string LangCompareTitle_Text
        {
            get { return langCompareTitle_Text; }
        }
        /// <summary>
        ///LangReWrite_Text string
        /// </summary>
        public string LangReWrite_Text
        {
            get { return langReWrite_Text; }
        }
        /// <summary>
        ///LangInfo_Text string
        /// </summary>
        public string LangInfo_Text
        {
            get { return langInfo_Text; }
        }
        /// <summary>
        ///LangAfterRead_Text string
        /// </summary>
        public string LangAfterRead_Text
        {
            get { return langAfterRead_Text; }
        }
        /// <summary>
        ///LangAfterWrite_Text string
        /// </summary>
        public string LangAfterWrite_Text
        {
            get { return langAfterWrite_Text; }
        }
        /// <summary>
        ///LangFailRead_Text string
        /// </summary>
        public string LangFailRead_Text
        {
            get { return langFailRead_Text; }
        }
        /// <summary>
        ///LangFailWrite_Text string
        /// </summary>
        public string LangFailWrite_Text
        {
            get { return langFailWrite_Text; }
        }
        #endregion

        #region main method
        /// <summary>
        /// get all text with gived language ID
        /// </summary>
        /// <param name="languageID">language ID</param>
        public SCMFrmMainLanguage(int languageID)
        {
            // The lookup is wrapped so that construction cannot fail. An exception is dropped:
            // fields translated before it keep their translations, and the rest keep their
            // defaults.
            try
            {
                // GetInfoForLanguage is public, so it can be called again later to switch this
                // object to another locale. Keys not found in the new language then keep what the
                // previous call left, not the English default.
                GetInfoForLanguage(languageID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// get language
        /// </summary>
        /// <param name="languageID">language ID</param>
        public void GetInfoForLanguage(int languageID)
        {
            // Returns the shared manager for the configured language path and project. If the
            // manager was built for another project it is replaced; either way it ends up with the
            // form-unit class type, which becomes the second segment of every path built below.
            LanguageManager LanguageManager = LanguageInstance.Instance(ConfigurationMain.LanguagePath, LanguageConfig.LanguageProjectSCMParam, LanguageConfig.LanguageUnitForm);
            // A changed locale makes the setter recompute the display name and clear the cached
            // XML node, so the first lookup below loads that locale's file; the same locale keeps
            // the cached node. OpenLanguagePath treats 0 as the current culture and tries
            // project.<culture name>.xml, for example P.fr-FR.xml, then project.ntv.xml. An ID
            // that CultureInfo rejects yields no file, so every field keeps its value.
            LanguageManager.LanguageLocaleID = languageID;

            // ClassName is state on the shared manager, and TranslateClassName reads it for each
            // key, so it must be set before the first lookup.
            LanguageManager.ClassName = FORMNAME;

			// The first lookup loads and caches the all node, and later lookups reuse it. When no
			// file is found the cache stays null, so every call tries the load again and returns
			// null, which keeps each field unchanged.
			GetValueForLanguage(LanguageManager,CAPTION,ref caption);
			GetValueForLanguage(LanguageManager,TSMIFILE_TEXT,ref tSMIFile_Text);
			GetValueForLanguage(LanguageManager,TSMIEXIT_TEXT,ref tSMIExit_Text);
			GetValueForLanguage(LanguageManager,TSMIMANAGE_TEXT,ref tSMIManage_Text);
			GetValueForLanguage(LanguageManager,TSMILANGUAGE_TEXT,ref tSMILanguage_Text);
			GetValueForLanguage(LanguageManager,TSMIUSER_TEXT,ref tSMIUser_Text);
			GetValueForLanguage(LanguageManager,TSMIHELP_TEXT,ref tSMIHelp_Text);
			GetValueForLanguage(LanguageManager,TSMIABOUT_TEXT,ref tSMIAbout_Text);
			GetValueForLanguage(LanguageManager,GBPORT_GROUPTITLE,ref gBPort_GroupTitle);
			GetValueForLanguage(LanguageManager,LBLPORT_TEXT,ref lblPort_Text);
			GetValueForLanguage(LanguageManager,BTNOPEN_TEXT,ref btnOpen_Text);
			GetValueForLanguage(LanguageManager,TABPAGE1_TEXT,ref tabPage1_Text);
			GetValueForLanguage(LanguageManager,TABPAGE2_TEXT,ref tabPage2_Text);
			GetValueForLanguage(LanguageManager,TABPAGE3_TEXT,ref tabPage3_Text);
			GetValueForLanguage(LanguageManager,TABPAGE4_TEXT,ref tabPage4_Text);
			GetValueForLanguage(LanguageManager,TABPAGE5_TEXT,ref tabPage5_Text);
			GetValueForLanguage(LanguageManager,TABPAGE6_TEXT,ref tabPage6_Text);
			GetValueForLanguage(LanguageManager,LBLVALVEMOTOROPENSPEED_TEXT,ref lblValveMotorOpenSpeed_Text);
			GetValueForLanguage(LanguageManager,LBLVALVEMOTORCLOSESPEED_TEXT,ref lblValveMotorCloseSpeed_Text);
			GetValueForLanguage(LanguageManager,LBLRINSEMOTORSPEED_TEXT,ref lblRinseMotorSpeed_Text);
			GetValueForLanguage(LanguageManager,LBLGRAILMOTORHIGHSPEED_TEXT,ref lblGrailMotorHighSpeed_Text);
			GetValueForLanguage(LanguageManager,LBLGRAILMOTORLOWSPEED_TEXT,ref lblGrailMotorLowSpeed_Text);
			GetValueForLanguage(LanguageManager,LBLGRAILMOTORINTERSPACESPEED_TEXT,ref lblGrailMotorInterspaceSpeed_Text);
			GetValueForLanguage(LanguageManager,LBLGRAILMOTORADDSUBSPEEDTIME_TEXT,ref lblGrailMotorAddSubSpeedTime_Text);
			GetValueForLanguage(LanguageManager,LBLAGITATIONMOTORTIME_TEXT,ref lblAgitationMotorTime_Text);
			GetValueForLanguage(LanguageManager,LBLAGITATIONMOTORINTERVALTIME_TEXT,ref lblAgitationMotorIntervalTime_Text);
			GetValueForLanguage(LanguageManager,LBLCLEANINGCONTORL_TEXT,ref lblCleaningContorl_Text);
			GetValueForLanguage(LanguageManager,LBLSENSORSTATEBIT4_TEXT,ref lblSensorStateBit4_Text);
			GetValueForLanguage(LanguageManager,LBLCLEANINTERVALTIME_TEXT,ref lblCleanIntervalTime_Text);
			GetValueForLanguage(LanguageManager,LBLCLEANNUMBER_TEXT,ref lblCleanNumber_Text);
			GetValueForLanguage(LanguageManager,LBLSTARTFIRSTCLEANTIME_TEXT,ref lblStartFirstCleanTime_Text);
			GetValueForLanguage(LanguageManager,LBLGRAILTURNSPACEPOSITIONSPEED_TEXT,ref lblGrailTurnSpacePositionSpeed_Text);
			GetValueForLanguage(LanguageManager,LBLSTEPMOTORTOPDELAYTIME_TEXT,ref lblStepMotorTopDelayTime_Text);
			GetValueForLanguage(LanguageManager,LBLVALVEDELAYTIME_TEXT,ref lblValveDelayTime_Text);
			GetValueForLanguage(LanguageManager,LBLSENSORSTATEBIT0_TEXT,ref lblSensorStateBit0_Text);
			GetValueForLanguage(LanguageManager,LBLSENSORSTATEBIT1_TEXT,ref lblSensorStateBit1_Text);
			GetValueForLanguage(LanguageManager,LBLSENSORSTATEBIT2_TEXT,ref lblSensorStateBit2_Text);
			GetValueForLanguage(LanguageManager,BTNREADFILE_TEXT,ref btnReadFile_Text);
			GetValueForLanguage(LanguageManager,BTNWRITEFILE_TEXT,ref btnWriteFile_Text);
			GetValueForLanguage(LanguageManager,BTNCOMPARE_TEXT,ref btnCompare_Text);
			GetValueForLanguage(LanguageManager,BTNREADROM_TEXT,ref btnReadROM_Text);
			GetValueForLanguage(LanguageManager,BTNWRITEROM_TEXT,ref btnWriteROM_Text);
            GetValueForLanguage(LanguageManager, LANGLBLMESSAGE_TEXT, ref langLblMessage_Text);
            GetValueForLanguage(LanguageManager, LANGCOMPARESTR_TEXT, ref langCompareStr_Text);
            GetValueForLanguage(LanguageManager, LANGCOMPARETITLE_TEXT, ref langCompareTitle_Text);
            GetValueForLanguage(LanguageManager, LANGREWRITE_TEXT, ref langReWrite_Text);
            GetValueForLanguage(LanguageManager, LANGINFO_TEXT, ref langInfo_Text);
            GetValueForLanguage(LanguageManager, LANGAFTERREAD_TEXT, ref langAfterRead_Text);
            GetValueForLanguage(LanguageManager, LANGAFTERWRITE_TEXT, ref langAfterWrite_Text);
            // These literal keys follow the same path rule as the constants and must match the
            // node names exactly.
            GetValueForLanguage(LanguageManager, "langFailRead_Text", ref langFailRead_Text);
            GetValueForLanguage(LanguageManager, "langFailWrite_Text", ref langFailWrite_Text);
        }
		/// <summary>
		/// replace the value with its translation when one is found
		/// </summary>
		/// <param name="lang">language manager</param>
		/// <param name="key">text key</param>
		/// <param name="value">text to translate</param>
        private void GetValueForLanguage(LanguageManager lang, string key, ref string value)
        {
            // Returns the inner text of the node matched by the last path segment. It returns null
            // when the file is missing, when any segment has no matching child, or when the lookup
            // throws. For the key caption the path is project.classType.FrmMain.caption.
            string temp = lang.TranslateClassName(key);
            // Only null counts as not found; a matching node with no text gives an empty string,
            // which does replace the default.
            if (temp != null)
            {
                // The ref write stores the translation straight into the field passed in, so each
                // call must name the field that the matching property returns.
                value = temp;
            }
        }
        #endregion
    }
}
