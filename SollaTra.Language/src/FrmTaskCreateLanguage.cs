/*
 * Holds the display texts for the task-creation form: English defaults set once in a private
 * constructor, then replaced with translations each time LanguageID changes to a new value.
 * Callers get the single shared instance through Instance(), set LanguageID, and read the
 * properties. A change of LanguageID runs GetInfoForLanguage, which points the shared
 * LanguageManager at the new locale and this form's name, then runs every key through
 * GetValueForLanguage. After all keys are read, it rebuilds the month and weekday lists from the
 * updated fields. A key with no translation keeps the text it already had.
 */
using System.Collections;
using System.Collections.Generic;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// class: FrmTaskCreateLanguage
    /// function: FrmTaskCreate form's language resources
    /// update: 2012-8-23
    /// </summary>
    public class FrmTaskCreateLanguage
    {
        /// <summary>
        /// FORMNAME is assigned to lan.ClassName before any key is translated, so each key below is
        /// looked up together with this form's name.
        /// </summary>
        private const string CAPTION ="caption";
        private const string FORMNAME = "FrmTaskCreate";
        //(Control key List)
        private const string GPMAIN_GROUPTITLE = "gpMain_GroupTitle";
        private const string GPTASKSET_GROUPTITLE = "gpTaskSet_GroupTitle";
        private const string LBLTASKNAME = "lblTaskName";
        private const string LBLCOMMENT = "lblComment";
        private const string LBLTASKBASE = "lblTaskBase";
        private const string LBLTASKSTART = "lblTaskStart";
        private const string CHKDATEEND = "chkDateEnd";
        private const string LBLTASKSTARTDATE = "lblTaskStartDate";
        private const string LBLMONTHS = "lblMonths";
        private const string LBLWEEKS = "lblWeeks";
        private const string LBLDAYS = "lblDays";
        private const string LBLPER = "lblPer";
        private const string LBLDAYRULE = "lblDayRule";
        private const string LBLWEEKRULE = "lblWeekRule";
        private const string LBLMONTHRULE = "lblMonthRule";
        private const string VBTNOK = "vBtnOk"; 
        private const string VBTNCANCEL = "vBtnCancel";
        //the list of month
        private const string ALLMONTHS ="allMonths";
        private const string JANUARY = "january";
        private const string FEBRUARY = "february";
        private const string MARCH = "march";
        private const string APRIL = "april";
        private const string MAY = "may";
        private const string JUNE = "june";
        private const string JULY = "july";
        private const string AUGUST = "august";
        private const string SEPTEMBER = "september";
        private const string OCTOBER = "october";
        private const string NOVEMBER = "november";
        private const string DECEMBER = "december";
        //the list of week
        private const string SUNDAY = "sunday";
        private const string MONDAY = "monday";
        private const string TUESDAY = "tuesday";
        private const string WEDNESDAY = "wednesday";
        private const string THURSDAY = "thursday";
        private const string FRIDAY = "friday";
        private const string SATURDAY = "saturday";
        /// <summary>
        /// LASTDAY is translated like the weekdays but is never added to listWeeks; it is only
        /// exposed through the LastDay property.
        /// </summary>
        private const string LASTDAY = "lastDay";
        //(Message key list)
        private const string NULLNAME = "nullName";
        private const string EXISTNAME = "existName";
        private const string NOSELECTEDWEEK = "noSelectedWeek";
        private const string NOSELECTEDMONTH = "noSelectedMonth";
        private const string NOSELECTEDDAY = "noSelectedDay";
        //(Control value)
        private string gpMain_GroupTitle;
        private string gpTaskSet_GroupTitle;
        private string lblTaskName;
        private string lblComment;
        private string lblTaskBase;
        private string lblTaskStart;
        private string chkDateEnd;
        private string lblTaskStartDate;
        private string lblMonths;
        private string lblWeeks;
        private string lblDays;
        private string lblPer;
        private string lblDayRule;
        private string lblWeekRule;
        private string lblMonthRule;
        private string vBtnOk;
        private string vBtnCancel;
        //the month List
        private ArrayList listMonths;
        private string allMonths;
        private string january;
        private string february;
        private string march;
        private string april;
        private string may;
        private string june;
        private string july;
        private string august;
        private string september;
        private string october;
        private string november;
        private string december;
        //the week List
        private ArrayList listWeeks;
        private string sunday;
        private string monday;
        private string tuesday;
        private string wednesday;
        private string thursday;
        private string friday;
        private string saturday;
        private string lastDay;
        //(Message Value)
        private string caption;
        private string nullName;
        private string existName;
        private string noSelectedWeek;
        private string noSelectedMonth;
        private string noSelectedDay;

        /// <summary>
        /// Created once at the end of the constructor and reused for every language change;
        /// GetInfoForLanguage changes only its locale and class name.
        /// </summary>
        private LanguageManager lan = null;
        /// <summary>
        /// Starts at 0, so setting LanguageID to 0 before any other value never triggers a load and
        /// the English defaults stay.
        /// </summary>
        private int languageID;
        /// <summary>
        /// Is NoSelectedWeek
        /// </summary>
        public string NoSelectedWeek
        {
            get { return noSelectedWeek; }
        }
        /// <summary>
        /// Is NoSelectedMonth
        /// </summary>
        public string NoSelectedMonth
        {
            get { return noSelectedMonth; }
        }
        /// <summary>
        /// Is NoSelectedDay
        /// </summary>
        public string NoSelectedDay
        {
            get { return noSelectedDay; }
        }
        /// <summary>
        /// Is ExistName
        /// </summary>
        public string ExistName
        {
            get { return existName; }
        }
        /// <summary>
        /// Is NullName
        /// </summary>
        public string NullName
        {
            get { return nullName; }
        }
        /// <summary>
        ///  Is Caption
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }
        /// <summary>
        /// Is ListMonths
        /// </summary>
        public ArrayList ListMonths
        {
            // Returns the current list object. A reload replaces it with a new ArrayList, so a
            // caller that kept the old reference still sees the old texts and must read this
            // property again.
            get { return listMonths; }
        }
        /// <summary>
        /// Is ListWeeks
        /// </summary>
        public ArrayList ListWeeks
        {
            get { return listWeeks; }
        }
        /// <summary>
        /// Is LastDay
        /// </summary>
        public string LastDay
        {
            // Kept apart from ListWeeks; a caller that needs a "last day" option has to add it
            // separately.
            get { return lastDay; }
        }
        /// <summary>
        /// Is GpMain_GroupTitle
        /// </summary>
        public string GpMain_GroupTitle
        {
            get { return gpMain_GroupTitle; }
        }
        /// <summary>
        /// Is GpTaskSet_GroupTitle
        /// </summary>
        public string GpTaskSet_GroupTitle
        {
            get { return gpTaskSet_GroupTitle; }
        }
        /// <summary>
        /// Is LblTaskName
        /// </summary>
        public string LblTaskName
        {
            get { return lblTaskName; }
        }
        /// <summary>
        /// Is LblComment
        /// </summary>
        public string LblComment
        {
            get { return lblComment; }
        }
        /// <summary>
        /// Is LblTaskBase
        /// </summary>
        public string LblTaskBase
        {
            get { return lblTaskBase; }
        }
        /// <summary>
        /// Is LblTaskStart
        /// </summary>
        public string LblTaskStart
        {
            get { return lblTaskStart; }
        }
        /// <summary>
        /// Is ChkDateEnd
        /// </summary>
        public string ChkDateEnd
        {
            get { return chkDateEnd; }
        }
        /// <summary>
        /// Is LblTaskStartDate
        /// </summary>
        public string LblTaskStartDate
        {
            get { return lblTaskStartDate; }
        }
        /// <summary>
        /// Is LblMonths
        /// </summary>
        public string LblMonths
        {
            get { return lblMonths; }
        }
        /// <summary>
        /// Is LblWeeks
        /// </summary>
        public string LblWeeks
        {
            get { return lblWeeks; }
        }
        /// <summary>
        /// Is LblDays
        /// </summary>
        public string LblDays
        {
            get { return lblDays; }
        }
        /// <summary>
        /// Is LblPer
        /// </summary>
        public string LblPer
        {
            get { return lblPer; }
        }
        /// <summary>
        /// Is LblDayRule
        /// </summary>
        public string LblDayRule
        {
            get { return lblDayRule; }
        }
        /// <summary>
        /// Is LblWeekRule
        /// </summary>
        public string LblWeekRule
        {
            get { return lblWeekRule; }
        }
        /// <summary>
        /// Is LblMonthRule
        /// </summary>
        public string LblMonthRule
        {
            get { return lblMonthRule; }
        }
        /// <summary>
        /// Is VBtnOk
        /// </summary>
        public string VBtnOk
        {
            get { return vBtnOk; }
        }
        /// <summary>
        /// Is VBtnCancel
        /// </summary>
        public string VBtnCancel
        {
            get { return vBtnCancel; }
        }
        /// <summary>
        /// language ID
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            // Only a value different from the current one reloads texts. Any exception from
            // loading is swallowed, and the new ID is kept anyway. Fields translated before the
            // failure hold new texts, later ones keep their previous texts, and both lists keep
            // their old contents because they are rebuilt only at the end.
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
        /// <summary>
        /// volatile makes the unlocked null check in Instance read the current reference instead of
        /// a value cached by another thread.
        /// </summary>
        private static volatile FrmTaskCreateLanguage langFrmTaskCreate = null;
        private static object syncRoot = new object();
        /// <summary>
        /// Instance of FrmTaskCreateLanguage - Singleton Pattern
        /// </summary>
        /// <returns></returns>
        public static FrmTaskCreateLanguage Instance() //instance
        {
            // The outer check skips the lock once the instance exists. The inner check, made under
            // the lock, stops a second thread that also saw null from creating another instance.
            if (langFrmTaskCreate == null)
            {
                lock (syncRoot)
                {
                    if (langFrmTaskCreate == null)
                    {
                        langFrmTaskCreate = new FrmTaskCreateLanguage();
                    }
                }
            }
            return langFrmTaskCreate;
        }
        #endregion
        /// <summary>
        /// Get information from language resource file
        /// </summary>
        private FrmTaskCreateLanguage()
        {
            // These English texts are what callers see until a LanguageID with translations is
            // set. They also stay in place for any key the resource file lacks.
            caption = "Task Management";
            gpMain_GroupTitle = "Task Created";
            gpTaskSet_GroupTitle ="Set";
            lblTaskName = "Name";
            lblComment = "Comment";
            lblTaskBase = "Task";
            lblTaskStart = "Start";
            chkDateEnd = "End";
            lblTaskStartDate = "Start Time";
            lblMonths = "Months";
            lblWeeks = "Weeks";
            lblDays = "Days";
            lblPer = "Every Other";
            lblDayRule = "Daily Rule";
            lblWeekRule = "Weekly Rule";
            lblMonthRule = "Monthly Rule";
            vBtnOk = "OK";
            vBtnCancel = "Cancel";
            //get month List
            allMonths = ALLMONTHS;
            january = JANUARY;
            february = FEBRUARY;
            march = MARCH;
            april = APRIL;
            may = MAY;
            june = JUNE;
            july = JULY;
            august = AUGUST;
            september = SEPTEMBER;
            october = OCTOBER;
            november = NOVEMBER;
            december = DECEMBER;

            // The lists are built here from the defaults so that ListMonths and ListWeeks are
            // usable before any language has been loaded.
            listMonths = new ArrayList();
            listMonths.Add(allMonths);
            listMonths.Add(january);
            listMonths.Add(february);
            listMonths.Add(march);
            listMonths.Add(april);
            listMonths.Add(may);
            listMonths.Add(june);
            listMonths.Add(july);
            listMonths.Add(august);
            listMonths.Add(september);
            listMonths.Add(october);
            listMonths.Add(november);
            listMonths.Add(december);
            //get week List
            sunday="sunday";
            monday="monday";
            tuesday="tuesday";
            wednesday="wednesday";
            thursday="thursday";
            friday="friday";
            saturday="saturday";
            listWeeks = new ArrayList();
            listWeeks.Add(this.sunday);
            listWeeks.Add(this.monday);
            listWeeks.Add(this.tuesday);
            listWeeks.Add(this.wednesday);
            listWeeks.Add(this.thursday);
            listWeeks.Add(this.friday);
            listWeeks.Add(this.saturday);
            lastDay = "Last Day";
            nullName = "the task name is empty";
            existName = "the task name already exist";
            noSelectedWeek = "no week is selected";
            noSelectedMonth = "no month is selected";
            noSelectedDay = "no day is selected";
            // The configuration values are read only here, when Instance() first creates the
            // object. Later lookups reuse this manager.
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }
        /// <summary>
        /// Get language dict from language resource file
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and class name must be set before the lookups, because TranslateClassName
            // receives only the key.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;
            // A lookup that returns null leaves the field as it was. When switching from language
            // 1 to language 2, a key missing in language 2 therefore keeps its language 1 text,
            // not the English default.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GPMAIN_GROUPTITLE, ref gpMain_GroupTitle);
            GetValueForLanguage(lan, GPTASKSET_GROUPTITLE, ref gpTaskSet_GroupTitle);
            GetValueForLanguage(lan, LBLTASKNAME, ref lblTaskName);
            GetValueForLanguage(lan, LBLCOMMENT, ref lblComment);
            GetValueForLanguage(lan, LBLTASKBASE, ref lblTaskBase);
            GetValueForLanguage(lan, LBLTASKSTART, ref lblTaskStart);
            GetValueForLanguage(lan, CHKDATEEND, ref chkDateEnd);
            GetValueForLanguage(lan, LBLTASKSTARTDATE, ref lblTaskStartDate);
            GetValueForLanguage(lan, LBLMONTHS, ref lblMonths);
            GetValueForLanguage(lan, LBLWEEKS, ref lblWeeks);
            GetValueForLanguage(lan, LBLDAYS, ref lblDays);
            GetValueForLanguage(lan, LBLPER, ref lblPer);
            GetValueForLanguage(lan, LBLDAYRULE, ref lblDayRule);
            GetValueForLanguage(lan, LBLWEEKRULE, ref lblWeekRule);
            GetValueForLanguage(lan, LBLMONTHRULE, ref lblMonthRule);
            GetValueForLanguage(lan, VBTNOK, ref vBtnOk);
            GetValueForLanguage(lan, VBTNCANCEL, ref vBtnCancel);
            GetValueForLanguage(lan, ALLMONTHS, ref allMonths);
            GetValueForLanguage(lan, JANUARY, ref january);
            GetValueForLanguage(lan, FEBRUARY, ref february);
            GetValueForLanguage(lan, MARCH, ref march);
            GetValueForLanguage(lan, APRIL, ref april);
            GetValueForLanguage(lan, MAY, ref may);
            GetValueForLanguage(lan, JUNE, ref june);
            GetValueForLanguage(lan, JULY, ref july);
            GetValueForLanguage(lan, AUGUST, ref august);
            GetValueForLanguage(lan, SEPTEMBER, ref september);
            GetValueForLanguage(lan, OCTOBER, ref october);
            GetValueForLanguage(lan, NOVEMBER, ref november);
            GetValueForLanguage(lan, DECEMBER, ref december);
            GetValueForLanguage(lan, SUNDAY, ref sunday);
            GetValueForLanguage(lan, MONDAY, ref monday);
            GetValueForLanguage(lan, TUESDAY, ref tuesday);
            GetValueForLanguage(lan, WEDNESDAY, ref wednesday);
            GetValueForLanguage(lan, THURSDAY, ref thursday);
            GetValueForLanguage(lan, FRIDAY, ref friday);
            GetValueForLanguage(lan, SATURDAY, ref saturday);
            GetValueForLanguage(lan, NULLNAME, ref nullName);
            GetValueForLanguage(lan, EXISTNAME, ref existName);
            GetValueForLanguage(lan, NOSELECTEDWEEK, ref noSelectedWeek);
            GetValueForLanguage(lan, NOSELECTEDMONTH, ref noSelectedMonth);
            GetValueForLanguage(lan, NOSELECTEDDAY, ref noSelectedDay);
            GetValueForLanguage(lan, LASTDAY, ref lastDay);
            // The lists are rebuilt after all fields are read because each ArrayList holds the
            // string objects it was given. Assigning a new string to a field does not change the
            // entry already in the old list.
            listMonths = new ArrayList();
            listMonths.Add(allMonths);
            listMonths.Add(january);
            listMonths.Add(february);
            listMonths.Add(march);
            listMonths.Add(april);
            listMonths.Add(may);
            listMonths.Add(june);
            listMonths.Add(july);
            listMonths.Add(august);
            listMonths.Add(september);
            listMonths.Add(october);
            listMonths.Add(november);
            listMonths.Add(december);
            listWeeks = new ArrayList();
            listWeeks.Add(this.sunday);
            listWeeks.Add(this.monday);
            listWeeks.Add(this.tuesday);
            listWeeks.Add(this.wednesday);
            listWeeks.Add(this.thursday);
            listWeeks.Add(this.friday);
            listWeeks.Add(this.saturday);
        }

        /// <summary>
        /// get value for language
        /// </summary>
        /// <param name="lan">LanguageManager, language resource file manage</param>
        /// <param name="key">language key</param>
        /// <param name="value">language value for control or message box</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // Only a null result counts as "no translation" and keeps the caller's current value;
            // any other returned string replaces it.
            string temp = lan.TranslateClassName(key);
            if (temp != null)
            {
                value  = temp;
            }
        }
    }
}
