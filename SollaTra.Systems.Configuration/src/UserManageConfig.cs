/*
 * Keeps a user list as User elements under a Users node in an XML file. One constructor loads an
 * existing file and throws FileException if it is missing. The other can write a new file with a
 * UserConfig root and an empty Users node, then load it back. GetDataTable passes the children of
 * Users to XmlHelper to build a DataTable, and UpdateXml writes a DataTable back under Users and
 * saves straight away.
 */
using System.Xml;
using System.IO;
using System.Data;

namespace SollaTra.Systems.Configuration
{
    public class UserManageConfig
    {
        /// <summary>
        /// 配置信息XML
        /// </summary>
        private XmlDocument xmlApp;
        /// <summary>
        /// 配置信息XMl卷路径名
        /// </summary>
        private string nameXmlApp;
        private const string US = "Users";
        private const string U = "User";

        /// <summary>
        /// 构造App配置信息管理对象
        /// </summary>
        /// <param name="nameXml">配置文件名</param>
        public UserManageConfig(string nameXml)
        {
            if (File.Exists(nameXml))
            {
                this.nameXmlApp = nameXml;
                this.xmlApp = new XmlDocument();
                xmlApp.XmlResolver = null;
                // Errors from Load are not wrapped, unlike the missing-file case above.
                xmlApp.Load(this.nameXmlApp);
            }
            else
            {
                throw new FileException("File does not exist!");
            }
        }

        /// <summary>
        /// 构造App配置信息管理对象
        /// </summary>
        /// <param name="nameXml">配置文件名</param>
        /// <param name="ifCreate">是否生成配置文件</param>
        public UserManageConfig(string nameXml, bool ifCreate)
        {
            // Only the true branch sets xmlApp and nameXmlApp, and GetDataTable and UpdateXml rely
            // on both.
            if (ifCreate)
            {
                XmlDocument xmlDocument = XmlHelper.CreateXmlDocument("UserConfig");
                XmlNode children = xmlDocument.CreateElement(US);
                xmlDocument.SelectSingleNode("UserConfig").AppendChild(children);

                // Any existing file with this name is overwritten. The document is then reloaded
                // from disk, so the instance works on the copy that was saved.
                xmlDocument.Save(nameXml);

                this.nameXmlApp = nameXml;
                this.xmlApp = new XmlDocument();
                xmlApp.XmlResolver = null;
                xmlApp.Load(this.nameXmlApp);
            }
        }
        /// <summary>
        /// 返回配置文件的内容
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable()
        {
            XmlElement rootNode = xmlApp.DocumentElement;

            // A file without a Users node gives null here, and reading ChildNodes on the next line
            // then throws.
            XmlNode childNode = rootNode.SelectSingleNode(US);

            XmlNodeList childNodeList = childNode.ChildNodes;

            return XmlHelper.GetDataTable(childNodeList, "ID", true);
        }

        /// <summary>
        /// 更新配置文件
        /// </summary>
        /// <param name="dT"></param>
        public void UpdateXml(DataTable dT)
        {
            XmlElement rootNode = xmlApp.DocumentElement;

            XmlNode childNode = rootNode.SelectSingleNode(US);

            // Each row is written as a User element under Users, and the changed document is saved
            // to disk at once.
            XmlHelper.UpdateChildNodesWithDataTable(childNode, dT, U);

            // The whole document is written back to the path given at construction.
            xmlApp.Save(this.nameXmlApp);
        }
    }
}
