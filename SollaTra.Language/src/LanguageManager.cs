using System;
using System.Globalization;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace SollaTra.Language
{
    /// <summary>
    /// Language manager class
    /// </summary>
    public class LanguageManager
    {
        #region member variable

        /// <summary>
        /// locale id
        /// </summary>
        private int languageLocaleID;

        /// <summary>
        /// language name
        /// </summary>
        private string languageDisplayName;


        /// <summary>
        /// app language path
        /// </summary>
        private string appPath;


        //the project name (example : project.en-US.xml :project)
        private string projectName;

        //form (table name) class type
        private string classType;

        //control name
        private string className;

        //string split char (example : split string   project.class.control)
        private string splitChar;

        //current node

        private XmlNode mCurrentNode;

        private ArrayList projectLanguagesList;

        //project class type languages display kind    
        private ArrayList projectLanguagesLocale;


        //project class type languages display name    
        private ArrayList projectLanguagesDisplayName;
       

        private XmlNode myNode;
        #endregion

        #region property
        
        /// <summary>
        /// locale ID property: please give locale id
        /// when locale id change  then  change language too
        /// </summary>
        public int LanguageLocaleID
        {
            // The locale ID starts as the current culture's LCID; it is used to build the file
            // name in OpenLanguagePath, where 0 also means the current culture.
            get { return languageLocaleID; }
            set
            {

                // Setting the same ID again keeps the cached root node, so no file is reloaded.
                if (this.languageLocaleID == value)
                {
                    return;
                }
                this.languageLocaleID = value;
                // The display name follows the ID; it becomes null if CultureInfo rejects the ID.
                this.languageDisplayName = this.LangNameByLocale(this.languageLocaleID);
                // Clearing the cached node makes the next TranslateProject, TranslateClassType or
                // TranslateClassName reload the file for the new locale.
                this.myNode = null;
            }
        }

        /// <summary>
        /// language display name: please give display name
        /// when display name change then change language too
        /// </summary>
        public string LanguageDisplayName
        {
            get { return languageDisplayName; }

            set
            {
                // Same value: the cached node is kept.
                if (this.languageDisplayName == value)
                {
                    return;
                }
                // Only the display name changes here; the locale ID stays the same, so the
                // reloaded file is still chosen by the old ID.
                this.languageDisplayName = value;
                // reset mynode when languge change
                this.myNode = null;
            }
        }

        

        /// <summary>
        /// Application Language Path 
        /// </summary>
        public string AppPath
        {
            set { this.appPath = value; }
        }

        /// <summary>
        /// project languge path (which include this project all languages locale file) 
        /// </summary>
        public string ProjectName
        {
            get { return projectName; }
            set { this.projectName = value; }
        }

        /// <summary>
        ///  form classtype (tablename)
        /// </summary>
        public string ClassType
        {
            set { this.classType = value; }
        }

        /// <summary>
        ///  form classname (controlid)
        /// </summary>
        public string ClassName
        {
            set { this.className = value; }
        }




        /// <summary>
        /// project languages list
        /// </summary>
        public ArrayList ProjectLanguagesList
        {
            // This is filled only by LanguageList(string, string); it stays null until that runs,
            // and is null again if that call throws.
            get { return projectLanguagesList; }
            
        }

        /// <summary>
        /// string split char
        /// </summary>
        public string SplitChar
        {
            set { this.splitChar = value; }
        }

       
        /// <summary>
        /// This starts true and is updated only when OpenLanguagePath finds a file or fails to find
        /// one, so it tells nothing before the first lookup.
        /// </summary>
        bool haveLanguage = true;
        /// <summary>
        /// if the languge file is not exist, return false
        /// else return true
        /// </summary>
        public bool HaveLanguage
        {
            get { return haveLanguage; }
        }
        #endregion


        #region main method
        /// <summary>
        /// This is appended to the parent of the startup folder, so with a startup path of
        /// C:\App\bin the default appPath is C:\App\Language.
        /// </summary>
        public static string LanguagePath = "\\Language";//语言资源的目录
        /// <summary>
        /// Init
        /// </summary>
        public LanguageManager()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            this.languageLocaleID = culture.LCID;
            this.languageDisplayName = this.LangNameByLocale(this.LanguageLocaleID);

            // The parameterless constructor leaves projectName and classType null; they must be
            // set before TranslateProject or its siblings are called, or the key begins with an
            // empty segment.
            appPath = Directory.GetParent(Application.StartupPath).FullName + LanguagePath;
            splitChar = ".";
        }
        

        /// <summary>
        /// construct
        /// </summary>
        /// <param name="languagePathStr">applicaton path</param>
        /// <param name="projectNameStr">project languages path</param>
        /// <param name="classTypeStr">current form class type</param>
        public LanguageManager(string languagePathStr, string projectNameStr, string classTypeStr)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            this.languageLocaleID = culture.LCID;
            this.languageDisplayName = this.LangNameByLocale(this.LanguageLocaleID);
            this.appPath = languagePathStr;
            this.projectName = projectNameStr;
            this.classType = classTypeStr;

            // The scan result is kept in projectLanguagesDisplayName, while LanguageList fills
            // projectLanguagesList with the found locales.
            projectLanguagesDisplayName = this.LanguageList(appPath, projectName);
            splitChar = ".";
            
        }


        /// <summary>
        /// translate original string access language file
        /// then return translate string
        /// </summary>
        /// <param name="originalStr"> original string</param>
        /// <returns>translate string</returns>
        public string TranslateAll(string originalStr)
        {
            // The first segment of the key names the file, and the rest is the node path; for
            // example "proj.FrmMain.caption" loads proj.<culture>.xml and follows FrmMain, then
            // caption.
            string translateStr = null;

            // Any character in splitChar counts as a separator. A null originalStr throws here,
            // because this method has no try block.
            string[] oriStr = originalStr.Split(this.splitChar.ToCharArray());
            string projetName = oriStr[0].ToString();
            
            // This local hides the cached field, so each call loads and parses the file again.
            XmlNode myNode = null;

            myNode = this.LanguageNode(languageLocaleID, this.appPath, projetName);

            if (myNode == null)
            {
                return null;
            }

            translateStr = Translate(myNode, originalStr);

            return translateStr;

        }

        /// <summary>
        /// for special language file
        /// </summary>
        /// <param name="originalStr">original string</param>
        /// <returns>translate string</returns>
        public string TranslateProject(string originalStr)
        {
            string translateStr = null;
              // The project prefix is added because Translate skips segment 0 and matches from
              // segment 1 on.
              originalStr = projectName + this.splitChar + originalStr;
              // The node is cached on the first call and reused until the locale or display name
              // changes. If loading fails it stays null, and the next call tries again.
              if (this.myNode == null)
              {
                  myNode = this.LanguageNode(languageLocaleID, this.appPath, projectName);
              }
              translateStr = Translate(myNode, originalStr);
           
            return translateStr;
        }

        /// <summary>
        /// for special language file
        /// </summary>
        /// <param name="originalStr">original string</param>
        /// <returns>translate string</returns>
        public string TranslateClassType(string originalStr)
        {
            string translateStr = null;          
              // The key is project.classType.key, so the lookup walks from the all node to the
              // classType child and then to the key child.
              originalStr =projectName+this.splitChar+ classType + this.splitChar + originalStr;
              if (this.myNode == null)
              {
                  myNode = this.LanguageNode(languageLocaleID, this.appPath, projectName);
              }
              translateStr = Translate(myNode, originalStr); 
           
            return translateStr;
        }

        /// <summary>
        /// for special language file
        /// </summary>
        /// <param name="originalStr">original string</param>
        /// <returns>translate string</returns>
        public string TranslateClassName(string originalStr)
        {
            string translateStr = null;
            // The key has four levels, for example proj.Unit.FrmMain.caption; every level must
            // exist as a child element with a matching name attribute.
            originalStr = projectName + this.splitChar + classType + this.splitChar + className + this.splitChar + originalStr;
            if (this.myNode == null)
            {
                myNode = this.LanguageNode(languageLocaleID, this.appPath, projectName);
            }
            translateStr = Translate(myNode, originalStr);
           
           
            return translateStr;
        }

        #endregion

        #region sub method
       

        /// <summary>
        /// translate original string access language file
        /// then return translate string
        /// </summary>
        /// <param name="myNode"> language root node</param>
        /// <param name="originalStr"> original string</param>
        /// <returns>translate string</returns>
        private string Translate(XmlNode myNode, string originalStr)
        {
            // Translate starts at the given node (the all element) and walks one child level per
            // segment after the first. It returns null when a level is missing or when anything
            // throws.
            string translateStr = null;

            try
            {
                string[] oriStr = originalStr.Split(this.splitChar.ToCharArray());
                XmlNode tmpNode = myNode;
                bool find = true;

                //按结点名进行循环查找
                for (int i = 1; i < oriStr.Length; i++)
                {
                    if (!find)
                        break;

                    find = false;
                    // Comparison is exact and case-sensitive after trimming both sides, and the
                    // first matching sibling wins, so a duplicate name later in the list is never
                    // reached.
                    XmlNodeList nodeLst = tmpNode.ChildNodes;
                    foreach (XmlNode curNode in nodeLst)
                    {
                        XmlNode node = curNode;
                        // A child with no name attribute, such as a comment node, is skipped so a
                        // later sibling can still match.
                        if (node.Attributes == null || node.Attributes["name"] == null)
                            continue;
                        string n = node.Attributes["name"].Value.Trim();
                        string c = oriStr[i].ToString().Trim();
                        if (n == c)
                        {
                            tmpNode = node;
                            // The text is updated at every level, so a partial match is still
                            // discarded by the find check below and never returned.
                            translateStr = tmpNode.InnerText;
                            find = true;
                            break;
                        }
                    }
                }

                if (find == false)
                {
                    translateStr = null;
                }
                return translateStr;
            }
            catch (Exception)
            {
                translateStr = null;

                return translateStr;
            }

        }

        /// <summary>
        /// reate a new xml document node 
        /// </summary>
        /// <param name="localeID">default language string</param>
        /// <param name="appPath">language file path</param>
        /// <param name="projectName">project class</param>
        /// <returns></returns>
        private XmlNode LanguageNode(int localeID, string appPath, string projectName)
        {
            // Any load or parse error gives null, which callers treat as no translation, so the
            // English defaults remain.
            try
            {
                string filePath = this.OpenLanguagePath(localeID, appPath, projectName);
                if (filePath != null)
                {
                    XmlDocument myDocument = new XmlDocument();
                    // External DTDs and entities are not resolved while loading.
                    myDocument.XmlResolver = null;
                    myDocument.Load(filePath);
                    // This selects the first all element under a languages element anywhere in the
                    // document; null if there is none.
                    XmlNode node = myDocument.DocumentElement.SelectSingleNode("//languages//all");
                    return node;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// open mults enviroment language 
        /// </summary>
        /// <param name="localeID">locale id</param>
        /// <param name="appPath">app path</param>
        /// <param name="projectName">project name</param>
        /// <returns></returns>
        private string OpenLanguagePath(int localeID, string appPath, string projectName)
        {
            try
            {
                // An ID of 0 means the current culture.
                if (localeID == 0)
                {
                    CultureInfo culture = CultureInfo.CurrentCulture;
                    localeID = culture.LCID;
                }
                //mutl enviroment language
                CultureInfo reqCultureInfo = new CultureInfo(localeID, false);

                // For example LCID 2052 with project SCM gives <appPath>\SCM.zh-CN.xml.
                string filePath = appPath + "\\" + projectName.ToString() + "." + reqCultureInfo.Name + ".xml";
                if (File.Exists(filePath))
                {
                    haveLanguage = true;
                    return filePath;
                }
                else
                {
                    // The fallback is <project>.ntv.xml, used when no file exists for the culture.
                    filePath = appPath + "\\" + projectName.ToString() + ".ntv.xml";

                    if (File.Exists(filePath))
                    {
                        haveLanguage = true;
                        return filePath;
                    }
                    haveLanguage = false;
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// scan the appPath path to find current project file 
        /// project class+locale ID play the main role 
        /// project class + display name play important role 
        /// </summary>
        /// <param name="appPathStr">app path</param>
        /// <param name="projectNameStr">project name</param>
        /// <returns>projectLanguagesList</returns>
        public ArrayList LanguageList(string appPathStr, string projectNameStr)
        {
            try
            {
                string projectName = projectNameStr;
                string appPath = appPathStr;

                this.projectLanguagesList = new ArrayList();

                // The ".*.xml" pattern matches the project name followed by a dot. The neutral ntv
                // file is skipped below.
                string[] filePaths = Directory.GetFiles(appPath, projectName + ".*.xml");

                foreach (string filePath in filePaths)
                {
                    //patch name + extension
                    string str = Path.GetFileNameWithoutExtension(filePath);//returns string
                    // Index 1 holds the culture part of the file name. A name with extra dots
                    // still uses the second part only.
                    string[] languageStr = str.Split('.');
                    if (languageStr[1].ToString() != "ntv")
                    {
                        //从语言文件里读取出语言ID 
                        int languageID = this.GetLangInfo(filePath).locale;

                        //更新语言数组信息
                        LanguageIDStruct languageStructure = new LanguageIDStruct();
                        languageStructure.locale = languageID;
                        languageStructure.displayName = this.LangNameByLocale(languageID);
                        projectLanguagesList.Add(languageStructure);
                      }
                }

                return projectLanguagesList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// scan the appPath path to find current project file 
        /// project class+locale ID play the main role 
        /// project class + display name play important role 
        /// </summary>
        /// <returns>projectLanguagesDisplayName</returns>
         public ArrayList LanguageList()
        {
            try
            {
                // These come from the current project name and language path of this manager.
                string projectName = this.projectName;
                string appPath = this.appPath;

                this.projectLanguagesLocale = new ArrayList();
                this.projectLanguagesDisplayName = new ArrayList();

                string[] filePaths = Directory.GetFiles(appPath, projectName + ".*.xml");

                foreach (string filePath in filePaths)
                {
                    //patch name + extension
                    string str = Path.GetFileNameWithoutExtension(filePath);//returns string
                    string[] languageStr = str.Split('.');
                    if (languageStr[1].ToString() != "ntv")
                    {
                        //从语言文件里读取出语言ID 
                        int languageID = this.GetLangInfo(filePath).locale;

                        projectLanguagesLocale.Add(languageID);
                        string disName = this.LangNameByLocale(languageID);
                        projectLanguagesDisplayName.Add(disName);
                    }
                }

                return projectLanguagesDisplayName;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// locale ID to display name
        /// </summary>
        /// <param name="locale"> ID</param>
        /// <returns>display name</returns>
        private string LangNameByLocale(int locale)
        {
            try
            {
                // Passing false keeps the culture's stock settings and ignores the user's
                // overrides.
                CultureInfo reqCultureInfo = new CultureInfo(locale, false);
                return reqCultureInfo.DisplayName;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取语言包的基本信息
        /// </summary>
        /// <param name="LangPath">当前语言包的路径</param>
        private LanguageInfo GetLangInfo(string LangPath)
        {
            LanguageInfo langInfo;

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.XmlResolver = null;

            XmlDoc.Load(LangPath);

            // The //locale, //version and other queries below start with //, so they search the
            // whole document, not only the Info node.
            XmlNode xn_Info = XmlDoc.DocumentElement.SelectSingleNode("//languages//Info");

            XmlNode xn_Language = xn_Info.SelectSingleNode("//locale");
            XmlNode xn_Version = xn_Info.SelectSingleNode("//version");
            XmlNode xn_Date = xn_Info.SelectSingleNode("//date");
            XmlNode xn_Author = xn_Info.SelectSingleNode("//author");

            // int.Parse throws on text that is not a decimal number. LanguageList catches that.
            langInfo.locale = int.Parse(xn_Language.InnerText);
            langInfo.version = xn_Version.InnerText;
            // LanguageConvert.ConvertConfigStrToDate is called on the date text; its failure
            // behavior depends on that method.
            langInfo.date = LanguageConvert.ConvertConfigStrToDate(xn_Date.InnerText);
            langInfo.author = xn_Author.InnerText;

            return langInfo;
        }

        
        #endregion

    }
}
