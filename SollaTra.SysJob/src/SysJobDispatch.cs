/*
 * Runs dispenser jobs (dispense, purge, nozzle clean, refill, agitation, reset, back-flow) one at
 * a time from a static job queue. On integrated machines it also runs a second queue of mixer jobs
 * on a background thread. Each Add method gives the job the next JobID and Sequence, enqueues it
 * and calls JobManage. When busyIdle is false, JobManage looks at sysJobQueue.Next(true), may
 * first queue refill or nozzle-clean jobs, and starts JobBegin on a new thread. JobBegin marks the
 * dispenser busy, raises the begin event and hands the job to the driver; the driver's completion
 * events return through the *Deal handlers, which re-raise them as job events and call
 * BeginNextJob to mark the job done and loop back into JobManage. The flag mixerJobState passes
 * the machine between the two sides: JobBegin waits while it is true, and MixerJobBegin polls
 * mixers only while it is true.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using SollaTra.Drivers ;
using SollaTra.Systems.Configuration ;
using SollaTra.Systems ;
using SollaTra.Language;

namespace SollaTra.SysJob
{
    /// <summary>
    /// 职责：提供机芯队列状态管理功能   
    /// </summary>
    public class SysJobDispatch :  ISysJobDispatch
    {   
        #region 变量定义

        /// <summary>
        /// DispenserDriver相关配置文件路径
        /// </summary>
        public static string ConfigPath = "\\Config";
        /// <summary>
        /// The constructor appends this to ConfigPath and to the parent folder of the application's
        /// startup folder, so the job settings are read from "Config\JobConfig.xml" one level above
        /// the executable.
        /// </summary>
        public static string JobConfigPath = "\\JobConfig.xml";

        /// <summary>
        /// Set by InitializeIDSM to the same path it passes to the driver's StartInit; nothing else
        /// in this class reads it.
        /// </summary>
        public string strDriverConfigFile = string.Empty;

        /// <summary>
        /// IDD中得到配方视图中任务个数
        /// </summary>
        /// <returns>队列中任务个数</returns>
        public delegate int GetDispenserViewItemCount();
        /// <summary>
        /// MixerJobBegin calls this while it polls mixers. A result above zero makes the mixer
        /// thread clear mixerJobState and hand the machine back to the dispenser side; zero or less
        /// lets the mixer thread keep it.
        /// </summary>
        public GetDispenserViewItemCount GetViewItemCountCallBack;

        /// <summary>
        /// IDD中更新混色任务
        /// </summary>
        public delegate void UpdateMixerJob(int jobID,string mixerCode,int times);
        /// <summary>
        /// Invoked by DoUpdateMixerInfo, which the driver reaches through UpdateMixerInfoCallBack,
        /// with the mixer code looked up in mixerControls for the reported index.
        /// </summary>
        public UpdateMixerJob updateMixerJobCallBack ;

        public delegate void SetMixerGroupInfo();   
        public SetMixerGroupInfo SetMixerGroupInfoCallBack;   

        public delegate void SetMixerRemindInfoNull();   
        public SetMixerRemindInfoNull SetMixerRemindInfoNullCallBack;   

        #endregion 变量定义
        #region 动作
                
        #region ClearMixerDone
        
        /// <summary>
        /// Raised from the mixer thread when a mixer reports the job at its MixingIndex as
        /// finished. It fires while syncPort is held, so handlers run on that thread with the lock
        /// taken.
        /// </summary>
        public event OnClearMixersHandler OnClearMixerEvent;
        /// <summary>
        /// Every private raiser in this region follows the same shape: it checks for subscribers
        /// and passes the sender and arguments through unchanged, so the event carries whatever the
        /// calling handler built.
        /// </summary>
        private void OnClearMixerDone(object sender, JobEventArgs e)
        {
            if(this.OnClearMixerEvent != null)
            {
                this.OnClearMixerEvent(sender,e);
            }
        }
        #endregion

        #region JobBeginDone
        /// <summary>
        /// JobBegin raises this on its own worker thread after busyIdle is set and
        /// CompletedPercentage is 10, but before the job is handed to the driver. If a handler
        /// changes the queue so that a different job is at the head, JobBegin returns without
        /// starting the job.
        /// </summary>
        public event OnJobBeginDoneHandler OnJobBeginDoneEvent;
        private void OnJobBeginDone(object sender, JobEventArgs e)
        {
            if(this.OnJobBeginDoneEvent != null)
            {
                this.OnJobBeginDoneEvent(sender, e);
            }
        }
        #endregion

        #region InitializeDone
        /// <summary>
        /// 初始状态完成
        /// </summary>
        public event OnInitializeDoneHandler OnInitializeDoneEvent;
        /// <summary>
        /// InitDoneDeal raises this after it updates initilized, so handlers already see the result
        /// through Initilized.
        /// </summary>
        private void OnInitializeDone(object sender, BaseEventArgs e)
        {
            if(this.OnInitializeDoneEvent != null)
            {
                this.OnInitializeDoneEvent(sender, e);
            }
        }
        #endregion

        #region ShutDownDone
        /// <summary>
        /// 关闭机芯状态完成
        /// </summary>
        public event OnShutDownDoneHandler OnShutDownDoneEvent;
        private void OnShutDownDone(object sender, BaseEventArgs e)
        {
            if(this.OnShutDownDoneEvent != null)
            {
                this.OnShutDownDoneEvent (sender, e);
            }
        }
        #endregion

        #region ResetDone
        /// <summary>
        /// 机芯复位状态完成
        /// </summary>
        public event OnResetDoneHandler OnResetDoneEvent;
        /// <summary>
        /// ResetDoneDeal raises this before it calls BeginNextJob, so handlers still see the reset
        /// job as the active one.
        /// </summary>
        private void OnResetDone(object sender, JobEventArgs e)
        {
            if(this.OnResetDoneEvent != null)
            {
                this.OnResetDoneEvent (sender, e);
            }
        }
        #endregion

        #region DispenserMoveToCleaningPositionDone
        /// <summary>
        /// Only reports that the head reached the cleaning position for a single-channel clean job.
        /// The job stays busy until the driver's CleanNozzleDone event reaches
        /// CleanNozzlesDoneDeal.
        /// </summary>
        public event OnDispenserMoveToCleaningPositionDoneHandler OnDispenserMoveToCleaningPositionDoneEvent;

        private void OnDispenserMoveToCleaningPositionDone(object sender, JobEventArgs e)
        {
            if(this.OnDispenserMoveToCleaningPositionDoneEvent != null)
            {
                this.OnDispenserMoveToCleaningPositionDoneEvent(sender,e);
            }
        }
        #endregion

        #region CleanNozzlesDone
        /// <summary>
        /// 机芯通道清洗状态完成
        /// </summary>
        public event OnCleanNozzlesDoneHandler OnCleanNozzlesDoneEvent;
        private void OnCleanNozzlesDone(object sender, JobEventArgs e)
        {
            if(this.OnCleanNozzlesDoneEvent != null)
            {
                this.OnCleanNozzlesDoneEvent(sender, e);
            }
        }
        #endregion

        #region PurgeProgress
        /// <summary>
        /// 机芯排出状态进度
        /// </summary>
        public event OnPurgeProgressHandler OnPurgeProgressEvent;
        /// <summary>
        /// Raised once for each progress report during a purge, carrying the canister id and
        /// whether that canister finished; PurgeProgressDeal has already added that canister's
        /// share to the job percentage.
        /// </summary>
        private void OnPurgeProgress(object sender, JobPurgeProgressEventArgs e)
        {
            if(this.OnPurgeProgressEvent != null)
            {
                this.OnPurgeProgressEvent(sender, e);
            }
        }
        #endregion
        
        #region PurgeDone
        /// <summary>
        /// 机芯排出状态完成
        /// </summary>
        public event OnPurgeDoneHandler OnPurgeDoneEvent;
        /// <summary>
        /// Single-channel, all-channel and smart purge completions all come through this one event,
        /// so handlers cannot tell the three apart by event.
        /// </summary>
        private void OnPurgeDone(object soure, JobEventArgs e)
        {
            if(this.OnPurgeDoneEvent != null)
            {
                this.OnPurgeDoneEvent(soure, e);
            }
        }
        #endregion

        #region SureHintInfoEvent
        public event OnSureHintInfoHandler OnSureHintInfoEven;
        #endregion

        #region MoveToFillPositionDone
        /// <summary>
        /// 机芯移动到加料位置状态完成
        /// </summary>
        public event OnDispenserMoveToFillPositionDoneHandler OnDispenserMoveToFillPositionDoneEvent;

        /// <summary>
        /// Raised when the head reaches the fill position, after the job is set to 50 percent. The
        /// refill job only completes on the driver's FinishRefillDone event.
        /// </summary>
        private void OnDispenserMoveToFillPositionDone(object source, JobEventArgs e)
        {
            if(this.OnDispenserMoveToFillPositionDoneEvent != null)
            {
                this.OnDispenserMoveToFillPositionDoneEvent(source, e);
            }          
        }
        #endregion

        #region RefillDone
        /// <summary>
        /// 机芯通道加料状态完成
        /// </summary>
        public event OnRefillDoneHandler OnRefillDoneEvent;
        private void OnRefillDone(object soure, JobEventArgs e)
        {
            if(this.OnRefillDoneEvent != null)
            {
                this.OnRefillDoneEvent(soure, e);
            }
        }
        #endregion

        #region CanisterEmpty
        /// <summary>
        /// 混色器空状态
        /// </summary>
        public event OnCanisterEmptyHandler OnCanisterEmptyEvent;
        /// <summary>
        /// The arguments carry component ids, not canister ids: CanisterEmptyDeal maps the driver's
        /// canister list first and drops canisters it cannot find.
        /// </summary>
        private void OnCanisterEmpty(object source, JobCanisterEmptyEventArgs e)
        {
            if(this.OnCanisterEmptyEvent != null)
            {
                this.OnCanisterEmptyEvent (source, e);
            }
        }
        #endregion

        #region CanisterWarningLevel
        /// <summary>
        /// 混色器空报警状态
        /// </summary>
        public event OnCanisterWarningLevelHandler OnCanisterWarningLevelEvent;
        /// <summary>
        /// As with the empty event, the ids here are component ids mapped by
        /// CanisterWarningLevelDeal, joined with commas.
        /// </summary>
        private void OnCanisterWarningLevel(object source,JobCanisterWarningEventArgs e)
        {
            if(this.OnCanisterWarningLevelEvent  != null)
            {
                this.OnCanisterWarningLevelEvent (source, e);
            }
        }
        #endregion

        #region DispenserLogEntry
        /// <summary>
        /// 机芯日志状态
        /// </summary>
        public event OnDispenserLogEntryHandler OnDispenserLogEntryEvent;
        private void OnDispenserLogEntry(object source,DispenserLogEntryEventArgs e)
        {
            if(this.OnDispenserLogEntryEvent != null)
            {
                this.OnDispenserLogEntryEvent (source, e);
            }
        }
        #endregion

        #region DialogShow
        /// <summary>
        /// 机芯对话框显示状态
        /// </summary>
        public event OnDialogShowHandler OnDialogShowEvent;
        /// <summary>
        /// Raised only while a job is active on the dispenser; driver dialogs with no active job
        /// are not forwarded.
        /// </summary>
        private void OnDialogShow(object source, JobDialogShowEventArgs e)
        {
            if(this.OnDialogShowEvent != null)
            {
                this.OnDialogShowEvent (source, e);
            }
        }
        #endregion

        #region DialogClose
        /// <summary>
        /// 机芯对话框关闭状态
        /// </summary>
        public event OnDialogCloseHandler OnDialogCloseEvent;
        /// <summary>
        /// Unlike the show event, this is raised even with no active job; JobID is then 0.
        /// </summary>
        private void OnDialogClose(object source, JobDialogCloseEventArgs e)
        {
            if(this.OnDialogCloseEvent != null)
            {
                this.OnDialogCloseEvent(source, e);
            }
        }
        #endregion

        #region DispenseProgress
        /// <summary>
        /// 机芯混色进度状态
        /// </summary>
        public event OnDispenseProgressHandler OnDispenseProgressEvent;
        /// <summary>
        /// DispenseProgressDeal raises this after it has written the dispensed amount and the new
        /// CompletedPercentage into the job, so handlers can read both from the queue.
        /// </summary>
        private void OnDispenseProgress(object source, JobDispenseProgressEventArgs e)
        {
            if(this.OnDispenseProgressEvent != null)
            {
                this.OnDispenseProgressEvent(source, e);
            }
        }
        #endregion

        #region DispenseDone
        /// <summary>
        /// 机芯混色状态完成
        /// </summary>
        public event OnDispenseDoneHandler OnDispenseDoneEvent;
        /// <summary>
        /// Raised only when the dispense step fails. A successful dispense goes straight on to
        /// StartFinishDispense and is reported through OnFinishDispenseDoneEvent.
        /// </summary>
        private void OnDispenseDone(object source, JobEventArgs e)
        {
            if(this.OnDispenseDoneEvent != null)
            {
                this.OnDispenseDoneEvent(source, e);
            }
        }
        #endregion

        #region FinishDispenseDone
        /// <summary>
        /// 机芯结束混色状态完成
        /// </summary>
        public event OnFinishDispenseHandler OnFinishDispenseDoneEvent;
        /// <summary>
        /// Public, so code outside the driver flow can raise the finish event as well;
        /// FinishDispenseDoneDeal raises it before it calls BeginNextJob.
        /// </summary>
        public void OnFinishDispenseDone(object source, JobEventArgs e)
        {
            if(this.OnFinishDispenseDoneEvent != null)
            {
                this.OnFinishDispenseDoneEvent(source, e);
            }
        }
        #endregion

        #region QueueChanged
        /// <summary>
        /// 机芯队列变化
        /// </summary>
        public event OnQueueChangedHandler OnQueueChangedEvent;
        /// <summary>
        /// Raised after each enqueue by the purge, clean, refill, back-flow, reset and dispense Add
        /// methods and when JobManage inserts a nozzle-clean job. The four agitation Add methods do
        /// not raise it.
        /// </summary>
        private void OnQueueChanged()
        {
            if(this.OnQueueChangedEvent != null)
            {
                this.OnQueueChangedEvent();
            }
        }
        #endregion

        #region OnSmartPurge
        /// <summary>
        /// 机芯智能排出状态
        /// </summary>
        public event OnSmartPurgeHandler OnSmartPurgeEvent;
        /// <summary>
        /// Forwarded by SmartPugureDeal only when the job configuration's G_SmartPurge is 0.
        /// </summary>
        private void OnSmartPurge(object source, System.EventArgs e)
        {
            if(this.OnSmartPurgeEvent != null)
            {
                this.OnSmartPurgeEvent(source,e);
            }
        }
        #endregion

        #region OnGiveMouthJamEvent
        /// <summary>
        /// DispenserEventSubscibe subscribes SysJobDispatch_OnGiveMouthJamEvent to this event, so
        /// raising it with a canister number queues a nozzle-clean job for that canister.
        /// </summary>
        public event OnGivesMouthJamHandler OnGiveMouthJamEvent;
        void SysJobDispatch_OnGiveMouthJamEvent(int canisterID)
        {
            // AddNozzlesCleanJob throws UnInitilizedException before initialisation, so raising
            // the jam event that early throws out to whoever raised it.
            this.AddNozzlesCleanJob(Convert.ToString(canisterID));
        }
        #endregion
        
        #region BackFlow
        /// <summary>
        /// 机芯回吸状态完成
        /// </summary>
        public event OnBackFlowDoneHandler OnBackFlowEvent;
        private void OnBackFlow(object source,JobEventArgs e)
        {
            if(this.OnBackFlowEvent !=null)
            {
                this.OnBackFlowEvent(source,e);
            }
        }
        #endregion
        #endregion
        #region 属性

        /// <summary>
        /// Starts at 0. JobManage sets it to 1 when a dispense job's canister reports jam state 1;
        /// nothing in this class sets it back.
        /// </summary>
        public int MovePositionState
        {
            get 
            {
                return this.movePositionState;
            }

        }

        /// <summary>
        /// JobID of the last jtDispense job JobManage looked at before starting it. It is set
        /// whether or not a nozzle-clean job was queued for that job.
        /// </summary>
        public int CancelDispenserJobID
        {
            get 
            {
                return this.cancelDispenserJobID;
            }
        }

        /// <summary>
        /// 检查机芯是否初始化	
        /// </summary>
        public bool Initilized
        {
            // True only after the driver's InitDone event arrives with ResultCode 0; a later
            // failing InitDone sets it back to false.
            get
            {
                return this.initilized;
            }
        }

        /// <summary>
        /// 机芯队列
        /// </summary>
        public ISysJobQueue JobQueue
        {
            get 
            {
                // The queue is static and so shared by every instance, but each constructor
                // replaces it with an empty queue in InitData.
                return sysJobQueue;
            }
        }

        /// <summary>
        /// 机芯驱动  
        /// </summary>
        public IDispenser Dispenser
        {
            get
            {
                // The driver is created once in the constructor and its events are wired there, so
                // this reference stays the same for the life of the object.
                return dispenserDriver;
            }
        }

        /// <summary>
        /// 语言
        /// </summary>
        public int LocaleID
        {
            get 
            {
                return localeID;
            }
            // Stores the value only; jobLanguage and langUnInitilized keep the language chosen
            // when InitLanguage last ran.
            set
            {
                localeID = value;
            }
        }
        /// <summary>
        /// IDD界面中权限解除开户状态
        /// </summary>
        public int IDDConfigUserLevel
        {
            // Write-only; ShowDispenserConfig passes the stored level to the driver's config
            // editor, and the level is 0 until this is set.
            set
            {
                iDDConfigUserLevel = value;
            }
        }

        /// <summary>
        /// 混色器忙碌状态
        /// </summary>
        public bool BusyDispenser
        {
            // Reads and writes busyIdle, the flag that JobManage and JobBegin use to decide
            // whether a job may start. Setting it to true stops JobManage from starting anything,
            // and setting it to false lets the next JobManage call start a job.
            get 
            {
                return this.busyIdle;
            }

            set
            {
                busyIdle = value;
            }
        }

        /// <summary>
        /// 得到机芯驱动类型
        /// </summary>
        public DispenserProtocol DispenserProto
        {
            get
            {
                // Read from the driver on each call; CheckColorForRefill switches on it once per
                // ingredient.
                return dispenserDriver.DispenserType;
            }
        }
        #endregion

        #region 操作   
                
        /// <summary>
        /// 初始化语言
        /// </summary>
        public void InitLanguage(int languageID)
        {
            // Sets the language on the object returned by PublicLanguage.Instance, and builds the
            // JobLanguage whose texts appear in the exceptions and messages here. The
            // un-initialised text is cached because every UnInitilizedException thrown by this
            // class uses it.
            this.languagePublic = PublicLanguage.Instance();
            this.languagePublic.LanguageID = languageID;
            this.jobLanguage = new JobLanguage (languageID);
            this.langUnInitilized = this.jobLanguage.UnInitilized;
        }

        #region 初始化信号机
        /// <summary>
        /// 初始化信号机
        /// </summary>
        /// <param name="DriverConfigFile"></param>
        public void InitializeIDSM(string DriverConfigFile)
        {
            // Must follow the constructor, which creates dispenserDriver. Initilized only becomes
            // true later, when the driver's InitDone event reaches InitDoneDeal with ResultCode 0,
            // so Add methods can still throw right after this returns.
            strDriverConfigFile = DriverConfigFile;           
            dispenserDriver.StartInit(DriverConfigFile);      
            busyIdle = false;
            // mixerControls is read after StartInit and is later indexed by the mixer index the
            // driver reports, both here and in DoUpdateMixerInfo.
            mixerControls = dispenserDriver.MixerInfo;
            // The mixer thread is created here and started below by StartMixingThread on a
            // dispenser-mixer machine.
            mixerThread = new Thread(new ThreadStart(MixerJobBegin));

            lock (syncPort)
            {
                mixerJobState = false;
            }
            
            //进入一体机模式
            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1 && this.dispenserDriver.GetDispenserID() != "A6")
            {
                // On an integrated machine, unless GetDispenserID returns "A6", the mixer thread
                // starts with control of the machine. Any JobBegin waits until the mixer thread
                // clears mixerJobState.
                lock (syncPort)
                {
                    mixerJobState = true;
                }
                Thread.Sleep(0);
            }
            // StartMixingThread starts the new thread only when IntegratedControl is 1; otherwise
            // mixerThread is created but never started.
            StartMixingThread();
            
         }

        #endregion

        #region 开始混色线程
        /// <summary>
        /// Body of the mixer thread; it loops until mixerThreadState is false. In each round it
        /// marks finished mixers as done, stops if no mixer job is pending or processing, polls the
        /// mixers, starts mixing for jobs whose dispense job is done, and then decides which side
        /// owns the machine. On exit it sets autoEvents so that a caller blocked in
        /// autoEvents.WaitOne can go on.
        /// </summary>
        private void MixerJobBegin()
        {
            while (mixerThreadState)
            {
                if (this.mixerJobState == false)
                {
                    // While the dispenser side owns the machine, the thread checks the flag again
                    // every 500 ms.
                    Thread.Sleep(500);
                }
                else
                {                       
                    lock (syncPort)
                    {                            
                        // First sweep. A job left at jsMixingPolling goes back to jsPending so
                        // Next(true) can offer it again. Any other live job is done once
                        // GetMixersStateByCode returns true for its MixingIndex, and then
                        // OnClearMixerEvent fires.
                        for (int i = 0; i < sysMixerJobQueue.Count; i ++)
                        {
                            if (sysMixerJobQueue[i].State != EnumJobState.jsCancelled &&
                                sysMixerJobQueue[i].State != EnumJobState.jsSuspended &&
                                sysMixerJobQueue[i].State != EnumJobState.jsDone)
                            {
                                if (sysMixerJobQueue[i].State == EnumJobState.jsMixingPolling)
                                {
                                    sysMixerJobQueue[i].State = EnumJobState.jsPending;
                                }
                                else
                                {
                                    if (this.dispenserDriver.GetMixersStateByCode(Convert.ToInt32(sysMixerJobQueue[i].GetAttribute("MixingIndex"))))
                                    {
                                        JobEventArgs e = new JobEventArgs(sysMixerJobQueue[i].JobID, 0, "");
                                        sysMixerJobQueue[i].State = EnumJobState.jsDone;
                                        this.OnClearMixerDone(this, e);
                                    }
                                }
                            }                                
                        }
                    }

                    // With no pending or processing mixer job, the thread hands the machine to the
                    // dispenser side and goes back to its 500 ms idle wait.
                    if (CheckMixerJobQueue() == false) //所有的混色任务都已经做完
                    {
                        mixerJobState = false;
                        Thread.Sleep(0);
                        continue;
                    }

                    try
                    {
                        // AbortJob, JobManage and the Add methods can clear mixerJobState from
                        // other threads between these steps, so the flag is checked again before
                        // and after polling.
                        if (this.mixerJobState == false)
                        {
                            continue;
                        }
                                             
                        int count = dispenserDriver.PollingMixers();
                        // If the poll finds no mixer, the machine goes back to the dispenser side
                        // only when the view still lists jobs; otherwise the loop starts again at
                        // once with mixerJobState still true.
                        if (count <= 0)
                        {
                            if (GetViewItemCountCallBack() > 0)
                            {
                                mixerJobState = false;
                                Thread.Sleep(0);
                            }
                            continue;
                        }
                        
                        if (this.mixerJobState == false)
                        {
                            continue;
                        }
                        lock (syncPort)
                        {
                            // Second sweep, the same rules as the first, run after PollingMixers
                            // so that mixers finished during the poll are marked done before new
                            // mixing starts.
                            for (int i = 0; i < sysMixerJobQueue.Count; i++)
                            {
                                if (sysMixerJobQueue[i].State != EnumJobState.jsCancelled &&
                                    sysMixerJobQueue[i].State != EnumJobState.jsSuspended &&
                                    sysMixerJobQueue[i].State != EnumJobState.jsDone)
                                {
                                    if (sysMixerJobQueue[i].State == EnumJobState.jsMixingPolling)
                                    {
                                        sysMixerJobQueue[i].State = EnumJobState.jsPending;
                                    }
                                    else
                                    {
                                        if (this.dispenserDriver.GetMixersStateByCode(Convert.ToInt32(sysMixerJobQueue[i].GetAttribute("MixingIndex"))))
                                        {
                                            JobEventArgs e = new JobEventArgs(sysMixerJobQueue[i].JobID, 0, "");
                                            sysMixerJobQueue[i].State = EnumJobState.jsDone;
                                            this.OnClearMixerDone(this, e);
                                        }
                                    }
                                }                                
                            }
                        }

                        // Each pass sets the offered job to jsMixingPolling or jsProcessing. The
                        // first sweep of the next round turns jsMixingPolling back into jsPending,
                        // so a job that cannot start yet is offered again next time.
                        while (sysMixerJobQueue.Next(true) != null)
                        {
                            ISysJobInfo jobInfo = sysMixerJobQueue.Next(true);
                            // The linked dispense job is the one JobManage stored in
                            // RelationJobID; mixing begins only once that dispense job is jsDone.
                            ISysJobInfo sysJob = sysJobQueue.JobByID(jobInfo.RelationJobID);
                            if (sysJob.State != EnumJobState.jsDone)
                            {
                                jobInfo.State = EnumJobState.jsMixingPolling;
                            }
                            else
                            {
                                int mixerMachineDialogBox = dispenserDriver.GetMixerMachineDialogBox();
                                int mixerParam = dispenserDriver.GetMixerParams();
                                
                                double dWeight = 0;
                                // MixingWeight is jobLanguage.UnKnown when the dispense job's
                                // CanSize had no ";" after its first character. The weight then
                                // passed to StartMixing is 0.
                                if (jobInfo.GetAttribute("MixingWeight") != jobLanguage.UnKnown)
                                {
                                    dWeight = Math.Round(Convert.ToDouble(jobInfo.GetAttribute("MixingWeight")), 2);
                                }

                                // gMixerIndex holds the index last passed to DoUpdateMixerInfo,
                                // which the driver calls through UpdateMixerInfoCallBack. It is
                                // written to the job as both MixingCode and MixingIndex, and the
                                // sweeps query the mixer by that index.
                                if (dispenserDriver.StartMixing(mixerMachineDialogBox, jobInfo.JobID, dWeight, mixerParam, mixerControls))
                                {
                                    jobInfo.State = EnumJobState.jsProcessing;
                                    jobInfo.SetAttribute("MixingCode", mixerControls[gMixerIndex].MixerCode);
                                    jobInfo.SetAttribute("MixingIndex", gMixerIndex.ToString());
                                    SollaTra.Systems.Log.ApplicationLog.WriteLog("C:\\log.txt", "StartMixing:........................" + gMixerIndex.ToString());
                                }
                                else
                                {
                                    // A refused start is left at jsMixingPolling; the first sweep
                                    // of the next round puts it back to pending for another try.
                                    jobInfo.State = EnumJobState.jsMixingPolling;
                                }
                            }
                        }
                        
                        lock (syncPort)
                        {
                            // After starting mixing, the mixer thread keeps the machine only while
                            // the view lists no jobs. Otherwise it clears mixerJobState, and a
                            // JobBegin waiting in its 10 ms loop can go on.
                            if (GetViewItemCountCallBack() <= 0)
                            {
                                mixerJobState = true;
                            }
                            else
                            {
                                mixerJobState = false;
                                Thread.Sleep(0);                               
                            }
                        }                       
                    }
                    catch (JobException)
                    {                       
                        // A JobException skips the rest of this round; any other exception is
                        // swallowed and the loop goes on with the same flags.
                        continue;   //当不能启动任务时，只能跳出                
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // AutoResetEvent.Set releases one waiter, and if none is waiting the signal stays set
            // until the next WaitOne. This lets ShutdownIDSM or an Add method that is replacing
            // the thread go on.
            autoEvents.Set();		
        }

        /// <summary>
        /// 验证任务队列中是否有未完成的任务
        /// </summary>
        /// <returns>完成为 false</returns>
        private bool CheckMixerJobQueue()
        {
            // Returns true at the first pending or processing mixer job, and false for an empty
            // queue or one holding only done, suspended, cancelled or polling jobs.
            for(int i = 0; i < sysMixerJobQueue.Count; i++)  
            {
                if(sysMixerJobQueue[i].State ==EnumJobState.jsPending || sysMixerJobQueue[i].State  == EnumJobState.jsProcessing)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 启动机芯参数设置界面
        public void ShowDispenserConfig()
        {
            // The level is whatever was last assigned through IDDConfigUserLevel, or 0 if it was
            // never set.
            dispenserDriver.ShowConfigEditor(this.iDDConfigUserLevel);
        }
        #endregion

        public void AbortMixerThread(bool state)
        {
            // ShutdownIDSM stops and waits for the mixer thread only while this is true, which is
            // its initial value.
            abortMixerThread = state;
        }
        
        #region 信号机资源释放
        /// <summary>
        /// On integrated machines, when abortMixerThread is true, the loop flag is cleared and the
        /// mixer form closed. WaitOne then blocks until MixerJobBegin sets autoEvents on exit, so
        /// the driver shuts down only after the mixer thread stopped.
        /// </summary>
        public void ShutdownIDSM()
        {
            if(abortMixerThread)
            {
                if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
                {
                    mixerThreadState = false;
                    dispenserDriver.CloseMixerForm();
                    autoEvents.WaitOne();
                }
            }
            dispenserDriver.StartShutdown();
        }
        #endregion
        
        #region 停止混色状态
        public void StopMixerThread()
        {
            if(this.dispenserDriver.GetDriverCfg().IntegratedControl == 1) 
            {
                // Only clears the loop flag and does not wait; the mixer thread leaves after it
                // finishes its current pass.
                mixerThreadState = false;
            }		
        }
        #endregion
        
        #region 检查混色任务队列
        /// <summary>
        /// Returns 0 when the machine is not integrated or nothing is busy. It returns 1 when a
        /// dispenser job is processing, 3 when a pending dispense job meets a live mixer job, and 2
        /// when only mixer jobs are pending or processing. Jobs are checked in queue order: with a
        /// pending dispense job first, a processing purge second and a pending mixer job, the first
        /// item already returns 3.
        /// </summary>
        public  int TestMixerQueue()
        {
            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (sysJobQueue.Count > 0)
                {
                    for (int i = 0; i < sysJobQueue.Count; i++)
                    {
                        if (sysJobQueue[i].State == EnumJobState.jsProcessing)
                        {
                            return 1;
                        }

                        if (sysJobQueue[i].State == EnumJobState.jsPending && sysJobQueue[i].JobType == EnumJobType.jtDispense)
                        {
                            for (int j = 0; j < sysMixerJobQueue.Count; j++)
                            {
                                if (sysMixerJobQueue[j].State == EnumJobState.jsProcessing ||
                                    sysMixerJobQueue[j].State == EnumJobState.jsPending)
                                {
                                    return 3;
                                }
                            }
                        }

                    }
                }

                if (sysMixerJobQueue.Count > 0)
                {
                    for (int i = 0; i < sysMixerJobQueue.Count; i++)
                    {
                        if (sysMixerJobQueue[i].State == EnumJobState.jsProcessing ||
                            sysMixerJobQueue[i].State == EnumJobState.jsPending)
                        {
                            return 2;
                        }
                    }
                } 
            }
               
            return 0;
        }
        #endregion
               
        #region 添加机芯清洗任务清洗
        /// <summary>
        /// 添加机芯的清洗通道的任务
        /// </summary>
        public void AddPurgeAllJob()
        {
            // jobID and jobSequence always rise together by one. Both start from the G_JobID and
            // G_JobSequence values in the job configuration, so every queued job gets the next
            // unused id.
            if(!Initilized)
            {
                throw new UnInitilizedException(ToString(),langUnInitilized);
            }
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtPurgeAllChannels;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pPrimary;
            
            sysJobQueue.Add(jobInfo);
            this.OnQueueChanged();

            // If the mixer thread owns the machine, it is replaced: both flags are cleared,
            // WaitOne waits for the old thread to set autoEvents on exit, and a fresh thread is
            // started. The new thread starts with mixerJobState false, so it idles until
            // BeginNextJob or an empty-queue JobManage gives it the machine.
            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            // JobManage starts a job only when busyIdle is false; otherwise this job waits in the
            // queue until BeginNextJob runs JobManage again.
            JobManage();
        }
        #endregion
        #region 添加机芯智能清洗任务清洗
        /// <summary>
        /// Queues a jtPurgeSmartChannels job; JobBegin calls StartPurgeSmart for it, and
        /// PurgeSmartDoneDeal completes it. The integrated-machine restart below follows
        /// AddPurgeAllJob.
        /// </summary>
        public void AddPurgeSmartJob()
        {
            if (!Initilized)
            {
                throw new UnInitilizedException(ToString(), langUnInitilized);
            }
            jobID++;
            jobSequence++;
            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtPurgeSmartChannels;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pPrimary;

            sysJobQueue.Add(jobInfo);
            this.OnQueueChanged();

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        #endregion
        /// <summary>
        /// The canister id is stored as given; JobBegin passes it to StartPurge, and a missing
        /// attribute makes JobBegin suspend the job.
        /// </summary>
        public void AddPurgeSingleJob(string CanisterID)
        {
            if(!Initilized)
            {
                throw new UnInitilizedException(ToString(),langUnInitilized);
            }
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtPurgeSingleChannels;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pPrimary;

            jobInfo.AddAttribute("CanisterID",CanisterID);
            
            sysJobQueue.Add(jobInfo);
            this.OnQueueChanged();

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        #endregion

        #region 添加机芯开喷嘴清洗任务
        /// <summary>
        /// Queues a jtCleanSingleChannels job at primary priority. JobBegin sends it to
        /// StartMoveToCleaningPosition, and it completes only when CleanNozzleDone arrives.
        /// </summary>
        public void AddNozzlesCleanJob(string CanisterID)
        {
            if(!Initilized)
            {
                throw new UnInitilizedException(ToString(),langUnInitilized);
            }
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtCleanSingleChannels;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pPrimary;

            jobInfo.AddAttribute("CanisterID",CanisterID);
            
            sysJobQueue.Add(jobInfo);
            this.OnQueueChanged();

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        #endregion

        #region 添加机芯通道喷头补料任务
        /// <summary>
        /// JobBegin sends this job's canister to StartMoveToFillPosition;
        /// MoveToFillPositionDoneDeal shows 50 percent, and FinishRefillDoneDeal completes it.
        /// </summary>
        public void AddRefillCanisterJob(string CanisterID)
        {
            if(!Initilized)
            {
                throw new UnInitilizedException(ToString(),langUnInitilized);
            }
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtRefillCanister;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pPrimary;
            
            jobInfo.AddAttribute("CanisterID",CanisterID);
            
            sysJobQueue.Add(jobInfo);
            this.OnQueueChanged();

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        #endregion

        #region 添加机芯回吸任务
        public void AddBackFlowJob(string CanisterID)
        {
            if(!Initilized)
            {
                throw new UnInitilizedException(ToString(),langUnInitilized);
            }
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtBackFlow;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pPrimary;
            
            //CanisterID以","号分隔
            jobInfo.AddAttribute("CanisterID",CanisterID);
            
            sysJobQueue.Add(jobInfo);
            this.OnQueueChanged();

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        #endregion

        #region 添加机芯最后加料任务

        /// <summary>
        /// CheckColorForRefill uses this overload. For canisters 2, 5 and 7, jobs 2 and 5 are
        /// queued at secondary priority with no further action, and 7 gets tertiary priority and
        /// the one JobManage call.
        /// </summary>
        public void AddRefillCanisterJob(string CanisterID,bool lastOne)
        {
            if(!Initilized)
            {
                throw new UnInitilizedException(ToString(),langUnInitilized);
            }
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtRefillCanister;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            
            // The earlier refill jobs only raise OnQueueChanged; only the last one runs the
            // mixer-thread restart and JobManage, so a batch is started once.
            if(lastOne == false)
            {
                jobInfo.Priority = EnumPriority.pSecondary;
                jobInfo.AddAttribute("CanisterID",CanisterID);
                sysJobQueue.Add(jobInfo);
                this.OnQueueChanged();
            }
            else
            {
                jobInfo.Priority = EnumPriority.pTertiary;
                jobInfo.AddAttribute("CanisterID",CanisterID);
                sysJobQueue.Add(jobInfo);
                
                this.OnQueueChanged();                

                if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
                {
                    if (mixerJobState == true)
                    {
                        mixerJobState = false;
                        mixerThreadState = false;
                        autoEvents.WaitOne();
                        mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                        mixerThreadState = true;
                        mixerThread.Start();
                    }
                }
                JobManage();
            }
        }
        #endregion

        #region 机芯启动振荡开始任务
        /// <summary>
        /// Unlike the purge and refill methods it has no Initilized check and raises no
        /// OnQueueChanged. The job is tertiary priority, and JobBegin finishes it straight away
        /// because agitation has no completion event.
        /// </summary>
        public void AddStartAgitationJob()
        {
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtStartAgitate;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pTertiary;
            
            sysJobQueue.Add(jobInfo);

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    // Only the two agitation overloads without a channel list wait 800 ms here
                    // before starting the replacement mixer thread.
                    Thread.Sleep(800);
                    mixerThread.Start();
                }
            }

            JobManage();
        }

        /// <summary>
        /// 启动指定通道的振荡
        /// </summary>
        /// <param name="canisterIDS">通道号</param>
        public void AddStartAgitationJob(string[] canisterIDS)
        {
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtStartAgitate;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pTertiary;
            // The array is stored joined with commas: {"1","4"} becomes "1,4". JobBegin uses the
            // list only on PistonPumpAndInjected and SOT dispensers, where every entry must be a
            // number.
            jobInfo.AddAttribute("CanisterID", String.Join(",", canisterIDS));

            sysJobQueue.Add(jobInfo);

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        #endregion

        #region 机芯关闭振荡任务
        /// <summary>
        /// Same as AddStartAgitationJob without a list, with agitation switched off: no Initilized
        /// check, no queue event, tertiary priority and the 800 ms wait before the mixer thread
        /// restarts.
        /// </summary>
        public void AddStopAgitationJob()
        {
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo =  new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtStopAgitate;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pTertiary;
            
            sysJobQueue.Add(jobInfo);

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    Thread.Sleep(800);
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        /// <summary>
        /// 关闭指定通道的振荡
        /// </summary>
        /// <param name="canisterIDS">通道号</param>
        public void AddStopAgitationJob(string[] canisterIDS)
        {
            jobID ++;
            jobSequence ++;

            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtStopAgitate;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pTertiary;
            // Joined the same way as in the start overload; on other dispenser types JobBegin
            // ignores the list and stops agitation for all channels.
            jobInfo.AddAttribute("CanisterID", String.Join(",", canisterIDS));

            sysJobQueue.Add(jobInfo);

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        #endregion

        #region 机芯复位任务
        /// <summary>
        /// Queues a reset at primary priority without checking Initilized; JobBegin calls
        /// StartReset, and ResetDoneDeal completes it on ResultCode 0.
        /// </summary>
        public void AddResetDispenserJob()
        {
            jobID ++;
            jobSequence ++;
            
            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = EnumJobType.jtDispenserReset;
            jobInfo.JobID = jobID;
            jobInfo.Sequence = jobSequence;
            jobInfo.State = EnumJobState.jsPending;
            jobInfo.Priority = EnumPriority.pPrimary;
            
            sysJobQueue.Add(jobInfo);
            this.OnQueueChanged();

            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                if (mixerJobState == true)
                {
                    mixerJobState = false;
                    mixerThreadState = false;
                    autoEvents.WaitOne();
                    mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                    mixerThreadState = true;
                    mixerThread.Start();
                }
            }

            JobManage();
        }
        #endregion

        #region 添加机芯混色任务
        /// <summary>
        /// 添加机芯混色任务
        /// </summary>
        /// <param name="sysJob">机芯任务</param>
        public void AddSysJob(ISysJobInfo sysJob)
        {                            
            // Queues a dispense job, splitting it into several jobs when one of its doses is
            // larger than its canister can hold. CheckColorForMax throws JobException when an
            // ingredient has no canister, or when a dose is too large and SplitBigColorant is not
            // 1; it returns true only to request the split.
            if (!Initilized)
            {
                throw new UnInitilizedException(ToString(),langUnInitilized);
            }

            if (!CheckColorForMax(sysJob))
            {
                jobID ++;
                jobSequence ++;
                sysJob.JobID = jobID;
                sysJob.Sequence = jobSequence;
                sysJob.State = EnumJobState.jsPending;
                sysJob.Priority = EnumPriority.pPrimary;

                // The caller's object is queued itself, with its JobID, Sequence, State and
                // Priority overwritten.
                sysJobQueue.Add(sysJob);
                this.OnQueueChanged();

                if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
                {
                    if (mixerJobState == true)
                    {
                        mixerJobState = false;
                        mixerThreadState = false;
                        autoEvents.WaitOne();
                        mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                        mixerThreadState = true;
                        mixerThread.Start();
                    }
                }

                JobManage();
            }
            else
            {
                List<ISysJobInfo> itemList = new List<ISysJobInfo>();
                ISysJobInfo jobInfo = null;
                ISysIngredient ingredient = null;
                Random random = null;
                int splitGroupID = 0;

                if (beyondColorantList.Count > 0)
                {
                    // The split is keyed on the oversized colourant that needs the most canister
                    // fills, not on every colourant that exceeded its canister.
                    ICanister canister = dispenserDriver.GetCanisterByComponentId(maxIngredientColorant);
                    // Canister capacity is (MaximumLevel - MinimumLevel) * 1000, rounded to one
                    // decimal. With a maximum of 2.5 and a minimum of 0.5 it is 2000.0, the unit
                    // the doses are compared in.
                    double maxCanWeitht = Math.Round((canister.MaximumLevel - canister.MinimumLevel) * 1000, 1);

                    for (int i = 0; i < sysJob.IngredientCount; i++)
                    {
                        if (sysJob.Ingredients[i].ComponentID == maxIngredientColorant)
                        {
                            // One group id between 10000 and 29999 is set as RelationJobID on
                            // every part. Because it is above 100, JobManage creates no mixer job
                            // for split parts.
                            random = new Random(System.Guid.NewGuid().GetHashCode());
                            splitGroupID = random.Next(10000, 30000);

                            double preferweight = sysJob.Ingredients[i].PreferredAmount;

                            // The dose is cut into full-capacity parts while more than one
                            // capacity remains. With capacity 2000 and a dose of 4500 this gives
                            // 2000, 2000 and a final 500: three parts. A dose of exactly 4000
                            // gives 2000 and 2000: two parts, since the loop test is strictly
                            // greater.
                            while (preferweight - maxCanWeitht > 0)
                            {
                                // CreateJobInfo copies only descriptive attributes, job type and
                                // barcode; the ids, state, priority and ingredients are set here.
                                jobInfo = CreateJobInfo(sysJob);

                                jobID++;
                                jobSequence++;

                                jobInfo.JobID = jobID;
                                jobInfo.Sequence = jobSequence;
                                jobInfo.State = EnumJobState.jsPending;
                                jobInfo.Priority = EnumPriority.pPrimary;
                                jobInfo.RelationJobID = splitGroupID;

                                itemList.Add(jobInfo);

                                //伴色权重大于了缸内权重
                                preferweight = preferweight - maxCanWeitht;

                                ingredient = new SysIngredient();
                                ingredient.ComponentID = sysJob.Ingredients[i].ComponentID;
                                ingredient.MinimumAmount = sysJob.Ingredients[i].MinimumAmount;
                                ingredient.PreferredAmount = maxCanWeitht;
                                ingredient.MaximumAmount = sysJob.Ingredients[i].MaximumAmount;
                                ingredient.Priority = sysJob.Ingredients[i].Priority;
                                ingredient.DispensedAmount = sysJob.Ingredients[i].DispensedAmount;
                                ingredient.AmountUnit = sysJob.Ingredients[i].AmountUnit;
                                jobInfo.AddIngredient(ingredient);                                
                            }

                            // The remainder left after the loop becomes the last part, so the sum
                            // of the part doses equals the original preferred amount.
                            jobInfo = CreateJobInfo(sysJob);

                            jobID++;
                            jobSequence++;

                            jobInfo.JobID = jobID;
                            jobInfo.Sequence = jobSequence;
                            jobInfo.State = EnumJobState.jsPending;
                            jobInfo.Priority = EnumPriority.pPrimary;
                            jobInfo.RelationJobID = splitGroupID;

                            itemList.Add(jobInfo);

                            ingredient = new SysIngredient();
                            ingredient.ComponentID = sysJob.Ingredients[i].ComponentID;
                            ingredient.MinimumAmount = sysJob.Ingredients[i].MinimumAmount;
                            ingredient.PreferredAmount = preferweight;
                            ingredient.MaximumAmount = sysJob.Ingredients[i].MaximumAmount;
                            ingredient.Priority = sysJob.Ingredients[i].Priority;
                            ingredient.DispensedAmount = sysJob.Ingredients[i].DispensedAmount;
                            ingredient.AmountUnit = sysJob.Ingredients[i].AmountUnit;
                            jobInfo.AddIngredient(ingredient);
                            // Only the first ingredient whose ComponentID matches
                            // maxIngredientColorant is split this way; the others are spread in
                            // the next loop.
                            break;
                        }
                    }

                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if (i == 0)
                        { 
                            // The first part is tagged "F", the last "L" and any between "M".
                            // JobBegin passes the tag to the driver as the DispenseJob's
                            // SplitJobOrder.
                            itemList[i].SplitJobOrder = "F";
                        }
                        else if (i == itemList.Count - 1)
                        {
                            itemList[i].SplitJobOrder = "L";
                        }
                        else 
                        {
                            itemList[i].SplitJobOrder = "M";
                        }
                        itemList[i].SplitJob = true;                      

                        // Every other non-zero ingredient goes into the parts in order, each part
                        // taking at most that ingredient's own canister capacity. With 2500 and
                        // capacity 2000 over three parts, F gets 2000, M gets 500, and L gets none
                        // because the remainder reached 0.
                        for (int j = 0; j < sysJob.IngredientCount; j++)
                        {
                            ICanister ingredientCanister = dispenserDriver.GetCanisterByComponentId(sysJob.Ingredients[j].ComponentID);
                            // CheckColorForMax already threw for any ingredient without a
                            // canister, so this lookup finds one for each ingredient.
                            maxCanWeitht = Math.Round((ingredientCanister.MaximumLevel - ingredientCanister.MinimumLevel) * 1000, 1);

                            if (sysJob.Ingredients[j].ComponentID != maxIngredientColorant)
                            {
                                double colorWeight = sysJob.Ingredients[j].PreferredAmount;
                                if (colorWeight != 0)
                                {
                                    if (colorWeight - maxCanWeitht > 0)
                                    {                                       
                                        ingredient = new SysIngredient();
                                        ingredient.ComponentID = sysJob.Ingredients[j].ComponentID;
                                        ingredient.MinimumAmount = sysJob.Ingredients[j].MinimumAmount;
                                        ingredient.PreferredAmount = maxCanWeitht;
                                        ingredient.MaximumAmount = sysJob.Ingredients[j].MaximumAmount;
                                        ingredient.Priority = sysJob.Ingredients[j].Priority;
                                        ingredient.DispensedAmount = sysJob.Ingredients[j].DispensedAmount;
                                        ingredient.AmountUnit = sysJob.Ingredients[j].AmountUnit;
                                        itemList[i].AddIngredient(ingredient);

                                        // The remainder is written back into the caller's sysJob
                                        // ingredient, so the caller's object ends with these
                                        // amounts reduced, down to 0.
                                        sysJob.Ingredients[j].PreferredAmount = sysJob.Ingredients[j].PreferredAmount - maxCanWeitht;
                                        
                                        colorWeight = colorWeight - maxCanWeitht;
                                    }
                                    else 
                                    {
                                        ingredient = new SysIngredient();
                                        ingredient.ComponentID = sysJob.Ingredients[j].ComponentID;
                                        ingredient.MinimumAmount = sysJob.Ingredients[j].MinimumAmount;
                                        ingredient.PreferredAmount = colorWeight;
                                        ingredient.MaximumAmount = sysJob.Ingredients[j].MaximumAmount;
                                        ingredient.Priority = sysJob.Ingredients[j].Priority;
                                        ingredient.DispensedAmount = sysJob.Ingredients[j].DispensedAmount;
                                        ingredient.AmountUnit = sysJob.Ingredients[j].AmountUnit;
                                        itemList[i].AddIngredient(ingredient);
                                        sysJob.Ingredients[j].PreferredAmount = 0;
                                    }
                                }
                            }
                        }
                    }

                    // Each part is queued and followed by JobManage. A part is started only while
                    // busyIdle is false; the rest wait for BeginNextJob.
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        sysJobQueue.Add(itemList[i]);
                        this.OnQueueChanged();
                        JobManage();
                    }                    
                }
            }
        }

        /// <summary>
        /// Copies the formula, collection, product, colour, base and can-size attributes, their
        /// display forms and the barcode, so each split part shows like the original. Attribute
        /// names are used exactly as the rest of the program reads them.
        /// </summary>
        private ISysJobInfo CreateJobInfo(ISysJobInfo info)
        { 
            ISysJobInfo jobInfo = new SysJobInfo();
            jobInfo.JobType = info.JobType;
            jobInfo.AddAttribute("FormlaID",info.GetAttribute("FormlaID"));
            jobInfo.AddAttribute("CollectionCode",info.GetAttribute("CollectionCode"));
            jobInfo.AddAttribute("CollectionName",info.GetAttribute("CollectionName"));
            jobInfo.AddDisplayAttribute("CollectionName", info.GetDisplayAttribute("CollectionName"));
            jobInfo.AddAttribute("ProdCode",info.GetAttribute("ProdCode"));
            jobInfo.AddAttribute("ProdName",info.GetAttribute("ProdName"));
            jobInfo.AddDisplayAttribute("ProdName", info.GetDisplayAttribute("ProdName"));
            jobInfo.AddAttribute("ColorCode",info.GetAttribute("ColorCode"));
            jobInfo.AddAttribute("ColorName",info.GetAttribute("ColorName"));
            jobInfo.AddDisplayAttribute("ColorName", info.GetDisplayAttribute("ColorName"));
            jobInfo.AddAttribute("BaseCode", info.GetAttribute("BaseCode"));
            jobInfo.AddAttribute("BaseName", info.GetAttribute("BaseName"));
            jobInfo.AddDisplayAttribute("BaseName", info.GetDisplayAttribute("BaseName"));
            jobInfo.AddAttribute("CanSize", info.GetAttribute("CanSize"));
            jobInfo.AddDisplayAttribute("CanSize", info.GetDisplayAttribute("CanSize"));
            jobInfo.BarCode = info.BarCode;

            return jobInfo;
        }
        #endregion

        #region ADD加急任务
        /// <summary>
        /// Marks the job secondary priority and queues it as is when no dose is too large. When a
        /// split is needed it is passed to AddSysJob, whose split parts are created at primary
        /// priority with their own new ids.
        /// </summary>
        public void AddHightSysJob(ISysJobInfo sysJob)
        {
            if (!Initilized)
            {
                throw new UnInitilizedException(ToString(), langUnInitilized);
            }
            jobID++;
            jobSequence++;
            sysJob.JobID = jobID;
            sysJob.Sequence = jobSequence;
            sysJob.State = EnumJobState.jsPending;
            //完成优先级为" 加急"
            sysJob.Priority = EnumPriority.pSecondary;

            if (!CheckColorForMax(sysJob))
            {
                sysJobQueue.Add(sysJob);
                this.OnQueueChanged();

                if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
                {
                    if (mixerJobState == true)
                    {
                        mixerJobState = false;
                        mixerThreadState = false;
                        autoEvents.WaitOne();
                        mixerThread = new Thread(new ThreadStart(MixerJobBegin));
                        mixerThreadState = true;
                        mixerThread.Start();
                    }
                }

                JobManage();
                return;
            }
            AddSysJob(sysJob);
        }
        #endregion
        
        #region 验证组分混色最大剂量
        /// <summary>
        /// Rebuilds beyondColorantList on every call and sets maxIngredientColorant to the
        /// oversized ingredient with the largest dose-to-capacity ratio. With A at 3000 against
        /// 2000 (1.5) and B at 5000 against 4000 (1.25), both are listed and A is chosen.
        /// </summary>
        private bool CheckColorForMax(ISysJobInfo sysjob)
        {            
            //验证Sysjob中组份是否大于最大剂量
            int count = sysjob.Ingredients.Count;
            bool beyond = false;
            string BeyondInfo = "";
            beyondColorantList.Clear();
            double maxRatio = 0;
            for (int i = 0; i < count; i++)
            {
                ISysIngredient sysIngredient = sysjob.Ingredients[i];
                // 得到组份对应的驱动组对象
                ICanister canister = dispenserDriver.GetCanisterByComponentId(sysIngredient.ComponentID);
                if (canister == null)
                {
                    throw new JobException(ToString(), jobLanguage.NoCanister);
                }
                //得到组份容器	
                double maxCanVolume = Math.Round((canister.MaximumLevel - canister.MinimumLevel) * 1000, 1);
                if (sysIngredient.PreferredAmount > maxCanVolume)
                {
                    beyondColorantList.Add(sysIngredient.ComponentID);
                    // Each oversized ingredient adds one entry of the form barrel text, canister
                    // id, colon, capacity and "ml", so the exception lists every offending
                    // canister.
                    BeyondInfo += jobLanguage.BarrelsNumber + canister.Id.ToString() + ":" + maxCanVolume.ToString() + "ml ";
                    beyond = true;

                    // maxIngredientColorant is the oversized dose that fills its canister the
                    // most times; the split is keyed on it.
                    if (sysIngredient.PreferredAmount / maxCanVolume > maxRatio)
                    {
                        maxRatio = sysIngredient.PreferredAmount / maxCanVolume;
                        maxIngredientColorant = sysIngredient.ComponentID;
                    }
                }
            }

            if (beyond)// 添加的组份剂量超过最大剂量,这里不发任务
            {
                // With splitting switched off the job is refused outright; with SplitBigColorant
                // equal to 1 the method returns true so AddSysJob splits it instead.
                if (this.dispenserDriver.GetDriverCfg().SplitBigColorant != 1)
                {
                    throw new JobException(ToString(), jobLanguage.BeyandMaxVolume +
                      "\r\n" + BeyondInfo);
                }
                else 
                {
                    return true;
                }
            }
            // Reached only when no dose was too large, so this always returns false.
            return beyond;
        }
        #endregion

        #region 验证组分加料容器容量
        /// <summary>
        /// 验证组分加料容器容量
        /// </summary>
        /// <param name="sysjob"></param>
        /// <returns></returns>
        private bool CheckColorForRefill(ISysJobInfo sysjob)
        {
            // Collects canisters that cannot cover this job's doses and queues one refill job for
            // each. It returns true when it queued any, and JobManage then does not start the
            // dispense job this time. Dispenser protocols other than the two handled below queue
            // nothing and return false.
            int CanisterCount = sysjob.Ingredients.Count;
            ArrayList lstCanisterID = new ArrayList();

            //循环判断组分是否需要加料
            bool NeedRefill = false;
            ISysIngredient sysIngredient = null;
            ICanister Canister = null;
            List<ICanister> CanisterS = null;
            for (int i = 0; i < CanisterCount; i++)
            {
                // Protocols other than PistonPump and PistonPumpAndInjected add no refill jobs here.
                switch (DispenserProto)
                {
                    // Remaining amount is (CurrentLevel rounded to three places - MinimumLevel) *
                    // 1000. At 0.8004 and 0.5 that is 300, so a dose of 350 queues a refill.
                    case DispenserProtocol.PistonPump:
                        {
                            //得到组份对应的加料容器
                            sysIngredient = sysjob.Ingredients[i];

                            //得到组份对应的驱动组对象
                            Canister = dispenserDriver.GetCanisterId(sysIngredient.ComponentID);
                            if (Canister == null)
                            {
                                throw new JobException(ToString(), jobLanguage.NoCanister);
                            }
                            //得到组份对应容器剩余剂量
                            double CanisterIDWeight = (Math.Round(Canister.CurrentLevel, 3) - Canister.MinimumLevel) * 1000;
                            //组份任务剂量大于容量，任务加料
                            if (sysIngredient.PreferredAmount > Math.Round(CanisterIDWeight, 3))
                            {
                                lstCanisterID.Add(Canister.Id);
                            }
                        }
                        break;
                    case DispenserProtocol.PistonPumpAndInjected:
                        {
                            //得到组份对应的加料容器
                            sysIngredient = sysjob.Ingredients[i];
                            // GetCanisterIds may return several canisters for one component; an
                            // empty list throws JobException out through JobManage.
                            CanisterS = dispenserDriver.GetCanisterIds(sysIngredient.ComponentID);
                            if (CanisterS.Count == 0)
                            {
                                throw new JobException(ToString(), jobLanguage.NoCanister);
                            }

                            // For PistonPumpAndInjected, doses below LargeDefineAmount are drawn from one
                            // canister. Refill is requested for the first canister only when none
                            // of the canisters holds more than the dose.
                            if (dispenserDriver.LargeDefineAmount > sysIngredient.PreferredAmount)
                            {
                                // The test is strictly less than, so a canister holding exactly
                                // the dose does not count as enough.
                                bool anyCanisterHoldsDose = false;
                                for (int j = 0; j < CanisterS.Count; j++)
                                {
                                    double CanisterIDWeight = (Math.Round(CanisterS[j].CurrentLevel, 3) - CanisterS[j].MinimumLevel) * 1000;
                                    if (sysIngredient.PreferredAmount < Math.Round(CanisterIDWeight, 3))
                                    {
                                        anyCanisterHoldsDose = true;
                                    }
                                }

                                if (anyCanisterHoldsDose == false)
                                {
                                    lstCanisterID.Add(CanisterS[0].Id);
                                }
                            }
                            else
                            {
                                //组份的通道号如果是空，则返回false 
                                if (CanisterS.Count == 0)
                                {
                                    throw new JobException(ToString(), jobLanguage.NoCanister);
                                }
                                else if (CanisterS.Count == 1)//只有单缸
                                {
                                    // A single canister is compared without rounding CurrentLevel
                                    // first, unlike the piston-pump case.
                                    double CanisterIDWeight = (CanisterS[0].CurrentLevel - CanisterS[0].MinimumLevel) * 1000;
                                    if (sysIngredient.PreferredAmount > Math.Round(CanisterIDWeight, 3))
                                    {
                                        lstCanisterID.Add(CanisterS[0].Id);
                                    }
                                }
                                else //双缸，判断每缸的余量，如果其中一缸的余量小于这个缸所要的权重，则加料
                                {
                                    int byBarrel = dispenserDriver.MaxBarrel;
                                    // The dose is divided by MaxBarrel even when fewer canisters
                                    // exist, and only the first min(MaxBarrel, count) canisters
                                    // are checked. A dose of 900 with MaxBarrel 3 and two
                                    // canisters gives 300 per canister; either one below 300 is
                                    // queued.
                                    double addWeight = sysIngredient.PreferredAmount / dispenserDriver.MaxBarrel;

                                    if (dispenserDriver.MaxBarrel > CanisterS.Count)
                                    {
                                        byBarrel = CanisterS.Count;
                                    }

                                    for (int ii = 0; ii <= byBarrel - 1; ii++)
                                    {
                                        double CanisterIDWeight = (CanisterS[ii].CurrentLevel - CanisterS[ii].MinimumLevel) * 1000;
                                        if (Math.Round(CanisterIDWeight, 3) < addWeight)
                                        {
                                            lstCanisterID.Add(CanisterS[ii].Id);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            //========================任务设置加料容器================
            for (int i = 0; i < lstCanisterID.Count; i++)
            {
                // Only the last canister is passed lastOne true, so the earlier ones are queued
                // quietly and JobManage runs once after the whole batch.
                if (i + 1 == lstCanisterID.Count)
                {
                    AddRefillCanisterJob(lstCanisterID[i].ToString(), true);
                }
                else
                {
                    AddRefillCanisterJob(lstCanisterID[i].ToString(), false);
                }

                NeedRefill = true;
            }
            lstCanisterID.Clear();
            return NeedRefill;
        }
        #endregion

        #region 中断任务
        /// <summary>
        /// 中断任务
        /// </summary>
        /// <param name="jobID">任务号</param>
        public void AbortJob(int jobID)
        {
            // Every exception in the abort path is swallowed, so callers get no sign of a failed
            // abort.
            try       
            {
                ISysJobInfo sysjob = sysJobQueue.JobByID(jobID);
                if (sysjob == null)
                {
                    // An unknown id does nothing.
                    return;
                }

                if (sysjob.JobType == EnumJobType.jtPurgeAllChannels)
                {
                    // A purge-all job always waits two seconds here before any state is changed.
                    Thread.Sleep(2000);
                }

                if (sysjob.JobType == EnumJobType.jtDispense || sysjob.JobType == EnumJobType.jtMultiDispense)
                {
                    // On integrated machines the linked mixer job is suspended too; one already
                    // mixing is first stopped on the driver at its MixingIndex.
                    if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1) //一体机
                    {
                        //中断正在工作的混色任务
                        ISysJobInfo mixerJobInfo = sysMixerJobQueue.JobByID(sysjob.RelationJobID);
                        if (mixerJobInfo != null)
                        {
                            if (mixerJobInfo.State == EnumJobState.jsProcessing)
                            {
                                dispenserDriver.AbortMixerJob(Convert.ToInt32(mixerJobInfo.GetAttribute("MixingIndex")));
                                mixerJobInfo.State = EnumJobState.jsSuspended;
                            }
                            else
                            {
                                mixerJobInfo.State = EnumJobState.jsSuspended;
                            }
                        }
                    }
                }
                
                // A queued job only leaves the queue, as a suspended one does, and the job at work
                // goes on: the processing one or, while its begin event runs, the queue's head.
                ISysJobInfo jobAtWork = sysJobQueue.ActiveJobByDispenser() ?? sysJobQueue.Next(true);
                if (sysjob.State == EnumJobState.jsPending && sysjob != jobAtWork)
                {
                    sysjob.State = EnumJobState.jsSuspended;
                    return;
                }

                // For the job at work the driver is aborted whatever the job type, and the dispenser
                // is then marked idle so that JobManage can start the next pending job.
                dispenserDriver.Abort();
                //任务中断
                sysjob.State = EnumJobState.jsSuspended;
                //混色器忙碌状态为闲状态
                busyIdle = false;

                // Clearing mixerJobState here is undone if JobManage finds the queue empty, since
                // that hands the machine back to the mixer thread.
                if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
                {
                    mixerJobState = false;
                    Thread.Sleep(0);
                }

                JobManage();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Unlike AbortJob it aborts the driver and suspends the job unconditionally, and it does
        /// not call JobManage. The next job starts only when something else runs JobManage.
        /// </summary>
        public void AbortMUtliJob(int jobID)
        {
            ISysJobInfo sysjob = sysJobQueue.JobByID(jobID);
            dispenserDriver.Abort();
            //任务中断
            sysjob.State = EnumJobState.jsSuspended;
            //混色器忙碌状态为闲状态
            busyIdle = false;
        }
        #endregion

        #region 机芯事件绑定
        private void DispenserEventSubscibe (IDispenser dispenserDriver)
        {
            // Wires every driver event this class handles to its *Deal handler. The constructor
            // calls it once with the new driver; the completion handlers are what move the queue
            // forward.
            dispenserDriver.LogEntry += new LogEntryEvent (LogEntryDeal);
            dispenserDriver.CanisterWarningLevel +=new CanisterWarningLevelEvent (CanisterWarningLevelDeal);
            dispenserDriver.CanisterEmpty +=new CanisterEmptyEvent (CanisterEmptyDeal); 
            dispenserDriver.InitDone +=new InitDoneEvent (InitDoneDeal);
            dispenserDriver.ShutdownDone +=new ShutdownDoneEvent (ShutdownDoneDeal);
            dispenserDriver.ResetDone +=new ResetDoneEvent (ResetDoneDeal);		
            dispenserDriver.CleanNozzleDone +=new CleanNozzlesDoneEvent (CleanNozzlesDoneDeal);
            dispenserDriver.MoveToCleaningPositionDone +=new MoveToCleaningPositionDoneEvent (MoveToCleaningPositionDoneDeal);
            dispenserDriver.MoveToFillPosition +=new MoveToFillPositionDoneEvent (MoveToFillPositionDoneDeal);
            dispenserDriver.FinishRefillProgress +=new FinishRefillProgressEvent (FinishRefillProgressDeal);
            dispenserDriver.FinishRefillDone +=new FinishRefillDoneEvent (FinishRefillDoneDeal);
            dispenserDriver.PurgeDone +=new PurgeDoneEvent (PurgeDoneDeal);
            dispenserDriver.PurgeProgress +=new PurgeProgressEvent (PurgeProgressDeal);
            dispenserDriver.PurgeAllDone +=new PurgeAllDoneEvent (PurgeAllDoneDeal);
            dispenserDriver.PurgeSmartDone +=new PurgeSmartDoneEvent(PurgeSmartDoneDeal);
            dispenserDriver.PrepareDispenseProgress +=new PrepareDispenseProgressEvent(PrepareDispenseProgressDeal);
            dispenserDriver.PrepareDispenseDone +=new PrepareDispenseDoneEvent(PrepareDispenseDoneDeal);
            dispenserDriver.DispenserProgress +=new DispenseProgressEvent(DispenseProgressDeal);
            dispenserDriver.DispenserDone +=new DispenseDoneEvent(DispenseDoneDeal);
            dispenserDriver.FinishDispenseProgress +=new FinishDispenseProgressEvent(FinishDispenseProgressDeal);
            dispenserDriver.FinishDispenseDone +=new FinishDispenseDoneEvent(FinishDispenseDoneDeal);
            dispenserDriver.DialogShow +=new DialogShowEvent(DialogShowDeal);
            dispenserDriver.DialogClose +=new DialogCloseEvent(DialogCloseDeal);
            dispenserDriver.StartSmartPugure += new SmartPugureEvent(SmartPugureDeal);
            // Connects the class's own jam event to the handler that queues a nozzle-clean job.
            this.OnGiveMouthJamEvent +=new OnGivesMouthJamHandler(SysJobDispatch_OnGiveMouthJamEvent);


            // The driver's recirculation completion is what completes a jtBackFlow job.
            dispenserDriver.RecirculationDone +=new RecirculationDoneEvent(BackFlowDeal);

        }       

        /// <summary>
        /// 机芯日志事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void LogEntryDeal(object sender, LogEntryEventArgs e)
        {
            // Only the log text is passed on; the driver's other log fields are dropped.
            DispenserLogEntryEventArgs ex = new DispenserLogEntryEventArgs(e.Text); 
            this.OnDispenserLogEntry(sender,ex);
        }

        /// <summary>
        /// 任务队列即将完成事件(即进度条任务中通道列表进度为90%的时候触发的事件)
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void CanisterWarningLevelDeal(object sender, CanisterWarningEmptyEventArgs e)
        {
            // Maps the driver's comma-separated canister ids to component ids, trimming each id
            // and skipping unknown canisters. "1, 3,9" with 9 unknown gives the two components of
            // canisters 1 and 3, with the trailing comma cut off. An empty input gives an empty
            // string.
            string id ="";
            if(e.CanisterId != "")
            {
                string canisterStr = ",";
                string[] canisterID = e.CanisterId.Split(canisterStr.ToCharArray());

                for(int i =0; i < canisterID.Length;i++)
                {
                    ICanister canister = dispenserDriver.GetCanisterById(canisterID[i].ToString().Trim());
                    if(canister != null)
                    {
                        id += canister.ComponentId + canisterStr;
                    }
                }
                if(id !="")
                {
                    id = id.Substring(0,id.Length-1);
                }
            }
            JobCanisterWarningEventArgs je = new JobCanisterWarningEventArgs(id);
            OnCanisterWarningLevel(sender,je);
        }

        /// <summary>
        /// 任务队列完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void CanisterEmptyDeal(object sender, CanisterEmptyEventArgs e)
        {
            // Same mapping as the warning handler, for the empty-canister event.
            string id ="";
            if(e.CanisterId != "")
            {
                string canisterStr = ",";
                string[] canisterID = e.CanisterId.Split(canisterStr.ToCharArray());

                for(int i =0; i < canisterID.Length;i++)
                {
                    ICanister canister = dispenserDriver.GetCanisterById(canisterID[i].ToString().Trim());
                    if(canister != null)
                    {
                        id += canister.ComponentId + canisterStr;
                    }
                }
                if(id !="")
                {
                    id = id.Substring(0,id.Length-1);
                }
            }
            JobCanisterEmptyEventArgs je = new JobCanisterEmptyEventArgs(id);
            OnCanisterEmpty(sender,je);
        }

        /// <summary>
        /// 初始化完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void InitDoneDeal(object sender, DoneEventArgs e)
        {
            // Only ResultCode 0 counts as initialised; any other code leaves Add methods throwing
            // UnInitilizedException.
            if (e.ResultCode == 0)
            {
                initilized = true;
            }
            else
            {
                initilized = false;
            }
            BaseEventArgs o = new BaseEventArgs(e.ResultCode,e.ErrorText);
            OnInitializeDone(sender,o);
        }

        /// <summary>
        /// 关闭机芯完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void ShutdownDoneDeal(object sender, DoneEventArgs e)
        {
            BaseEventArgs o = new BaseEventArgs(e.ResultCode,e.ErrorText);
            OnShutDownDone (sender, o);
        }
        
        /// <summary>
        /// 机芯复位完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        public void ResetDoneDeal(object sender, DoneEventArgs e)
        {
            // Driver events that arrive with no active job are dropped. On a non-zero ResultCode
            // the job stays processing and busyIdle stays true, so the queue waits until AbortJob
            // releases it.
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }
            int jobID = sysjob.JobID;        
            sysjob.CompletedPercentage = 100;
            JobEventArgs args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText);
            this.OnResetDone (sender, args);
            if (e.ResultCode == 0)
            {          
                BeginNextJob(jobID);
            }        
        }

        /// <summary>
        /// 机芯移动到清洗位置完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void MoveToCleaningPositionDoneDeal(object sender, DoneEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }   
            int jobID = sysjob.JobID;
            JobEventArgs args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText);
            // Reports the move only; the clean job goes on and finishes in CleanNozzlesDoneDeal.
            this.OnDispenserMoveToCleaningPositionDone(sender, args);    
        }

        /// <summary>
        /// 机芯通道清洗状态完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void CleanNozzlesDoneDeal(object sender, DoneEventArgs e)
        {         
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }
            int jobID  =sysjob.JobID;
            JobEventArgs args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText) ;
            this.OnCleanNozzlesDone(sender, args);   
        
            // Only a successful clean completes the job and frees the dispenser for the next one.
            if (e.ResultCode == 0)
            {
                BeginNextJob(jobID);
            }
        }

        /// <summary>
        /// 机芯清洗通道状态进度
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void PurgeProgressDeal(object sender, PurgeProgressEventArgs e)
        {
            ISysJobInfo  sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }
            int jobID = sysjob.JobID;
            
            if(e.Completed )
            {
                // Each completed canister adds 80 / CanisterCount using integer division. With 6
                // canisters each adds 13, so a purge started at 10 reaches 88 before PurgeDoneDeal
                // sets 100.
                sysjob.CompletedPercentage += 80 / dispenserDriver.CanisterCount;
            }

            JobPurgeProgressEventArgs args = new JobPurgeProgressEventArgs (jobID, e.CanisterId,e.Completed );
            OnPurgeProgress(sender, args);
        }

        /// <summary>
        /// 机芯清洗通道完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void PurgeDoneDeal(object sender, DoneEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)  //主服务器信号机之外的操作
            {
                return;
            }
            int jobID  = sysjob.JobID;
            sysjob.CompletedPercentage = 100;
            JobEventArgs  args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText);
            this.OnPurgeDone(sender, args);
            if (e.ResultCode == 0)
            {
                // After a successful purge the driver is told to finish the smart-purge step
                // before BeginNextJob moves the queue on.
                dispenserDriver.StartFinishSmartPurge();
                BeginNextJob(jobID);
            }    
        }
        /// <summary>
        /// 机芯清洗全部完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PurgeAllDoneDeal(object sender, DoneEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)  //主服务器信号机之外的操作
            {
                return;
            }
            int jobID = sysjob.JobID;      
            sysjob.CompletedPercentage = 100;
            JobEventArgs args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText);
            // All-channel purges report through the same OnPurgeDone event as single purges.
            this.OnPurgeDone(sender, args);
            if (e.ResultCode == 0)
            {  
                dispenserDriver.StartFinishSmartPurge();
                BeginNextJob(jobID);
            }
        }
        /// <summary>
        /// 机芯智能清洗完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PurgeSmartDoneDeal(object sender, DoneEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if (sysjob == null)  //主服务器信号机之外的操作
            {
                return;
            }
            int jobID = sysjob.JobID;
            sysjob.CompletedPercentage = 100;
            JobEventArgs args = new JobEventArgs(jobID, e.ResultCode, e.ErrorText);
            // Smart purge completes like the other purges, through OnPurgeDone and the same finish
            // step.
            this.OnPurgeDone(sender, args);
            if (e.ResultCode == 0)
            {
                dispenserDriver.StartFinishSmartPurge();
                BeginNextJob(jobID);
            }
        }

        /// <summary>
        /// 机芯移动到加料位置完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void MoveToFillPositionDoneDeal(object sender, DoneEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }
            int jobID =sysjob.JobID;
            sysjob.CompletedPercentage = 50;  //需要提前按照50%显示，因为不知机芯操作所运行的位置     
            JobEventArgs args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText);
            // The refill job stays processing; only FinishRefillDoneDeal completes it.
            this.OnDispenserMoveToFillPositionDone(sender, args);   
        }

        /// <summary>
        /// 机芯通道加料状态进度
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void FinishRefillProgressDeal(object sender, FinishRefillProgressEventArgs e)
        {
        }

        /// <summary>
        /// 机芯通道加料状态完成事件
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void FinishRefillDoneDeal(object sender, DoneSourceEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob != null)
            {
                int jobID =sysjob.JobID;           
                // The job is set to 100 percent before the event fires, whatever the ResultCode;
                // only ResultCode 0 calls BeginNextJob.
                sysjob.CompletedPercentage = 100;

                JobEventArgs args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText);
                this.OnRefillDone (sender, args);   
                if (e.ResultCode == 0)
                {
                    BeginNextJob(jobID);
                }
            }    
        }

        /// <summary>
        /// 机芯启动混色状态进度
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void PrepareDispenseProgressDeal(object sender, DoneSourceEventArgs e)
        {
        }

        /// <summary>
        /// 机芯启动混色状态完成
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void PrepareDispenseDoneDeal(object sender, DoneSourceEventArgs e)
        {
            // Moves a dispense job from the prepare step straight on to StartDispense, the second
            // driver step of the dispense sequence.
            dispenserDriver.StartDispense();
        }

        /// <summary>
        /// 机芯混色状态进度
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void DispenseProgressDeal(object sender, DispenseProgressEventArgs e)
        {
            ISysJobInfo  sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }      
            int jobID = sysjob.JobID;
            // The job reads 10 plus each ingredient's dispensed share of 80. With 300 and 100, 150
            // dispensed shows 40, 300 completed shows 70 and stores 60, and then 100 completed
            // shows 90. FinishDispenseDoneDeal sets 100.
            double totalPreferredAmount =0;
            for(int i =0; i < sysjob.Ingredients.Count ;i ++)
            {
                totalPreferredAmount += sysjob.Ingredients[i].PreferredAmount; 
            }

            for(int i =0; i < sysjob.Ingredients.Count ;i ++)
            {
                if(sysjob.Ingredients[i].ComponentID == e.IngredientComponentId )
                {
                    sysjob.Ingredients[i].PreferredCanisterID = e.CanisterId;
                    sysjob.Ingredients[i].DispensedAmount = e.AmountDispensed;
                    sysjob.Ingredients[i].AmountUnit = e.AmountDispensedUnit;
                    // Convert.ToInt16 rounds to the nearest whole number, ties to even, so the
                    // shares may not add up to exactly 80.
                    ingredientPercentage = Convert.ToInt16(e.AmountDispensed /totalPreferredAmount* 80);
                }    
            }            
            
            if(e.Completed)
            { 
                // finishedIngredientsPercentage builds up the shares of finished ingredients, so the
                // next one starts from there. For example, 10 + 0 + 20 gives 30, after which
                // finishedIngredientsPercentage is 20.
                sysjob.CompletedPercentage = 10 + finishedIngredientsPercentage + ingredientPercentage;
                finishedIngredientsPercentage += ingredientPercentage;
            }
            else
            {    
                // A report that has not completed replaces the current ingredient's share without
                // adding it to finishedIngredientsPercentage, so the next report overwrites it.
                sysjob.CompletedPercentage = 10 + finishedIngredientsPercentage + ingredientPercentage;
            }
            JobDispenseProgressEventArgs args = new JobDispenseProgressEventArgs(jobID,e.IngredientIndex,e.IngredientComponentId, e.AmountDispensed,e.AmountDispensedUnit,e.CanisterId,e.Completed);               
            this.OnDispenseProgress (sender, args);    
        }
        
        /// <summary>
        /// 机芯混色状态完成
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void DispenseDoneDeal(object sender, DoneSourceEventArgs e)
        {
            // A successful dispense starts the finish step and reports nothing yet. A failed one
            // raises OnDispenseDone and leaves the job processing with the dispenser busy.
            if(e.ResultCode == 0)
            {
                dispenserDriver.StartFinishDispense();
                return;
            }
            ISysJobInfo  sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }      
            int jobID = sysjob.JobID;
            JobEventArgs args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText);         
            this.OnDispenseDone(sender, args);
        }
        /// <summary>
        /// 机芯结束混色状态进度
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void FinishDispenseProgressDeal(object sender, DoneSourceEventArgs e)
        {
        }

        /// <summary>
        /// 机芯结束混色状态完成
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        public void FinishDispenseDoneDeal(object sender, DoneSourceEventArgs e)
        {        
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }
            int jobID =sysjob.JobID;
            sysjob.CompletedPercentage = 100;
            JobEventArgs args = new JobEventArgs(jobID,e.ResultCode,e.ErrorText);
            this.OnFinishDispenseDone (sender,args);
            // Both counters are cleared before the next dispense job starts, whatever the
            // ResultCode.
            ingredientPercentage = 0;
            finishedIngredientsPercentage = 0;
            if (e.ResultCode == 0)
            {
                BeginNextJob(jobID);               
            }
        }

        /// <summary>
        /// 机芯对话框显示
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void DialogShowDeal(object sender, DialogShowEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob != null)
            {
                int jobID =sysjob.JobID;  
                JobDialogShowEventArgs args = new JobDialogShowEventArgs(jobID,e.DialogId,e.MsgId,e.MsgText,e.Buttons,e.Icon);
                // The job id comes from the queue's active job, not from the driver's event.
                this.OnDialogShow(sender,args);       
            }
        }

        /// <summary>
        /// 机芯对话框关闭
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void DialogCloseDeal(object sender, DialogCloseEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            int jobID =0;
            JobDialogCloseEventArgs args = null;
            if(sysjob == null)
            {
                jobID =0;
                args = new JobDialogCloseEventArgs(jobID,e.DialogId);
            }
            else
            {
                jobID =sysjob.JobID; 
                args = new JobDialogCloseEventArgs(jobID,e.DialogId);
            }
            // Raised in both cases; with no active job the arguments carry JobID 0.
            this.OnDialogClose(sender, args);
        }    
        
        /// <summary>
        /// 机芯回吸状态完成
        /// </summary>
        /// <param name="sender">产生事件的类</param>
        /// <param name="e">事件数据</param>
        private void BackFlowDeal(object sender,DoneSourceEventArgs e)
        {
            ISysJobInfo sysjob = sysJobQueue.ActiveJobByDispenser();
            if(sysjob == null)
            {
                return;
            }
            int jobID =sysjob.JobID;
            sysjob.CompletedPercentage = 100;
            // Back-flow completion sets 100 percent and raises the event whatever the ResultCode;
            // only success moves the queue on.
            this.OnBackFlow(sender,new JobEventArgs(jobID,e.ResultCode,e.ErrorText));
            
            if (e.ResultCode == 0)
            {
                BeginNextJob(jobID);
            }
        }

        private void SmartPugureDeal(object sender, EventArgs e)
        {
            // The setting comes from the JobInfoConfig loaded in the constructor.
            if (jobConfig.G_SmartPurge == 0)//未经过配置，机芯必须进行排气
            {
                this.OnSmartPurge(sender, e);
            }
        }

        #endregion
        #region JobManage

        /// <summary>
        /// 任务管理
        /// </summary>
        private void JobManage()
        {
            
            // Entered from the Add methods, BeginNextJob, ReleaseFailedJob and AbortJob, on
            // whatever thread called them. It decides on the job Next(true) offers now, but
            // JobBegin takes Next(true) again on its own thread.
            if(busyIdle == false)
            {
                ISysJobInfo mainJob = sysJobQueue.Next(true);
                if(mainJob == null)
                {
                    // An empty queue on an integrated machine gives the machine to the mixer
                    // thread.
                    if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
                    {
                        mixerJobState = true;
                    }
                    return;
                }
                else
                {
                    if (mainJob.JobType == EnumJobType.jtDispense || mainJob.JobType == EnumJobType.jtMultiDispense)
                    {
                        //判断是否需要加料
                        if (this.CheckColorForRefill(mainJob))
                        {
                            // The refill jobs have been queued and the last of them already ran
                            // JobManage, so the dispense job is not started here and stays
                            // pending.
                            return;
                        }

                        // Only jtDispense jobs are checked. The first ingredient whose canister
                        // reports jam state 1 queues a tertiary-priority nozzle-clean job for that
                        // canister, and the dispense job itself still starts below.
                        bool GiveMouth = false;
                        string jobGiveMouthID = string.Empty;
                        if (mainJob.JobType == EnumJobType.jtDispense)
                        {                            
                            for (int i = 0; i < mainJob.Ingredients.Count; i++)
                            {
                                string Componentid = mainJob.Ingredients[i].ComponentID;
                                if (this.dispenserDriver.GetChannelGiveMouthState(Convert.ToInt32(this.dispenserDriver.GetCanisterByComponentId(Componentid).Id)) == 1)
                                {
                                    GiveMouth = true;
                                    jobGiveMouthID = this.dispenserDriver.GetCanisterByComponentId(Componentid).Id;                                    
                                    break;
                                }
                            }

                            cancelDispenserJobID = mainJob.JobID;
                            if (GiveMouth)
                            {                               
                                if (!Initilized)
                                {
                                    throw new UnInitilizedException(ToString(), langUnInitilized);
                                }

                                movePositionState = 1; 


                                jobID++;
                                jobSequence++;

                                ISysJobInfo jobInfo = new SysJobInfo();
                                jobInfo.JobType = EnumJobType.jtCleanSingleChannels;
                                jobInfo.JobID = jobID;
                                jobInfo.Sequence = jobSequence;
                                jobInfo.State = EnumJobState.jsPending;
                                jobInfo.Priority = EnumPriority.pTertiary;

                                jobInfo.AddAttribute("CanisterID", jobGiveMouthID);

                                sysJobQueue.Add(jobInfo);
                                this.OnQueueChanged();
                            }
                        }

                        // Creates a mixer job once per dispense job and links the two both ways.
                        // Split parts carry a group id from 10000 upward and so never get one.
                        if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1 && mainJob.RelationJobID <= 100)  //一体机
                        {
                            #region 将相关任务添加到混色队列
                            ISysJobInfo mixerJobInfo = new SysJobInfo();
                            mixerJobInfo.JobType = EnumJobType.jtMixing;
                            string canSize = mainJob.GetAttribute("CanSize");
                            if (canSize.IndexOf(";") > 0)
                            {
                                // The weight is the text after the first ";", trimmed and rounded
                                // to two places: "5L;4.567" gives "4.57". A ";" at position 0
                                // counts as no weight.
                                mixerJobInfo.AddAttribute("MixingWeight", Math.Round(Convert.ToDouble(canSize.Substring(canSize.IndexOf(";") + 1).Trim()), 2).ToString());
                            }
                            else
                            {
                                mixerJobInfo.AddAttribute("MixingWeight", jobLanguage.UnKnown);
                            }
                            
                            mixerJobInfo.AddAttribute("MixingTimes", "0");
                            mixerJobInfo.AddAttribute("MixingCode", "0");
                            // "-1" stays until StartMixing succeeds and MixerJobBegin writes the
                            // real mixer index.
                            mixerJobInfo.AddAttribute("MixingIndex", "-1");
                            mixerJobInfo.RelationJobID = mainJob.JobID;

                            int mixerJobID = AddMixerJob(mixerJobInfo);
                            mainJob.RelationJobID = mixerJobID;
                            #endregion 将相关任务添加到混色队列
                        }
                    }
                     
                    // A new thread is created for each start; the thread field keeps only the
                    // latest one.
                    thread = new Thread(new ThreadStart(JobBegin));
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// 开始运行任务
        /// </summary>
        private void JobBegin()
        {
            // startedJob is set only once this call has taken a job and marked the dispenser busy,
            // so the catch blocks suspend only that job. An exception before that point leaves all
            // states as they were.
            ISysJobInfo startedJob = null;
            try
            {
                if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
                {
                    // While the mixer thread owns the machine, the dispenser job waits here in 10
                    // ms steps.
                    while (mixerJobState)
                    {
                        Thread.Sleep(10);
                    }
                }

                // Holds here for as long as the public delDispenserJob flag is true.
                while (delDispenserJob)
                {
                };  //删除单个机芯

                ISysJobInfo sysjob = null;
                lock (syncPort)
                {
                    if (busyIdle)
                    {
                        // A second JobBegin that finds the dispenser busy throws; startedJob is
                        // still null, so the catch changes nothing and the job stays queued.
                        throw new JobException(ToString(), jobLanguage.BusyDispenser);
                    }

                    //取出任务
                    sysjob = sysJobQueue.Next(true);
                    if (sysjob == null)
                    {
                        return;
                    }
                    //机芯工作状态设置为忙碌状态
                    busyIdle = true;
                    startedJob = sysjob;
                }
                
                JobEventArgs e1 = new JobEventArgs(sysjob.JobID, 0, "");
                // Progress starts at 10 for every job type; DispenseProgressDeal builds its
                // percentages on top of this base.
                sysjob.CompletedPercentage = 10;
                int jobID = sysjob.JobID;

                this.OnJobBeginDone(this, e1);                
                
                // The job is read again after the begin event; if handlers emptied the queue or
                // put another job at its head, this call returns without starting anything.
                sysjob = sysJobQueue.Next(true);
                if (sysjob == null)
                {
                    return;
                }
                if (jobID != sysjob.JobID)  //控制如果删除了任务，则跳出。因为删除是所有任务删除
                {
                    return;
                }
                string id = null;
                int[] channelIndexs = null;                
                
                switch (sysjob.JobType)
                {
                    #region jtDispense 混色任务
                    case EnumJobType.jtDispense:
                        {
                            #region 添加任务
                            // Copies the ingredients, punch flag, can size and split tag into the
                            // driver's DispenseJob, clearing it first. The driver then runs
                            // prepare, dispense and finish steps, each chained by a handler here,
                            // and FinishDispenseDoneDeal calls BeginNextJob.
                            sysjob.State = EnumJobState.jsProcessing;

                            dispenserDriver.DispenseJob.Clear();
                            for (int i = 0; i < sysjob.Ingredients.Count; i++)
                            {
                                Ingredient newIngredient = new Ingredient();
                                newIngredient.ComponentId = sysjob.Ingredients[i].ComponentID;
                                newIngredient.MinimumAmount = sysjob.Ingredients[i].MinimumAmount;
                                newIngredient.PreferredAmount = sysjob.Ingredients[i].PreferredAmount;
                                newIngredient.MaximumAmount = sysjob.Ingredients[i].MaximumAmount;
                                newIngredient.Priority = sysjob.Ingredients[i].Priority;
                                newIngredient.DispensedAmount =  sysjob.Ingredients[i].DispensedAmount;
                                newIngredient.AmountUnit  = sysjob.Ingredients[i].AmountUnit;
                                dispenserDriver.DispenseJob.AddIngredient(newIngredient);
                            }

                            dispenserDriver.DispenseJob.PunchNeeded = sysjob.PunchNeeded;
                            dispenserDriver.DispenseJob.CanSize = sysjob.CanSize;
                            dispenserDriver.DispenseJob.SplitJobOrder = sysjob.SplitJobOrder;
                            
                            dispenserDriver.StartPrepareDispense();                            
                            #endregion
                        }
                        break;
                    #endregion

                    #region jtMultiDispense 多机型混色任务
                    case EnumJobType.jtMultiDispense:
                        {
                            // No ingredients are copied into the driver's DispenseJob for this
                            // type; only the prepare step is started.
                            sysjob.State = EnumJobState.jsProcessing;
                            dispenserDriver.StartPrepareDispense();                                
                        }
                        break;
                    #endregion
                        
                    #region jtPurgeAllChannels  机芯所有通道清洗
                    case EnumJobType.jtPurgeAllChannels:
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            dispenserDriver.StartPurgeAll();                            
                        }
                        break;
                    #endregion

                    #region jtPurgeSmartChannels  机芯智能通道清洗
                    case EnumJobType.jtPurgeSmartChannels:
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            dispenserDriver.StartPurgeSmart();                            
                        }
                        break;
                    #endregion

                    #region jtPurgeSingleChannels  机芯单个通道清洗
                    case EnumJobType.jtPurgeSingleChannels:
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            // A job without a CanisterID throws JobException, which the catch
                            // below turns into a suspended job and a freed dispenser.
                            id = sysjob.GetAttribute("CanisterID");
                            if (id == null)
                            {
                                throw new JobException(ToString(), jobLanguage.NoCanister);
                            }
                            dispenserDriver.StartPurge(id);                            
                        }
                        break;
                    #endregion

                    #region jtCleanALLChannels  机芯所有清洗
                    case EnumJobType.jtCleanALLChannels:
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            dispenserDriver.StartCleanNozzles();                                
                        }
                        break;
                    #endregion

                    #region jtCleanSingleChannels 机芯单个清洗
                    case EnumJobType.jtCleanSingleChannels:
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            id = sysjob.GetAttribute("CanisterID");
                            if (id == null)
                            {
                                throw new JobException(ToString(), jobLanguage.NoCanister);
                            }
                            dispenserDriver.StartMoveToCleaningPosition(id);                            
                        }
                        break;
                    #endregion
                        
                    #region 启动振荡
                    case EnumJobType.jtStartAgitate:
                        // PistonPumpAndInjected and SOT agitate listed channels only. Other protocols switch
                        // agitation for all channels. Either way, the job has no completion event
                        // and is finished straight away.
                        if (Dispenser.DispenserType == DispenserProtocol.PistonPumpAndInjected || Dispenser.DispenserType == DispenserProtocol.SOT)
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            //获取通道列表
                            id = sysjob.GetAttribute("CanisterID");
                            if (id == null)
                            {
                                throw new JobException(ToString(), jobLanguage.NoCanister);
                            }
                            // "2,5" becomes [2, 5]. An empty entry, as from "2,", makes
                            // Convert.ToInt32 throw FormatException, so the job is suspended by
                            // the catch below.
                            string[] strChannels = id.Split(',');
                            channelIndexs = new int[strChannels.Length];
                            for (int i = 0; i < channelIndexs.Length; i++)
                            {
                                channelIndexs[i] = Convert.ToInt32(strChannels[i]);
                            }
                            //选择对应通道启动振荡
                            dispenserDriver.SetAgitaion(true, channelIndexs);
                            // Agitation has no completion event, so the job is completed on this
                            // thread at once, and BeginNextJob's JobManage may start the next
                            // JobBegin thread.
                            BeginNextJob(sysjob.JobID);
                        }
                        else
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            dispenserDriver.SetAgitation(true);
                            BeginNextJob(sysjob.JobID);
                        }
                        break;
                    #endregion

                    #region 停止振荡
                    case EnumJobType.jtStopAgitate:
                        if (Dispenser.DispenserType == DispenserProtocol.PistonPumpAndInjected || Dispenser.DispenserType == DispenserProtocol.SOT)
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            //获取通道列表
                            id = sysjob.GetAttribute("CanisterID");
                            if (id == null)
                            {
                                throw new JobException(ToString(), jobLanguage.NoCanister);
                            }
                            string[] strChannels = id.Split(',');
                            channelIndexs = new int[strChannels.Length];
                            for (int i = 0; i < channelIndexs.Length; i++)
                            {
                                channelIndexs[i] = Convert.ToInt32(strChannels[i]);
                            }
                            //选择对应通道停止振荡
                            dispenserDriver.SetAgitaion(false, channelIndexs);
                            BeginNextJob(sysjob.JobID);
                        }
                        else
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            dispenserDriver.SetAgitation(false);
                            BeginNextJob(sysjob.JobID);
                        }
                        break;
                    #endregion

                    #region 机芯加料
                    case EnumJobType.jtRefillCanister:
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            id = sysjob.GetAttribute("CanisterID");
                            if (id == null)
                            {
                                throw new JobException(ToString(), jobLanguage.NoCanister);
                            }
                            // Only moves the head to the fill position; the refill completes
                            // through the fill-position and FinishRefillDone handlers.
                            dispenserDriver.StartMoveToFillPosition(id);                            
                        }
                        break;
                    #endregion

                    #region 机芯复位
                    case EnumJobType.jtDispenserReset:
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            // Completion comes through ResetDoneDeal.
                            dispenserDriver.StartReset();                            
                        }
                        break;
                    #endregion
                        
                    #region 机芯回吸
                    case EnumJobType.jtBackFlow:                        
                        {
                            sysjob.State = EnumJobState.jsProcessing;
                            id = sysjob.GetAttribute("CanisterID");
                            if (id == null)
                            {
                                throw new JobException(ToString(), jobLanguage.NoCanister);
                            }
                            // Unlike the agitation jobs, empty entries are skipped here, leaving 0
                            // at their places in the array passed to SetRecirculation.
                            string[] strChannels = id.Split(',');
                            channelIndexs = new int[strChannels.Length];
                            for (int q = 0; q < strChannels.Length; q++)
                            {
                                if (strChannels[q] != "")
                                {
                                    channelIndexs[q] = Convert.ToInt32(strChannels[q]);
                                }
                            }
                            dispenserDriver.SetRecirculation(channelIndexs);
                        }
                        break;
                    #endregion
                        
                    #region EnumJobType.jtJobTypeNotSet
                    case EnumJobType.jtJobTypeNotSet:
                        {                
                                
                        }
                        break;
                    #endregion 

                    default:
                        {
                        }
                        break;
                }
                
            }
            catch (JobException)
            {
                // Both catch blocks suspend the job this call started and free the dispenser, so
                // one failing job does not hold up the queue.
                ReleaseFailedJob(startedJob);
            }
            catch (Exception)
            {
                ReleaseFailedJob(startedJob);
            }
        }

        /// <summary>
        /// Suspends the job, clears busyIdle and runs JobManage so the next pending job can start;
        /// with a null job nothing changes.
        /// </summary>
        private void ReleaseFailedJob(ISysJobInfo failedJob)
        {
            if (failedJob == null)
            {
                return;
            }
            failedJob.State = EnumJobState.jsSuspended;
            busyIdle = false;
            JobManage();
        }

        /// <summary>
        /// 运行下一个任务
        /// </summary>
        private void BeginNextJob(int jobID)
        {
            // Marks the finished job done and frees the dispenser before JobManage, so the next
            // job can pass JobBegin's busy check. An id no longer in the queue leaves everything
            // as it is.
            ISysJobInfo sysjob = sysJobQueue.JobByID(jobID);
            if(sysjob == null)
            {
                return;
            }
            sysjob.State = EnumJobState.jsDone;
            //混色器忙碌状态为闲状态
            busyIdle = false;

            // On integrated machines the mixer thread gets the machine between jobs. A JobBegin
            // started by the JobManage below waits until the mixer thread hands it back.
            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                lock (syncPort)
                {
                    mixerJobState = true;
                }
                Thread.Sleep(0);
            }

            JobManage();
        }

        #endregion

        #region 属性
        public int HintInfo
        {
            // Read once from the job configuration's G_HintInfo in InitData; nothing here changes
            // it.
            get 
            {
                return hintInfo;
            }
        }
        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="languageID">语言ID</param>
        public SysJobDispatch(int languageID)
        {
            // Order matters: the language comes first because JobLanguage texts are needed by
            // later checks, then the configuration and fresh queues, then the driver, its event
            // wiring and its two callbacks.
            this.localeID = languageID;
            InitLanguage(localeID);

            
            // Directory.GetParent of the startup path is the folder one level above the
            // executable's folder.
            string ConfigFile = Directory.GetParent (Application.StartupPath).FullName + ConfigPath + JobConfigPath;
            //初始化数据
            InitData (ConfigFile);

            //初始化IDispenser
            dispenserDriver = new DispenserDriver ();
            dispenserDriver.LocaleID = languageID;
            //绑定在driver的对Dispenser的事件
            DispenserEventSubscibe(dispenserDriver);
            // The driver reports mixer assignments through DoUpdateMixerInfo and reads
            // mixerJobState through GetJobState.
            dispenserDriver.UpdateMixerInfoCallBack = DoUpdateMixerInfo;
            dispenserDriver.GetMixerJobStateCallBack = GetJobState;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="ConfigFile">任务配置文件</param>
        private void InitData(string ConfigFile)
        {
            // jobID and mixerJobID both start from G_JobID and then count separately, as do the
            // two sequences. Both static queues are replaced, so jobs queued through another
            // instance are dropped.
            jobConfig = new JobInfoConfig(ConfigFile);
            jobID = jobConfig.G_JobID;
            jobSequence = jobConfig.G_JobSequence;
            hintInfo = jobConfig.G_HintInfo;
            mixerJobID = jobConfig.G_JobID;
            mixerJobSequence = jobConfig.G_JobSequence;
            sysJobQueue = new SysJobQueue();
            sysMixerJobQueue = new SysJobQueue();
            // Turns off the Windows Forms cross-thread call check for the whole process, so
            // handlers of events raised on the job and mixer threads can touch controls without
            // that exception.
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        #endregion

        #region 变量

        #region 静态变量
        //定义静态的机芯队列
        private static ISysJobQueue sysJobQueue = null;

        /// <summary>
        /// Static like the main queue; the mixer thread, AbortJob and TestMixerQueue all read it,
        /// and AddMixerJob adds to it.
        /// </summary>
        private static ISysJobQueue sysMixerJobQueue = null;

        //定义多线程间同步事件静止多线程直接访问Dispenser引起死锁
        private static AutoResetEvent  autoEvents = new AutoResetEvent (false);

        public AutoResetEvent autoDel = new AutoResetEvent(false);

        private AutoResetEvent autoFalseEvents = new AutoResetEvent(false);

        //定义对象资源消除跨界线程访问异常
        private static object syncPort = new object();
        #endregion
        
        //机芯驱动(非静态变量)
        private IDispenser dispenserDriver = null;

        //机芯线程
        private Thread thread = null;

        //任务号
        private int jobID;

        //任务序号
        private int jobSequence;

        //提示框
        private int hintInfo;

        //机芯是否初始化状态
        private bool initilized;

        //IDD界面中权限的解除开关状态  
        private int iDDConfigUserLevel;

        //地区ID(字典表)
        private int localeID;

        //机芯忙碌状态(真为忙状态,假为闲状态)
        private bool busyIdle;

        
        /// <summary>
        /// Share of 80 for the ingredient currently reported by DispenseProgressDeal.
        /// </summary>
        private int ingredientPercentage;
        /// <summary>
        /// Sum of shares for ingredients already completed in the current dispense job;
        /// FinishDispenseDoneDeal resets it to 0.
        /// </summary>
        private int finishedIngredientsPercentage;
        
        //机芯驱动类的语言类
        private JobLanguage jobLanguage;                    

        private PublicLanguage languagePublic;                

        //机芯非初始化语言                               
        private string langUnInitilized;                    

        //机芯任务配置类
        private JobInfoConfig jobConfig;

        //取消机芯任务ID
        private int cancelDispenserJobID;

        //机芯工作状态
        int movePositionState;
        #endregion

        /// <summary>
        /// While true, every JobBegin waits before taking a job from the queue.
        /// </summary>
        public bool delDispenserJob = false;

        #region 决赛
        #region 新建混色线程

        //混色线程
        private Thread mixerThread = null;

        //混色线程状态
        public bool mixerThreadState = true;

        //混色任务号
        private int mixerJobID;

        //混色任务序号
        private int mixerJobSequence ;

        //首次混色任务
        private bool firstJob = true;

        //混色组容器
        private MixerContorls mixerControls;

        //混色进程状态，true 表示正在运行；false 表示没有混色进程，如果有就杀掉
        private bool mixerJobState = false;

        /// <summary>
        /// Starts true, so ShutdownIDSM stops and waits for the mixer thread unless
        /// AbortMixerThread(false) was called.
        /// </summary>
        private bool abortMixerThread = true;

        //当前混色器序号
        private int gMixerIndex;
        #endregion
        #endregion

        #region 新添加代码

        #region 剂量超出容器
        /// <summary>
        /// Rebuilt by each CheckColorForMax call with every ingredient whose dose exceeds its
        /// canister.
        /// </summary>
        private List<string> beyondColorantList = new List<string>();  //调色组份
        /// <summary>
        /// Set by CheckColorForMax and read by AddSysJob to choose the ingredient that drives the
        /// split.
        /// </summary>
        private string maxIngredientColorant = "";   //最大剂量的组份
        #endregion

        #region 混色任务队列
        
        public event OnQueueChangedHandler OnMixingQueueChangedEvent;                
        private void OnMixingQueueChanged()
        {
            if (this.OnMixingQueueChangedEvent != null)
            {
                this.OnMixingQueueChangedEvent();
            }
        }
        #endregion

        #region 添加混色任务队列
        /// <summary>
        /// 添加混色任务
        /// </summary>
        /// <param name="mixerJob">混色任务</param>
        /// <returns>混色任务号</returns>
        public int AddMixerJob(ISysJobInfo mixerJob)
        {
            // Mixer jobs use their own counters, started from the same configured values as the
            // dispenser counters. JobManage stores the returned id in the dispense job's
            // RelationJobID.
            if (!Initilized)
            {
                throw new UnInitilizedException(ToString(), langUnInitilized);
            }
            mixerJobID ++;
            mixerJobSequence ++;
            mixerJob.JobID = mixerJobID;
            mixerJob.Sequence = mixerJobSequence;
            mixerJob.State = EnumJobState.jsPending;
            mixerJob.Priority = EnumPriority.pPrimary;
            sysMixerJobQueue.Add(mixerJob);

            this.OnMixingQueueChanged();

            return mixerJobID;
        }

        #endregion

        #region 获取混色任务队列

        /// <summary>
        /// 获取混色任务队列
        /// </summary>
        public ISysJobQueue MixerJobQueue
        {
            get 
            {
                // The static mixer queue, shared with the mixer thread; reads from other threads
                // are not under syncPort.
                return sysMixerJobQueue;
            }
        }
        #endregion

        #region 更新混色任务
        private void DoUpdateMixerInfo(int jobID,int mixerIndex, int times)
        {
            // mixerIndex has to be a valid index into mixerControls. The stored gMixerIndex is
            // what MixerJobBegin writes into the mixer job after StartMixing succeeds.
            string mixerCode = mixerControls[mixerIndex].MixerCode;
            gMixerIndex = mixerIndex; 
            updateMixerJobCallBack(jobID, mixerCode, times);
        }

        /// <summary>
        /// Writes through this property do not take syncPort; setting it true hands the machine to
        /// the mixer thread and makes JobBegin wait.
        /// </summary>
        public bool MixerJobState
        {
            get
            { 
               return mixerJobState;
            }
            set
            {
                mixerJobState = value;
            }
        }
        
        public void StartMixingThread()
        {
            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1 && this.mixerThread != null)
            {
                // A Thread object can be started only once, and Start throws ThreadStateException
                // on a second call. InitializeIDSM creates a fresh thread before calling this.
                mixerThread.Start();
            }
        }

        public string StartPollingMixers()
        {
            if (this.dispenserDriver.GetDriverCfg().IntegratedControl == 1)
            {
                // Returns an empty string on machines without integrated mixer control.
                return this.dispenserDriver.StartPollingMixers();
            }

            return "";
        }

        /// <summary>
        /// 混色任务运行状态
        /// </summary>
        /// <returns>true 运行；false 不运行</returns>
        private bool GetJobState()
        {
            // Handed to the driver in the constructor so that it can see whether the mixer thread
            // currently owns the machine.
            return mixerJobState;
        }

        /// <summary>
        /// 0,无一体机功能 1，有一体机功能
        /// </summary>
        /// <returns></returns>
        public int GetIntegratedState()
        {
            // Returns the driver's IntegratedControl setting, where 1 enables the mixer queue and
            // thread.
            return this.dispenserDriver.GetDriverCfg().IntegratedControl; 
        }
        #endregion 
        #endregion
    }
}
