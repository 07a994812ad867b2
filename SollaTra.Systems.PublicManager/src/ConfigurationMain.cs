using System;
using System.Text;
using System.Management; //程序集必须手动添加
using System.IO;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;


namespace SollaTra.Systems.PublicManager
{
    /// <summary>
    /// 项目常规配置
    /// </summary>
    public class ConfigurationMain
    {
        #region 程序集变量
#if x64
        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        internal static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder lpszPath);
#else
        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        internal static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder lpszPath);
#endif

        private const int CSIDL_COMMON_PROGRAMS = 0x17;

        public static string SqlServerName = "Data Source = ";
        public static string SqlUserName = "User ID = ";
        public static string SqlUserPwd = "Password = ";

        public static string DBNameStandard = "SollatraStandard";//标准配方数据库
        public static string DBNameCustomer = "SollatraCustomer";//客户配方数据库
        public static string DBNameDispensed = "SollatraDispensed";

        public static string VersionFile = "SollaTra.Version.dll";//检索版本号的程序集

        //设置文件路径
        private static string setPath = @"\Config";
        private static string shortcutSetPath = @"\ShortCut.xml";
        private static string applicationSetPath = @"\Application.xml";
        private static string networkSetPath = @"\Network.xml";
        private static string baseSetPath = @"\Base.xml";
        private static string dataBaseSetPath = @"\Database.xml";
        private static string userSetPath = @"\User.xml";
        private static string driverSetPath = @"\Driver.xml";
        private static string scaleInfoSetPath = @"\Scale";
        private static string schemeTaskSetPath = @"\SchemeTask.xml";
        private static string baseTaskSetPath = @"\BaseTask.xml";
        private static string calibratorSetPaht = @"\CalibratorConfig.xml";
        private static string labelSetPath = @"\Labels.xml";
        private static string appConfigFile = @"\App.Config";
        private static string programSetPath = @"\ProgramConfig.xml";
        private static string uDiskSetPath = @"\UDiskConfig.xml";
        private static string wcfSetFile = @"\supp.aa";
        private static string formulaTypeFile = @"\FormulaType.xml";

        private static string limitClient = @"\SollaTra.Systems.Conn.dll";
        private static string apppath = @"\Bin";      

        private static string labelConvertPath = @"\Converts\";
        private static string labelSavePath = @"\Labels\";
        private static string imagesPath = @"\Images\";
        private static string backGroundImagesPath = @"Back\ColorExpert.html";
        private static string splashGroundImagesPath = @"Back\Splash.jpg";
        private static string mainGroundImagesPath = @"Back\MainLogo.png";
        private static string dispenserPath = @"\Dispenser";
        private static string backupPath = @"\Backup\ColorExpert";

        private static string backupFull = @"\BakInstallFile.exe";
        private static string restoreFull = @"\ResInstallFiles.exe";
        private static string saveDispensedFormulaPath = @"\temp\DispensedFormula\";
        private static string dataBasePath = @"\Data\";
        private static string languagePath = @"\Language";
        private static string logPath = @"\log";

        public static string UnitFormatFileType = ".sanu";
        private static string unitFormatFilePath = @"\Formats\";

        //开始菜单和桌面快捷方式
        private static string shortCutName = @"\Initialize Color Expert 2.0.lnk";
        private static string destopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        private static string startMenuCurUserPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs);

        public static string[] ListDateFormat = new string[3] { "Windows", "dd-MM-yyyy", "yyyy/MM/dd" };
        public static string[] ListTimeFormat = new string[3] { "Windows", "hh:mm am/pm", "HH:mm:ss" };

        //驱动类型扩展名
        public static string DriverFileType = ".CCA";
        //自动更新EXE名
        public static string SoftwareUpdateExeName = "AutoUpdate.exe";
        //软件授权，更新保存后的ZIP名
        public static string UDiskAuthZipName = "SuDisk.dat";
        public static string UDiskUpdateZipName = "UDiskUpdate.dat";
        public static string UDiskUpdateUnZipName = "UDiskUpdate.exe";
        #endregion

        //数据处理方式
        //ADO
        public static int DataAccessType = 0;

        //小数点
        public static string TypeDecimal = "Windows";

        //查询数量
        public static int PageSize = 100;

        #region 语言
        //语言ID
        public static int LanguageID = 0;
        #endregion 
        
        #region 字体
		//字体
        public static String FontName = "Microsoft Sans Serif";
        public static Int32 FontSize = 9;
        #endregion
        //语言工程名称
        public static string LanguageProjectDispense = "Dispense";

        public static string LanguageProjectDriver = "Driver";

        public static string LanguageProjectJob = "Job";

        public static string LanguageProjectPeriphery = "Periphery";

        //语言单元名称
        public static string LanguageUnitForm = "Forms";

        public static string LanguageUnitUnit = "Units";
        #region 命令行启动注入参数
        //命令行启动注入参数
        public static string CommandLine = "";
        #endregion
        #region 启动备份（还原）程序
        //启动备份（还原）程序
        public static bool BackUpSystem = false;
        public static bool RestoreSystem = false;
        #endregion
        #region 启动驱动更新
        //是否启动驱动更新
        public static bool DriverEnabled = false;
        #endregion
        #region 根据应用程序启动路径获取 设置文件路径
        /// <summary>
        /// 根据软件执行路径 获取 应用程序设置文件路径
        /// </summary>
        public static string ProgramSetPath
        {
            get { return AppStartPath + setPath + programSetPath; }
        }
        /// <summary>
        /// 根据软件执行路径 获取 配置文件目录
        /// </summary>
        public static string ConfigSetPath
        {
            get { return AppStartPath + setPath; }
        }
        /// <summary>
        /// 根据软件执行路径 获取 UDisk程序的设置文件路径
        /// </summary>
        public static string UDiskSetPath
        {
            get
            {
                return AppStartPath + setPath + uDiskSetPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 保存单位转换文件路径
        /// </summary>
        public static string UnitFormatFilePath
        {
            get { return AppStartPath + unitFormatFilePath; }
        }

        /// <summary>
        /// 根据软件执行路径 获取 限制客户端配置文件的路径
        /// </summary>
        public static string LimitClient
        {
            get
            {
                return AppStartPath + apppath + limitClient;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 标签转换文件路径
        /// </summary>
        public static string LabelConvertPath
        {
            get { return AppStartPath + labelConvertPath; }
        }
        /// <summary>
        /// 根据软件执行路径 获取 配方类型文件路径
        /// </summary>
        public static string FormulaTypeFile
        {
            get { return AppStartPath + setPath + formulaTypeFile; }
        }
        /// <summary>
        /// 根据软件执行路径 获取 WCF服务连接文件路径
        /// </summary>
        public static string WcfSetFile
        {
            get { return AppStartPath + setPath + wcfSetFile; }
        }
        /// <summary>
        /// 根据软件执行路径 获取 程序设置文件路径
        /// </summary>
        public static string AppConfigFile
        {
            get {
                string a = AppStartPath + setPath + appConfigFile;

                if (!File.Exists(a))
                    a = Application.ExecutablePath + ".config";//启动路径中的设置文件

                return a;
            }
        }
        /// <summary>
        /// 桌面快捷方式路径
        /// </summary>
        public static string DestopPath
        {
            get { return destopPath + shortCutName; }
        }
        /// <summary>
        /// 根据软件执行路径 获取 图标快捷方式设置文件路径
        /// </summary>
        public static string ShortcutSetPath
        {
            get
            {
                return AppStartPath + setPath + shortcutSetPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 标签保存路径
        /// </summary>
        public static string LabelSavePath
        {
            get
            {
                string a = AppStartPath + labelSavePath + LanguageID.ToString() + @"\";
                if (!Directory.Exists(a))
                    a = AppStartPath + labelSavePath + @"1033\";

                return a;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 打印标签设置文件路径
        /// </summary>
        public static string LabelSetPath
        {
            get
            {
                return AppStartPath + setPath + labelSetPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 保存生成的配方文件的路径
        /// </summary>
        public static string SaveDispensedFormulaPath
        {
            get
            {
                return AppStartPath + saveDispensedFormulaPath;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 开始菜单中的快捷方式路径
        /// </summary>
        public static string StartMenuAllUsersPath
        {
            get
            {
                StringBuilder startMenuAllUsersPath = new StringBuilder(260);

                SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_PROGRAMS, IntPtr.Zero, 0, startMenuAllUsersPath);

                return startMenuAllUsersPath.ToString() + @"\Color Expert 2.0" + shortCutName;
            }
        }
        /// <summary>
        /// 获得当前用户开始菜单Programs的目录
        /// </summary>
        public static string StartMenuCurUserPath
        {
            get
            {
                return startMenuCurUserPath + @"\Color Expert 2.0" + shortCutName;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 备份程序路径
        /// </summary>
        public static string BackupFull
        {
            get
            {
                return AppStartPath + apppath + backupFull;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 还原程序路径
        /// </summary>
        public static string RestoreFull
        {
            get
            {
                return AppStartPath + apppath + restoreFull;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 应用程序配置文件路径
        /// </summary>
        public static string ApplicationSetPath
        {
            get
            {
                return AppStartPath + setPath + applicationSetPath;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 通讯配置文件路径
        /// </summary>
        public static string NetworkSetPath
        {
            get
            {
                return AppStartPath + setPath + networkSetPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 调色任务方案配置文件路径
        /// </summary>
        public static string SchemeTaskSetPath
        {
            get
            {
                return AppStartPath + setPath + schemeTaskSetPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 调色任务计划配置文件路径
        /// </summary>
        public static string BaseTaskSetPath
        {
            get
            {
                return AppStartPath + setPath + baseTaskSetPath;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 基常规本配置文件路径
        /// </summary>
        public static string BaseSetPath
        {
            get
            {
                return AppStartPath + setPath + baseSetPath;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 数据库配置文件路径
        /// </summary>
        public static string DataBaseSetPath
        {
            get
            {
                return AppStartPath + setPath + dataBaseSetPath;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 用户设置文件路径
        /// </summary>
        public static string UserSetPath
        {
            get
            {
                return AppStartPath + setPath + userSetPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 驱动配置文件路径
        /// </summary>
        public static string DriverSetPath
        {
            get
            {
                return AppStartPath + setPath + driverSetPath;
            }
        }

        /// <summary>
        /// 根据软件执行路径 获取 秤信息路径
        /// </summary>
        public static string ScaleInfoSetPath
        {
            get { return AppStartPath + dispenserPath + scaleInfoSetPath; }
        }
        /// <summary>
        /// 获取设备标准系数文件路径
        /// </summary>
        public static string CalibratorSetPaht
        {
            get { return AppStartPath + setPath + calibratorSetPaht; }
        }
        /// <summary>
        /// 根据软件执行路径 获取 日志文件路径
        /// </summary>
        public static string LogPath
        {
            get
            {
                return AppStartPath + logPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 资源文件路径
        /// </summary>
        public static string ImagesPath
        {
            get
            {
                return AppStartPath + imagesPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 背景图片文件路径
        /// </summary>
        public static string BackGroundImagesPath
        {
            get
            {
                return AppStartPath + imagesPath + backGroundImagesPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 开机图片文件路径
        /// </summary>
        public static string SplashGroundImagesPath
        {
            get
            {
                return AppStartPath + imagesPath + splashGroundImagesPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 主页面的背景图片文件路径
        /// </summary>
        public static string MainGroundImagesPath
        {
            get
            {
                return AppStartPath + imagesPath + mainGroundImagesPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 驱动文件路径
        /// </summary>
        public static string DispenserPath
        {
            get
            {
                return AppStartPath + dispenserPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 备份文件路径
        /// </summary>
        public static string BackupPath
        {
            get
            {
                return AppStartPath + backupPath;
            }
        }
        /// <summary>
        /// 根据软件执行路径 获取 数据备份文件路径
        /// </summary>
        public static string DataBasePath
        {
            get
            {
                return AppStartPath + dataBasePath;
            }
        }
        /// <summary>
        /// 获取 语言文化路径
        /// </summary>
        public static string LanguagePath
        {
            get { return pathLanguage; }
            set { pathLanguage = value; }
        }
        #endregion
        #region 静态环境变量
        //主机名
        private static string name = null;
        public static string Name
        {
            get { return name; }
            set { name = value; }
        }
        //用户名
        private static string user = null;
        public static string User
        {
            get { return user; }
            set { user = value; }
        }
        //密码
        private static string pwd = null;
        public static string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }
        //软件供应商的官方网站
        public static string CompanyUrl = "Http://www.sollatra.example";
        #endregion       

        #region 配置文件默认数据
        /// <summary>
        /// 配置快捷方式的默认配置
        /// 0 -
        /// 1 快捷键
        /// </summary>
        public static string[,] ShortCutDefault = new string[,]{
            {"FormulaManager", "F5"},
            {"TintManager","F6"},
            {"SystemConfig","F7"},
            {"DataManager","F8"},
            {"StandFormula","D1,Control"},
            {"CustomerFormula","D2,Control"},
            {"DispensedFormula","D3,Control"},
            {"ManualTint","D4,Control"},
            {"TintMaintenance","F9"},
            {"TintStatus","F10"},
            {"Left","Left,Control"},
            {"Right","Right,Control"},
            {"Price","M,Control"},
            {"Dispense","F12"},
            {"Print","P,Control"},
            {"Clear","R,Control"},
            {"Save","S,Control"},
            {"Help","F1"},
            {"Lock","F2"},
            {"LogOut","F3"}
        };
        /// <summary>
        /// 获取 当前安装路径
        /// </summary>
        public static string AppStartPath = Directory.GetParent(Application.StartupPath).FullName;

        /// <summary>
        /// 获取应用程序语言文化路径
        /// </summary>
        private static string pathLanguage = AppStartPath + languagePath;

        #endregion

        #region 获取资源管理器支持的格式
        /// <summary>
        /// 获取驱动配置文件
        /// </summary>
        /// <returns></returns>
        public static System.Collections.ArrayList GetDispenseModleList()
        {
            System.Collections.ArrayList list = new ArrayList();
            try
            {
                System.IO.DirectoryInfo dis = new DirectoryInfo(DispenserPath);
                System.IO.DirectoryInfo[] di = dis.GetDirectories();
                foreach (System.IO.DirectoryInfo f in di)
                {
                    string fillname = f.FullName + @"\" + f.Name + DriverFileType;
                    if (System.IO.File.Exists(fillname))
                    {
                        list.Add(f.Name);
                    }
                }
            }
            catch { return list; }

            return list;
        }
        #endregion

        #region 格式化日期和时间
        public static string GetDate(DateTime date, int index)
        {
            string dateString = date.ToShortDateString();
            switch (index)
            {
                case -1:
                case 0:
                    {
                        dateString = date.ToShortDateString();
                        break;
                    }
                case 1:
                case 2:
                    {
                        dateString = date.ToString(ListDateFormat[index], System.Globalization.DateTimeFormatInfo.InvariantInfo);
                        break;
                    }
                default: break;
            }
            return dateString;
        }
        public static string GetTime(DateTime time, int index)
        {
            string timeString = time.ToShortTimeString();
            switch (index)
            {
                case -1:
                case 0:
                    {
                        timeString = time.ToShortTimeString();
                        break;
                    }
                case 1:
                    {
                        timeString = time.ToString("hh:mm tt");
                        break;
                    }
                case 2:
                    {
                        timeString = time.ToString(ListTimeFormat[index]);
                        break;
                    }
                default: break;
            }
            return timeString;
        }
        #endregion 格式化日期和时间

        #region 获取电脑ID
        /// <summary>
        /// 获得CPU 标识
        /// </summary>
        /// <returns></returns>
        public static string GetCPUID()
        {
            try
            {
                string cpuInfo = null;//cpu序列号  
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                    if (cpuInfo != null)
                        return cpuInfo;
                }
                if (cpuInfo == null)
                    cpuInfo = "Sollatra";

                return cpuInfo;
            }
            catch
            {
                return "Sollatra";
            }
            finally { }
        }
        /// <summary>
        /// 获得硬盘驱动器唯一标识
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskID()
        {
            ManagementClass mcHD = null;
            ManagementObjectCollection mocHD = null;
            try
            {
                string diskInfo = null;//硬盘型号 
                mcHD = new ManagementClass("Win32_DiskDrive");
                mocHD = mcHD.GetInstances();
                foreach (ManagementObject mo in mocHD)
                {
                    diskInfo = mo.Properties["Model"].Value.ToString();
                    if (diskInfo != null)
                        return diskInfo;
                }
                if (diskInfo == null)
                    diskInfo = "Sollatra";
                return diskInfo;
            }
            catch (Exception)
            {
                return "Sollatra";
            }
            finally
            {
                if (mcHD != null)
                {
                    mcHD.Dispose();
                    mcHD = null;
                }
                if (mocHD != null)
                {
                    mocHD.Dispose();
                    mocHD = null;
                }
            }
        }
        /// <summary>
        /// 获得主板型号
        /// </summary>
        /// <returns></returns>
        public static string GetBaseBoardID()
        {
            try
            {
                string baseProduct = null;//主板型号 
                ManagementClass mcBB = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection mocBB = mcBB.GetInstances();
                foreach (ManagementObject share in mocBB)
                {
                    baseProduct = share.Properties["Product"].Value.ToString();
                    if (baseProduct != null)
                        return baseProduct;
                }
                if (baseProduct == null)
                    baseProduct = "Sollatra";
                return baseProduct;
            }
            catch
            {
                return "Sollatra";
            }
            finally { }
        }
        /// <summary>
        /// 获得Mac地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            try
            {
                string macAddress = null;
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        macAddress = mo["MacAddress"].ToString();
                    }
                    if (macAddress != null)
                        return macAddress;
                }

                if (macAddress == null)
                    macAddress = "Sollatra";
                return macAddress;
            }
            catch
            {
                return "Sollatra";
            }
            finally { }
        }
        #endregion
    }
}
