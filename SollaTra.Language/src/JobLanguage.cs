/*
 * Holds the English fallback texts for job-queue and dispenser messages and, when built with a
 * language ID, overwrites each one with its translation from the "Job" project's language data.
 * The constructor first fills every field with a default, then calls GetInfoForLanguage. That
 * method sets the locale and class name on a LanguageManager and reads one key per field through
 * GetValueForLanguage. A key with no translation leaves its field as it was, and any exception
 * during loading is swallowed, so each property returns either a translated text or its default.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// Job语言类
    /// </summary>
    public class JobLanguage
    {
        /// <summary>
        /// Class name assigned to the manager in GetInfoForLanguage before any key below is read.
        /// </summary>
        private const string CLASSNAME = "UnitJobInfomation";
        /// <summary>
        /// Each key constant names the entry looked up for one field; the string value, not the
        /// constant's name, is what is sent to the manager, e.g. LVJOBQUEUESPLITJOB holds
        /// "lvJobQueueSplit".
        /// </summary>
        private const string LVJOBQUEUESELECT = "lvJobQueueSelect";
        private const string LVJOBQUEUEJOBONEXCUTE = "lvJobQueueJobOnExcute";
        private const string LVJOBQUEUESPLITJOB = "lvJobQueueSplit";
        private const string LVJOBQUEUECANCELJOB = "lvJobQueueCancelJob";
        private const string LVJOBQUEUEDEL = "lvJobQueueDel";
        private const string ERROEREFILLAMOUNT = "errorRefillAmount";
        private const string BEYANDMAXVOLUME="beyandMaxVolume"; 
        private const string CANISTERSELECT = "canisterSelect";
        private const string CLEANHINT = "cleanHint";
        private const string UNINITILIZED = "unInitilized";
        private const string NOCANISTER = "noCanister";
        private const string NOACTIVEJOB = "noActiveJob";
        private const string BUSYDISPENSER = "busyDispenser";
        private const string NOPENDINGJOB = "noPendingJob";

        private const string MOUTHCLEANHINT = "mouthCleanHint";
        private const string CANCLEDISPENSERJOBHINT = "cancleDispenserJobHint";
        private const string HINTINFO = "hintInfo";
        private const string BARRELSNUMBER = "barrelsNumber";
        private const string MOUTHJAMHINT = "mouthJamHint";
        private const string UNKNOWN = "Unknown";
        
        #region 成员过程
        /// <summary>
        /// Backing fields get their defaults in the constructor and are replaced only by non-null
        /// translations; they are passed by ref so GetValueForLanguage can overwrite them in place.
        /// </summary>
        private string lvJobQueueSelect;
        private string lvJobQueueJobOnExcute;
        private string lvJobQueueSplitJob;
        private string lvJobQueueCancelJob;
        private string lvJobQueueDel;
        private string errorRefillAmount;
        private string beyandMaxVolume;
        private string canisterSelect;
        private string cleanHint;
        private string unInitilized;
        private string noCanister;
        private string noActiveJob;
        private string busyDispenser;
        private string noPendingJob;

        private string mouthCleanHint;
        private string cancleDispenserJobHint;
        private string hintInfo;
        private string barrelsNumber;
        private string mouthJamHint;
        /// <summary>
        /// Differs only in case from the constant UNKNOWN, which serves both as this field's
        /// default text and as its lookup key.
        /// </summary>
        private string Unknown;



        public string LvJobQueueSelect {
            get { return lvJobQueueSelect; }
        }
        public string LvJobQueueJobOnExcute {
            get { return lvJobQueueJobOnExcute; }
        }
        public string LvJobQueueSplitJob {
            get { return lvJobQueueSplitJob; }
        }
        public string LVJobQueueCancelJob {
            get { return lvJobQueueCancelJob; }
        }
        public string LvJobQueueDel {
            get { return lvJobQueueDel; }
        }
        public string ErrorRefillAmount {
            get { return errorRefillAmount; }
        }
        public string BeyandMaxVolume {
            get { return beyandMaxVolume; }
        }
        public string CanisterSelect {
            get { return canisterSelect; }
        }
        public string CleanHint {
            get { return cleanHint; }
        }
        public string UnInitilized {
            get { return unInitilized; }
        }
        public string NoCanister {
            get { return noCanister; }
        }
        public string NoActiveJob {
            get { return noActiveJob; }
        }
        public string BusyDispenser {
            get { return busyDispenser; }
        }
        public string NoPendingJob {
            get { return noPendingJob; }
        }


	public string MouthCleanHint {
	    get { return mouthCleanHint; }
	}
	public string CancleDispenserJobHint {
	    get { return cancleDispenserJobHint; }
	}
	public string HintInfo {
	    get { return hintInfo; }
	}
	public string BarrelsNumber {
	    get { return barrelsNumber; }
	}
	public string MouthJamHint {
	    get { return mouthJamHint; }
	}
	public string UnKnown {
	    get { return Unknown; }
	}


        #endregion
        /// <summary>
        /// Defaults are assigned before the lookup so that a missing key, or a lookup that throws
        /// partway, still leaves readable text. Most defaults carry a numeric code and a colon in
        /// front of the message, and the comment above each repeats that code.
        /// </summary>
        public JobLanguage(int languageID)
        {
            //#1401 Please select a job!
            this.lvJobQueueSelect = "1401:Please select a job!";
            //#1402 Job is being executed!
            this.lvJobQueueJobOnExcute = "1402:Job is being executed!";
            //#1403 Do you want to cancel the job? 
            this.lvJobQueueCancelJob = "1403:Do you want to cancel the job?";
            //#1404 Involves the break-up operation, can not move.
            this.lvJobQueueSplitJob = "1404:Involves the break-up operation, can not move.";
            // These five defaults carry no numeric code, unlike the others.
            this.mouthCleanHint = "The nozzle already cleaning, whether to continue last dispenser job?";
            this.cancleDispenserJobHint = "This job cancel,if no move can.Please fist move can. continue nest job";
            this.mouthJamHint = " barrel Nozzle blocked, ready for cleaning";
            this.hintInfo = "hint info";
            this.barrelsNumber = "barrel";
            this.Unknown = JobLanguage.UNKNOWN;
            //#2401 Can't find the job in the queue!
            this.lvJobQueueDel = "2401:Can't find the job in the queue!";

            //#1410 The level must between the maximum level and the minimum level!
            this.errorRefillAmount = "1410:The level must between the maximum level and the minimum level!";
            //#1420 Exceed Maximum level!
            this.beyandMaxVolume = "1420:Exceed Maximum level!";
            //#1421 Please select a canister!
            this.canisterSelect = "1421:Please select a canister!";
            //#1422 Please Clean !
            this.cleanHint = "1422:Please Clean !";

            //#2420 Initialization failed!
            this.unInitilized = "2420:Initialization failed!";

            //#3420 Can't find the canister!
            this.noCanister = "3420:Can't find the canister!";
            //#3421 Can't find the Job  being executed!
            this.noActiveJob = "3421:Can't find the Job  being executed!";
            //#3422 Dispenser is busy!
            this.busyDispenser = "3422:Dispenser is busy!";
            //#3423 No job is going to be executed!
            this.noPendingJob = "3423:No job is going to be executed!";

            // The empty catch swallows any failure while loading. Fields read before the failure
            // keep their translations and the rest keep their defaults; e.g. if the eighth lookup
            // (canisterSelect) throws, the first seven fields are translated and the others stay
            // English.
            try
            {
                GetInfoForLanguage(languageID);
            }
            catch
            { }

        }

        /// <summary>
        /// Public, so it can be called again with another ID; a key with no translation then keeps
        /// the text from the previous load rather than the English default, because fields are only
        /// ever overwritten.
        /// </summary>
        public void GetInfoForLanguage(int languageID)
        {
            // The manager comes from LanguageInstance.Instance with the configured language path,
            // the "Job" project and the "Units" unit from LanguageConfig.
            LanguageManager JobLan = LanguageInstance.Instance(ConfigurationMain.LanguagePath,
                                                              LanguageConfig.LanguageProjectJob,
                                                              LanguageConfig.LanguageUnitUnit);
            // Locale ID and class name are set first, ahead of every lookup below.
            JobLan.LanguageLocaleID = languageID;
            JobLan.ClassName = CLASSNAME;

            // Each call pairs a key constant with its field. A new message needs a constant, a
            // field with a default in the constructor, a property and a line here.
            GetValueForLanguage(JobLan, LVJOBQUEUESELECT, ref lvJobQueueSelect);
            GetValueForLanguage(JobLan, LVJOBQUEUEJOBONEXCUTE, ref lvJobQueueJobOnExcute);
            GetValueForLanguage(JobLan, LVJOBQUEUESPLITJOB, ref lvJobQueueSplitJob);
            GetValueForLanguage(JobLan, LVJOBQUEUECANCELJOB, ref lvJobQueueCancelJob);
            GetValueForLanguage(JobLan, LVJOBQUEUEDEL, ref lvJobQueueDel);
            GetValueForLanguage(JobLan, ERROEREFILLAMOUNT, ref errorRefillAmount);
            GetValueForLanguage(JobLan, BEYANDMAXVOLUME, ref beyandMaxVolume);
            GetValueForLanguage(JobLan, CANISTERSELECT, ref canisterSelect);
            GetValueForLanguage(JobLan, CLEANHINT, ref cleanHint);
            GetValueForLanguage(JobLan, UNINITILIZED, ref unInitilized);
            GetValueForLanguage(JobLan, NOCANISTER, ref noCanister);
            GetValueForLanguage(JobLan, NOACTIVEJOB, ref noActiveJob);
            GetValueForLanguage(JobLan, BUSYDISPENSER, ref busyDispenser);
            GetValueForLanguage(JobLan, NOPENDINGJOB, ref noPendingJob);
            this.GetValueForLanguage(JobLan, MOUTHCLEANHINT, ref this.mouthCleanHint);
            this.GetValueForLanguage(JobLan, CANCLEDISPENSERJOBHINT, ref this.cancleDispenserJobHint);
            this.GetValueForLanguage(JobLan, HINTINFO, ref this.hintInfo);
            this.GetValueForLanguage(JobLan, BARRELSNUMBER, ref this.barrelsNumber);
            this.GetValueForLanguage(JobLan, MOUTHJAMHINT, ref this.mouthJamHint);
            this.GetValueForLanguage(JobLan, UNKNOWN, ref this.Unknown);
        }
        /// <summary>
        /// Copies the translation into value only when TranslateClassName returns non-null; on null
        /// the caller's field is left untouched. An empty string is not null and would replace the
        /// default.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lang, string key, ref string value)
        {
            string tempValue = lang.TranslateClassName(key);
            if (tempValue != null)
            { value = tempValue; }
        }
    }
}
