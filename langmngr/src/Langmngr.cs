/*
 * Manages a project's XML language files kept in one folder: the native file project.ntv.xml and
 * one project.<culture name>.xml per language, with every file matching project.*.xml treated as a
 * project file. Structural edits to forms, props, units, consts and external strings load each
 * project file in turn, change it and save it at once, so the key set stays the same across
 * languages; any value these methods write is the same text in every file. For translation,
 * callers set AppPath, ProjectName, NodePath and OpendLanguageList and call CreateLanguagesTable,
 * which flattens the node named by NodePath into one DataTable: column 0 holds dotted keys, then
 * the native text if ShowNative is set, then each opened language. SaveLanguage writes one
 * language column back through the same path walk and key building, and CloseLanguage drops a
 * column. Methods with a try block log any exception to the console and return false or null,
 * while the rest let exceptions reach the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SollaTra.Systems.Configuration;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace langmngr
{
	/// <summary>
	/// .ntv.xml and *.*.xml file management
    /// </summary>
	public class Langmngr
	{
        /// <summary>
        /// Folder of the language files, set only through the write-only AppPath; every file path
        /// is built by appending a backslash and the file name to it.
        /// </summary>
        private string appPath = null;
        /// <summary>
        /// File-name prefix shared by the native file and every language file; the constructor sets
        /// it to an empty string.
        /// </summary>
        private string projectName = null;
        private int nativeLocale = 1033;//eng
        /// <summary>
        /// When true, CreateLanguagesTable loads the native file first, so native text lands in
        /// column 1 and creates the rows, and UpdateLanguageXml then refuses to write column 1
        /// back.
        /// </summary>
        private bool showNative = true;
         
        /// <summary>
        /// The one table the grid works on: column 0 holds dotted keys and each later column holds
        /// one language in load order. CreateLanguagesTable replaces it rather than clearing it.
        /// </summary>
        private DataTable languagesTable = null;
         
        /// <summary>
        /// Languages whose columns CreateLanguagesTable adds, in list order; SaveLanguage looks up
        /// display names here and clears editFlag, and CloseLanguage removes entries.
        /// </summary>
        private List<OpendLanguageInfo> opendLanguageList = new List<OpendLanguageInfo>();
        /// <summary>
        /// Holds the enum member's name as text, "properties".
        /// </summary>
        private string classType = EnumClassType.properties.ToString();
        /// <summary>
        /// Values of name attributes to follow downwards: the first entry is matched against the
        /// all element and its siblings, and each later entry against the children of the node
        /// matched before it.
        /// </summary>
        private ArrayList nodePath = new ArrayList();
        /// <summary>
        /// app path
        /// </summary>
        public string AppPath
        {
            set { appPath = value; }
        }
        /// <summary>
        /// ntv.xml /*.*.xml, extentions
        /// </summary>
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }
        /// <summary>
        /// Main language code
        /// </summary>
        public int NativeLocale
        {
            get { return nativeLocale; }
            set { nativeLocale = value; }
        }
        /// <summary>
        /// Flag whether to show Main language
        /// </summary>
        public bool ShowNative
        {
            get { return showNative; }
            set { showNative = value; }
        }
        /// <summary>
        /// figues out which table to export
        /// </summary>
        public DataTable LanguagesTable
        {
            // Callers get the live table, so cell edits made through it are what SaveLanguage
            // writes back, until the next CreateLanguagesTable swaps in a new table.
            get { return languagesTable; }
        }
        /// <summary>
        /// Current list of opened languages
        /// </summary>
        public List<OpendLanguageInfo> OpendLanguageList
        {
            get { return opendLanguageList; }
            // Replacing the list does not rebuild the table; CreateLanguagesTable has to be called
            // again for the columns to follow.
            set { opendLanguageList = value; }
        }
        /// <summary>
        /// Node type to export
        /// </summary>
        public string ClassType
        {
            get { return classType; }
            set { classType = value; }
        }
        /// <summary>
        /// Export location
        /// </summary>
        public ArrayList NodePath
        {
            get { return nodePath; }
            // A new path takes effect on the next CreateLanguagesTable or SaveLanguage; with an
            // empty list CreateLanguagesTable does nothing.
            set { nodePath = value; }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
		public Langmngr()
		{
            // The default path selects the "All" root, which every path walk starts from.
            languagesTable = new DataTable();
            nodePath.Add("All");
            projectName = "";

		}
        /// <summary>
        /// Initial export list
        /// </summary>
        /// <returns></returns>
        public ArrayList FillInFUEList()
        {
            // Reads only the native file and only two levels below the all element. Each inner
            // list starts with one child of all and its child count, followed by each grandchild
            // with its own child count; <all><properties name="Properties"><form name="Form1">
            // holding two props gives [(Properties,1),(Form1,2)].
            string awFile = appPath + "\\" + projectName + ".ntv.xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(awFile);
            // The leading // takes the first all element anywhere in the document; a file without
            // one leaves dataNode null and the loop throws.
            XmlNode dataNode = xmlDoc.DocumentElement.SelectSingleNode("//all");
            ArrayList fuelist = new ArrayList();
            foreach (XmlNode childNode in dataNode.ChildNodes)
            {
                List<FUE> feulist = new List<FUE>();
                FUE fue = new FUE();
                // Every child and grandchild of all needs a name attribute; without one the
                // indexer yields null and reading Value throws.
                fue.name = childNode.Attributes["name"].Value;
                // ChildNodes.Count counts every child node, so comment nodes are included in the
                // count.
                fue.count = childNode.ChildNodes.Count;
                feulist.Add(fue);
                foreach (XmlNode fileNode in childNode.ChildNodes)
                {
                    FUE fue1 = new FUE();
                    fue1.name = fileNode.Attributes["name"].Value;
                    fue1.count = fileNode.ChildNodes.Count;
                    feulist.Add(fue1);
                }
                // Each entry of the returned ArrayList is a List<FUE>, so callers have to cast it
                // back.
                fuelist.Add(feulist);
            }
            return fuelist;
        }


        /// <summary>
        /// List of the languages of the project
        /// </summary>
        /// <returns></returns>
        public ArrayList ProjectLanguages()
        {
            try
            {
                ArrayList languageslist = new ArrayList();
                // The pattern selects files named project.something.xml, which includes the native
                // file; that one is skipped below.
                string[] fileNameLangList = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileNameLangList)
                {
                    string filenameStr = Path.GetFileNameWithoutExtension(s);
                    string[] filenameArr = filenameStr.Split('.');//name.locale.xml or name.ntv.xml
                    if (filenameArr[1].ToString() == "ntv")
                        continue;
                    // The locale comes from the Info block inside the file, not from the culture
                    // name in the file name: for Demo.de-DE.xml the split gives [Demo, de-DE], and
                    // the number returned is whatever the locale element holds.
                    int locale = GetLangInfo(s).locale;
                    languageslist.Add(locale);
                }
                return languageslist;
            }
            catch (Exception e)
            {
                // Any failure, including a single file whose locale or date does not parse,
                // discards the partial list and returns null, which CheckLanguageExist treats as
                // no languages.
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return null;
            }
        }
        /// <summary>
        /// List of projects
        /// </summary>
        /// <returns></returns>
        public ArrayList Projects()
        {
            try
            {
                ArrayList projectlist = new ArrayList();
                // Every file matching *.*.xml in the folder counts, whatever project it belongs
                // to.
                string[] fileNameLangList = Directory.GetFiles(appPath, "*.*.xml");//*.*.xml
                foreach (string s in fileNameLangList)
                {
                    string filenameStr = Path.GetFileNameWithoutExtension(s);
                    string[] filenameArr = filenameStr.Split('.');
                    // The project name is the text before the first dot, and each name is kept
                    // only once: Demo.ntv.xml, Demo.de-DE.xml and Other.ntv.xml give [Demo,
                    // Other]. A project name that contains a dot is cut at that dot.
                    if(projectlist.IndexOf(filenameArr[0])<0)
                        projectlist.Add(filenameArr[0]);
                }
                return projectlist;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return null;
            }
        }
        /// <summary>
        /// Name of the language by code
        /// </summary>
        /// <returns>language name Locale</returns>
        public string LangNameByLocale(int locale)
        {
            // useUserOverride false takes the stock culture data; a number with no matching
            // culture makes the constructor throw.
            CultureInfo ci = new CultureInfo(locale, false);
            return ci.DisplayName;
        }
        /// <summary>
        /// Whether it is supported language
        /// </summary>
        /// <returns></returns>
        public bool CheckLanguageExist(int locale)
        {
            bool exist = false;
            ArrayList cLocales = new ArrayList();
            // Rescans and parses every language file on each call. The native file is not among
            // the results, so the native locale never counts as an existing language.
            cLocales = ProjectLanguages();
            // A list that could not be read (null) holds no language, as for frmCreate's list.
            if (cLocales == null)
                return exist;
            foreach (int cLocale in cLocales)
            {
                if (cLocale == locale)
                {
                    exist = true;
                    break;
                }
            }
            return exist;
        }
        /// <summary>
        /// New locale
        /// </summary>
        /// <returns></returns>
        public bool CreateNewLanguage(int newlocale)
        {
            // The new file is named after the culture name, not the number: 1031 gives
            // Demo.de-DE.xml, while the number itself goes into the locale element.
            CultureInfo ci = new CultureInfo(newlocale, false);

            string newLocaleName = ci.Name;
            string awFile = appPath + "\\" + projectName + ".ntv.xml";
            string langFile = appPath + "\\" + projectName + "." + newLocaleName + ".xml";
            // Overwrite is on, so an existing file for that culture is replaced by a fresh copy of
            // the native file, together with whatever text it held.
            File.Copy(awFile, langFile, true);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(langFile);
            XmlNode root = xmlDoc.DocumentElement.SelectSingleNode("//languages//Info");
            // These paths start with //, so each returns the first such element anywhere in the
            // document rather than only inside Info; a missing Info leaves root null and the call
            // throws.
            XmlNode nodeLocale = root.SelectSingleNode("//locale");
            XmlNode nodeVersion = root.SelectSingleNode("//version");
            XmlNode nodeDate = root.SelectSingleNode("//date");
            XmlNode nodeAuthor = root.SelectSingleNode("//author");

            // Only locale and date are rewritten; version and author keep the native file's
            // values.
            nodeLocale.InnerText = newlocale.ToString();
            // The date is written in a fixed invariant format, which GetLangInfo later reads back
            // with DateTime.Parse.
            nodeDate.InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
            xmlDoc.Save(langFile);
            return true;
        }
        /// <summary>
        /// Based on the file, create
        /// </summary>
        /// <returns></returns>
        public bool CreateNewLanguage(int newlocale, int copyLocale)
        {
            // The source has to be an existing non-native language, so the native locale cannot
            // serve as copyLocale; false means nothing was written.
            if (!CheckLanguageExist(copyLocale))
            {
                return false;
            }
            else
            {
                // ciNewLocal belongs to copyLocale and ciLocal to newlocale, so awFile below is
                // the source and langFile the target: for newlocale 1036 and copyLocale 1031,
                // Demo.de-DE.xml is copied to Demo.fr-FR.xml.
                CultureInfo ciNewLocal = new CultureInfo(copyLocale, false);
                CultureInfo ciLocal = new CultureInfo(newlocale, false);

                string localName = ciLocal.Name;
                string newLocalName = ciNewLocal.Name;
                string awFile = appPath + "\\" + projectName + "." + newLocalName+".xml";
                string langFile = appPath + "\\" + projectName + "." + localName + ".xml";

                // As in the one-argument overload, an existing target file is overwritten.
                File.Copy(awFile, langFile, true);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(langFile);
                XmlNode root = xmlDoc.DocumentElement.SelectSingleNode("//languages//Info");
                XmlNode nodeLocale = root.SelectSingleNode("//locale");
                XmlNode nodeVersion = root.SelectSingleNode("//version");
                XmlNode nodeDate = root.SelectSingleNode("//date");
                XmlNode nodeAuthor = root.SelectSingleNode("//author");

                // The copied Info block gets the new locale number and the current time, while
                // version and author stay as they were in the source language.
                nodeLocale.InnerText = newlocale.ToString();
                nodeDate.InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
                xmlDoc.Save(langFile);
                return true;
            }
        }

        /// <summary>
        /// Create table
        /// </summary>
        public void CreateLanguagesTable()
        {
            // With an empty path nothing happens and the old table stays in place.
            if (nodePath.Count > 0)//selected node
            {
                // A new DataTable replaces the old one, so a reference taken earlier from
                // LanguagesTable still points at the old table.
                languagesTable.Dispose();
                languagesTable = new DataTable();
                // The order fixes the column numbers: native text, if shown, becomes column 1 and
                // creates the rows, and opened languages follow in list order.
                if (showNative)
                    OpenNativeLanguage();//ntv.xml
                if (this.OpendLanguageList.Count > 0)
                {
                    for (int i = 0; i < opendLanguageList.Count; i++)//openlang
                    {
                        OpendLanguageInfo opendLanguage = new OpendLanguageInfo();
                        opendLanguage = opendLanguageList[i];
                        int locale = opendLanguage.locale;
                        string displayName = opendLanguage.displayName;
                        // Each call reloads and parses the language file; a missing file throws
                        // out of this loop and leaves the table with only the columns added so
                        // far.
                        OpenLanguage(locale, displayName);//open local file *.*.xml
                    }
                }
            }
        }

        /// <summary>
        /// Loads the native file, selects the node named by the last NodePath entry, and adds its
        /// text as a column headed Native/English.
        /// </summary>
        private void OpenNativeLanguage()
        {
            string awFile = appPath + "\\" + projectName + ".ntv.xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(awFile);
            XmlNode rootNode = xmlDoc.DocumentElement.SelectSingleNode("//all");
            string xpath = "//";
            XmlNode n = rootNode;
            // Walk example: with <all name="All"><properties name="Properties"><form name="Form1">
            // and NodePath {All, Properties, Form1}, the loop matches all, steps to its first
            // child, matches properties, steps down again and walks siblings to Form1, building
            // //all//properties//form//.
            for (int i = 0; i < nodePath.Count; i++)
            {
                // A name with no matching sibling leaves n null, and the next FirstChild or the
                // final Attributes access then throws NullReferenceException.
                while (n != null)
                {
                    if (n.Attributes["name"].Value.ToString() == nodePath[i].ToString())
                    {
                        xpath += n.Name.ToString() + "//";
                        break;
                    }
                    n = n.NextSibling;
                }
                // No step down happens after the last entry, so n keeps the matched node, whose
                // name becomes the key column header and the sibling FindNode stops at.
                if (i != nodePath.Count - 1)
                    n = n.FirstChild;
            }
            // Trimming the trailing // gives, in the example, //all//properties//form, an XPath
            // made of element names only.
            xpath = xpath.Substring(0, xpath.Length - 2);
            // That XPath ignores name attributes and returns the first form element in the
            // document; FindNode then moves along its siblings until it reaches the one named
            // Form1.
            XmlNode tnode = rootNode.SelectSingleNode(xpath);

            // The native column always gets this fixed header, whatever NativeLocale holds.
            this.GetDataTable(tnode, n.Attributes["name"].Value, "Native/English");
        }

        /// <summary>
        /// Open the language file
        /// </summary>
        /// <param name="locale"></param>
        /// <param name="displayName"></param>
        public void OpenLanguage(int locale, string displayName)
        {
            // It does not add the language to OpendLanguageList, so SaveLanguage cannot find its
            // display name unless the caller adds the entry. On an empty table this language
            // becomes column 1 and creates the rows.
            CultureInfo ci = new CultureInfo(locale, false);
            string localName = ci.Name;
            // The file name comes from the culture name, as written by CreateNewLanguage; a
            // missing file makes Load throw.
            string langFile = appPath + "\\" + projectName + "." + localName + ".xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(langFile);
            XmlNode dataNode = xmlDoc.DocumentElement.SelectSingleNode("//all");
            
            string xpath = "//";
            XmlNode n = dataNode;
            // Same walk as in OpenNativeLanguage, run on this file's tree, so every opened
            // language file has to contain the path named in NodePath.
            for (int i = 0; i < nodePath.Count; i++)
            {
                while (n != null)
                {
                    if (n.Attributes["name"].Value.ToString() == nodePath[i].ToString())
                    {
                        xpath += n.Name.ToString() + "//";
                        break;
                    }
                    n = n.NextSibling;
                }
                if (i != nodePath.Count - 1)
                    n = n.FirstChild;
            }
            xpath = xpath.Substring(0, xpath.Length - 2);
            XmlNode localNode = dataNode.SelectSingleNode(xpath);

            // displayName becomes the column header, so it has to differ from every existing
            // header, since DataColumnCollection.Add throws DuplicateNameException on a repeated
            // name.
            this.GetDataTable(localNode, n.Attributes["name"].Value, displayName);
        }


        /// <summary>
        /// Writes one language column back into its file for the node named by NodePath, then marks
        /// the language as not edited.
        /// </summary>
        public void SaveLanguage(int locale)
        {
            int col = 0;
            string displayName = "";
            // The display name links the locale to its column; if the locale is not in the list,
            // it stays an empty string.
            foreach (OpendLanguageInfo opendLanguage in opendLanguageList)
            {
                if (opendLanguage.locale == locale)
                {
                    displayName = opendLanguage.displayName;
                    break;
                }
            }
            CultureInfo ci = new CultureInfo(locale, false);
            string localName = ci.Name;
            string langFile = appPath + "\\" + projectName + "." + localName + ".xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(langFile);
            XmlNode dataNode = xmlDoc.DocumentElement.SelectSingleNode("//all");
            // The column is found by header text, so it has to match the display name stored in
            // OpendLanguageList exactly.
            for (int i = 0; i < languagesTable.Columns.Count; i++)
            {
                if (this.languagesTable.Columns[i].ColumnName == displayName)
                {
                    col = i;
                    break;
                }
            }
            string xpath = "//";
            XmlNode n = dataNode;
            // Same path walk as in OpenLanguage, repeated on a fresh load of the file so the edits
            // go into the document that is saved.
            for (int i = 0; i < nodePath.Count; i++)
            {
                while (n != null)
                {
                    if (n.Attributes["name"].Value.ToString() == nodePath[i].ToString())
                    {

                        xpath += n.Name.ToString() + "//";
                        break;
                    }
                    n = n.NextSibling;
                }
                if (i != nodePath.Count - 1)
                    n = n.FirstChild;
            }
            xpath = xpath.Substring(0, xpath.Length - 2);
            XmlNode tnode = dataNode.SelectSingleNode(xpath);
            // Only leaves whose dotted key has a row in the table are touched; keys present in the
            // file but missing from the table keep their text.
            this.UpdateLanguageXml(tnode, n.Attributes["name"].Value, col);

            // The file is saved even when nothing was written.
            xmlDoc.Save(langFile);

            // Reading the entry, clearing editFlag and storing it back at index i updates the list
            // whether OpendLanguageInfo is a value type or a reference type.
            for (int i = 0; i < opendLanguageList.Count; i++)
            {
                if (opendLanguageList[i].locale == locale)
                {
                    OpendLanguageInfo opendLanguage = opendLanguageList[i];
                    opendLanguage.editFlag = false;
                    opendLanguageList[i] = opendLanguage;
                    break;
                }
            }
        }
        /// <summary>
        /// Close language
        /// </summary>
        public void CloseLanguage(int locale)
        {
            // closedLanguage starts as a fresh instance, so Remove still has an argument when no
            // entry matches the locale.
            OpendLanguageInfo closedLanguage = new OpendLanguageInfo();
            foreach (OpendLanguageInfo opendLanguage in opendLanguageList)
            {
                if (opendLanguage.locale == locale)
                {
                    closedLanguage = opendLanguage;
                    break;
                }
            }
            // The entry leaves the list before the column is removed, so a failed column removal
            // still leaves the language out of the list.
            opendLanguageList.Remove(closedLanguage);
            CultureInfo ci = new CultureInfo(locale, false);
            string displayName = ci.DisplayName;
            // The column is looked up by the culture's own display name, so it is removed only if
            // the language was opened under that header; DataColumnCollection.Remove throws
            // ArgumentException when no column has that name.
            this.languagesTable.Columns.Remove(displayName);
            this.languagesTable.AcceptChanges();
            opendLanguageList.Remove(closedLanguage);
        }
        /// <summary>
        /// find node
        /// </summary>
        /// <param name="n"></param>
        /// <param name="strType"></param>
        /// <param name="col"></param>
        /// <param name="flag"></param>
        private void FindNode(XmlNode n, string strType, int col, bool flag)
        {
            // Recursive flattening: a node with children recurses into each child, and a leaf
            // turns into one dotted key plus the leaf's text.
            if (n.HasChildNodes)
            {
                // Only the top call walks siblings. The XPath picked the first element with the
                // right tag, and this loop moves on to the sibling whose name attribute is
                // strType; running past the last sibling leaves n null and throws.
                if (flag == true)
                {
                    while (n.Attributes["name"].Value.ToString() != strType)
                        n = n.NextSibling;
                }

                foreach (XmlNode childNode in n.ChildNodes)
                {
                    XmlNode childn = (XmlNode)childNode;

                    FindNode(childn, strType, col, false);
                }
            }
            else
            {
                string strXml = "";
                // A text node has no name attribute, so its key starts from its parent, whereas an
                // element with no children adds its own name first.
                if (n.NodeType != XmlNodeType.Text)
                    strXml = n.Attributes["name"].Value + "." + strXml;

                XmlNode tmpNode = n.ParentNode;
                // Climbs up to the all element and prepends each ancestor's name, so keys are
                // relative to all: for the text inside <prop name="Caption"> in form Form1 under
                // Properties, strXml becomes Caption., then Form1.Caption., then
                // Properties.Form1.Caption.
                while (tmpNode != null)
                {
                    if (tmpNode.Name == "all")
                        break;
                    strXml = tmpNode.Attributes["name"].Value + "." + strXml;
                    tmpNode = tmpNode.ParentNode;
                }
                // strXml is empty only for a text node sitting directly under the all element, and
                // such a node is skipped.
                if (strXml == "")
                {
                }
                else
                {
                    // Column 1 is the first language loaded and the only one that adds rows; later
                    // columns fill only rows whose key already exists, so keys missing from the
                    // first file never appear.
                    if (col == 1)
                    {
                        DataRow dr = this.languagesTable.NewRow();
                        // The substring drops the trailing dot, turning Properties.Form1.Caption.
                        // into Properties.Form1.Caption.
                        dr[0] = strXml.Substring(0, strXml.Length - 1);
                        dr[col] = n.InnerText;
                        this.languagesTable.Rows.Add(dr);
                    }
                    else
                    {
                        // Linear search where the first row with the key wins, so if column 1
                        // produced a key twice, later languages fill only the first of those rows.
                        for (int i = 0; i < this.languagesTable.Rows.Count; i++)
                        {
                            if (this.languagesTable.Rows[i][0].ToString() == strXml.Substring(0, strXml.Length - 1))
                            {
                                DataRow dr = this.languagesTable.Rows[i];
                                dr[col] = n.InnerText;
                                break;
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Update node
        /// </summary>
        /// <param name="n"></param>
        /// <param name="strType"></param>
        /// <param name="col"></param>
        private void UpdateNode(XmlNode n, string strType, int col, bool flag)
        {
            // Mirror of FindNode that writes instead of reads: it builds the same dotted keys and
            // copies the cell in column col into the matching leaf.
            if (n.HasChildNodes)
            {
                // As in FindNode, the top call first moves to the sibling whose name attribute is
                // strType.
                if (flag == true)
                {
                    while (n.Attributes["name"].Value.ToString() != strType)
                        n = n.NextSibling;
                }

                foreach (XmlNode childNode in n.ChildNodes)
                {
                    XmlNode childn = (XmlNode)childNode;

                    UpdateNode(childn, strType, col, false);
                }
            }
            else
            {
                // The key is built exactly as in FindNode, so a row loaded from this file lines up
                // with the leaf it came from.
                string strXml = "";
                if (n.NodeType != XmlNodeType.Text)
                    strXml = n.Attributes["name"].Value + "." + strXml;

                XmlNode tmpNode = n.ParentNode;
                while (tmpNode != null)
                {
                    if (tmpNode.Name == "all")
                        break;
                    strXml = tmpNode.Attributes["name"].Value + "." + strXml;
                    tmpNode = tmpNode.ParentNode;
                }
                if (strXml == "")
                {
                }
                else
                {
                    for (int i = 0; i < this.languagesTable.Rows.Count; i++)
                    {
                        if (languagesTable.Rows[i][0].ToString() == strXml.Substring(0, strXml.Length - 1))
                        {
                            // The cell is read with ToString, so a DBNull cell becomes an empty
                            // string.
                            string str = languagesTable.Rows[i][col].ToString();
                            // Only changed text is written. On a text node this replaces the text,
                            // and on an element with no children it adds a text child.
                            if (n.InnerText != str)
                                n.InnerText = str;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Generated Table
        /// </summary>
        /// <param name="node"> </param>
        /// <param name="strType"></param>
        /// <returns></returns>
        private DataTable GetDataTable(XmlNode node, string strType, string colHead)
        {
            // A null node adds no column, so the next language loaded takes the column number this
            // one would have had.
            if (node == null)
                return null;

            bool flag = false;
            // The key column is added only on the first call and is headed with strType, the
            // selected node's name, for example Form1 in the walk above.
            if (languagesTable.Columns.Count == 0)
                flag = true;
            if (flag == true)
                languagesTable.Columns.Add(strType);
            languagesTable.Columns.Add(colHead);
            // col is the index of the column just added: 1 on the first call, then 2, 3 and so on.
            int col = languagesTable.Columns.Count - 1;
            FindNode(node, strType, col, true);
            // AcceptChanges marks the loaded values as unchanged, so later grid edits show up as
            // modified rows.
            languagesTable.AcceptChanges();
            return languagesTable;
        }
        private bool UpdateLanguageXml(XmlNode node, string strType, int col)
        {
            if (node == null)
                return false;
            // Column 0 holds the dotted keys and, when shown, column 1 the native text; neither is
            // written back. When no column header matched the display name, col stays 0 and
            // nothing is written.
            if (col < (showNative ? 2 : 1))
                return false;
            UpdateNode(node, strType, col, true);
            return true;
        }
        /// <summary>
        /// Obtaining Information xml through a port xml, Information
        /// </summary>
        /// <param name="LangPath"></param>
        private LanguageInfo GetLangInfo(string LangPath)
        {
            // litem is filled field by field without new, which C# accepts only for a struct whose
            // fields are all assigned before it is returned.
            LanguageInfo litem;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(LangPath);
            // The //locale-style paths search the whole document and take the first match, as in
            // CreateNewLanguage.
            XmlNode root = xmlDoc.DocumentElement.SelectSingleNode("//languages//Info");
            XmlNode nodeLocale = root.SelectSingleNode("//locale");
            XmlNode nodeVersion = root.SelectSingleNode("//version");
            XmlNode nodeDate = root.SelectSingleNode("//date");
            XmlNode nodeAuthor = root.SelectSingleNode("//author");

            // int.Parse and DateTime.Parse throw FormatException on malformed text, DateTime.Parse
            // reads with the current culture, and a missing element makes InnerText throw; none of
            // this is caught here.
            litem.locale = int.Parse(nodeLocale.InnerText);
            litem.version = nodeVersion.InnerText;
            litem.date = DateTime.Parse(nodeDate.InnerText);
            litem.author = nodeAuthor.InnerText;

            return litem;
        }
        #region Form
        /// <summary>
        ///  whether exist in. Ntv.xml, */*.xml
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        public bool CheckForm(string formName)
        {
            try
            {
                // Returns true if any project file, native or language, has a form of that name.
                // break leaves only the inner loop, so the scan still goes through every file.
                bool flag = false;
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    // A file without a properties element leaves forms null and the loop throws,
                    // so the method returns false even if an earlier file had the form.
                    XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//properties");
                    foreach (XmlNode formNode in forms.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == formName)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Delete the Form form
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        public bool DelForm(string formName)
        {
            try
            {
                // Deletes the first matching form in every project file, the native file included,
                // and saves each file even when nothing matched.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//properties");
                    foreach (XmlNode formNode in forms.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == formName)
                        {
                            // break right after RemoveChild stops the enumeration of a child list
                            // that has just changed.
                            forms.RemoveChild(formNode);
                            break;
                        }
                    }

                    // Files are saved one by one, so an exception partway through leaves earlier
                    // files changed and later ones untouched while the method returns false.
                    xmlDoc.Save(s);
                }
                // True means every file was processed, not that a form was found.
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Edit form name
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        public bool EditForm(string formName, string newFormName)
        {
            try
            {
                // Renames the first matching form in every project file. The new name is not
                // checked against existing forms; CheckForm reports whether a name is already
                // taken.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//properties");
                    foreach (XmlNode formNode in forms.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == formName)
                        {
                            // Only the name attribute changes, and the form's props stay as they
                            // were.
                            formNode.Attributes["name"].Value = newFormName;
                            break;
                        }
                    }
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Add From
        /// </summary>
        /// <returns></returns>
        public bool AddForm(string formName, string formCaption)
        {
            try
            {
                // Appends the same new form, with one Caption prop holding formCaption, to every
                // project file, so each language file starts with that same caption text.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {//遍历所选择的语言文件
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    // A file without a properties element throws here, and files already saved
                    // keep the new form.
                    XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//properties");
                    XmlNode newForm = xmlDoc.CreateElement("form");
                    ((XmlElement)newForm).SetAttribute("name", formName);
                    XmlNode newProp = xmlDoc.CreateElement("prop");
                    ((XmlElement)newProp).SetAttribute("name", "Caption");
                    newProp.InnerText = formCaption;
                    newForm.AppendChild(newProp);
                    // InsertAfter with the last child appends at the end; for an empty properties
                    // element LastChild is null and the new node becomes the first child.
                    forms.InsertAfter(newForm, forms.LastChild);
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        #endregion
        #region Unit
        /// <summary>
        ///  whether exist the string resource
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool CheckUnit(string unitName)
        {
            try
            {
                // Same scan as CheckForm, over the direct children of the constants element.
                bool flag = false;
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//constants");
                    foreach (XmlNode formNode in forms.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == unitName)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        ///  Delete the string resource
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool DelUnit(string unitName)
        {
            try
            {
                // Removes the first unit with that name, together with all its const children,
                // from every project file.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//constants");
                    foreach (XmlNode formNode in forms.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == unitName)
                        {
                            forms.RemoveChild(formNode);
                            break;
                        }
                    }

                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Edit resource string
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool EditUnit(string unitName, string newUnitName)
        {
            try
            {
                // Renames the first matching unit in every file, while its consts keep their names
                // and text.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//constants");
                    foreach (XmlNode formNode in forms.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == unitName)
                        {
                            formNode.Attributes["name"].Value = newUnitName;
                            break;
                        }
                    }
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Add resource string
        /// </summary>
        /// <returns></returns>
        public bool AddUnit(string unitName)
        {
            try
            {
                // Appends an empty unit element to the constants element of every project file;
                // consts are added to it later with AddConst.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {//遍历所选择的语言文件
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    // No check is made here for an existing unit of the same name.
                    XmlNode consts = xmlDoc.DocumentElement.SelectSingleNode("//constants");
                    XmlNode newConst = xmlDoc.CreateElement("unit");
                    ((XmlElement)newConst).SetAttribute("name", unitName);

                    consts.InsertAfter(newConst, consts.LastChild);
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        #endregion
        /// <summary>
        /// External resources, <string>
        /// </summary>
        /// <returns></returns>
        public bool AddString(string stringName)
        {
            try
            {
                // Appends an empty string element under external in every project file; AddStr
                // later fills it with consts.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {//遍历所选择的语言文件
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode strs = xmlDoc.DocumentElement.SelectSingleNode("//external");
                    XmlNode newStr = xmlDoc.CreateElement("string");
                    ((XmlElement)newStr).SetAttribute("name", stringName);

                    strs.InsertAfter(newStr, strs.LastChild);
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }

        #region prop
        /// <summary>
        ///  whether exist the properties string resource
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool CheckProp(string formName, string propName)
        {
            try
            {
                // True if any project file has a prop of that name directly inside the named form.
                bool flag = false;
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode prop = xmlDoc.DocumentElement.SelectSingleNode("//properties");
                    // The name goes inside quotes in the XPath, so a formName containing an
                    // apostrophe makes the expression invalid and the caught exception yields
                    // false. The leading // searches the whole document, not only inside
                    // properties.
                    XmlNode formNodeOld = prop.SelectSingleNode("//form[@name='" + formName + "']");
                    // A form missing from one file leaves formNodeOld null, the loop throws, and
                    // the result is false.
                    foreach (XmlNode formNode in formNodeOld.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == propName)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        ///  Delete the properties string resource
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool DelProp(string formName, string propName)
        {
            try
            {
                // Removes the first prop of that name from the named form in every project file.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode prop = xmlDoc.DocumentElement.SelectSingleNode("//properties");
                    XmlNode formNodeOld = prop.SelectSingleNode("//form[@name='" + formName + "']");
                    foreach (XmlNode formNode in formNodeOld.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == propName)
                        {
                            formNodeOld.RemoveChild(formNode);
                            break;
                        }
                    }
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Edit properties string
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool EditProp(string formName, string propName, string newPropName, string newPropValue)
        {
            try
            {
                // Renames the prop and replaces its content in every file, so every language,
                // native included, ends up with newPropValue.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode prop = xmlDoc.DocumentElement.SelectSingleNode("//properties");
                    XmlNode formNodeOld = prop.SelectSingleNode("//form[@name='" + formName + "']");

                    foreach (XmlNode formNode in formNodeOld.ChildNodes)
                    {
                        if (formNode.Attributes["name"].Value == propName)
                        {
                            formNode.Attributes["name"].Value = newPropName;
                            // Setting InnerText replaces all child nodes of the prop with one text
                            // node, so any nested props under it are dropped.
                            formNode.InnerText = newPropValue;
                            break;
                        }
                    }
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Add properties string
        /// </summary>
        /// <returns></returns>
        public bool AddProp(string formName, string propName, string propValue)
        {
            try
            {
                // Appends one prop with the same value to the named form in every file; a form
                // missing from any file throws, and files after it are not changed.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {//遍历所选择的语言文件
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode prop = xmlDoc.DocumentElement.SelectSingleNode("//properties");
                    XmlNode formNodeOld = prop.SelectSingleNode("//form[@name='" + formName + "']");
                    XmlNode newFormNode = xmlDoc.CreateElement("prop");
                    ((XmlElement)newFormNode).SetAttribute("name", propName);
                    newFormNode.InnerText = propValue;
                    formNodeOld.InsertAfter(newFormNode, formNodeOld.LastChild);
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        #endregion
        #region conponddata
        /// <summary>
        ///  whether exist the component string resource
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool CheckConst(string unitName, string constName)
        {
            try
            {
                bool flag = false;
                // Same scan as CheckProp, over the const children of the named unit.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode consts = xmlDoc.DocumentElement.SelectSingleNode("//constants");
                    // Same quoting rule as for forms: a unitName containing an apostrophe breaks
                    // the XPath, and the leading // searches the whole document.
                    XmlNode unitNode = consts.SelectSingleNode("//unit[@name='" + unitName + "']");

                    foreach (XmlNode constNode in unitNode.ChildNodes)
                    {
                        if (constNode.Attributes["name"].Value == constName)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        ///  Delete the component string resource
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool DelConst(string unitName, string constName)
        {
            try
            {
                // Removes the first const of that name from the named unit in every project file.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode consts = xmlDoc.DocumentElement.SelectSingleNode("//constants");
                    XmlNode unitNode = consts.SelectSingleNode("//unit[@name='" + unitName + "']");

                    foreach (XmlNode constNode in unitNode.ChildNodes)
                    {
                        if (constNode.Attributes["name"].Value == constName)
                        {
                            unitNode.RemoveChild(constNode);
                            break;
                        }
                    }

                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Edit component string
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        public bool EditConst(string unitName, string constName, string newConstName, string newConstValue)
        {
            try
            {
                // Renames the const and overwrites its text in every file, so every language ends
                // up with newConstValue.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode consts = xmlDoc.DocumentElement.SelectSingleNode("//constants");
                    XmlNode unitNode = consts.SelectSingleNode("//unit[@name='" + unitName + "']");

                    foreach (XmlNode constNode in unitNode.ChildNodes)
                    {
                        if (constNode.Attributes["name"].Value == constName)
                        {
                            constNode.Attributes["name"].Value = newConstName;
                            constNode.InnerText = newConstValue;

                            break;
                        }
                    }
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Add component string
        /// </summary>
        /// <returns></returns>
        public bool AddConst(string unitName, string constName, string constValue)
        {
            try
            {
                // Appends one const with the same value to the named unit in every file; a unit
                // missing from any file throws, and files after it are not changed.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {//遍历所选择的语言文件
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode consts = xmlDoc.DocumentElement.SelectSingleNode("//constants");
                    XmlNode unitNode = consts.SelectSingleNode("//unit[@name='" + unitName + "']");

                    XmlNode newConst = xmlDoc.CreateElement("const");
                    ((XmlElement)newConst).SetAttribute("name", constName);
                    newConst.InnerText = constValue;
                    unitNode.InsertAfter(newConst, unitNode.LastChild);
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }

        /// <summary>
        /// add const to external
        /// </summary>
        /// <param name="stringName"></param>
        /// <param name="strName"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public bool AddStr(string stringName, string strName, string strValue)
        {
            try
            {
                // Same as AddConst but under external: the const goes into the string element
                // named stringName.
                string[] fileListstr = Directory.GetFiles(appPath, projectName + ".*.xml");
                foreach (string s in fileListstr)
                {//遍历所选择的语言文件
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(s);
                    XmlNode consts = xmlDoc.DocumentElement.SelectSingleNode("//external");
                    // The leading // means the first string element with that name anywhere in the
                    // document is used.
                    XmlNode unitNode = consts.SelectSingleNode("//string[@name='" + stringName + "']");

                    XmlNode newConst = xmlDoc.CreateElement("const");
                    ((XmlElement)newConst).SetAttribute("name", strName);
                    newConst.InnerText = strValue;
                    unitNode.InsertAfter(newConst, unitNode.LastChild);
                    xmlDoc.Save(s);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The   process   failed:   {0}", e.ToString());
                return false;
            }
        }

        #endregion
        #region readxml
        /// <summary>
        /// read properties definate
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        public List<SingleNode> FormPropList(string formName)
        {
            // Reads only the native file and returns one entry per direct child of the named form.
            string awFile = appPath + "\\" + projectName + ".ntv.xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(awFile);
            XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//properties");
            XmlNode formNode = forms.SelectSingleNode("//form[@name='" + formName + "']");
            // A form name not present in the native file leaves formNode null, and ChildNodes then
            // throws; these read methods have no catch.
            XmlNodeList pNodes = formNode.ChildNodes;

            List<SingleNode> fkKnoll = new List<SingleNode>();
            SingleNode fk = new SingleNode();
            foreach (XmlNode Node in pNodes)
            {
                XmlNode tNode = Node;
                string pName = "";
                // Follows only first children down to a leaf, collecting name attributes: <prop
                // name="Caption">OK</prop> gives name Caption and value OK, and <prop
                // name="Font"><prop name="Size">9</prop></prop> gives Font.Size and 9; later
                // siblings of a first child are not visited.
                while (tNode.HasChildNodes)
                {
                    pName = pName + tNode.Attributes["name"].Value + ".";
                    tNode = tNode.FirstChild;
                }
                // A child with no child nodes leaves pName empty, and Substring(0, -1) then throws
                // ArgumentOutOfRangeException, so every prop needs content.
                fk.name = pName.Substring(0, pName.Length - 1);
                fk.value = tNode.InnerText;
                fkKnoll.Add(fk);
            }
            return fkKnoll;
        }
        /// <summary>
        /// read const                                unit
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        public List<SingleNode> FormConstList(string unitName)
        {
            // Same walk as FormPropList, over the const children of a unit in the native file.
            string awFile = appPath + "\\" + projectName + ".ntv.xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(awFile);
            XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//constants");
            XmlNode formNode = forms.SelectSingleNode("//unit[@name='" + unitName + "']");
            XmlNodeList pNodes = formNode.ChildNodes;

            List<SingleNode> fkKnoll = new List<SingleNode>();
            SingleNode fk = new SingleNode();
            foreach (XmlNode Node in pNodes)
            {
                XmlNode tNode = Node;
                string pName = "";
                while (tNode.HasChildNodes)
                {
                    pName = pName + tNode.Attributes["name"].Value + ".";
                    tNode = tNode.FirstChild;
                }
                fk.name = pName.Substring(0, pName.Length - 1);
                fk.value = tNode.InnerText;
                fkKnoll.Add(fk);
            }
            return fkKnoll;
        }

        /// <summary>
        /// read external
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        public List<SingleNode> stringClassList(string stringName)
        {
            // Same walk over the const children of a string element under external in the native
            // file.
            string awFile = appPath + "\\" + projectName + ".ntv.xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(awFile);
            XmlNode forms = xmlDoc.DocumentElement.SelectSingleNode("//external");
            // A missing string element leaves formNode null, and the next line throws.
            XmlNode formNode = forms.SelectSingleNode("//string[@name='" + stringName + "']");
            XmlNodeList pNodes = formNode.ChildNodes;

            List<SingleNode> fkKnoll = new List<SingleNode>();
            SingleNode fk = new SingleNode();
            foreach (XmlNode Node in pNodes)
            {
                XmlNode tNode = Node;
                string pName = "";
                while (tNode.HasChildNodes)
                {
                    pName = pName + tNode.Attributes["name"].Value + ".";
                    tNode = tNode.FirstChild;
                }
                fk.name = pName.Substring(0, pName.Length - 1);
                fk.value = tNode.InnerText;
                fkKnoll.Add(fk);
            }
            return fkKnoll;
        }
        #endregion
    }
}
