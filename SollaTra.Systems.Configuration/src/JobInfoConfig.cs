/*
 * Loads an XML settings file at construction and reads four integers from its General section:
 * JobID, JobSequence, SmartPurge and HintInfo. The fields are static, so every instance shares
 * them, and each new instance overwrites them with the values from its own file. The setters
 * change only these shared fields; nothing in this class writes the file back.
 */
using System.Xml;




namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 当前JobInfo配置类
    /// </summary>
    public class JobInfoConfig
    {
        private const string G = "General";
        private const string G_JOBID = "JobID";
        private const string G_JOBSEQUENCE = "JobSequence";
        private const string G_SMARTPURGE = "SmartPurge";
        private const string G_HINTINFO = "HintInfo";
        /// <summary>
        /// Defaults used until a file read replaces them. They remain if an item is not read.
        /// </summary>
        private static int g_JobID = 1;
        private static int g_JobSequence = 1;
        private static int g_SmartPurge = 0;
        private static int g_HintInfo = 0;
        private XmlDocument xmlApp;
        private string nameXmlApp;
        /// <summary>
        /// 基础信息下的Job ID（只能是int）
        /// </summary>
        public int G_JobID
        {
            get
            {
                return g_JobID;
            }
            set
            {
                g_JobID = value;
            }
        }
       

        /// <summary>
        /// 序列号
        /// </summary>
        public int G_JobSequence
        {
            get
            {
                return g_JobSequence;
            }
            set
            {
                g_JobSequence = value;
            }
        }



        public int G_SmartPurge
        {
            get
            {
                return g_SmartPurge;
            }
            set
            {
                g_SmartPurge = value;
            }
        }
        public int G_HintInfo
        {
            get { return g_HintInfo; }
            set { g_HintInfo = value; }
        }
        public JobInfoConfig(string nameXml)
        {
            this.nameXmlApp = nameXml;
            this.xmlApp = new XmlDocument();
            // Load is not inside any try, so a missing or malformed file throws out of the
            // constructor before any value is read.
            xmlApp.Load(nameXmlApp);
            this.GetGeneralConfig();
        }
        public void GetGeneralConfig()
        {
            // Any exception ends the reading silently. Items already read keep their new values,
            // and the rest keep their previous or default values.
            try
            {
                XmlElement root = this.xmlApp.DocumentElement; //得到根节点 
                XmlNode generalNode = root.SelectSingleNode(G);
                XmlHelper.GetItemValue(generalNode, G_JOBID, ref g_JobID);
                XmlHelper.GetItemValue(generalNode, G_JOBSEQUENCE, ref g_JobSequence);
                XmlHelper.GetItemValue(generalNode, G_SMARTPURGE, ref g_SmartPurge);
                XmlHelper.GetItemValue(generalNode, G_HINTINFO, ref g_HintInfo);
            }
            catch
            {
            }
        }



    }


 
}
