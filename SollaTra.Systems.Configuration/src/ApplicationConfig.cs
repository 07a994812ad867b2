/*
 * Keeps one application configuration XML file in memory as a DOM and exposes its settings as
 * typed properties backed by private fields. The constructor loads the file. Callers then run
 * GetRecordConfig, GetGeneralConfig, GetTintConfig and GetCustomerConfig to copy each section into
 * the fields; until the matching Get runs, a property returns its field initializer or the type
 * default. Each persisted setter updates its field and then writes the same value into the loaded
 * document through the private SetItemValue overloads, creating a missing child element on the
 * way. Nothing reaches disk until XmlSave runs, or until CheckFontItem fills in a missing font.
 * Load, read and write failures surface as the localized configuration exceptions.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using SollaTra.Systems.PublicManager;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// One instance owns one XmlDocument and one file path for its whole life. Getters return only
    /// the cached field and never consult the document. A value changed in the document by other
    /// means is therefore seen only after the matching Get method runs again.
    /// </summary>
    public class ApplicationConfig
    {
        #region Field
        /// <summary>
        /// Path given to the constructor. Loading, XmlSave and the save inside CheckFontItem all
        /// use it, so the file is written back to the place it was read from.
        /// </summary>
        private String nameXmlApp = "";
        private String record_User_Name = "";

        /// <summary>
        /// Initial values in this region are the defaults a caller sees before any Get method runs.
        /// Each Get method overwrites its section's fields with the file's values. Here the decimal
        /// setting starts as the string Windows.
        /// </summary>
        private String general_Region_Decimal = "Windows";
        private int general_App_ProgramNumber = 10;//程序的齿轮数，默认10
        /// <summary>
        /// NetWork and ProgramNumber are both stored as plain integers under the Application node.
        /// Their setters route through the Int32 overload of SetItemValue.
        /// </summary>
        private int general_App_NetWork = 1;
        private String general_App_SoftVer = "1.0.0.0";

        /// <summary>
        /// Font defaults. CheckFontItem replaces them through the properties and saves at once when
        /// the FontName item can't be read from the Application node.
        /// </summary>
        private String general_App_FontName = "Microsoft Sans Serif";
        private int general_App_FontSize = 9;

        /// <summary>
        /// Tint section fields. Most integer switches start at 1 here. GetTintConfig overwrites
        /// them with whatever integers the file holds, and the shown code does not limit them to 0
        /// or 1.
        /// </summary>
        private int tint_Formula_InputMode = 1;
        private String tint_Formula_FlinkPath = "";
        /// <summary>
        /// Starts as Flink.dat while the path beside it starts empty. The two are separate items in
        /// the Formula node and are read and written independently.
        /// </summary>
        private String tint_Formula_FlinkFileName = "Flink.dat";
        private int tint_Formula_Precision = 4;
        private String tint_Formula_Unit = "ml";
        /// <summary>
        /// The only double-typed setting in the class. It is read and written through the Double
        /// overload of SetItemValue under the InfoCan node.
        /// </summary>
        private double tint_Formula_InfoCan_Amount = 1.000;
        private String tint_Formula_InfoCan_Unit = "L";
        private String tint_Formula_InfoPrice_Sign = "￥";
        private String tint_Formula_InfoPrice_Unit = "L";
        private int tint_Formula_InfoPrice_Button = 1;
        private int tint_Formula_InfoPrice_Price = 1;
        private int tint_Formula_InfoPrice_Discount = 1;
        private int tint_Formula_InfoPrice_Comment = 1;
        private int tint_Formula_InfoPrice_Shortcut = 1;
        /// <summary>
        /// The three enum-backed settings hold enum member names as strings, built with
        /// Enum.GetName; for the display type the default is the name Principal. GetTintConfig
        /// replaces them with whatever text the file holds, and the shown code never parses that
        /// text back into the enum.
        /// </summary>
        private String tint_Formula_InfoPrice_Display = Enum.GetName(typeof(PriceDisplayType), PriceDisplayType.Principal);
        private String tint_Formula_InfoPrice_Type = Enum.GetName(typeof(PriceType), PriceType.CompletedRate);
        private String tint_Formula_Export_Type = Enum.GetName(typeof(ExportType), ExportType.SourcePrice);
        private int tint_Formula_Export_Customer = 1;
        private int tint_Formula_Export_Dispensed = 1;
        private int tint_Formula_InfoFormula_Collection = 1;
        /// <summary>
        /// StayInterval and PurgeInterval are kept as raw integers with defaults 10 and 72. The
        /// shown code applies no conversion and no range check to them.
        /// </summary>
        private int tint_Formula_InfoFormula_StayInterval = 10;
        private int tint_Formula_InfoFormula_PurgeInterval = 72;
        private int tint_Dispense_Barcode = 1;
        private int tint_Dispense_AutoSelect = 1;
        private int tint_Dispense_Back = 1;
        private int tint_Dispense_PrintLabel = 1;
        private int tint_Dispense_PrintView = 1;
        /// <summary>
        /// Device defaults: model A4, the interface string shown, IsRun 1 and ForceClose 10. All of
        /// them are replaced by GetTintConfig from the Device node.
        /// </summary>
        private String tint_Device_Model = "A4";
        private String tint_Device_Interface = "SOLLATRA";
        private int tint_Device_IsRun = 1;
        private String tint_Device_DriverFile = "";
        private int tint_Device_ForceClose = 10;
        /// <summary>
        /// Fallback capacity. GetTintConfig restores this same value whenever the file gives zero
        /// or a negative number, so a stored -5 reads back as 1000000.
        /// </summary>
        private int tint_Formula_MaxCanSize = 1000000;
        private String tint_Formula_AmountFormat_UnitDisplay = "ml";
        private String tint_Formula_AmountFormat_NameFormat = "";

        /// <summary>
        /// Customer section fields. The string ones start empty, and that empty text is what a
        /// caller sees before GetCustomerConfig runs or while the matching node is absent.
        /// </summary>
        private String customer_User_Name = "";
        private String customer_User_Pass = "";
        private String customer_Client_Name = "FM";
        private int customer_Client_IsCpu = 1;
        private String customer_Shop_Code = "";
        private String customer_Shop_Name = "";
        private String customer_Shop_Phone = "";
        private String customer_Shop_Address = "";
        private String customer_Shop_ContactPerson = "";
        private String customer_Shop_PersonPhone = "";
        private String customer_Shop_Number = "";
        private String customer_Shop_Contact = "";
        private String customer_Update_Url_Software = "";
        private String customer_Update_Url_Formula = "";
        private String customer_Update_Protrol_Software_Address = "";
        private String customer_Update_Protrol_Software_User = "";
        private String customer_Update_Protrol_Software_Pass = "";
        private String customer_Update_Protrol_Formula_Address = "";
        private String customer_Update_Protrol_Formula_User = "";
        private String customer_Update_Protrol_Formula_Pass = "";
        private String customer_Update_Proxy_Host = "";
        private int customer_Update_Proxy_Port = 80;
        private String customer_Update_Proxy_User = "";
        private String customer_Update_Proxy_Pass = "";
        private String customer_Update_Proxy_Domain = "";
        /// <summary>
        /// These five integers have no initializer, so they start at 0. Four of them belong to
        /// Update groups that GetCustomerConfig may skip, and then they stay 0.
        /// </summary>
        private int customer_Client_IsNet;
        private int customer_Update_Manual;
        private int customer_Update_DateTime_Inteval;
        private int customer_Update_DateTime_Timer;
        private int customer_Update_Proxy_Use;

        /// <summary>
        /// Loaded once in the constructor and edited in place by every persisting setter. It is the
        /// only in-memory copy of the file, and it differs from disk until XmlSave or CheckFontItem
        /// saves it.
        /// </summary>
        private XmlDocument xmlApp;
        /// <summary>
        /// Supplies the localized text for every exception thrown here. Its LanguageID is assigned
        /// in the constructor before any message is fetched.
        /// </summary>
        private ConfigLanguage languageConfig;
        #endregion

        #region XmlTag
        /// <summary>
        /// Section names. The methods spell these as the literals General, Record, Tint and
        /// Customer instead of using the constants, so renaming a section means editing those
        /// literals too.
        /// </summary>
        private const string GENERAL = "General";
        /// <summary>
        /// Constants beginning with // are path steps appended to a section name. Evaluated against
        /// the root element, General//Region selects the first Region element anywhere below the
        /// General child, not only a direct child of it.
        /// </summary>
        private const string GENERAL_REGION = "//Region";
        private const string GENERAL_SCR = "//ScreenSaver";//Screen Saver(屏幕保护程序)
        private const string GENERAL_FILEPATH = "//FilePath";
        private const string GENERAL_APP = "//Application";

        /// <summary>
        /// Constants without // are element names handed to XmlHelper as the item to read or write.
        /// That item is looked up under the node a path has already found.
        /// </summary>
        private const string GENERAL_REGION_DATE = "Date";
        private const string GENERAL_REGION_TIME = "Time";
        private const string GENERAL_REGION_DECIMAL = "Decimal";

        private const string GENERAL_SCR_FILENAME = "FileName";
        private const string GENERAL_SCR_SAVERTYPE = "SaverType";
        /// <summary>
        /// GetGeneralConfig passes this alone to SelectSingleNode on the ScreenSaver node. A path
        /// that starts with // is evaluated from the document root, so that lookup finds the first
        /// TimeWait element anywhere in the file.
        /// </summary>
        private const string GENERAL_SCR_TW = "//TimeWait";
        private const string GENERAL_SCR_TW_COUNT = "Count";
        private const string GENERAL_SCR_TW_PWDCHECK = "PwdCheck";
        private const string GENERAL_SCR_TW_PWDSCR = "PwdScr";

        /// <summary>
        /// Path and Pic are used the same way as TimeWait. The readers search for them from the
        /// document root, while the setters reach them through General//FilePath.
        /// </summary>
        private const string GENERAL_FILEPATH_PATH = "//Path";
        private const string GENERAL_FILEPATH_PATH_TOTAL = "Total";
        private const string GENERAL_FILEPATH_PATH_DATA = "Data";
        private const string GENERAL_FILEPATH_PIC = "//Pic";
        private const string GENERAL_FILEPATH_PICUSTOMER_RUN = "NameRun";
        private const string GENERAL_FILEPATH_PICUSTOMER_MAIN = "NameMain";

        private const string GENERAL_APP_SOFTRUN = "SoftRun";
        private const string GENERAL_APP_SOFTCLOSE = "SoftClose";
        private const string GENERAL_APP_TRAYICON = "TrayIcon";
        private const string GENERAL_APP_DBCHECK = "DBCheck";
        private const string GENERAL_APP_DBNAME = "DBName";
        private const string GENERAL_APP_DBUSER = "DBUser";
        private const string GENERAL_APP_DBPASS = "DBPass";
        private const string GENERAL_APP_LANGUAGE = "Language";
        private const string GENERAL_APP_FONTNAME = "FontName";
        private const string GENERAL_APP_FONTSIZE = "FontSize";
        private const string GENERAL_APP_MODULE = "Module";
        private const string GENERAL_APP_NETWORK = "NetWork";
        private const string GENERAL_APP_PROGRAMNUMBER = "ProgramNumber";
        private const string GENERAL_APP_SOFTVER = "SoftVer";

        private const string RECORD = "Record";
        private const string RECORD_USER = "//User";
        private const string RECORD_USER_NAME = "Name";

        private const string TINT = "Tint";
        private const string TINT_FORMULA = "//Formula";
        private const string TINT_DRIVERS = "//Drivers";
        private const string TINT_DISPENSE = "//Dispense";
        private const string TINT_DEVICE = "//Device";

        private const string TINT_FORMUlA_DEFAULT = "Default";
        private const string TINT_FORMULA_PRECISION = "Precision";
        private const string TINT_FORMULA_UNIT = "Unit";
        private const string TINT_FORMULA_NUMBER = "Number";
        private const string TINT_FORMULA_FLINKPATH = "FlinkPath";
        /// <summary>
        /// Shares the element name FileName with the screen saver item. The two settings are told
        /// apart only by the parent node they are looked up under.
        /// </summary>
        private const string TINT_FORMULA_FLINKFILENAME = "FileName";
        private const string TINT_FORMULA_INFODISPLAY = "InfoDisplay";

        private const string TINT_FORMULA_INFOCAN = "//InfoCan";
        private const string TINT_FORMULA_INFOCAN_AMOUNT = "Amount";
        private const string TINT_FORMULA_INFOCAN_UNIT = "Unit";

        private const string TINT_FORMULA_INFOPRICE = "//InfoPrice";
        private const string TINT_FORMULA_INFOPRICE_SIGN = "Sign";
        private const string TINT_FORMULA_INFOPRICE_UNIT = "Unit";
        private const string TINT_FORMULA_INFOPRICE_DISPLAY = "Display";
        private const string TINT_FORMULA_INFOPRICE_BUTTON = "Button";
        private const string TINT_FORMULA_INFOPRICE_SHORTCUT = "Shortcut";
        private const string TINT_FORMULA_INFOPRICE_DISCOUNT = "Discount";
        private const string TINT_FORMULA_INFOPRICE_PRICE = "Price";
        private const string TINT_FORMULA_INFOPRICE_COMMENT = "Comment";
        /// <summary>
        /// Type, Unit, Name, User, Pass and Port repeat across groups in the same way. Each refers
        /// to a single setting only together with the parent path it is used with.
        /// </summary>
        private const string TINT_FORMULA_INFOPRICE_TYPE = "Type";

        private const string TINT_FORMULA_INFOFORMULA = "//InfoFormula";
        private const string TINT_FORMULA_INFOFORMULA_FORMULANAME = "FormulaName";
        private const string TINT_FORMULA_INFOFORMULA_PRODUCTSPLIT = "ProductSplit";
        private const string TINT_FORMULA_INFOFORMULA_COLLECTION = "Collection";
        private const string TINT_FORMULA_INFOFORMULA_BASEKIND = "BaseKind";
        private const string TINT_FORMULA_INFOFORMULA_COLORANTSHOW = "ColorantShow";
        private const string TINT_FORMULA_INFOFORMULA_STAYINTERVAL = "StayInterval";
        private const string TINT_FORMULA_INFOFORMULA_PURGEINTERVAL = "PurgeInterval";

        private const string TINT_FORMULA_EXPORT = "//Export";
        private const string TINT_FORMULA_EXPORT_TYPE = "Type";
        private const string TINT_FORMULA_EXPORT_DLLNAME = "DllName";
        private const string TINT_FORMULA_EXPORT_CLASSNAME = "ClassName";
        private const string TINT_FORMULA_EXPORT_CUSTOMER = "Customer";
        private const string TINT_FORMULA_EXPORT_DISPENSED = "Dispensed";
        private const string TINT_FORMULA_EXPORT_PRICE = "Price";

        private const string TINT_FORMULA_AMOUNTFORMAT = "//AmountFormat";
        private const string TINT_FORMULA_AMOUNTFORMAT_UNITDISPLAY = "UnitDisplay";
        private const string TINT_FORMULA_AMOUNTFORMAT_ISFORMAT = "IsFormat";
        private const string TINT_FORMULA_AMOUNTFORMAT_ISSPLIT = "IsSplit";
        private const string TINT_FORMULA_AMOUNTFORMAT_NAMEFORMAT = "NameFormat";

        /// <summary>
        /// InputFormat, InputMode, FormulaCodeModel and MaxCanSize are direct items of the Formula
        /// node rather than of one of its child groups.
        /// </summary>
        private const string TINT_FORMULA_INPUTFORMAT = "InputFormat";
        private const string TINT_FORMULA_INPUTMODE = "InputMode";
        private const string TINT_FORMULA_FORMULACODEMODEL = "FormulaCodeModel";
        private const string TINT_FORMULA_MAXCANSIZE = "MaxCanSize";

        private const string TINT_DRIVERS_CANPURGE = "CanPurge";

        private const string TINT_DISPENSE_BARCODE = "BarCode";
        private const string TINT_DISPENSE_AUTOSELECT = "AutoSelect";
        private const string TINT_DISPENSE_MODULE = "Module";
        private const string TINT_DISPENSE_BACK = "Back";
        private const string TINT_DISPENSE_PRINTLABEL = "PrintLabel";
        private const string TINT_DISPENSE_PRINTBUTTON = "PrintButton";
        private const string TINT_DISPENSE_SMARTPURGE = "SmartPurge";
        private const string TINT_DISPENSE_PRINTVIEW = "PrintView";
        private const string TINT_DISPENSE_PRINTSELECT = "PrintSelect";
        private const string TINT_DISPENSE_WAIT = "Wait";

        private const string TINT_DEVICE_PORTCOM = "PortCom";
        private const string TINT_DEVICE_MODEL = "Model";
        private const string TINT_DEVICE_TYPE = "Type";
        private const string TINT_DEVICE_INTERFACE = "Interface";
        private const string TINT_DEVICE_ISRUN = "IsRun";
        private const string TINT_DEVICE_DRIVERFILE = "DriverFile";
        private const string TINT_DEVICE_FORCECLOSE = "ForceClose";

        private const string CUSTOMER = "Customer";
        /// <summary>
        /// Same value as RECORD_USER. The section prefix, Customer or Record, is what keeps the two
        /// User nodes apart.
        /// </summary>
        private const string CUSTOMER_USER = "//User";
        private const string CUSTOMER_UPDATE = "//Update";
        private const string CUSTOMER_CLIENT = "//Client";
        private const string CUSTOMER_CLIENT_NAME = "Name";
        private const string CUSTOMER_CLIENT_ISNET = "IsNet";
        private const string CUSTOMER_CLIENT_ISCPU = "IsCpu";
        private const string CUSTOMER_SHOP = "//Shop";

        private const string CUSTOMER_USER_NAME = "Name";
        private const string CUSTOMER_USER_PASS = "Pass";

        private const string CUSTOMER_SHOP_CODE = "Code";
        private const string CUSTOMER_SHOP_NAME = "Name";
        private const string CUSTOMER_SHOP_PHONE = "Phone";
        private const string CUSTOMER_SHOP_NUMBER = "Number";
        private const string CUSTOMER_SHOP_ADDRESS = "Address";
        private const string CUSTOMER_SHOP_CONTACTPERSON = "ContactPerson";
        private const string CUSTOMER_SHOP_PERSONPHONE = "PersonPhone";
        private const string CUSTOMER_SHOP_CONTACT = "Contact";

        private const string SPILTSTR = ",";
        private const string CUSTOMER_UPDATE_MANUAL = "Manual";
        private const string CUSTOMER_UPDATE_URL = "//Url";
        private const string CUSTOMER_UPDATE_URL_SOFTWARE = "Software";
        private const string CUSTOMER_UPDATE_URL_FORMULA = "Formula";
        private const string CUSTOMER_UPDATE_DT = "//DateTime";
        private const string CUSTOMER_UPDATE_DT_INTEVAL = "Inteval";
        private const string CUSTOMER_UPDATE_DT_TIMER = "Timer";
        private const string CUSTOMER_SHORTCUT_TERM = "//Term";
        private const string CUSTOMER_SHORTCUT_TERM_NAME = "Name";
        /// <summary>
        /// Not read from or written to the file in this class. It starts null and is reachable only
        /// through the Customer_ShortCut_Term_Name property.
        /// </summary>
        private StringBuilder customer_ShortCut_Term_Name;
        /// <summary>
        /// Protrol paths nest three steps, for example Customer//Update//Protrol//Software. The
        /// software and formula credentials therefore sit in separate nodes with identical item
        /// names.
        /// </summary>
        private const string CUSTOMER_UPDATE_PROTROL = "//Protrol";
        private const string CUSTOMER_UPDATE_PROTROL_SOFTWARE = "//Software";
        private const string CUSTOMER_UPDATE_PROTROL_SOFTWARE_ADDRESS = "Address";
        private const string CUSTOMER_UPDATE_PROTROL_SOFTWARE_USER = "User";
        private const string CUSTOMER_UPDATE_PROTROL_SOFTWARE_PASS = "Pass";
        /// <summary>
        /// Same value as TINT_FORMULA. Joined after Customer//Update//Protrol it selects a
        /// different node from Tint//Formula.
        /// </summary>
        private const string CUSTOMER_UPDATE_PROTROL_FORMULA = "//Formula";
        private const string CUSTOMER_UPDATE_PROTROL_FORMULA_ADDRESS = "Address";
        private const string CUSTOMER_UPDATE_PROTROL_FORMULA_PORT = "Port";
        private const string CUSTOMER_UPDATE_PROTROL_FORMULA_USER = "User";
        private const string CUSTOMER_UPDATE_PROTROL_FORMULA_PASS = "Pass";
        private const string CUSTOMER_UPDATE_PROXY = "//Proxy";
        private const string CUSTOMER_UPDATE_PROXY_USE = "Use";
        private const string CUSTOMER_UPDATE_PROXY_HOST = "Host";
        private const string CUSTOMER_UPDATE_PROXY_PORT = "Port";
        private const string CUSTOMER_UPDATE_PROXY_USER = "User";
        private const string CUSTOMER_UPDATE_PROXY_PASS = "Pass";
        private const string CUSTOMER_UPDATE_PROXY_DOMAIN = "Domain";

        #endregion

        #region Constructor
        /// <summary>
        /// Requires an existing, well-formed XML file at nameXml. A missing file throws
        /// NoneExistConfigFileException. Any error inside Load, malformed XML included, is replaced
        /// by FailedLoadConfigFileException, and the original exception is not kept.
        /// </summary>
        public ApplicationConfig(string nameXml)
        {
            // The language must be set before the file checks below, so that either exception
            // already carries text in the configured language.
            languageConfig = ConfigLanguage.Instance();
            languageConfig.LanguageID = ConfigurationMain.LanguageID;
            nameXmlApp = nameXml;
            xmlApp = new XmlDocument();
            // File.Exists returns false instead of throwing for a null or empty path, so such
            // input also ends in NoneExistConfigFileException.
            if (File.Exists(nameXmlApp)) 
            {
                try {
                    xmlApp.Load(nameXmlApp);
                }
                catch {
                    throw new FailedLoadConfigFileException(languageConfig.FailedLoadConfigFile);
                }
            }
            else {
                throw new NoneExistConfigFileException(languageConfig.NoneExistConfigFile);
            }
        }
        #endregion

        #region Public Method
        #region Get Configuration

        /// <summary>
        /// Reads the user name from the first User element below Record into record_User_Name. Any
        /// exception raised here becomes FailedReadConfigFileException with the localized message.
        /// </summary>
        public void GetRecordConfig() 
        {
            try
            {
                XmlElement rootNode = xmlApp.DocumentElement;
                XmlNode recordUser = rootNode.SelectSingleNode("Record" + RECORD_USER);
                XmlHelper.GetItemValue(recordUser, RECORD_USER_NAME, ref record_User_Name);
            }
            catch
            {
                throw new FailedReadConfigFileException(languageConfig.FailedReadConfigFile);
            }
        }

        /// <summary>
        /// Copies four General groups into fields: Region, ScreenSaver with its TimeWait child,
        /// FilePath with Path and Pic, and Application. The GetItemValue overload that runs is
        /// chosen by the type of the field passed by ref, so changing a field's type changes which
        /// overload is called. Steps are not rolled back: if a later lookup throws, fields read
        /// earlier keep their new values and the method throws FailedReadConfigFileException.
        /// </summary>
        public void GetGeneralConfig() 
        {
            try
            {
                XmlElement rootNode = xmlApp.DocumentElement;
                XmlNode generalRegion = rootNode.SelectSingleNode("General" + GENERAL_REGION);
                XmlHelper.GetItemValue(generalRegion, GENERAL_REGION_DATE, ref general_Region_Date);
                XmlHelper.GetItemValue(generalRegion, GENERAL_REGION_TIME, ref general_Region_Time);
                XmlHelper.GetItemValue(generalRegion, GENERAL_REGION_DECIMAL, ref general_Region_Decimal);

                // generalParameter is the first ScreenSaver element under General. If there is
                // none it is null, and the SelectSingleNode calls on it below throw, which
                // surfaces as FailedReadConfigFileException.
                XmlNode generalParameter = rootNode.SelectSingleNode("General" + GENERAL_SCR);
                XmlHelper.GetItemValue(generalParameter, GENERAL_SCR_FILENAME, ref general_Scr_FileName);
                XmlHelper.GetItemValue(generalParameter, GENERAL_SCR_SAVERTYPE, ref general_Scr_SaverType);
                // GENERAL_SCR_TW starts with //, so this search runs over the whole document
                // rather than only under ScreenSaver. The setters use
                // General//ScreenSaver//TimeWait instead. Both reach the same node as long as the
                // file holds a single TimeWait element.
                XmlHelper.GetItemValue(generalParameter.SelectSingleNode(GENERAL_SCR_TW), GENERAL_SCR_TW_COUNT, ref general_Scr_TimerWait_Count);
                XmlHelper.GetItemValue(generalParameter.SelectSingleNode(GENERAL_SCR_TW), GENERAL_SCR_TW_PWDCHECK, ref general_Scr_TimerWait_PwdCheck);
                XmlHelper.GetItemValue(generalParameter.SelectSingleNode(GENERAL_SCR_TW), GENERAL_SCR_TW_PWDSCR, ref general_Scr_TimerWait_PwdScr);

                XmlNode generalFilePath = rootNode.SelectSingleNode("General" + GENERAL_FILEPATH);
                // Path and Pic are looked up again for every item instead of once. Each repeat
                // returns the same node, so the values come from one element.
                XmlHelper.GetItemValue(generalFilePath.SelectSingleNode(GENERAL_FILEPATH_PATH), GENERAL_FILEPATH_PATH_TOTAL, ref general_File_Path_Total);
                XmlHelper.GetItemValue(generalFilePath.SelectSingleNode(GENERAL_FILEPATH_PATH), GENERAL_FILEPATH_PATH_DATA, ref general_File_Path_Data);
                XmlHelper.GetItemValue(generalFilePath.SelectSingleNode(GENERAL_FILEPATH_PIC), GENERAL_FILEPATH_PICUSTOMER_RUN, ref general_File_Pic_NameRun);
                XmlHelper.GetItemValue(generalFilePath.SelectSingleNode(GENERAL_FILEPATH_PIC), GENERAL_FILEPATH_PICUSTOMER_MAIN, ref general_File_Pic_NameMain);

                // Application supplies eleven items read in this order, among them the font name
                // and size that CheckFontItem later checks. ProgramNumber's default of 10 is
                // replaced here by the file's value.
                XmlNode generalApp = rootNode.SelectSingleNode("General" + GENERAL_APP);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_SOFTRUN, ref general_App_SoftRun);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_SOFTCLOSE, ref general_App_SoftClose);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_LANGUAGE, ref general_App_Language);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_TRAYICON, ref general_App_TrayIcon);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_DBCHECK, ref general_App_DBCheck);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_MODULE, ref general_App_Module);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_PROGRAMNUMBER, ref general_App_ProgramNumber);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_NETWORK, ref general_App_NetWork);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_FONTNAME, ref general_App_FontName);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_FONTSIZE, ref general_App_FontSize);
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_SOFTVER, ref general_App_SoftVer);
            }
            catch 
            {
                throw new FailedReadConfigFileException(languageConfig.FailedReadConfigFile);
            }
        }

        /// <summary>
        /// Reads four Tint groups: Formula with its InfoCan, InfoPrice, Export, InfoFormula and
        /// AmountFormat children, then Drivers, Dispense and Device. As in the other readers, a
        /// failure part-way leaves the earlier fields updated and then throws
        /// FailedReadConfigFileException.
        /// </summary>
        public void GetTintConfig()
        {
            try
            {
                XmlElement rootNode = xmlApp.DocumentElement;
                XmlNode tintFormula;
                // tintFormula is the first Formula element below Tint. If it is missing, every
                // tintFormula.SelectSingleNode call below throws, and the whole read ends in
                // FailedReadConfigFileException.
                tintFormula = rootNode.SelectSingleNode("Tint" + TINT_FORMULA);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMUlA_DEFAULT, ref tint_Formula_Default);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_FLINKPATH, ref tint_Formula_FlinkPath);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_FLINKFILENAME, ref tint_Formula_FlinkFileName);
                // Child groups of Formula are found with paths that start with //. XPath evaluates
                // those from the document root, so each finds the first element of that name
                // anywhere in the file. The setters reach the same names under Tint//Formula.
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOCAN), TINT_FORMULA_INFOCAN_AMOUNT, ref tint_Formula_InfoCan_Amount);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOCAN), TINT_FORMULA_INFOCAN_UNIT, ref tint_Formula_InfoCan_Unit);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_SIGN, ref tint_Formula_InfoPrice_Sign);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_UNIT, ref tint_Formula_InfoPrice_Unit);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_DISPLAY, ref tint_Formula_InfoPrice_Display);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_BUTTON, ref tint_Formula_InfoPrice_Button);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_SHORTCUT, ref tint_Formula_InfoPrice_Shortcut);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_PRICE, ref tint_Formula_InfoPrice_Price);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_DISCOUNT, ref tint_Formula_InfoPrice_Discount);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_COMMENT, ref tint_Formula_InfoPrice_Comment);
                // Type is also the item name under Export on the next line. Each lookup finds its
                // own parent first, so the price type and the export type stay in separate fields.
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOPRICE), TINT_FORMULA_INFOPRICE_TYPE, ref tint_Formula_InfoPrice_Type);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_EXPORT), TINT_FORMULA_EXPORT_TYPE, ref tint_Formula_Export_Type);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_EXPORT), TINT_FORMULA_EXPORT_CUSTOMER, ref tint_Formula_Export_Customer);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_EXPORT), TINT_FORMULA_EXPORT_DISPENSED, ref tint_Formula_Export_Dispensed);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_EXPORT), TINT_FORMULA_EXPORT_PRICE, ref tint_Formula_Export_Price);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOFORMULA), TINT_FORMULA_INFOFORMULA_FORMULANAME, ref tint_Formula_InfoFormula_FormulaName);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOFORMULA), TINT_FORMULA_INFOFORMULA_PRODUCTSPLIT, ref tint_Formula_InfoFormula_ProductSplit);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOFORMULA), TINT_FORMULA_INFOFORMULA_COLLECTION, ref tint_Formula_InfoFormula_Collection);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOFORMULA), TINT_FORMULA_INFOFORMULA_BASEKIND, ref tint_Formula_InfoFormula_BaseKind);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOFORMULA), TINT_FORMULA_INFOFORMULA_COLORANTSHOW, ref tint_Formula_InfoFormula_ColorantShow);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOFORMULA), TINT_FORMULA_INFOFORMULA_STAYINTERVAL, ref tint_Formula_InfoFormula_StayInterval);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_INFOFORMULA), TINT_FORMULA_INFOFORMULA_PURGEINTERVAL, ref tint_Formula_InfoFormula_PurgeInterval);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_AMOUNTFORMAT), TINT_FORMULA_AMOUNTFORMAT_UNITDISPLAY, ref tint_Formula_AmountFormat_UnitDisplay);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_AMOUNTFORMAT), TINT_FORMULA_AMOUNTFORMAT_ISFORMAT, ref tint_Formula_AmountFormat_IsFormat);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_AMOUNTFORMAT), TINT_FORMULA_AMOUNTFORMAT_NAMEFORMAT, ref tint_Formula_AmountFormat_NameFormat);
                XmlHelper.GetItemValue(tintFormula.SelectSingleNode(TINT_FORMULA_AMOUNTFORMAT), TINT_FORMULA_AMOUNTFORMAT_ISSPLIT, ref tint_Formula_AmountFormat_IsSplit);
                // The plain Formula items are read after the child groups. If a child lookup
                // throws, these items keep their previous values.
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_INFODISPLAY, ref tint_Formula_InfoDisplay);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_PRECISION, ref tint_Formula_Precision);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_UNIT, ref tint_Formula_Unit);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_NUMBER, ref tint_Formula_Number);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_INPUTFORMAT, ref tint_Formula_InputFormat);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_INPUTMODE, ref tint_Formula_InputMode);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_FORMULACODEMODEL, ref tint_Formula_FormulaCodeModel);
                XmlHelper.GetItemValue(tintFormula, TINT_FORMULA_MAXCANSIZE, ref tint_Formula_MaxCanSize);
                // Only this reader applies the floor. Zero or negative values become 1000000 in
                // memory, while the document keeps the stored text until the setter writes. With
                // MaxCanSize 0 in the file, the property returns 1000000.
                if (tint_Formula_MaxCanSize <= 0)
                {
                    tint_Formula_MaxCanSize = 1000000;
                }

                XmlNode tintDrivers;
                // Drivers supplies CanPurge only. The value lands in tint_Drivers_CanPurge, which
                // its property also exposes.
                tintDrivers = rootNode.SelectSingleNode("Tint" + TINT_DRIVERS);
                XmlHelper.GetItemValue(tintDrivers, TINT_DRIVERS_CANPURGE, ref tint_Drivers_CanPurge);

                XmlNode tintDispense;
                // Dispense supplies ten integer items. The element name BarCode is spelled with a
                // capital C in the file, while the field and property spell it Barcode.
                tintDispense = rootNode.SelectSingleNode("Tint" + TINT_DISPENSE);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_BARCODE, ref tint_Dispense_Barcode);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_AUTOSELECT, ref tint_Dispense_AutoSelect);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_BACK, ref tint_Dispense_Back);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_MODULE, ref tint_Dispense_Module);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_PRINTLABEL, ref tint_Dispense_PrintLabel);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_PRINTBUTTON, ref tint_Dispense_PrintButton);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_PRINTVIEW, ref tint_Dispense_PrintView);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_PRINTSELECT, ref tint_Dispense_PrintSelect);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_SMARTPURGE, ref tint_Dispense_SmartPurge);
                XmlHelper.GetItemValue(tintDispense, TINT_DISPENSE_WAIT, ref tint_Dispense_Wait);

                XmlNode tintDevice;
                // Device supplies seven items. Model, Interface and DriverFile are strings, and
                // the rest are integers.
                tintDevice = rootNode.SelectSingleNode("Tint" + TINT_DEVICE);
                XmlHelper.GetItemValue(tintDevice, TINT_DEVICE_PORTCOM, ref tint_Device_PortCom);
                XmlHelper.GetItemValue(tintDevice, TINT_DEVICE_MODEL, ref tint_Device_Model);
                XmlHelper.GetItemValue(tintDevice, TINT_DEVICE_TYPE, ref tint_Device_Type);
                XmlHelper.GetItemValue(tintDevice, TINT_DEVICE_INTERFACE, ref tint_Device_Interface);
                XmlHelper.GetItemValue(tintDevice, TINT_DEVICE_ISRUN, ref tint_Device_IsRun);
                XmlHelper.GetItemValue(tintDevice, TINT_DEVICE_DRIVERFILE, ref tint_Device_DriverFile);
                XmlHelper.GetItemValue(tintDevice, TINT_DEVICE_FORCECLOSE, ref tint_Device_ForceClose);
            }
            catch 
            {
                throw new FailedReadConfigFileException(languageConfig.FailedReadConfigFile);
            }
        }

        /// <summary>
        /// Reads the User, Shop, Client and Update groups under Customer. Update groups (Manual,
        /// DateTime, Url, Protrol, Proxy) missing from the file are skipped, so those properties
        /// keep their field defaults. Proxy Port, for example, stays 80.
        /// </summary>
        public void GetCustomerConfig() 
        {
            try
            {
                XmlElement rootNode = xmlApp.DocumentElement;
                // User, Shop and Client are read without first checking that their node exists,
                // unlike the Update groups further down.
                XmlNode customerUser = rootNode.SelectSingleNode("Customer" + CUSTOMER_USER);
                XmlHelper.GetItemValue(customerUser, CUSTOMER_USER_NAME, ref customer_User_Name);
                XmlHelper.GetItemValue(customerUser, CUSTOMER_USER_PASS, ref customer_User_Pass);

                // The Shop items are read in a different order from their field declarations. The
                // order has no effect on the result, because each call fills its own field.
                XmlNode customerShop = rootNode.SelectSingleNode("Customer" + CUSTOMER_SHOP);
                XmlHelper.GetItemValue(customerShop, CUSTOMER_SHOP_ADDRESS, ref customer_Shop_Address);
                XmlHelper.GetItemValue(customerShop, CUSTOMER_SHOP_CONTACTPERSON, ref customer_Shop_ContactPerson);
                XmlHelper.GetItemValue(customerShop, CUSTOMER_SHOP_PERSONPHONE, ref customer_Shop_PersonPhone);
                XmlHelper.GetItemValue(customerShop, CUSTOMER_SHOP_NUMBER, ref customer_Shop_Number);
                XmlHelper.GetItemValue(customerShop, CUSTOMER_SHOP_CODE, ref customer_Shop_Code);
                XmlHelper.GetItemValue(customerShop, CUSTOMER_SHOP_NAME, ref customer_Shop_Name);
                XmlHelper.GetItemValue(customerShop, CUSTOMER_SHOP_PHONE, ref customer_Shop_Phone);
                XmlHelper.GetItemValue(customerShop, CUSTOMER_SHOP_CONTACT, ref customer_Shop_Contact);

                XmlNode customerClient = rootNode.SelectSingleNode("Customer" + CUSTOMER_CLIENT);
                XmlHelper.GetItemValue(customerClient, CUSTOMER_CLIENT_NAME, ref customer_Client_Name);
                XmlHelper.GetItemValue(customerClient, CUSTOMER_CLIENT_ISNET, ref customer_Client_IsNet);
                XmlHelper.GetItemValue(customerClient, CUSTOMER_CLIENT_ISCPU, ref customer_Client_IsCpu);

                // The Update groups use the same combined XPaths as their setters.
                XmlNode customerUpdate = rootNode.SelectSingleNode("Customer" + CUSTOMER_UPDATE);
                // Manual is a direct item of the Update node. The deeper groups are looked up with
                // full paths from the root element rather than through customerUpdate, so each of
                // them can be present or absent on its own.
                if (customerUpdate != null)
                    XmlHelper.GetItemValue(customerUpdate, CUSTOMER_UPDATE_MANUAL, ref customer_Update_Manual);
                XmlNode updateDateTime = rootNode.SelectSingleNode("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_DT);
                if (updateDateTime != null)
                {
                    XmlHelper.GetItemValue(updateDateTime, CUSTOMER_UPDATE_DT_INTEVAL, ref customer_Update_DateTime_Inteval);
                    XmlHelper.GetItemValue(updateDateTime, CUSTOMER_UPDATE_DT_TIMER, ref customer_Update_DateTime_Timer);
                }
                XmlNode updateUrl = rootNode.SelectSingleNode("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_URL);
                if (updateUrl != null)
                {
                    XmlHelper.GetItemValue(updateUrl, CUSTOMER_UPDATE_URL_SOFTWARE, ref customer_Update_Url_Software);
                    XmlHelper.GetItemValue(updateUrl, CUSTOMER_UPDATE_URL_FORMULA, ref customer_Update_Url_Formula);
                }
                // Protrol holds two parallel credential groups, Software and Formula, and each is
                // read only when its own node exists. A file with only the Software group
                // therefore leaves the formula address, user and pass empty.
                XmlNode protrolSoftware = rootNode.SelectSingleNode("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROTROL + CUSTOMER_UPDATE_PROTROL_SOFTWARE);
                if (protrolSoftware != null)
                {
                    XmlHelper.GetItemValue(protrolSoftware, CUSTOMER_UPDATE_PROTROL_SOFTWARE_ADDRESS, ref customer_Update_Protrol_Software_Address);
                    XmlHelper.GetItemValue(protrolSoftware, CUSTOMER_UPDATE_PROTROL_SOFTWARE_USER, ref customer_Update_Protrol_Software_User);
                    XmlHelper.GetItemValue(protrolSoftware, CUSTOMER_UPDATE_PROTROL_SOFTWARE_PASS, ref customer_Update_Protrol_Software_Pass);
                }
                XmlNode protrolFormula = rootNode.SelectSingleNode("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROTROL + CUSTOMER_UPDATE_PROTROL_FORMULA);
                if (protrolFormula != null)
                {
                    XmlHelper.GetItemValue(protrolFormula, CUSTOMER_UPDATE_PROTROL_FORMULA_ADDRESS, ref customer_Update_Protrol_Formula_Address);
                    XmlHelper.GetItemValue(protrolFormula, CUSTOMER_UPDATE_PROTROL_FORMULA_USER, ref customer_Update_Protrol_Formula_User);
                    XmlHelper.GetItemValue(protrolFormula, CUSTOMER_UPDATE_PROTROL_FORMULA_PASS, ref customer_Update_Protrol_Formula_Pass);
                }
                // Use, Host, Port, User, Pass and Domain all come from one Proxy node. Port and
                // Use go through the int overload because their fields are ints.
                XmlNode updateProxy = rootNode.SelectSingleNode("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROXY);
                if (updateProxy != null)
                {
                    XmlHelper.GetItemValue(updateProxy, CUSTOMER_UPDATE_PROXY_USE, ref customer_Update_Proxy_Use);
                    XmlHelper.GetItemValue(updateProxy, CUSTOMER_UPDATE_PROXY_HOST, ref customer_Update_Proxy_Host);
                    XmlHelper.GetItemValue(updateProxy, CUSTOMER_UPDATE_PROXY_PORT, ref customer_Update_Proxy_Port);
                    XmlHelper.GetItemValue(updateProxy, CUSTOMER_UPDATE_PROXY_USER, ref customer_Update_Proxy_User);
                    XmlHelper.GetItemValue(updateProxy, CUSTOMER_UPDATE_PROXY_PASS, ref customer_Update_Proxy_Pass);
                    XmlHelper.GetItemValue(updateProxy, CUSTOMER_UPDATE_PROXY_DOMAIN, ref customer_Update_Proxy_Domain);
                }
            }
            catch 
            {
                throw new FailedReadConfigFileException(languageConfig.FailedReadConfigFile);
            }
        }

        public void GetPlanTaskConfig() 
        { 
        }
        #endregion

        /// <summary>
        /// 设置指定节点下子项的值,子项不存在时先创建
        /// </summary>
        private void SetItemValue(String valueNode, String valueItem, String valueKey)
        {
            try
            {
                // valueNode is an XPath relative to the root element, such as
                // Tint//Formula//InfoCan. If it matches nothing, the method returns without error:
                // the calling setter has already stored the new value in its field, but the
                // document, and so the file, keeps the old one.
                XmlElement rootNode = xmlApp.DocumentElement;
                XmlNode node = rootNode.SelectSingleNode(valueNode);
                if (node == null)
                    return;
                // node[valueItem] returns the first child element with that name, so an existing
                // item is reused. A missing item is created as an empty element and appended as
                // the last child of node before XmlHelper writes into it.
                if (node[valueItem] == null)
                {
                    XmlNode valueChildNode = xmlApp.CreateElement(valueItem);
                    node.AppendChild(valueChildNode);
                }
                // Only the in-memory document changes here. XmlSave has to run afterwards for the
                // value to reach disk.
                XmlHelper.SetItemValue(node, valueItem, valueKey);
            }
            catch
            {
                // Any exception, including one thrown inside XmlHelper, is replaced by
                // FailedSaveConfigFileException. At this point only the DOM is being changed.
                throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
            }
        }

        /// <summary>
        /// Int32 overload with the same steps as the string version. It differs only in which
        /// XmlHelper.SetItemValue overload receives the value.
        /// </summary>
        private void SetItemValue(String valueNode, String valueItem, Int32 valueKey)
        {
            try
            {
                XmlElement rootNode = xmlApp.DocumentElement;
                XmlNode node = rootNode.SelectSingleNode(valueNode);
                if (node == null)
                    return;
                if (node[valueItem] == null)
                {
                    XmlNode valueChildNode = xmlApp.CreateElement(valueItem);
                    node.AppendChild(valueChildNode);
                }
                XmlHelper.SetItemValue(node, valueItem, valueKey);
            }
            catch
            {
                throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
            }
        }

        /// <summary>
        /// Double overload with the same steps. Only Tint_Formula_InfoCan_Amount calls it.
        /// </summary>
        private void SetItemValue(String valueNode, String valueItem, Double valueKey)
        {
            try
            {
                XmlElement rootNode = xmlApp.DocumentElement;
                XmlNode node = rootNode.SelectSingleNode(valueNode);
                if (node == null)
                    return;
                if (node[valueItem] == null)
                {
                    XmlNode valueChildNode = xmlApp.CreateElement(valueItem);
                    node.AppendChild(valueChildNode);
                }
                XmlHelper.SetItemValue(node, valueItem, valueKey);
            }
            catch
            {
                throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
            }
        }
        
        /// <summary>
        /// Writes the whole document back to the constructor's path, overwriting the file, and
        /// includes every change the setters have made since loading. There is no try block here,
        /// so I/O errors reach the caller as the framework's own exceptions rather than
        /// FailedSaveConfigFileException.
        /// </summary>
        public void XmlSave() 
        {
            xmlApp.Save(nameXmlApp);
        }
        #endregion

        #region Properties
        #region Record
        /// <summary>
        /// Shows the pattern most properties below follow: the getter returns only the field, and
        /// the setter assigns the field first and then mirrors it into the document. If
        /// SetItemValue throws, the field keeps the new value while the document does not.
        /// </summary>
        public String Record_User_Name
        {
            get { return record_User_Name; }
            set
            {
                record_User_Name = value;
                SetItemValue("Record" + RECORD_USER, RECORD_USER_NAME, record_User_Name);
            }
        }
        #endregion

        #region General
        public String General_App_SoftVer
        {
            get { return general_App_SoftVer; }
            set
            {
                general_App_SoftVer = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_SOFTVER, general_App_SoftVer);
            }
        }

        /// <summary>
        /// CheckFontItem assigns this property, so the write into the document through this setter
        /// also happens there, followed by an immediate save.
        /// </summary>
        public String General_App_FontName
        {
            get { return general_App_FontName; }
            set
            {
                general_App_FontName = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_FONTNAME, general_App_FontName);
            }
        }

        /// <summary>
        /// Stored through the Int32 overload. CheckFontItem sets it together with the font name,
        /// using either 10 or ConfigurationMain.FontSize.
        /// </summary>
        public Int32 General_App_FontSize
        {
            get { return general_App_FontSize; }
            set
            {
                general_App_FontSize = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_FONTSIZE, general_App_FontSize);
            }
        }
        #region private Var
        /// <summary>
        /// No initializers here: the ints start at 0 and the strings at null until GetGeneralConfig
        /// reads them.
        /// </summary>
        private int general_Region_Date;
        private int general_Region_Time;
        private string general_Scr_FileName;
        private int general_Scr_SaverType;
        private int general_Scr_TimerWait_Count;
        private int general_Scr_TimerWait_PwdCheck;
        private string general_Scr_TimerWait_PwdScr;
        private string general_File_Path_Total;
        private string general_File_Path_Data;
        private string general_File_Pic_NameRun;
        private string general_File_Pic_NameMain;
        private int general_App_SoftRun;
        private int general_App_SoftClose;
        private int general_App_TrayIcon;
        private int general_App_DBCheck;
        private int general_App_Language;
        private int general_App_Module;
        #endregion
        /// <summary>
        /// NetWork
        /// </summary>
        public Int32 General_App_NetWork
        {
            get { return general_App_NetWork; }
            set
            {
                general_App_NetWork = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_NETWORK, general_App_NetWork);
            }
        }
        public Int32 General_App_ProgramNumber
        {
            get { return general_App_ProgramNumber; }
            set
            {
                general_App_ProgramNumber = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_PROGRAMNUMBER, general_App_ProgramNumber);
            }
        }

        /// <summary>
        /// Date and Time are ints, while Decimal, in the same Region node, is a string. Each goes
        /// through its matching SetItemValue overload.
        /// </summary>
        public int General_Region_Date
        {
            get { return general_Region_Date; }
            set
            {
                general_Region_Date = value;
                SetItemValue("General" + GENERAL_REGION, GENERAL_REGION_DATE, general_Region_Date);
            }
        }

        public int General_Region_Time
        {
            get { return general_Region_Time; }
            set
            {
                general_Region_Time = value;
                SetItemValue("General" + GENERAL_REGION, GENERAL_REGION_TIME, general_Region_Time);
            }
        }

        public String General_Region_Decimal
        {
            get { return general_Region_Decimal; }
            set
            {
                general_Region_Decimal = value;
                SetItemValue("General" + GENERAL_REGION, GENERAL_REGION_DECIMAL, general_Region_Decimal);
            }
        }

        /// <summary>
        /// Writes FileName under General//ScreenSaver. The Tint Formula node has its own FileName
        /// item, which this one never touches.
        /// </summary>
        public String General_Scr_FileName
        {
            get { return general_Scr_FileName; }
            set
            {
                general_Scr_FileName = value;
                SetItemValue("General" + GENERAL_SCR, GENERAL_SCR_FILENAME, general_Scr_FileName);
            }
        }

        public int General_Scr_SaverType
        {
            get { return general_Scr_SaverType; }
            set
            {
                general_Scr_SaverType = value;
                SetItemValue("General" + GENERAL_SCR, GENERAL_SCR_SAVERTYPE, general_Scr_SaverType);
            }
        }

        /// <summary>
        /// The setter writes through General//ScreenSaver//TimeWait, resolved from the root
        /// element. GetGeneralConfig finds TimeWait with a search over the whole document. Both
        /// resolve to the same node only while a single TimeWait element exists.
        /// </summary>
        public int General_Scr_TimerWait_Count
        {
            get { return general_Scr_TimerWait_Count; }
            set
            {
                general_Scr_TimerWait_Count = value;
                SetItemValue("General" + GENERAL_SCR + GENERAL_SCR_TW, GENERAL_SCR_TW_COUNT, general_Scr_TimerWait_Count);
            }
        }

        public int General_Scr_TimerWait_PwdCheck
        {
            get { return general_Scr_TimerWait_PwdCheck; }
            set
            {
                general_Scr_TimerWait_PwdCheck = value;
                SetItemValue("General" + GENERAL_SCR + GENERAL_SCR_TW, GENERAL_SCR_TW_PWDCHECK, general_Scr_TimerWait_PwdCheck);
            }
        }

        /// <summary>
        /// PwdScr is the only string item in TimeWait. Count and PwdCheck beside it are ints.
        /// </summary>
        public String General_Scr_TimerWait_PwdScr
        {
            get { return general_Scr_TimerWait_PwdScr; }
            set
            {
                general_Scr_TimerWait_PwdScr = value;
                SetItemValue("General" + GENERAL_SCR + GENERAL_SCR_TW, GENERAL_SCR_TW_PWDSCR, general_Scr_TimerWait_PwdScr);
            }
        }

        /// <summary>
        /// Writes under General//FilePath//Path. The reader reaches the same node with a
        /// document-wide //Path search.
        /// </summary>
        public String General_File_Path_Total
        {
            get { return general_File_Path_Total; }
            set
            {
                general_File_Path_Total = value;
                SetItemValue("General" + GENERAL_FILEPATH + GENERAL_FILEPATH_PATH, GENERAL_FILEPATH_PATH_TOTAL, general_File_Path_Total);
            }
        }

        public String General_File_Path_Data
        {
            get { return general_File_Path_Data; }
            set
            {
                general_File_Path_Data = value;
                SetItemValue("General" + GENERAL_FILEPATH + GENERAL_FILEPATH_PATH, GENERAL_FILEPATH_PATH_DATA, general_File_Path_Data);
            }
        }

        /// <summary>
        /// Writes under General//FilePath//Pic. The reader finds Pic with a document-wide search,
        /// so a second Pic element elsewhere in the file could be read in its place.
        /// </summary>
        public String General_File_Pic_NameRun
        {
            get { return general_File_Pic_NameRun; }
            set
            {
                general_File_Pic_NameRun = value;
                SetItemValue("General" + GENERAL_FILEPATH + GENERAL_FILEPATH_PIC, GENERAL_FILEPATH_PICUSTOMER_RUN, general_File_Pic_NameRun);
            }
        }

        public String General_File_Pic_NameMain
        {
            get { return general_File_Pic_NameMain; }
            set
            {
                general_File_Pic_NameMain = value;
                SetItemValue("General" + GENERAL_FILEPATH + GENERAL_FILEPATH_PIC, GENERAL_FILEPATH_PICUSTOMER_MAIN, general_File_Pic_NameMain);
            }
        }

        /// <summary>
        /// Writes SoftRun under the Application node. Until GetGeneralConfig runs, the field and
        /// this property return 0.
        /// </summary>
        public int General_App_SoftRun
        {
            get { return general_App_SoftRun; }
            set
            {
                general_App_SoftRun = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_SOFTRUN, general_App_SoftRun);
            }
        }

        public int General_App_SoftClose
        {
            get { return general_App_SoftClose; }
            set
            {
                general_App_SoftClose = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_SOFTCLOSE, general_App_SoftClose);
            }
        }

        public int General_App_TrayIcon
        {
            get { return general_App_TrayIcon; }
            set
            {
                general_App_TrayIcon = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_TRAYICON, general_App_TrayIcon);
            }
        }

        public int General_App_DBCheck
        {
            get { return general_App_DBCheck; }
            set
            {
                general_App_DBCheck = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_DBCHECK, general_App_DBCheck);
            }
        }


        /// <summary>
        /// Module here is the Application item. Tint_Dispense_Module writes a separate Module item
        /// under Tint//Dispense.
        /// </summary>
        public int General_App_Module
        {
            get { return general_App_Module; }
            set
            {
                general_App_Module = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_MODULE, general_App_Module);
            }
        }

        /// <summary>
        /// CheckFontItem reads this item straight into the same field when the font name is
        /// missing, so General_App_Language can change without this setter running.
        /// </summary>
        public int General_App_Language
        {
            get { return general_App_Language; }
            set
            {
                general_App_Language = value;
                SetItemValue("General" + GENERAL_APP, GENERAL_APP_LANGUAGE, general_App_Language);
            }
        }
        #endregion

        #region Tint
        /// <summary>
        /// The setter stores the value as given, zero or negative included. The fallback to 1000000
        /// is applied only when GetTintConfig reads the file again.
        /// </summary>
        public int Tint_Formula_MaxCanSize
        {
            get { return tint_Formula_MaxCanSize; } 
            set
            {
                tint_Formula_MaxCanSize = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_MAXCANSIZE, tint_Formula_MaxCanSize);
            }
        }
        /// <summary>
        /// FormulaCodeModel has no field initializer and reads as 0 until GetTintConfig fills it.
        /// </summary>
        public int Tint_Formula_FormulaCodeModel 
        {
            get { return tint_Formula_FormulaCodeModel; }
            set 
            {
                tint_Formula_FormulaCodeModel = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_FORMULACODEMODEL, tint_Formula_FormulaCodeModel);
            }
        }
        public int Tint_Formula_InputFormat
        {
            get { return tint_Formula_InputFormat; }
            set
            {
                tint_Formula_InputFormat = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_INPUTFORMAT, tint_Formula_InputFormat);
            }
        }
        /// <summary>
        /// InputMode starts at 1, while InputFormat above starts at 0. Both are direct items of
        /// Tint//Formula.
        /// </summary>
        public int Tint_Formula_InputMode
        {
            get { return tint_Formula_InputMode; }
            set
            {
                tint_Formula_InputMode = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_INPUTMODE, tint_Formula_InputMode);
            }
        }

        /// <summary>
        /// The path and file name are separate items in the Formula node. The path defaults to
        /// empty and the file name to Flink.dat, and the shown code never combines them.
        /// </summary>
        public String Tint_Formula_FlinkPath
        {
            get { return tint_Formula_FlinkPath; }
            set
            {
                tint_Formula_FlinkPath = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_FLINKPATH, tint_Formula_FlinkPath);
            }
        }

        public String Tint_Formula_FlinkFileName
        {
            get { return tint_Formula_FlinkFileName; }
            set
            {
                tint_Formula_FlinkFileName = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_FLINKFILENAME, tint_Formula_FlinkFileName);
            }
        }

        /// <summary>
        /// Writes PurgeInterval under Tint//Formula//InfoFormula. The default 72 stays in memory
        /// until GetTintConfig or this setter changes it.
        /// </summary>
        public int Tint_Formula_InfoFormula_PurgeInterval
        {
            get { return tint_Formula_InfoFormula_PurgeInterval; }
            set
            {
                tint_Formula_InfoFormula_PurgeInterval = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOFORMULA,
                    TINT_FORMULA_INFOFORMULA_PURGEINTERVAL, tint_Formula_InfoFormula_PurgeInterval);
            }
        }

        /// <summary>
        /// IsSplit and IsFormat are integer switches in the AmountFormat node. They start at 0,
        /// while UnitDisplay starts as ml and NameFormat as empty.
        /// </summary>
        public int Tint_Formula_AmountFormat_IsSplit
        {
            get { return tint_Formula_AmountFormat_IsSplit; }
            set
            {
                tint_Formula_AmountFormat_IsSplit = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_AMOUNTFORMAT, 
                    TINT_FORMULA_AMOUNTFORMAT_ISSPLIT, tint_Formula_AmountFormat_IsSplit);
            }
        }
        
        public String Tint_Formula_AmountFormat_UnitDisplay
        {
            get { return tint_Formula_AmountFormat_UnitDisplay; }
            set
            {
                tint_Formula_AmountFormat_UnitDisplay = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_AMOUNTFORMAT, TINT_FORMULA_AMOUNTFORMAT_UNITDISPLAY, tint_Formula_AmountFormat_UnitDisplay);
            }
        }

        public int Tint_Formula_AmountFormat_IsFormat
        {
            get { return tint_Formula_AmountFormat_IsFormat; }
            set
            {
                tint_Formula_AmountFormat_IsFormat = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_AMOUNTFORMAT, TINT_FORMULA_AMOUNTFORMAT_ISFORMAT, tint_Formula_AmountFormat_IsFormat);
            }
        }

        public String Tint_Formula_AmountFormat_NameFormat
        {
            get { return tint_Formula_AmountFormat_NameFormat; }
            set
            {
                tint_Formula_AmountFormat_NameFormat = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_AMOUNTFORMAT, TINT_FORMULA_AMOUNTFORMAT_NAMEFORMAT, tint_Formula_AmountFormat_NameFormat);
            }
        }

        /// <summary>
        /// Customer, Dispensed and Price under Export are integers that start at 1, 1 and 0
        /// respectively.
        /// </summary>
        public int Tint_Formula_Export_Customer
        {
            get { return tint_Formula_Export_Customer; }
            set
            {
                tint_Formula_Export_Customer = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_EXPORT, TINT_FORMULA_EXPORT_CUSTOMER, tint_Formula_Export_Customer);
            }
        }

        public int Tint_Formula_Export_Dispensed
        {
            get { return tint_Formula_Export_Dispensed; }
            set
            {
                tint_Formula_Export_Dispensed = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_EXPORT, TINT_FORMULA_EXPORT_DISPENSED, tint_Formula_Export_Dispensed);
            }
        }

        public int Tint_Formula_Export_Price
        {
            get { return tint_Formula_Export_Price; }
            set
            {
                tint_Formula_Export_Price = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_EXPORT, TINT_FORMULA_EXPORT_PRICE, tint_Formula_Export_Price);
            }
        }

        /// <summary>
        /// Holds an enum member name as text, defaulting to the name of ExportType.SourcePrice. Any
        /// string assigned here is written to the file unchecked.
        /// </summary>
        public String Tint_Formula_Export_Type 
        {
            get { return tint_Formula_Export_Type; }
            set 
            {
                tint_Formula_Export_Type = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_EXPORT, TINT_FORMULA_EXPORT_TYPE, tint_Formula_Export_Type);
            }
        }
        #region private Var
        /// <summary>
        /// Tint fields without initializers: each starts at 0 until GetTintConfig reads it.
        /// </summary>
        private int tint_Formula_InputFormat;
        private int tint_Formula_Default;
        private int tint_Formula_InfoDisplay;
        private int tint_Formula_Number;
        private int tint_Formula_FormulaCodeModel;
        private int tint_Formula_Export_Price;
        private int tint_Formula_InfoFormula_FormulaName;
        private int tint_Formula_InfoFormula_ProductSplit;
        private int tint_Formula_InfoFormula_BaseKind;
        private int tint_Formula_InfoFormula_ColorantShow;
        private int tint_Dispense_SmartPurge;
        private int tint_Drivers_CanPurge;
        private int tint_Drivers_BarCode;
        private int tint_Dispense_Module;
        private int tint_Dispense_Wait;
        private int tint_Dispense_PrintButton;
        private int tint_Dispense_PrintSelect;
        private int tint_Device_PortCom;
        private int tint_Device_Type;
        private int tint_Formula_AmountFormat_IsFormat;
        private int tint_Formula_AmountFormat_IsSplit;
        #endregion
        /// <summary>
        /// Default is a direct item of Tint//Formula. Its constant's name differs in letter case
        /// from the others, but its value is the element name Default.
        /// </summary>
        public int Tint_Formula_Default
        {
            get { return tint_Formula_Default; }
            set
            {
                tint_Formula_Default = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMUlA_DEFAULT, tint_Formula_Default);
            }
        }


        /// <summary>
        /// PrintButton, PrintLabel, PrintView and PrintSelect are separate integer items of
        /// Tint//Dispense. PrintLabel and PrintView start at 1, the other two at 0.
        /// </summary>
        public int Tint_Dispense_PrintButton
        {
            get { return tint_Dispense_PrintButton; }
            set
            {
                tint_Dispense_PrintButton = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_PRINTBUTTON, tint_Dispense_PrintButton);
            }
        }


        public int Tint_Dispense_PrintLabel
        {
            get { return tint_Dispense_PrintLabel; }
            set 
            {
                tint_Dispense_PrintLabel = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_PRINTLABEL, tint_Dispense_PrintLabel);
            }
        }

        public int Tint_Dispense_PrintView
        {
            get { return tint_Dispense_PrintView; }
            set
            {
                tint_Dispense_PrintView = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_PRINTVIEW, tint_Dispense_PrintView);
            }
        }

        public int Tint_Dispense_PrintSelect
        {
            get { return tint_Dispense_PrintSelect; }
            set
            {
                tint_Dispense_PrintSelect = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_PRINTSELECT, tint_Dispense_PrintSelect);
            }
        }

        public int Tint_Dispense_Barcode
        {
            get { return tint_Dispense_Barcode; }
            set 
            {
                tint_Dispense_Barcode = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_BARCODE, tint_Dispense_Barcode);
            }
        }

        public int Tint_Dispense_AutoSelect
        {
            get { return tint_Dispense_AutoSelect; }
            set
            {
                tint_Dispense_AutoSelect = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_AUTOSELECT, tint_Dispense_AutoSelect);
            }
        }

        public int Tint_Dispense_Back
        {
            get { return tint_Dispense_Back; }
            set
            {
                tint_Dispense_Back = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_BACK, tint_Dispense_Back);
            }
        }

        /// <summary>
        /// Writes Module under Tint//Dispense. It is a different item from the Application Module
        /// behind General_App_Module.
        /// </summary>
        public int Tint_Dispense_Module
        {
            get { return tint_Dispense_Module; }
            set
            {
                tint_Dispense_Module = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_MODULE, tint_Dispense_Module);
            }
        }

        /// <summary>
        /// Precision defaults to 4. It is written as an integer, and the shown code places no
        /// bounds on it.
        /// </summary>
        public int Tint_Formula_Precision
        {
            get { return tint_Formula_Precision; }
            set
            {
                tint_Formula_Precision = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_PRECISION, tint_Formula_Precision);
            }
        }

        /// <summary>
        /// Unit here is the Formula item, defaulting to ml. The InfoCan and InfoPrice groups hold
        /// their own Unit items.
        /// </summary>
        public String Tint_Formula_Unit
        {
            get { return tint_Formula_Unit; }
            set
            {
                tint_Formula_Unit = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_UNIT, tint_Formula_Unit);
            }
        }

        public int Tint_Formula_Number
        {
            get { return tint_Formula_Number; }
            set
            {
                tint_Formula_Number = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_NUMBER, tint_Formula_Number);
            }
        }

        public int Tint_Formula_InfoDisplay
        {
            get { return tint_Formula_InfoDisplay; }
            set
            {
                tint_Formula_InfoDisplay = value;
                SetItemValue("Tint" + TINT_FORMULA, TINT_FORMULA_INFODISPLAY, tint_Formula_InfoDisplay);
            }
        }

        /// <summary>
        /// The only Double property. A value such as 1.5 is written through the Double overload of
        /// SetItemValue to item Amount of Tint//Formula//InfoCan.
        /// </summary>
        public Double Tint_Formula_InfoCan_Amount
        {
            get { return tint_Formula_InfoCan_Amount; }
            set
            {
                tint_Formula_InfoCan_Amount = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOCAN, TINT_FORMULA_INFOCAN_AMOUNT, tint_Formula_InfoCan_Amount);
            }
        }

        public String Tint_Formula_InfoCan_Unit
        {
            get { return tint_Formula_InfoCan_Unit; }
            set
            {
                tint_Formula_InfoCan_Unit = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOCAN, TINT_FORMULA_INFOCAN_UNIT, tint_Formula_InfoCan_Unit);
            }
        }

        public String Tint_Formula_InfoPrice_Sign
        {
            get { return tint_Formula_InfoPrice_Sign; }
            set
            {
                tint_Formula_InfoPrice_Sign = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_SIGN, tint_Formula_InfoPrice_Sign);
            }
        }

        public String Tint_Formula_InfoPrice_Unit
        {
            get { return tint_Formula_InfoPrice_Unit; }
            set
            {
                tint_Formula_InfoPrice_Unit = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_UNIT, tint_Formula_InfoPrice_Unit);
            }
        }

        /// <summary>
        /// Stores a price display enum name as text. The default comes from
        /// PriceDisplayType.Principal, and GetTintConfig may replace it with any string found in
        /// the file.
        /// </summary>
        public String Tint_Formula_InfoPrice_Display
        {
            get { return tint_Formula_InfoPrice_Display; }
            set
            {
                tint_Formula_InfoPrice_Display = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_DISPLAY, tint_Formula_InfoPrice_Display);
            }
        }

        public int Tint_Formula_InfoPrice_Shortcut
        {
            get { return tint_Formula_InfoPrice_Shortcut; }
            set
            {
                tint_Formula_InfoPrice_Shortcut = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_SHORTCUT, tint_Formula_InfoPrice_Shortcut);
            }
        }

        public int Tint_Formula_InfoPrice_Button
        {
            get { return tint_Formula_InfoPrice_Button; }
            set
            {
                tint_Formula_InfoPrice_Button = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_BUTTON, tint_Formula_InfoPrice_Button);
            }
        }

        public int Tint_Formula_InfoPrice_Price
        {
            get { return tint_Formula_InfoPrice_Price; }
            set
            {
                tint_Formula_InfoPrice_Price = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_PRICE, tint_Formula_InfoPrice_Price);
            }
        }

        public int Tint_Formula_InfoPrice_Discount
        {
            get { return tint_Formula_InfoPrice_Discount; }
            set
            {
                tint_Formula_InfoPrice_Discount = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_DISCOUNT, tint_Formula_InfoPrice_Discount);
            }
        }

        public int Tint_Formula_InfoPrice_Comment
        {
            get { return tint_Formula_InfoPrice_Comment; }
            set
            {
                tint_Formula_InfoPrice_Comment = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_COMMENT, tint_Formula_InfoPrice_Comment);
            }
        }

        /// <summary>
        /// Holds the name of a PriceType member, defaulting to CompletedRate. It shares the element
        /// name Type with the Export group but lives under InfoPrice.
        /// </summary>
        public String Tint_Formula_InfoPrice_Type
        {
            get { return tint_Formula_InfoPrice_Type; }
            set
            {
                tint_Formula_InfoPrice_Type = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOPRICE, TINT_FORMULA_INFOPRICE_TYPE, tint_Formula_InfoPrice_Type);
            }
        }

        /// <summary>
        /// The InfoFormula properties all write under Tint//Formula//InfoFormula. Only Collection,
        /// StayInterval and PurgeInterval have non-zero defaults.
        /// </summary>
        public int Tint_Formula_InfoFormula_FormulaName
        {
            get { return tint_Formula_InfoFormula_FormulaName; }
            set
            {
                tint_Formula_InfoFormula_FormulaName = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOFORMULA,
                    TINT_FORMULA_INFOFORMULA_FORMULANAME,
                    tint_Formula_InfoFormula_FormulaName);
            }
        }

        public int Tint_Formula_InfoFormula_ProductSplit
        {
            get { return tint_Formula_InfoFormula_ProductSplit; }
            set
            {
                tint_Formula_InfoFormula_ProductSplit = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOFORMULA,
                    TINT_FORMULA_INFOFORMULA_PRODUCTSPLIT,
                    tint_Formula_InfoFormula_ProductSplit);
            }
        }

        public int Tint_Formula_InfoFormula_Collection
        {
            get { return tint_Formula_InfoFormula_Collection; }
            set
            {
                tint_Formula_InfoFormula_Collection = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOFORMULA,
                    TINT_FORMULA_INFOFORMULA_COLLECTION,
                    tint_Formula_InfoFormula_Collection);
            }
        }

        public int Tint_Formula_InfoFormula_BaseKind
        {
            get { return tint_Formula_InfoFormula_BaseKind; }
            set
            {
                tint_Formula_InfoFormula_BaseKind = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOFORMULA,
                    TINT_FORMULA_INFOFORMULA_BASEKIND,
                    tint_Formula_InfoFormula_BaseKind);
            }
        }


        public int Tint_Formula_InfoFormula_ColorantShow
        {
            get { return tint_Formula_InfoFormula_ColorantShow; }
            set
            {
                tint_Formula_InfoFormula_ColorantShow = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOFORMULA,
                    TINT_FORMULA_INFOFORMULA_COLORANTSHOW,
                    tint_Formula_InfoFormula_ColorantShow);
            }
        }

        public int Tint_Formula_InfoFormula_StayInterval
        {
            get { return tint_Formula_InfoFormula_StayInterval; }
            set
            {
                tint_Formula_InfoFormula_StayInterval = value;
                SetItemValue("Tint" + TINT_FORMULA + TINT_FORMULA_INFOFORMULA,
                    TINT_FORMULA_INFOFORMULA_STAYINTERVAL,
                    tint_Formula_InfoFormula_StayInterval);
            }
        }

        /// <summary>
        /// Wait and SmartPurge start at 0 and are written as integers under Tint//Dispense.
        /// </summary>
        public int Tint_Dispense_Wait
        {
            get { return tint_Dispense_Wait; }
            set
            {
                tint_Dispense_Wait = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_WAIT, tint_Dispense_Wait);
            }
        }

        public int Tint_Dispense_SmartPurge
        {
            get { return tint_Dispense_SmartPurge; }
            set
            {
                tint_Dispense_SmartPurge = value;
                SetItemValue("Tint" + TINT_DISPENSE, TINT_DISPENSE_SMARTPURGE, tint_Dispense_SmartPurge);
            }
        }

        public int Tint_Drivers_CanPurge
        {
            get { return tint_Drivers_CanPurge; }
            set 
            {
                tint_Drivers_CanPurge = value;
            }
        }

        /// <summary>
        /// PortCom is stored as an integer under Tint//Device. The shown code does not turn it into
        /// a port name.
        /// </summary>
        public int Tint_Device_PortCom
        {
            get { return tint_Device_PortCom; }
            set
            {
                tint_Device_PortCom = value;
                SetItemValue("Tint" + TINT_DEVICE, TINT_DEVICE_PORTCOM, tint_Device_PortCom);
            }
        }

        /// <summary>
        /// Model defaults to A4 and Interface to the fixed interface string above. Both are written
        /// as text under Tint//Device.
        /// </summary>
        public String Tint_Device_Model
        {
            get { return tint_Device_Model; }
            set
            {
                tint_Device_Model = value;
                SetItemValue("Tint" + TINT_DEVICE, TINT_DEVICE_MODEL, tint_Device_Model);
            }
        }

        public int Tint_Device_Type
        {
            get { return tint_Device_Type; }
            set
            {
                tint_Device_Type = value;
                SetItemValue("Tint" + TINT_DEVICE, TINT_DEVICE_TYPE, tint_Device_Type);
            }
        }

        public String Tint_Device_Interface
        {
            get { return tint_Device_Interface; }
            set
            {
                tint_Device_Interface = value;
                SetItemValue("Tint" + TINT_DEVICE, TINT_DEVICE_INTERFACE, tint_Device_Interface);
            }
        }

        public int Tint_Device_IsRun
        {
            get { return tint_Device_IsRun; }
            set
            {
                tint_Device_IsRun = value;
                SetItemValue("Tint" + TINT_DEVICE, TINT_DEVICE_ISRUN, tint_Device_IsRun);
            }
        }

        public String Tint_Device_DriverFile
        {
            get { return tint_Device_DriverFile; }
            set
            {
                tint_Device_DriverFile = value;
                SetItemValue("Tint" + TINT_DEVICE, TINT_DEVICE_DRIVERFILE, tint_Device_DriverFile);
            }
        }

        /// <summary>
        /// ForceClose defaults to 10 and is written as an integer under Tint//Device.
        /// </summary>
        public int Tint_Device_ForceClose
        {
            get { return tint_Device_ForceClose; }
            set
            {
                tint_Device_ForceClose = value;
                SetItemValue("Tint" + TINT_DEVICE, TINT_DEVICE_FORCECLOSE, tint_Device_ForceClose);
            }
        }
        #endregion

        #region Customer
        /// <summary>
        /// Client items live under Customer//Client. IsCpu starts at 1, IsNet at 0 and Name at FM.
        /// </summary>
        public int Customer_Client_IsCpu
        {
            get { return customer_Client_IsCpu; }
            set
            {
                customer_Client_IsCpu = value;
                SetItemValue("Customer" + CUSTOMER_CLIENT, CUSTOMER_CLIENT_ISCPU, customer_Client_IsCpu);
            }
        }

        public int Customer_Client_IsNet
        {
            get { return customer_Client_IsNet; }
            set
            {
                customer_Client_IsNet = value;
                SetItemValue("Customer" + CUSTOMER_CLIENT, CUSTOMER_CLIENT_ISNET, customer_Client_IsNet);
            }
        }

        public String Customer_Client_Name
        {
            get { return customer_Client_Name; }
            set
            {
                customer_Client_Name = value;
                SetItemValue("Customer" + CUSTOMER_CLIENT, CUSTOMER_CLIENT_NAME, customer_Client_Name);
            }
        }

        /// <summary>
        /// Writes under Customer//User, not Record//User. Record_User_Name is a separate setting
        /// with its own node.
        /// </summary>
        public String Customer_User_Name
        {
            get { return customer_User_Name; }
            set
            {
                customer_User_Name = value;
                SetItemValue("Customer" + CUSTOMER_USER, CUSTOMER_USER_NAME, customer_User_Name);
            }
        }

        public String Customer_User_Pass
        {
            get { return customer_User_Pass; }
            set
            {
                customer_User_Pass = value;
                SetItemValue("Customer" + CUSTOMER_USER, CUSTOMER_USER_PASS, customer_User_Pass);
            }
        }

        /// <summary>
        /// The Shop properties all write under Customer//Shop. The same item name Name is used here
        /// and under Client and User, each in its own node.
        /// </summary>
        public String Customer_Shop_Code
        {
            get { return customer_Shop_Code; }
            set
            {
                customer_Shop_Code = value;
                SetItemValue("Customer" + CUSTOMER_SHOP, CUSTOMER_SHOP_CODE, customer_Shop_Code);
            }
        }

        public String Customer_Shop_Name
        {
            get { return customer_Shop_Name; }
            set
            {
                customer_Shop_Name = value;
                SetItemValue("Customer" + CUSTOMER_SHOP, CUSTOMER_SHOP_NAME, customer_Shop_Name);
            }
        }

        public String Customer_Shop_Phone
        {
            get { return customer_Shop_Phone; }
            set
            {
                customer_Shop_Phone = value;
                SetItemValue("Customer" + CUSTOMER_SHOP, CUSTOMER_SHOP_PHONE, customer_Shop_Phone);
            }
        }

        public String Customer_Shop_Address
        {
            get { return customer_Shop_Address; }
            set
            {
                customer_Shop_Address = value;
                SetItemValue("Customer" + CUSTOMER_SHOP, CUSTOMER_SHOP_ADDRESS, customer_Shop_Address);
            }
        }

        public String Customer_Shop_ContactPerson
        {
            get { return customer_Shop_ContactPerson; }
            set
            {
                customer_Shop_ContactPerson = value;
                SetItemValue("Customer" + CUSTOMER_SHOP, CUSTOMER_SHOP_CONTACTPERSON, customer_Shop_ContactPerson);
            }
        }

        public String Customer_Shop_PersonPhone
        {
            get { return customer_Shop_PersonPhone; }
            set
            {
                customer_Shop_PersonPhone = value;
                SetItemValue("Customer" + CUSTOMER_SHOP, CUSTOMER_SHOP_PERSONPHONE, customer_Shop_PersonPhone);
            }
        }

        public String Customer_Shop_Number
        {
            get { return customer_Shop_Number; }
            set
            {
                customer_Shop_Number = value;
                SetItemValue("Customer" + CUSTOMER_SHOP, CUSTOMER_SHOP_NUMBER, customer_Shop_Number);
            }
        }

        public String Customer_Shop_Contact
        {
            get { return customer_Shop_Contact; }
            set
            {
                customer_Shop_Contact = value;
                SetItemValue("Customer" + CUSTOMER_SHOP, CUSTOMER_SHOP_CONTACT, customer_Shop_Contact);
            }
        }

        public int Customer_Update_Manual
        {
            get { return customer_Update_Manual; }
            set
            {
                customer_Update_Manual = value;
                // The Update group is written by these setters and read back by
                // GetCustomerConfig.
                SetItemValue("Customer" + CUSTOMER_UPDATE, CUSTOMER_UPDATE_MANUAL, customer_Update_Manual);
            }
        }

        /// <summary>
        /// If the file has no DateTime element below Customer's Update node, SetItemValue finds no
        /// node and the value is kept only in memory. GetCustomerConfig then leaves the field at 0
        /// on the next read.
        /// </summary>
        public int Customer_Update_DateTime_Inteval
        {
            get { return customer_Update_DateTime_Inteval; }
            set
            {
                customer_Update_DateTime_Inteval = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_DT, CUSTOMER_UPDATE_DT_INTEVAL, customer_Update_DateTime_Inteval);
            }
        }

        public int Customer_Update_DateTime_Timer
        {
            get { return customer_Update_DateTime_Timer; }
            set
            {
                customer_Update_DateTime_Timer = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_DT, CUSTOMER_UPDATE_DT_TIMER, customer_Update_DateTime_Timer);
            }
        }

        /// <summary>
        /// Software and Formula URLs are separate items of the Customer//Update//Url node. Both
        /// start empty.
        /// </summary>
        public String Customer_Update_Url_Software
        {
            get { return customer_Update_Url_Software; }
            set
            {
                customer_Update_Url_Software = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_URL, CUSTOMER_UPDATE_URL_SOFTWARE, customer_Update_Url_Software);
            }
        }

        public String Customer_Update_Url_Formula
        {
            get { return customer_Update_Url_Formula; }
            set
            {
                customer_Update_Url_Formula = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_URL, CUSTOMER_UPDATE_URL_FORMULA, customer_Update_Url_Formula);
            }
        }

        /// <summary>
        /// A plain property: it only swaps the StringBuilder reference and touches no XML. The
        /// caller shares the instance it assigns, so later edits to that builder show through the
        /// getter.
        /// </summary>
        public StringBuilder Customer_ShortCut_Term_Name
        {
            get { return customer_ShortCut_Term_Name; }
            set { customer_ShortCut_Term_Name = value; }
        }

        /// <summary>
        /// 获取或设置软件升级方案的URL
        /// </summary>
        public String Customer_Update_Protrol_Software_Address
        {
            get { return customer_Update_Protrol_Software_Address; }
            set
            {
                customer_Update_Protrol_Software_Address = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE +
                        CUSTOMER_UPDATE_PROTROL +
                        CUSTOMER_UPDATE_PROTROL_SOFTWARE,
                        CUSTOMER_UPDATE_PROTROL_SOFTWARE_ADDRESS,
                        customer_Update_Protrol_Software_Address);
            }
        }

        /// <summary>
        /// 获取或设置软件升级方案的用户
        /// </summary>
        public String Customer_Update_Protrol_Software_User
        {
            get { return customer_Update_Protrol_Software_User; }
            set
            {
                customer_Update_Protrol_Software_User = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE +
                    CUSTOMER_UPDATE_PROTROL +
                    CUSTOMER_UPDATE_PROTROL_SOFTWARE,
                    CUSTOMER_UPDATE_PROTROL_SOFTWARE_USER,
                    customer_Update_Protrol_Software_User);
            }
        }

        /// <summary>
        /// 获取或设置软件升级方案的口令
        /// </summary>
        public string Customer_Update_Protrol_Software_Pass
        {
            get { return customer_Update_Protrol_Software_Pass; }
            set
            {
                customer_Update_Protrol_Software_Pass = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE +
                        CUSTOMER_UPDATE_PROTROL +
                        CUSTOMER_UPDATE_PROTROL_SOFTWARE,
                        CUSTOMER_UPDATE_PROTROL_SOFTWARE_PASS,
                        customer_Update_Protrol_Software_Pass);
            }
        }

        /// <summary>
        /// 获取或设置配方升级方案的URL
        /// </summary>
        public String Customer_Update_Protrol_Formula_Address
        {
            get { return customer_Update_Protrol_Formula_Address; }
            set
            {
                customer_Update_Protrol_Formula_Address = value;
                // The formula credentials use the same item names as the software ones. Only the
                // last path step, Formula instead of Software, decides which node is written.
                SetItemValue("Customer" + CUSTOMER_UPDATE +
                    CUSTOMER_UPDATE_PROTROL +
                    CUSTOMER_UPDATE_PROTROL_FORMULA,
                    CUSTOMER_UPDATE_PROTROL_FORMULA_ADDRESS,
                    customer_Update_Protrol_Formula_Address);
            }
        }

        /// <summary>
        /// 获取或设置配方升级方案的用户
        /// </summary>
        public String Customer_Update_Protrol_Formula_User
        {
            get { return customer_Update_Protrol_Formula_User; }
            set
            {
                customer_Update_Protrol_Formula_User = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE +
                    CUSTOMER_UPDATE_PROTROL +
                    CUSTOMER_UPDATE_PROTROL_FORMULA,
                    CUSTOMER_UPDATE_PROTROL_FORMULA_USER,
                    customer_Update_Protrol_Formula_User);
            }
        }

        /// <summary>
        /// 获取或设置配方升级方案的口令
        /// </summary>
        public string Customer_Update_Protrol_Formula_Pass
        {
            get { return customer_Update_Protrol_Formula_Pass; }
            set
            {
                customer_Update_Protrol_Formula_Pass = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE +
                        CUSTOMER_UPDATE_PROTROL +
                        CUSTOMER_UPDATE_PROTROL_FORMULA,
                        CUSTOMER_UPDATE_PROTROL_FORMULA_PASS,
                        customer_Update_Protrol_Formula_Pass);
            }
        }

        /// <summary>
        /// Use is an integer switch that starts at 0. Host, Port, User, Pass and Domain sit beside
        /// it in Customer//Update//Proxy.
        /// </summary>
        public int Customer_Update_Proxy_Use
        {
            get { return customer_Update_Proxy_Use; }
            set
            {
                customer_Update_Proxy_Use = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROXY, CUSTOMER_UPDATE_PROXY_USE, customer_Update_Proxy_Use);
            }
        }

        public String Customer_Update_Proxy_Host
        {
            get { return customer_Update_Proxy_Host; }
            set
            {
                customer_Update_Proxy_Host = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROXY, CUSTOMER_UPDATE_PROXY_HOST, customer_Update_Proxy_Host);
            }
        }

        /// <summary>
        /// Setting it when the file has no Customer//Update//Proxy node changes only the field,
        /// because SetItemValue finds no node and returns.
        /// </summary>
        public int Customer_Update_Proxy_Port
        {
            get { return customer_Update_Proxy_Port; }
            set
            {
                customer_Update_Proxy_Port = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROXY, CUSTOMER_UPDATE_PROXY_PORT, customer_Update_Proxy_Port);
            }
        }

        public String Customer_Update_Proxy_User
        {
            get { return customer_Update_Proxy_User; }
            set
            {
                customer_Update_Proxy_User = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROXY, CUSTOMER_UPDATE_PROXY_USER, customer_Update_Proxy_User);
            }
        }

        public String Customer_Update_Proxy_Pass
        {
            get { return customer_Update_Proxy_Pass; }
            set
            {
                customer_Update_Proxy_Pass = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROXY, CUSTOMER_UPDATE_PROXY_PASS, customer_Update_Proxy_Pass);
            }
        }

        public String Customer_Update_Proxy_Domain
        {
            get { return customer_Update_Proxy_Domain; }
            set
            {
                customer_Update_Proxy_Domain = value;
                SetItemValue("Customer" + CUSTOMER_UPDATE + CUSTOMER_UPDATE_PROXY, CUSTOMER_UPDATE_PROXY_DOMAIN, customer_Update_Proxy_Domain);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 2007.04.23添加 
        /// 用于在要保存xml文件或数据库中列值是0的情况下,检查是否字体或字号是否漏填
        /// </summary>
        public bool CheckFontItem()
        {
            // Uses the bool returned by XmlHelper.GetItemValue to tell whether FontName could be
            // read. The same call reads the name into general_App_FontName.
            XmlElement rootNode = xmlApp.DocumentElement;
            XmlNode generalApp = rootNode.SelectSingleNode("General" + GENERAL_APP);
            bool fontNameCheck = XmlHelper.GetItemValue(generalApp, GENERAL_APP_FONTNAME, ref general_App_FontName);
            if (!fontNameCheck)
            {

                // Language is read straight into the field, bypassing its setter, only to choose
                // which fallback font to use.
                XmlHelper.GetItemValue(generalApp, GENERAL_APP_LANGUAGE, ref general_App_Language);
                // Language value 4 gets a fixed font name with size 10. Every other value takes
                // ConfigurationMain.FontName and ConfigurationMain.FontSize.
                if (general_App_Language == 4)
                {
                    // Setting through the properties rather than the fields makes SetItemValue add
                    // FontName and FontSize to the Application node when they are missing, so the
                    // next check can find them.
                    General_App_FontName = "微软雅黑";
                    General_App_FontSize = 10;
                }
                else
                {
                    General_App_FontName = ConfigurationMain.FontName;
                    General_App_FontSize = ConfigurationMain.FontSize;
                }
                // Saved immediately, unlike ordinary setters, which wait for XmlSave. Any other
                // pending setter changes in the document are written in the same save.
                xmlApp.Save(nameXmlApp);
            }
            // Returns the original result: false means defaults were just applied and saved, and
            // true means a font name was read and nothing was written.
            return fontNameCheck;
        }
    }
}
