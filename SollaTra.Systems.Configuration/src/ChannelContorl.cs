/*
 * Reads and changes the settings of one dispensing channel. The settings live in two XML documents
 * taken from DriverFile: the driver config holds the channel's settings and its calibration table,
 * and the level file holds the last dispense time and the jam value. The constructor only collects
 * the documents and applies defaults, and InitChannels must run before the fields hold file
 * values. Each property setter writes its value to the file and saves it at once. The calibration
 * table of step/amount points is kept both in XML and in calibrationData, and GetSetpByCalibration
 * interpolates between its points to turn an amount into motor steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 4.2.0.1 添加Feedback类型设定
    /// </summary>
    public class ChannelContorl
    {
        #region Init Channel Config Item
        /// <summary>
        /// The index is appended directly to this prefix, so index 3 selects "DriverInfo/Channel3".
        /// Adding CalibrationRoot gives "DriverInfo/Channel3/Calibration", the table that the
        /// calibration methods read and rewrite.
        /// </summary>
        const string ChannelPos = "DriverInfo/Channel";
        const string ClassName = "SollaTra.Systems.Config.ChannelContorl";
        /// <summary>
        /// SetValue creates a missing Channel element under this root element.
        /// </summary>
        const string XmlRoot = "DriverInfo";

        /// <summary>
        /// The level-file prefix is completed with channelId rather than index, so channel ID 12
        /// gives "Level/Channels/Channel12".
        /// </summary>
        const string LevelPos = "Level/Channels/Channel";
        const string LevelChannelRoot = "Level/Channel";
        const string CalibrationRoot = "/Calibration";
        const string CalibrationPos = "/Calibration/CD";

        /// <summary>
        /// Path that xmlConfig is saved to after every change made through SetValue and the
        /// calibration edit methods.
        /// </summary>
        private string configFile;                            //通道配置文件

        /// <summary>
        /// Path that xmlLevel is saved to by SetLevelValue and the LastDispenser setter.
        /// </summary>
        private string levelFile;                             //药量位置

        /// <summary>
        /// Settings and the calibration table are read from and written to this document; the level
        /// values use xmlLevel below.
        /// </summary>
        private XmlDocument xmlConfig;                        //配置文件
        private XmlDocument xmlLevel;                         //药量位置
        /// <summary>
        /// The number in this channel's element name in the driver config. It is fixed at
        /// construction and used by every driver-config lookup.
        /// </summary>
        private int index = 0;                                //通道配置位置
        #region 配置项
        /// <summary>
        /// Read from the ChannelID item in InitChannels. It keys this channel's node in the level
        /// file, so level reads and writes match the right node only after InitChannels has run.
        /// </summary>
        private int channelId;                                //通道ID
        private int pos;                                      //通道对应的位置
        private int canisterID;                               
        private int stepPerUpSpeed;                           //每上升X偏转增加的速度
        private int stepPerDownSpeed;                         //每下降X偏转增加的速度
        private int waitBeforeDisp;                           //间隔时间
        private int emptyPosition;                            //空药
        private double purgeAmount;                            //冲泡液
        private int purgeInterval;                            //冲泡间隔
        private int extraSteps;                               //留在孔
        private int minimumSteps;                             //最小步数
        private int motorHome;                                //HOME 距离
        private string pumpType;                              //阀门设定
        private string calibrationProfile;                    //检测
        private double minimumDispenseAmount;                 //定量
        private int calibrationState;                         //校准状态
        private DateTime calibrationDate;                      //校准日期
        private int fillOffset;                               //填充量偏移
        /// <summary>
        /// Starts at -1, and DefaultConfig does not set it, so it stays -1 until InitChannels reads
        /// DripDelay.
        /// </summary>
        private int dripDelay = -1;                           //喷液延时1
        private int motorDelay;                               //喷液延时2
        private int valveOpenSpeed;                           //阀打开速度
        private int valveCloseSpeed;                          //阀关闭速度
        private int primingInterval;                          //Prime 间隔
        private int primingStrokesBeforePurge;                //Prime冲泡
        private int primingStrokesBeforeDispense;
        private int feedbackUsage;                            //Feedback
        private double ratingAmount;                           //定额
        private int ratingStep;                               //定额
        #endregion
        /// <summary>
        /// This value and givesMouthJam come from the level file, not from the driver config.
        /// </summary>
        private DateTime lastDispenser;                        //上次吐药时间即废舍时间
        private int givesMouthJam;
        #endregion

        #region Cf Configuration File
        /// <summary>
        /// Supplies both XML documents and the level file path to the constructor.
        /// </summary>
        DriverFile driverFile;

        #endregion
        //检测盘曲线值
        private List<CheckData> calibrationData;
        #region Function
        /// <summary>
        /// Nothing is read from the channel node here. Until InitChannels is called, the properties
        /// return the values set by DefaultConfig or the type defaults.
        /// </summary>
        public ChannelContorl(string ConfigFile, int Index)
        {
            //初始化配置文件
            driverFile = DriverFile.Instance(ConfigFile);
            xmlConfig = driverFile.DriverConfig;
            xmlLevel = driverFile.LevelConfig;
            index = Index;
            configFile = ConfigFile;
            levelFile = driverFile.LevelConfigFile;
            DefaultConfig();
        }

        /// <summary>
        /// 设置默认的出药值
        /// </summary>
        private void DefaultConfig()
        {
            // These values stand until InitChannels reads the file's items. Fields not set here,
            // such as pos or valveOpenSpeed, keep their type defaults.
            stepPerDownSpeed = 5;
            stepPerUpSpeed = 5;
            waitBeforeDisp = 2;
            purgeAmount = 0.3;
            purgeInterval = 24;
            extraSteps = 1200;
            motorHome = 400;
            minimumDispenseAmount = 0.077;
            emptyPosition = 0;
            ratingAmount = 0;
            ratingStep = 0;

        }

        /// <summary>
        /// Returns the text before the first comma of a "step,amount" entry, parsed with int.Parse,
        /// so "250,0.8" gives 250. If there is no comma, IndexOf returns -1 and Substring throws.
        /// </summary>
        private int GetCalibrationStep(string str)
        {
            return int.Parse(str.Substring(0, str.IndexOf(",")));
        }

        /// <summary>
        /// Converts everything after the first comma with LanguageConvert.ConvertConfigStrToDou. If
        /// there is no comma, IndexOf + 1 is 0 and the whole string is passed to the converter.
        /// </summary>
        private double GetClaibrationAmount(string str)
        {
            return LanguageConvert.ConvertConfigStrToDou(str.Substring(str.IndexOf(",") + 1));
        }

        /// <summary>
        /// Rebuilds calibrationData from this channel's Calibration element. Its count attribute
        /// sets how many items named CD1, CD2, … are read, and each item is split into step and
        /// amount in file order. The list therefore keeps the file's order, and GetCalibrationValue
        /// expects that order to rise by amount. Always returns true; parse errors come out as
        /// exceptions.
        /// </summary>
        private bool InitChannelCalibratorData()
        {
            int count = 0;
            XmlNode nodecalibration;
            nodecalibration = xmlConfig.SelectSingleNode(string.Format("{0}{1}{2}", ChannelPos, index, CalibrationRoot));
            //获得检测盘上的测量值的数量
            XmlHelper.GetAttributeValue(nodecalibration, "count", ref count);
            // The count only sets the initial capacity. Entries are added one by one below.
            calibrationData = new List<CheckData>(count);
            string strValue = "";
            // Runs from 1 because the items are named CD1..CDcount. A count of 0 leaves the list
            // empty.
            for (int i = 1; i <= count; i++)
            {
                CheckData values = new CheckData();
                XmlHelper.GetItemValue(nodecalibration, "CD" + i, ref strValue);
                //获得该路线的检测测量值
                values.Step = GetCalibrationStep(strValue);
                values.Amount = GetClaibrationAmount(strValue);
                calibrationData.Add(values);
            }

            return true;
        }

        /// <summary>
        /// 根据索引初始化通道配置文件
        /// </summary>
        public bool InitChannels()
        {
            // Loads every setting from the channel's driver node, then the level values found by
            // the ID just read, then the calibration table. Returns false, changing nothing, when
            // the channel node is missing; otherwise returns true.
            bool bReturn = false;
            XmlNode t_Node = xmlConfig.SelectSingleNode(ChannelPos + index.ToString());
            if (t_Node == null)
            {
                return bReturn;
            }

            // ChannelID has to be read first, because the level-file lookup further down is keyed
            // by it.
            XmlHelper.GetItemValue(t_Node, "ChannelID", ref channelId);

            XmlHelper.GetItemValue(t_Node, "Pos", ref pos);

            XmlHelper.GetItemValue(t_Node, "CanisterID", ref canisterID);

            XmlHelper.GetItemValue(t_Node, "StepperUpSpeed", ref stepPerUpSpeed);

            XmlHelper.GetItemValue(t_Node, "StepperDownSpeed", ref stepPerDownSpeed);

            XmlHelper.GetItemValue(t_Node, "WaitBeforeDisp", ref waitBeforeDisp);

            XmlHelper.GetItemValue(t_Node, "PurgeAmount", ref purgeAmount);

            XmlHelper.GetItemValue(t_Node, "PurgeInterVal", ref purgeInterval);

            XmlHelper.GetItemValue(t_Node, "ExtraSteps", ref extraSteps);

            XmlHelper.GetItemValue(t_Node, "MotorHome", ref motorHome);

            XmlHelper.GetItemValue(t_Node, "MinimumSteps", ref minimumSteps);

            XmlHelper.GetItemValue(t_Node, "PumpType", ref pumpType);

            XmlHelper.GetItemValue(t_Node, "CalibrationState", ref calibrationState);

            XmlHelper.GetItemValue(t_Node, "CalibrationProfile", ref calibrationProfile);

            XmlHelper.GetItemValue(t_Node, "MinimumDispenseAmount", ref minimumDispenseAmount);

            XmlHelper.GetItemValue(t_Node, "CalibrationDate", ref calibrationDate);

            XmlHelper.GetItemValue(t_Node, "FillOffset", ref fillOffset);

            XmlHelper.GetItemValue(t_Node, "DripDelay", ref dripDelay);

            XmlHelper.GetItemValue(t_Node, "MotorDelay", ref motorDelay);

            XmlHelper.GetItemValue(t_Node, "PrimingInterVal", ref primingInterval);

            XmlHelper.GetItemValue(t_Node, "PrimingStrokesBeforePurge", ref primingStrokesBeforePurge);

            XmlHelper.GetItemValue(t_Node, "PrimingStrokesBeforeDispense", ref primingStrokesBeforeDispense);

            XmlHelper.GetItemValue(t_Node, "FeedbackUsage", ref feedbackUsage);

            XmlHelper.GetItemValue(t_Node, "EmptyPosition", ref emptyPosition);

            XmlHelper.GetItemValue(t_Node, "ValveOpenSpeed", ref valveOpenSpeed);

            XmlHelper.GetItemValue(t_Node, "ValveCloseSpeed", ref valveCloseSpeed);

            XmlHelper.GetItemValue(t_Node, "RatingAmount", ref ratingAmount);

            XmlHelper.GetItemValue(t_Node, "RatingStep", ref ratingStep);

            //读出药量配置文件
            t_Node = xmlLevel.SelectSingleNode(LevelPos + channelId.ToString());

            // t_Node now points at the level node found by channelId, so this value and the next
            // come from the level file.
            XmlHelper.GetItemValue(t_Node, "LastDispenser", ref lastDispenser);

            XmlHelper.GetItemValue(t_Node,"GivesMouthJam",ref givesMouthJam);

            // The calibration table is loaded last. Its return value is not checked, and a
            // malformed entry throws out of InitChannels.
            InitChannelCalibratorData();
            bReturn = true;
            return bReturn;
        }

        /// <summary>
        /// Creates an element owned by xmlConfig that holds the given text but is not attached to
        /// the tree; the caller appends it. PasteCalibrationValue and EditCalibrationValue pass ""
        /// to create an empty Calibration element.
        /// </summary>
        private XmlElement CreateNode(string Item, string value)
        {
            XmlElement node = xmlConfig.CreateElement(Item);
            node.InnerText = value;
            return node;
        }

        private bool BackupDriverconfigFile()
        {
            File.Copy(configFile, configFile);
            return true;
        }

        private bool BackupLevelConfigfile()
        {
            File.Copy(levelFile, levelFile);
            return true;
        }

        #endregion

        #region Private

        /// <summary>
        /// 根据索引修改通道配置文件
        /// </summary>
        /// <param name="Item">配置项名称</param>
        /// <param name="value">配置项值</param>
        /// <returns></returns>
        private bool SetValue(string Item, string value)
        {
            // Writes one item of this channel's driver node and saves the whole driver file at
            // once. A missing channel node is created under DriverInfo together with the item, and
            // a missing item is appended. An existing item is changed through
            // XmlHelper.SetItemValue, and the file is saved only if that call reports success. A
            // true result is what lets a property setter update its field.
            bool bReturn = false;
            XmlNode t_Node = xmlConfig.SelectSingleNode(ChannelPos + index.ToString());
            if (t_Node == null)
            {
                //没有相应的通导致，不能修改,加入配置项
                t_Node = xmlConfig.SelectSingleNode(XmlRoot).AppendChild(xmlConfig.CreateElement("Channel" + index.ToString()));
                t_Node.AppendChild(CreateNode(Item, value));
                xmlConfig.Save(configFile);
                bReturn = true;
            }
            else
            {
                //没有配置项，不能修改
                if (t_Node[Item] == null)
                {
                    t_Node.AppendChild(CreateNode(Item, value));
                    //保存项目
                    xmlConfig.Save(configFile);
                    bReturn = true;
                }
                else
                {
                    // The only path that can return false: an existing item that
                    // XmlHelper.SetItemValue does not report as changed.
                    if (XmlHelper.SetItemValue(t_Node, Item, value))
                    {
                        xmlConfig.Save(configFile);
                        bReturn = true;
                    }
                }
            }
            
            return bReturn;
        }

        /// <summary>
        /// 修改药量文件中本通道的状态项, adding the channel node or item when missing
        /// </summary>
        private bool SetLevelValue(string Item, string value)
        {
            // Works like SetValue but on the level file, keyed by channelId. It creates
            // Channel{id} under Level/Channels and the item element when they are missing, sets
            // the text and saves. Returns true whenever no exception is thrown.
            XmlNode node = xmlLevel.SelectSingleNode(LevelPos + channelId.ToString());
            if (node == null)
            {
                node = xmlLevel.SelectSingleNode("Level/Channels").AppendChild(xmlLevel.CreateElement("Channel" + channelId.ToString()));
            }
            if (node[Item] == null)
            {
                node.AppendChild(xmlLevel.CreateElement(Item));
            }
            // When the item was missing, node[Item] now finds the element appended just above.
            node[Item].InnerText = value;
            xmlLevel.Save(levelFile);
            return true;
        }

        #endregion
        /// <summary>
        /// 获得通道ID
        /// </summary>
        public int ChannelId
        {
            // Read-only; only InitChannels sets it, from the ChannelID item.
            get { return channelId; }
        }

        /// <summary>
        /// 获得通道对应的顺序位置
        /// </summary>
        public int Pos
        {
            get { return pos; }
        }

        /// <summary>
        /// 获得设置药瓶编号
        /// </summary>
        public int CanisterID
        {
            // Every setter below follows one pattern. An equal value returns without touching the
            // file. Otherwise the value is written and saved, and the field is updated only when
            // the write reports success, so the field and the file agree.
            get { return canisterID; }
            set
            {
                if (canisterID == value) return;
                if (SetValue("CanisterID", value.ToString()))
                {
                    canisterID = value;
                }
            }
        }

        /// <summary>
        /// 获得设置步进电机上升时使用的转速
        /// </summary>
        public int StepPerUpSpeed
        {
            get { return stepPerUpSpeed; }
            set
            {
                // Compares through the getter, which returns the same field as the other setters
                // compare.
                if (StepPerUpSpeed == value) return;
                if (SetValue("StepperUpSpeed", value.ToString()))
                {
                    stepPerUpSpeed = value;
                }
            }
        }

        /// <summary>
        /// 获得步进电机下降时使用的转速
        /// </summary>
        public int StepPerDownSpeed
        {
            get { return stepPerDownSpeed; }
            set
            {
                if (stepPerDownSpeed == value) return;
                if (SetValue("StepperDownSpeed", value.ToString()))
                {
                    stepPerDownSpeed = value;
                }
            }
        }

        /// <summary>
        /// 获得泵打开后到药瓶倾斜之前的等待时间
        /// </summary>
        public int WaitBeforeDisp
        {
            get { return waitBeforeDisp; }
            set
            {
                if (waitBeforeDisp == value) return;
                if (SetValue("WaitBeforeDisp", value.ToString()))
                {
                    waitBeforeDisp = value;
                }
            }
        }

        /// <summary>
        /// 获得设置要泵出的稀释液量
        /// </summary>
        public double PurgeAmout
        {
            get { return purgeAmount; }
            set
            {
                if (purgeAmount == value) return;
                // Doubles are written with ConvertDouToConfigStr, which formats them as text for
                // the driver file; at load they are read back through XmlHelper.GetItemValue.
                if (SetValue("PurgeAmount", LanguageConvert.ConvertDouToConfigStr(value)))
                {
                    purgeAmount = value;
                }
            }
        }

        /// <summary>
        /// 获得喷液排量后冲泡间隔
        /// </summary>
        public int PurgeInterval
        {
            get { return purgeInterval; }
            set
            {
                if (purgeInterval == value) return;
                // The item name "PurgeInterVal", spelled this way, has to match the name that
                // InitChannels reads.
                if (SetValue("PurgeInterVal", value.ToString()))
                {
                    purgeInterval = value;
                }
            }
        }

        /// <summary>
        /// 获得设置管单行程电机下降后到设置到限位的高度
        /// </summary>
        public int ExtraSteps
        {
            get { return extraSteps; }
            set
            {
                if (extraSteps == value) return;
                if (SetValue("ExtraSteps", value.ToString()))
                {
                    extraSteps = value;
                }
            }
        }

        /// <summary>
        /// 获得设置出药量
        /// </summary>
        public int MiniMumSteps
        {
            get { return minimumSteps; }
            set
            {
                if (minimumSteps == value) return;
                if (SetValue("MinimumSteps", value.ToString()))
                {
                    minimumSteps = value;
                }
            }
        }

        /// <summary>
        /// 获得设置通道管单行程电机复位高度
        /// </summary>
        public int MotorHome
        {
            get { return motorHome; }
            set
            {
                if (motorHome == value) return;
                if (SetValue("MotorHome", value.ToString()))
                {
                    motorHome = value;
                }
            }
        }

        /// <summary>
        /// 获得设置通道里上装的阀种类
        /// </summary>
        public string PumpType
        {
            get { return pumpType; }
            set
            {
                if (pumpType == value) return;
                // String comparison is by value, so setting the same text again writes nothing.
                if (SetValue("PumpType", value))
                {
                    pumpType = value;
                }
            }
        }

        /// <summary>
        /// 获得设置阀打开速度
        /// </summary>
        public int ValveOpenSpeed
        {
            get { return valveOpenSpeed; }
            set
            {
                if (valveOpenSpeed == value) return;
                if (SetValue("ValveOpenSpeed", value.ToString()))
                {
                    valveOpenSpeed = value;
                }
            }
        }

        /// <summary>
        /// 获得设置阀关闭速度
        /// </summary>
        public int ValveCloseSpeed
        {
            get { return valveCloseSpeed; }
            set
            {
                if (ValveCloseSpeed == value) return;
                if (SetValue("ValveCloseSpeed", value.ToString()))
                {
                    valveCloseSpeed = value;
                }
            }
        }

        /// <summary>
        /// 额定值
        /// </summary>
        public int RatingStep
        {
            get { return ratingStep; }
            set
            {
                if (ratingStep == value) return;
                if (SetValue("RatingStep", value.ToString()))
                {
                    ratingStep = value;
                }
            }
        }


        /// <summary>
        /// 获得额定值
        /// </summary>
        public double RatingAmount
        {
            get { return ratingAmount; }
            set
            {
                if (ratingAmount == value) return;

                if (SetValue("RatingAmount", LanguageConvert.ConvertDouToConfigStr(value)))
                {
                    ratingAmount = value;
                }
            }
        }

        /// <summary>
        /// 获得设置配置名称
        /// </summary>
        public string CalibrationProfile
        {
            get { return calibrationProfile; }
            set
            {
                if (calibrationProfile == value) return;
                if (SetValue("CalibrationProfile", value))
                {
                    calibrationProfile = value;
                }
            }
        }

        /// <summary>
        /// 获得设置通道最小出药量
        /// </summary>
        public double MinimumDispenseAmount
        {
            get { return minimumDispenseAmount; }
            set
            {
                if (minimumDispenseAmount == value) return;
                if (SetValue("MinimumDispenseAmount", LanguageConvert.ConvertDouToConfigStr(value)))
                {
                    minimumDispenseAmount = value;
                }
            }
        }

        /// <summary>
        /// 获得设置校准状态
        /// </summary>
        public int CalibrationState
        {
            get { return calibrationState; }
            set
            {
                if (calibrationState == value) return;
                if (SetValue("CalibrationState", value.ToString()))
                {
                    calibrationState = value;
                }
            }
        }

        /// <summary>
        /// 获得设置校准日期字符串参数
        /// </summary>
        public DateTime CalibrationDate
        {
            get
            {
                return calibrationDate;
            }
            set
            {
                if (calibrationDate == value) return;
                // The date goes through ConvertDateStrToConfigStr before it is written, the same
                // conversion the LastDispenser setter uses.
                if (SetValue("CalibrationDate", LanguageConvert.ConvertDateStrToConfigStr(value)))
                {
                    calibrationDate = value;
                }
            }
        }

        /// <summary>
        /// 获得设置喷液之前的废舍量
        /// </summary>
        public int FillOffset
        {
            get { return fillOffset; }
            set
            {
                if (fillOffset == value) return;
                if (SetValue("FillOffset", value.ToString()))
                {
                    fillOffset = value;
                }
            }
        }

        /// <summary>
        /// 获得设置喷液间隔时间1
        /// </summary>
        public int DripDelay
        {
            get { return dripDelay; }
            set
            {
                if (dripDelay == value) return;
                if (SetValue("DripDelay", value.ToString()))
                {
                    dripDelay = value;
                }
            }
        }

        /// <summary>
        /// 获得设置通道的间隔时间2
        /// </summary>
        public int MotorDelay
        {
            get { return motorDelay; }
            set
            {
                if (motorDelay == value) return;
                if (SetValue("MotorDelay", value.ToString()))
                {
                    motorDelay = value;
                }
            }
        }

        /// <summary>
        /// 获得通道之间冲泡的时间间隔
        /// </summary>
        public int PrimingInterval
        {
            get { return primingInterval; }
            set
            {
                if (primingInterval == value) return;
                // Uses the same "PrimingInterVal" spelling that InitChannels reads.
                if (SetValue("PrimingInterVal",value.ToString()))
                {
                    primingInterval = value;
                }
            }
        }

        /// <summary>
        /// 通道空药位置
        /// </summary>
        public int EmptyPosition
        {
            get { return emptyPosition; }
            set
            {
                if (emptyPosition == value) return;
                if (SetValue("EmptyPosition",value.ToString()))
                {
                    emptyPosition = value;
                }
            }
        }

        /// <summary>
        /// 获得设置吐药口堵塞值
        /// </summary>
        public int GivesMouthJam
        {
            get { return givesMouthJam; }
            set
            {
                if (givesMouthJam == value) return;
                // Unlike the other settings, this value goes to the level file through
                // SetLevelValue.
                if (SetLevelValue("GivesMouthJam", value.ToString()))
                {
                    givesMouthJam = value;
                }
            }
        }

        /// <summary>
        /// 获得上次冲泡之后吐药次数
        /// </summary>
        public int PrimingStrokesBeforePurge
        {
            get { return primingStrokesBeforePurge; }
            set
            {
                if (primingStrokesBeforePurge == value) return;
                if (SetValue("PrimingStrokesBeforePurge", value.ToString()))
                {
                    primingStrokesBeforePurge = value;
                }
            }
        }

        /// <summary>
        /// 获得通道本次冲泡之后的吐药次数
        /// </summary>
        public int PrimingStrokesBeforeDispense
        {
            get { return primingStrokesBeforeDispense; }
            set
            {
                if (primingStrokesBeforeDispense == value) return;
                if (SetValue("PrimingStrokesBeforeDispense", value.ToString()))
                {
                    primingStrokesBeforeDispense = value;
                }
            }
        }

        /// <summary>
        /// 反馈使用
        /// </summary>
        public int FeedbackUsage
        {
            get { return feedbackUsage; }
            set
            {
                if (feedbackUsage == value) return;
                if (SetValue("FeedbackUsage", value.ToString()))
                {
                    feedbackUsage = value;
                }
            }
        }

        /// <summary>
        /// 校准盘设置的最大药量
        /// </summary>
        public double MaxDispenserAmount
        {
            // Returns the last entry's amount, which is the largest only while the table rises by
            // amount; GetCalibrationMax scans every entry instead. An empty table throws.
            get { return calibrationData[calibrationData.Count - 1].Amount; }
        }

        /// <summary>
        /// 获得设置上次出药时间
        /// </summary>
        public DateTime LastDispenser
        {
            get { return lastDispenser; }
            set
            {
                // Does the same create-or-update as SetLevelValue, written out here for the
                // LastDispenser item. The field is set only after the save has not thrown.
                if (lastDispenser == value) return;

                //保存到配置文件中
                XmlNode node = xmlLevel.SelectSingleNode(string.Format("Level/Channels/Channel{0}", channelId));
                // A missing channel node is created under Level/Channels with a LastDispenser
                // child already filled in.
                if (node == null)
                {
                    //创建新的节点
                    node = xmlLevel.CreateElement(string.Format("Channel{0}", channelId));
                    XmlNode xmlnode = xmlLevel.SelectSingleNode("Level/Channels");
                    xmlnode.AppendChild(node);
                    XmlElement datenode = xmlLevel.CreateElement("LastDispenser");
                    datenode.InnerText = LanguageConvert.ConvertDateStrToConfigStr(value);
                    node.AppendChild(datenode);
                    xmlLevel.Save(levelFile);
                }
                else
                {
                    //不存在
                    if (node["LastDispenser"] == null)
                    {
                        XmlElement datenode = xmlLevel.CreateElement("LastDispenser");
                        datenode.InnerText = LanguageConvert.ConvertDateStrToConfigStr(value);
                        node.AppendChild(datenode);
                        xmlLevel.Save(levelFile);
                    }
                    else
                    {
                        node["LastDispenser"].InnerText = LanguageConvert.ConvertDateStrToConfigStr(value);
                        xmlLevel.Save(levelFile);
                    }
                }
                //保存到变量中
                lastDispenser = value;
            }
        }


        /// <summary>
        /// Finds the two calibration points that GetSetpByCalibration draws its line through,
        /// assuming amounts rise through the list. An amount below the first point or above the
        /// last gets the two end points. An exact match returns that point as "big" with zeros as
        /// "small". Otherwise the points on either side are returned. Each out-of-range case needs
        /// at least two entries.
        /// </summary>
        public bool GetCalibrationValue(out int bigStep, out double bigAmout, out int smallStep, out double smallAmounnt, double amount)
        {
            int count = calibrationData.Count;
            bool bReturn = false;
            //取默认值
            bigStep = 0;
            bigAmout = 0;
            smallStep = 0;
            // If no case matches, the method returns false with the step values and bigAmout at 0
            // and smallAmounnt equal to the first entry's amount.
            smallAmounnt = calibrationData[0].Amount;
            //最少要求需要2个检测项目
            if (calibrationData[0].Amount > amount)
            {
                bigStep = calibrationData[1].Step;
                bigAmout = calibrationData[1].Amount;
                smallStep = calibrationData[0].Step;
                smallAmounnt = calibrationData[0].Amount;
                return true;
            }
            // For an exact match, small is (0,0). The interpolation line then runs through the
            // origin and the matched point, and GetSetpByCalibration yields bigStep exactly.
            if (calibrationData[0].Amount == amount)
            {
                bigStep = calibrationData[0].Step;
                bigAmout = calibrationData[0].Amount;
                smallStep = 0;
                smallAmounnt = 0;
                return true;
            }
            if (calibrationData[count - 1].Amount == amount)
            {
                bigStep = calibrationData[count - 1].Step;
                bigAmout = calibrationData[count - 1].Amount;
                smallStep = 0;
                smallAmounnt = 0;
                return true;
            }
            // Above the last point, the last two points are returned, so the caller extends the
            // last segment upward.
            if (calibrationData[count - 1].Amount < amount)
            {
                bigStep = calibrationData[count - 1].Step;
                bigAmout = calibrationData[count - 1].Amount;
                smallStep = calibrationData[count - 2].Step;
                smallAmounnt = calibrationData[count - 2].Amount;
                return true;
            }
            // The first entry with a larger amount becomes big and the entry before it becomes
            // small. i - 1 is valid here because entry 0 is already known to be below the amount.
            // Amounts 0.5, 1.0, 1.5 with steps 100, 200, 300 and amount 1.2 give big (300, 1.5)
            // and small (200, 1.0).
            for (int i = 0; i < count; i++)
            {
                if (calibrationData[i].Amount > amount)
                {
                    bigStep = calibrationData[i].Step;
                    bigAmout = calibrationData[i].Amount;
                    smallStep = calibrationData[i - 1].Step;
                    smallAmounnt = calibrationData[i - 1].Amount;
                    bReturn = true;
                    break;
                }
                if (calibrationData[i].Amount == amount)
                {
                    bigStep = calibrationData[i].Step;
                    bigAmout = calibrationData[i].Amount;
                    smallStep = 0;
                    smallAmounnt = 0;
                    bReturn = true;
                    break;
                }
            }
            return bReturn;
        }

        public int GetSetpByCalibration(double Amount)
        {
            // Turns a dispense amount into motor steps. An amount of 0 gives 0. An amount below
            // ratingAmount gives ratingStep directly; with the default ratingAmount of 0, no
            // positive amount takes that branch. Any other amount uses the line through the two
            // points from GetCalibrationValue.
            if (Amount == 0)
            {
                return 0;
            }
            else if (ratingAmount > Amount)
            {
                return ratingStep;
            }
            else
            {
                int bigStep;
                double bigAmount;
                int smalStep;
                double smalAmount;
                if (GetCalibrationValue(out bigStep, out bigAmount, out smalStep, out smalAmount, Amount))
                {
                    // Slope and intercept of the line through the two points. With small (200,
                    // 1.0), big (300, 1.5) and amount 1.2: k = 100 / 0.5 = 200, b = 200 - 200 ×
                    // 1.0 = 0, and the step is 240.
                    double Data_k = (bigStep - smalStep) / (bigAmount - smalAmount);
                    double Data_b = smalStep - Data_k * smalAmount;
                    double Data_step = (Data_k * Amount) + Data_b;
                    // A result of zero or less, which can happen when extending below the first
                    // point, falls back to bigStep.
                    if (Data_step > 0)
                    {
                        return (int)Math.Round(Data_step);
                    }
                    return bigStep;
                }
                // 0 when GetCalibrationValue finds no pair of points.
                return 0;
            }
        }


        public double GetCalibrationMax()
        {
            // Scans every entry, so the result does not depend on list order as
            // MaxDispenserAmount's does. Needs at least one entry.
            double maxAmuont = calibrationData[0].Amount;
            for (int i = 1; i < calibrationData.Count; i++)
            {
                if (calibrationData[i].Amount > maxAmuont)
                {
                    maxAmuont = calibrationData[i].Amount;
                }
            }
            return maxAmuont;
        }


        public bool CopyCalibrationValue(ref Hashtable htCalibtationDatas)
        {
            // Copies this channel's Calibration element into a new Hashtable: "Count" holds the
            // first attribute, and each child name (CD1, …) maps to its trimmed text. This is the
            // form PasteCalibrationValue takes, so a table can be copied from one channel to
            // another. The caller's table is replaced only on success. A missing Calibration
            // element gives an empty table and true.
            try
            {
                Hashtable htCalibrationDataNew = new Hashtable();
                XmlNode nodeCalibration;
                nodeCalibration = xmlConfig.SelectSingleNode(string.Format("{0}{1}{2}", ChannelPos, index, CalibrationRoot));
                if (nodeCalibration != null)
                {
                    // Takes the first attribute by position, which the loader expects to be
                    // "count".
                    string attCount = nodeCalibration.Attributes[0].Value.ToString().Trim();
                    htCalibrationDataNew.Add("Count", attCount);

                    for (int i = 0; i < nodeCalibration.ChildNodes.Count; i++)
                    {
                        // Hashtable.Add throws on a repeated child name, and the catch then
                        // returns false with the caller's table unchanged.
                        htCalibrationDataNew.Add(nodeCalibration.ChildNodes[i].Name.ToString().Trim(), nodeCalibration.ChildNodes[i].ChildNodes[0].Value.ToString().Trim());
                    }
                }
                htCalibtationDatas = htCalibrationDataNew;
                return true;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public bool PasteCalibrationValue(Hashtable htCalibrationDatas)
        {
            // Replaces this channel's calibration table with the entries of a table in
            // CopyCalibrationValue's form. "Count" becomes the count attribute and CD1..CDn become
            // child elements. The same entries are parsed into a new list, which replaces
            // calibrationData only after the file has been saved.
            try
            {
                List<CheckData> Temps = new List<CheckData>();

                XmlNode nodeCalibration;
                nodeCalibration = xmlConfig.SelectSingleNode(string.Format("{0}{1}{2}", ChannelPos, index, CalibrationRoot));
                if (nodeCalibration != null)
                {
                    // XmlElement.RemoveAll clears the attributes as well as the children, which is
                    // why the count attribute is appended again below.
                    nodeCalibration.RemoveAll();
                }
                else
                {
                    XmlNode node_P = xmlConfig.SelectSingleNode(string.Format("{0}{1}", ChannelPos, index));
                    // When no Calibration element exists, one is created under the channel node;
                    // the channel node itself has to exist.
                    nodeCalibration = node_P.AppendChild(CreateNode("Calibration", ""));
                }

                XmlAttribute attCount = xmlConfig.CreateAttribute("count");
                attCount.Value = htCalibrationDatas["Count"].ToString().Trim();
                string strCount = htCalibrationDatas["Count"].ToString().Trim();
                nodeCalibration.Attributes.Append(attCount);
                // "Count" is taken out so that the table's Count equals the number of CD entries
                // for the loop bound. It is added back after the loop, so a table of {Count, CD1,
                // CD2, CD3} loops i = 1..3 and ends as it was passed in.
                htCalibrationDatas.Remove("Count");

                for (int i = 1; i <= htCalibrationDatas.Count; i++)
                {
                    CheckData temp = new CheckData();
                    // Keys have to run from CD1 to CDn without gaps; a missing key gives null, and
                    // ToString throws.
                    nodeCalibration.AppendChild(CreateNode(string.Format("CD{0}", i), htCalibrationDatas[string.Format("CD{0}", i)].ToString()));
                    // Entries are "step,amount", the amount in the config's number format as the
                    // loader reads it. A missing comma or a non-number throws, and the method
                    // returns false before anything is saved.
                    int setp = Convert.ToInt32(htCalibrationDatas[string.Format("CD{0}", i)].ToString().Split(',')[0]);
                    double amount = LanguageConvert.ConvertConfigStrToDou(htCalibrationDatas[string.Format("CD{0}", i)].ToString().Split(',')[1]);
                    temp.Step = setp;
                    temp.Amount = amount;
                    Temps.Add(temp);
                }
                htCalibrationDatas.Add("Count", strCount);

                xmlConfig.Save(configFile);
                calibrationData = Temps;
                return true;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 修改选中节点的数据
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool EditCalibrationValue(List<CheckData> value)
        {
            // Rewrites the table from a list of points. Points with degree 0 are dropped. Each
            // stored amount is Amount divided by degree, rounded to three places, so Amount 2.4
            // with degree 3 is stored as 0.8. The remaining points are numbered CD1, CD2, …
            // without gaps.
            try
            {
                // Sorts the caller's list in place, step 0 first and then by rising step, so the
                // caller sees the new order.
                value.Sort(CompareStep);
                XmlNode nodeCalibration;
                //删除，OLD节点
                nodeCalibration = xmlConfig.SelectSingleNode(string.Format("{0}{1}{2}",ChannelPos,index,CalibrationRoot));
                if (nodeCalibration != null)
                {
                    //删除子节点
                    nodeCalibration.RemoveAll();
                }
                else
                {
                    XmlNode node_P = xmlConfig.SelectSingleNode(string.Format("{0}{1}",ChannelPos,index));
                    nodeCalibration = node_P.AppendChild(CreateNode("Calibration", ""));
                }
                //获取比率为零的数量
                int ZeroNumber = 0;
                // The count attribute has to match the number of CD items written, so points with
                // degree 0 are subtracted from it.
                for (int i = 0; i < value.Count; i++)
                {
                    if (value[i].degree == 0)
                    {
                        ZeroNumber++;
                    }
                }
                //添加属性
                XmlAttribute attCount = xmlConfig.CreateAttribute("count");
                attCount.Value = (value.Count - ZeroNumber).ToString();
                nodeCalibration.Attributes.Append(attCount);
                //添加新的项目
                int Pos = 1;
                // Pos is kept apart from i so that names stay gapless when points are skipped:
                // degrees 2, 0, 1 give CD1 from the first point and CD2 from the third.
                for (int i = 1; i <= value.Count; i++)
                {
                    if (value[i - 1].degree != 0)
                    {
                        double temp = Math.Round(value[i - 1].Amount / value[i - 1].degree, 3);
                        nodeCalibration.AppendChild(CreateNode(string.Format("CD{0}", Pos), value[i - 1].Step + ","+LanguageConvert.ConvertDouToConfigStr(temp)));
                        Pos++;
                    }
                }
                xmlConfig.Save(configFile);
                // The in-memory table is rebuilt only after the file has been saved, from the
                // same points the file holds: those with degree 0 are left out.
                UpdateCalibratorData(value);
                return true;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 更新泵的额定值额队列
        /// </summary>
        /// <param name="values">额定值队列</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateCalibratorData(List<CheckData> values)
        {
            // Clears calibrationData and refills it with the same transform EditCalibrationValue
            // writes to the file: degree-0 points are skipped, Amount is divided by degree and
            // rounded to three places, and degree is kept. It does not touch the XML, so calling
            // it alone changes only the table in memory. The order of values is kept as given.
            try
            {
                calibrationData.Clear();
                for (int i = 0; i < values.Count; i++)
                {
                    if (values[i].degree == 0)
                    {
                        continue;
                    }
                    CheckData checkData = new CheckData();
                    checkData.Step = values[i].Step;
                    checkData.Amount = Math.Round(values[i].Amount / values[i].degree, 3);
                    checkData.degree = values[i].degree;
                    calibrationData.Add(checkData);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        private int CompareStep(CheckData step1, CheckData step2)
        {
            // The comparison used by EditCalibrationValue's sort. Step 0 sorts before every other
            // step, and other steps go in rising order, so 300, 0, 100 becomes 0, 100, 300.
            if (step1.Step == 0)
            {
                if(step2.Step==0)
                    return 0;
                else
                    return -1;
            }
            if (step2.Step == 0)
            {
                return 1;
            }
            // When the steps are equal, the repeated comparison also gives 0, so equal nonzero
            // steps count as equal.
            int re = step1.Step.CompareTo(step2.Step);
            if (re != 0)
            {
                return re;
            }
            return step1.Step.CompareTo(step2.Step);
        }

        /// <summary>
        /// 通过XML修改额定值
        /// </summary>
        /// <param name="step">要修改的Step值</param>
        /// <param name="value">要修改成的Amount值</param>
        /// <returns>是否修改成功</returns>
        public bool EditCalibrationStepValue(string step, double value)
        {
            try
            {
                // Sets the amount of the point with the given step in both the file and the list.
                // In the file, the first CD item whose step parses equal gets the text
                // "step,value", and the file is saved whether or not any item matched. In the
                // list, the matching entry is replaced at the same position by a new CheckData
                // that has only Step and Amount set. A non-numeric step or a missing Calibration
                // element throws, and the method returns false.
                string newValue;
                XmlNode nodeCalibration;
                nodeCalibration = xmlConfig.SelectSingleNode(string.Format("{0}{1}{2}", ChannelPos, index, CalibrationRoot));
                string valueStep;
                foreach (XmlNode node in nodeCalibration.ChildNodes)
                {
                    valueStep = node.InnerText.Split(',')[0];
                    if (int.Parse(valueStep.Trim()) == int.Parse(step.Trim()))
                    {
                        // The step is written as the trimmed text passed in, so " 250" is stored
                        // as "250,…".
                        newValue = step.Trim() + "," + LanguageConvert.ConvertDouToConfigStr(value).ToString().Trim();
                        node.InnerText = newValue;
                        break;
                    }                    
                }
                xmlConfig.Save(configFile);
                for (int i = 0; i < calibrationData.Count; i++)
                {
                    if (calibrationData[i].Step == int.Parse(step.Trim()))
                    {
                        CheckData temp = new CheckData();
                        temp.Step = int.Parse(step.Trim());
                        temp.Amount = value;
                        calibrationData.Remove(calibrationData[i]);
                        calibrationData.Insert(i, temp);
                        break;
                    }
                }
                return true;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 比较修改的内容是否合法
        /// </summary>
        /// <param name="step"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CompareCalibrationValue(string step, double value)
        {
            try
            {
                // Checks whether giving this step this amount keeps amounts strictly rising with
                // step: every point with a smaller step needs a smaller amount, and every larger
                // step a larger amount. A point with the same step is ignored, since it is the one
                // being replaced. With points (100, 0.5) and (300, 1.5), step "200" with 1.0
                // passes, but 1.5 fails. A non-numeric step returns false.
                for(int i = calibrationData.Count -1; i >= 0;i--)
                {
                    if (calibrationData[i].Step < int.Parse(step))
                    {
                        if (value <= calibrationData[i].Amount)
                        {
                            return false;
                        }
                    }
                    if (calibrationData[i].Step > int.Parse(step))
                    {
                        if (value >= calibrationData[i].Amount)
                        {
                            return false;
                        }
                    }

                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// 检测量盘数据是否合法
        /// </summary>
        /// <returns></returns>
        public bool CompareCalibrationData()
        {
            try
            {
                // Compares every pair of points and returns true only if amounts strictly rise
                // with step. Pairs with equal steps are skipped, so repeated steps do not fail the
                // check. An empty table passes. (100, 0.5) with (200, 0.5) fails.
                for (int i = 0; i <calibrationData.Count; i++)
                {
                    for (int j = 0; j < calibrationData.Count; j++)
                    {
                        if (calibrationData[i].Step != calibrationData[j].Step)
                        {
                            if (calibrationData[i].Step > calibrationData[j].Step)
                            {
                                if (calibrationData[i].Amount <= calibrationData[j].Amount)
                                {
                                    return false;
                                }
                            }
                            if (calibrationData[i].Step < calibrationData[j].Step)
                            {
                                if (calibrationData[i].Amount >= calibrationData[j].Amount)
                                {
                                    return false;
                                }
                            }

                        }
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }



    }
}
