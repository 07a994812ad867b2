/*
 * Supplies the driver and dispenser message texts: errors for ports, sensors, driver and scale
 * configuration files, cans and the mixer, several with a {0} placeholder for one value. A single
 * instance is made on the first call to Instance with a locale. The constructor first fills every
 * field with built-in English defaults. Then, if the LanguageInstance reports a language file for
 * that locale under class name "Driver", it overwrites each field whose key translates. Changing
 * LocaleID repeats that load for the new locale, and read-only properties expose the current
 * texts.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// The constructor has no access modifier and is therefore private, so every caller goes
    /// through Instance(int).
    /// </summary>
    public class DriverLanguage
    {
        /// <summary>
        /// Language module object
        /// </summary>
        private LanguageInstance lang;

        /// <summary>
        /// Message fields, each read by the property of similar name; each starts with the text
        /// from DefaultLanguageInfo and may be replaced by GetLanguageInfo.
        /// </summary>
        string dispenserAmountExceedMaxLevel;          //“色浆iBaseX调色量超过桶量，无法调色
        string dispenserAmountExceedCurrLevel;  // “色浆 iBaseX 调色量超过当前量，无法调色
        string componentIdNoFindCaniser;                //色浆iBaseX找不到分配的桶位,无法调色
        string canisterNoNentity;                                     //桶 X 找不到所在的位置
        string checkColorantDispenser;                        //检测色浆是否能分配
        string driverConfigNoNentiry;                                     //“驱动配置文件不存在
        string driverConfigFormatError;                                     //“驱动配置文件格式错误
        string driverConfigError;                                     //“驱动配置文件错误
        string  portNameFormatError;            //“PortName” 没有以“COM”开头
        string portRefuseAccessing;                 //对端口 {0} 的访问被拒绝
        string portAlreadyOpened;           // “指定的端口已打开”
        string argumentOutOfRange;          //此实例的一个或多个属性无效- 或 -端口的文件类型不受支持
        string portInvalidation;            //端口 {0} 不存在
        string unbeknownError;                  //“未知错误
        string portCommunicationsOvertime;              //串口通信溢出
        string dispenserBusy;           //调色机忙，请稍后文件
        string stopButtionDown;           // 急停按下
        string dispenserDoorOpen;            //机器的侧门被打开
        string temperatureLow;                            //温度过低，调色机可能无法工作
        string valveSensorError;            //阀门传送器出现问题，请检查
        string motorSensorError;                        //步进电机/泵传感器故障，请检查
        string originSensorError;           // 桶原点传感器出现问题，请检查
        string canisterSensorError;                 //桶桶位置出现问题，请检查
        string encoderSensorError;                      //桶编码器传感器出现问题，请检查
        string encoderNumverError;              //桶编码传感器数量错误，请检查            
        string canisterPostionError;                    //桶位不正确，请检查
        string pumpUpError;                                             //泵升起，请检查
        string noRepositionError;                           //阀门和步进电机闲当前未处于原点而无法移动，请检查
        string electromagnetismNoAction;                      //电磁铁不动作，可能无基础漆桶
        string canSersorError;                              // 可能无基础漆桶
        string currenScaleConfigInfoNonentity;                            //选中设备不存在 
        string scaleConfigFileNonentiey;                      //天平设备文件不存在
        string scaleconfigInfoFormatError;                      //设备文件格式错误
        string levelFileFormatError;                              //调色机运行状态文件格式错误        
        string moveGoCan;                            //移开漆桶
        string pleasePutCan;                              //请放漆桶
        string resendDataError;                         //发送命令重发超过3次，驱动错误
        string ramOverflow;                                          //RAM 溢出
        string prohibitDriverMode;                                   //禁用驱动
        string noCanisterClean;                                     //没有可清洗的色浆
        string channelCommuError;                               //通道通讯错误，请检查
        string chuMonthError;                       // 出漆嘴堵塞，已移动到清洗位置，请处理后再继续选择
        string valveMotorError;                             //阀门电机坏
        string waterBoxError;                       //保温盒电机出错
        string mouthSensorError;                            // 出漆嘴传感器坏
        string noIdentifyError;                             //无法识别的错误
        string chuMonthErrorA6;                     //出漆嘴堵塞，请处理
        string punchNotPos;                             //打孔器未复位

        /// <summary>
        /// Texts for the dispenser status prompt, a message and its dialog title; unlike most
        /// fields their defaults carry no numeric code prefix.
        /// </summary>
        string dispenserStatusConfirmation;                                     //提示信息
        string dispenserStatusHintInfo;                                   //提示框标题

        /// <summary>
        /// Mixer message; its default starts with "MixerCode:" rather than a numeric code and takes
        /// one {0} value.
        /// </summary>
        string mixerCommunicationAnomaly;                               //与混合机通信异常

        /// <summary>
        /// Shared instance built by Instance(int); after creation it is read without taking the
        /// lock.
        /// </summary>
        private static DriverLanguage driverLan;
        /// <summary>
        /// Locale the fields were last loaded for; the LocaleID setter compares against it to skip
        /// a reload.
        /// </summary>
        private int localeID;

        /// <summary>
        /// Sets every message field to its English text, including noIdentifyError, which
        /// GetLanguageInfo never looks up. Each text starts with a numeric code and a colon, except
        /// the two status prompt texts and the mixer text. Calling it again discards any
        /// translations loaded earlier.
        /// </summary>
        void DefaultLanguageInfo()
        {
            // The texts here and for componentIdNoFindCaniser, canisterNoNentity,
            // checkColorantDispenser, portRefuseAccessing, portInvalidation and
            // mixerCommunicationAnomaly carry a {0} placeholder for one value; the others have
            // none.
            dispenserAmountExceedMaxLevel = "4501:Colorant {0} amount exceeds the current level in canister, can not dispense";
            dispenserAmountExceedCurrLevel = "3503:Colorant {0} amount exceed the current colorant level, can not dispense";//“色浆iBaseX调色量超过桶量，无法调色
            componentIdNoFindCaniser = "4502:Colorant {0} can not find the assigned canister, can not dispense";//色浆iBaseX找不到分配的桶位,无法调色 - 1 param
            canisterNoNentity = "4503:Canister {0} can not find the right position";//桶 X 找不到所在的位置 -1 param
            checkColorantDispenser = "1501:Checking colorant {0} assignment";//“正在检测色浆 iBaseX 可分配性
            driverConfigNoNentiry = "4504:Driver configuration file does not exist.";//驱动配置文件不存在
            driverConfigFormatError = "4505:Mistake in the driver status file";//驱动配置文件格式错误 -- 驱动状态文件
            driverConfigError = "4506:Mistake in the configuration file";//驱动配置文件错误",
            portNameFormatError = "4507:Port name is not begin with  COM";//“PortName” 没有以“COM”开头
            portRefuseAccessing = "4508:Access to port {0} is rejected";//对端口 {0} 的访问被拒绝
            portAlreadyOpened = "4509:The port has already been opened";//指定的端口已打开
            argumentOutOfRange = "4510:One or more properties of the instance is invalid or the file type of port is not supported. ";//此实例的一个或多个属性无效- 或 -端口的文件类型不受支持
            portInvalidation = "4511:Port {0} does not exist"; //端口 {0} 不存在
            unbeknownError = "2501:Unknown error"; //“未知错误
            portCommunicationsOvertime = "4512:Serial port time out"; //串口通信溢出
            dispenserBusy = "4513:Dispenser is busy, try later"; //调色机忙，请稍后文件
            // From here the codes are short two-digit numbers, while the texts above use
            // four-digit codes.
            stopButtionDown = "11:Emergency button is pressed"; // 急停按下
            dispenserDoorOpen = "12:Side door opened"; //机器的侧门被打开
            temperatureLow = "16:Temperature low, dispenser may not work properly."; //温度过低，调色机可能无法工作
            valveSensorError = "31:Problem with valve sensor or motor ,please check"; //阀门传送器出现问题，请检查
            // The // inside this string literal is part of the message text, not a comment.
            motorSensorError = "32:Step motor//pump sensor problem, please check"; //步进电机/泵传感器故障，请检查
            originSensorError = "33:Canister home position sensor problem, please check";  // 桶原点传感器出现问题，请检查
            canisterSensorError = "34:Canister position sensor problem, please check"; //桶桶位置出现问题，请检查
            encoderSensorError = "35:Canister code sensor problem, please check"; //桶编码器传感器出现问题，请检查
            encoderNumverError = "36:Wrong canister code number, please check"; //桶编码传感器数量错误，请检查          
            canisterPostionError = "37:Wrong canister position, please check"; //桶位不正确，请检查
            pumpUpError = "38:Piston is lifted, please check"; //泵升起，请检查
            noRepositionError = "39:Turntable can't move ,valve or step motor are not in home position";//阀门和步进电机闲当前未处于原点而无法移动，请检查 ，35，37
            electromagnetismNoAction = "40:Turntable magnet doesn’t work, please check"; //电磁铁不动作，可能无基础漆桶
            // Code 18 sits among the two-digit codes; the field is read through the CanSensorError
            // property and translated with the key CanSensorError.
            canSersorError = "18:Put paint can inside."; // 可能无基础漆桶
            currenScaleConfigInfoNonentity = "4515:Selected scale configuration file doesn't exist";//选中设备不存在 
            scaleConfigFileNonentiey = "4516:Scale configuration file doesn't exist"; //天平设备文件不存在
            scaleconfigInfoFormatError = "4517:Wrong scale configuration file format";//设备文件格式错误
            levelFileFormatError = "4518:Wrong dispenser status data file format"; //调色机运行状态文件格式错误
            // moveGoCan and pleasePutCan share the 15xx code range with checkColorantDispenser and
            // noCanisterClean.
            moveGoCan = "1502:Remove paint can"; //移开漆桶
            pleasePutCan = "1503:Please put paint can"; //请放漆桶
            prohibitDriverMode ="4600:Disable Driver"; //禁用驱动
            resendDataError = "4519:Sending commands exceeds 3 times,failed"; //发送命令重发超过3次，驱动错误
            ramOverflow = "4520:RAM overflow"; //RAM 溢出
            noCanisterClean = "1504:No canister needs cleaning"; //没有可清洗的色浆
            channelCommuError = "51:Channel communication error"; //通道通讯错误，请检查
            // chuMonthError and chuMonthErrorA6 both begin with 02, so the code alone does not
            // tell them apart; only the wording differs.
            chuMonthError = "02:The paint mouth jam, already moving cleaning position, please handle after the choice"; // 出漆嘴堵塞，已移动到清洗位置，请处理后再继续选择
            valveMotorError = "41:Value motor error"; //阀门电机坏
            waterBoxError = "43:Water box error"; //保温盒电机出错
            mouthSensorError = "03:Sensor for blocking alarm is in trouble"; // 出漆嘴传感器坏
            noIdentifyError = "90:Unrecognized error";  //无法识别的错误
            chuMonthErrorA6 = "02:The paint mouth jam, Please treatment"; //出漆嘴堵塞，请处理
            dispenserStatusConfirmation = "Please chedk dispenser status";  //提示信息
            dispenserStatusHintInfo = "Hint info"; //提示框标题
            punchNotPos = "44:Puncher Unsetting "; //打孔器未复位

            //与混合机通信异常
            mixerCommunicationAnomaly = "MixerCode:{0} Comunication Anomaly"; 
        }

        /// <summary>
        /// Replaces each field with its translation for the locale and class name currently set on
        /// lang, passing the field's current value as the fallback. A key that does not translate
        /// keeps whatever the field held: the English default right after construction, but
        /// possibly a previous locale's text after a LocaleID change, since this method does not
        /// reset to defaults first. noIdentifyError is not looked up here, so it keeps its English
        /// text.
        /// </summary>
        void GetLanguageInfo()
        {
            // Each lookup is independent of the others, so the order of these assignments does not
            // matter.
            dispenserAmountExceedMaxLevel = TranslateLanguage("DispenserAmountExceedMaxLevel", dispenserAmountExceedMaxLevel);
            dispenserAmountExceedCurrLevel = TranslateLanguage("DispenserAmountExceedCurrentLevl", dispenserAmountExceedCurrLevel);
            componentIdNoFindCaniser = TranslateLanguage("ComponentIdNoFindCanister", componentIdNoFindCaniser);
            canisterNoNentity = TranslateLanguage("CanisterNoNentiry", canisterNoNentity);
            checkColorantDispenser = TranslateLanguage("CheckColorantDispenser", checkColorantDispenser);
            driverConfigNoNentiry = TranslateLanguage("DriverConfigNoNentiry", driverConfigNoNentiry);
            driverConfigFormatError = TranslateLanguage("DriverConfigFormatError", driverConfigFormatError);
            driverConfigError = TranslateLanguage("DriverConfigError", driverConfigError);
            portNameFormatError = TranslateLanguage("PortNameFormatError", portNameFormatError);
            portRefuseAccessing = TranslateLanguage("PortRefuseAccessing", portRefuseAccessing);
            portAlreadyOpened = TranslateLanguage("PortAlreadyOpened", portAlreadyOpened);
            argumentOutOfRange = TranslateLanguage("ArgumentOutOfRange", argumentOutOfRange);
            portInvalidation = TranslateLanguage("PortInvalidation", portInvalidation);
            unbeknownError = TranslateLanguage("UnbeknownError", unbeknownError);
            portCommunicationsOvertime = TranslateLanguage("PortCommunicationsOvertime", portCommunicationsOvertime);
            dispenserBusy = TranslateLanguage("DispenserBusy", dispenserBusy);
            stopButtionDown = TranslateLanguage("StopButtionDown", stopButtionDown);
            dispenserDoorOpen = TranslateLanguage("DispenserDoorOpen", dispenserDoorOpen);
            temperatureLow = TranslateLanguage("TemperatureLow", temperatureLow);
            valveSensorError = TranslateLanguage("ValveSensorError", valveSensorError);
            motorSensorError = TranslateLanguage("MotorSensorError", motorSensorError);
            originSensorError = TranslateLanguage("OriginSensorError", originSensorError);
            canisterSensorError = TranslateLanguage("CanisterSensorError", canisterSensorError);
            encoderSensorError = TranslateLanguage("EncoderSensorError", encoderSensorError);
            encoderNumverError = TranslateLanguage("EncoderNumverError", encoderNumverError);
            canisterPostionError = TranslateLanguage("CanisterPostionError", canisterPostionError);
            pumpUpError = TranslateLanguage("PumpUpError ", pumpUpError);
            noRepositionError = TranslateLanguage("NoRepositionError", noRepositionError);
            electromagnetismNoAction = TranslateLanguage("ElectromagnetismNoAction ", electromagnetismNoAction);
            canSersorError = TranslateLanguage("CanSensorError", canSersorError);
            currenScaleConfigInfoNonentity = TranslateLanguage("CurrenScaleConfigInfoNonentity", currenScaleConfigInfoNonentity);
            scaleConfigFileNonentiey = TranslateLanguage("ScaleConfigFileNonentiey", scaleConfigFileNonentiey);
            scaleconfigInfoFormatError = TranslateLanguage("ScaleconfigInfoFormatError", scaleconfigInfoFormatError);
            levelFileFormatError = TranslateLanguage("LevelFileFormatError", levelFileFormatError);
            moveGoCan = TranslateLanguage("MoveGoCan", moveGoCan);
            pleasePutCan = TranslateLanguage("PleasePutCan", pleasePutCan);
            prohibitDriverMode = TranslateLanguage("ProhibitDriverMode", prohibitDriverMode);
            resendDataError = TranslateLanguage("ResendDataError", resendDataError);
            ramOverflow = TranslateLanguage("RamOverflow", ramOverflow);
            // The key here is CanisterNoClean, not the property name NoCanisterClean.
            noCanisterClean = TranslateLanguage("CanisterNoClean", noCanisterClean);
            channelCommuError = TranslateLanguage("ChannelCommuError", channelCommuError);
            chuMonthError = TranslateLanguage("ChuMonthError", chuMonthError);
            chuMonthErrorA6 = TranslateLanguage("ChuMonthErrorA6", chuMonthErrorA6);
            valveMotorError = TranslateLanguage("ValveMotorError", valveMotorError);
            waterBoxError = TranslateLanguage("WaterBoxError", waterBoxError);
            dispenserStatusConfirmation = TranslateLanguage("DispenserStatusConfirmation", dispenserStatusConfirmation);
            dispenserStatusHintInfo = TranslateLanguage("DispenserStatusHintInfo", dispenserStatusHintInfo);
            mouthSensorError = TranslateLanguage("MouthSensorError", mouthSensorError);
            punchNotPos = TranslateLanguage("PunchNotPos", punchNotPos);
            // The mixer text is looked up like the rest; a translated text replaces the default in
            // full, including its {0} placeholder.
            mixerCommunicationAnomaly = TranslateLanguage("MixerCommunicationAnomaly", mixerCommunicationAnomaly);
        }
        /// <summary>
        /// Translate language 
        /// </summary>
        /// <param name="classname">The form name</param>
        /// <param name="value">The translate value</param>
        /// <returns></returns>
        string TranslateLanguage(string classname, string value)
        {
            // classname receives the message key, for example "PortInvalidation"; the class name
            // itself comes from lang.ClassName set in the constructor.
            string strTemp = lang.TranslateClassName(classname);
            // Only null counts as missing; any non-null result replaces the text, whatever its
            // content.
            if (strTemp == null)
            {
                return value;
            }
            else
            {
                return strTemp;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        DriverLanguage(int LocaleID)
        {
            // Defaults go in first because GetLanguageInfo uses each field's current value as its
            // fallback; without them an untranslated key would leave its field null.
            DefaultLanguageInfo();

            // The project argument is LanguageProjectDriver, while ConfigLanguage passes
            // LanguageProjectDispense.
            lang = LanguageInstance.Instance(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDriver, ConfigurationMain.LanguageUnitUnit);
            // Locale and class name are both set before HaveLanguage is read and before any
            // lookup.
            lang.LanguageLocaleID = LocaleID;
            // Recorded so the LocaleID setter can skip a reload when given this same locale.
            localeID = LocaleID;

            //the driver language class name is Driver
            lang.ClassName = "Driver";
            //no have file for specify language
            if (!lang.HaveLanguage)
            {
                // No language file for the locale: the fields get the English defaults again.
                DefaultLanguageInfo();
            }
            else
            {
                // A language file exists: each message is replaced by its translation where one is
                // found.
                GetLanguageInfo();
            }
        }

        /// <summary>
        /// Lock object guarding the first creation in Instance(int).
        /// </summary>
        static volatile object syncRoot = new Object();
        /// <summary>
        /// Returns the single instance. The first call builds it with LocaleId and loads texts for
        /// that locale. Later calls only set LocaleId on the shared lang object; they neither
        /// reload the message fields nor update localeID. For example, Instance(1) then Instance(2)
        /// leaves locale 1 texts while lang points at 2; setting the LocaleID property to 2
        /// afterwards still reloads, because localeID is still 1.
        /// </summary>
        public static DriverLanguage Instance(int LocaleId)
        {
            // Unlocked check; once the instance exists the method skips the lock and goes straight
            // to the locale update.
            if (driverLan == null)
            {
                lock (syncRoot)
                {
                    // Re-checked inside the lock so two threads that both saw null create only one
                    // instance.
                    if (driverLan == null)
                    {
                        driverLan = new DriverLanguage(LocaleId);
                    }
                    // Returns from inside the lock, so the creating call, and any call that waited
                    // on the lock, skips the locale update below even when its LocaleId differs.
                    return driverLan;
                }
            }
            // Update LanId
            driverLan.lang.LanguageLocaleID = LocaleId;
            return driverLan;
        }

        /// <summary>
        /// DefaultValue is metadata for designers and tools and does not set the property. The
        /// getter returns the field set by DefaultLanguageInfo or GetLanguageInfo, so the attribute
        /// texts on these properties are not what callers receive.
        /// </summary>
        [System.ComponentModel.DefaultValue("请检查调色机状态后点确定")]
        public string DispenserStatusConfirmation
        {
            get
            {
                return dispenserStatusConfirmation;
            }
        }

        [System.ComponentModel.DefaultValue("提示")]
        public string DispenserStatusHintInfo
        {
            get
            {
                return dispenserStatusHintInfo;
            }
        }

        [System.ComponentModel.DefaultValue("4501:色浆{0}调色量超过桶量，无法调色")]
        public string DispenserAmountExceedMaxLevel       //“色浆iBaseX调色量超过桶量，无法调色
        {
            get
            {
                return dispenserAmountExceedMaxLevel;
            }
        }

        [System.ComponentModel.DefaultValue("3503:色浆 {0} 调色量超过当前量，无法调色")]
        public string DispenserAmountExceedCurrentLevl     // “色浆 iBaseX 调色量超过当前量，无法调色
        {
            get
            {
                return dispenserAmountExceedCurrLevel;
            }
        }

        [System.ComponentModel.DefaultValue("4502:色浆{0}找不到分配的桶位,无法调色")]
        public string ComponentIdNoFindCanister                //色浆iBaseX找不到分配的桶位,无法调色
        {
            get
            {
                return componentIdNoFindCaniser;
            }
        }

        [System.ComponentModel.DefaultValue("4503:桶{0}找不到所在的位置")]
        public string CanisterNoNentiry                      //桶 X 找不到所在的位置
         {
             get
             {
                 return canisterNoNentity;
             }
         }

        [System.ComponentModel.DefaultValue("1501:正在检测色浆 {0} 可分配性")]
        public string CheckColorantDispenser                        //检测色浆是否能分配
        {
            get
            {
                return checkColorantDispenser;
            }
        }

        [System.ComponentModel.DefaultValue("4504:驱动配置文件不存在")]
        public string DriverConfigNoNentiry                                    //“驱动配置文件不存在
        {
            get
            {
                return driverConfigNoNentiry;
            }
        }

        [System.ComponentModel.DefaultValue("4505:以驱动配置文件格式错误")]
        public string DriverConfigFormatError                //“驱动配置文件格式错误
        {
            get
            {
                return driverConfigFormatError;
            }
        }

        [System.ComponentModel.DefaultValue("4506:驱动配置文件中有错误")]
        public string DriverConfigError                                     //“驱动配置文件错误
        {
            get
            {
                return driverConfigError;
            }
        }

        [System.ComponentModel.DefaultValue("4507:端口名称不是以“COM”开始的")]
        public string PortNameFormatError          //“PortName” 没有以“COM”开头
        {
            get
            {
                return portNameFormatError;
            }
        }

        [System.ComponentModel.DefaultValue("4508:对端口 {0} 的访问被拒绝")]
        public string PortRefuseAccessing                //对端口 {0} 的访问被拒绝
        {
            get
            {
                return portRefuseAccessing;
            }
        }

        [System.ComponentModel.DefaultValue("4509:指定的端口 {0} 已打开")]
        public string PortAlreadyOpened           // “指定的端口已打开”
        {
            get
            {
                return portAlreadyOpened;
            }
        }

        [System.ComponentModel.DefaultValue("4510:此实例的一个或多个属性无效- 或 -端口的文件类型不受支持")]
        public string ArgumentOutOfRange                       //此实例的一个或多个属性无效- 或 -端口的文件类型不受支持
        {
            get
            {
                return argumentOutOfRange;
            }
        }

        [System.ComponentModel.DefaultValue("4511:端口 {0} 不存在")]
        public string PortInvalidation              //端口 {0} 不存在
        {
            get
            {
                return portInvalidation;
            }
        }

        [System.ComponentModel.DefaultValue("2501:未知错误")]
        public string UnbeknownError                          // “未知错误
        {
            get
            {
                return unbeknownError;
            }
        }

        [System.ComponentModel.DefaultValue("4512:串口通信超时")]
        public string PortCommunicationsOvertime       //串口通信溢出
        {
            get
            {
                return portCommunicationsOvertime;
            }
        }

        [System.ComponentModel.DefaultValue("4513:调色机忙，稍后再试")]
        public string DispenserBusy                         //调色机忙，请稍后文件
        {
            get
            {
                return dispenserBusy;
            }
        }

        [System.ComponentModel.DefaultValue("11:急停开关被按下")]
        public string StopButtionDown                          // 急停按下
        {
            get
            {
                return stopButtionDown;
            }
        }

        [System.ComponentModel.DefaultValue("12:调色机门被打开")]
        public string DispenserDoorOpen                       //机器的侧门被打开
        {
            get
            {
                return dispenserDoorOpen;
            }
        }

        [System.ComponentModel.DefaultValue("16:温度较低，调色机可能会不正常工作")]
        public string TemperatureLow                                  //温度过低，调色机可能无法工作
        {
            get
            {
                return temperatureLow;
            }
        }
         
         [System.ComponentModel.DefaultValue("18:请放基础漆桶")]
        public string CanSensorError                                  // 没有漆桶
         {
             get
             {
                 return canSersorError;
             }
         }


        [System.ComponentModel.DefaultValue("31:阀门传感器或阀门电机有问题，请检查")]
        public string ValveSensorError              //阀门传送器出现问题，请检查
        {
            get
            {
                return valveSensorError;
            }
        }

        [System.ComponentModel.DefaultValue("32:步进电机/泵传感器错误，请检查")]
        public string MotorSensorError                      //步进电机/泵传感器故障，请检查
        {
            get
            {
                return motorSensorError;
            }
        }

        [System.ComponentModel.DefaultValue("33:色浆筒原点传感器错误，请检查")]
        public string OriginSensorError               // 桶原点传感器出现问题，请检查
        {
            get
            {
                return originSensorError;
            }
        }

        [System.ComponentModel.DefaultValue("34:色浆筒桶位传感器错误，请检查")]
        public string CanisterSensorError                    //桶桶位置出现问题，请检查
        {
            get
            {
                return canisterSensorError;
            }
        }

        [System.ComponentModel.DefaultValue("35:桶编码传感器错误，请检查")]
        public string EncoderSensorError                     //桶编码器传感器出现问题，请检查
        {
            get
            {
                return encoderSensorError;
            }
        }

        [System.ComponentModel.DefaultValue("36:桶编码器数错误，请检查")]
        public string EncoderNumverError                //桶编码传感器数量错误，请检查
        {
            get
            {
                return encoderNumverError;
            }
        }

        [System.ComponentModel.DefaultValue("37:桶位错误，请检查")]
        public string CanisterPostionError                      //桶位不正确，请检查
        {
            get
            {
                return canisterPostionError;
            }
        }

        [System.ComponentModel.DefaultValue("38:泵拉起，请检查")]
        public string PumpUpError                                             //泵升起了，请检查
        {
            get
            {
                return pumpUpError;
            }
        }

        [System.ComponentModel.DefaultValue("39:阀门电机或步进电机未复位让大盘转动")]
        public string NoRepositionError                 //阀门和步进电机闲当前未处于原点而无法移动，请检查
        {
            get
            {
                return noRepositionError;
            }
        }

        [System.ComponentModel.DefaultValue("40:原盘电磁铁未动作，请检查")]
        public string ElectromagnetismNoAction                        //电磁铁不动作，可能无基础漆桶
        {
            get
            {
                return electromagnetismNoAction;
            }
        }

        [System.ComponentModel.DefaultValue("43:保温盒电机出错")]
        public string WaterBoxError                        //保温盒电机出错
        {
            get
            {
                return waterBoxError;
            }
        }

        [System.ComponentModel.DefaultValue("44:打孔器未复位")]
        public string PunchNotPos                        //打孔器未复位
        {
            get
            {
                return punchNotPos;
            }
        }

        [System.ComponentModel.DefaultValue("51:通道通信出错，请检查")]
        public string ChannelCommuError                       //通道通讯错误，请检查
        {
            get
            {
                return channelCommuError;
            }
        }

        [System.ComponentModel.DefaultValue("41:阀门电机坏")]
        public string ValveMotorError                     //阀门电机坏
        {
            get
            {
                return valveMotorError;
            }
        }

        /// <summary>
        /// ChuMonthError and ChuMonthErrorA6 carry the same attribute text; only their runtime
        /// defaults differ in wording.
        /// </summary>
        [System.ComponentModel.DefaultValue("02:出漆嘴堵塞")]
        public string ChuMonthError                    // 出漆嘴堵塞，已移动到清洗位置，请处理后再继续选择
        {
            get
            {
                return chuMonthError;
            }
        }

        [System.ComponentModel.DefaultValue("02:出漆嘴堵塞")]
        public string ChuMonthErrorA6                     //出漆嘴堵塞，请处理
        {
            get
            {
                return chuMonthErrorA6;
            }
        }

        [System.ComponentModel.DefaultValue("03:出漆嘴传感器坏")]
        public string MouthSensorError                      // 出漆嘴传感器坏
        {
            get
            {
                return mouthSensorError;
            }
        }

        [System.ComponentModel.DefaultValue("90:无法识别的错误")]
        public string NoIdentifyError                         //无法识别的错误
        {
            get
            {
                return noIdentifyError;
            }
        }

        /// <summary>
        /// The properties from here to RamOverflow carry no DefaultValue attribute; their text
        /// comes only from the fields.
        /// </summary>
        public string CurrenScaleConfigInfoNonentity                         //选中设备不存在
        {
            get
            {
                return currenScaleConfigInfoNonentity;
            }
        }

        public string ScaleConfigFileNonentiey
        {
            get
            {
                return scaleConfigFileNonentiey;
            }
        }

        public string ScaleconfigInfoFormatError
        {
            get
            {
                return scaleconfigInfoFormatError;
            }
        }

        public string LevelFileFormatError         //调色机运行状态文件格式错误
        {
            get
            {
                return levelFileFormatError;
            }
        }

        public string MoveGoCan                           //移开漆桶
        {
            get
            {
                return moveGoCan;
            }
        }

        public string PleasePutCan                      //请放漆桶
        {
            get
            {
                return pleasePutCan;
            }
        }

        public string ProhibitDriverMode           //禁用当前驱动
        {
            get
            {
                return prohibitDriverMode;
            }
        }

        public string ResendDataError        //发送命令重发超过3次，驱动错误
        {
            get
            {
                return resendDataError;
            }
        }

        public string RamOverflow                                //RAM 溢出
        {
            get
            {
                return ramOverflow;
            }
        }

        /// <summary>
        /// Unlike the other attributes, this one holds the same English text that
        /// DefaultLanguageInfo assigns.
        /// </summary>
        [System.ComponentModel.DefaultValue("1504:No canister needs cleaning")]
        public string NoCanisterClean                                       //没有可清洗的色浆
        {
            get
            {
                return noCanisterClean;
            }
        }

        /// <summary>
        /// The attribute text has no numeric prefix, like the default set for
        /// mixerCommunicationAnomaly.
        /// </summary>
        [System.ComponentModel.DefaultValue("混匀机：{0} 通信异常")]
        public string MixerCommunicationAnomaly   //混合机通信异常
        {
            get
            {
                return mixerCommunicationAnomaly;
            }
        }

        /// <summary>
        /// Changing the locale reloads every message for the new locale; after the instance exists
        /// this is the only way the fields are translated again.
        /// </summary>
        public int LocaleID
        {
            get
            {
                return localeID;
            }
            set
            {
                // Same locale as the last load: nothing is reloaded and lang is left untouched.
                if (localeID == value)
                {
                    return;
                }

                if (localeID != value)
                {
                    // The new locale goes to lang before HaveLanguage is read, so the check below
                    // applies to it.
                    lang.LanguageLocaleID = value;
                    //language changed ,language file does not exist ,use the default info
                    if (!lang.HaveLanguage)
                    {
                        // No file for the new locale: all fields return to the English defaults,
                        // dropping the previous language's texts.
                        DefaultLanguageInfo();
                    }
                    else
                    {
                        // File found: fields are translated in place, and untranslated keys keep
                        // their previous text as described on GetLanguageInfo.
                        GetLanguageInfo();
                    }
                }
                // Stored only after the reload, so if a lookup throws, localeID keeps the old
                // value while lang already holds the new one.
                localeID = value;
            }
        }

    }
}
