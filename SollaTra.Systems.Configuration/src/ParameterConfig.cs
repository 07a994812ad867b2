/*
 * Keeps weighing parameters both in an XML file and in matching fields. The constructor loads the
 * file into an in-memory document; if the file is missing, it first writes one with default values
 * and then loads it. GetParametersConfig copies each item element under the parameter node into
 * its field, so until it is called the fields hold their initializer values. Each property setter
 * updates its field and then calls a SetItemValue overload, which edits that element (creating it
 * if absent) and saves the whole document back to the same path. Failures at each stage are
 * rethrown as localized configuration exceptions.
 */
using SollaTra.Language;
using SollaTra.Systems.PublicManager;
using System;
using System.Xml;

namespace SollaTra.Systems.Configuration
{
    /// 
    /// 参数
    /// 
    public class ParameterConfig
    {
        /// <summary>
        /// Root element name used only by CreateParameterConfigFile; reading and writing start from
        /// DocumentElement whatever its name, and look for the parameter child beneath it.
        /// </summary>
        private const string XmlRoot = "Parameters";
        //获取运行类名
        private const string ClassName = "SollaTra.Systems.Configuration.ParameterConfig";
        
        /// 
        /// root节点名
        /// 
        private const string ROOT_NAME = "parameter";
        /// 
        /// 桶容量Value
        /// 
        private const string CAN_CAPACITY = "CanCapacity";
        /// 
        /// 保留位数
        /// 
        private const string DECIMAL_DIGITS = "DecimalDigits";
        /// 
        /// 借鉴延时
        /// 
        private const string DELAY_TIME = "DelayTime";
        /// 
        /// 称的分度值
        /// 
        private const string READ_DEGREE = "ReadDegree";
        /// 
        /// 称的量程
        /// 
        private const string SCALE_MOST_WEIGHT = "ScaleMostWeight";
        /// 
        /// 去皮是否打开
        /// 
        private const string IS_TARE = "IsTare";
        /// 
        /// 保存顺序ID
        /// 
        private const string STEP_ORDER = "StepOrder";
        /// 
        /// 审核空桶1-不审核空桶
        /// 
        private const string IS_EMPTY = "IsEmpty";
        /// 
        /// 空桶百分比数值
        /// 
        private const string EMPTY_VALUE = "EmptyValue";
        /// 
        /// 出库百分比数值1
        /// 
        private const string PERCENT_VALUE1 = "PercentValue1";
        /// 
        /// 出库百分比数值2
        /// 
        private const string PERCENT_VALUE2 = "PercentValue2";
        /// 
        /// 强制校准
        /// 
        private const string CALIBRATOR_RED = "CalibratorRed";
        /// 
        /// 强制精度处理
        /// 
        private const string ACCURACY_RED = "AccuracyRed";

        /// <summary>
        /// Element name under the parameter node, read into moisturizingControl by
        /// GetParametersConfig and written by the MoisturizingControl setter; the generated file
        /// sets it to 0.
        /// </summary>
        private const string MOISTURIZING_CONTROL = "MoisturizingControl";


        /// <summary>
        /// Element name paired with moisturizingOpenState in the same way; also 0 in the generated
        /// file.
        /// </summary>
        private const string MOISTURIZING_OPENSTATE = "MoisturizingOpenState";

        /// <summary>
        /// Loaded once by the constructor. GetParametersConfig reads this copy, not the disk, so
        /// later edits to the file by other code are not seen, while every setter saves this copy
        /// over the file.
        /// </summary>
        XmlDocument xmlParameter;

        /// <summary>
        /// Trimmed path used for every load and every save.
        /// </summary>
        private string nameXmlApp;
        /// <summary>
        /// Supplies the localized messages placed in the exceptions this class throws.
        /// </summary>
        ConfigLanguage languageConfig;

        /// 
        /// 桶容量
        /// 
        private double canCapacity;
        /// 
        /// 小数点后保留位数
        /// 
        private int decimalDigits = 2;
        /// 
        /// 借斤延时
        /// 
        private int delayTime = 300;
        /// 
        /// 重量分度值
        /// 
        private int readDegree = 1;
        /// 
        /// 称量程
        /// 
        private double scaleMostWeight;
        /// 
        /// 是否去皮
        /// [1 开启去皮功能,0 不开启去皮功能]
        /// 
        private int isTare = 1;

