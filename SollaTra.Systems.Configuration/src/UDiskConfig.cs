/*
 * Loads an XML configuration file when constructed and throws a localized exception if the file is
 * missing or cannot be loaded. GetGeneralConfig copies the ShowCheck item under the General node
 * into a cached field. Setting General_ShowCheck updates that field and writes the value into the
 * in-memory document, creating the item element first if it is absent. Nothing reaches disk until
 * XmlSave is called. All error messages come from the language configuration, whose language ID is
 * copied from ConfigurationMain during construction.
 */
using System.Xml;
using System.IO;

using SollaTra.Systems.PublicManager;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
	/// <summary>
	/// U盘配置信息管理类
	/// </summary>
	public class UDiskConfig
	{
		/// <summary>
		/// 配置信息XML
		/// </summary>
		private XmlDocument xmlApp;
		/// <summary>
		/// 配置信息XMl卷路径名
		/// </summary>
		private string nameXmlApp = "";

		private ConfigLanguage languageConfig;
		private const string GENERAL = "General";
		private const string GENERAL_SHOWCHECK = "ShowCheck";
		/// <summary>
		/// Holds 1 until GetGeneralConfig reads the stored value from the document.
		/// </summary>
		private int general_ShowCheck = 1;
		public int General_ShowCheck
		{
			get { return general_ShowCheck;	}
			set
			{
				general_ShowCheck = value;
				// Only the in-memory document changes here, and XmlSave must follow to persist it.
				// If the General node is absent, SetItemValue returns quietly, so the field
				// changes but the document does not.
				SetItemValue(GENERAL, GENERAL_SHOWCHECK, general_ShowCheck);
			}
		}

		//构造函数
		#region "构造函数"
		/// <summary>
		/// 构造App配置信息管理对象
		/// </summary>
		/// <param name="nameXml">配置文件名</param>
		public UDiskConfig(string nameXml)
		{

			this.languageConfig = ConfigLanguage.Instance();
			// The language is set before loading so that the exceptions below carry messages in
			// the current language.
			this.languageConfig.LanguageID = ConfigurationMain.LanguageID;

			this.nameXmlApp = nameXml;
			xmlApp = new XmlDocument();
			// With a null resolver, external resources such as DTDs are not fetched while the file
			// is loaded.
			xmlApp.XmlResolver = null;
			if (File.Exists(this.nameXmlApp))
			{
				try
				{
					xmlApp.Load(this.nameXmlApp);
				}
                catch
                {
                    // Any load error, including malformed XML or denied access, is replaced by
                    // this exception, and the original exception is dropped.
                    throw new FailedLoadConfigFileException(this.languageConfig.FailedLoadConfigFile);
                }
			}
			else
			{
				throw new NoneExistConfigFileException(this.languageConfig.NoneExistConfigFile);
			}
		}
		#endregion

		/// <summary>
		/// 设置配置节点属性值
		/// </summary>
		/// <param name="valueNode">节点名</param>
		/// <param name="valueItem">属性名</param>
		/// <param name="valueKey">属性值</param>
		private void SetItemValue(string valueNode, string valueItem, string valueKey)
		{
			try
			{
				XmlElement rootNode = xmlApp.DocumentElement;
				XmlNode childNode = rootNode.SelectSingleNode(valueNode);
				// A missing section is not treated as an error: the value is discarded and nothing
				// is thrown.
				if (childNode == null) return;
				//增加XML节点变化判断
				if (childNode[valueItem] == null)
				{
					// An empty element with the item's name is added so that XmlHelper always
					// finds a child to write into.
					XmlNode myNode = xmlApp.CreateElement(valueItem);
					childNode.AppendChild(myNode);
				}
				XmlHelper.SetItemValue(childNode, valueItem, valueKey);
			}
			catch
			{
				// Every failure in this method, such as a document with no root element, is
				// reported as a save failure, even though this step only edits memory.
				throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
			}
		}
		/// <summary>
		/// 设置配置节点属性值
		/// </summary>
		/// <param name="valueNode">节点名</param>
		/// <param name="valueItem">属性名</param>
		/// <param name="valueKey">属性值</param>
		private void SetItemValue(string valueNode, string valueItem, int valueKey)
		{
			// This overload matches the string version and differs only in the value type it hands
			// to XmlHelper.
			try
			{
				XmlElement rootNode = xmlApp.DocumentElement;
				XmlNode childNode = rootNode.SelectSingleNode(valueNode);
				if (childNode == null) return;
				//增加XML节点变化判断
				if (childNode[valueItem] == null)
				{
					XmlNode myNode = xmlApp.CreateElement(valueItem);
					childNode.AppendChild(myNode);
				}
				XmlHelper.SetItemValue(childNode, valueItem, valueKey);
			}
			catch
			{
				throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
			}
		}
		/// <summary>
		/// 设置配置节点属性值
		/// </summary>
		/// <param name="valueNode">节点名</param>
		/// <param name="valueItem">属性名</param>
		/// <param name="valueKey">属性值</param>
		private void SetItemValue(string valueNode, string valueItem, double valueKey)
		{
			// This overload matches the string version but passes a double value.
			try
			{
				XmlElement rootNode = xmlApp.DocumentElement;
				XmlNode childNode = rootNode.SelectSingleNode(valueNode);
				if (childNode == null) return;
				//增加XML节点变化判断
				if (childNode[valueItem] == null)
				{
					XmlNode myNode = xmlApp.CreateElement(valueItem);
					childNode.AppendChild(myNode);
				}
				XmlHelper.SetItemValue(childNode, valueItem, valueKey);
			}
			catch
			{
				throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
			}
		}

		/// <summary>
		/// 保存配置文件
		/// </summary>
		public void XmlSave()
		{
			// Save errors are not wrapped and reach the caller unchanged. The file at the
			// constructor's path is overwritten.
			xmlApp.Save(this.nameXmlApp);
		}

		/// <summary>
		/// 依据描述的对应关系获取App基本配置数据
		/// </summary>
		public void GetGeneralConfig()
		{
			try
			{
				XmlElement rootNode = xmlApp.DocumentElement;
				XmlNode childNodeA = rootNode.SelectSingleNode(GENERAL);
				// The field is passed by ref so the helper can write straight into the cached
				// value. Any failure is reported as a read failure.
				XmlHelper.GetItemValue(childNodeA, GENERAL_SHOWCHECK, ref general_ShowCheck);
			}
			catch
			{
				throw new FailedReadConfigFileException(languageConfig.FailedReadConfigFile);
			}
		}
	}
}
