/*
 * Holds the enums and structs that the driver assembly uses internally, and the public delegates
 * behind IDispenser's events. The enums cover job kinds, handshake byte values, reply and error
 * codes, sensor and channel numbers, and dispenser errors. Except for the delegates, everything
 * here is internal.
 */
using System;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Numbering starts at 1, so default(JobType), which is 0, matches no member, and NoTask (16)
    /// is a named value of its own.
    /// </summary>
    internal enum JobType
    {
        StartInit = 1,
        StartReset = 2,
        StartDispense = 3,
        StartPurge = 4,
        StartPurgeAll = 5,
        StartPurgeSmart = 6,
        StartCleanNozzles = 7,
        StartMoveToFillPosition = 8,
        StartMoveToCleaningPosition = 9,
        StartShutdown = 10,
        StartFinishRefill = 11,
        StartPrepareDispense = 12,
        StartFinishDispense = 13,
        StartStepDispense = 14,
        StartRecirculation = 15,//加液回液
        NoTask = 16,
    }

    internal enum TransmittedProtocol
    {
        /// <summary>
        /// Members are single byte values. Heand (2) and Cauda (3) are the bytes VirtualSerialPort
        /// uses to start and end a frame, and SYN is 0x16, that is 22. Members are not declared in
        /// value order: Done (4) comes after BYE (9).
        /// </summary>
        Heand = 2,
        Cauda = 3,
        DOF = 5,
        SYN = 0x16,
        ACK = 6,
        BUSY = 7,
        RESEND = 8,
        BYE = 9,
        Done = 4,
        LF = 10,
    }

    internal enum PortMode
    {
        Driver = 0,
        Test = 1,
        Other = 2,
    }

    internal enum ReturnValue
    {
        /// <summary>
        /// The S-codes run from 0 to 22, and the E-codes repeat the same suffixes from 23 to 44, so
        /// each E value is its S partner plus 23: SVO is 2 and EVO is 25. NoState (45) is the value
        /// VirtualSerialPort checks against to skip a command that has no known reply.
        /// </summary>
        SCC = 0,
        SMS = 1,
        SVO = 2,
        SVC = 3,
        SGT = 4,
        SRB = 5,
        SGI = 6,
        SBI = 7,
        SVI = 8,
        SQB = 9,
        SCT = 10,
        SSS = 11,
        SGK = 12,
        STS = 13,
        SYS = 14,
        SMN = 15,
        SVR = 16,
        VER = 17,
        SBP = 18,
        SDW = 19,
        SXC = 20,
        SRC = 21,
        SWE = 22,
        ECC = 23,
        EMS = 24,
        EVO = 25,
        EVC = 26,
        EGT = 27,
        ERB = 28,
        EGI = 29,
        EBI = 30,
        EVI = 31,
        EQB = 32,
        ECT = 33,
        ESS = 34,
        EGK = 35,
        ETS = 36,
        EYS = 37,
        EMN = 38,
        EVR = 39,
        EBP = 40,
        EDW = 41,
        EXC = 42,
        ERC = 43,
        EWE = 44,
        NoState = 45,
    }

    internal enum ErrorReturnInfo//收到的错误数据
    {
        /// <summary>
        /// These are the same E-codes as in ReturnValue, in the same order but starting at 0, so
        /// each value here is 23 lower: EVO is 25 there and 2 here.
        /// </summary>
        ECC = 0,
        EMS = 1,
        EVO = 2,
        EVC = 3,
        EGT = 4,
        ERB = 5,
        EGI = 6,
        EBI = 7,
        EVI = 8,
        EQB = 9,
        ECT = 10,
        ESS = 11,
        EGK = 12,
        ETS = 13,
        EYS = 14,
        EMN = 15,
        EVR = 16,
        EBP = 17,
        EDW = 18,
        EXC = 19,
        ERC = 20,
        EWE = 21,
    }

    internal enum SensorNum
    {
        /// <summary>
        /// In VirtualSerialPort a sensor reply is SSS followed by the sensor number times two plus
        /// the state, in two digits: for Can (3) that gives 06 when a can is placed and 07 when it
        /// is removed.
        /// </summary>
        Stop = 1,
        Door = 2,
        Can = 3,
        Valve = 4,
        Postion = 5,
        CanisterOrigin = 6,//0 means that the Poss is nonCanOri, 1 means CanOri
        ChannelOrigin = 7//0 means that the Poss is nonChannelOri, 1 means channelOri
    }

    internal enum ChannelNum
    {
        /// <summary>
        /// The values do not follow capacity: Channel50ml is 3, after Channel1000.
        /// </summary>
        Channel40ml = 0,
        Channel60ml = 1,
        Channel1000 = 2,
        Channel50ml = 3,
    }

    internal enum DispenserError
    { 
        /// <summary>
        /// Values are list positions, not the numbers in the names, and the list is unsorted: E51
        /// is 15, E43 is 16 and E02 is 17.
        /// </summary>
        E11 = 0,
        E12 = 1,
        E16 = 2,
        E18 = 3,
        E31 = 4,
        E32 = 5,
        E33 = 6,
        E34 = 7,
        E35 = 8,
        E36 = 9,
        E37 = 10,
        E38 = 11,
        E39 = 12,
        E40 = 13,
        E41 = 14,
        E51 = 15,
        E43 = 16,
        E02 = 17,
        E03 = 18,
        E52 = 19,
        E44 = 20,
        NoKnow = 21,
    }

    /// <summary>
    /// Inside SollaTra.Drivers the bare name Attribute means this struct and not System.Attribute,
    /// because a type in the namespace being declared takes precedence over one imported by a using
    /// directive.
    /// </summary>
    internal struct Attribute
    {
        public string Name;
        public object Value;
    }

    internal struct DispenserInfo
    {
        public string ComponentId;
        public int CanisterId;
        public double Amount;
        public double MaxAmount;
        public double MinAmount;
        /// <summary>
        /// The zero value of AmountUnit is unitLiter, so a default DispenserInfo holds amounts in
        /// liters until DamountUnit is set.
        /// </summary>
        public AmountUnit DamountUnit;

        public int temp;
        //初始化确认槽盒信息中的通道值(-1:恒温槽 0：通道1 1：通道2 2：GI 若返回 1:表示20ml定量泵 2.表示110ml定量泵 3:表示1000ml定量泵)
        /// <summary>
        /// 用于区分成品物配物洗槽用
        /// </summary>
        public int ingredientIndex; 
    }

    /// <summary>
    /// DispenseDoneEvent and the refill-done, prepare, finish-dispense and recirculation delegates
    /// take DoneSourceEventArgs, the other done delegates take DoneEventArgs, and SmartPugureEvent
    /// takes plain EventArgs.
    /// </summary>
    public delegate void LogEntryEvent(object sender, LogEntryEventArgs e);
    public delegate void InitDoneEvent(object sender, DoneEventArgs e);
    public delegate void ResetDoneEvent(object sender, DoneEventArgs e);
    public delegate void DispenseProgressEvent(object sender, DispenseProgressEventArgs e);
    public delegate void DispenseDoneEvent(object sender, DoneSourceEventArgs e);
    public delegate void PurgeDoneEvent(object sender, DoneEventArgs e);
    public delegate void PurgeAllDoneEvent(object sender, DoneEventArgs e);
    public delegate void PurgeSmartDoneEvent(object sender, DoneEventArgs e);
    public delegate void CleanNozzlesDoneEvent(object sender, DoneEventArgs e);
    public delegate void MoveToFillPositionDoneEvent(object sender, DoneEventArgs e);
    public delegate void MoveToCleaningPositionDoneEvent(object sender, DoneEventArgs e);
    public delegate void CanisterWarningLevelEvent(object sender, CanisterWarningEmptyEventArgs e);
    public delegate void CanisterEmptyEvent(object sender, CanisterEmptyEventArgs e);
    public delegate void ShutdownDoneEvent(object sender, DoneEventArgs e);
    public delegate void DialogShowEvent(object sender, DialogShowEventArgs e);
    public delegate void DialogCloseEvent(object sender, DialogCloseEventArgs e);
    //新加
    public delegate void PurgeProgressEvent(object sender, PurgeProgressEventArgs e);
    public delegate void FinishRefillProgressEvent(object sender, FinishRefillProgressEventArgs e);
    public delegate void FinishRefillDoneEvent(object sender, DoneSourceEventArgs e);
    public delegate void PrepareDispenseProgressEvent(object sender, DoneSourceEventArgs e);
    public delegate void PrepareDispenseDoneEvent(object sender, DoneSourceEventArgs e);
    public delegate void FinishDispenseProgressEvent(object sender, DoneSourceEventArgs e);
    public delegate void FinishDispenseDoneEvent(object sender, DoneSourceEventArgs e);
    public delegate void SmartPugureEvent(object sender, EventArgs e);
    public delegate void RecirculationDoneEvent(object sender, DoneSourceEventArgs e);
}
