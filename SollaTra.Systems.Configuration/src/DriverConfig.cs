/*
 * Reads the dispenser settings from the XML document that DriverFile.Instance returns for a path
 * and exposes them as properties. The constructor copies the Dispenser, SimulationDelays,
 * Agitation and Punch values into fields once, through XmlHelper.GetItemValue, so the properties
 * never reread the file. SaveDispenserInfo writes one Dispenser item into that document and saves
 * the whole document to the constructor's path. It does not update the cached fields, so a saved
 * value only appears in the properties of a DriverConfig built afterwards.
 */
using System;
using System.Xml;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 调色机驱动配置: the Dispenser, SimulationDelays, Agitation and Punch sections of the driver
    /// (CCA) file. Each value is an item named as its property (DataLink is the item SerialCode).
    /// Dispenser must exist; a missing other section leaves its values at 0.
    /// </summary>
    public class DriverConfig
    {
        /// <summary>
        /// Passed as the source of DriverFileException so the exception names this class.
        /// </summary>
        private const string ClassName = "SollaTra.Systems.Configuration.DriverConfig";

        /// <summary>
        /// The save target for SaveDispenserInfo; it is the same path that was handed to
        /// DriverFile.Instance.
        /// </summary>
        private string configFile;
        private XmlDocument xmlConfig;
        /// <summary>
        /// Supplies only the localized error text used when the Dispenser section is absent.
        /// </summary>
        private DriverLanguage lang;

        #region Dispenser
        /// <summary>
        /// String fields start as "" so a missing item leaves an empty string rather than null.
        /// </summary>
        private string id = "";
        private string type = "";
        private string dataLink = "";
        /// <summary>
        /// Every int field stays 0 when its item is missing or blank, because GetItemValue returns
        /// false without assigning; text that is not an integer makes int.Parse throw and the
        /// constructor fails.
        /// </summary>
        private int simulate;
        private int canPostionSensor;
        private int canisterPostionSensor;
        private int parameter1A;
        private int cleanOffse;
        private int positionCount;
        private int displayLaserPosDialog;
        private int integratedControl;
        private int splitBigColorant;
        private int mixingParams;
        private int pMixingMachineDialogBox;
        #endregion

        #region SimulationDelays
        private int openValue;
        private int closeValue;
        private int valveInit;
        private int motorInit;
        private int rdiscInit;
        private int stepperHome;
        private int goToTablePosition;
        private int sensorState;
        #endregion

        #region Agitation
        private int agitationInstalled;
        private int agitationInterval;
        private int agitationDuration;
        #endregion

        #region Punch
        private int punchInstalled;
        private int punchPosition;
        private int punchUpSpeed;
        private int punchDownSpeed;
        private int punchBigStep;
        private int punchMidStep;
        private int punchSmallStep;
        private int punchDelay;
        #endregion

        public DriverConfig(string ConfigFile, DriverLanguage Lang)
        {
            configFile = ConfigFile;
            DriverFile driverFile = DriverFile.Instance(ConfigFile);
            xmlConfig = driverFile.DriverConfig;
            // A null language falls back to the one DriverFile loaded with the document.
            lang = Lang == null ? driverFile.LanguageInfo : Lang;
            // All reading happens here, at construction; later file changes are not seen by this
            // instance.
            InitDriverConfig();
        }

        private void InitDriverConfig()
        {
            // Dispenser is checked first, so nothing is read when it is absent.
            XmlNode node = xmlConfig.SelectSingleNode(DriverFile.CCADispenser);
            if (node == null)
            {
                throw new DriverFileException(ClassName, lang.DriverConfigFormatError);
            }
            XmlHelper.GetItemValue(node, "ID", ref id);
            XmlHelper.GetItemValue(node, "Type", ref type);
            // The DataLink field is filled from the item called SerialCode, not DataLink.
            XmlHelper.GetItemValue(node, "SerialCode", ref dataLink);
            XmlHelper.GetItemValue(node, "Simulate", ref simulate);
            XmlHelper.GetItemValue(node, "CanPostionSensor", ref canPostionSensor);
            XmlHelper.GetItemValue(node, "CanisterPostionSensor", ref canisterPostionSensor);
            XmlHelper.GetItemValue(node, "Parameter1A", ref parameter1A);
            XmlHelper.GetItemValue(node, "CleanOffse", ref cleanOffse);
            XmlHelper.GetItemValue(node, "PositionCount", ref positionCount);
            XmlHelper.GetItemValue(node, "DisplayLaserPosDialog", ref displayLaserPosDialog);
            XmlHelper.GetItemValue(node, "IntegratedControl", ref integratedControl);
            XmlHelper.GetItemValue(node, "SplitBigColorant", ref splitBigColorant);
            XmlHelper.GetItemValue(node, "MixingParams", ref mixingParams);
            XmlHelper.GetItemValue(node, "PMixingMachineDialogBox", ref pMixingMachineDialogBox);

            // The three remaining sections are optional; each one that is missing is skipped as a
            // whole.
            node = xmlConfig.SelectSingleNode(DriverFile.CCASimulationDelays);
            if (node != null)
            {
                XmlHelper.GetItemValue(node, "OpenValue", ref openValue);
                XmlHelper.GetItemValue(node, "CloseValue", ref closeValue);
                XmlHelper.GetItemValue(node, "ValveInit", ref valveInit);
                XmlHelper.GetItemValue(node, "MotorInit", ref motorInit);
                XmlHelper.GetItemValue(node, "RdiscInit", ref rdiscInit);
                XmlHelper.GetItemValue(node, "StepperHome", ref stepperHome);
                XmlHelper.GetItemValue(node, "GoToTablePosition", ref goToTablePosition);
                XmlHelper.GetItemValue(node, "SensorState", ref sensorState);
            }

            node = xmlConfig.SelectSingleNode(DriverFile.CCAAgitation);
            if (node != null)
            {
                XmlHelper.GetItemValue(node, "AgitationInstalled", ref agitationInstalled);
                XmlHelper.GetItemValue(node, "AgitationInterval", ref agitationInterval);
                XmlHelper.GetItemValue(node, "AgitationDuration", ref agitationDuration);
            }

            node = xmlConfig.SelectSingleNode(DriverFile.CCAPunch);
            if (node != null)
            {
                XmlHelper.GetItemValue(node, "PunchInstalled", ref punchInstalled);
                XmlHelper.GetItemValue(node, "PunchPosition", ref punchPosition);
                XmlHelper.GetItemValue(node, "PunchUpSpeed", ref punchUpSpeed);
                XmlHelper.GetItemValue(node, "PunchDownSpeed", ref punchDownSpeed);
                XmlHelper.GetItemValue(node, "PunchBigStep", ref punchBigStep);
                XmlHelper.GetItemValue(node, "PunchMidStep", ref punchMidStep);
                XmlHelper.GetItemValue(node, "PunchSmallStep", ref punchSmallStep);
                XmlHelper.GetItemValue(node, "PunchDelay", ref punchDelay);
            }
        }

        /// <summary>
        /// 保存Dispenser下的一项, adding the item when missing
        /// </summary>
        public bool SaveDispenserInfo(string Item, string Value)
        {
            // XmlHelper.SetItemValue only changes an element that already exists, so a missing
            // item is appended as an empty element first. Example: SaveDispenserInfo("SerialCode",
            // "COM3") on a Dispenser without SerialCode appends the element, then sets its text to
            // COM3.
            XmlNode node = xmlConfig.SelectSingleNode(DriverFile.CCADispenser);
            if (node[Item] == null)
            {
                node.AppendChild(xmlConfig.CreateElement(Item));
            }
            XmlHelper.SetItemValue(node, Item, Value);
            // The whole document is written, including any other in-memory changes to it;
            // exceptions from Save propagate, so the method returns true only after a successful
            // save.
            xmlConfig.Save(configFile);
            return true;
        }

        public string ID { get { return id; } }
        public string Type { get { return type; } }
        /// <summary>
        /// 串口名称; SaveDispenserInfo("SerialCode", ...) stores it
        /// </summary>
        public string DataLink
        {
            get { return dataLink; }
            // Setting DataLink changes only this cached value; SaveDispenserInfo("SerialCode",
            // value) is what writes it to the file.
            set { dataLink = value; }
        }
        /// <summary>
        /// These ints are exposed exactly as parsed; the class applies no range or flag checks.
        /// </summary>
        public int Simulate { get { return simulate; } }
        public int CanPostionSensor { get { return canPostionSensor; } }
        public int CanisterPostionSensor { get { return canisterPostionSensor; } }
        public int Parameter1A { get { return parameter1A; } }
        public int CleanOffse { get { return cleanOffse; } }
        public int PositionCount { get { return positionCount; } }
        public int DisplayLaserPosDialog { get { return displayLaserPosDialog; } }
        public int IntegratedControl { get { return integratedControl; } }
        public int SplitBigColorant { get { return splitBigColorant; } }
        public int MixingParams { get { return mixingParams; } }
        public int PMixingMachineDialogBox { get { return pMixingMachineDialogBox; } }

        public int OpenValue { get { return openValue; } }
        public int CloseValue { get { return closeValue; } }
        public int ValveInit { get { return valveInit; } }
        public int MotorInit { get { return motorInit; } }
        public int RdiscInit { get { return rdiscInit; } }
        public int StepperHome { get { return stepperHome; } }
        public int GoToTablePosition { get { return goToTablePosition; } }
        public int SensorState { get { return sensorState; } }

        public int AgitationInstalled { get { return agitationInstalled; } }
        public int AgitationInterval { get { return agitationInterval; } }
        public int AgitationDuration { get { return agitationDuration; } }

        public int PunchInstalled { get { return punchInstalled; } }
        public int PunchPosition { get { return punchPosition; } }
        public int PunchUpSpeed { get { return punchUpSpeed; } }
        public int PunchDownSpeed { get { return punchDownSpeed; } }
        public int PunchBigStep { get { return punchBigStep; } }
        public int PunchMidStep { get { return punchMidStep; } }
        public int PunchSmallStep { get { return punchSmallStep; } }
        public int PunchDelay { get { return punchDelay; } }
    }
}