        /// 
        /// 称重保存业务步骤号
        /// 
        private int stepOrder;

        /// <summary>
        /// Filled from the IsEmpty element; the generated file writes 0.
        /// </summary>
        private int isEmpty;

        /// 
        /// 空桶系数处理
        /// 
        private double emptyValue = 20;

        /// 
        /// 超值系数1
        /// 
        private double percentValue1 = 100;

        /// 
        /// 超值系数2
        /// 
        private double percentValue2 = 100;

        /// 
        /// 强制校验
        /// 
        private int calibratorRed = 1;

        /// 
        /// 强制精度
        /// 
        private int accuracyRed = 1;

        /// <summary>
        /// Both moisturizing fields start at 0 and change only through GetParametersConfig or their
        /// setters.
        /// </summary>
        private int moisturizingControl;
        private int moisturizingOpenState;





        /// <summary>
        /// As in every setter here, the field is assigned before SetItemValue saves. If the save
        /// throws FailedSaveConfigFileException, the object keeps the new value while the file
        /// keeps the old one. Each assignment costs one full save of the file.
        /// </summary>
        public double CanCapacity
        {
            get
            {
                return canCapacity;
            }
            set
            {
                canCapacity = value;
                SetItemValue(ROOT_NAME, CAN_CAPACITY, canCapacity);
            }
        }



        /// <summary>
        /// The field starts at 2, but a freshly generated file holds 3, which replaces it once
        /// GetParametersConfig runs.
        /// </summary>
        public int DecimalDigits
        {
            get
            {
                return decimalDigits;
            }
            set
            {
                decimalDigits = value;
                SetItemValue(ROOT_NAME, DECIMAL_DIGITS, decimalDigits);
            }
        }



        public int DelayTime
        {
            get
            {
                return delayTime;
            }
            set
            {
                delayTime = value;
                SetItemValue(ROOT_NAME, DELAY_TIME, delayTime);
            }
        }



        /// <summary>
        /// The field starts at 1; a generated file holds 3, which takes over after
        /// GetParametersConfig.
        /// </summary>
        public int ReadDegree
        {
            get
            {
                return readDegree;
            }
            set
            {
                readDegree = value;
                SetItemValue(ROOT_NAME, READ_DEGREE, readDegree);
            }
        }



        public double ScaleMostWeight
        {
            get 
            {
                return scaleMostWeight;
            }
            set
            {
                scaleMostWeight = value;
                SetItemValue(ROOT_NAME, SCALE_MOST_WEIGHT, scaleMostWeight);
            }
        }

        public int IsTare
        {
            get
            {
                return isTare;
            }
            set
            {
                isTare = value;
                SetItemValue(ROOT_NAME, IS_TARE, isTare);
            }
        }


        /// <summary>
        /// The generated file writes 0 here.
        /// </summary>
        public int StepOrder
        {
            get
            {
                return stepOrder;
            }
            set
            {
                stepOrder = value;
                SetItemValue(ROOT_NAME, STEP_ORDER, stepOrder);
            }
        }

        public int IsEmpty
        {
            get
            {
                return isEmpty;
            }
            set
            {
                isEmpty = value;
                SetItemValue(ROOT_NAME, IS_EMPTY, isEmpty);
            }
        }

        /// <summary>
        /// A generated file has no EmptyValue element, so the first assignment here makes
        /// SetItemValue append one.
        /// </summary>
        public double EmptyValue
        {
            get
            {
                return emptyValue;
            }
            set
            {
                emptyValue = value;
                SetItemValue(ROOT_NAME, EMPTY_VALUE, emptyValue);
            }
        }

        public double PercentValue1
        {
            get
            {
                return percentValue1;
            }
            set
            {
                percentValue1 = value;
                SetItemValue(ROOT_NAME, PERCENT_VALUE1, percentValue1);
            }
        }

