/*
 * Supplies localized names for task kinds, task triggers, repeat intervals and task statuses, plus
 * two prompt texts, through one lazily created instance. The constructor sets English names and
 * builds from them a key-to-name Hashtable and three ArrayLists. Setting LanguageID to a new value
 * calls GetInfoForLanguage, which translates each field under the "Task" class name and then
 * rebuilds the table and lists as new objects. Callers see the localized collections only by
 * reading the properties again after a language change, because references taken earlier still
 * point at the old objects.
 */
using System;
using System.Collections;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// Task information in the language
    /// </summary>
    public class TaskLanguage
    {
        /// <summary>
        /// Assigned to lan.ClassName before lookups, so the task keys are resolved under this name
        /// on the same kind of manager as the public texts.
        /// </summary>
        private const string CLASSNAME = "Task";
        /// <summary>
        /// Declared volatile so the unlocked first check in Instance() reads the reference
        /// published inside the lock.
        /// </summary>
        private static volatile TaskLanguage languageTask = null;
        private static object syncRoot = new Object();
        private LanguageManager lan;
        private int languageID;

        //tasktype
        private string SMARTPURGE = "SmartPurge";
        private string ALLPURGE = "AllPurge";
        private string BACKUPDATA = "BackupData";
        private string BACKSYSTEM = "BackupSystem";
        private string CLEANDATABASE = "CleanDataBase";
        private string MANUALCLEAN = "ManualClean";
        private string PROMPT = "Prompt";
        private string UPLOADDISPENSEDFORMULA = "UploadDispensedFormula";

        private string smartPurge;
        private string allpurge;
        private string backupData;
        private string backupSystem;
        private string cleanDataBase;
        private string manualClean;
        private string prompt;
        private string uploadDispensedFormula;

        //application exe
        private ArrayList listAppExec;

        //task method Type
        private string RUNTASK = "runTask";  //run a task on a plan
        private string SYSTEMSTART = "systemStart";//run a task at software opening
        private string SYSTEMEXIT = "systemExit";  //run a task at software closing
        private string SYSTEMLOGON = "systemLogon";  //run a task at system logon
        /// <summary>
        /// Filled in the order run-on-plan, software start, logon; rebuilding in GetInfoForLanguage
        /// keeps the same order.
        /// </summary>
        private ArrayList listTaskType;
        private string runTask;
        private string systemStart;
        private string systemExit;
        private string systemLogon;

        //run task type
        private string RUNONCE = "runOnce";
        private string RUNDAILY = "runDaily";
        private string RUNWEEKLY = "runWeekly";
        private string RUNMONTHDAILY = "runMonthDaily";
        /// <summary>
        /// Filled in the order once, daily, weekly, monthly, both in the constructor and after each
        /// language change.
        /// </summary>
        private ArrayList listRunTaskType;
        private string runOnce;
        private string runDaily;
        private string runWeekly;
        private string runMonthDaily;
       
        //status
        private string ENABLED = "enabled";
        private string DISABLED = "disabled";
        /// <summary>
        /// Holds enabled, disabled, then two literal status strings that GetInfoForLanguage adds as
        /// they are, without any lookup.
        /// </summary>
        private ArrayList listTaskStatus;
        private string enabled;
        private string disabled;
  
       
        //prom
        private string HELPEXECTASK = "helpExecTask";
        private string HELPMANUALCLEAN = "helpManualClean";
        private string helpExecTask;
        private string helpManualClean;

        //Public Task type hash
        private Hashtable taskBaseHash;
        #region Public Property
        public string HelpExecTask
        {
            get { return helpExecTask; }
        }

        public string HelpManualClean
        {
            get { return helpManualClean; }
        }
        public ArrayList ListAppExec
        {
            get { return listAppExec; }
        }

        /// <summary>
        /// Returns the table current at the time of the call. After a language change this is a
        /// different Hashtable object from the one returned before.
        /// </summary>
        public Hashtable TaskBaseHash
        {
            get { return taskBaseHash; }
        }

        public ArrayList ListTaskType
        {
            get { return listTaskType; }
        }
        public ArrayList ListRunTaskType
        {
            get { return listRunTaskType; }
        }
        public ArrayList ListTaskStatus
        {
            get { return listTaskStatus; }
        }
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                // Same rule as the other language classes: only a different ID triggers loading.
                // The ID is stored before loading, and any exception from GetInfoForLanguage is
                // discarded.
                if (languageID != value)
                {
                    languageID = value;
                    try
                    {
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
        public static TaskLanguage Instance()
        {
            // Double-checked creation: the lock is taken only while no instance exists, and the
            // second test inside the lock prevents a duplicate.
            if (languageTask == null)
            {
                lock (syncRoot)
                {
                    if (languageTask == null)
                    {
                        languageTask = new TaskLanguage();
                    }
                }
            }
            return languageTask;
        }
        /// <summary>
        /// Sets English names and builds the collections before the manager exists, so all
        /// properties return usable values even if LanguageID is never set.
        /// </summary>
        private TaskLanguage()
        {

            //taskName default to Engish
            smartPurge = "Smart Purge";
            allpurge = "All Purge";
            backupData = "Backup Data";
            backupSystem = "Backup System";
            cleanDataBase = "Clean DataBase";
            manualClean = "Clean Manually";
            prompt = "Prompt Info";
            uploadDispensedFormula = "UploadDispensedFormula";
            // Hashtable.Add throws on a duplicate key, so the key fields must stay distinct or
            // construction fails.
            taskBaseHash = new Hashtable ();
            taskBaseHash.Add(SMARTPURGE, smartPurge);
            taskBaseHash.Add(ALLPURGE, allpurge);
            taskBaseHash.Add(BACKUPDATA, backupData);
            taskBaseHash.Add(BACKSYSTEM, backupSystem);
            taskBaseHash.Add(CLEANDATABASE, cleanDataBase);
            taskBaseHash.Add(MANUALCLEAN, manualClean);
            taskBaseHash.Add(PROMPT, prompt);
            taskBaseHash.Add(UPLOADDISPENSEDFORMULA, uploadDispensedFormula);

            //taskType default to English
            runTask = "Run on a Plan";
            systemStart = "Software Start";
            systemExit = "Software Exit";
            systemLogon = "Software Logon";
            listTaskType = new ArrayList();
            listTaskType.Add(runTask);
            listTaskType.Add(systemStart);
            listTaskType.Add(systemLogon);

            //runTaskType default to English
            runOnce = "Run Once";
            runDaily = "Daily";
            runWeekly = "Weekly";
            runMonthDaily = "Monthly";
            listRunTaskType = new ArrayList();
            listRunTaskType.Add(runOnce);
            listRunTaskType.Add(runDaily);
            listRunTaskType.Add(runWeekly);
            listRunTaskType.Add(runMonthDaily);

            //statusType default to English
            enabled = "Enabled";
            disabled = "Disabled";
            listTaskStatus = new ArrayList();
            listTaskStatus.Add(enabled);
            listTaskStatus.Add(disabled);
            // These two entries are literals, not fields, so they keep this text in every
            // language.
            listTaskStatus.Add("Excuted");
            listTaskStatus.Add("Waiting");

            //prompt Msg default to English
            helpExecTask = "Would you like to Execute the task ";
            helpManualClean = "Please clean the dispenser nozzles manually!";
           
            //load Msg xml and read Msg from language
            lan = new LanguageManager(ConfigurationMain.LanguagePath,
                Enum.GetName(typeof(LanguageProject), LanguageProject.PublicDll),
                Enum.GetName(typeof(LanguageUnit), LanguageUnit.DefaultLanguage));
        }
        #endregion
        
        #region Private Methods
        /// <summary>
        /// Translates all fields first and only then rebuilds the collections from them, because
        /// the collections copy whatever the fields hold at build time. If a lookup throws, the
        /// method stops before rebuilding, so the old collections stay in place even though some
        /// fields were already updated.
        /// </summary>
        private void GetInfoForLanguage()
        {
            lan.LanguageLocaleID = languageID;
            lan.ClassName = CLASSNAME;

            GetValueForLanguage(lan, SMARTPURGE, ref smartPurge);
            GetValueForLanguage(lan, ALLPURGE, ref allpurge);
            GetValueForLanguage(lan, BACKUPDATA, ref backupData);
            GetValueForLanguage(lan, BACKSYSTEM, ref backupSystem);
            GetValueForLanguage(lan, CLEANDATABASE, ref cleanDataBase);
            GetValueForLanguage(lan, MANUALCLEAN, ref manualClean);
            GetValueForLanguage(lan, RUNTASK, ref runTask);
            GetValueForLanguage(lan, SYSTEMSTART, ref systemStart);
            GetValueForLanguage(lan, SYSTEMEXIT, ref systemExit);
            GetValueForLanguage(lan, SYSTEMLOGON, ref systemLogon);
            GetValueForLanguage(lan, RUNONCE, ref runOnce);
            GetValueForLanguage(lan, RUNDAILY, ref runDaily);
            GetValueForLanguage(lan, RUNWEEKLY, ref runWeekly);
            GetValueForLanguage(lan, RUNMONTHDAILY, ref runMonthDaily);
            GetValueForLanguage(lan, ENABLED, ref enabled);
            GetValueForLanguage(lan, DISABLED, ref disabled);
            GetValueForLanguage(lan, PROMPT, ref prompt);
            GetValueForLanguage(lan, UPLOADDISPENSEDFORMULA, ref uploadDispensedFormula);
            
            //prompt
            GetValueForLanguage(lan, HELPEXECTASK, ref helpExecTask);
            GetValueForLanguage(lan, HELPMANUALCLEAN, ref helpManualClean);
            
            //New object
            taskBaseHash = new Hashtable();
            taskBaseHash.Add(SMARTPURGE, smartPurge);
            taskBaseHash.Add(ALLPURGE, allpurge);
            taskBaseHash.Add(BACKUPDATA, backupData);
            taskBaseHash.Add(BACKSYSTEM, backupSystem);
            taskBaseHash.Add(CLEANDATABASE, cleanDataBase);
            taskBaseHash.Add(MANUALCLEAN, manualClean);
            taskBaseHash.Add(PROMPT, prompt);
            taskBaseHash.Add(UPLOADDISPENSEDFORMULA, uploadDispensedFormula);
            listTaskType = new ArrayList();
            listTaskType.Add(runTask);
            listTaskType.Add(systemStart);
            listTaskType.Add(systemLogon);
            listRunTaskType = new ArrayList();
            listRunTaskType.Add(runOnce);
            listRunTaskType.Add(runDaily);
            listRunTaskType.Add(runWeekly);
            listRunTaskType.Add(runMonthDaily);
            listTaskStatus = new ArrayList();
            listTaskStatus.Add(enabled);
            listTaskStatus.Add(disabled);
            listTaskStatus.Add("Excuted");
            listTaskStatus.Add("Waiting");
        }

        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // A non-null result replaces the field through ref. Null keeps the current value,
            // which after an earlier switch may be that language's text rather than English.
            string returnString = lan.TranslateClassName(key);
            if (returnString != null)
            {
                value = returnString;
            }
        }

        #endregion
    }
}
