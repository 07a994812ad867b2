/*
 * Declares the public contracts between the driver layer and its callers: IPort sends command
 * strings and raises serial receive events, and IDispenser starts jobs and reports on them through
 * events. ICanister, IChannel, IDispenseJob and IIngredient describe the data a dispenser exposes.
 * The internal ICalibrator, with its feedback struct, enum and delegates, covers calibration. None
 * of the members has a body, so all behaviour comes from the implementing classes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace SollaTra.Drivers
{
    #region IPort
    /// <summary>
    /// 添加了HR通讯协议
    /// </summary>
    public interface IPort
    {
        /// <summary>
        /// The group variants all take a List&lt;string&gt; and return bool, so a caller learns
        /// only success or failure and no error detail.
        /// </summary>
        bool TransmittedCommandGroup(List<string> commandList);

        bool TransmittedCommandGroupNoEvent(List<string> commandList);

        bool TransmittedCommandGroupNoAck(List<string> commandList);

        bool TransmittedCommandNoAck(string cmd);

        bool TransmittedCCorJSCommand(string cmd, int type);

        int IsLine();
        string ReadLine();

        int SetComInfo();

        bool TransmittedCommand(string cmd);

        bool TransmittedHandshakeProtocol(string cmd);

        bool TransmittedStepCommand(List<string> commandList);

        /// <summary>
        /// These events use the System.IO.Ports SerialDataReceivedEventHandler signature, so a
        /// handler receives SerialDataReceivedEventArgs and not the received text, and must fetch
        /// the text itself, for example through ReadLine.
        /// </summary>
        event SerialDataReceivedEventHandler DataReceived;
        event SerialDataReceivedEventHandler DriverReceived;
        event SerialDataReceivedEventHandler TestReceived;
        event SerialDataReceivedEventHandler OtherReceived;

        /// <summary>
        /// ID and LanguageID are set-only, unlike SerialCode, so the interface gives no way to read
        /// them back.
        /// </summary>
        string ID { set; }
        int LanguageID { set; }
        string SerialCode { get; set; }
        /// <summary>
        /// DelayParameters is a struct, so the getter returns a copy: to change one delay, read the
        /// value, change the field and assign the whole value back. VirtualSerialPort uses each
        /// field as a wait in milliseconds before it replies.
        /// </summary>
        DelayParameters DelayParameter { get; set; }

        #region  根据不同的协议程序调用

        bool TransmittedHWProtocol(string cmd);
        string TransmittedHRProtocol(string cmd);

        /// <summary>
        /// HC returns an int, while HY and HS return bool. In VirtualSerialPort an HC frame with a
        /// three-character mixer code after the two letters is answered EHC plus the code while
        /// that mixer is busy, and SHC plus the code otherwise. HY marks the mixer busy for the
        /// seconds in the four digits after the code and sends no answer. HS clears the busy mark
        /// and answers SHS plus the code.
        /// </summary>
        int TransmittedHCCommand(string cmd);
        bool TransmittedHYCommand(string cmd);
        bool TransmittedHSCommand(string cmd);

        #endregion
    }
    #endregion

    #region IChannel
    /// <summary>
    /// Every property is read-only, and SelectCalibrationProfile is the only member that can act.
    /// </summary>
    public interface IChannel
    {
        string Id { get; }
        string CanisterId { get; }
        string PumpType { get; }
        DateTime CalibrationDate { get; }
        CalibrationState CalibrationState { get; }
        string CalibrationProfile { get; }
        void SelectCalibrationProfile();
    }
    #endregion

    #region ICanister
    /// <summary>
    /// MaximumLevel and MinimumLevel are read-only, while CurrentLevel, WarningLevel,
    /// ComponentDensity and LastRefill have setters, so callers can change the working values but
    /// not the limits.
    /// </summary>
    public interface ICanister
    {
        string Id { get; }
        string ComponentId { get; }
        double MaximumLevel { get; }
        double CurrentLevel { get; set; }
        double WarningLevel { get; set; }
        double MinimumLevel { get; }
        double ComponentDensity { get; set; }
        DateTime LastRefill { get; set; }

        /// <summary>
        /// Refill reports its result only through out parameters. C# requires both to be assigned
        /// on every normal return, so a caller can always read ResultCode and ErrorText afterwards.
        /// </summary>
        void Refill(double RefillAmount, out int ResultCode, out string ErrorText);

        SollaTra.Systems.Configuration.CanisterContorls Canisters
        { 
            set;
        }
    }
    #endregion

    #region IDispenseJob
    /// <summary>
    /// Ingredients are reached by position, with GetIngredientByIndex running over 0 to
    /// IngredientCount - 1. Attributes are stored as object, so a caller must cast the result of
    /// GetAttribute.
    /// </summary>
    public interface IDispenseJob
    {
        bool PunchNeeded { get; set; }

        IIngredient AddIngredient(IIngredient item);
        IIngredient GetIngredientByIndex(int Index);
        void Clear();
        void AddAttribute(string Name, object Value);
        object GetAttribute(string Name);

        int IngredientCount { get; }
        CanSize CanSize { get; set; }
        string SplitJobOrder { get; set; }
    }
    #endregion

    #region IDispenser

    /// <summary>
    /// Most operations are void Start methods. Because they return nothing, the matching event is
    /// where this contract carries each result, such as InitDone for StartInit or PurgeDone for
    /// StartPurge.
    /// </summary>
    public interface IDispenser
    {
        string Id { get; }
        DispenserProtocol DispenserType { get; }
        string SerialCode { get; }
        bool IsInitialized { get; }
        int AgitaionTime { get; }
        IDispenseJob DispenseJob { get; }

        CanState CanState { get; }
        int CanisterCount { get; }
        int MaxBarrel { get; }//搅拌缸最大值
        double LargeDefineAmount { get; }

        ICanister GetCanisterByIndex(int Index);

        ICanister GetCanisterById(string Id);

        ICanister GetCanisterByComponentId(string ComponentId);
        List<ICanister> GetCanisterIds(string ComponentId);
        ICanister GetCanisterId(string ComponentId);
        void Abort();
        void StartInit(string ConfigFile);
        /// <summary>
        /// 显示配置页面
        /// </summary>
        /// <param name="UserLevel">1：做维护 2：配置驱动器</param>
        /// <returns></returns>
        bool ShowConfigEditor(int UserLevel);
        void StartReset();

        void StartDispense();

        void StartPurge(string CanisterId);

        /// <summary>
        /// 吹线
        /// </summary>
        void StartPurgeAll();

        /// <summary>
        /// 智能吹线
        /// </summary>
        void StartPurgeSmart();
        void ResetSmartPurgeTimer(string CanisterId);

        void StartCleanNozzles();
        void StartMoveToFillPosition(string CanisterId);
        void StartMoveToCleaningPosition(string CanisterId);

        /// <summary>
        /// 启动或关闭搅拌(搅拌阀门一直处于开启状态，直到关闭为止)
        /// </summary>
        /// <param name="OnOff"></param>
        void SetAgitation(bool OnOff);

        /// <summary>
        /// SetAgitaion, spelled this way, is a separate member from SetAgitation and not an
        /// overload, so an implementation must provide both names.
        /// </summary>
        void SetAgitaion(bool OnOff, int[] CanisterIds);

        void SetRecirculation(bool OnOff);

        void SetRecirculation(int[] CanisterIds);

        void StartShutdown();

        void SetDialogButtonPressed(int DialogId, int Button);

        void SetNozzle(bool Opened);
        //新加的
        void SetChannelGiveMouthState(int canisterID, int state);
        int GetChannelGiveMouthState(int canisterID);
        //加液时驱动器调用的
        void StartFinishRefill(string CanisterId);
        void StartFinishRefillMult(string CanisterId);
        void StartPrepareDispense();
        void StartFinishDispense();
        void StartFinishSmartPurge();
        //暂停、继续时驱动器调用的
        void ContinueWork();
        void CanQueryState();

        event LogEntryEvent LogEntry;
        event InitDoneEvent InitDone;
        event ResetDoneEvent ResetDone;
        event DispenseProgressEvent DispenserProgress;
        event DispenseDoneEvent DispenserDone;
        event PurgeDoneEvent PurgeDone;
        event PurgeAllDoneEvent PurgeAllDone;
        event PurgeSmartDoneEvent PurgeSmartDone;
        event CleanNozzlesDoneEvent CleanNozzleDone;
        /// <summary>
        /// This event is named MoveToFillPosition, without the Done suffix that its cleaning
        /// counterpart has, and subscribers must use that name as written.
        /// </summary>
        event MoveToFillPositionDoneEvent MoveToFillPosition;
        event MoveToCleaningPositionDoneEvent MoveToCleaningPositionDone;
        event CanisterWarningLevelEvent CanisterWarningLevel;
        event CanisterEmptyEvent CanisterEmpty;
        event ShutdownDoneEvent ShutdownDone;
        event DialogShowEvent DialogShow;
        event DialogCloseEvent DialogClose;
        //新加
        event PurgeProgressEvent PurgeProgress;
        event FinishRefillProgressEvent FinishRefillProgress;
        event FinishRefillDoneEvent FinishRefillDone;
        event PrepareDispenseProgressEvent PrepareDispenseProgress;
        event PrepareDispenseDoneEvent PrepareDispenseDone;
        event FinishDispenseProgressEvent FinishDispenseProgress;
        event FinishDispenseDoneEvent FinishDispenseDone;
        event SmartPugureEvent StartSmartPugure;
        event RecirculationDoneEvent RecirculationDone;

        int LocaleID { get; set; }

        //mixer interfaces
        bool StartMixing(int showDialog, int jobID, double weight, int mixerParam, SollaTra.Systems.Configuration.MixerContorls mixerControls);

        int GetMixerMachineDialogBox();

        int GetMixerParams();

        int PollingMixers();

        string GetDispenserID();

        bool GetMixersStateByCode(int index);

        void AbortMixerJob(int index);

        SollaTra.Systems.Configuration.DriverConfig GetDriverCfg();        

        SollaTra.Systems.Configuration.MixerContorls MixerInfo { get; set; }

        /// <summary>
        /// These properties hold the callback types UpdateMixerInfo (job ID, mixer index, times)
        /// and GetMixerJobState (no arguments, returns bool), both declared in this namespace.
        /// </summary>
        UpdateMixerInfo UpdateMixerInfoCallBack { get; set; }

        GetMixerJobState GetMixerJobStateCallBack { get; set; }

        int MixerJobID { get; }

        void CloseMixerForm();

        string StartPollingMixers();     
    }
    #endregion

    #region  IIngredient
    /// <summary>
    /// Every amount is a settable double, and AmountUnit chooses between liters and kilograms. The
    /// interface does not require MinimumAmount &lt;= PreferredAmount &lt;= MaximumAmount.
    /// </summary>
    public interface IIngredient
    {
        string ComponentId { get; set; }
        double MinimumAmount { get; set; }
        double PreferredAmount { get; set; }
        double MaximumAmount { get; set; }
        int Priority { get; set; }
        double DispensedAmount { get; set; }
        AmountUnit AmountUnit { get; set; }
    }
    #endregion

    #region Calibrator Interfaces

    /// <summary>
    /// Tolerance is a float while DispenserAmount is a double, so converting from the double to the
    /// float needs an explicit cast.
    /// </summary>
    public struct CalibratorFeedback
    {
        public int SampleId;
        public int ChannelId;
        public int Step;
        public double DispenserAmount;
        public float Tolerance;
    }

    public enum FeedbackType
    {
        ftUnknown = 0,
        ftTheoretical = 1,
        ftCalibrationTable = 2,
        ftMeasurement = 3,
    }

    public delegate void MeasuringDensityProgressEvent(object sender, MeasuringDensityProgressEventArgs e);
    public delegate void MeasuringDensityDoneEvent(object sender, DoneEventArgs e);

    public delegate void SamplingProgressEvent(object sender, SamplingProgressEventArgs e);
    public delegate void SamplingDoneEvent(object sender, DoneEventArgs e);

    public delegate void VerificationProgressEvent(object sender, VerificationProgressEventArgs e);
    /// <summary>
    /// The parameter is named sdnder. C# matches handlers by parameter types only, so handlers may
    /// use any parameter names.
    /// </summary>
    public delegate void VerificationDoneEvent(object sdnder, DoneEventArgs e);

    /// <summary>
    /// Internal, so only this assembly can implement or use it. Init returns an int directly, while
    /// density measuring, sampling and verification are started and then report through their
    /// paired progress and done events. Driver and IsTare are set-only.
    /// </summary>
    internal interface ICalibrator
    {
        int Init();

        int ChannelCount { get; }
        IChannel GetChannelByIndex(int Index);
        IChannel GetChannelById(string Id);

        bool MeasuringDensitySupported { get; }
        void StartMeasuringDensity(string ChannelId);
        void ClearFeedback(string ChannelId);

        void StartSampling(string ChannelId, double Density);
        void AbortSampling();

        double MaxWeigth { get; set; }
        double MaxVol { get; set; }
        bool IsTare { set; }
        DispenserDriver Driver { set; }
        string Calibratorfile {get;set;}

        void DeleteSample(string ChannelId, int SampleId, int step, double value);      
        void StartVerification(string ChannelId);
        bool WriteCalibrationTable(string ChannelId);        
        void LoadFeedbackFromFile(string ChannelId, string FileName);
        void SaveFeedbackToFile(string ChannelId, string FileName);
        void LoadCalibrationFromFile(string ChannelId, string FileName);
        void SaveCalibrationToFile(string ChannelId, string FileName);
        void ShowCalibrationEditor(int UserLevel);

        event MeasuringDensityProgressEvent MeasuringDensityProgress;
        event MeasuringDensityDoneEvent MeasuringDensityDone;
        event SamplingProgressEvent SamplingProgress;
        event SamplingDoneEvent SamplingDone;
        event VerificationProgressEvent VerificationProgress;
        event VerificationDoneEvent VerificationDone;

        bool MoisturizingOpenState { get; set; }
        bool MoisturizingControl { get; set; }
    }
    #endregion Calibrator Interfaces
}