        public double PercentValue2
        {
            get
            {
                return percentValue2;
            }
            set
            {
                percentValue2 = value;
                SetItemValue(ROOT_NAME, PERCENT_VALUE2, percentValue2);
            }
        }

        /// <summary>
        /// Read-only: its value comes only from the CalibratorRed element through
        /// GetParametersConfig, and nothing here writes it back.
        /// </summary>
        public int CalibratorRed
        {
            get
            {
                return calibratorRed;
            }
        }

        /// <summary>
        /// Read-only like CalibratorRed, filled from the AccuracyRed element.
        /// </summary>
        public int AccuracyRed
        {
            get
            {
                return accuracyRed;
            }
        }

        public int MoisturizingControl
        {
            get { return moisturizingControl; }
            set {
                moisturizingControl = value;
                SetItemValue(ROOT_NAME, MOISTURIZING_CONTROL, moisturizingControl); 
            }
        }

        public int MoisturizingOpenState
        {
            get { return moisturizingOpenState; }
            set {
                moisturizingOpenState = value;
                SetItemValue(ROOT_NAME, MOISTURIZING_OPENSTATE, moisturizingOpenState); 
            }
        }



        /// <summary>
        /// Shared object created lazily by Instance.
        /// </summary>
        private static ParameterConfig instance;

        /// <summary>
        /// On first access, builds the object from ConfigurationMain.CalibratorSetPaht and returns
        /// that same object afterward. Callers still have to call GetParametersConfig to fill the
        /// fields. The public constructor also allows separate objects on other paths, each with
        /// its own document.
        /// </summary>
        public static ParameterConfig Instance
        {
            get
            {
                if (instance == null)
                    instance = new ParameterConfig(ConfigurationMain.CalibratorSetPaht);
                return instance;
            }
        }

        public ParameterConfig(string xmlpath)
        {

            //获取默认语言
            this.languageConfig = ConfigLanguage.Instance();
            // The language ID is copied from ConfigurationMain before any file work, so every
            // exception message below uses that language.
            this.languageConfig.LanguageID = SollaTra.Systems.PublicManager.ConfigurationMain.LanguageID;

            // Trimmed before use; the default file is created at xmlpath as passed and then loaded
            // from this trimmed path.
            this.nameXmlApp = xmlpath.Trim();
            this.xmlParameter = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the file
            // refers to.
            this.xmlParameter.XmlResolver = null;
            if (System.IO.File.Exists(this.nameXmlApp))
            {
                try
                {
                    this.xmlParameter.Load(this.nameXmlApp);
                }
                catch
                {
                    // The original load error is discarded; only the localized message reaches the
                    // caller.
                    throw new FailedLoadConfigFileException(this.languageConfig.FailedLoadConfigFile);
                }
            }
            else
            {
                try
                {
                    // Writes the default file; any failure here, such as a folder that cannot be
                    // written, is reported as a missing file.
                    this.CreateParameterConfigFile(xmlpath);
                }
                catch
                {
                    throw new NoneExistConfigFileException(this.languageConfig.NoneExistConfigFile);
                }
                try
                {
                    // Loads the file just written, so xmlParameter holds the same defaults that
                    // are now on disk.
                    this.xmlParameter.Load(this.nameXmlApp);
                }
                catch
                {
                    throw new FailedLoadConfigFileException(this.languageConfig.FailedLoadConfigFile);
                }
            }

        }

