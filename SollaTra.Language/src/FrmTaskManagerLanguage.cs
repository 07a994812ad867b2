/*
 * Holds the display texts for the task list form, in the same way as the task-creation texts. A
 * private constructor sets English defaults, Instance() hands out one shared object, and setting
 * LanguageID to a new value reloads each key through the LanguageManager. Keys without a
 * translation keep their current text. The five column headers are also gathered into LvTask_List,
 * which is rebuilt after every reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    public class FrmTaskManagerLanguage
    {
        /// <summary>
        /// FORMNAME is assigned to lan.ClassName before any lookup, so these keys are resolved for
        /// this form only.
        /// </summary>
        private const string CAPTION ="Caption";
        private const string FORMNAME = "FrmTaskManager";
        private const string HELPDELETETASK_TEXT = "helpDeleteTask_Text";
        private const string NULLSELECTED_TEXT = "nullSelected_Text";
        //(Control key List)
        private const string GPMAIN_GROUPTITLE = "gpMain_GroupTitle";
        private const string LVTASK_LIST_NAME = "lvTask_List_Name";
        private const string LVTASK_LIST_TYPE = "lvTask_List_Type";
        private const string LVTASK_LIST_STATUS = "lvTask_List_Status";
        private const string LVTASK_LIST_STARTTIME = "lvTask_List_StartTime";
        private const string LVTASK_LIST_LASTTIME = "lvTask_List_LastTime";
        //(Control value)
        private string gpMain_GroupTitle;
        /// <summary>
        /// Column header texts in a fixed order: index 0 Name, 1 Type, 2 Status, 3 StartTime, 4
        /// LastTime.
        /// </summary>
        private ArrayList lvTask_List;
        private string lvTask_List_Name;
        private string lvTask_List_Type;
        private string lvTask_List_Status;
        private string lvTask_List_StartTime;
        private string lvTask_List_LastTime;
        //(Message Value)
        private string caption;
        private string helpDeleteTask_Text;
        private string nullSelected_Text;

        private LanguageManager lan = null;
        /// <summary>
        /// Starts at 0, so assigning 0 first does not load anything and the defaults remain.
        /// </summary>
        private int languageID;
        /// <summary>
        /// Is Caption
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }
        /// <summary>
        /// Is GpMain_GroupTitle
        /// </summary>
        public string GpMain_GroupTitle
        {
            get { return gpMain_GroupTitle; }
        }
        /// <summary>
        /// Is HelpDeleteTask_Text
        /// </summary>
        public string HelpDeleteTask_Text
        {
            get { return helpDeleteTask_Text; }
        }
        /// <summary>
        /// Is NullSelected_Text
        /// </summary>
        public string NullSelected_Text
        {
            get { return nullSelected_Text; }
        }
        /// <summary>
        /// Is LvTask_List
        /// </summary>
        public ArrayList LvTask_List
        {
            // Returns the current list object. Each reload swaps in a new ArrayList, so callers
            // must read this property again after changing LanguageID.
            get { return lvTask_List; }
        }
        /// <summary>
        /// language ID
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            // Only a changed ID triggers a reload. An exception during loading is swallowed: the
            // ID stays set, texts read before the failure are updated, and LvTask_List keeps its
            // old headers.
            set
            {
                if (languageID != value)
                {
                    languageID = value;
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
        #region Singleton implement
        private static volatile FrmTaskManagerLanguage langFrmTaskManager = null;
        private static object syncRoot = new object();
        /// <summary>
        /// Instance of FrmTaskManagerLanguage - Singleton Pattern
        /// </summary>
        /// <returns></returns>
        public static FrmTaskManagerLanguage Instance() //instance
        {
            // The first check avoids locking once the instance exists. The second, under the lock,
            // ensures that only one instance is ever constructed.
            if (langFrmTaskManager == null)
            {
                lock (syncRoot)
                {
                    if (langFrmTaskManager == null)
                    {
                        langFrmTaskManager = new FrmTaskManagerLanguage();
                    }
                }
            }
            return langFrmTaskManager;
        }
        #endregion
        /// <summary>
        /// Get information from language resource file
        /// </summary>
        private FrmTaskManagerLanguage()
        {
            // English defaults that callers see until a LanguageID with translations is set, and
            // that remain for any missing key.
            caption = "Task Management";
            gpMain_GroupTitle ="Task Scheduler";
            lvTask_List_Name = "Name";
            lvTask_List_Type = "Task Type";
            lvTask_List_Status = "Statuts";
            lvTask_List_StartTime = "Start Time";
            lvTask_List_LastTime = "Last Time";
            helpDeleteTask_Text = "Are you sure you want to delete the task?";
            nullSelected_Text = "no task selected!";

            // The header list is built from the defaults, so it can be used before any language is
            // loaded.
            lvTask_List = new ArrayList();
            lvTask_List.Add(this.lvTask_List_Name);
            lvTask_List.Add(this.lvTask_List_Type);
            lvTask_List.Add(this.lvTask_List_Status);
            lvTask_List.Add(this.lvTask_List_StartTime);
            lvTask_List.Add(this.lvTask_List_LastTime);
            
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }
        /// <summary>
        /// Get language dict from language resource file
        /// </summary>
        private void GetInfoForLanguage()
        {
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;
            // Each lookup that returns null keeps the field's current text, which after an earlier
            // load may be the previous language rather than English.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GPMAIN_GROUPTITLE, ref gpMain_GroupTitle);
            GetValueForLanguage(lan, LVTASK_LIST_NAME, ref lvTask_List_Name);
            GetValueForLanguage(lan, LVTASK_LIST_TYPE, ref lvTask_List_Type);
            GetValueForLanguage(lan, LVTASK_LIST_STATUS, ref lvTask_List_Status);
            GetValueForLanguage(lan, LVTASK_LIST_STARTTIME, ref lvTask_List_StartTime);
            GetValueForLanguage(lan, LVTASK_LIST_LASTTIME, ref lvTask_List_LastTime);
            GetValueForLanguage(lan, HELPDELETETASK_TEXT, ref helpDeleteTask_Text);
            GetValueForLanguage(lan, NULLSELECTED_TEXT, ref nullSelected_Text);
            // The list is rebuilt only after all headers are read, because the old list still
            // holds the previous string objects.
            lvTask_List = new ArrayList();
            lvTask_List.Add(this.lvTask_List_Name);
            lvTask_List.Add(this.lvTask_List_Type);
            lvTask_List.Add(this.lvTask_List_Status);
            lvTask_List.Add(this.lvTask_List_StartTime);
            lvTask_List.Add(this.lvTask_List_LastTime);
        }

        /// <summary>
        /// get value for language
        /// </summary>
        /// <param name="lan">LanguageManager, language resource file manage</param>
        /// <param name="key">language key</param>
        /// <param name="value">language value for control or message box</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // A null result means no translation, so the caller's value is left unchanged.
            string temp = lan.TranslateClassName(key);
            if (temp != null)
            {
                value  = temp;
            }
        }
    }
}
