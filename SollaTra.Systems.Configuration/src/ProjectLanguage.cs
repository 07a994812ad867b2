/*
 * Looks up entries under the Softwares node of an XML file by their numeric Code, returning either
 * that entry's Name or its LanguageID.
 */
using System;
using System.Xml;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
    /// 
    /// 项目菜单语言设置
    /// 
    public class ProjectLanguage
    {
        private const string S = "Softwares";

        XmlDocument xmlApp;
        string nameXmlApp;

        /// 
        /// 根据文件名构建实例
        /// 
        /// 文件名
        public ProjectLanguage(string nameXml)
        {
            // The file is loaded at once, and load errors reach the caller unwrapped.
            this.nameXmlApp = nameXml;
            this.xmlApp = new XmlDocument();
            this.xmlApp.XmlResolver = null;
            this.xmlApp.Load(this.nameXmlApp);
        }

        /// 
        /// 根据扫码机代码获取软件名称
        /// 
        /// 
        /// 
        public String GetProjectNameByCode(int code)
        {
            // Scans the children in order and stops at the first matching Code, returning an empty
            // string if none match. A child with no Code element or with non-numeric Code text
            // throws.
            XmlElement root = this.xmlApp.DocumentElement;
            XmlNode config = root.SelectSingleNode(S);
            String projectName = "";
            int intGetCode;
            foreach (XmlNode xmlNode in config.ChildNodes)
            {
                intGetCode = int.Parse(xmlNode["Code"].InnerText);
                if (intGetCode == code)
                {
                    projectName = xmlNode["Name"].InnerText;
                    break;
                }
            }
            return projectName;
        }

        /// <summary>
        /// Returns 0 when no entry matches. Code is parsed as UInt32, so a negative code argument
        /// never matches.
        /// </summary>
        public int GetSelectIDByCode(int code)
        {
            XmlElement root = this.xmlApp.DocumentElement;
            XmlNode config = root.SelectSingleNode(S);
            int LanguageID = 0;
            foreach (XmlNode xmlNode in config.ChildNodes)
            {
                if (UInt32.Parse(xmlNode["Code"].InnerText) == code)
                {
                    LanguageID = int.Parse(xmlNode["LanguageID"].InnerText);
                    break;
                }
            }
            return LanguageID;
        }
    }
}