        /// 
        /// 创建参数配置文件
        /// 
        /// 
        private void CreateParameterConfigFile(string xmlpath)
        {
            // Builds a separate document and only saves it; loading the result into xmlParameter
            // is left to the constructor.
            XmlDocument parameterDoc = new XmlDocument();

            XmlNode xmlDeclaration = parameterDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            parameterDoc.AppendChild(xmlDeclaration);

            XmlNode parameters = parameterDoc.CreateElement(XmlRoot);

            ///参数节点          
            XmlNode parameterNode = parameterDoc.CreateElement(ROOT_NAME);

            // Each item is a child element whose text is its value. The values written here (for
            // example CanCapacity 100, DecimalDigits 3, ReadDegree 3) are what GetParametersConfig
            // reads on a first run.
            XmlNode canCapacity = parameterDoc.CreateElement(CAN_CAPACITY);
            canCapacity.InnerText = "100";
            parameterNode.AppendChild(canCapacity);

            XmlNode decimalDigits = parameterDoc.CreateElement(DECIMAL_DIGITS);
            decimalDigits.InnerText = "3";
            parameterNode.AppendChild(decimalDigits);

            XmlNode delayTime = parameterDoc.CreateElement(DELAY_TIME);
            delayTime.InnerText = "300";
            parameterNode.AppendChild(delayTime);

            XmlNode readDegree = parameterDoc.CreateElement(READ_DEGREE);
            readDegree.InnerText = "3";
            parameterNode.AppendChild(readDegree);

            XmlNode scaleMostWeight = parameterDoc.CreateElement(SCALE_MOST_WEIGHT);
            scaleMostWeight.InnerText = "100";
            parameterNode.AppendChild(scaleMostWeight);

            XmlNode isTare = parameterDoc.CreateElement(IS_TARE);
            isTare.InnerText = "1";
            parameterNode.AppendChild(isTare);

            XmlNode stepOrder = parameterDoc.CreateElement(STEP_ORDER);
            stepOrder.InnerText = "0";
            parameterNode.AppendChild(stepOrder);

            XmlNode isEmpty = parameterDoc.CreateElement(IS_EMPTY);
            isEmpty.InnerText = "0";
            parameterNode.AppendChild(isEmpty);


            // No EmptyValue element is written between IsEmpty and PercentValue1. That element
            // appears in the file only after the EmptyValue setter runs, because SetItemValue
            // appends missing elements.
            XmlNode percentValue1 = parameterDoc.CreateElement(PERCENT_VALUE1);
            percentValue1.InnerText = "100";
            parameterNode.AppendChild(percentValue1);

            XmlNode percentValue2 = parameterDoc.CreateElement(PERCENT_VALUE2);
            percentValue2.InnerText = "100";
            parameterNode.AppendChild(percentValue2);

            XmlNode calibratorRed = parameterDoc.CreateElement(CALIBRATOR_RED);
            calibratorRed.InnerText = "1";
            parameterNode.AppendChild(calibratorRed);

            XmlNode accuracyRed = parameterDoc.CreateElement(ACCURACY_RED);
            accuracyRed.InnerText = "1";
            parameterNode.AppendChild(accuracyRed);

            // Element order in the file does not matter, since items are looked up by name.
            XmlNode moisturizing_openstate = parameterDoc.CreateElement(MOISTURIZING_OPENSTATE);
            moisturizing_openstate.InnerText = "0";
            parameterNode.AppendChild(moisturizing_openstate);

            XmlNode moisturizing_control = parameterDoc.CreateElement(MOISTURIZING_CONTROL);
            moisturizing_control.InnerText = "0";
            parameterNode.AppendChild(moisturizing_control);

            parameters.AppendChild(parameterNode);
            parameterDoc.AppendChild(parameters);
            
            // Overwrites any existing file at xmlpath.
            parameterDoc.Save(xmlpath);
        }

