/*
 * Reads and writes the serial-port settings for a scale in Scale.xml under
 * ConfigurationMain.ScaleInfoSetPath. The constructor loads the file and reads the CurrentScale
 * item from the Scale root. It then reads the PortName, DataBits, BaudRate, Parity and StopBits
 * attributes from the Scale/Setup element named after that scale. Each setter updates its field,
 * writes the matching attribute on that same element and saves the file. Changing CurrentScale
 * saves the choice and rereads the settings of the newly chosen scale.
 */
using System;
using System.IO.Ports;
using System.Xml;
using SollaTra.Language;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// Carries this class's path in Source alongside a localized or passed-through message.
    /// </summary>
    public class ScaleInfoConfigException : ApplicationException
    {
        public ScaleInfoConfigException(string source, string message)
            : base(message)
        {
            Source = source;
        }
    }
    /***************************称参数设置协议***************************/
    public class ScaleInfoConfig
    {
        //当前称
        private ScaleType currentScale;
        //端口名称
        private string portName;
        //数据位
        private int dataBits;
        //波特率
        private int baudRate;
        //校验位
        private Parity parity;
        //停止位
        private StopBits stopBits;

        //称配置文件
        private XmlDocument xmlScale;
        private string scaleConfigFile;
        private string[] scaleList;
        /// <summary>
        /// Supplies error messages; starts at locale 0 and is replaced when LocaleID is set.
        /// </summary>
        private DriverLanguage lan;

        //本地化号
        private int localeID;

        /// 
        /// 称参数类异常源
        /// 
        private string source = "SollaTra.Systems.Configuration.ScaleInfoConfig";

        #region 非公共成员
        /// 
        /// 获取当前称
        /// 
        private void GetCurrentScale()
        {
            // A relative XPath from the document node, so this matches only a root element named
            // Scale.
            XmlNode xmlNode = xmlScale.SelectSingleNode("Scale");
            if (xmlNode != null)
            {
                string strTemp = "";
                XmlHelper.GetItemValue(xmlNode, "CurrentScale", ref strTemp);
                // An empty or missing CurrentScale falls back to UnKnow. Any other text must be a
                // ScaleType name, or Enum.Parse throws unwrapped.
                if (strTemp != "")
                {
                    currentScale = (ScaleType)Enum.Parse(typeof(ScaleType), strTemp);
                }
                else
                {
                    // Goes through the property setter, so it also saves the file and runs
                    // InitializeScaleInfo.
                    CurrentScale = ScaleType.UnKnow;
                }
            }
            else
            {
                throw new ScaleInfoConfigException(source, lan.ScaleconfigInfoFormatError);
            }
        }

        private void InitializeScaleInfo()
        {
            string strTemp = "";
            // The current scale's name selects its Setup child, so currentScale must already be
            // set.
            XmlNode xmlNode = xmlScale.SelectSingleNode("Scale/Setup/" + currentScale.ToString());

            XmlHelper.GetAttributeValue(xmlNode, "PortName", ref portName);
            XmlHelper.GetAttributeValue(xmlNode, "DataBits", ref dataBits);
            XmlHelper.GetAttributeValue(xmlNode, "BaudRate", ref baudRate);
            XmlHelper.GetAttributeValue(xmlNode, "Parity", ref strTemp);
            // Parity and StopBits keep their previous values when their attribute is empty or
            // absent.
            if (strTemp != "")
            {
                parity = (Parity)Enum.Parse(typeof(Parity), strTemp);
                // Cleared so that a Parity value is not taken as the StopBits value when the
                // StopBits attribute is missing.
                strTemp = "";
            }
            XmlHelper.GetAttributeValue(xmlNode, "StopBits", ref strTemp);
            if (strTemp != "")
            {
                stopBits = (StopBits)Enum.Parse(typeof(StopBits), strTemp);
            }
        }

        #endregion

        #region 公共成员
        /// 
        /// 初始化实例
        /// 
        public ScaleInfoConfig()
        {
            lan = DriverLanguage.Instance(0);
            scaleConfigFile = ConfigurationMain.ScaleInfoSetPath + @"\Scale.xml";
            if (!System.IO.File.Exists(scaleConfigFile))
            {
                throw new ScaleInfoConfigException(source, lan.ScaleConfigFileNonentiey);
            }

            xmlScale = new XmlDocument();
            xmlScale.XmlResolver = null;
            xmlScale.Load(scaleConfigFile);
            // GetCurrentScale must run first because InitializeScaleInfo builds its XPath from
            // currentScale. When CurrentScale is empty, the setter has already run
            // InitializeScaleInfo once, so it runs twice.
            GetCurrentScale();
            InitializeScaleInfo();

            // The list is fixed in code and not read from the file.
            scaleList = new string[3];
            scaleList[0] = "Manual";
            scaleList[1] = "Mettler_Toledo";
            scaleList[2] = "Sartorius";

        }

        /// 
        /// 获取或设置传感器配置文件
        /// 
        public string ScaleConfigFile
        {
            get
            {
                return scaleConfigFile;
            }

            set
            {
                // The field is assigned before the existence check, so after the exception it
                // holds the missing path and later setters save the old document there. A
                // successful load does not reread currentScale or the cached port settings from
                // the new file.
                scaleConfigFile = value;
                if (!System.IO.File.Exists(scaleConfigFile))
                {
                    throw new ScaleInfoConfigException(source, lan.ScaleConfigFileNonentiey);
                }
                xmlScale.Load(value);
            }
        }

        /// 
        /// 获取或设置本地化号
        /// 
        public int LocaleID
        {
            get
            {
                return localeID;
            }

            set
            {
                try
                {
                    localeID = value;
                    // Replaces the message source; any error is rethrown with its message prefixed
                    // by "2501:".
                    lan = DriverLanguage.Instance(localeID);
                }
                catch (Exception ex)
                {
                    throw new ScaleInfoConfigException(source, "2501:" + ex.Message);
                }
            }
        }

        /// 
        /// 获取或设置设备输出端口名称
        /// 
        public string PortName
        {
            get
            {
                return portName;
            }
            // Only XmlException is wrapped, so file errors from Save reach the caller unchanged.
            // The field keeps the new value even when the save fails.
            set
            {
                try
                {
                    portName = value;
                    XmlNode xmlNode = xmlScale.SelectSingleNode("Scale/Setup/" + currentScale.ToString());
                    XmlHelper.SetAttributeValue(xmlNode, "PortName", portName);
                    xmlScale.Save(scaleConfigFile);
                }
                catch (XmlException ex)
                {
                    throw new ScaleInfoConfigException(source, ex.Message);
                }
            }
        }

        /// 
        /// 获取或设置设备输出数据位
        /// 
        public int DataBits
        {
            get
            {
                return dataBits;
            }
            set
            {
                try
                {
                    dataBits = value;
                    XmlNode xmlNode = xmlScale.SelectSingleNode("Scale/Setup/" + currentScale.ToString());
                    // Passes the property, whose getter returns the value just stored in dataBits.
                    XmlHelper.SetAttributeValue(xmlNode, "DataBits", DataBits);
                    xmlScale.Save(scaleConfigFile);
                }
                catch (XmlException ex)
                {
                    throw new ScaleInfoConfigException(source, ex.Message);
                }
            }
        }

        /// 
        /// 获取或设置设备输出波特率
        /// 
        public int BaudRate
        {
            get
            {
                return baudRate;
            }
            set
            {
                try
                {
                    baudRate = value;
                    XmlNode xmlNode = xmlScale.SelectSingleNode("Scale/Setup/" + currentScale.ToString());
                    XmlHelper.SetAttributeValue(xmlNode, "BaudRate", baudRate);
                    xmlScale.Save(scaleConfigFile);
                }
                catch (XmlException ex)
                {
                    throw new ScaleInfoConfigException(source, ex.Message);
                }
            }
        }

        /// 
        /// 获取或设置设备输出校验位
        /// 
        public Parity Parity
        {
            get
            {
                return parity;
            }
            set
            {
                try
                {
                    parity = value;
                    XmlNode xmlNode = xmlScale.SelectSingleNode("Scale/Setup/" + currentScale.ToString());
                    // Stored as the enum member name, the form Enum.Parse expects when
                    // InitializeScaleInfo reads it back.
                    XmlHelper.SetAttributeValue(xmlNode, "Parity", parity.ToString());
                    xmlScale.Save(scaleConfigFile);
                }
                catch (XmlException ex)
                {
                    throw new ScaleInfoConfigException(source, ex.Message);
                }
            }
        }

        /// 
        /// 获取或设置设备输出停止位
        /// 
        public StopBits StopBits
        {
            get
            {
                return stopBits;
            }
            set
            {
                try
                {
                    stopBits = value;
                    XmlNode xmlNode = xmlScale.SelectSingleNode("Scale/Setup/" + currentScale.ToString());
                    XmlHelper.SetAttributeValue(xmlNode, "StopBits", stopBits.ToString());
                    xmlScale.Save(scaleConfigFile);
                }
                catch (XmlException ex)
                {
                    throw new ScaleInfoConfigException(source, ex.Message);
                }
            }
        }

        /// 
        /// 获取或设置当前称
        /// 
        public ScaleType CurrentScale
        {
            get
            {
                return currentScale;
            }
            // No try here: errors from saving or from InitializeScaleInfo propagate unwrapped,
            // after the field and the file have already changed.
            set
            {
                currentScale = value;
                XmlNode xmlNode = xmlScale.SelectSingleNode("Scale");
                XmlHelper.SetItemValue(xmlNode, "CurrentScale", currentScale.ToString());
                xmlScale.Save(scaleConfigFile);
                // Rereads the port settings from the newly chosen scale's Setup element so the
                // fields match it.
                InitializeScaleInfo();
            }
        }

        /// 
        /// 获取计算机所有端口
        /// 
        public string[] PortNames
        {
            get
            {
                // Queried from the system on each access rather than cached.
                return SerialPort.GetPortNames();
            }
        }

        /// 
        /// 获取称状列表
        /// 
        public string[] ScaleList
        {
            get
            {
                // Returns the same array each time, so a caller's changes to its elements are seen
                // by later callers.
                return scaleList;
            }
        }

        #endregion
    }
}
