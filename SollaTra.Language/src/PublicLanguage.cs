/*
 * Holds the shared status, error, prompt and button texts that the program reads through one
 * lazily created instance. The private constructor gives every text field an English default and
 * builds a LanguageManager for the language files. No translation happens until LanguageID is set
 * to a value different from the current one. The setter then calls GetInfoForLanguage, which
 * points the manager at the new locale and the "Public" class name and asks for each key constant
 * in turn through GetValueForLanguage. A lookup that returns null leaves the field as it was, so
 * every read-only property always returns a non-null text.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// The Class defined some common info,and supports the use of languages.
    /// </summary>
    public class PublicLanguage
    {
        /// <summary>
        /// Assigned to lan.ClassName in GetInfoForLanguage before any key is translated, so every
        /// key below is resolved under this class name.
        /// </summary>
        private  const string CLASSNAME = "Public";
        /// <summary>
        /// Single shared instance, created on first call to Instance() and never replaced
        /// afterwards.
        /// </summary>
        private static PublicLanguage langPublic = null;
        /// <summary>
        /// Used only by Instance() to guard creation; the LanguageID setter and GetInfoForLanguage
        /// run without taking any lock.
        /// </summary>
        private static object syncRoot = new Object();

        #region Define Constants
        //softcommon
        private const string SOFTWELCOME = "softWelcome";
        /// <summary>
        /// Each key constant is used only as the string passed to TranslateClassName in
        /// GetInfoForLanguage. Renaming a constant changes nothing at run time, but changing its
        /// text changes which entry is read.
        /// </summary>
        private const string SOFTNAME = "softName";
        private const string OPERATION = "operation";
        private const string BASECANMAIN_TEXT = "baseCanMain_Text";
        private const string LISTADD_TEXT = "listAdd_Text";

        ////base error
        private const string NOKNOWNERROR = "noKnownError";
        private const string INVAILDDOUBLE = "invailddouble";

        ////DBError
        private const string FAILEDDBOPERATION = "failedDBOperation";
        private const string SUCCEEDINSERT = "succeedInsert";
        private const string SUCCEEDUPDATE = "succeedUpdate";
        private const string SUCCEEDDELETE = "succeedDelete";

        ////update the DB
        private const string SUCCEDDSAVE = "succeedSave";
        private const string FAILEDSAVE = "failedSave";

        ////DBChecking 
        private const string CHECKDBINFO = "checkDBInfo"; //Checking the database...
        /// <summary>
        /// Keys for the start-up check messages; each one is paired in GetInfoForLanguage with the
        /// field of matching meaning, not by any automatic naming rule.
        /// </summary>
        private const string FAILEDDBCHECK = "failedDBCheck";
        private const string FAILEDCONFIGCHECK = "failedConfigCheck";
        private const string INITSYSTEMINFO = "initSystemInfo"; //Software Initializing...
        private const string INITSDEVICEINFO = "initDeviceInfo"; //Machine Initializing...
        private const string SUCCEEDDBCHECK = "succeedDBCheck";

        ////file error info
        private const string NONEEXISTFILE = "noneFileExist"; //the filename is not exist,please check the file.

        ////close or shutdown
        private const string CHECKSOFTCLOSE = "checksoftclose"; //Checking if softcommon is close...
        private const string DELETEFORMULA = "deleteFormula";//Are you sure you want to delete the selected formula?
        private const string SHUTDOWNDISPENSER = "shutdownDispenser";

        ////mixer state
        private const string EMPTYCAN = "emptyCan";

        ////colorant Level state
        private const string LOWERWARNINGLEVEL = "lowerWarningLevel";

        ////DB backup
        private const string OVERWRITE = "overwrite";

        ////button text
        private const string BTN_MAX = "btn_max";
        /// <summary>
        /// Caption keys for the window buttons; they are read near the end of GetInfoForLanguage,
        /// so a failure earlier in that method leaves these captions untranslated.
        /// </summary>
        private const string BTN_MIN = "btn_min";
        private const string BTN_RESTORE = "btn_restore";
        private const string BTN_CLOSE = "btn_close";
        ////prompt message
        private const string HELPMANUALCLEAN = "HelpManualClean";//Please clean the dispenser nozzles manually,Would you like to continue?
        private const string HELPSMARTPURGE = "helpSmartPurge";
        private const string HELPFORCECLOSE = "helpForceClose"; // machine communication timeout,Whether to close software forced?

        ////DBError
        private const string FAILEDDBUPDATED = "failedDBUpdated";
        private const string FAILEDDBRESTOREDUPDATED = "failedDBRestoredUpdated";
        private const string FAILEDDBBACKUPEDUPDATED = "failedDBBackupedUpdated";

        ////label file
        private const string NOEXISTLABELFILE = "noExistLabelFile";

        ////help file
        private const string NONEHELPFILEEXIST = "noneHelpFileExist";

        //colorant unit
        private const string FAILEDCOLORANTFORMAT = "failedColorantFormat";
        private const string UNITCOLORANT = "UnitColorant";

        //checking the mixer
        private const string CHECKMIXERINFO = "checkMixerInfo";
        #endregion

        //Load Msg xml and read Msg from language
        private LanguageManager lan;
        /// <summary>
        /// Locale currently applied to the texts. It starts at 0, so setting LanguageID to 0 on a
        /// fresh instance triggers no lookup and the English defaults stay in place.
        /// </summary>
        private int languageID;

        //softcommon
        private string softWelcome;
        /// <summary>
        /// Each text field holds the text the properties return. It starts with the English value
        /// from the constructor and is overwritten only by a non-null translation.
        /// </summary>
        private string softName;
        private string operation;
        private string listAdd_Text;
        private string shutdownDispenser;
        private string emptyCan;
        private string lowerWarningLevel;
        private string overwrite;
        private string helpManualClean;
        private string helpSmartPurge;
        private string failedDBUpdated;
        private string failedDBRestoredUpdated;
        private string failedDBBackupedUpdated;
        private string noExistLabelFile;
        private string noneHelpFileExist;
        private string unitColorant;
        
        //operation message
        private string succeedInsert;
        private string succeedUpdate;
        private string succeedDelete;
        private string succeedSave;

        //DB check & setup machine
        private string initSystemInfo;
        private string initDeviceInfo;

        //status
        private string checkDBInfo;
        private string baseCanMain_Text;
        private string checkSoftClose;
        private string checkMixerInfo;
        
        //error
        private string invailddouble;
        private string noKnownError;
        private string noneFileExist;
        private string failedDBOperation;
        private string failedDBCheck;
        private string succeedDBCheck;
        private string failedConfigCheck;
        private string failedSave;
        private string deleteFormula;

        //button text
        private string btn_max;
        private string btn_min;
        private string btn_restore;
        private string btn_close;

        //colorant amount
        private string failedColorantFormat;

        //checkcommunication
        private string helpForceClose;
        #region Public Property
        //button text
        public string Btn_max
        {
            // Like every text property in this class, this getter only returns its field. The text
            // changes only when a new LanguageID makes GetInfoForLanguage overwrite the field.
            get { return btn_max; }
        }
        public string Btn_min
        {
            get { return btn_min; }
        }
        public string Btn_restore
        {
            get { return btn_restore; }
        }
        public string Btn_close
        {
            get { return btn_close; }
        }
        
        //colorant amount
        public string FailedColorantFormat
        {
            get { return failedColorantFormat; }
        }

        //checkcommunication
        public string HelpForceClose
        {
            get { return helpForceClose; }
        }

        //colorant unit
        public string UnitColorant
        {
            get { return unitColorant; }
        }

        //help file
        public string NoneHelpFileExist
        {
            get { return noneHelpFileExist; }
        }

        //database
        public string FailedDBUpdated
        {
            get { return failedDBUpdated; }
        }

        public string FailedDBRestoredUpdated
        {
            get { return failedDBRestoredUpdated; }
        }

        public string FailedDBBackupedUpdated
        {
            get { return failedDBBackupedUpdated; }
        }

        //Prompt Msg
        public string HelpSmartPurge
        {
            get { return helpSmartPurge; }
        }

        public string OverWrite
        {
            get { return overwrite; }
        }

        public string EmptyCan
        {
            get { return emptyCan; }
        }

        public string LowerWarningLevel
        {
            get { return lowerWarningLevel; }
        }

        public string ShutdownDispenser
        {
            get{return shutdownDispenser;}
        }

        public string CheckSoftClose
        {
            get { return checkSoftClose; }
        }

        public string InitSystemInfo
        {
            get { return initSystemInfo; }
        }

        public string InitDeviceInfo
        {
            get { return initDeviceInfo; }
        }

        public string CheckDBInfo
        {
            get { return checkDBInfo; }
        }

        public string FailedDBCheck
        {
            get { return failedDBCheck; }
        }

        public string FailedConfigCheck
        {
            get { return failedConfigCheck; }
        }

        public string SucceedDBCheck
        {
            get { return succeedDBCheck; }
        }

        //softcommon
        public string ListAdd_Text
        {
            get { return listAdd_Text; }
        }


        public string FailedDBOperation
        {
            get { return failedDBOperation; }
        }

        public string FailedSave
        {
            get { return failedSave; }
        }

        public string Invailddouble
        {
            get { return invailddouble; }
        }

        public string SoftWelcome
        {
            get { return softWelcome; }
        }

        /// <summary>
        /// DefaultValueAttribute is metadata for designers and serializers only. It does not set
        /// the field; the starting value comes from the constructor.
        /// </summary>
        [DefaultValue("softname")]
        public string SoftName
        {
            get { return softName; }
        }

        public string Operation
        {
            get { return operation; }
        }

        public string SucceedInsert
        {
            get { return succeedInsert; }
        }

        public string SucceedUpdate
        {
            get { return succeedUpdate; }
        }

        public string SucceedDelete
        {
            get { return succeedDelete; }
        }

        public string SucceedSave
        {
            get { return succeedSave; }
        }

        public string NoKnownError
        {
            get { return noKnownError; }
        }

        public string NoneFileExist
        {
            get { return noneFileExist; }
        }

        public string BaseCanMain_Text
        {
            get { return baseCanMain_Text; }
        }

        public string DeleteFormula
        {
            get { return deleteFormula; }
        }

        //Help Manual Clean
        public string HelpManualClean
        {
            get { return helpManualClean; }
        }

        //label no exist
        public string NoExistLabelFile
        {
            get { return noExistLabelFile; }
        }

        //check if mixer is prepared
        public string CheckMixerInfo
        {
            get { return checkMixerInfo; }
        }

        //language type
        public int LanguageID
        {
            // Returns the locale last assigned, even if loading its texts failed part-way.
            get { return languageID; }
            set
            {
                // Assigning the current ID does nothing, so the same language is never reloaded.
                // For example, going from 0 to 1 loads the texts, but assigning 1 a second time
                // skips the lookup.
                if (languageID != value)
                {
                    // The ID is stored before loading. If GetInfoForLanguage throws, the new ID is
                    // still kept, and a later assignment of the same value will not retry.
                    languageID = value;
                    try
                    {
                        // Any exception is swallowed here. Fields translated before the failure
                        // keep their new text, and all later fields keep whatever they held
                        // before.
                        GetInfoForLanguage();
                    }
                    catch
                    { }
                }
            }
        }

        #endregion
        #region Constructor
        /// <summary>
        /// Thread safe singleton pattern:double checked and synchronized
        /// </summary>
        public static PublicLanguage Instance()
        {
            // Double-checked creation. The outer test avoids taking the lock once the instance
            // exists, and the inner test stops a thread that waited on the lock from creating a
            // second instance.
            if (langPublic == null)
            {
                lock (syncRoot)
                {
                    if (langPublic == null)
                    {
                        // If the constructor throws, including while building the LanguageManager,
                        // langPublic stays null and the next call to Instance() tries again.
                        langPublic = new PublicLanguage();
                    }
                }
            }
            return langPublic;
        }

        /// <summary>
        /// Every text gets an English value before the manager is built. This means each property
        /// has text even if LanguageID is never set or a key has no entry for the chosen locale.
        /// The constructor ends by creating the single LanguageManager used by all later lookups.
        /// </summary>
        private PublicLanguage()
        {
            //softcommon defult English 
            softWelcome = "Welcome to Use ColorExpert 2";
            softName = "ColorExpert 2";
            baseCanMain_Text = "Base";
            operation = "operation:";
            
            //button text default to English
            btn_max = "Maximum"; 
            btn_min = "Minimize"; 
            btn_restore = "Restore";
            btn_close = "Close"; 
            listAdd_Text = "New...";

            ////base error
            noKnownError = "2501:Unkown error";
            // The whole string, including its prefix, is replaced when a translation is found, so
            // a translated entry must carry its own prefix to keep it.
            noneFileExist = "2200:The file is not exist";
            noneHelpFileExist = "2200:the help file is not exist";
            invailddouble = "1100:Invalid float number";
            
            ////DBError
            failedDBOperation = "2100:Database operation failed";
            // These three update-failure texts are looked up with their own keys near the end of
            // GetInfoForLanguage.
            failedDBUpdated = "2601:Database update failed";
            failedDBRestoredUpdated = "2602:Database Restore failed when updating database";
            failedDBBackupedUpdated = "2603:Database Backup failed when updating database";

            ////operation message
            succeedInsert = "Inserted successfully";
            succeedUpdate = "Updated successfully";
            succeedDelete = "Deleted successfully";
            succeedSave = "Saved successfully";
            failedSave = "Saved failed";


            ////status
            checkDBInfo = "Checking the database...";
            initSystemInfo = "Application initializing...";
            initDeviceInfo = "Machine initializing...";
            succeedDBCheck = "Database checked successfully";
            failedDBCheck = "Database checking failed, would you like to restore it?";
            failedConfigCheck = "Configuration files loading failed,would you like restore it?";
            checkSoftClose = "Application is still running，please don't shutdown the operating system！";
            deleteFormula = "Are you sure you want to delete the selected formula?";
            shutdownDispenser = "Dispenser is Closing ,Please wait a minutes";
            emptyCan = "Canister is empty";
            lowerWarningLevel = "Warnning! the capacity is too low";
            overwrite = "OverWrite?";
            
            //prompt
            helpManualClean = "Please clean the dispenser nozzles manually!";
            helpSmartPurge = "would you like to do Smart purge?";

            //Label
            noExistLabelFile = "the label file does not exist";
            //colorant unit
            unitColorant="Colorant Unit:";

            //force close
            helpForceClose = " machine communication timeout,Whether to close software forced?";

            //formatcolorantamount
            failedColorantFormat = "Format Colorant amount failed";

            //check mixer
            checkMixerInfo = "Checking mixers...";
            
            //Load Msg xml and read Msg from language
            lan = new LanguageManager(ConfigurationMain.LanguagePath, 
                Enum.GetName(typeof(LanguageProject), LanguageProject.PublicDll), 
                Enum.GetName(typeof(LanguageUnit), LanguageUnit.DefaultLanguage));
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Switches the shared manager to the current locale and to this class's name, then reads
        /// each key in a fixed order. Locale and class name are set first so that every following
        /// lookup runs after the manager has been switched. The lookups are sequential with no
        /// recovery, so an exception from any of them ends the method, and the LanguageID setter
        /// discards it.
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Set on every call because the manager object persists across language changes and
            // keeps whatever locale it was given last.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = CLASSNAME;

            ////soft common
            GetValueForLanguage(lan, SOFTWELCOME, ref softWelcome);
            // When a key is missing, the field keeps its previous text. After switching from one
            // translated language to another, a missing key therefore leaves the earlier
            // language's text, not the English default.
            GetValueForLanguage(lan, SOFTNAME, ref softName);
            GetValueForLanguage(lan, OPERATION, ref operation);
            GetValueForLanguage(lan, BASECANMAIN_TEXT, ref baseCanMain_Text);
            GetValueForLanguage(lan, LISTADD_TEXT, ref listAdd_Text);

            ////base error
            GetValueForLanguage(lan, NOKNOWNERROR, ref noKnownError);
            GetValueForLanguage(lan, INVAILDDOUBLE, ref invailddouble);

            ////DBError
            GetValueForLanguage(lan, FAILEDDBOPERATION, ref failedDBOperation);

            ////operation message
            GetValueForLanguage(lan, SUCCEEDINSERT, ref succeedInsert);
            GetValueForLanguage(lan, SUCCEEDUPDATE, ref succeedUpdate);
            GetValueForLanguage(lan, SUCCEEDDELETE, ref succeedDelete);
            GetValueForLanguage(lan, SUCCEDDSAVE, ref succeedSave);
            GetValueForLanguage(lan, FAILEDSAVE, ref failedSave);

            ////DBChecking 
            GetValueForLanguage(lan, CHECKDBINFO, ref checkDBInfo);
            GetValueForLanguage(lan, FAILEDDBCHECK, ref failedDBCheck);
            GetValueForLanguage(lan, FAILEDCONFIGCHECK, ref failedConfigCheck);
            GetValueForLanguage(lan, INITSYSTEMINFO, ref initSystemInfo);
            GetValueForLanguage(lan, INITSDEVICEINFO, ref initDeviceInfo);
            GetValueForLanguage(lan, SUCCEEDDBCHECK, ref succeedDBCheck);

            ////file error info
            GetValueForLanguage(lan, NONEEXISTFILE, ref noneFileExist);
            GetValueForLanguage(lan, DELETEFORMULA, ref deleteFormula);

            //status
            GetValueForLanguage(lan, CHECKSOFTCLOSE, ref checkSoftClose);
            GetValueForLanguage(lan, SHUTDOWNDISPENSER, ref shutdownDispenser);

            ////mixer state
            GetValueForLanguage(lan, EMPTYCAN, ref emptyCan);

            ////colorant level state
            GetValueForLanguage(lan, LOWERWARNINGLEVEL, ref lowerWarningLevel);

            ////prompt
            GetValueForLanguage(lan, OVERWRITE, ref overwrite);
            GetValueForLanguage(lan, HELPMANUALCLEAN, ref helpManualClean);
            GetValueForLanguage(lan, HELPSMARTPURGE, ref helpSmartPurge);

            ////DB Updated
            GetValueForLanguage(lan, FAILEDDBUPDATED, ref failedDBUpdated);
            GetValueForLanguage(lan, FAILEDDBRESTOREDUPDATED, ref failedDBRestoredUpdated);
            GetValueForLanguage(lan, FAILEDDBBACKUPEDUPDATED, ref failedDBBackupedUpdated);

            // The label-file, help-file and colorant-unit texts are loaded here, after the
            // database texts, in the same one-key-per-field way.
            GetValueForLanguage(lan, NOEXISTLABELFILE, ref noExistLabelFile);
            GetValueForLanguage(lan, NONEHELPFILEEXIST, ref noneHelpFileExist);
            GetValueForLanguage(lan, UNITCOLORANT, ref unitColorant);
           
            GetValueForLanguage(lan, HELPFORCECLOSE, ref helpForceClose);

            GetValueForLanguage(lan, FAILEDCOLORANTFORMAT, ref failedColorantFormat);
            
            //button text
            GetValueForLanguage(lan, BTN_MAX, ref btn_max);
            GetValueForLanguage(lan, BTN_MIN, ref btn_min);
            GetValueForLanguage(lan, BTN_RESTORE, ref btn_restore);
            GetValueForLanguage(lan, BTN_CLOSE, ref btn_close);

            //checkmixer
            GetValueForLanguage(lan, CHECKMIXERINFO, ref checkMixerInfo);
        }

        /// <summary>
        /// Writes back through ref only when the manager returns a non-null string. For example, if
        /// "succeedSave" has no entry, succeedSave keeps "Saved successfully". An empty string is
        /// not null, so it would replace the text with an empty one.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string returnString = lan.TranslateClassName(key);
            // Null is the only value treated as "no translation"; any other returned value,
            // whatever its content, becomes the field's new text.
            if (returnString != null)
            {
                value = returnString;
            }
        }
        #endregion
    }
}
