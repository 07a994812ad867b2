/*
 * Translates dotted keys such as "Proj.Form1.Title" into text taken from per-project XML language
 * files. OpenLanguagePath picks the file for the current locale, falling back to a ".ntv.xml"
 * file, and LanguageNode loads it and returns its "all" element. Translate then walks down one
 * child element per key segment, matching each segment against the child's "name" attribute.
 * TranslateProject, TranslateClassType and TranslateClassName share the cached node in myNode,
 * which is cleared when the locale or display name changes. The LanguageList overloads list the
 * languages available for a project by reading the locale stored inside each file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Collections;

namespace SollaTra.DataConvert.Language
{
    public class LanguageManager
    {
        /// <summary>
        /// Only the parameterless constructor appends this to the parent of the startup folder, so
        /// changing it affects only instances created that way afterwards.
        /// </summary>
        public static string LanguagePath = @"\Language";
        private int languageLocaleID;
        public int LanguageLocaleID
        {
            get { return languageLocaleID; }
            // Clearing myNode makes the next project or class translation reload the file for the
            // new locale. The display name is recomputed and becomes null if the locale is not a
            // valid culture.
            set
            {
                if (languageLocaleID == value)
                    return;
                else
                {
                    languageLocaleID = value;
                    languageDisplayName = LangNameByLocale(languageLocaleID);
                    myNode = null;
                }
            }
        }

        private string languageDisplayName;
        public string LanguageDisplayName
        {
            get { return languageDisplayName; }
            // Setting a name here does not change languageLocaleID, so the file is still chosen by
            // locale. Only the cached node is dropped.
            set
            {
                if (languageDisplayName == value)
                    return;
                else
                {
                    languageDisplayName = value;
                    myNode = null;
                }
            }
        }

        private string appPath = null;
        public string AppPath { set { appPath = value; } }

        private string projectName = null;
        public string ProjectName 
        { 
            get{return projectName;}
            set { projectName = value; }
        }

        private string classType = null;
        public string ClassType { set { classType = value; } }

        private string className = null;
        public string ClassName { set { className = value; } }

        /// <summary>
        /// Filled by LanguageList(string, string) with one LanguageIDStruct per non-".ntv" language
        /// file.
        /// </summary>
        private ArrayList projectLanguagesList = null;
        public ArrayList ProjectLanguagesList { get { return projectLanguagesList; } }

        private string splitChar = null;
        public string SplitChar { set { splitChar = value; } }

        private ArrayList projectLanguagesLocale = null;
        private ArrayList projectLanguagesDisplayName = null;
        private XmlNode mCurrentNode = null;

        /// <summary>
        /// Cached "all" node used by the project and class translations. Setting AppPath or
        /// ProjectName does not clear it, so the file loaded first stays in use until the locale or
        /// display name changes.
        /// </summary>
        private XmlNode myNode = null;

        public LanguageManager()
        {
            CultureInfo currentCultureInfo = CultureInfo.CurrentCulture;
            languageLocaleID = currentCultureInfo.LCID;
            languageDisplayName = LangNameByLocale(LanguageLocaleID);
            // For example, a startup folder ending in "\App\bin" gives a language folder ending in
            // "\App\Language". projectName and classType stay null here and have to be set before
            // the project or class translations can find a file.
            appPath = Directory.GetParent(System.Windows.Forms.Application.StartupPath).FullName + LanguagePath;
            splitChar = ".";
        }

        public LanguageManager(string languagePathStr, string projectNameStr, string classTypeStr)
        {
            CultureInfo currentCultureInfo = CultureInfo.CurrentCulture;
            languageLocaleID = currentCultureInfo.LCID;
            languageDisplayName = LangNameByLocale(LanguageLocaleID);
            appPath = languagePathStr;
            projectName = projectNameStr;
            classType = classTypeStr;
            // This also fills ProjectLanguagesList. The returned struct list is stored in this
            // field, or null if reading any file failed.
            projectLanguagesDisplayName = LanguageList(appPath, projectName);
            splitChar = ".";
        }

        private bool haveLanguage = true;
        public bool HaveLanguage { get { return haveLanguage; } }

        /// <summary>
        /// The first segment names the project file, which is loaded fresh on every call and never
        /// cached. The local myNode hides the field.
        /// </summary>
        public string TranslateAll(string originalStr)
        {
            string resultStr = null;
            string[] originalStrSplit = originalStr.Split(splitChar.ToCharArray());
            string nodePath = originalStrSplit[0].ToString();
            XmlNode myNode = null;
            myNode = LanguageNode(languageLocaleID, appPath, nodePath);
            if (myNode == null)
                return null;
            resultStr = Translate(myNode, originalStr);
            return resultStr;
        }

        /// <summary>
        /// A key such as "Title" becomes "Proj.Title". Translate skips segment 0 because the loaded
        /// node already stands for the project file.
        /// </summary>
        public string TranslateProject(string originalStr)
        {
            string resultStr = null;
            originalStr = projectName + splitChar + originalStr;
            // If loading fails, myNode stays null, so every later call tries the load again and
            // Translate returns null.
            if (myNode == null)
            {
                myNode = LanguageNode(languageLocaleID, appPath, projectName);
            }
            resultStr = Translate(myNode, originalStr);
            return resultStr;
        }

        public string TranslateClassType(string originalStr)
        {
            string resultStr = null;
            // A null classType joins as an empty string, so the key gets an empty segment that
            // must match an empty "name".
            originalStr = projectName + splitChar + classType + splitChar + originalStr;
            if (myNode == null)
            {
                myNode = LanguageNode(languageLocaleID, appPath, projectName);
            }
            resultStr = Translate(myNode, originalStr);
            return resultStr;
        }

        public string TranslateClassName(string originalStr)
        {
            string resultStr = null;
            originalStr = projectName + splitChar + classType + splitChar + className + splitChar + originalStr;
            if (myNode == null)
            {
                myNode = LanguageNode(languageLocaleID, appPath, projectName);
            }
            resultStr = Translate(myNode, originalStr);
            return resultStr;
        }

        /// <summary>
        /// Starting at segment 1, each segment is looked up among the current node's children, and
        /// a match becomes the new current node. For example, with &lt;all&gt;&lt;x
        /// name="Form1"&gt;&lt;y name="Title"&gt;Hello&lt;/y&gt;&lt;/x&gt;&lt;/all&gt;, the key
        /// "Proj.Form1.Title" gives "Hello". A key that stops at "Form1" gives all text under that
        /// element joined together. A key with a single segment never enters the loop and returns
        /// null.
        /// </summary>
        private string Translate(XmlNode myNode, string originalStr)
        {
            string resultStr = null;
            try
            {
                string[] strSplit = originalStr.Split(splitChar.ToCharArray());
                XmlNode xn = myNode;
                bool bf = true;
                string firstName, originalStr1;
                for (int count = 1; count < strSplit.Length; count++)
                {
                    if (bf == true)
                    {
                        bf = false;
                        XmlNodeList nodelist = xn.ChildNodes;
                        foreach (XmlNode xm2 in nodelist)
                        {
                            xn = xm2;
                            // A child with no "name" attribute, such as a comment or text node,
                            // is skipped.
                            if (xn.Attributes == null || xn.Attributes["name"] == null)
                                continue;
                            // When siblings share a name, the first one in document order wins.
                            // Names and segments are both trimmed before comparing.
                            firstName = xn.Attributes["name"].Value.Trim();
                            originalStr1 = strSplit[count].ToString().Trim();
                            if (firstName == originalStr1)
                            {
                                myNode = xn;
                                resultStr = myNode.InnerText;
                                bf = true;
                                break;
                            }
                        }
                    }
                    else
                        break;
                }
                // bf is false only when some segment found no matching child, so a partial match
                // never returns text.
                if (bf == false)
                {
                    resultStr = null;
                }
                return resultStr;
            }
            catch (Exception)
            {
                // Reached for example when myNode is null, because reading its ChildNodes throws.
                resultStr = null;
                return resultStr;
            }
        }

        /// <summary>
        /// Each call builds a new XmlDocument, and the result is the first "all" element below a
        /// "languages" element. It returns null when no file is found or the XML cannot be loaded.
        /// </summary>
        private XmlNode LanguageNode(int localeID, string appPath, string projectName)
        {
            try
            {
                string OLPstr = OpenLanguagePath(localeID, appPath, projectName);
                if (OLPstr != null)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(OLPstr);
                    XmlNode langNode = xmlDoc.DocumentElement.SelectSingleNode("//languages//all");
                    return langNode;
                }
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string OpenLanguagePath(int localeID, string appPath, string projectName)
        {
            try
            {
                // A locale of 0 falls back to the current culture.
                if (localeID == 0)
                {
                    CultureInfo currentCultureInfo = CultureInfo.CurrentCulture;
                    localeID = currentCultureInfo.LCID;
                }
                CultureInfo cInfo = new CultureInfo(localeID, false);
                // For example, locale 1031 gives the culture name "de-DE" and the file
                // "Proj.de-DE.xml" in appPath.
                string OLPstr = appPath + "\\" + projectName.ToString() + "." + cInfo.Name + ".xml";
                if (File.Exists(OLPstr))
                {
                    haveLanguage = true;
                    return OLPstr;
                }
                else
                {
                    OLPstr = appPath + "\\" + projectName.ToString() + ".ntv.xml";
                    if (File.Exists(OLPstr))
                    {
                        haveLanguage = true;
                        return OLPstr;
                    }
                    else
                    {
                        // haveLanguage becomes false only when neither file exists. An exception,
                        // such as an invalid locale or a null project name, returns null and
                        // leaves the flag unchanged.
                        haveLanguage = false;
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public ArrayList LanguageList(string appPathStr, string projectNameStr)
        {
            try
            {
                string projectName = projectNameStr;
                string appPath = appPathStr;
                projectLanguagesList = new ArrayList();
                // The second dot-separated part of each file name is the language tag. Files
                // tagged "ntv" are the fallback and are left out of the list.
                string[] LangPaths = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string LangPath in LangPaths)
                {
                    //*.*.xml * : projectName, xxxxx-xxxxx
                    string langPath = Path.GetFileNameWithoutExtension(LangPath);
                    string[] arr = langPath.Split('.');
                    if (arr[1].ToString() == "ntv")
                    {
                        //exclude *.ntv.xml 
                    }
                    else
                    {

                        // The locale comes from the file's contents, not its name. If any file
                        // lacks the expected Info elements, the whole call returns null, while the
                        // field keeps the entries added so far.
                        int locale = GetLangInfo(LangPath).locale;
                        LanguageIDStruct lis = new LanguageIDStruct();
                        lis.locale = locale;
                        lis.displayName = LangNameByLocale(locale);
                        projectLanguagesList.Add(lis);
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
        /// This uses the instance fields and fills two parallel lists, so index i of
        /// projectLanguagesLocale and of the returned display names refers to the same file.
        /// </summary>
        public ArrayList LanguageList()
        {
            try
            {
                string projectName = this.projectName;
                string appPath = this.appPath;
                projectLanguagesLocale = new ArrayList();
                projectLanguagesDisplayName = new ArrayList();
                string[] LangPaths = Directory.GetFiles(appPath, projectName+".*.xml");
                foreach (string LangPath in LangPaths)
                {
                    //*.*.xml * : projectName, xxxxx-xxxxx
                    string langPath = Path.GetFileNameWithoutExtension(LangPath);
                    string[] arr = langPath.Split('.');
                    if (arr[1].ToString() == "ntv")
                    {
                        //exclude *.ntv.xml 
                    }
                    else
                    {
                        int locale = GetLangInfo(LangPath).locale;
                        projectLanguagesLocale.Add(locale);
                        projectLanguagesDisplayName.Add(LangNameByLocale(locale));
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
        /// An unknown or invalid LCID gives null instead of throwing. For example, 1033 gives the
        /// display name of English (United States).
        /// </summary>
        private string LangNameByLocale(int locale)
        {
            try
            {
                CultureInfo currentCultureInfo = new CultureInfo(locale, false);
                return currentCultureInfo.DisplayName;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The "//" paths search from the document root, so locale, version, date and author are
        /// the first such elements anywhere in the file, not only inside Info. A missing element or
        /// a value that int.Parse or DateTime.Parse rejects throws here, and the callers turn that
        /// into null.
        /// </summary>
        private LanguageInfo GetLangInfo(string LangPath)
        {
            LanguageInfo li;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(LangPath);
            XmlNode InfoNode = xmlDoc.DocumentElement.SelectSingleNode("//languages//Info");
            XmlNode locale = InfoNode.SelectSingleNode("//locale");
            XmlNode version = InfoNode.SelectSingleNode("//version");
            XmlNode date = InfoNode.SelectSingleNode("//date");
            XmlNode author = InfoNode.SelectSingleNode("//author");
            li.locale = int.Parse(locale.InnerText);
            li.version = version.InnerText;
            li.date = DateTime.Parse(date.InnerText);
            li.author = author.InnerText;
            return li;
        }
    }
}