        /// <summary>
        /// Fills the fields from the parameter node of the already loaded document. Any exception,
        /// including a null configNode when the parameter node is missing, is rethrown as
        /// FailedReadConfigFileException and the original error is dropped.
        /// </summary>
        public void GetParametersConfig()
        {
            try
            {
                XmlElement root = xmlParameter.DocumentElement;
                // The relative XPath selects the first child of the root element named parameter.
                XmlNode configNode = root.SelectSingleNode(ROOT_NAME);

                XmlHelper.GetItemValue(configNode, CAN_CAPACITY, ref canCapacity);
                XmlHelper.GetItemValue(configNode, DECIMAL_DIGITS, ref decimalDigits);
                XmlHelper.GetItemValue(configNode, DELAY_TIME, ref delayTime);
                XmlHelper.GetItemValue(configNode, READ_DEGREE, ref readDegree);
                XmlHelper.GetItemValue(configNode, SCALE_MOST_WEIGHT, ref scaleMostWeight);
                XmlHelper.GetItemValue(configNode, IS_TARE, ref isTare);
                XmlHelper.GetItemValue(configNode, STEP_ORDER, ref stepOrder);
                XmlHelper.GetItemValue(configNode, IS_EMPTY, ref isEmpty);

                // On a generated file this item is absent until the EmptyValue setter has added
                // it.
                XmlHelper.GetItemValue(configNode, EMPTY_VALUE, ref emptyValue);

                XmlHelper.GetItemValue(configNode, PERCENT_VALUE1, ref percentValue1);
                XmlHelper.GetItemValue(configNode, PERCENT_VALUE2, ref percentValue2);
                XmlHelper.GetItemValue(configNode, CALIBRATOR_RED, ref calibratorRed);
                XmlHelper.GetItemValue(configNode, ACCURACY_RED, ref accuracyRed);

                XmlHelper.GetItemValue(configNode, MOISTURIZING_OPENSTATE, ref moisturizingOpenState);
                XmlHelper.GetItemValue(configNode, MOISTURIZING_CONTROL, ref moisturizingControl);

            }
            catch (Exception)
            {
                throw new FailedReadConfigFileException(this.languageConfig.FailedReadConfigFile);
            }
        }

        /// <summary>
        /// Writes a string value; the three overloads differ only in how the value becomes text.
        /// </summary>
        private void SetItemValue(string valueNode, string valueItem, string valueKey)
        {
            try
            {
                XmlElement root = this.xmlParameter.DocumentElement;
                XmlNode configNode = root.SelectSingleNode(valueNode);
                // For example, setting EmptyValue on a generated file finds
                // configNode["EmptyValue"] null, appends an empty EmptyValue element at the end of
                // the parameter node, and fills it on the next line.
                if (configNode[valueItem] == null)
                {
                    XmlElement element = this.xmlParameter.CreateElement(valueItem);
                    configNode.AppendChild(element);
                }
                // The indexer returns the first child element with that name, so when names repeat
                // only the first one is updated.
                configNode[valueItem].InnerText = valueKey.ToString().Trim();
                // The whole document is saved on every call, so each successful assignment reaches
                // disk immediately.
                this.xmlParameter.Save(this.nameXmlApp);
            }
            catch
            {
                // Any failure, including a missing root or parameter node, becomes
                // FailedSaveConfigFileException without the original error.
                throw new FailedSaveConfigFileException(this.languageConfig.FailedSaveConfigFile);
            }
        }

        /// <summary>
        /// Integer overload: the text is the value's ToString result.
        /// </summary>
        private void SetItemValue(string valueNode, string valueItem, int valueKey)
        {
            try
            {
                XmlElement root = this.xmlParameter.DocumentElement;
                XmlNode configNode = root.SelectSingleNode(valueNode);
                if (configNode[valueItem] == null)
                {
                    XmlElement element = this.xmlParameter.CreateElement(valueItem);
                    configNode.AppendChild(element);
                }
                configNode[valueItem].InnerText = valueKey.ToString().Trim();
                this.xmlParameter.Save(this.nameXmlApp);
            }
            catch
            {
                throw new FailedSaveConfigFileException(this.languageConfig.FailedSaveConfigFile);
            }
        }

        /// <summary>
        /// Double overload: the text comes from LanguageConvert.ConvertDouToConfigStr rather than
        /// ToString, so the stored form is whatever that helper produces.
        /// </summary>
        private void SetItemValue(string valueNode, string valueItem, double valueKey)
        {
            try
            {
                XmlElement root = this.xmlParameter.DocumentElement;
                XmlNode configNode = root.SelectSingleNode(valueNode);
                if (configNode[valueItem] == null)
                {
                    XmlElement element = this.xmlParameter.CreateElement(valueItem);
                    configNode.AppendChild(element);
                }
                configNode[valueItem].InnerText = LanguageConvert.ConvertDouToConfigStr(valueKey);
                this.xmlParameter.Save(this.nameXmlApp);
            }
            catch
            {
                throw new FailedSaveConfigFileException(this.languageConfig.FailedSaveConfigFile);
            }
        }
    }
}
