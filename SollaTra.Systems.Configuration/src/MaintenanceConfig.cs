/*
 * Holds the maintenance settings stored in an XML file, where the General, Refill, Tint and
 * JobStatus sections map to static fields with built-in defaults. The constructor loads the file
 * and reads the four sections in turn. Each setter stores the new value in its static field, then
 * writes it to the matching item of its section and saves the whole file. Because the fields are
 * static, all instances share one set of values, while each instance saves to the file it was
 * built from.
 */
using System.Xml;




namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 当前Maintenance配置类
    /// </summary>
    public class MaintenanceConfig
    {
        /// <summary>
        /// Names of the sections under the document root. Every item constant below is looked up
        /// inside one of them.
        /// </summary>
        private const string G = "General";
        private const string R = "Refill";
        private const string T = "Tint";
        private const string J = "JobStatus";
        private const string G_CANISERSEQUENCE = "CaniserSequence";
        private const string G_COLORCODEDISPLAY = "ColorCodeDisplay";
        private const string G_COLORNAMEDISPLAY = "ColorNameDisplay";
        private const string G_COLORAMOUNTDISPLAY = "ColorAmountDisplay";
        private const string G_COLORPERCENTDISPLAY = "ColorPercentDisplay";
        private const string G_JOBSTATUS = "JobStatus";
        private const string G_COLORANTLOGDISPLAY = "ColorantLogDisplay";
        private const string R_REFILLPERCENT = "RefillPercent";
        private const string R_REFILLAMOUNT = "RefillAmount";
        private const string R_REFILLAMOUNTUNIT = "RefillAmountUnit";
        private const string R_REFILLUNITGENE = "RefillUnitGene";
        private const string R_REFILLPOINTNUM = "RefillPointNum";
        private const string T_BARCODE = "BarCode";
        private const string J_TIMERENABLED = "TimerEnabled";
        private const string J_TIMERINTERVAL = "TimerInterval";
        private const string J_WINDOWSTOPMOST = "WindowsTopMost";
        private const string J_HIDEAFTERLASTJOB = "HideAfterLastJob";
        private const string J_SHOWAFTERNEWJOB = "ShowAfterNewJob";
        private const string PUNCHDIALOG = "PunchDialog";
        private const string G_ISShOWCANSIZE = "IsShowCanSize";
        private const string G_CANSIZETYPE = "CanSizeType";
        /// <summary>
        /// Static defaults, kept whenever the file lacks an item or reading stops early. Since they
        /// are shared, a later instance's reads overwrite an earlier instance's values.
        /// </summary>
        private static int g_CaniserSequence = 1;
        private static int g_ColorCodeDisplay = 1;
        private static int g_ColorNameDisplay = 1;
        private static int g_ColorAmountDisplay = 0;
        private static int g_ColorPercentDisplay = 0;
        private static int g_JobStatus = 0;
        private static int g_ColorantLogDisplay = 0;
        private static int r_RefillPercent = 0;
        private static double r_RefillAmount = 0;
        private static string r_RefillAmountUnit = "L";
        private static double r_RefillUnitGene = 1;
        private static int r_RefillPointNum = 2;
        private static int t_BarCode = 0;
        private static int j_TimerEnabled = 1;
        private static int j_TimerInterval = 8000;
        private static int j_WindowsTopMost = 0;
        private static int j_HideAfterLastJob = 1;
        private static int j_ShowAfterNewJob = 1;
        private static int punchDialog = 0;
        private static int g_IsShowCanSize = 0;
        private static int g_CanSizeType = 0;
        /// <summary>
        /// Loaded once in the constructor and kept, so every setter edits and saves this same
        /// document rather than rereading the file.
        /// </summary>
        private XmlDocument xmlApp;
        private string nameXmlApp;
        /// <summary>
        /// 基础信息下的是否开启容量选择
        /// </summary>
        public int G_IsShowCanSize
        {
            get
            {
                return g_IsShowCanSize;
            }
            set
            {
                g_IsShowCanSize = value;
                // Memory is updated first, then the file. SetItemValue swallows save errors, so
                // after a failure the property returns the new value while the file still holds
                // the old one.
                this.SetItemValue(G, G_ISShOWCANSIZE, g_IsShowCanSize);
            }
        }
        /// <summary>
        /// 基础信息下的单罐容量类型
        /// </summary>
        public int G_CanSizeType
        {
            get
            {
                return g_CanSizeType;
            }
            set
            {
                g_CanSizeType = value;
                this.SetItemValue(G, G_CANSIZETYPE, g_CanSizeType);
            }
        }
        /// <summary>
        /// 基础信息下的Caniser排序类型
        /// </summary>
        public int G_CaniserSequence
        {
            get
            {
                return g_CaniserSequence;
            }
            set
            {
                g_CaniserSequence = value;
                this.SetItemValue(G, G_CANISERSEQUENCE, g_CaniserSequence);
            }
        }
        /// <summary>
        /// 基础信息下的颜色编码显示
        /// </summary>
        public int G_ColorCodeDisplay
        {
            get
            {
                return g_ColorCodeDisplay;
            }
            set
            {
                g_ColorCodeDisplay = value;
                this.SetItemValue(G, G_COLORCODEDISPLAY, g_ColorCodeDisplay);
            }
        }
        /// <summary>
        /// 基础信息下的颜色名称备注显示
        /// </summary>
        public int G_ColorNameDisplay
        {
            get
            {
                return g_ColorNameDisplay;
            }
            set
            {
                g_ColorNameDisplay = value;
                this.SetItemValue(G, G_COLORNAMEDISPLAY, g_ColorNameDisplay);
            }
        }
        /// <summary>
        /// 基础信息下的颜色预设量显示
        /// </summary>
        public int G_ColorAmountDisplay
        {
            get
            {
                return g_ColorAmountDisplay;
            }
            set
            {
                g_ColorAmountDisplay = value;
                this.SetItemValue(G, G_COLORAMOUNTDISPLAY, g_ColorAmountDisplay);
            }
        }
        /// <summary>
        /// 基础信息下的颜色百分比显示
        /// </summary>
        public int G_ColorPercentDisplay
        {
            get
            {
                return g_ColorPercentDisplay;
            }
            set
            {
                g_ColorPercentDisplay = value;
                this.SetItemValue(G, G_COLORPERCENTDISPLAY, g_ColorPercentDisplay);
            }
        }
        /// <summary>
        /// 基础信息下的JobStatus 处理窗口的显示方式
        /// </summary>
        public int G_JobStatus
        {
            get
            {
                return g_JobStatus;
            }
            set
            {
                g_JobStatus = value;
                this.SetItemValue(G, G_JOBSTATUS, g_JobStatus);
            }
        }
        /// <summary>
        /// 基础信息下的ColorantLogDisplay 是否显示染色日志
        /// </summary>
        public int G_ColorantLogDisplay
        {
            get
            {
                return g_ColorantLogDisplay;
            }
            set
            {
                g_ColorantLogDisplay = value;
                this.SetItemValue(G, G_COLORANTLOGDISPLAY, g_ColorantLogDisplay);
            }
        }
        /// <summary>
        /// Refill下的Use Refill Percent值大于0则为启动
        /// </summary>
        public int R_RefillPercent
        {
            get
            {
                return r_RefillPercent;
            }
            set
            {
                r_RefillPercent = value;
                this.SetItemValue(R, R_REFILLPERCENT, r_RefillPercent);
            }
        }



        /// <summary>
        /// Refill下的AmountValue值
        /// </summary>
        public double R_RefillAmount
        {
            get
            {
                return r_RefillAmount;
            }
            set
            {
                r_RefillAmount = value;
                // Goes through the double overload of SetItemValue, so the value is written by
                // XmlHelper's double form.
                this.SetItemValue(R, R_REFILLAMOUNT, r_RefillAmount);
            }
        }
        /// <summary>
        /// Refill下的AmountUnitValue值(L/T)
        /// </summary>
        public string R_RefillAmountUnit
        {
            get
            {
                return r_RefillAmountUnit;
            }
            set
            {
                r_RefillAmountUnit = value;
                // Goes through the string overload; the getter returns whatever text was last read
                // or set, starting from "L".
                this.SetItemValue(R, R_REFILLAMOUNTUNIT, r_RefillAmountUnit);
            }
        }
        /// <summary>
        /// Refill下的Fill Unit General 
        /// </summary>
        public double R_RefillUnitGene
        {
            get
            {
                return r_RefillUnitGene;
            }
            set
            {
                r_RefillUnitGene = value;
                this.SetItemValue(R, R_REFILLUNITGENE, r_RefillUnitGene);
            }
        }
        /// <summary>
        /// Refill下的精度
        /// </summary>
        public int R_RefillPointNum
        {
            get
            {
                return r_RefillPointNum;
            }
            set
            {
                r_RefillPointNum = value;
                this.SetItemValue(R, R_REFILLPOINTNUM, r_RefillPointNum);
            }
        }
        /// <summary>
        /// Tint下的barcode值
        /// </summary>
        public int T_BarCode
        {
            get
            {
                return t_BarCode;
            }
            set
            {
                t_BarCode = value;
                // The only item of the Tint section, read back by GetTintConfig.
                this.SetItemValue(T, T_BARCODE, t_BarCode);
            }
        }
        /// <summary>
        /// jobstatus下的timer值
        /// </summary>
        public int J_TimerEnabled
        {
            get
            {
                return j_TimerEnabled;
            }
            set
            {
                j_TimerEnabled = value;
                // JobStatus items are written to the JobStatus section and read back by
                // GetJobStatusConfig.
                this.SetItemValue(J, J_TIMERENABLED, j_TimerEnabled);
            }
        }
        /// <summary>
        /// jobstatus下的定时值
        /// </summary>
        public int J_TimerInterval
        {
            get
            {
                return j_TimerInterval;
            }
            set
            {
                j_TimerInterval = value;
                // The default of 8000 stays in use until the file supplies a value or this setter
                // replaces it.
                this.SetItemValue(J, J_TIMERINTERVAL, j_TimerInterval);
            }
        }
        /// <summary>
        /// jobstatus下的窗口置顶值
        /// </summary>
        public int J_WindowsTopMost
        {
            get
            {
                return j_WindowsTopMost;
            }
            set
            {
                j_WindowsTopMost = value;
                this.SetItemValue(J, J_WINDOWSTOPMOST, j_WindowsTopMost);
            }
        }
        /// <summary>
        /// jobstatus下的最后任务完成后隐藏值
        /// </summary>
        public int J_HideAfterLastJob
        {
            get
            {
                return j_HideAfterLastJob;
            }
            set
            {
                j_HideAfterLastJob = value;
                this.SetItemValue(J, J_HIDEAFTERLASTJOB, j_HideAfterLastJob);
            }
        }
        /// <summary>
        /// jobstatus下的新任务后显示值
        /// </summary>
        public int J_ShowAfterNewJob
        {
            get
            {
                return j_ShowAfterNewJob;
            }
            set
            {
                j_ShowAfterNewJob = value;
                this.SetItemValue(J, J_SHOWAFTERNEWJOB, j_ShowAfterNewJob);
            }
        }
        public int PunchDialog
        {
            // Unlike the other setters, this one saves the file first and then updates the field.
            // The item lives in the General section, where GetGeneralConfig reads it.
            set { this.SetItemValue(G, PUNCHDIALOG, value); punchDialog = value; }
            get { return punchDialog; }
        }


        /// <summary>
        /// Load is not caught, so a missing or malformed file throws here. The four readers run in
        /// order, and each swallows its own exceptions, so a failure in one section does not stop
        /// the others from being read.
        /// </summary>
        public MaintenanceConfig(string nameXml)
        {
            this.nameXmlApp = nameXml;
            this.xmlApp = new XmlDocument();
            xmlApp.Load(nameXmlApp);
            this.GetGeneralConfig();
            this.GetRefillConfig();
            this.GetTintConfig();
            this.GetJobStatusConfig();

        }
        /// <summary>
        /// Reads the General items in order. An exception at any item ends this method, leaving
        /// that item and the ones after it at their previous or default values.
        /// </summary>
        private void GetGeneralConfig()
        {
            try
            {
                XmlElement root = this.xmlApp.DocumentElement; //得到根节点 
                XmlNode sectionNode = root.SelectSingleNode(G);
                XmlHelper.GetItemValue(sectionNode, G_CANISERSEQUENCE, ref g_CaniserSequence);
                XmlHelper.GetItemValue(sectionNode, G_COLORCODEDISPLAY, ref g_ColorCodeDisplay);
                XmlHelper.GetItemValue(sectionNode, G_COLORNAMEDISPLAY, ref g_ColorNameDisplay);
                XmlHelper.GetItemValue(sectionNode, G_COLORAMOUNTDISPLAY, ref g_ColorAmountDisplay);
                XmlHelper.GetItemValue(sectionNode, G_COLORPERCENTDISPLAY, ref g_ColorPercentDisplay);
                XmlHelper.GetItemValue(sectionNode, G_JOBSTATUS, ref g_JobStatus);
                XmlHelper.GetItemValue(sectionNode, G_COLORAMOUNTDISPLAY, ref g_ColorAmountDisplay);
                XmlHelper.GetItemValue(sectionNode, G_COLORANTLOGDISPLAY, ref g_ColorantLogDisplay);
                XmlHelper.GetItemValue(sectionNode, PUNCHDIALOG, ref punchDialog);
                XmlHelper.GetItemValue(sectionNode, G_ISShOWCANSIZE, ref g_IsShowCanSize);
                XmlHelper.GetItemValue(sectionNode, G_CANSIZETYPE, ref g_CanSizeType);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the Refill items; a failure stops at the failing item, as in the General reader.
        /// </summary>
        private void GetRefillConfig()
        {
            try
            {
                XmlElement root = this.xmlApp.DocumentElement; //得到根节点 
                XmlNode sectionNode = root.SelectSingleNode(R);
                XmlHelper.GetItemValue(sectionNode, R_REFILLPERCENT, ref r_RefillPercent);
                XmlHelper.GetItemValue(sectionNode, R_REFILLAMOUNT, ref r_RefillAmount);
                XmlHelper.GetItemValue(sectionNode, R_REFILLAMOUNTUNIT, ref r_RefillAmountUnit);
                XmlHelper.GetItemValue(sectionNode, R_REFILLUNITGENE, ref r_RefillUnitGene);
                XmlHelper.GetItemValue(sectionNode, R_REFILLPOINTNUM, ref r_RefillPointNum);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the single Tint item; any exception leaves t_BarCode unchanged.
        /// </summary>
        private void GetTintConfig()
        {
            try
            {
                XmlElement root = this.xmlApp.DocumentElement; //得到根节点 
                XmlNode sectionNode = root.SelectSingleNode(T);
                XmlHelper.GetItemValue(sectionNode, T_BARCODE, ref t_BarCode);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the JobStatus items in order, stopping at the first exception, which is swallowed.
        /// </summary>
        private void GetJobStatusConfig()
        {
            try
            {
                XmlElement root = this.xmlApp.DocumentElement; //得到根节点 
                XmlNode sectionNode = root.SelectSingleNode(J);
                XmlHelper.GetItemValue(sectionNode, J_TIMERENABLED, ref j_TimerEnabled);
                XmlHelper.GetItemValue(sectionNode, J_TIMERINTERVAL, ref j_TimerInterval);
                XmlHelper.GetItemValue(sectionNode, J_WINDOWSTOPMOST, ref j_WindowsTopMost);
                XmlHelper.GetItemValue(sectionNode, J_HIDEAFTERLASTJOB, ref j_HideAfterLastJob);
                XmlHelper.GetItemValue(sectionNode, J_SHOWAFTERNEWJOB, ref j_ShowAfterNewJob);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes a string item into the named section and saves the document. Any failure is
        /// swallowed, so callers cannot tell whether the file changed.
        /// </summary>
        private void SetItemValue(string valueNode, string valueItem, string valueKey)
        {
            try
            {
                if (xmlApp != null)
                {
                    XmlElement root = xmlApp.DocumentElement; //得到根节点 
                    XmlNode sectionNode = root.SelectSingleNode(valueNode);
                    XmlHelper.SetItemValue(sectionNode, valueItem, valueKey);
                    // Each call saves the whole document, so setting several properties writes the
                    // file once per property.
                    xmlApp.Save(nameXmlApp);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same path as the string overload, but hands the double to XmlHelper's double form before
        /// saving.
        /// </summary>
        private void SetItemValue(string valueNode, string valueItem, double valueKey)
        {
            try
            {
                if (xmlApp != null)
                {
                    XmlElement root = xmlApp.DocumentElement; //得到根节点 
                    XmlNode sectionNode = root.SelectSingleNode(valueNode);
                    XmlHelper.SetItemValue(sectionNode, valueItem, valueKey);
                    xmlApp.Save(nameXmlApp);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same path as the other overloads, for integer items, which most properties use.
        /// </summary>
        private void SetItemValue(string valueNode, string valueItem, int valueKey)
        {
            try
            {
                if (xmlApp != null)
                {
                    XmlElement root = xmlApp.DocumentElement; //得到根节点 
                    XmlNode sectionNode = root.SelectSingleNode(valueNode);
                    XmlHelper.SetItemValue(sectionNode, valueItem, valueKey);
                    xmlApp.Save(nameXmlApp);
                }
            }
            catch
            {
            }
        }



    }
}
