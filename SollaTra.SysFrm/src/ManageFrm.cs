/*
 * Coordinates the windows of a colorant dispenser front end around one job dispatcher. The
 * constructors read MaintenanceConfig.xml, build the maintenance, job status, purge, dispense and
 * hint windows, give each the shared dispatcher, and subscribe to the dispatcher's events. Each
 * event is moved onto the UI thread, where handlers update the job status window's progress and
 * animation and open modal dialogs for punching, bar codes, refills, cleaning and errors. The
 * user's answer in those dialogs decides whether a job continues, is requeued for what is still
 * owed, or is removed from the list and aborted. Result codes pass from the done handlers through
 * ErrorMessageDeal to an error window chosen by job type and dispenser type, and component data
 * comes from the database when interFlag is 0 and from ComponentConfig.xml otherwise.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SollaTra.Language;
using SollaTra.Systems.Configuration;
using SollaTra.Drivers;
using SollaTra.Tint;
using SollaTra.Systems.Log;
using System.IO;



namespace SollaTra.SysFrm
{
	/// <summary>
	/// Summary description for ManageFrm.
	/// </summary>
    public class ManageFrm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Selects where component data is read. At 0, GetComponentList, the GetComponentData
        /// overloads and UpdateComponentData use ComponentBusiness and DispensedElementBusiness
        /// against the database. Any other value makes the lookups read ComponentConfig.xml by
        /// column position, and UpdateComponentData then stores nothing. It is set by the second
        /// constructor or by the write-only InterFlag property, and it is read on every lookup, so
        /// a change takes effect on the next call.
        /// </summary>
        int interFlag = 0;
        int languageID;

        #region useful path

        /// <summary>
        /// Path pieces that are joined by plain string concatenation to the parent folder of the
        /// startup folder. Each piece starts with a backslash so that no separator is needed. For
        /// example, the parent folder plus ConfigPath plus MaintenanceConfigPath gives
        /// ...\Config\MaintenanceConfig.xml, and LogPath plus ColorantLogPath gives
        /// ...\Log\ColorantLog.xml.
        /// </summary>
        public static string ConfigPath = @"\Config";
        public static string LogPath = @"\Log";
        public static string ImagesPath = @"\Images";
        public static string AVIPath = @"\AVI";
        public static string MaintenanceConfigPath = @"\MaintenanceConfig.xml";
        public static string ComponentConfigPath = @"\ComponentConfig.xml";
        public static string ColorantLogPath = @"\ColorantLog.xml";
        public static string PreparingPath = @"\Preparing.html";
        public static string PumpingPath = @"\Pumping.html";
        public static string TurningPath = @"\Turning.html";
        public static string PunchIngPath = @"\Punch.html";
        public static string PumpingMultPath = @"\MultPumping.html";
        #endregion

        #region Globals

        /// <summary>
        /// Loaded once by InitData and given to the maintenance window as well, so both work on the
        /// same instance. Its J_ settings decide how JobStatusShow opens the status window, its R_
        /// settings seed the refill dialog, and G_ColorantLogDisplay decides whether
        /// UpdateColorantLog writes anything.
        /// </summary>
        public MaintenanceConfig maintenanceConfig;
        /// <summary>
        /// Built again in JobBeginDone for each jtDispense job and null until the first one.
        /// UpdateColorantLog writes nothing while it is null, so dispense progress before any
        /// dispense job begins is not logged.
        /// </summary>
        private ColorantLog colorantLog;

        /// <summary>
        /// The constructors build frmMaintenance, frmJobStatus, frmCanPurge and frmCanDispense
        /// once, and reuse them by hiding and showing them. frmBarCode is built on first use and
        /// then kept. The barrel info, clean, error, dispense error and message windows are created
        /// again for each dialog and stored here, replacing the previous instance.
        /// </summary>
        private FrmMaintenance frmMaintenance;
        private FrmJobStatus frmJobStatus;
        private FrmBarrelInfo frmBarrelInfo;
        private FrmCanPurge frmCanPurge;
        private FrmClean frmClean;
        private FrmCanDispense frmCanDispense;
        private FrmBarCode frmBarCode;
        private PunchTipDialgo frmdialogPunch;
        private FrmErrorText frmErrorText;
        private FrmDispenseErrorText frmDispenseErrorText;
        private FrmMessageText frmMessageText;

        /// <summary>
        /// The dispatcher passed to the constructor. Every child window receives the same
        /// reference, and it supplies the job queue, the dispenser driver, LocaleID and all the
        /// events subscribed in JobEventSubscibe.
        /// </summary>
        private SysJob.SysJobDispatch sysJobDispatch;
        /// <summary>
        /// Both start as true in the constructors. MaintenanceShow and the JobStatusShow overloads
        /// set them to false when their window is shown.
        /// </summary>
        private bool isMaintaenanceHide;
        private bool isJobStateHide;
        /// <summary>
        /// Copied from maintenanceConfig by InitData. isBarCode 0 lets JobBeginDone open the bar
        /// code dialog, isPunchDialog 1 picks the punch dialog that can also set a can size, and
        /// isShowCanSize and canSizeType are passed on to that dialog unchanged.
        /// </summary>
        private int isBarCode = 0;
        private int isPunchDialog = 0;
        private int isShowCanSize = 0;

        private PublicLanguage languagePublic;
        private JobLanguage jobLanguage;
        private JobFrmMessageLanguage jobFrmMessageLanguage;

        /// <summary>
        /// Number of decimals used to round amounts in DispenseProgress, taken from
        /// R_RefillPointNum. For example, 2 shows 3.14159 as 3.14. Math.Round accepts only 0 to 15
        /// digits, so any other value throws there, and the general error box reports it.
        /// </summary>
        private int colorPointNum = 0;
        /// <summary>
        /// Preferred canister ID of the ingredient that DispenseProgress handled last. When a
        /// code-2 dispense error is cancelled, FrmDispenseErrorTextShow converts this ID to an int
        /// to set that channel's mouth state, so the ID must be numeric by then.
        /// </summary>
        string currentDispenserCanister;

        /// <summary>
        /// The default of 1 only holds until the constructor's InitData replaces it with
        /// G_CanSizeType.
        /// </summary>
        private int canSizeType = 1;
        /// <summary>
        /// Built and pre-created by the constructors and reused by InitHintFrmText for dispense
        /// message 3. FrmDispenseErrorTextShow hides it after an error dialog closes.
        /// </summary>
        FrmHint frmHint;
        FrmMixerMessageText frmMixerMessageText;

        #endregion Globals

        #region property

        /// <summary>
        /// Write-only. It changes the component source for later lookups, as described at
        /// interFlag.
        /// </summary>
        public int InterFlag
        {
            set { interFlag = value; }
        }
        public int LanguageID
        {
            set { languageID = value; }
        }

        /// <summary>
        /// Read-only access to the shared dispatcher. The message handler for OnSureHintInfoEven
        /// reads LocaleID through it.
        /// </summary>
        public SysJob.SysJobDispatch JobDispatch
        {
            get { return sysJobDispatch; }
        }

        public bool IsMaintaenanceHide
        {
            get { return isMaintaenanceHide; }
            set
            {
                isMaintaenanceHide = value;
            }
        }

        public bool IsJobStateHide
        {
            get { return isJobStateHide; }
            set
            {
                isJobStateHide = value;
            }

        }

        /// <summary>
        /// Switches the language at run time. It passes the ID to the maintenance, status, purge
        /// and dispense windows and to the dispenser and dispatcher, then rebuilds the two language
        /// tables this form takes its texts from. Windows created later, such as error and message
        /// dialogs, take the dispatcher's LocaleID set here. frmHint and languagePublic are not
        /// changed by this method.
        /// </summary>
        public void JobLanguage(int languageID)
        {
            this.frmMaintenance.InitLanguage(languageID);
            this.frmJobStatus.InitLanguage(languageID);
            this.frmCanPurge.InitLanguage(languageID);
            this.frmCanDispense.InitLanguage(languageID);
            this.sysJobDispatch.Dispenser.LocaleID = languageID;
            this.sysJobDispatch.LocaleID = languageID;

            this.jobFrmMessageLanguage = new JobFrmMessageLanguage(languageID);
            this.jobLanguage = new JobLanguage(languageID);
            this.sysJobDispatch.InitLanguage(languageID);
        }

        #endregion property

        /// <summary>
        /// Leaves the dispatcher, the configuration and all child windows unset. The other members
        /// need an instance built by one of the dispatcher constructors.
        /// </summary>
        public ManageFrm()
        {
        }

        /// <summary>
        /// Shows the maintenance window in the taskbar and brings it to the front. After this call
        /// the hidden flag is false, whatever it was before.
        /// </summary>
        public void MaintenanceShow()
        {
            if (this.isMaintaenanceHide)
            {
                this.isMaintaenanceHide = false;
            }
            this.frmMaintenance.ShowInTaskbar = true;
            this.frmMaintenance.Show();
            this.frmMaintenance.Activate();
        }

        /// <summary>
        /// Shows the job status window and applies the J_ settings each time it is called. If more
        /// than one job is queued and J_ShowAfterNewJob is 0, it returns at once and changes
        /// nothing. For example, with 2 queued jobs the window is not reopened, but with 1 it is.
        /// </summary>
        public void JobStatusShow()
        {
            if (this.sysJobDispatch.JobQueue.Count > 1)
            {
                if (this.maintenanceConfig.J_ShowAfterNewJob == 0)
                {
                    return;
                }
            }
            if (this.isJobStateHide)
            {
                this.isJobStateHide = false;
            }
            // With J_TimerEnabled 1, the window gets a timer and the configured interval. If
            // J_WindowsTopMost is also 1, the next block turns ControlTime off again, so the
            // topmost setting wins over the timer.
            if (this.maintenanceConfig.J_TimerEnabled == 1)
            {
                this.frmJobStatus.ControlTime = true;
                this.frmJobStatus.TimerInterval = this.maintenanceConfig.J_TimerInterval;
            }
            // Only the values 1 and 0 change TopMost. Any other value keeps whatever TopMost
            // setting the window already had.
            if (this.maintenanceConfig.J_WindowsTopMost == 1)
            {
                this.frmJobStatus.ControlTime = false;
                this.frmJobStatus.TopMost = true;
            }
            else if (this.maintenanceConfig.J_WindowsTopMost == 0)
            {
                this.frmJobStatus.TopMost = false;
            }
            this.frmJobStatus.ShowInTaskbar = true;
            this.frmJobStatus.Show();
            this.frmJobStatus.Activate();
        }

        /// <summary>
        /// Shows the status window without the queue-count check and without the timer settings,
        /// and starts the preparing animation before showing it. The Flag argument only selects
        /// this overload.
        /// </summary>
        public void JobStatusShow(bool Flag)
        {
            if (this.isJobStateHide)
            {
                this.isJobStateHide = false;
            }
            // Only a 1 sets the window topmost here. A 0 does not clear a topmost state that an
            // earlier call set.
            if (this.maintenanceConfig.J_WindowsTopMost == 1)
            {
                this.frmJobStatus.ControlTime = false;
                this.frmJobStatus.TopMost = true;
            }
            this.frmJobStatus.ShowInTaskbar = true;
            this.frmJobStatus.PlayPreparingAvi();
            this.frmJobStatus.Show();
            this.frmJobStatus.Activate();
        }

        /// <summary>
        /// Rebuilds the maintenance window's contents by calling its InitFrom again.
        /// </summary>
        public void ReDrawCanister()
        {
            this.frmMaintenance.InitFrom();
        }

        /// <summary>
        /// The order of these steps matters. The language tables and the configuration come first,
        /// because the maintenance window receives maintenanceConfig and every window is built with
        /// the LocaleID. The dispatcher is stored before any window is created, because each window
        /// receives it as JobDispatch. Events are subscribed last, so no handler can run before all
        /// the windows it uses exist.
        /// </summary>
        public ManageFrm(SysJob.SysJobDispatch jobDispatch)
        {
            languagePublic = PublicLanguage.Instance();
            languagePublic.LanguageID = jobDispatch.LocaleID;
            jobLanguage = new JobLanguage(jobDispatch.LocaleID);
            jobFrmMessageLanguage = new JobFrmMessageLanguage(jobDispatch.LocaleID);
            // The configuration lives under the parent of the startup folder. For example, a
            // startup folder X\bin gives X\Config\MaintenanceConfig.xml.
            string configFile = Directory.GetParent(Application.StartupPath).FullName + @ConfigPath + @MaintenanceConfigPath;
            this.InitData(configFile);
            this.sysJobDispatch = jobDispatch;
            this.frmMaintenance = new FrmMaintenance(sysJobDispatch.LocaleID);
            this.frmMaintenance.ShowInTaskbar = false;
            this.frmMaintenance.JobDispatch = this.sysJobDispatch;
            this.frmMaintenance.MaintenanceConfig = this.maintenanceConfig;
            this.frmMaintenance.ManageFrmShow = this;
            this.frmMaintenance.InitFrom();

            this.frmJobStatus = new FrmJobStatus(sysJobDispatch.LocaleID);
            this.frmJobStatus.ShowInTaskbar = false;
            this.frmJobStatus.JobDispatch = this.sysJobDispatch;
            this.frmJobStatus.ManageFrmShow = this;
            // Making the window visible and then hidden at zero opacity creates its handle without
            // a visible flash. InitFrom then runs on a window that already exists, and the opacity
            // goes back to 1 for later Show calls.
            this.frmJobStatus.Opacity = 0;
            this.frmJobStatus.Visible = true;
            this.frmJobStatus.Visible = false;
            this.frmJobStatus.InitFrom();
            this.frmJobStatus.Opacity = 1;

            this.frmCanPurge = new FrmCanPurge(sysJobDispatch.LocaleID);
            this.frmCanPurge.ShowInTaskbar = false;
            this.frmCanPurge.JobDispatch = this.sysJobDispatch;
            // The purge and dispense windows receive the status window, so they have a reference
            // to the same status window that this form updates.
            this.frmCanPurge.FrmJobStatusShow = this.frmJobStatus;
            this.frmCanPurge.Opacity = 0;
            this.frmCanPurge.Visible = true;
            this.frmCanPurge.Visible = false;
            this.frmCanPurge.Opacity = 1;

            this.frmCanDispense = new FrmCanDispense(sysJobDispatch.LocaleID);
            this.frmCanDispense.ShowInTaskbar = false;
            this.frmCanDispense.JobDispatch = this.sysJobDispatch;
            this.frmCanDispense.FrmJobStatusShow = this.frmJobStatus;
            this.frmCanDispense.Opacity = 0;
            this.frmCanDispense.Visible = true;
            this.frmCanDispense.Visible = false;
            this.frmCanDispense.Opacity = 1;

            this.frmHint = new FrmHint();
            this.frmHint.ShowInTaskbar = false;
            this.frmHint.Opacity = 0;
            this.frmHint.Visible = true;
            this.frmHint.Visible = false;
            this.frmHint.Opacity = 1;

            // Both windows count as hidden until MaintenanceShow or JobStatusShow shows them.
            this.isMaintaenanceHide = true;
            this.isJobStateHide = true;
            this.JobEventSubscibe();
        }

        /// <summary>
        /// Does the same steps as the constructor above, but stores iflag in interFlag first. A
        /// non-zero iflag makes every component lookup read ComponentConfig.xml instead of the
        /// database.
        /// </summary>
        public ManageFrm(SysJob.SysJobDispatch jobDispatch, int iflag)
        {
            this.interFlag = iflag;

            languagePublic = PublicLanguage.Instance();
            languagePublic.LanguageID = jobDispatch.LocaleID;
            jobLanguage = new JobLanguage(jobDispatch.LocaleID);
            jobFrmMessageLanguage = new JobFrmMessageLanguage(jobDispatch.LocaleID);
            string configFile = Directory.GetParent(Application.StartupPath).FullName + @ConfigPath + @MaintenanceConfigPath;
            this.InitData(configFile);
            this.sysJobDispatch = jobDispatch;
            this.frmMaintenance = new FrmMaintenance(sysJobDispatch.LocaleID);
            this.frmMaintenance.ShowInTaskbar = false;
            this.frmMaintenance.JobDispatch = this.sysJobDispatch;
            this.frmMaintenance.MaintenanceConfig = this.maintenanceConfig;
            this.frmMaintenance.ManageFrmShow = this;
            this.frmMaintenance.InitFrom();

            this.frmJobStatus = new FrmJobStatus(sysJobDispatch.LocaleID);
            this.frmJobStatus.ShowInTaskbar = false;
            this.frmJobStatus.JobDispatch = this.sysJobDispatch;
            this.frmJobStatus.ManageFrmShow = this;
            this.frmJobStatus.Opacity = 0;
            this.frmJobStatus.Visible = true;
            this.frmJobStatus.Visible = false;
            this.frmJobStatus.InitFrom();
            this.frmJobStatus.Opacity = 1;

            this.frmCanPurge = new FrmCanPurge(sysJobDispatch.LocaleID);
            this.frmCanPurge.ShowInTaskbar = false;
            this.frmCanPurge.JobDispatch = this.sysJobDispatch;
            this.frmCanPurge.FrmJobStatusShow = this.frmJobStatus;
            this.frmCanPurge.Opacity = 0;
            this.frmCanPurge.Visible = true;
            this.frmCanPurge.Visible = false;
            this.frmCanPurge.Opacity = 1;

            this.frmCanDispense = new FrmCanDispense(sysJobDispatch.LocaleID);
            this.frmCanDispense.ShowInTaskbar = false;
            this.frmCanDispense.JobDispatch = this.sysJobDispatch;
            this.frmCanDispense.FrmJobStatusShow = this.frmJobStatus;
            this.frmCanDispense.Opacity = 0;
            this.frmCanDispense.Visible = true;
            this.frmCanDispense.Visible = false;
            this.frmCanDispense.Opacity = 1;

            this.frmHint = new FrmHint();
            this.frmHint.ShowInTaskbar = false;
            this.frmHint.Opacity = 0;
            this.frmHint.Visible = true;
            this.frmHint.Visible = false;
            this.frmHint.Opacity = 1;

            this.isMaintaenanceHide = true;
            this.isJobStateHide = true;
            this.JobEventSubscibe();
        }
        /// <summary>
        /// Queues a purge of all channels through the dispatcher and shows the status window only
        /// if queuing succeeded. The dispatcher's own exceptions are shown with their message. Any
        /// other exception shows the NoKnownError text followed by the failing method and the
        /// message.
        /// </summary>
        public void AddPurgeAllJob()
        {
            try
            {
                this.sysJobDispatch.AddPurgeAllJob();
                this.JobStatusShow();
            }
            catch (SysJob.UnInitilizedException exp)
            {
                MessageShow(exp.Message);
            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageShow(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message);
            }
        }
        /// <summary>
        /// Same flow as AddPurgeAllJob, for the dispatcher's smart purge job.
        /// </summary>
        public void AddPurgeSmartJob()
        {
            try
            {
                this.sysJobDispatch.AddPurgeSmartJob();
                this.JobStatusShow();
            }
            catch (SysJob.UnInitilizedException exp)
            {
                MessageShow(exp.Message);
            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageShow(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message);
            }
        }


        /// <summary>
        /// Unlike the purge methods, this shows the status window before queuing the job, so the
        /// window appears even when AddSysJob throws. JobStatusShow counts the queue before the new
        /// job is added. With one job already queued the count is 1, so the window still opens, and
        /// it is skipped from the third job on when J_ShowAfterNewJob is 0.
        /// </summary>
        public void AddSysJob(SysJob.ISysJobInfo sysJobInfo)
        {
            try
            {
                this.JobStatusShow();
                {
                    this.sysJobDispatch.AddSysJob(sysJobInfo);
                }
            }
            catch (SysJob.UnInitilizedException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                // Exceptions that are not job exceptions go straight to a MessageBox with the
                // language caption instead of through MessageShow.
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as AddSysJob, but the job goes to the dispatcher's AddHightSysJob.
        /// </summary>
        public void AddHightSysJob(SysJob.ISysJobInfo sysJobInfo)
        {
            try
            {
                this.JobStatusShow();
                {
                    this.sysJobDispatch.AddHightSysJob(sysJobInfo);
                }
            }
            catch (SysJob.UnInitilizedException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the maintenance configuration and caches the settings that the job handlers read.
        /// Only the constructors call it, so these cached fields do not follow later edits to the
        /// file.
        /// </summary>
        private void InitData(string ConfigFile)
        {
            this.maintenanceConfig = new MaintenanceConfig(ConfigFile);
            this.isBarCode = this.maintenanceConfig.T_BarCode;
            this.colorPointNum = this.maintenanceConfig.R_RefillPointNum;
            this.isPunchDialog = this.maintenanceConfig.PunchDialog;
            this.isShowCanSize = this.maintenanceConfig.G_IsShowCanSize;
            this.canSizeType = this.maintenanceConfig.G_CanSizeType;
        }
        #region Job Event Subscibe and Event Processing


        /// <summary>
        /// Wraps every dispatcher event in a lambda that forwards to OnUiThread with the matching
        /// handler and a wait flag. Only the begin event and the two queue-change events wait for
        /// their handler to finish. OnFinishDispenseDoneEvent and OnDispenseDoneEvent both lead to
        /// DispenseDone.
        /// </summary>
        private void JobEventSubscibe()
        {
            // The dispatcher and the driver raise their events on their own threads. The windows
            // belong to the thread that built this form, so every handler runs there: the handle
            // made here is what Invoke and BeginInvoke post to.
            this.CreateHandle();
            // The can confirmation message is posted, not awaited, so the dispatcher keeps running
            // while the modal dialog is open.
            this.sysJobDispatch.OnSureHintInfoEven += () => this.OnUiThread(new SysJob.OnSureHintInfoHandler(sysJobDispatch_OnSureHintInfoEven), false);
            // Waits for JobBeginDone, so the dispatcher stays blocked through its one-second sleep
            // and any punch or bar code dialog that opens.
            this.sysJobDispatch.OnJobBeginDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnJobBeginDoneHandler(this.JobBeginDone), true, s, e);
            this.sysJobDispatch.OnInitializeDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnInitializeDoneHandler(this.InitializeDone), false, s, e);
            this.sysJobDispatch.OnShutDownDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnShutDownDoneHandler(this.ShutDownDone), false, s, e);
            this.sysJobDispatch.OnResetDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnResetDoneHandler(this.ResetDone), false, s, e);
            this.sysJobDispatch.OnDispenserMoveToCleaningPositionDoneEvent
                                                                        += (s, e) => this.OnUiThread(new SysJob.OnDispenserMoveToCleaningPositionDoneHandler(this.DispenserMoveToCleaningPositionDone), false, s, e);
            this.sysJobDispatch.OnCleanNozzlesDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnCleanNozzlesDoneHandler(this.CleanNozzlesDone), false, s, e);
            this.sysJobDispatch.OnPurgeProgressEvent += (s, e) => this.OnUiThread(new SysJob.OnPurgeProgressHandler(this.PurgeProgress), false, s, e);
            this.sysJobDispatch.OnPurgeDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnPurgeDoneHandler(this.PurgeDone), false, s, e);
            this.sysJobDispatch.OnDispenserMoveToFillPositionDoneEvent
                                                                        += (s, e) => this.OnUiThread(new SysJob.OnDispenserMoveToFillPositionDoneHandler(this.DispenserMoveToFillPositionDone), false, s, e);
            this.sysJobDispatch.OnRefillDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnRefillDoneHandler(this.RefillDone), false, s, e);
            this.sysJobDispatch.OnCanisterEmptyEvent += (s, e) => this.OnUiThread(new SysJob.OnCanisterEmptyHandler(this.CanisterEmpty), false, s, e);
            this.sysJobDispatch.OnCanisterWarningLevelEvent += (s, e) => this.OnUiThread(new SysJob.OnCanisterWarningLevelHandler(this.CanisterWarningLevel), false, s, e);
            this.sysJobDispatch.OnDispenserLogEntryEvent += (s, e) => this.OnUiThread(new SysJob.OnDispenserLogEntryHandler(this.DispenserLogEntry), false, s, e);
            this.sysJobDispatch.OnDialogShowEvent += (s, e) => this.OnUiThread(new SysJob.OnDialogShowHandler(this.DialogShow), false, s, e);
            this.sysJobDispatch.OnDialogCloseEvent += (s, e) => this.OnUiThread(new SysJob.OnDialogCloseHandler(this.DialogClose), false, s, e);
            this.sysJobDispatch.OnDispenseProgressEvent += (s, e) => this.OnUiThread(new SysJob.OnDispenseProgressHandler(this.DispenseProgress), false, s, e);
            this.sysJobDispatch.OnDispenseDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnDispenseDoneHandler(this.DispenseDone), false, s, e);
            // The finish event uses its own handler type but the same DispenseDone method, so it
            // gets the same refresh, code 18 abort and error handling.
            this.sysJobDispatch.OnFinishDispenseDoneEvent += (s, e) => this.OnUiThread(new SysJob.OnFinishDispenseHandler(this.DispenseDone), false, s, e);
            // The queue refresh runs synchronously, so the status list is rebuilt before the
            // dispatcher continues.
            this.sysJobDispatch.OnQueueChangedEvent += () => this.OnUiThread(new SysJob.OnQueueChangedHandler(this.UpdateJobQueue), true);
            this.sysJobDispatch.OnSmartPurgeEvent += (s, e) => this.OnUiThread(new SysJob.OnSmartPurgeHandler(this.SmartPurge), false, s, e);
            this.sysJobDispatch.OnBackFlowEvent += (s, e) => this.OnUiThread(new SysJob.OnBackFlowDoneHandler(this.BackFlowDone), false, s, e);

            this.sysJobDispatch.OnMixingQueueChangedEvent += () => this.OnUiThread(new SysJob.OnQueueChangedHandler(this.UpdateMixerJobQueue), true);
            this.sysJobDispatch.OnClearMixerEvent += (s, e) => this.OnUiThread(new SysJob.OnClearMixersHandler(this.ClearMixerJob), false, s, e);
            // This callback is assigned directly instead of going through OnUiThread, so
            // UpdateMixerList runs on whichever thread the dispatcher calls it from.
            this.sysJobDispatch.updateMixerJobCallBack = UpdateMixerList;
        }

        /// <summary>
        /// Runs a handler on this form's thread. The begin and queue events wait for it, because
        /// the dispatcher reads the queue again right after them; the others are posted, so the
        /// thread that raised them goes on while a window stays open.
        /// </summary>
        private void OnUiThread(Delegate handler, bool wait, params object[] args)
        {
            // On the UI thread, the handler runs at once through DynamicInvoke. From another
            // thread, Invoke blocks the raising thread until the handler returns, and BeginInvoke
            // queues the handler and returns immediately. Both need the handle created in
            // JobEventSubscibe.
            if (!this.InvokeRequired)
            {
                handler.DynamicInvoke(args);
            }
            else if (wait)
            {
                this.Invoke(handler, args);
            }
            else
            {
                this.BeginInvoke(handler, args);
            }
        }

        /// <summary>
        /// Runs when the dispatcher starts a job, while the dispatcher waits for it. For jtDispense
        /// it can open the punch and bar code dialogs before dispensing goes on, and it drops the
        /// job if the punch dialog is cancelled. For every job type it then resets the status
        /// window and picks an animation by dispenser type.
        /// </summary>
        private void JobBeginDone(object sender, SysJob.JobEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.sysJobDispatch.JobQueue.JobByID(jobID);
                SysJob.EnumJobType enumJobType = this.sysJobDispatch.JobQueue.JobByID(jobID).JobType;
                switch (enumJobType)
                {
                    case SysJob.EnumJobType.jtDispense:
                        this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                        // A new ColorantLog is opened on Log\ColorantLog.xml under the parent of
                        // the startup folder for each dispense job. DispenseProgress writes to it
                        // as each ingredient completes.
                        string colorLogPath = Directory.GetParent(Application.StartupPath).FullName + @LogPath + @ColorantLogPath;
                        this.colorantLog = new ColorantLog(colorLogPath);
                        // The same job as jobInfo, fetched again through the checked lookup, which
                        // throws JobException if the ID has left the queue.
                        SysJob.ISysJobInfo sysJobInfo = this.JobByID(this.sysJobDispatch, jobID);
                        // Pauses the UI thread for one second before any dialog. Because the begin
                        // event uses Invoke, the dispatcher thread is held for that time as well.
                        System.Threading.Thread.Sleep(1000);
                        // HintInfo 1 asks the user for a punch decision. Other values skip
                        // straight to the bar code step.
                        if (this.sysJobDispatch.HintInfo == 1)
                        {
                            // With PunchDialog 1, the full dialog can also choose a can size. Yes
                            // marks the job for punching with that size and disposes the dialog,
                            // No clears punching, and Cancel drops the job. Any other result keeps
                            // the job's PunchNeeded value as it was.
                            if (this.isPunchDialog == 1)
                            {
                                PunchTipDialgo frmdialogPunch = new PunchTipDialgo();
                                frmdialogPunch.Loadlanguage(this.sysJobDispatch.LocaleID);
                                frmdialogPunch.IsShowCanSize = this.isShowCanSize;
                                frmdialogPunch.CanSizeType = this.canSizeType;
                                DialogResult resultpunch = frmdialogPunch.ShowDialog(this.frmJobStatus);
                                if (resultpunch == DialogResult.Yes)
                                {
                                    sysJobInfo.PunchNeeded = true;
                                    sysJobInfo.CanSize = frmdialogPunch.CanSize;
                                    frmdialogPunch.Dispose();
                                }
                                if (resultpunch == DialogResult.No)
                                {
                                    sysJobInfo.PunchNeeded = false;
                                }
                                if (resultpunch == DialogResult.Cancel)
                                {
                                    // Cancel removes the job from the status list, and with
                                    // IntegratedControl 1 also removes the mixer job found by
                                    // RelationJobID. It then aborts the job and returns, which
                                    // skips the bar code step and the animations.
                                    frmJobStatus.DelJobQueue(jobID);
                                    if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                                    {
                                        if (jobInfo.JobType == SysJob.EnumJobType.jtDispense || jobInfo.JobType == SysJob.EnumJobType.jtMultiDispense)
                                        {
                                            frmJobStatus.DelMixerJobQueue(jobInfo.RelationJobID);
                                        }
                                    }
                                    sysJobDispatch.AbortJob(jobID);
                                    return;
                                }
                            }
                            else
                            {
                                // Short dialog built with the argument 0. Only No and Cancel act
                                // here; Yes or any other result keeps PunchNeeded as the job had
                                // it.
                                PunchTipDialgo dialog = new PunchTipDialgo(0);
                                dialog.Loadlanguage(this.sysJobDispatch.LocaleID);
                                DialogResult resultpunch = dialog.ShowDialog(this.frmJobStatus);
                                if (resultpunch == DialogResult.No)
                                {
                                    sysJobInfo.PunchNeeded = false;
                                }
                                if (resultpunch == DialogResult.Cancel)
                                {
                                    frmJobStatus.DelJobQueue(jobID);
                                    if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                                    {
                                        if (jobInfo.JobType == SysJob.EnumJobType.jtDispense || jobInfo.JobType == SysJob.EnumJobType.jtMultiDispense)
                                        {
                                            frmJobStatus.DelMixerJobQueue(jobInfo.RelationJobID);
                                        }
                                    }
                                    sysJobDispatch.AbortJob(jobID);
                                    return;
                                }
                            }
                        }
                        // With isBarCode 0 and a bar code that is not empty, the bar code dialog
                        // opens, and the colour bar and base can are redrawn only if it returns
                        // OK. A null bar code also counts as not empty here. On every other path,
                        // the bars are redrawn at once with DispenseTubShow off.
                        if (this.isBarCode == 0)
                        {
                            if (sysJobInfo.BarCode != "")
                            {
                                if (this.frmBarCode == null)
                                {
                                    // Built on first use and kept afterwards. Each job overwrites
                                    // its job ID, bar code, display attributes and ingredients
                                    // before the dialog is shown again.
                                    this.frmBarCode = new FrmBarCode();
                                }
                                this.frmBarCode.JobDispatch = this.sysJobDispatch;
                                this.frmBarCode.FrmJobStatusShow = this.frmJobStatus;
                                this.frmBarCode.JobID = jobID;
                                this.frmBarCode.BarCode = sysJobInfo.BarCode;
                                this.frmBarCode.Attributes = sysJobInfo.DisplayAttributes;
                                this.frmBarCode.Ingredients = sysJobInfo.Ingredients;

                                DialogResult barResult;
                                barResult = this.frmBarCode.ShowDialog();
                                if (barResult == DialogResult.OK)
                                {
                                    this.frmJobStatus.DispenseTubShow = false;
                                    this.frmJobStatus.ReDrawColorBar(jobInfo, true);
                                    frmJobStatus.ReDrawBaseCan(jobInfo, true);
                                }
                            }
                            else
                            {
                                this.frmJobStatus.DispenseTubShow = false;
                                this.frmJobStatus.ReDrawColorBar(jobInfo, true);
                                frmJobStatus.ReDrawBaseCan(jobInfo, true);
                            }
                        }
                        else
                        {
                            this.frmJobStatus.DispenseTubShow = false;
                            this.frmJobStatus.ReDrawColorBar(jobInfo, true);
                            frmJobStatus.ReDrawBaseCan(jobInfo, true);
                        }
                        // ReversiblePumpAndInjected dispensers get no animation here; PistonPump plays turning
                        // and PistonPumpAndInjected plays pumping.
                        switch (this.sysJobDispatch.Dispenser.DispenserType)
                        {
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                break;
                            case DispenserProtocol.PistonPump:
                                this.frmJobStatus.PlayTurningAvi();
                                break;
                            case DispenserProtocol.PistonPumpAndInjected:
                                this.frmJobStatus.PlayPumpingAvi();
                                break;
                            default:
                                break;
                        }
                        break;
                    // jtMultiDispense always plays the turning animation, whatever the dispenser type.
                    case SysJob.EnumJobType.jtMultiDispense:
                        this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                        this.frmJobStatus.TubShow = false;
                        this.frmJobStatus.PlayTurningAvi();
                        break;
                    // Mixing jobs always play the pumping animation and, unlike dispense jobs, do
                    // not copy CompletedPercentage.
                    case SysJob.EnumJobType.jtMixing:
                        this.frmJobStatus.TubShow = false;
                        this.frmJobStatus.TubShow = false;
                        this.frmJobStatus.PlayPumpingAvi();
                        break;
                    // Refill jobs play the preparing animation instead of pumping on
                    // PistonPumpAndInjected, and they leave CompletedPercentage unchanged.
                    case SysJob.EnumJobType.jtRefillCanister:
                        this.frmJobStatus.TubShow = false;
                        this.frmJobStatus.TubShow = false;
                        switch (this.sysJobDispatch.Dispenser.DispenserType)
                        {
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                break;
                            case DispenserProtocol.PistonPump:
                                this.frmJobStatus.PlayTurningAvi();
                                break;
                            case DispenserProtocol.PistonPumpAndInjected:
                                this.frmJobStatus.PlayPreparingAvi();
                                break;
                            default:
                                break;
                        }
                        break;
                    // Single-channel purges choose their animation like dispense jobs do but do
                    // not update the percentage. The pumping view with the tub comes later from
                    // PurgeProgress.
                    case SysJob.EnumJobType.jtPurgeSingleChannels:
                        this.frmJobStatus.TubShow = false;
                        this.frmJobStatus.TubShow = false;
                        switch (this.sysJobDispatch.Dispenser.DispenserType)
                        {
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                break;
                            case DispenserProtocol.PistonPump:
                                this.frmJobStatus.PlayTurningAvi();
                                break;
                            case DispenserProtocol.PistonPumpAndInjected:
                                this.frmJobStatus.PlayPumpingAvi();
                                break;
                            default:
                                break;
                        }
                        break;
                    // Reset, cleaning, agitation and every job type not listed above, including
                    // jtPurgeAllChannels and jtPurgeSmartChannels, share this branch. It also
                    // copies the job's percentage.
                    case SysJob.EnumJobType.jtDispenserReset:
                    case SysJob.EnumJobType.jtCleanSingleChannels:
                    case SysJob.EnumJobType.jtStartAgitate:
                    default:
                        this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                        this.frmJobStatus.TubShow = false;
                        switch (this.sysJobDispatch.Dispenser.DispenserType)
                        {
                            case DispenserProtocol.PistonPump:
                                this.frmJobStatus.PlayTurningAvi();
                                break;
                            case DispenserProtocol.PistonPumpAndInjected:
                                this.frmJobStatus.PlayPumpingAvi();
                                break;
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                break;
                        }
                        break;
                }
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a modal can confirmation text with no owner window. It rebuilds
        /// jobFrmMessageLanguage from the dispatcher's current LocaleID, so the shared table
        /// follows the latest language.
        /// </summary>
        private void sysJobDispatch_OnSureHintInfoEven()
        {

            this.frmMessageText = new FrmMessageText(this.JobDispatch.LocaleID);
            this.jobFrmMessageLanguage = new JobFrmMessageLanguage(this.JobDispatch.LocaleID);
            this.frmMessageText.MessageText = this.jobFrmMessageLanguage.PutCanSureInfo_text;
            this.frmMessageText.ShowDialog();
        }
        /// <summary>
        /// Only a non-zero result is shown, through InitErrorMessageDeal. No job is involved, so
        /// the error dialog cannot abort anything; its Cancel only calls ContinueWork.
        /// </summary>
        private void InitializeDone(object sender, SysJob.BaseEventArgs e)
        {
            if (e.ResultCode != 0)
            {
                InitErrorMessageDeal(e.ResultCode, e.ErrorText);
            }
        }

        private void ShutDownDone(object sender, SysJob.BaseEventArgs e)
        {
        }


        /// <summary>
        /// The pattern the simpler done handlers share: look the job up, which throws JobException
        /// if it has left the queue, copy its percentage, go back to the preparing animation, and
        /// pass the result to ErrorMessageDeal. ErrorMessageDeal removes the job on 0 and opens an
        /// error dialog otherwise.
        /// </summary>
        private void ResetDone(object sender, SysJob.JobEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                this.frmJobStatus.PlayPreparingAvi();

                this.ErrorMessageDeal(e.JobID, e.ResultCode, e.ErrorText);
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Handles three cases. MovePositionState 1 asks the user about a mouth jam on the job's
        /// canister without checking the result code. Otherwise result 0 opens the clean dialog,
        /// and any other result goes to ErrorMessageDeal.
        /// </summary>
        private void DispenserMoveToCleaningPositionDone(object sender, SysJob.JobEventArgs e)
        {
            try
            {
                if (this.sysJobDispatch.MovePositionState == 1)
                {
                    int jobID = e.JobID;
                    SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                    string canisterID = this.GetAttribute(jobInfo, "CanisterID");
                    Drivers.IDispenser dispenserDriver = this.sysJobDispatch.Dispenser;
                    // The canister is not used afterwards, but GetCanisterById throws JobException
                    // when the ID has no canister, which stops the handler before any dialog
                    // opens.
                    Drivers.ICanister canisterDriver = this.GetCanisterById(dispenserDriver, canisterID);

                    this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                    this.frmJobStatus.PlayPreparingAvi();
                    // The prompt is the canister ID followed by the MouthJamHint text. OK sets
                    // that channel's mouth state to 0 and aborts only this job.
                    if (MessageBox.Show(this.frmJobStatus, canisterID + jobLanguage.MouthJamHint, jobLanguage.HintInfo, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        this.sysJobDispatch.Dispenser.SetChannelGiveMouthState(Convert.ToInt32(canisterID), 0);
                        this.frmJobStatus.DelJobQueue(jobID);
                        this.sysJobDispatch.AbortJob(jobID);
                    }
                    else
                    {
                        // cancel all the jobs at that time
                        MessageBox.Show(this.frmJobStatus, jobLanguage.CancleDispenserJobHint, jobLanguage.HintInfo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // On Cancel, the job recorded as CancelDispenserJobID is removed and
                        // aborted through AbortMUtliJob, and then this job is removed and aborted
                        // as well.
                        this.frmJobStatus.DelJobQueue(this.sysJobDispatch.CancelDispenserJobID);
                        this.sysJobDispatch.AbortMUtliJob(this.sysJobDispatch.CancelDispenserJobID);
                        this.frmJobStatus.DelJobQueue(jobID);
                        this.sysJobDispatch.AbortJob(jobID);
                    }
                }
                else if (e.ResultCode == 0)
                {
                    int jobID = e.JobID;
                    SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                    string canisterID = this.GetAttribute(jobInfo, "CanisterID");
                    Drivers.IDispenser dispenserDriver = this.sysJobDispatch.Dispenser;
                    Drivers.ICanister canisterDriver = this.GetCanisterById(dispenserDriver, canisterID);

                    this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                    this.frmJobStatus.PlayPreparingAvi();
                    // A new FrmClean is built for each event. OK removes and aborts the job; any
                    // other result does nothing more here.
                    this.frmClean = new FrmClean(this.sysJobDispatch.LocaleID);
                    this.frmClean.JobID = jobID;
                    if (this.frmClean.ShowDialog(this.frmJobStatus) == DialogResult.OK)
                    {
                        this.frmJobStatus.DelJobQueue(jobID);
                        this.sysJobDispatch.AbortJob(jobID);
                    }
                }
                else
                {
                    this.ErrorMessageDeal(e.JobID, e.ResultCode, e.ErrorText);
                }

            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (LvJobQueueDelException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void CleanNozzlesDone(object sender, SysJob.JobEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                this.frmJobStatus.PlayPreparingAvi();

                this.ErrorMessageDeal(e.JobID, e.ResultCode, e.ErrorText);
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// While a canister is still purging, the status window shows its ID, component name and
        /// colour with the tub and the pumping animation. When the purge is complete, it takes the
        /// job's percentage, hides the tub and plays the turning animation. If the component lookup
        /// finds no row, the name stays empty and the colour stays 0.
        /// </summary>
        private void PurgeProgress(object sender, SysJob.JobPurgeProgressEventArgs e)
        {
            try
            {
                if (!e.Completed)
                {
                    string canisterID = e.CanisterID;
                    Drivers.IDispenser dispenserDriver = this.sysJobDispatch.Dispenser;
                    Drivers.ICanister canisterDriver = GetCanisterById(dispenserDriver, canisterID);
                    string componentID = canisterDriver.ComponentId;

                    string componentValue = "";
                    int componentRGB = 0;
                    this.GetComponentData(componentID, ref componentValue, ref componentRGB);
                    this.frmJobStatus.CanisterID = canisterID;
                    this.frmJobStatus.ComponetValue = componentValue;
                    this.frmJobStatus.ComponetRGB = componentRGB;

                    this.frmJobStatus.TubShow = true;
                    this.frmJobStatus.PlayPumpingAvi();
                }
                else
                {
                    int jobID = e.JobID;
                    SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                    this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                    this.frmJobStatus.TubShow = false;
                    this.frmJobStatus.PlayTurningAvi();
                }
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// A result of 38 skips refreshing the percentage, the canister list and the animation, but
        /// still reaches ErrorMessageDeal, where 38 opens the error dialog with button style 0. A
        /// result of 18 aborts the dispenser before the error is shown.
        /// </summary>
        private void PurgeDone(object sender, SysJob.JobEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                if (e.ResultCode != 38)
                {
                    this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                    this.frmMaintenance.FillInCaniserList();
                    this.frmMaintenance.CaniserDisplay();
                    this.frmJobStatus.PlayPreparingAvi();
                }
                if (e.ResultCode == 18)
                {
                    this.sysJobDispatch.Dispenser.Abort();
                }
                this.ErrorMessageDeal(e.JobID, e.ResultCode, e.ErrorText);
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// On result 0 with a piston dispenser, opens the barrel info dialog, seeded with the
        /// canister's levels and the R_ refill settings. OK refreshes the maintenance canister
        /// list, and Cancel removes, aborts and disposes. A non-zero result goes to
        /// ErrorMessageDeal. The preparing animation runs at the end in both cases unless an
        /// exception stopped the handler first.
        /// </summary>
        private void DispenserMoveToFillPositionDone(object source, SysJob.JobEventArgs e)
        {
            try
            {
                if (e.ResultCode == 0)
                {
                    switch (this.sysJobDispatch.DispenserProto)
                    {
                        // Only PistonPump and PistonPumpAndInjected dispensers open the refill dialog. For other
                        // types, only the preparing animation below runs.
                        case DispenserProtocol.PistonPump:
                            // Locals declared in one case of a switch are in scope for the whole
                            // switch block. That is why the next case assigns jobID, jobInfo and
                            // the rest without declaring them.
                            int jobID = e.JobID;

                            #region Get Arrears

                            SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                            string canisterID = this.GetAttribute(jobInfo, "CanisterID");
                            Drivers.IDispenser dispenserDriver = this.sysJobDispatch.Dispenser;
                            Drivers.ICanister canisterDriver = GetCanisterById(dispenserDriver, canisterID);
                            string componentID = canisterDriver.ComponentId;
                            string componentValue = "";
                            int componentRGB = 0;
                            this.GetComponentData(componentID, ref componentValue, ref componentRGB);

                            #endregion
                            this.frmBarrelInfo = new FrmBarrelInfo(this.sysJobDispatch.LocaleID);
                            this.frmBarrelInfo.JobID = jobID;
                            this.frmBarrelInfo.CanisterID = canisterID;
                            // The current, maximum, minimum and warning levels are read from the
                            // canister driver at this moment. The refill amount, unit,
                            // R_RefillUnitGene and decimals come from maintenanceConfig.
                            this.frmBarrelInfo.CurrentValue = canisterDriver.CurrentLevel;
                            this.frmBarrelInfo.MaximumValue = canisterDriver.MaximumLevel;
                            this.frmBarrelInfo.MinimumValue = canisterDriver.MinimumLevel;
                            this.frmBarrelInfo.WarningValue = canisterDriver.WarningLevel;
                            this.frmBarrelInfo.RefillAmount = maintenanceConfig.R_RefillAmount;
                            this.frmBarrelInfo.AmountUnit = maintenanceConfig.R_RefillAmountUnit;
                            this.frmBarrelInfo.UnitGene = maintenanceConfig.R_RefillUnitGene;
                            this.frmBarrelInfo.RefillPointNum = maintenanceConfig.R_RefillPointNum;
                            // ComponetValue receives the component ID, and ComponetNameValue
                            // receives the name found by GetComponentData.
                            this.frmBarrelInfo.ComponetValue = componentID;
                            this.frmBarrelInfo.ComponetNameValue = componentValue;
                            this.frmBarrelInfo.ComponetRGB = componentRGB;
                            this.frmBarrelInfo.ManageFrmShow = this;
                            this.frmBarrelInfo.JobDispatch = this.sysJobDispatch;
                            this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                            // The dialog is modal and owned by the status window, so the UI thread
                            // stays here until the user closes it.
                            DialogResult resultTintmeter = this.frmBarrelInfo.ShowDialog(this.frmJobStatus);
                            if (resultTintmeter == DialogResult.OK)
                            {
                                this.frmMaintenance.FillInCaniserList();
                                this.frmMaintenance.CaniserDisplay();
                            }
                            if (resultTintmeter == DialogResult.Cancel)
                            {
                                this.frmJobStatus.DelJobQueue(jobID);
                                this.sysJobDispatch.AbortJob(jobID);
                                // The dialog is disposed only after Cancel. After OK, the field
                                // keeps the form until the next fill event replaces it.
                                this.frmBarrelInfo.Dispose();
                            }
                            break;

                        case DispenserProtocol.PistonPumpAndInjected:
                            jobID = e.JobID;


                            #region Get Arrears

                            jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                            canisterID = this.GetAttribute(jobInfo, "CanisterID");
                            dispenserDriver = this.sysJobDispatch.Dispenser;
                            canisterDriver = GetCanisterById(dispenserDriver, canisterID);
                            componentID = canisterDriver.ComponentId;
                            componentValue = "";
                            componentRGB = 0;
                            this.GetComponentData(componentID, ref componentValue, ref componentRGB);

                            #endregion
                            this.frmBarrelInfo = new FrmBarrelInfo(this.sysJobDispatch.LocaleID);
                            // PistonPumpAndInjected sets RefillMode to 0 before the dialog; the PistonPump branch
                            // leaves the form's default.
                            this.frmBarrelInfo.RefillMode = 0;
                            this.frmBarrelInfo.JobID = jobID;
                            this.frmBarrelInfo.CanisterID = canisterID;
                            this.frmBarrelInfo.CurrentValue = canisterDriver.CurrentLevel;
                            this.frmBarrelInfo.MaximumValue = canisterDriver.MaximumLevel;
                            this.frmBarrelInfo.MinimumValue = canisterDriver.MinimumLevel;
                            this.frmBarrelInfo.WarningValue = canisterDriver.WarningLevel;
                            this.frmBarrelInfo.RefillAmount = maintenanceConfig.R_RefillAmount;
                            this.frmBarrelInfo.AmountUnit = maintenanceConfig.R_RefillAmountUnit;
                            this.frmBarrelInfo.UnitGene = maintenanceConfig.R_RefillUnitGene;
                            this.frmBarrelInfo.RefillPointNum = maintenanceConfig.R_RefillPointNum;
                            this.frmBarrelInfo.ComponetValue = componentID;
                            this.frmBarrelInfo.ComponetNameValue = componentValue;
                            this.frmBarrelInfo.ComponetRGB = componentRGB;
                            this.frmBarrelInfo.ManageFrmShow = this;
                            this.frmBarrelInfo.JobDispatch = this.sysJobDispatch;
                            this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                            DialogResult resultEcho = this.frmBarrelInfo.ShowDialog(this.frmJobStatus);
                            if (resultEcho == DialogResult.OK)
                            {
                                this.frmMaintenance.FillInCaniserList();
                                this.frmMaintenance.CaniserDisplay();
                            }
                            if (resultEcho == DialogResult.Cancel)
                            {
                                this.frmJobStatus.DelJobQueue(jobID);
                                this.sysJobDispatch.AbortJob(jobID);
                                this.frmBarrelInfo.Dispose();
                            }
                            break;

                    }
                }
                else
                {
                    this.ErrorMessageDeal(e.JobID, e.ResultCode, e.ErrorText);
                }
                this.frmJobStatus.PlayPreparingAvi();
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (LvJobQueueDelException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Follows the same lookup, percentage, animation and ErrorMessageDeal pattern as
        /// ResetDone.
        /// </summary>
        private void RefillDone(object sender, SysJob.JobEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                this.frmJobStatus.PlayPreparingAvi();
                this.ErrorMessageDeal(e.JobID, e.ResultCode, e.ErrorText);
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void CanisterEmpty(object source, SysJob.JobCanisterEmptyEventArgs e)
        {
        }
        private void CanisterWarningLevel(object source, SysJob.JobCanisterWarningEventArgs e)
        {
        }
        private void DispenserLogEntry(object source, SysJob.DispenserLogEntryEventArgs e)
        {
        }
        private void DialogShow(object source, SysJob.JobDialogShowEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                SysJob.EnumJobType eType = jobInfo.JobType;
                // Dialog requests for a job that is no longer jsProcessing are dropped. A late
                // request after an abort therefore opens nothing.
                if (jobInfo.State != SysJob.EnumJobState.jsProcessing)
                {
                    return;
                }
                switch (eType)
                {
                    // For jtDispense, message IDs 1 and 2 open the dispense window. ID 3 shows the
                    // non-modal hint with a continue button, and ID 4 shows a modal error dialog
                    // with style 1, whose Cancel calls ContinueWork. Any other ID shows nothing.
                    case SysJob.EnumJobType.jtDispense:
                        switch (e.MessageID)
                        {
                            case 1: // Start pouring
                                FrmCanDispenseShow(jobInfo, e);
                                break;
                            case 2: //  Finish pouring
                                FrmCanDispenseShow(jobInfo, e);
                                break;
                            case 3: // Move the dispenser to the filling positon
                                // This handler already runs on the UI thread through OnUiThread,
                                // so CallDelegate calls InitHintFrmText directly.
                                CallDelegate(jobFrmMessageLanguage.LocationHint_text, jobFrmMessageLanguage.BtnGoOn_text);
                                break;
                            case 4: // Close box hint
                                InitErrorTextShow(jobFrmMessageLanguage.CloseBoxHint, 1);
                                break;

                        }
                        break;
                    case SysJob.EnumJobType.jtMultiDispense:
                        // jtMultiDispense jobs open the dispense window for every message ID.
                        FrmCanDispenseShow(jobInfo, e);
                        break;
                    case SysJob.EnumJobType.jtPurgeSingleChannels:
                        FrmCanPurgeShow(e);
                        break;
                    case SysJob.EnumJobType.jtPurgeAllChannels:
                        FrmCanPurgeShow(e);
                        break;
                    case SysJob.EnumJobType.jtPurgeSmartChannels:
                        FrmCanPurgeShow(e);
                        break;
                }
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Hides the dispense or purge window that matches the job type and ignores other types.
        /// Unlike DialogShow, it does not check the job state, so a close request still hides the
        /// window after an abort.
        /// </summary>
        private void DialogClose(object source, SysJob.JobDialogCloseEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                int dialogID = e.DialogID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                SysJob.EnumJobType eType = jobInfo.JobType;
                switch (eType)
                {
                    case SysJob.EnumJobType.jtDispense:
                        this.FrmCanDispenseHide();
                        switch (this.sysJobDispatch.Dispenser.DispenserType)
                        {
                            case DispenserProtocol.PistonPumpAndInjected:
                                break;
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                break;
                            case DispenserProtocol.PistonPump:
                                break;
                        }
                        break;
                    case SysJob.EnumJobType.jtMultiDispense:
                        this.FrmCanDispenseHide();
                        break;
                    case SysJob.EnumJobType.jtPurgeSingleChannels:
                        this.FrmCanPurgeHide();
                        break;
                    case SysJob.EnumJobType.jtPurgeAllChannels:
                        this.FrmCanPurgeHide();
                        break;
                    case SysJob.EnumJobType.jtPurgeSmartChannels:
                        this.FrmCanPurgeHide();
                        break;
                }
            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// An IngredientIndex of -1 marks a punching step: if not completed it plays the punching
        /// animation, if completed the turning animation, and nothing else changes. Otherwise the
        /// ingredient whose ComponentID matches is found, and its remaining and dispensed amounts
        /// are shown rounded to colorPointNum decimals.
        /// </summary>
        public void DispenseProgress(object sender, SysJob.JobDispenseProgressEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                double percent = 0.0;
                double dispensedFormulaAmount = 0;
                if (e.IngredientIndex == -1)
                {
                    if (!e.Completed)
                    {
                        this.frmJobStatus.PlayPunchingAvi();
                        return;
                    }
                    else
                    {
                        this.frmJobStatus.PlayTurningAvi();
                        return;
                    }
                }
                // Only the first ingredient with a matching component is used. If none matches,
                // percent and dispensedFormulaAmount stay 0, and the completed branch logs and
                // stores 0.
                for (int i = 0; i < jobInfo.Ingredients.Count; i++)
                {
                    if (jobInfo.Ingredients[i].ComponentID == e.ComponentID)
                    {
                        string componentID = e.ComponentID;
                        string componetValue = "";
                        int componetRGB = 0;
                        this.GetComponentData(componentID, ref componetValue, ref componetRGB);
                        dispensedFormulaAmount = jobInfo.Ingredients[i].DispensedAmount;
                        this.currentDispenserCanister = jobInfo.Ingredients[i].PreferredCanisterID;
                        this.frmJobStatus.CanisterID = jobInfo.Ingredients[i].PreferredCanisterID;
                        this.frmJobStatus.ComponetValue = componetValue;
                        this.frmJobStatus.ComponetRGB = componetRGB;
                        // Example with preferred 10, dispensed 4 and two decimals: Wanted shows 6,
                        // Dispensed shows 4, and percent is 1 - 4/10 = 0.6, the share still owed.
                        // A PreferredAmount of 0 makes the double division give NaN or infinity;
                        // it does not throw.
                        this.frmJobStatus.WantedValue = LanguageConvert.ConvertDouToDisStr((System.Math.Round(jobInfo.Ingredients[i].PreferredAmount - jobInfo.Ingredients[i].DispensedAmount, this.colorPointNum)));
                        this.frmJobStatus.DispensedValue = LanguageConvert.ConvertDouToDisStr((System.Math.Round(dispensedFormulaAmount, this.colorPointNum)));
                        percent = 1.0 - jobInfo.Ingredients[i].DispensedAmount / jobInfo.Ingredients[i].PreferredAmount;
                        break;
                    }
                }
                this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                // The formula ID is read under this exact attribute name. UpdateComponentData
                // parses it as an int, and a missing or non-numeric value ends in that method's
                // general error box.
                string strFormulaID = jobInfo.GetAttribute("FormlaID");
                // While an ingredient is running, the bar shows the share still owed, and the base
                // can grows by this event's AmountDispensed. On completion, the colorant log and
                // the Dispensed database get the ingredient's total dispensed amount, and the bar
                // is drawn at 0.
                if (!e.Completed)
                {
                    this.frmJobStatus.ReDrawSingleBar(jobInfo, e.ComponentID, percent);
                    this.frmJobStatus.ReBaseCanADD(e.ComponentID, Convert.ToSingle(e.AmountDispensed));
                    this.frmJobStatus.DispenseTubShow = true;
                    this.frmJobStatus.PlayPumpingAvi();
                }
                else
                {
                    this.UpdateColorantLog(e.ComponentID, dispensedFormulaAmount);
                    this.UpdateComponentData(strFormulaID, e.ComponentID, dispensedFormulaAmount);
                    this.frmJobStatus.ReDrawSingleBar(jobInfo, e.ComponentID, 0);
                    this.frmJobStatus.ReBaseCanADD(e.ComponentID, Convert.ToSingle(e.AmountDispensed));
                    this.frmJobStatus.DispenseTubShow = false;
                    this.frmJobStatus.PlayTurningAvi();
                }

            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Handles results the same way as PurgeDone: 38 skips the refresh, 18 aborts the
        /// dispenser, and ErrorMessageDeal then runs. The refresh redraws the colour bar and base
        /// can in their idle state after the canister list is reloaded.
        /// </summary>
        public void DispenseDone(object sender, SysJob.JobEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                if (e.ResultCode != 38)
                {
                    this.frmMaintenance.FillInCaniserList();
                    this.frmMaintenance.CaniserDisplay();
                    this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                    this.frmJobStatus.PlayPreparingAvi();
                    this.frmJobStatus.ReDrawColorBar(jobInfo, false);
                    this.frmJobStatus.ReDrawBaseCan(jobInfo, false);

                }
                if (e.ResultCode == 18)
                {
                    this.sysJobDispatch.Dispenser.Abort();
                }
                this.ErrorMessageDeal(e.JobID, e.ResultCode, e.ErrorText);
            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Follows the same lookup, percentage, animation and ErrorMessageDeal pattern as
        /// RefillDone.
        /// </summary>
        public void BackFlowDone(object sender, SysJob.JobEventArgs e)
        {
            try
            {
                int jobID = e.JobID;
                SysJob.ISysJobInfo jobInfo = this.JobByID(this.sysJobDispatch, jobID);
                this.frmJobStatus.CompletedPercentage = jobInfo.CompletedPercentage;
                this.frmJobStatus.PlayPreparingAvi();
                this.ErrorMessageDeal(e.JobID, e.ResultCode, e.ErrorText);
            }
            catch (SysJob.JobException exp)
            {
                string message = exp.Message;
                MessageShow(message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs synchronously for each queue change, so the status list matches the queue before
        /// the dispatcher continues.
        /// </summary>
        public void UpdateJobQueue()
        {
            this.frmJobStatus.UpdateJobQueue();
        }
        public void SmartPurge(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Formats every code as code:text and opens the error dialog. Only code 38 gets button
        /// style 0; every other code, listed or not, gets 1. For example, code 31 with text X shows
        /// 31:X with style 1.
        /// </summary>
        public void InitErrorMessageDeal(int resultCode, string errorText)
        {
            string errorMessage = "";
            switch (resultCode)
            {
                case 11:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 16:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 31:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 32:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 33:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 34:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 35:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 36:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 37:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                case 38:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 0);
                    break;
                case 39:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;
                default:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    InitErrorTextShow(errorMessage, 1);
                    break;

            }
        }
        /// <summary>
        /// Builds a new FrmErrorText for each call, owned by the status window. Only Cancel calls
        /// ContinueWork; any other result leaves the dispenser as it is. No job is removed or
        /// aborted here.
        /// </summary>
        private void InitErrorTextShow(string message, int button)
        {
            try
            {
                this.frmErrorText = new FrmErrorText(this.sysJobDispatch.LocaleID);
                this.frmErrorText.ErrorText = message;
                this.frmErrorText.Button = button;
                DialogResult result = this.frmErrorText.ShowDialog(this.frmJobStatus);
                if (result == DialogResult.Cancel)
                {
                    this.sysJobDispatch.Dispenser.ContinueWork();
                }
            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Call Delegate

        private delegate void JSShow(string mess, string btnText);

        /// <summary>
        /// When called from another thread, moves to the UI thread with a blocking Invoke;
        /// otherwise it calls InitHintFrmText directly.
        /// </summary>
        private void CallDelegate(string message, string btnText)
        {
            if (this.InvokeRequired)
            {
                JSShow js = new JSShow(InitHintFrmText);
                this.Invoke(js, new object[] { message, btnText });
            }
            else
            {
                InitHintFrmText(message, btnText);
            }
        }
        #endregion

        /// <summary>
        /// Reuses the hint window built by the constructor. It sets the text and button caption,
        /// gives it the dispatcher, and shows it topmost without blocking. A failure shows only the
        /// raw exception message.
        /// </summary>
        private void InitHintFrmText(string message, string btnText)
        {
            try
            {
                this.frmHint.LblInfo = message;
                this.frmHint.btnText = btnText;
                this.frmHint.sysJob = this.sysJobDispatch;
                this.frmHint.TopMost = true;
                this.frmHint.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Result 0 removes the job from the status list if the queue is not empty. Every other
        /// code becomes code:text and goes to ErrorTextShow with button style 1, except 38, which
        /// gets style 0.
        /// </summary>
        public void ErrorMessageDeal(int jobID, int resultCode, string errorText)
        {
            string errorMessage = "";
            switch (resultCode)
            {
                case 0:
                    if (sysJobDispatch.JobQueue.Count > 0)
                    {
                        this.frmJobStatus.DelJobQueue(jobID);
                    }
                    break;
                case 11:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 16:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 31:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 32:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 33:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 34:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 35:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 36:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 37:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 38:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 0);
                    break;
                case 39:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                // Code 3 gets a leading zero. For example, code 3 with text "X" becomes
                // "03:X". Every other code is written as is, such as "2:X" or "31:X".
                case 2:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                case 3:
                    errorMessage = "0" + resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;
                default:
                    errorMessage = resultCode.ToString() + ":" + errorText;
                    this.ErrorTextShow(jobID, errorMessage, 1);
                    break;

            }
        }
        /// <summary>
        /// Chooses the error window. Dispense jobs go to FrmDispenseErrorTextShow and all other
        /// jobs to FrmErrorTextShow. A jtDispense job on a dispenser type missing from the inner
        /// switch gets no dialog.
        /// </summary>
        private void ErrorTextShow(int jobID, string message, int button)
        {
            try
            {
                SysJob.ISysJobInfo jobInfo = JobByID(this.sysJobDispatch, jobID);
                SysJob.EnumJobType eType = jobInfo.JobType;
                switch (eType)
                {
                    case SysJob.EnumJobType.jtDispense:
                        // On a PistonPump dispenser, a first field of exactly "2" uses button style
                        // 3 instead of the caller's.
                        string[] strErrCode = message.Split(new char[] { ':' });
                        switch (this.sysJobDispatch.Dispenser.DispenserType)
                        {
                            case DispenserProtocol.PistonPump:
                                if (strErrCode[0] == "2")
                                {
                                    this.FrmDispenseErrorTextShow(jobID, message, 3);
                                }
                                else
                                {
                                    this.FrmDispenseErrorTextShow(jobID, message, button);
                                }
                                break;
                            case DispenserProtocol.PistonPumpAndInjected:
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                this.FrmDispenseErrorTextShow(jobID, message, button);
                                break;
                        }
                        break;
                    case SysJob.EnumJobType.jtMultiDispense:
                        this.FrmDispenseErrorTextShow(jobID, message, button);
                        break;
                    default:
                        this.FrmErrorTextShow(jobID, message, button);
                        break;
                }

            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only jsPending and jsProcessing jobs are collected. A missing queue gives an empty list. The
        /// parameter hides the field of the same name.
        /// </summary>
        public List<SysJob.ISysJobInfo> GetJobListByRelationID(SysJob.ISysJobDispatch sysJobDispatch, int relationJobID)
        {
            List<SysJob.ISysJobInfo> jobList = new List<SollaTra.SysJob.ISysJobInfo>();
            SysJob.ISysJobQueue jobQueue = sysJobDispatch.JobQueue;
            if (jobQueue != null)
            {
                // Matches are added in the queue's index order, so element 0 is the earliest
                // queued match. ErrorTextShow's group abort relies on that element.
                for (int i = 0; i < jobQueue.Count; i++)
                {
                    if (jobQueue[i].RelationJobID == relationJobID)
                    {
                        if (jobQueue[i].State == SysJob.EnumJobState.jsPending || jobQueue[i].State == SysJob.EnumJobState.jsProcessing)
                        {
                            jobList.Add(jobQueue[i]);
                        }
                    }
                }
            }
            return jobList;
        }
        /// <summary>
        /// Shows the dispense error with the text E, then the first field, then a colon, then the
        /// second field. For example, 31:X shows E31:X. Only the first two colon-separated fields
        /// are kept, so any text after a second colon is dropped. OK and Cancel then act
        /// differently for code 2 and for all other codes.
        /// </summary>
        private void FrmDispenseErrorTextShow(int jobID, string message, int button)
        {
            try
            {
                string[] arrMessage = message.Split(new char[] { ':' });
                frmDispenseErrorText = new FrmDispenseErrorText(this.sysJobDispatch.LocaleID);
                frmDispenseErrorText.ErrorText = "E" + arrMessage[0] + ":" + arrMessage[1];
                frmDispenseErrorText.Button = button;
                SysJob.ISysJobInfo jobInfo = JobByID(this.sysJobDispatch, jobID);
                frmDispenseErrorText.Attributes = jobInfo.DisplayAttributes;
                frmDispenseErrorText.Ingredients = jobInfo.Ingredients;
                frmDispenseErrorText.InitForm();
                DialogResult result = frmDispenseErrorText.ShowDialog(this.frmJobStatus);
                frmHint.Hide();//关闭后，frmhint仍显示，故需隐藏
                if (result == DialogResult.OK)
                {
                    // OK on code 2. On PistonPump, Yes to the cleaning question requeues what is
                    // still owed as a new job before the original is dropped; No only shows the
                    // cancel hint. On both piston kinds the job is then removed from the list, its
                    // mixer job too when IntegratedControl is 1, the windows are reset, and the
                    // job is aborted.
                    if (arrMessage[0] == "2")
                    {
                        switch (this.sysJobDispatch.DispenserProto)
                        {
                            case DispenserProtocol.PistonPump:
                                if (MessageBox.Show(this.frmJobStatus, jobLanguage.MouthCleanHint, jobLanguage.HintInfo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Builds a new pSecondary job that carries only what is still
                                    // owed. For an ingredient with 10 preferred and 4 dispensed,
                                    // the new job gets 6 preferred and 0 dispensed. Ingredients
                                    // with nothing left are skipped.
                                    SysJob.ISysJobInfo extraJobInfo = new SysJob.SysJobInfo();
                                    extraJobInfo.State = SysJob.EnumJobState.jsPending;
                                    extraJobInfo.Priority = SysJob.EnumPriority.pSecondary;
                                    extraJobInfo.BarCode = jobInfo.BarCode;
                                    extraJobInfo.CanSize = jobInfo.CanSize;
                                    extraJobInfo.CompletedPercentage = 0;
                                    extraJobInfo.JobType = jobInfo.JobType;
                                    for (int i = 0; i < jobInfo.Attributes.Count; i++)
                                    {
                                        extraJobInfo.Attributes.Add(jobInfo.Attributes[i]);
                                    }
                                    for (int i = 0; i < jobInfo.DisplayAttributes.Count; i++)
                                    {
                                        extraJobInfo.DisplayAttributes.Add(jobInfo.DisplayAttributes[i]);
                                    }
                                    for (int i = 0; i < jobInfo.IngredientCount; i++)
                                    {
                                        if (jobInfo.Ingredients[i].PreferredAmount - jobInfo.Ingredients[i].DispensedAmount > 0)
                                        {
                                            SysJob.ISysIngredient ingredient = jobInfo.Ingredients[i];
                                            ingredient.PreferredAmount = jobInfo.Ingredients[i].PreferredAmount - jobInfo.Ingredients[i].DispensedAmount;
                                            ingredient.DispensedAmount = 0;
                                            extraJobInfo.Ingredients.Add(ingredient);
                                        }
                                    }
                                    // The remaining ingredients are sorted by priority before the
                                    // job is handed to AddHightSysJob.
                                    extraJobInfo.SortIngredientsToPriority();
                                    this.sysJobDispatch.AddHightSysJob(extraJobInfo);
                                }
                                else
                                {
                                    MessageBox.Show(this.frmJobStatus, jobLanguage.CancleDispenserJobHint, jobLanguage.HintInfo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                                this.frmJobStatus.DelJobQueue(jobID);
                                if (this.sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                                {
                                    if (jobInfo.JobType == SysJob.EnumJobType.jtDispense || jobInfo.JobType == SysJob.EnumJobType.jtMultiDispense)
                                    {
                                        this.frmJobStatus.DelMixerJobQueue(jobInfo.RelationJobID);
                                    }
                                }
                                // AfterSuspendJob looks the job up by ID and resets the windows,
                                // and it is called before AbortJob.
                                this.AfterSuspendJob(jobID);
                                this.sysJobDispatch.AbortJob(jobID);
                                this.frmCanDispense.Hide();
                                break;
                            case DispenserProtocol.PistonPumpAndInjected:
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                this.frmJobStatus.DelJobQueue(jobID);
                                if (this.sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                                {
                                    if (jobInfo.JobType == SysJob.EnumJobType.jtDispense || jobInfo.JobType == SysJob.EnumJobType.jtMultiDispense)
                                    {
                                        this.frmJobStatus.DelMixerJobQueue(jobInfo.RelationJobID);
                                    }
                                }
                                this.AfterSuspendJob(jobID);
                                this.sysJobDispatch.AbortJob(jobID);
                                this.frmCanDispense.Hide();
                                break;
                        }
                    }
                    else
                    {
                        #region Abort Multijob
                        
                        List<SysJob.ISysJobInfo> jobRelationList = null;

                        // OK on any other code. Relation IDs below 10000 drop only this job, plus
                        // its mixer job when IntegratedControl is 1.
                        int relationJobID = jobInfo.RelationJobID;

                        // Relation IDs of 10000 or more are handled as a group. Every jsPending or
                        // jsProcessing job sharing the ID is removed from the list and marked
                        // FAILED. Only the first one is then suspended and aborted through the
                        // dispatcher.
                        if (relationJobID >= 10000)
                        {
                            jobRelationList = GetJobListByRelationID(this.sysJobDispatch, relationJobID);
                            // When no job of the group is still jsPending or jsProcessing, the method
                            // returns here, and the dispense window is not hidden.
                            if (jobRelationList != null && jobRelationList.Count <= 0)
                            {
                                return;
                            }
                            // Each job in the group is marked jsSuspended here. A later DialogShow
                            // for any of them is therefore dropped, because that handler acts only
                            // on jsProcessing jobs.
                            for (int i = 0; i < jobRelationList.Count; i++)
                            {
                                this.frmJobStatus.DelJobQueue(jobRelationList[i].JobID);
                                jobRelationList[i].State = SollaTra.SysJob.EnumJobState.jsSuspended;
                            }
                            AfterSuspendJob(jobRelationList[0].JobID);
                            sysJobDispatch.AbortJob(jobRelationList[0].JobID);
                        }
                        else 
                        {
                            frmJobStatus.DelJobQueue(jobID);
                            if (this.sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                            {
                                if (jobInfo.JobType == SysJob.EnumJobType.jtDispense || jobInfo.JobType == SysJob.EnumJobType.jtMultiDispense)
                                {
                                    frmJobStatus.DelMixerJobQueue(jobInfo.RelationJobID);
                                }
                            }
                            this.AfterSuspendJob(jobID);
                            this.sysJobDispatch.AbortJob(jobID);
                        }
                        #endregion
                        this.frmCanDispense.Hide();
                    }
                }
                // Cancel on code 2 sets the mouth state of the canister last shown by
                // DispenseProgress to 1 and then removes and aborts the job. Cancel on any other
                // code calls ContinueWork and keeps the job.
                if (result == DialogResult.Cancel)
                {
                    if (arrMessage[0] == "2")
                    {
                        // Convert.ToInt32 turns a null ID into 0 and throws FormatException on
                        // text that is not a number, which ends in the general error box.
                        this.sysJobDispatch.Dispenser.SetChannelGiveMouthState(Convert.ToInt32(this.currentDispenserCanister), 1);
                        MessageBox.Show(this.frmJobStatus, jobLanguage.CancleDispenserJobHint, jobLanguage.HintInfo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.frmJobStatus.DelJobQueue(jobID);
                        if (this.sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                        {
                            if (jobInfo.JobType == SysJob.EnumJobType.jtDispense || jobInfo.JobType == SysJob.EnumJobType.jtMultiDispense)
                            {
                                frmJobStatus.DelMixerJobQueue(jobInfo.RelationJobID);
                            }
                        }
                        this.AfterSuspendJob(jobID);
                        this.sysJobDispatch.AbortJob(jobID);
                        this.frmCanDispense.Hide();
                    }
                    else
                    {
                        this.sysJobDispatch.Dispenser.ContinueWork();
                    }
                }
            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Handles errors for jobs other than dispense jobs. It shows E followed by the message. OK
        /// removes, resets and aborts the job and hides the purge window, and Cancel calls
        /// ContinueWork. It has no catch of its own, so exceptions reach ErrorTextShow's handlers.
        /// </summary>
        private void FrmErrorTextShow(int jobID, string message, int button)
        {
            this.frmErrorText = new FrmErrorText(this.sysJobDispatch.LocaleID);
            this.frmErrorText.ErrorText = "E" + message;
            this.frmErrorText.Button = button;
            DialogResult result = this.frmErrorText.ShowDialog(this.frmJobStatus);
            if (result == DialogResult.OK)
            {
                this.frmJobStatus.DelJobQueue(jobID);
                this.AfterSuspendJob(jobID);
                this.sysJobDispatch.AbortJob(jobID);
                this.frmCanPurge.Hide();
            }
            if (result == DialogResult.Cancel)
            {
                this.sysJobDispatch.Dispenser.ContinueWork();
            }

        }
        /// <summary>
        /// Resets the windows for a job that is being stopped. Dispense types reload the canister
        /// list, draw the bars idle and hide the dispense window, and purge types hide the tub and
        /// the purge window. Every type that is found ends at 100 percent with the preparing
        /// animation. If the job is missing, JobException is shown and nothing is reset.
        /// </summary>
        public void AfterSuspendJob(int jobID)
        {
            try
            {
                SysJob.ISysJobInfo jobInfo = JobByID(this.sysJobDispatch, jobID);
                SysJob.EnumJobType eType = jobInfo.JobType;
                switch (eType)
                {
                    case SysJob.EnumJobType.jtDispense:
                        this.frmMaintenance.FillInCaniserList();
                        this.frmMaintenance.CaniserDisplay();
                        this.frmJobStatus.DispenseTubShow = false;
                        this.frmJobStatus.ReDrawBaseCan(jobInfo, false);
                        this.frmJobStatus.ReDrawColorBar(jobInfo, false);
                        if (this.frmCanDispense != null)
                        {
                            this.frmCanDispense.Hide();
                        }
                        break;
                    case SysJob.EnumJobType.jtMultiDispense:
                        this.frmMaintenance.FillInCaniserList();
                        this.frmMaintenance.CaniserDisplay();
                        this.frmJobStatus.DispenseTubShow = false;
                        this.frmJobStatus.ReDrawBaseCan(jobInfo, false);
                        this.frmJobStatus.ReDrawColorBar(jobInfo, false);
                        if (this.frmCanDispense != null)
                        {
                            this.frmCanDispense.Hide();
                        }
                        break;
                    case SysJob.EnumJobType.jtPurgeSingleChannels:
                        this.frmJobStatus.TubShow = false;
                        if (this.frmCanPurge != null)
                        {
                            this.frmCanPurge.Hide();
                        }
                        break;
                    case SysJob.EnumJobType.jtPurgeAllChannels:
                        this.frmJobStatus.TubShow = false;
                        if (this.frmCanPurge != null)
                        {
                            this.frmCanPurge.Hide();
                        }
                        break;
                    case SysJob.EnumJobType.jtPurgeSmartChannels:
                        this.frmJobStatus.TubShow = false;
                        if (this.frmCanPurge != null)
                        {
                            this.frmCanPurge.Hide();
                        }
                        break;
                }
                this.frmJobStatus.CompletedPercentage = 100;
                this.frmJobStatus.PlayPreparingAvi();
            }
            catch (SysJob.JobException exp)
            {
                MessageShow(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends every component to the caller's list without clearing it first. With interFlag 0
        /// it reads kind 0 from the Standard database. Otherwise it reads ComponentConfig.xml by
        /// column: 0 index, 1 code, 2 name, 3 density, 4 RGB, 5 priority. Volume always starts at
        /// 0. The file branch has no catch, so parse and file errors reach the caller.
        /// </summary>
        public void GetComponentList(ref List<ComponentAttribute> colorantList)
        {
            if (interFlag == 0)
            {
                ComponentBusiness componentBusiness = new ComponentBusiness(Systems.PublicManager.DataBaseType.Standard);
                try
                {

                    ComponentData componentData = componentBusiness.GetComponentByKey(ComponentBusiness.KeyOfComponent.KIND, 0.ToString());
                    for (int j = 0; j < componentData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count; j++)
                    {
                        DataRow dataRow = componentData.Tables[ComponentData.COMPONENT_TABLE].Rows[j];
                        ComponentAttribute componentAttribute = new ComponentAttribute();
                        componentAttribute.ComponentIndex = int.Parse(dataRow[ComponentData.PKID_FIELD].ToString());
                        componentAttribute.ComponentCode = dataRow[ComponentData.CODE_FIELD].ToString();
                        componentAttribute.ComponentName = dataRow[ComponentData.NAME_FIELD].ToString();
                        componentAttribute.ComponentDensity = dataRow[ComponentData.DENSITY_FIELD].ToString();
                        componentAttribute.ComponentRGB = int.Parse(dataRow[ComponentData.RGB_FIELD].ToString());
                        componentAttribute.ComponentPriority = int.Parse(dataRow[ComponentData.PRIORITY_FIELD].ToString());
                        componentAttribute.ComponentVolume = 0.0;
                        colorantList.Add(componentAttribute);
                    }
                }
                catch (FailedSearchException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (DBException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                string colorantConfigFile = Directory.GetParent(Application.StartupPath).FullName + @ConfigPath + @ComponentConfigPath;
                ComponentConfig colorantConfig = new ComponentConfig(colorantConfigFile);
                DataTable colorantTable = colorantConfig.GetDataTable();
                for (int j = 0; j < colorantTable.Rows.Count; j++)
                {
                    DataRow dataRow = colorantTable.Rows[j];
                    ComponentAttribute componentAttribute = new ComponentAttribute();
                    componentAttribute.ComponentIndex = int.Parse(dataRow[0].ToString());
                    componentAttribute.ComponentCode = dataRow[1].ToString();
                    componentAttribute.ComponentName = dataRow[2].ToString();
                    componentAttribute.ComponentDensity = dataRow[3].ToString();
                    componentAttribute.ComponentRGB = int.Parse(dataRow[4].ToString());
                    componentAttribute.ComponentPriority = int.Parse(dataRow[5].ToString());
                    componentAttribute.ComponentVolume = 0.0;
                    colorantList.Add(componentAttribute);
                }
            }
        }


        /// <summary>
        /// Fills in the name and colour for a component code. The database branch uses the first
        /// row for that code and kind 0, and the file branch uses the first row whose column 1
        /// equals the code. With no match, the ref values keep what the caller passed in, such as
        /// the empty string and 0 that PurgeProgress sets.
        /// </summary>
        public void GetComponentData(string componentID, ref string componetValue, ref int componetRGB)
        {
            if (interFlag == 0)
            {
                ComponentBusiness componentBusiness = new ComponentBusiness(Systems.PublicManager.DataBaseType.Standard);
                try
                {
                    ComponentData componentData = componentBusiness.GetComponentByKeys(ComponentBusiness.KeyOfComponent.CODE_KIND, componentID, 0.ToString());
                    if (componentData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
                    {
                        DataRow dataRow = componentData.Tables[ComponentData.COMPONENT_TABLE].Rows[0];
                        componetValue = dataRow[ComponentData.NAME_FIELD].ToString();
                        componetRGB = int.Parse(dataRow[ComponentData.RGB_FIELD].ToString());
                    }
                }
                catch (FailedSearchException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (DBException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                string colorantConfigFile = Directory.GetParent(Application.StartupPath).FullName + @ConfigPath + @ComponentConfigPath;
                ComponentConfig colorantConfig = new ComponentConfig(colorantConfigFile);
                DataTable colorantTable = colorantConfig.GetDataTable();
                for (int j = 0; j < colorantTable.Rows.Count; j++)
                {
                    DataRow dataRow = colorantTable.Rows[j];
                    if (componentID == dataRow[1].ToString())
                    {
                        componetValue = dataRow[2].ToString();
                        componetRGB = int.Parse(dataRow[4].ToString());
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as the overload above, and it also returns the priority as text from the
        /// PRIORITY field or column 5.
        /// </summary>
        public void GetComponentData(string componentID, ref string componetValue, ref int componetRGB, ref string componentPriority)
        {
            if (interFlag == 0)
            {
                ComponentBusiness componentBusiness = new ComponentBusiness(Systems.PublicManager.DataBaseType.Standard);
                try
                {
                    ComponentData componentData = componentBusiness.GetComponentByKeys(ComponentBusiness.KeyOfComponent.CODE_KIND, componentID, 0.ToString());
                    if (componentData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
                    {
                        DataRow dataRow = componentData.Tables[ComponentData.COMPONENT_TABLE].Rows[0];
                        componetValue = dataRow[ComponentData.NAME_FIELD].ToString();
                        componetRGB = int.Parse(dataRow[ComponentData.RGB_FIELD].ToString());
                        componentPriority = dataRow[ComponentData.PRIORITY_FIELD].ToString();
                    }
                }
                catch (FailedSearchException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (DBException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                string colorantConfigFile = Directory.GetParent(Application.StartupPath).FullName + @ConfigPath + @ComponentConfigPath;
                ComponentConfig colorantConfig = new ComponentConfig(colorantConfigFile);
                DataTable colorantTable = colorantConfig.GetDataTable();
                for (int j = 0; j < colorantTable.Rows.Count; j++)
                {
                    DataRow dataRow = colorantTable.Rows[j];
                    if (componentID == dataRow[1].ToString())
                    {
                        componetValue = dataRow[2].ToString();
                        componetRGB = int.Parse(dataRow[4].ToString());
                        componentPriority = dataRow[5].ToString();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the component's primary key index. Unlike the Standard lookups above, it queries
        /// the Dispensed database. With no match the index stays as given, which is 0 when called
        /// from UpdateComponentData.
        /// </summary>
        void GetComponentData(string componentID, ref int componetIndex)
        {
            if (interFlag == 0)
            {
                ComponentBusiness componentBusiness = new ComponentBusiness(Systems.PublicManager.DataBaseType.Dispensed);
                try
                {
                    ComponentData componentData = componentBusiness.GetComponentByKeys(ComponentBusiness.KeyOfComponent.CODE_KIND, componentID, 0.ToString());
                    if (componentData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
                    {
                        DataRow dataRow = componentData.Tables[ComponentData.COMPONENT_TABLE].Rows[0];
                        componetIndex = int.Parse(dataRow[ComponentData.PKID_FIELD].ToString());
                    }
                }
                catch (FailedSearchException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (DBException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                string colorantConfigFile = Directory.GetParent(Application.StartupPath).FullName + @ConfigPath + @ComponentConfigPath;
                ComponentConfig colorantConfig = new ComponentConfig(colorantConfigFile);
                DataTable colorantTable = colorantConfig.GetDataTable();
                for (int j = 0; j < colorantTable.Rows.Count; j++)
                {
                    DataRow dataRow = colorantTable.Rows[j];
                    if (componentID == dataRow[1].ToString())
                    {
                        componetIndex = int.Parse(dataRow[0].ToString());
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a dispensed amount for a formula and component in the Dispensed database, but
        /// only when interFlag is 0; the config-file mode stores nothing. For example, formula 12,
        /// a component found at index 5 and an amount of 3.5 call Update(12, 5, 3.5).
        /// </summary>
        private void UpdateComponentData(string formulaID, string ComponentID, double dispensedValue)
        {
            if (interFlag == 0)
            {
                DispensedElementBusiness dispensedElementBusiness = new DispensedElementBusiness(Systems.PublicManager.DataBaseType.Dispensed);
                try
                {
                    int componetIndex = 0;
                    GetComponentData(ComponentID, ref componetIndex);
                    dispensedElementBusiness.Update(int.Parse(formulaID), componetIndex, dispensedValue);
                }
                catch (FailedUpdateException exp)
                {
                    frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    frmMessageText.MessageText = exp.Message;
                    frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (DBException exp)
                {
                    this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
                    this.frmMessageText.MessageText = exp.Message;
                    this.frmMessageText.ShowDialog(this.frmJobStatus);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Writes only after a dispense job has begun, so colorantLog is set, and only when
        /// G_ColorantLogDisplay is not 0. Failures show the general error box and do not stop the
        /// dispense handler.
        /// </summary>
        private void UpdateColorantLog(string componentID, double dispensedValue)
        {
            try
            {
                if (this.colorantLog != null && this.maintenanceConfig.G_ColorantLogDisplay != 0)
                {
                    this.colorantLog.AddColorantLog(componentID, dispensedValue);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + exp.TargetSite + " " + exp.Message, jobFrmMessageLanguage.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns one "id,componentId" string for each canister slot that holds a canister,
        /// skipping empty slots. Before the dispenser is initialized it returns an empty list. For
        /// example, canister 3 holding component W gives 3,W.
        /// </summary>
        public List<string> AssignedCanisterList()
        {
            List<string> colorantList = new List<string>();
            if (!this.sysJobDispatch.Dispenser.IsInitialized)
            {
                return colorantList;
            }
            for (int i = 0; i < this.sysJobDispatch.Dispenser.CanisterCount; i++)
            {
                if (this.sysJobDispatch.Dispenser.GetCanisterByIndex(i) != null)
                {
                    colorantList.Add(this.sysJobDispatch.Dispenser.GetCanisterByIndex(i).Id + "," + this.sysJobDispatch.Dispenser.GetCanisterByIndex(i).ComponentId);//单色
                }
            }
            return colorantList;
        }
        /// <summary>
        /// Checked lookup that most handlers use. A missing ID becomes a JobException, which their
        /// catch blocks show in the message dialog instead of failing later. The parameter hides
        /// the field of the same name.
        /// </summary>
        public SysJob.ISysJobInfo JobByID(SysJob.ISysJobDispatch sysJobDispatch, int jobID)
        {
            SysJob.ISysJobInfo sysJobInfo = sysJobDispatch.JobQueue.JobByID(jobID);
            if (sysJobInfo == null)
            {
                throw new SysJob.JobException(this.ToString(), "JobByID");
            }
            return sysJobInfo;
        }
        /// <summary>
        /// Throws JobException when the attribute is missing. The exception's second argument is
        /// always "CanisterID", whatever attribute was requested.
        /// </summary>
        public string GetAttribute(SysJob.ISysJobInfo sysJobInfo, string attribute)
        {
            string attributeValue = sysJobInfo.GetAttribute(attribute);
            if (attributeValue == null)
            {
                throw new SysJob.JobException(this.ToString(), "CanisterID");
            }
            return attributeValue;
        }
        /// <summary>
        /// Turns a canister ID with no driver canister into a JobException carrying the language's
        /// NoCanister text.
        /// </summary>
        public Drivers.ICanister GetCanisterById(Drivers.IDispenser dispenserDriver, string canisterID)
        {
            Drivers.ICanister canisterDriver = dispenserDriver.GetCanisterById(canisterID);
            if (canisterDriver == null)
            {
                throw new SysJob.JobException(this.ToString(), jobLanguage.NoCanister);
            }
            return canisterDriver;
        }
        /// <summary>
        /// Builds a new modal message window for each call, owned by the job status window, and
        /// stores it in frmMessageText.
        /// </summary>
        public void MessageShow(string message)
        {
            this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
            this.frmMessageText.MessageText = message;
            this.frmMessageText.ShowDialog(this.frmJobStatus);
        }

        /// <summary>
        /// Reuses the single dispense window. It copies the request and the job's attributes and
        /// ingredients, rebuilds the window with InitForm, then shows it modal and not topmost for
        /// message 5, or non-modal and topmost for any other message. A modal show holds the UI
        /// thread, while the posted event lets the dispatcher thread go on.
        /// </summary>
        private void FrmCanDispenseShow(SysJob.ISysJobInfo sysJobInfo, SysJob.JobDialogShowEventArgs e)
        {
            if (this.frmCanDispense != null)
            {
                this.frmCanDispense.JobID = e.JobID;
                this.frmCanDispense.MessageID = e.MessageID;
                this.frmCanDispense.MessageText = e.MessageText;
                this.frmCanDispense.DialogID = e.DialogID;
                this.frmCanDispense.Buttons = e.Buttons;
                this.frmCanDispense.Icon = e.Icon;
                this.frmCanDispense.Attributes = sysJobInfo.DisplayAttributes;
                this.frmCanDispense.Ingredients = sysJobInfo.Ingredients;
                this.frmCanDispense.InitForm();
                if (e.MessageID == 5)
                {
                    this.frmCanDispense.TopMost = false;
                    this.frmCanDispense.ShowDialog(this.frmJobStatus);
                }
                else
                {
                    this.frmCanDispense.TopMost = true;
                    this.frmCanDispense.Show();
                }
            }
        }
        /// <summary>
        /// Same as FrmCanDispenseShow for the purge window, without job attributes or ingredients.
        /// </summary>
        private void FrmCanPurgeShow(SysJob.JobDialogShowEventArgs e)
        {
            if (this.frmCanPurge != null)
            {
                this.frmCanPurge.JobID = e.JobID;
                this.frmCanPurge.MessageID = e.MessageID;
                this.frmCanPurge.MessageText = e.MessageText;
                this.frmCanPurge.DialogID = e.DialogID;
                this.frmCanPurge.Buttons = e.Buttons;
                this.frmCanPurge.Icon = e.Icon;
                this.frmCanPurge.InitForm();
                if (e.MessageID == 5)
                {
                    this.frmCanPurge.TopMost = false;
                    this.frmCanPurge.ShowDialog(this.frmJobStatus);
                }
                else
                {
                    this.frmCanPurge.TopMost = true;
                    this.frmCanPurge.Show();
                }
            }
        }
        /// <summary>
        /// Hides the window only if it exists, so a close request before construction finished does
        /// not throw.
        /// </summary>
        private void FrmCanDispenseHide()
        {
            if (this.frmCanDispense != null)
            {
                this.frmCanDispense.Hide();
            }
        }
        private void FrmCanPurgeHide()
        {
            if (this.frmCanPurge != null)
            {
                this.frmCanPurge.Hide();
            }
        }



        #endregion

        #region S Code - Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            //
            // ManageFrm
            //
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "ManageFrm";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Reads the whole file into a byte array sized to the file length, or returns null when
        /// the file does not exist.
        /// </summary>
        public static byte[] GetPictureData(string imagepath)
        {
            if (File.Exists(imagepath))
            {
                FileStream fs = new FileStream(imagepath, FileMode.Open);

                byte[] byData = new byte[fs.Length];

                fs.Read(byData, 0, byData.Length);

                fs.Close();

                return byData;

            }
            else
            {
                return null;
            }

        }


        /// <summary>
        /// A null array gives null. The MemoryStream is left open because an Image made by
        /// Image.FromStream needs its stream for as long as the image is used.
        /// </summary>
        public static Image ReturnPhoto(Byte[] streamByte)
        {
            if (streamByte == null)
                return null;
            MemoryStream ms = new MemoryStream(streamByte);
            Image file = Image.FromStream(ms);
            return file;
        }



        #region MixingJob
        public void AddMixerJob(SysJob.ISysJobInfo mixerJobInfo)
        {

        }

        /// <summary>
        /// Runs synchronously for each mixing queue change, like UpdateJobQueue.
        /// </summary>
        public void UpdateMixerJobQueue()
        {
            this.frmJobStatus.UpdateMixerJobQueue();
        }

        /// <summary>
        /// Removes the mixer entry named by the event's JobID from the status window.
        /// </summary>
        public void ClearMixerJob(object source, SysJob.JobEventArgs e)
        {
            this.frmJobStatus.DelMixerJobQueue(e.JobID);
        }

        /// <summary>
        /// Update mixerJob List
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="mixerCode"></param>
        /// <param name="times"></param>
        private void UpdateMixerList(int jobID, string mixerCode, int times)
        {
            // Passes the mixer job's ID, code and count straight to the status window, on
            // whichever thread the dispatcher calls this from.
            this.frmJobStatus.UpdateMixerList(jobID, mixerCode, times);
        }

        /// <summary>
        /// Exit confirmation
        /// </summary>
        public bool GetFrmMessageTextResult()
        {
            // Returns true only when the user presses OK in the mixer-not-finished dialog. Any
            // other way of closing it returns false.
            frmMixerMessageText = new FrmMixerMessageText(this.sysJobDispatch.LocaleID);
            frmMixerMessageText.MessageText = jobFrmMessageLanguage.MixerJobNotEnd_text;
            return (DialogResult.OK == frmMixerMessageText.ShowDialog()) ? true : false;
        }

        public void ShowCloseRemindText()
        {
            // Shows the modal text saying the mixer job cannot be ended, with no owner window.
            this.frmMessageText = new FrmMessageText(this.sysJobDispatch.LocaleID);
            this.frmMessageText.MessageText = jobFrmMessageLanguage.MixerJobCannotbeEnd_text;
            this.frmMessageText.ShowDialog();
        }
        #endregion
    }
}
