/*
 * Runs calibration and verification sessions for one dispenser channel at a time. Each session
 * dispenses the points of the channel's calibration profile a set number of times and measures
 * every dispense, either with a configured scale or from an operator's entry. It converts weight
 * to volume with the given density and reports each sample and the final result through events.
 * Callers set channelsReturn, Calibratorfile and Driver, then call Init; StartSampling,
 * StartValidate and ReStartSampling run a session on a new thread and return at once. A session
 * fills calibratorTableValue with one step and summed volume per point, and FeedbackValue with one
 * entry per sample. DeleteSample and DeleteAllSamePoint trim both, and WriteCalibrationTable
 * checks that the averages rise with the step before storing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using SollaTra.Systems.Configuration;
using System.Runtime.CompilerServices;
using System.Threading;
using SollaTra.Scale.Drivers;
using System.IO;
using System.Windows.Forms;
namespace SollaTra.Drivers
{
    #region Calibrator命名空间包含类
  
   
    /// <summary>
    /// 校准机
    /// </summary>

    public class Calibrator : ICalibrator
    {
        /// <summary>
        /// Put at the head of the error text that a session reports with result code 2051 when an
        /// unexpected exception ends it.
        /// </summary>
        private const string ClassName = "SollaTra.Drivers.Calibrator";
        /// <summary>
        /// SetChannels copies this count from channelContorls; ChannelCount returns it, and it
        /// stays 0 until Init has run.
        /// </summary>
        private int channelCount;
        /// <summary>
        /// Init sets this to false, and nothing in this class sets it to true.
        /// </summary>
        private bool measuringDensitySupported;
        /// <summary>
        /// Built by SetChannels from channelContorls, in the same order. GetChannelByIndex and
        /// GetChannelById read it, and each session looks up its channel here by id to get the
        /// calibration profile.
        /// </summary>
        private List<IChannel> channels;
        /// <summary>
        /// Set through channelsReturn. Init, SetChannels, the calibration table methods and the
        /// editor all work on this object, so it must be set before Init.
        /// </summary>
        private ChannelContorls channelContorls;
        /// <summary>
        /// 记录第一次校准的数据
        /// </summary>
        private List<CheckData> calibratorTableValue;
        /// <summary>
        /// Holds one entry per measured sample of the latest session: channel, sample number, step,
        /// volume and tolerance. A session clears it when it starts, ReadFeedbackFile appends to
        /// it, and DeleteSample and DeleteAllSamePoint remove from it.
        /// </summary>
        private List<CalibratorFeedback> FeedbackValue;
        /// <summary>
        /// Used only for the optional empty dispense that SendCalibratorCmd and SendValidateCmd run
        /// before the first point; set through Driver.
        /// </summary>
        private DispenserDriver driver;
        /// <summary>
        /// When true, the scale is tared after every reading, so each reading or entry is one
        /// dispense alone. When false, readings are cumulative and each sample is the difference
        /// from the previous reading.
        /// </summary>
        private bool isTare = true;
        /// <summary>
        /// Read from calibratorFile. A session sets CurrentCalibratorPorFile to the channel's
        /// profile, walks CurrentCalibratorPoints and reads PumpType from it. ShowCalibrationEditor
        /// replaces this object with a fresh read.
        /// </summary>
        private CalibratorInfo calibratorInfo;
        /// <summary>
        /// Created by Init or ResetScaleConfig for the configured scale and left unassigned when
        /// that scale is NONE. Every use inside a session sits behind a check of
        /// scaleCfg.CurrentScale.
        /// </summary>
        private IScale scaleDriver;
        /// <summary>
        /// Receives channelContorls; the constructor and Init each create a new one.
        /// </summary>
        private Command cmd;
        /// <summary>
        /// Holds the thread of the latest session; each Start call creates a new thread and
        /// overwrites this reference.
        /// </summary>
        private Thread dispenserThread;
        /// <summary>
        /// A handle on the UI thread that started a session (null when no message loop started it).
        /// </summary>
        private Control uiControl;
        /// <summary>
        /// Parsed from the id passed to a Start method. The channel lookup, every dispense command
        /// and every feedback entry of the session use it.
        /// </summary>
        private int currentChannelID;
        /// <summary>
        /// CurrentScale decides whether each sample is read from a scale or typed in by the
        /// operator.
        /// </summary>
        private ScaleInfoConfig scaleCfg;
        private DriverFile driverFile;
        /// <summary>
        /// Set through Calibratorfile before Init. Init passes it to DriverFile, CalibratorInfo and
        /// CalibratorDriver, and ShowCalibrationEditor passes it to CalibratorInfo again.
        /// </summary>
        private string calibratorFile;
        /// <summary>
        /// 设置的最大称重
        /// </summary>
        private double maxWeight;
        /// <summary>
        /// 设置的最大体积
        /// </summary>
        private double maxVol;
        /// <summary>
        /// 校准机当前体积
        /// </summary>
        private double currentVol;
        /// <summary>
        /// 是否停止校准
        /// </summary>
        private bool isStop;
        /// <summary>
        /// Shared parameter configuration loaded by the constructor. Sessions take from it the step
        /// order, can capacity, scale maximum, read retries, delay, tolerance percentages and
        /// empty-dispense settings.
        /// </summary>
        private ParameterConfig pcf;
        /// <summary>
        /// 颜料密度
        /// </summary>
        private double colorantDensity;
        /// <summary>
        /// Created by Init. Its DispenserType picks how each sample is dispensed, and its
        /// StartCalibrator and StartVerification send the dispense for one sample.
        /// </summary>
        private CalibratorDriver calibratorDriver;
        /// <summary>
        /// Decides the lid code every dispense gets: while false the first and last samples get
        /// their own codes, and while true every sample gets 3.
        /// </summary>
        private bool moisturizingOpenState;
        /// <summary>
        /// 是否保湿
        /// </summary>
        private bool moisturizingControl;
        /// <summary>
        /// Loads the parameter configuration right away. Channels, the scale driver and the
        /// dispenser driver are not ready until channelsReturn and Calibratorfile are set and Init
        /// is called; cmd.Channels gets channelContorls as it is now, and Init assigns it again.
        /// </summary>
        public Calibrator()
        {
            scaleCfg = new ScaleInfoConfig();
            cmd = new Command();
            cmd.Channels = channelContorls;
            pcf = ParameterConfig.Instance;
            pcf.GetParametersConfig();
        }
        /// <summary>
        /// 初始化.返回值 0表示正常，非0值出错了
        /// </summary>
        /// <returns></returns>
        public int Init()
        {

            // Any exception while the objects below are built is caught and reported as 1. Objects
            // created before the failing step stay assigned.
            try
            {
                driverFile = DriverFile.Instance(calibratorFile);

                scaleCfg = new ScaleInfoConfig();
                cmd = new Command();
                // Both lists start empty on every Init, so any table or feedback kept from before
                // is dropped.
                calibratorTableValue = new List<CheckData>();
				calibratorInfo = new CalibratorInfo(calibratorFile);
                FeedbackValue = new List<CalibratorFeedback>();
                cmd.Channels = channelContorls;
                // Gets the same file name and channel settings; its DispenserType later chooses
                // the dispense command used for each sample.
                calibratorDriver = new CalibratorDriver(calibratorFile, channelContorls);
                // AS220Scale and TE3202Scale each get their own driver. For NONE no driver is
                // made, and sessions ask the operator to type in every weight instead.
                switch (scaleCfg.CurrentScale)
                {
                    case ScaleType.AS220Scale:
                        scaleDriver = new Mettler_ToledoScaleDriver();

                        break;
                    case ScaleType.TE3202Scale:
                        scaleDriver = new Sartorius_ScaleDriver();
                        break;
                    case ScaleType.NONE:
                        break;
                }
                // Sessions always use the density passed to a Start method, because measuring
                // density is reported as unsupported.
                measuringDensitySupported = false;

                // Runs last because it needs channelContorls: if channelsReturn was not set, the
                // foreach over null throws and Init returns 1.
                SetChannels();

                return 0;
            }
            catch (Exception ex)
            {
                // Any failure gives 1, and the exception itself is not kept.
                return 1;
            }

        }
        /// <summary>
        /// Rebuilds channels from channelContorls. Each control becomes a Channel whose id and
        /// canister id are its numeric ids as text, and whose calibration state is mapped from a
        /// stored number.
        /// </summary>
        private void SetChannels()
        {
            channels = new List<IChannel>(channelCount);
            foreach (ChannelContorl item in channelContorls)
            {

                CalibrationState state = CalibrationState.csUnknown;
                // The stored value 1 maps to within tolerance and 2 to outside tolerance. A 0 or
                // any other number keeps csUnknown.
                switch (item.CalibrationState)
                {
                    case 0:
                        state = CalibrationState.csUnknown;
                        break;
                    case 1:
                        state = CalibrationState.csWithinTolerance;
                        break;
                    case 2:
                        state = CalibrationState.csOutsideTolerance;
                        break;
                }
                channels.Add(new Channel(item.ChannelId.ToString(), item.CanisterID.ToString(), item.PumpType, item.CalibrationDate, state, item.CalibrationProfile));

            }
            // Set only after the list is built; ChannelCount reports this value.
            channelCount = channelContorls.Count;
        }
        /// <summary>
        /// 把样本列表写到校准文件中。返回是否成功
        /// </summary>
        /// <param name="ChannelId"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        bool WriteCalibrationFile(string ChannelId, string FileName)
        {
            try
            {
                // The existing file is deleted before the new one is saved, so it holds only the
                // current table. If the save then fails, the old file is already gone and the
                // method returns false.
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
                // The root is CalibratorTable with one Point child per entry, in the list's
                // current order; an empty table gives an empty root.
                System.Xml.XmlDocument ParamsDoc = XmlHelper.CreateXmlDocument();
                System.Xml.XmlNode Root = ParamsDoc.CreateElement("CalibratorTable");
                ParamsDoc.AppendChild(Root);
                System.Xml.XmlNode m_Table = null;
                foreach (CheckData i in calibratorTableValue)
                {
                    m_Table = ParamsDoc.CreateElement("Point");
                    // Each point is stored as "step,average", its summed amount divided by its
                    // sample count, as ReadCalibratorFile loads each point back with a count of 1.
                    // The average is written in the config's fixed number format.
                    m_Table.InnerText = i.Step + "," + SollaTra.Language.LanguageConvert.ConvertDouToConfigStr(i.Amount / i.degree);
                    Root.AppendChild(m_Table);
                }
                ParamsDoc.Save(FileName);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the delete, the formatting or the save returns false.
                return false;
            }
        }
        /// <summary>
        /// 读取一个校准文件,返回是否成功
        /// </summary>
        /// <param name="ChannleId"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        bool ReadCalibratorFile(string ChannleId, string FileName)
        {
            // CheckData is filled field by field without new, which C# allows only for a struct,
            // so each Add below stores its own copy of item.
            CheckData item;
            string[] ss;
            try
            {
                // A missing file returns false before the table is touched, so the current table
                // stays as it was.
                if (!File.Exists(FileName))
                {
                    return false;
                }
                // From here on the table is cleared first. A file that fails part-way through
                // parsing leaves only the points read before the failure, and the method returns
                // false.
                calibratorTableValue.Clear();
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources that the file refers to are not fetched
                // while it loads.
                doc.XmlResolver = null;
                doc.Load(FileName);
                System.Xml.XmlNode Root = doc.SelectSingleNode("CalibratorTable");

                // Every child of CalibratorTable is read as a point, whatever its element name. A
                // missing root element leaves Root null, and the catch then returns false.
                System.Xml.XmlNode node = Root.FirstChild;
                while (node != null)
                {
                    ss = node.InnerText.Split(',');
                    // Step and amount are separated by a comma; the amount is parsed in the config's
                    // fixed number format, as WriteCalibrationFile writes it.
                    item.Step = int.Parse(ss[0]);
                    item.Amount = SollaTra.Language.LanguageConvert.ConvertConfigStrToDou(ss[1]);
                    // With a sample count of 1, the stored amount is the point's average as it was
                    // written. A DeleteSample on a loaded point therefore drops its count to 0 and
                    // removes it: for example, amount 2.0 minus a value of 2.0 leaves count 0.
                    item.degree = 1;
                    calibratorTableValue.Add(item);
                    node = node.NextSibling;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 写反馈文件
        /// </summary>
        /// <param name="ChannelId"></param>
        /// <param name="FileName"></param>
        bool WriteFeedbackFile(string ChannelId, string FileName)
        {
            try
            {
                // As with the calibration file, any existing file is removed before the new one is
                // written.
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
                // Each entry becomes a Table element with ChannelId, SimpleId (the sample number),
                // Step and Amount children, and Tolerance is not written. Amount uses the default
                // ToString of the current culture, not the config number format used by the
                // calibration file.
                System.Xml.XmlDocument ParamsDoc = XmlHelper.CreateXmlDocument();
                System.Xml.XmlNode Root = ParamsDoc.CreateElement("FeedBack");
                ParamsDoc.AppendChild(Root);
                System.Xml.XmlNode m_Table = null;
                System.Xml.XmlNode field = null;
                foreach (CalibratorFeedback item in FeedbackValue)
                {
                    m_Table = ParamsDoc.CreateElement("Table");
                    Root.AppendChild(m_Table);
                    field = ParamsDoc.CreateElement("ChannelId");
                    field.InnerText = item.ChannelId.ToString();
                    m_Table.AppendChild(field);
                    field = ParamsDoc.CreateElement("SimpleId");
                    field.InnerText = item.SampleId.ToString();
                    m_Table.AppendChild(field);
                    field = ParamsDoc.CreateElement("Step");
                    field.InnerText = item.Step.ToString();
                    m_Table.AppendChild(field);
                    field = ParamsDoc.CreateElement("Amount");
                    field.InnerText = item.DispenserAmount.ToString();
                    m_Table.AppendChild(field);
                }
                ParamsDoc.Save(FileName);
                return true;
            }
            catch (XmlException ex)
            {
                // An XmlException and any other exception both return false.
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Appends the entries of a feedback file to FeedbackValue. Entries already in the list
        /// stay, so loading the same file twice gives every entry twice. A missing file or a read
        /// failure returns false.
        /// </summary>
        bool ReadFeedbackFile(string ChannelId, string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                {
                    return false;
                }
                XmlDocument doc = XmlHelper.CreateXmlDocument();
                doc.XmlResolver = null;
                doc.Load(FileName);
                // One item is refilled for every Table element and then added.
                CalibratorFeedback item = new CalibratorFeedback();
                System.Xml.XmlNode Root = doc.SelectSingleNode("FeedBack");
                System.Xml.XmlNode node = Root.FirstChild;
                while (node != null)
                {
                    XmlHelper.GetItemValue(node, "ChannelId", ref item.ChannelId);
                    XmlHelper.GetItemValue(node, "SimpleId", ref item.SampleId);
                    XmlHelper.GetItemValue(node, "Step", ref item.Step);
                    XmlHelper.GetItemValue(node, "Amount", ref item.DispenserAmount);
                    FeedbackValue.Add(item);
                    node = node.NextSibling;
                }
                return true;
            }
            catch (XmlException ex)
            {
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 批量发送校准器命令
        /// </summary>
        private void ReSendCalibratorCmd()
        {
            // Amount per motor step: a point's step count is its amount divided by this value,
            // rounded. 0.001571 applies unless the pump type selects another rate below.
            double CalibratorBigRate = 0.001571;
            // CheckData is a struct, so temp can be reused for every point, because each Add
            // copies it.
            CheckData temp;
            temp = new CheckData();
            CalibratorFeedback feedback = new CalibratorFeedback();
            // One input form is created per session and shown again for every weight typed in by
            // hand.
            frmInPut frm = new frmInPut();
            // calibratorNum holds the current reading, first as weight and then converted to
            // volume. calibratorNum1 holds the previous manual entry, which the checks on
            // cumulative entries compare against.
            double calibratorNum = 0;
            double calibratorNum1 = 0;
            int i = 0;
            int j = 0;
            int calibratorStep = 0;
            int CalibratorPoints = 0;
            // roundCounter counts samples toward the point's Round, readCounter counts scale
            // retries, and tempCounter is the progress number sent with each sample.
            int roundCounter = 1;
            int readCounter = 1;
            int tempCounter = 1;
            // addendNum is the previous raw reading used when readings are cumulative. sumNum is
            // the weight and sumDispenser the volume put into the can since the last reset, and
            // addNum holds a raw reading while the difference is taken.
            double addendNum = 0;
            double sumNum = 0;
            double sumDispenser = 0;
            double addNum = 0;
            int MoisturizingType = 0;
            // This lookup and the three parses below run before the try, so an exception from them
            // is not reported through SamplingDone.
            calibratorInfo.CurrentCalibratorPorFile = this.GetChannelById(currentChannelID.ToString()).CalibrationProfile;
            // The pump type text gets the prefix Channel and is parsed ignoring case, so a pump
            // type of 60ml selects Channel60ml and its rate. Each match overwrites the rate. Text
            // that names no member makes Enum.Parse throw.
            if (ChannelNum.Channel60ml == (ChannelNum)Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim().ToLower(), true))
            {
                CalibratorBigRate = 0.0024540;
            }
            if (ChannelNum.Channel1000 == (ChannelNum)Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim(), true))
            {
                CalibratorBigRate = 0.007500;
            }
            if (ChannelNum.Channel50ml == (ChannelNum)Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim().ToLower(), true))
            {
                CalibratorBigRate = 0.00066332500;
            }
            try
            {
                // Only the feedback is cleared: calibratorTableValue keeps the points of the
                // earlier session, and only the re-run points are replaced in it below.
                FeedbackValue.Clear(); //清空反馈列表
                if (moisturizingControl)//保湿控制
                {
                    // The moisturizing setting is read once here and passed to every dispense of
                    // the session as 1 or 0.
                    MoisturizingType = 1;
                }
                else
                {
                    MoisturizingType = 0;
                }

                // The density is copied once, so a later Start call that changes colorantDensity
                // does not affect this loop.
                double density_inner = colorantDensity;
                calibratorInfo.CurrentCalibratorPorFile = this.GetChannelById(currentChannelID.ToString()).CalibrationProfile;
                // Numbers the samples of the whole session from 1. The number goes into the
                // feedback, the progress event and the lid rule.
                int intLevel = 1;//样本序号
                // With a scale, the operator is asked to empty the can, and the scale is then
                // zeroed and tared so the first reading starts from zero. Without a scale there is
                // only a prompt. These message boxes are shown on the session thread, not through
                // ShowInPut.
                if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                {
                    MessageBox.Show("Please empty the can", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    scaleDriver.ClearZero(); //清零
                    scaleDriver.ThrowTare(); //去皮
                }
                else
                {
                    MessageBox.Show("Tare the scale", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                i = 0;

                CalibratorPoints = calibratorInfo.CurrentCalibratorPoints.Count;
                // StepOrder 0 walks the points from first to last, and any other value walks them
                // from last to first. i counts the points visited in either direction, and j is
                // the index of the current point.
                if (pcf.StepOrder == 0)//步骤顺序为升序
                {
                    j = 0;
                }
                else
                {
                    j = CalibratorPoints - 1;
                }
                int openOrClosenType = 0;
                // The samples of the points re-run, so that the lid opens on the first of them
                // and closes on the last.
                int reRunSamples = 0;
                // Example: selected points with 3 and 2 samples give reRunSamples 5, so samples 1
                // and 5 get lid codes 1 and 2.
                foreach (CalibratorPoint point in calibratorInfo.CurrentCalibratorPoints)
                {
                    if (htReReadStep.Contains(point.Amount.ToString()))
                    {
                        reRunSamples += point.degree;
                    }
                }
                // Runs once per point. Both the skipped path and the dispensed path move j and i,
                // so the loop ends after CalibratorPoints visits.
                while (i <= CalibratorPoints - 1)
                {
                    openOrClosenType = 0;
                    CalibratorPoint item = calibratorInfo.CurrentCalibratorPoints[j];
                    // Example: an amount of 2 at the default rate gives 2 / 0.001571 ≈ 1273.07,
                    // which rounds to 1273 steps. Math.Round resolves an exact .5 tie to the even
                    // number.
                    calibratorStep = (int)Math.Round((item.Amount / CalibratorBigRate), 0);
                    // A re-run dispenses only the points whose amount, as text, is a key in
                    // HtReReadStep. The key must match Amount.ToString() exactly. All other points
                    // are skipped without dispensing.
                    if (!htReReadStep.Contains(item.Amount.ToString()))
                    {
                        if (pcf.StepOrder == 0)
                        {
                            j++; i++;
                        }
                        else
                        {
                            j--;
                            i++;
                        }
                        continue;
                    }
                    // SumAmount adds up the volumes of this point's samples, and roundCounter
                    // starts over for each point.
                    double SumAmount = 0;
                    roundCounter = 1;

                    // item.degree is the number of samples for the point. With a degree of 0 or
                    // less no sample runs, and the point is still recorded with amount 0 and count
                    // 0.
                    for (int m = 1; m <= item.degree; m++)//循环次数
                    {
                        ///保护盖状态 (0:开启 1:关闭[打开时将自动执行 保护盖打开动作]) 
                        if (!moisturizingOpenState)//保护盖打开
                        {

                            openOrClosenType = 0;//打开和关闭
                            // Lid codes: 1 on the first sample of the re-run, 2 on its last
                            // sample, 0 in between, and 3 when the lid is kept closed. If a
                            // re-run has a single sample, both conditions hold and 2 wins because
                            // it is assigned last.
                            if (intLevel == 1)//第一点
                            {
                                openOrClosenType = 1;//保护盖打开-打开
                            }
                            if (intLevel == reRunSamples)//最后一点
                            {
                                openOrClosenType = 2;//保护盖打开-关闭
                            }
                        }
                        else//保护盖关闭
                        {
                            openOrClosenType = 3;
                        }
                        // isStop is checked before each dispense, so AbortSampling takes effect
                        // only between samples: the current dispense and any open dialog finish
                        // first. Points already finished stay in the table.
                        if (isStop)
                        {
                            ///中止
                            DoSamplingDone(4521, "Operation  aborted");
                            return;
                        }
                        // Can capacity is checked as volume before each dispense: the amount about
                        // to be dispensed plus the volume since the last reset. Example: 95
                        // already dispensed, an amount of 5 and CanCapacity 100 give 0 ≥ 0, so the
                        // warning appears. Only sumDispenser and the reading base are reset, and
                        // the scale is tared; the weight total is reset only by the scale check.
                        if ((sumDispenser + item.Amount - (pcf.CanCapacity)) >= 0)
                        {
                            //超出了最大容量
                            System.Windows.Forms.MessageBox.Show("Beyond than the maximum capacity of the can");
                            sumDispenser = 0;
                            addendNum = 0;
                            if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                            {
                                scaleDriver.ThrowTare(); //去皮
                            }

                        }
                        // The scale check works on weight: the amount times the density plus the
                        // weight read so far. For example, with an amount of 50, a density of 1.2,
                        // 150 already read and ScaleMostWeight 200, the check is 60 + 150 = 210 ≥
                        // 200, so the operator is asked to empty the can, and sumNum and the
                        // cumulative-reading baseline addendNum are reset.
                        if (((item.Amount * density_inner) + sumNum - (pcf.ScaleMostWeight)) >= 0)//累加和超过最大天平称值
                        {
                            //超出了最大称值
                            System.Windows.Forms.MessageBox.Show("Bigger than the maximum capacity of the scale,please empty the can");
                            sumNum = 0;
                            addendNum = 0;
                            if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                            {
                                scaleDriver.ThrowTare(); //去皮
                            }
                        }
                        // PistonPump sends mode 1 on every Round-th sample of a point and mode 2
                        // on all others: Round 3 with 5 samples gives 2, 2, 1, 2, 2, and Round 1
                        // gives mode 1 every time. A Round below 1 is never reached, so every
                        // sample gets mode 2. PistonPumpAndInjected always uses mode 1, and the
                        // other two types send nothing, yet the sample is still measured.
                        switch (calibratorDriver.DispenserType)
                        {
                            case DispenserProtocol.PistonPump:
                                if (roundCounter == item.Round)//进程最大次数
                                {
                                    calibratorDriver.StartCalibrator(currentChannelID, calibratorStep, 1, openOrClosenType, MoisturizingType);
                                    roundCounter = 1;
                                }
                                else
                                {
                                    calibratorDriver.StartCalibrator(currentChannelID, calibratorStep, 2, openOrClosenType, MoisturizingType);

                                    roundCounter++;
                                }
                                break;
                            case DispenserProtocol.PistonPumpAndInjected://正逆一体泵
                                calibratorDriver.StartCalibrator(currentChannelID, calibratorStep, 1, openOrClosenType, MoisturizingType);
                                break;
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                break;
                            case DispenserProtocol.NoKindow:
                                break;
                        }

                        // Without a scale the operator types in each weight. Rate is the allowed
                        // overshoot as a fraction: PercentValue2 is used for amounts above 1 and
                        // PercentValue1 for amounts up to 1, and Rate stays 0 unless PercentValue1
                        // is positive.
                        if (scaleCfg.CurrentScale == ScaleType.NONE)
                        {
                            double Rate = 0;
                            if (item.Amount > 1)
                            {
                                if (pcf.PercentValue1 > 0)
                                {
                                    Rate = (pcf.PercentValue2 / 100);
                                }
                            }
                            else
                            {
                                if (pcf.PercentValue1 > 0)
                                {
                                    Rate = pcf.PercentValue1 / 100;
                                }
                            }

                            // If the form is not confirmed, calibratorNum keeps what the previous
                            // sample left in it (that sample's volume, or 0 on the first sample),
                            // and the steps below use that value.
                            if (ShowInPut(frm) == DialogResult.OK)
                            {

                                calibratorNum = frm.CalibratorNum;
                                // Cumulative entries: an entry of 0, or one not above the previous
                                // entry, is asked for once more, and so is an increase above
                                // amount × (1 + Rate) × density. Example: previous 10.0, amount 2,
                                // Rate 0.05 and density 1.2 allow up to 12.52. A value typed in at
                                // the second prompt is taken without another check.
                                if (!isTare)
                                {
                                    if (calibratorNum == 0 || (calibratorNum <= calibratorNum1))
                                    {
                                        System.Windows.Forms.MessageBox.Show("Value is less  or equal to the amount of last time dispensing", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }
                                    }
                                    double maxValue = item.Amount * Rate + item.Amount;
                                    if (calibratorNum - calibratorNum1 > maxValue * (density_inner))
                                    {
                                        System.Windows.Forms.MessageBox.Show("The value is too big, please check", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }

                                    }


                                }
                                else
                                {
                                    // Per-sample entries: calibratorNum1 temporarily holds the
                                    // amount, and an entry may exceed amount × density by at most
                                    // amount × Rate × density. Example: amount 2, Rate 0.05 and
                                    // density 1.2 allow up to 2.52, so an entry of 2.6 is asked
                                    // for once more.
                                    calibratorNum1 = item.Amount;
                                    if ((calibratorNum - (calibratorNum1 * density_inner)) > (calibratorNum1 * Rate) * density_inner)
                                    {
                                        System.Windows.Forms.MessageBox.Show("The value is too big,please check", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }

                                    }
                                }
                                // The last accepted entry becomes the base for the next cumulative
                                // check, whichever tare mode is set.
                                calibratorNum1 = calibratorNum;
                            }
                        }
                        else
                        {
                            // Waits 100 ms after the dispense, then reads the scale, and reads it
                            // again every 50 ms while the value is 0 or below. readCounter is
                            // reset only when it reaches ReadDegree - 1, which ends the retries
                            // with the last reading, even a non-positive one. A positive reading
                            // that ends the loop does not reset readCounter, so its count carries
                            // into later samples.
                            Thread.Sleep(100);
                            calibratorNum = scaleDriver.GetWeight();
                            while (calibratorNum <= 0)
                            {
                                Thread.Sleep(50);
                                calibratorNum = scaleDriver.GetWeight();
                                readCounter++;
                                if (readCounter == (pcf.ReadDegree - 1))
                                {
                                    readCounter = 1;
                                    break;
                                }
                            }
                            // With per-sample taring, the scale is tared after each reading and
                            // the loop waits DelayTime ms, so the next reading holds only the next
                            // dispense.
                            if (isTare)
                            {
                                scaleDriver.ThrowTare(); //去皮
                                Thread.Sleep(pcf.DelayTime);
                            }
                        }

                        // Cumulative readings: the sample is the reading minus the previous
                        // reading, which then becomes the new base. Example: readings of 2.4 and
                        // then 4.9 give samples of 2.4 and 2.5. Both capacity checks set the base
                        // back to 0 when they tare.
                        if (!isTare)//判断是否校准去皮
                        {

                            addNum = calibratorNum;
                            calibratorNum = calibratorNum - addendNum;
                            addendNum = addNum;

                        }
                        // sumNum adds the weight before conversion. Dividing by the density turns
                        // the weight into a volume, which goes into both the point total and the
                        // can total: for example, 2.52 at density 1.2 gives 2.1.
                        sumNum += calibratorNum;//液体总称量
                        calibratorNum = calibratorNum / (density_inner);
                        SumAmount += calibratorNum;
                        sumDispenser += calibratorNum;//称量

                        // The entry records the point's step and offset and the sample's volume
                        // under the running sample number.
                        feedback.ChannelId = currentChannelID;
                        feedback.DispenserAmount = calibratorNum;
                        feedback.SampleId = intLevel;
                        feedback.Step = calibratorStep;
                        feedback.Tolerance = item.offset;
                        FeedbackValue.Add(feedback);
                        // SamplingProgress is raised on the session thread with the requested
                        // amount, the step and the measured volume; intLevel and tempCounter then
                        // move on to the next sample.
                        DoSamplingProgress(currentChannelID.ToString(), intLevel++, AmountUnit.unitLiter, item.Amount, calibratorStep, calibratorNum, FeedbackType.ftCalibrationTable, tempCounter++);
                    }//次数循环
                    // The point's entry holds the summed volume and the sample count, so its
                    // average is Amount / degree, the same average the file writer and the check
                    // use.
                    temp.Step = calibratorStep;
                    temp.Amount = SumAmount;
                    temp.degree = item.degree;
                    // The re-measured total replaces the entry with the same step, and the new
                    // entry goes to the end of the list. A step no longer in the table, its
                    // samples deleted, is added again.
                    for (int m = 0; m < calibratorTableValue.Count; m++)
                    {//替换已有的同一步数
                        if (calibratorTableValue[m].Step.ToString().Trim() == temp.Step.ToString())
                        {
                            calibratorTableValue.Remove(calibratorTableValue[m]);
                            break;
                        }
                    }
                    calibratorTableValue.Add(temp);
                    // Moves the indexes the same way as the skip path above.
                    if (pcf.StepOrder == 0)
                    {
                        j++; i++;
                    }
                    else
                    {
                        j--; i++;
                    }
                }//最大点数的循环
                // Result 0 with empty text reports a session that ran through every point.
                DoSamplingDone(0, "");
            }
            catch (DriverException ex)
            {
                // Driver and scale exceptions carry their text as code:text. The part before the
                // first colon is parsed as the result code and the second part becomes the error
                // text.
                string[] exm = ex.Message.Split(':');
                string Code = exm[0];
                string Error = exm[1];
                DoSamplingDone(int.Parse(Code), Error);
            }
            catch (ScaleDriverException ex)
            {
                string[] exm = ex.Message.Split(':');
                string Code = exm[0];
                string Error = exm[1];
                DoSamplingDone(int.Parse(Code), Error);
            }

            catch (Exception ex)
            {
                // Any other exception is reported as 2051, with the class name, the failing method
                // and the message joined by line breaks.
                DoSamplingDone(2051, SollaTra.Drivers.Calibrator.ClassName + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// 开启校准
        /// </summary>
        private void SendCalibratorCmd()
        {
            // Same rate and pump-type choice as in the re-run. For example, with the 1000 pump
            // type an amount of 3 at 0.0075 gives 400 steps.
            double CalibratorBigRate = 0.001571;
            CheckData temp;
            temp = new CheckData();
            CalibratorFeedback feedback = new CalibratorFeedback();
            frmInPut frm = new frmInPut();
            double calibratorNum = 0;
            double calibratorNum1 = 0;
            int i = 0;
            int j = 0;
            int calibratorStep = 0;
            int CalibratorPoints = 0;
            int roundCounter = 1;
            int readCounter = 1;
            int tempCounter = 1;
            double addendNum = 0;
            double sumNum = 0;
            double sumDispenser = 0;
            double addNum = 0;
            int MoisturizingType = 0;
            calibratorInfo.CurrentCalibratorPorFile = this.GetChannelById(currentChannelID.ToString()).CalibrationProfile;
            if (ChannelNum.Channel60ml == (ChannelNum)System.Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim().ToLower(), true))
            {
                CalibratorBigRate = 0.0024540;
            }
            if (ChannelNum.Channel1000 == (ChannelNum)System.Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim(), true))
            {
                CalibratorBigRate = 0.007500;
            }
            if (ChannelNum.Channel50ml == (ChannelNum)System.Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim().ToLower(), true))
            {
                CalibratorBigRate = 0.00066332500;
            }
            try
            {
                double density_inner = colorantDensity;
                if (moisturizingControl)
                {
                    MoisturizingType = 1;
                }
                else
                {
                    MoisturizingType = 0;
                }
                // The empty dispense runs first when IsEmpty is 1 and EmptyValue is positive. Its
                // step count is EmptyValue divided by the rate, rounded by Convert.ToInt32: 1 at
                // 0.001571 gives 637. It goes through driver rather than calibratorDriver, with
                // the fixed argument 3, and runs before the scale is zeroed and tared, so the
                // readings do not include it.
                if (pcf.IsEmpty == 1 && pcf.EmptyValue > 0)//判断空体积是否大于0
                {

                    int Num = System.Convert.ToInt32(pcf.EmptyValue / CalibratorBigRate);
                    // PistonPump sends mode 0 and PistonPumpAndInjected sends mode 1. Other types
                    // dispense nothing, but the totals below still count EmptyValue.
                    switch (driver.DispenserType)
                    {
                        case DispenserProtocol.PistonPump:

                            driver.DispenserStep(currentChannelID, Num, 0, 3, MoisturizingType);
                            break;
                        case DispenserProtocol.PistonPumpAndInjected:
                            driver.DispenserStep(currentChannelID, Num, 1, 3, MoisturizingType);
                            break;
                        case DispenserProtocol.ReversiblePumpAndInjected:
                            break;
                    }
                    // The empty amount counts toward the can limit as volume and toward the scale
                    // limit as volume × density.
                    sumDispenser += pcf.EmptyValue;
                    sumNum += pcf.EmptyValue * density_inner;
                }
                FeedbackValue.Clear(); //清空反馈列表
                // A full calibration starts both lists empty, so its table holds only the points
                // of this run.
                calibratorTableValue.Clear();   //清空校准驱动的列表
                calibratorInfo.CurrentCalibratorPorFile = this.GetChannelById(currentChannelID.ToString()).CalibrationProfile;
                int intLevel = 1;//样本序号
                // Unlike a re-run, the operator is not asked to empty the can before the scale is
                // zeroed and tared.
                if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                {

                    scaleDriver.ClearZero(); //清零
                    scaleDriver.ThrowTare(); //去皮

                }
                else
                {
                    MessageBox.Show("Tare the scale", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                i = 0;

                CalibratorPoints = calibratorInfo.CurrentCalibratorPoints.Count;
                if (pcf.StepOrder == 0)//步骤顺序为升序
                {
                    j = 0;
                }
                else
                {
                    j = CalibratorPoints - 1;
                }
                int openOrClosenType = 0;
                while (i <= CalibratorPoints - 1)
                {
                    openOrClosenType = 0;
                    CalibratorPoint item = calibratorInfo.CurrentCalibratorPoints[j];
                    calibratorStep = (int)Math.Round((item.Amount / CalibratorBigRate), 0);
                    double SumAmount = 0;
                    roundCounter = 1;

                    for (int m = 1; m <= item.degree; m++)//循环次数
                    {
                        ///保护盖状态 (0:开启 1:关闭[打开时将自动执行 保护盖打开动作]) 
                        if (!moisturizingOpenState)//保护盖打开
                        {

                            openOrClosenType = 0;//打开和关闭
                            // The lid codes follow the order of visits: 1 on the first sample of
                            // the first point visited and 2 on the last sample of the last point
                            // visited, whatever StepOrder is. With a single point of a single
                            // sample, 2 is assigned last and wins.
                            if (i == 0 && m == 1)//第一点
                            {
                                openOrClosenType = 1;//保护盖打开-打开
                            }
                            if (i == CalibratorPoints - 1 && m == item.degree)//最后一点
                            {
                                openOrClosenType = 2;//保护盖打开-关闭
                            }
                        }
                        else//保护盖关闭
                        {
                            openOrClosenType = 3;
                        }
                        if (isStop)
                        {
                            ///中止
                            DoSamplingDone(4521, "Operation aborted");
                            return;
                        }
                        // Example: with an EmptyValue of 1 already counted, an amount of 5 and
                        // CanCapacity 6 give 1 + 5 - 6 = 0, so the can warning comes before the
                        // first sample is dispensed.
                        if ((sumDispenser + item.Amount - (pcf.CanCapacity)) >= 0)
                        {
                            //超出了最大容量
                            System.Windows.Forms.MessageBox.Show("Bigger than the maximum capacity of the can");
                            sumDispenser = 0;
                            addendNum = 0;
                            if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                            {
                                scaleDriver.ThrowTare(); //去皮
                            }


                        }
                        // Same weight check as in the re-run; the weight of the empty dispense
                        // counts here as well.
                        if (((item.Amount * density_inner) + sumNum - (pcf.ScaleMostWeight)) >= 0)//累加和超过最大天平称值
                        {
                            //超出了最大称值
                            System.Windows.Forms.MessageBox.Show("Bigger than the maximum capacity of the scale, please empty the can");
                            sumNum = 0;
                            addendNum = 0;
                            if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                            {
                                scaleDriver.ThrowTare(); //去皮
                            }

                        }
                        // The dispense modes follow the same Round rule as in the re-run.
                        switch (calibratorDriver.DispenserType)
                        {
                            case DispenserProtocol.PistonPump:
                                if (roundCounter == item.Round)//进程最大次数
                                {
                                    calibratorDriver.StartCalibrator(currentChannelID, calibratorStep, 1, openOrClosenType, MoisturizingType);
                                    roundCounter = 1;
                                }
                                else
                                {
                                    calibratorDriver.StartCalibrator(currentChannelID, calibratorStep, 2, openOrClosenType, MoisturizingType);

                                    roundCounter++;
                                }
                                break;
                            case DispenserProtocol.PistonPumpAndInjected:
                                calibratorDriver.StartCalibrator(currentChannelID, calibratorStep, 1, openOrClosenType, MoisturizingType);
                                break;
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                break;
                            case DispenserProtocol.NoKindow:
                                break;
                        }

                        // Manual entry uses the same tolerance checks and the same handling of an
                        // unconfirmed form as in ReSendCalibratorCmd.
                        if (scaleCfg.CurrentScale == ScaleType.NONE)
                        {
                            double Rate = 0;
                            if (item.Amount > 1)
                            {
                                if (pcf.PercentValue1 > 0)
                                {
                                    Rate = (pcf.PercentValue2 / 100);
                                }
                            }
                            else
                            {
                                if (pcf.PercentValue1 > 0)
                                {
                                    Rate = pcf.PercentValue1 / 100;
                                }
                            }

                            if (ShowInPut(frm) == DialogResult.OK)
                            {
                                calibratorNum = frm.CalibratorNum;
                                if (!isTare)
                                {
                                    if (calibratorNum == 0 || (calibratorNum <= calibratorNum1))
                                    {
                                        System.Windows.Forms.MessageBox.Show("Value is less or equal to the amount of last time dispensing", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }
                                    }
                                    double maxValue = item.Amount * Rate + item.Amount;
                                    if (calibratorNum - calibratorNum1 > maxValue * density_inner)
                                    {
                                        System.Windows.Forms.MessageBox.Show("The value is too big,please check", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }

                                    }


                                }
                                else
                                {
                                    calibratorNum1 = item.Amount;
                                    if ((calibratorNum - (calibratorNum1 * density_inner)) > (calibratorNum1 * Rate) * density_inner)
                                    {
                                        System.Windows.Forms.MessageBox.Show("The value is too big,please check", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }

                                    }
                                }
                                calibratorNum1 = calibratorNum;
                            }
                        }
                        else
                        {
                            Thread.Sleep(100);
                            calibratorNum = scaleDriver.GetWeight();
                            while (calibratorNum <= 0)
                            {
                                Thread.Sleep(50);
                                calibratorNum = scaleDriver.GetWeight();
                                readCounter++;
                                if (readCounter == (pcf.ReadDegree - 1))
                                {
                                    readCounter = 1;
                                    break;
                                }
                            }
                            if (isTare)
                            {

                                scaleDriver.ThrowTare(); //去皮
                                Thread.Sleep(pcf.DelayTime);
                            }
                        }

                        if (!isTare)//判断是否校准去皮
                        {

                            addNum = calibratorNum;
                            calibratorNum = calibratorNum - addendNum;
                            addendNum = addNum;

                        }
                        sumNum += calibratorNum;//液体总称量
                        calibratorNum = calibratorNum / (density_inner);
                        SumAmount += calibratorNum;
                        sumDispenser += calibratorNum;//称量


                        feedback.ChannelId = currentChannelID;
                        feedback.DispenserAmount = calibratorNum;
                        feedback.SampleId = intLevel;
                        feedback.Step = calibratorStep;
                        feedback.Tolerance = item.offset;
                        FeedbackValue.Add(feedback);
                        DoSamplingProgress(currentChannelID.ToString(), intLevel++, AmountUnit.unitLiter, item.Amount, calibratorStep, calibratorNum, FeedbackType.ftCalibrationTable, tempCounter++);
                    }//次数循环
                    temp.Step = calibratorStep;
                    temp.Amount = SumAmount;
                    temp.degree = item.degree;
                    // Each point visited appends one entry, in order of visits. With descending
                    // StepOrder the table runs from the largest step down, which
                    // CompareCalibatorTableValue accepts because it compares every pair.
                    calibratorTableValue.Add(temp);

                    if (pcf.StepOrder == 0)
                    {
                        j++; i++;
                    }
                    else
                    {
                        j--; i++;
                    }
                }//最大点数的循环
                // Reached only when every point has run; an abort returns earlier with 4521 and
                // never reports 0.
                DoSamplingDone(0, "");
            }
            catch (DriverException ex)
            {
                string[] exm = ex.Message.Split(':');
                string Code = exm[0];
                string Error = exm[1];
                DoSamplingDone(int.Parse(Code), Error);
            }
            catch (ScaleDriverException ex)
            {
                string[] exm = ex.Message.Split(':');
                string Code = exm[0];
                string Error = exm[1];
                DoSamplingDone(int.Parse(Code), Error);
            }

            catch (Exception ex)
            {
                DoSamplingDone(2051, SollaTra.Drivers.Calibrator.ClassName + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Holds one row per completed point of the latest validation: amount, offset and
        /// variability as text, then each sample's volume rounded to 3 decimals. StartValidate
        /// clears it, and other sessions leave it as it is.
        /// </summary>
        List<string[]> ItemsDetails = new List<string[]>();
        /// <summary>
        /// Returns the list itself, so callers see rows as the running validation adds them, and
        /// clearing through this property empties the same list.
        /// </summary>
        public List<string[]> LItemsDetails
        {
            get { return ItemsDetails; }
        }
        /// <summary>
        /// 开启验证
        /// </summary>
        private void SendValidateCmd()
        {
            // Same rate choice, empty dispense and lid rule as in SendCalibratorCmd; what differs
            // is the dispense command, the sample numbering and the rows kept in ItemsDetails.
            double CalibratorBigRate = 0.001571;
            CheckData temp;
            temp = new CheckData();
            CalibratorFeedback feedback = new CalibratorFeedback();
            frmInPut frm = new frmInPut();
            double calibratorNum = 0;
            double calibratorNum1 = 0;
            int i = 0;
            int j = 0;
            int calibratorStep = 0;
            int CalibratorPoints = 0;
            int roundCounter = 1;
            int readCounter = 1;
            int tempCounter = 1;
            double addendNum = 0;
            double sumNum = 0;
            double sumDispenser = 0;
            double addNum = 0;
            int MoisturizingType = 0;
            calibratorInfo.CurrentCalibratorPorFile = this.GetChannelById(currentChannelID.ToString()).CalibrationProfile;
            if (ChannelNum.Channel60ml == (ChannelNum)Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim(), true))
            {
                CalibratorBigRate = 0.0024540;
            }
            if (ChannelNum.Channel1000 == (ChannelNum)Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim(), true))
            {
                CalibratorBigRate = 0.007500;
            }
            if (ChannelNum.Channel50ml == (ChannelNum)Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim().ToLower(), true))
            {
                CalibratorBigRate = 0.00066332500;
            }
            try
            {
                double density_inner = colorantDensity;
                if (moisturizingControl)
                {
                    MoisturizingType = 1;
                }
                else
                {
                    MoisturizingType = 0;
                }
                if (pcf.IsEmpty == 1 && pcf.EmptyValue > 0)//判断空体积是否大于0
                {

                    int Num = System.Convert.ToInt32(pcf.EmptyValue / CalibratorBigRate);
                    switch (driver.DispenserType)
                    {
                        case DispenserProtocol.PistonPump:

                            driver.DispenserStep(currentChannelID, Num, 0, 3, MoisturizingType);
                            break;
                        case DispenserProtocol.PistonPumpAndInjected:
                            driver.DispenserStep(currentChannelID, Num, 1, 3, MoisturizingType);
                            break;
                        case DispenserProtocol.ReversiblePumpAndInjected:
                            break;
                    }
                    sumDispenser += pcf.EmptyValue;
                    sumNum += pcf.EmptyValue * density_inner;
                }
                FeedbackValue.Clear(); //清空反馈列表
                calibratorTableValue.Clear();   //清空校准驱动的列表
                calibratorInfo.CurrentCalibratorPorFile = this.GetChannelById(currentChannelID.ToString()).CalibrationProfile;
                int intLevel = 1;//样本序号
                if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                {

                    scaleDriver.ClearZero(); //清零
                    scaleDriver.ThrowTare(); //去皮

                }
                else
                {
                    MessageBox.Show("Tare the scale", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                i = 0;

                CalibratorPoints = calibratorInfo.CurrentCalibratorPoints.Count;
                if (pcf.StepOrder == 0)//步骤顺序为升序
                {
                    j = 0;
                }
                else
                {
                    j = CalibratorPoints - 1;
                }
                int openOrClosenType = 0;
                while (i <= CalibratorPoints - 1)
                {
                    openOrClosenType = 0;
                    CalibratorPoint item = calibratorInfo.CurrentCalibratorPoints[j];
                    calibratorStep = (int)Math.Round((item.Amount / CalibratorBigRate), 0);
                    double SumAmount = 0;
                    // The row holds three fixed fields plus one per sample: with 4 samples it has
                    // 7 entries, and samples 1 to 4 go to indexes 3 to 6.
                    int z = 3 + item.degree;
                    string[] str1 = new string[z];
                    str1[0] = item.Amount.ToString();
                    str1[1] = item.offset.ToString();
                    str1[2] = item.variability.ToString();
                    roundCounter = 1;

                    for (int m = 1; m <= item.degree; m++)//循环次数
                    {
                        ///保护盖状态 (0:开启 1:关闭[打开时将自动执行 保护盖打开动作]) 
                        if (!moisturizingOpenState)//保护盖打开
                        {

                            openOrClosenType = 0;//打开和关闭
                            if (i == 0 && m == 1)//第一点
                            {
                                openOrClosenType = 1;//保护盖打开-打开
                            }
                            if (i == CalibratorPoints - 1 && m == item.degree)//最后一点
                            {
                                openOrClosenType = 2;//保护盖打开-关闭
                            }
                        }
                        else//保护盖关闭
                        {
                            openOrClosenType = 3;
                        }
                        if (isStop)
                        {
                            ///中止
                            DoSamplingDone(4521, "Operation aborted");
                            return;
                        }
                        if ((sumDispenser + item.Amount - (pcf.CanCapacity)) >= 0)
                        {
                            //超出了最大容量
                            System.Windows.Forms.MessageBox.Show("Bigger than the maximum capacity of the can");
                            sumDispenser = 0;
                            addendNum = 0;
                            if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                            {
                                scaleDriver.ThrowTare(); //去皮
                            }

                        }
                        if (((item.Amount * density_inner) + sumNum - (pcf.ScaleMostWeight)) >= 0)//累加和超过最大天平称值
                        {
                            //超出了最大称值
                            System.Windows.Forms.MessageBox.Show("Bigger than the maximum capacity of the scale, please empty the can");
                            sumNum = 0;
                            addendNum = 0;
                            if (scaleCfg.CurrentScale != ScaleType.NONE)//天平不为空的情况下。
                            {
                                scaleDriver.ThrowTare(); //去皮
                            }
                        }
                        // Verification passes the amount and passes calibratorStep by ref, so the
                        // driver can change the step. The feedback and the table record the step
                        // as it is after the call, and for the two types that send nothing the
                        // computed step stays.
                        switch (calibratorDriver.DispenserType)
                        {
                            case DispenserProtocol.PistonPump:
                                if (roundCounter == item.Round)//进程最大次数
                                {
                                    calibratorDriver.StartVerification(currentChannelID, item.Amount, ref calibratorStep, 1, openOrClosenType, MoisturizingType);
                                    roundCounter = 1;
                                }
                                else
                                {
                                    calibratorDriver.StartVerification(currentChannelID, item.Amount, ref calibratorStep, 2, openOrClosenType, MoisturizingType);

                                    roundCounter++;
                                }
                                break;
                            case DispenserProtocol.PistonPumpAndInjected:

                                calibratorDriver.StartVerification(currentChannelID, item.Amount, ref calibratorStep, 1, openOrClosenType, MoisturizingType);
                                break;
                            case DispenserProtocol.ReversiblePumpAndInjected:
                                break;
                            case DispenserProtocol.NoKindow:
                                break;
                        }

                        if (scaleCfg.CurrentScale == ScaleType.NONE)
                        {
                            double Rate = 0;
                            if (item.Amount > 1)
                            {
                                if (pcf.PercentValue1 > 0)
                                {
                                    Rate = (pcf.PercentValue2 / 100);
                                }
                            }
                            else
                            {
                                if (pcf.PercentValue1 > 0)
                                {
                                    Rate = pcf.PercentValue1 / 100;
                                }
                            }

                            if (ShowInPut(frm) == DialogResult.OK)
                            {
                                calibratorNum = frm.CalibratorNum;
                                if (!isTare)
                                {
                                    if (calibratorNum == 0 || (calibratorNum <= calibratorNum1))
                                    {
                                        System.Windows.Forms.MessageBox.Show("Value is less or equal to the amount of last time dispensing", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }
                                    }
                                    double maxValue = item.Amount * Rate + item.Amount;
                                    if (calibratorNum - calibratorNum1 > maxValue * density_inner)
                                    {
                                        System.Windows.Forms.MessageBox.Show("The value is too big,please check", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }

                                    }
                                }
                                else
                                {
                                    calibratorNum1 = item.Amount;
                                    if ((calibratorNum - (calibratorNum1 * density_inner)) > (calibratorNum1 * Rate) * density_inner)
                                    {
                                        System.Windows.Forms.MessageBox.Show("The value is too big,please check", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //弹出窗口
                                        if (ShowInPut(frm) == DialogResult.OK)
                                        {
                                            calibratorNum = frm.CalibratorNum;
                                        }

                                    }
                                }
                                calibratorNum1 = calibratorNum;
                            }
                        }
                        else
                        {
                            Thread.Sleep(100);
                            calibratorNum = scaleDriver.GetWeight();
                            while (calibratorNum <= 0)
                            {
                                Thread.Sleep(50);
                                calibratorNum = scaleDriver.GetWeight();
                                readCounter++;
                                if (readCounter == (pcf.ReadDegree - 1))
                                {
                                    readCounter = 1;
                                    break;
                                }
                            }
                            if (isTare)
                            {

                                scaleDriver.ThrowTare(); //去皮
                                Thread.Sleep(pcf.DelayTime);
                            }
                        }

                        if (!isTare)//判断是否校准去皮
                        {

                            addNum = calibratorNum;
                            calibratorNum = calibratorNum - addendNum;
                            addendNum = addNum;

                        }
                        // The row value is this sample's volume after the cumulative difference,
                        // rounded to 3 decimals and turned into text in the current culture: for
                        // example, 2.52 at density 1.2 gives 2.1.
                        str1[2 + m] = Math.Round((calibratorNum / density_inner), 3).ToString();
                        sumNum += calibratorNum;//液体总称量
                        calibratorNum = calibratorNum / (density_inner);
                        SumAmount += calibratorNum;
                        sumDispenser += calibratorNum;//称量

                        feedback.ChannelId = currentChannelID;
                        feedback.DispenserAmount = calibratorNum;
                        // Here SampleId is the sample's number within its point, so the same
                        // numbers repeat across points, and DeleteSample removes the first entry
                        // of the channel that matches.
                        feedback.SampleId = m;
                        feedback.Step = calibratorStep;
                        feedback.Tolerance = item.offset;
                        FeedbackValue.Add(feedback);
                        DoSamplingProgress(currentChannelID.ToString(), intLevel++, AmountUnit.unitLiter, item.Amount, calibratorStep, calibratorNum, FeedbackType.ftCalibrationTable, tempCounter++);
                    }//次数循环

                    // The row is added only after every sample of the point has run, so a point
                    // cut short by an abort or an exception leaves no row.
                    ItemsDetails.Add(str1);
                    temp.Step = calibratorStep;
                    temp.Amount = SumAmount;
                    temp.degree = item.degree;
                    // As in a full calibration, each visited point appends one entry, which
                    // WriteCalibrationTable can then store.
                    calibratorTableValue.Add(temp);

                    if (pcf.StepOrder == 0)
                    {
                        j++; i++;
                    }
                    else
                    {
                        j--; i++;
                    }
                }//最大点数的循环
                DoSamplingDone(0, "");
            }
            catch (DriverException ex)
            {
                string[] exm = ex.Message.Split(':');
                string Code = exm[0];
                string Error = exm[1];
                DoSamplingDone(int.Parse(Code), Error);
            }
            catch (ScaleDriverException ex)
            {
                string[] exm = ex.Message.Split(':');
                string Code = exm[0];
                string Error = exm[1];
                DoSamplingDone(int.Parse(Code), Error);
            }

            catch (Exception ex)
            {
                DoSamplingDone(2051, SollaTra.Drivers.Calibrator.ClassName + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Reads the scale configuration again and creates the matching driver without opening it;
        /// the next Start call opens it. For NONE the previous driver object stays assigned, but
        /// sessions check CurrentScale before they use it. Returns false if reading the
        /// configuration or creating the driver throws.
        /// </summary>
        public bool ResetScaleConfig()
        {
            try
            {

                scaleCfg = new ScaleInfoConfig();
                switch (scaleCfg.CurrentScale)
                {
                    case ScaleType.AS220Scale:
                        scaleDriver = new Mettler_ToledoScaleDriver();
                        break;
                    case ScaleType.TE3202Scale:
                        scaleDriver = new Sartorius_ScaleDriver();
                        break;
                    case ScaleType.NONE:
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Closes the driver if one was ever created, even when the configured scale is now NONE.
        /// Returns false if closing throws.
        /// </summary>
        public bool CloseScale()
        {
            try
            {
                if (scaleDriver != null)
                {
                    scaleDriver.CloseScale();
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The index counts into the list built by SetChannels, in the order of channelContorls; an
        /// index outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public IChannel GetChannelByIndex(int Index)
        {
            return channels[Index];
        }
        /// <summary>
        /// Linear search comparing against ids made by int.ToString, so "3" matches and "03" does
        /// not. Returns the first match, or null if nothing matches.
        /// </summary>
        public IChannel GetChannelById(String Id)
        {
            for (int i = 0; i < channels.Count; i++)
            {
                if (channels[i].Id == Id)
                {
                    return channels[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Does nothing and raises no density event.
        /// </summary>
        public void StartMeasuringDensity(string ChannelId)
        {
        }
        /// <summary>
        /// Does nothing here; FeedbackValue is cleared only when a session starts.
        /// </summary>
        public void ClearFeedback(string ChannelId)
        {
        }
        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="ChannelId"></param>
        /// <param name="Density"></param>
        public void ReStartSampling(string ChannelId, double Density)
        {
            // Re-runs only the points whose amount, as text, is a key of HtReReadStep, so fill
            // HtReReadStep before calling this. A non-numeric id makes int.Parse throw on the
            // calling thread before any session starts.
            colorantDensity = Density;
            currentChannelID = int.Parse(ChannelId);
            isStop = false;
            // As in StartSampling, the scale is opened only when one is configured.
            if (scaleCfg.CurrentScale != ScaleType.NONE)
            {
                scaleDriver.OpenScale();
            }
            // Runs on the calling thread before the session thread starts, so the session's
            // dialogs can later be shown through this thread.
            KeepUiThread();
            ThreadStart ts = new ThreadStart(this.ReSendCalibratorCmd);
            dispenserThread = new Thread(ts);
            // Returns at once; the result arrives through SamplingDone from the session thread.
            dispenserThread.Start();
        }
        ///  <summary>
        ///  发送命令
        ///  </summary>
        ///  <param name="ChannelId"></param>
        ///  <param name="Density"></param>
        public void StartSampling(string ChannelId, double Density)
        {
            // Every reading is divided by this density, so a density of 0 produces infinite or NaN
            // volumes.
            colorantDensity = Density;
            currentChannelID = int.Parse(ChannelId);
            isStop = false;
            // The scale is opened on the calling thread and stays open after the session ends,
            // until CloseScale.
            if (scaleCfg.CurrentScale != ScaleType.NONE)
            {
                scaleDriver.OpenScale();
            }
            KeepUiThread();
            ThreadStart ts = new ThreadStart(this.SendCalibratorCmd);
            dispenserThread = new Thread(ts);
            dispenserThread.Start();
        }
        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="ChannelId"></param>
        /// <param name="Density"></param>
        public void StartValidate(string ChannelId, double Density)
        {
            // The previous validation's rows are cleared before the new thread starts.
            LItemsDetails.Clear();
            colorantDensity = Density;
            currentChannelID = int.Parse(ChannelId);
            isStop = false;
            if (scaleCfg.CurrentScale != ScaleType.NONE)
            {
                scaleDriver.OpenScale();
            }
            KeepUiThread();
            ThreadStart ts = new ThreadStart(this.SendValidateCmd);
            dispenserThread = new Thread(ts);
            dispenserThread.Start();
        }
        /// <summary>
        /// Only sets the flag that the running session checks before each sample. The thread is
        /// neither interrupted nor joined, and SamplingDone with 4521 follows once the loop reaches
        /// its next check.
        /// </summary>
        public void AbortSampling()
        {
            try
            {
                isStop = true;
            }
            catch (ThreadAbortException ex)
            {

            }
            catch (Exception ex)
            {

            }
        }
        public void DeleteSample(string ChannelId, int SampleId, int step, double value)
        {

            // The feedback entry of this channel with this sample number, the running number the
            // list shows, is removed. Breaking right after Remove avoids continuing a foreach
            // over a changed list.
            foreach (CalibratorFeedback item in FeedbackValue)
            {
                if (item.ChannelId.ToString() == ChannelId && item.SampleId == SampleId)
                {
                    FeedbackValue.Remove(item);
                    break;
                }
            }
            // The table entry with this step loses the value and one sample, and the point is
            // removed when no sample is left. Example: 6.0 over 3 samples minus 2.1 leaves 3.9
            // over 2, added again at the end of the list. The value is subtracted as given, so it
            // must be the volume that sample recorded for the average to stay correct.
            for (int k = 0; k < calibratorTableValue.Count; k++)
            {
                if (calibratorTableValue[k].Step == step)
                {
                    CheckData temp = new CheckData();
                    temp.Step = step;
                    temp.Amount = calibratorTableValue[k].Amount - value;
                    temp.degree = calibratorTableValue[k].degree - 1;
                    calibratorTableValue.Remove(calibratorTableValue[k]);
                    if (temp.degree == 0)
                    {
                        break;
                    }
                    // The changed entry moves to the end of the list. The pair check ignores
                    // order, but the calibration file keeps it.
                    calibratorTableValue.Add(temp);
                    break;
                }
            }

        }

        /// <summary>
        /// Removes every feedback entry with this step, for any channel, and then the first table
        /// entry with that step.
        /// </summary>
        public void DeleteAllSamePoint(int step)
        {

            // Each pass walks FeedbackValue up to the first match, removes it and starts over with
            // i reset to 0; a pass with no match leaves i equal to the count and ends the loop.
            // Example: steps 637, 1273 and 1273 take two removing passes and then one final pass
            // over the single entry left. An empty list ends at once.
            int i = 0;
            do
            {
                foreach (CalibratorFeedback item in FeedbackValue)
                {
                    if (item.Step == step)
                    {
                        FeedbackValue.Remove(item);
                        i = 0;
                        break;
                    }
                    i++;

                }
            } while (FeedbackValue.Count != i);
            for (int k = 0; k < calibratorTableValue.Count; k++)
            {
                if (calibratorTableValue[k].Step == step)
                {
                    calibratorTableValue.Remove(calibratorTableValue[k]);
                    break;
                }
            }

        }
        /// <summary>
        /// Does nothing; validation runs through StartValidate.
        /// </summary>
        public void StartVerification(string ChannelId)
        {
        }
        /// <summary>
        /// 将校准值写入校准文件
        /// </summary>
        /// <param name="ChannelId"></param>
        /// <returns></returns>
        public bool WriteCalibrationTable(string ChannelId)
        {
            // Returns false without storing anything when the check fails or anything throws. On
            // success the channel's controls store the table and get the current time as their
            // calibration date.
            try
            {

                if (!CompareCalibatorTableValue(calibratorTableValue))
                {
                    return false;
                }
                CheckData temp;
                // The 1000 and 50ml pump types get a zero point (step 0, amount 0) at the head of
                // the table that is stored. This is inserted only after validation, because the
                // positive-average rule above would reject a zero amount, and into a copy, so the
                // session's own table passes validation again on another write. An unknown pump
                // type makes Enum.Parse throw, and the catch below then returns false.
                List<CheckData> table = new List<CheckData>(calibratorTableValue);
                if (((ChannelNum)Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim(), true) == ChannelNum.Channel1000)
                    || ((ChannelNum)Enum.Parse(typeof(ChannelNum), "Channel" + calibratorInfo.PumpType.Trim(), true) == ChannelNum.Channel50ml))
                {
                    temp = new CheckData();
                    temp.Amount = 0;
                    temp.Step = 0;
                    temp.degree = 1;
                    table.Insert(0, temp);
                }
                // The table is stored through the control found by canister id and the date is set
                // on the control found by channel id, both looked up with the same ChannelId
                // number.
                if (channelContorls.GetChannelContorlByCanisterId(int.Parse(ChannelId)).EditCalibrationValue(table))
                {
                    channelContorls.GetChannelContorlByChannelId(int.Parse(ChannelId)).CalibrationDate = System.DateTime.Now;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 检查校准值是否为正且随步数递增
        /// </summary>
        /// <param name="cValue"></param>
        /// <returns></returns>
        private bool CompareCalibatorTableValue(List<CheckData> cValue)
        {
            // Every point's average, rounded to 3 decimals, must be above 0; for example, 0.0004
            // rounds to 0 and fails.
            for (int i = 0; i < cValue.Count; i++)
            {
                if ((Math.Round(cValue[i].Amount / cValue[i].degree, 3) < 0) || Math.Round(cValue[i].Amount / cValue[i].degree, 3) == 0)
                {
                    return false;
                }
            }
            // Every pair with different steps must have averages in strictly the same order as
            // their steps, after rounding to 3 decimals, and equal steps are not compared.
            // Example: steps 637 and 1273 with averages 1.002 and 2.005 pass, but averages 1.002
            // and 1.0024 both round to 1.002 and fail. Each pair is checked both ways, so list
            // order does not matter, and an empty list passes.
            for (int i = 0; i < cValue.Count; i++)
            {
                for (int j = 0; j < cValue.Count; j++)
                {
                    if (cValue[i].Step != cValue[j].Step)
                    {
                        if (cValue[i].Step > cValue[j].Step)
                        {
                            if (Math.Round(cValue[i].Amount / cValue[i].degree, 3) <= Math.Round(cValue[j].Amount / cValue[j].degree, 3))
                            {
                                return false;
                            }
                        }
                        else if (cValue[i].Step < cValue[j].Step)
                        {
                            if (Math.Round(cValue[i].Amount / cValue[i].degree, 3) >= Math.Round(cValue[j].Amount / cValue[j].degree, 3))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 读校准数据
        /// </summary>
        /// <param name="ChannelId"></param>
        /// <param name="htCalibrationData"></param>
        /// <returns></returns>
        public bool ReadCalibrationTable(string ChannelId, ref Hashtable htCalibrationData)
        {
            // Reads through the control found by canister id; a non-numeric id makes int.Parse
            // throw instead of returning false.
            return this.channelContorls.GetChannelContorlByCanisterId(int.Parse(ChannelId)).CopyCalibrationValue(ref htCalibrationData);
        }
        public bool PasteCalibrationTable(string ChannelId, Hashtable htCalibrationData)
        {
            return channelContorls.GetChannelContorlByCanisterId(int.Parse(ChannelId)).PasteCalibrationValue(htCalibrationData);
        }
        public void LoadFeedbackFromFile(string ChannelId, string FileName)
        {
            // Appends the file's entries to FeedbackValue, and the success flag of the read is not
            // returned.
            ReadFeedbackFile(ChannelId, FileName);
        }

        public void SaveFeedbackToFile(string ChannelId, string FileName)
        {
            WriteFeedbackFile(ChannelId, FileName);
        }
        public void LoadCalibrationFromFile(string ChannelId, string FileName)
        {
            // Replaces the session table with the file's points, each stored as a single sample; a
            // missing file leaves the table as it was.
            ReadCalibratorFile(ChannelId, FileName);
        }
        public void SaveCalibrationToFile(string ChannelId, string FileName)
        {
            // Writes the current table with each point as its average, and the success flag is not
            // returned.
            WriteCalibrationFile(ChannelId, FileName);
        }
        /// <summary>
        /// Shows the weight input on the UI thread that started the session: the session runs on
        /// dispenserThread, and Mono's X11 driver keeps one caret for all threads: a text box shown
        /// on a second thread crashed it (XDrawLine) while the UI thread drew the caret.
        /// </summary>
        private DialogResult ShowInPut(frmInPut frm)
        {
            if (uiControl == null)
            {
                // Without a captured UI control, the dialog runs modally on the calling thread.
                return frm.ShowDialog();
            }
            // Invoke runs ShowDialog on the thread that created uiControl and blocks the session
            // thread until the dialog closes, then returns its result.
            return (DialogResult)uiControl.Invoke(new Func<DialogResult>(frm.ShowDialog));
        }

        private void KeepUiThread()
        {
            // Created only once, on the first Start call from a thread whose message loop is
            // running, and reused by later sessions. CreateControl makes the handle on this
            // thread, and Invoke needs that handle to reach the thread.
            if (uiControl == null && Application.MessageLoop)
            {
                uiControl = new Control();
                uiControl.CreateControl();
            }
        }
        /// <summary>
        /// Reloads calibratorInfo from calibratorFile before showing the editor modally, so later
        /// sessions use the reloaded data. The editor works directly on channelContorls.
        /// </summary>
        public void ShowCalibrationEditor(int UserLevel)
        {
            CalibratorBrowse frm = new CalibratorBrowse();
            calibratorInfo = new CalibratorInfo(calibratorFile);
            frm.Info = calibratorInfo;
            frm.Channels = channelContorls;
            frm.ShowDialog();
        }
        #region
        /// <summary>
        /// Raises the event only when a handler is attached, on the thread that calls this method.
        /// </summary>
        public void DoMeasuringDensityProgress(string Channelid, double Density, int Progress)
        {
            if (MeasuringDensityProgress != null)
            {
                MeasuringDensityProgressEventArgs eva = new MeasuringDensityProgressEventArgs(Channelid, Density, Progress);
                this.MeasuringDensityProgress(this, eva);
            }
        }
        public void DoMeasuringDensityDone(int ResultCode, string ErrorText)
        {
            if (MeasuringDensityDone != null)
            {
                DoneEventArgs eva = new DoneEventArgs(ResultCode, ErrorText);
                this.MeasuringDensityDone(this, eva);
            }
        }
        /// <summary>
        /// Called from the session thread, so SamplingProgress handlers run there and must marshal
        /// to the UI thread themselves before touching controls.
        /// </summary>
        public void DoSamplingProgress(string ChannelId, int SampleId, AmountUnit AmountUnit, float RequestedAmount, int DispenseUnits, double DispensedAmount, FeedbackType FeedbackType, int Progress)
        {
            if (SamplingProgress != null)
            {
                SamplingProgressEventArgs eva = new SamplingProgressEventArgs(ChannelId, SampleId, AmountUnit, RequestedAmount, DispenseUnits, DispensedAmount, FeedbackType, Progress);
                this.SamplingProgress(this, eva);
            }
        }

        /// <summary>
        /// Each session calls this once: with 0 on success, 4521 on abort, 2051 for an unexpected
        /// exception, or the code parsed from a driver or scale message.
        /// </summary>
        public void DoSamplingDone(int ResultCode, string ErrorText)
        {
            if (SamplingDone != null)
            {
                DoneEventArgs eva = new DoneEventArgs(ResultCode, ErrorText);
                this.SamplingDone(this, eva);
            }
        }
        /// <summary>
        /// Forwards the given sender and arguments unchanged, while the sampling helpers build
        /// their own arguments and pass this.
        /// </summary>
        public void DoVerificationProgress(object sender, VerificationProgressEventArgs e)
        {
            if (VerificationProgress != null)
            {
                this.VerificationProgress(sender, e);
            }
        }
        public void DoVerificationDone(object sender, DoneEventArgs e)
        {
            if (VerificationDone != null)
            {
                this.VerificationDone(sender, e);
            }
        }
        #endregion
        public event MeasuringDensityProgressEvent MeasuringDensityProgress;
        public event MeasuringDensityDoneEvent MeasuringDensityDone;
        public event SamplingProgressEvent SamplingProgress;
        public event SamplingDoneEvent SamplingDone;
        public event VerificationProgressEvent VerificationProgress;
        public event VerificationDoneEvent VerificationDone;

        /// <summary>
        /// Its keys select the points a re-run dispenses and are compared with each point's
        /// Amount.ToString(); the values are never read here. Example: a key "2" selects a point
        /// with amount 2, but "2.0" does not.
        /// </summary>
        public System.Collections.Hashtable HtReReadStep { get => htReReadStep; set => htReReadStep = value; }
        private Hashtable htReReadStep = new Hashtable();

        public ChannelContorls channelsReturn
        {
            // Set this before Init: Init passes this reference to the Command and the
            // CalibratorDriver it creates and builds channels from it.
            get { return channelContorls; }
            set
            {
                channelContorls = value;
            }
        }



        #region 可以公开给外围客户端的方法比如数据读写
        /// <summary>
        /// 驱动.
        /// </summary>
        public DispenserDriver Driver { set { driver = value; } }
        /// <summary>
        /// 校准配置文件名称
        /// </summary>
        public string Calibratorfile
        {
            // Must be set before Init and before ShowCalibrationEditor, which both load the file
            // by this name.
            get { return calibratorFile; }
            set { calibratorFile = value; }
        }
        /// <summary>
        /// 所有通道数
        /// </summary>
        public int ChannelCount
        {
            // Stays 0 until Init has built the channels.
            get { return channelCount; }
        }
        /// <summary>
        /// 最大称重.
        /// </summary>
        public double MaxWeigth { get { return maxWeight; } set { maxWeight = value; return; } }
        /// <summary>
        /// 最大体积
        /// </summary>
        public double MaxVol { get { return maxVol; } set { maxVol = value; return; } }
        /// <summary>
        /// 是否去皮
        /// </summary>
        public bool IsTare { set { isTare = value; } }
        /// <summary>
        /// 保护盖状态
        /// </summary>
        public bool MoisturizingOpenState
        {
            // Read again for every sample, so a change during a session affects the samples that
            // follow.
            get { return moisturizingOpenState; }
            set { moisturizingOpenState = value; }
        }
        /// <summary>
        /// 保湿控制
        /// </summary>
        public bool MoisturizingControl
        {
            // Read once, when a session starts its loop, so a change during a session takes effect
            // at the next session.
            get { return moisturizingControl; }
            set { moisturizingControl = value; }
        }
        /// <summary>
        /// 是否在线获取密度
        /// </summary>
        public bool MeasuringDensitySupported
        {
            // False after Init, and StartMeasuringDensity does nothing in this class.
            get { return measuringDensitySupported; }
        }
        #endregion

    }
    #endregion
}
