using System;
using System.Data;
using System.Xml;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 色浆配置文件 Config\ComponentConfig.xml, as the colorant import writes it:
    /// ComponentConfig/Components/Component with the attributes ComponentIndex, ComponentCode,
    /// ComponentName, Density, RGB and PRI.
    /// </summary>
    public class ComponentConfig
    {
        private static readonly string[] Columns = new string[] { "ComponentIndex", "ComponentCode", "ComponentName", "Density", "RGB", "PRI" };

        private XmlDocument xmlComponent;

        public ComponentConfig(string nameXml)
        {
            xmlComponent = new XmlDocument();
            xmlComponent.XmlResolver = null;
            xmlComponent.Load(nameXml);
        }

        /// <summary>
        /// 一行一个色浆, columns in the order index, code, name, density, RGB, priority
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable table = new DataTable("Component");
            foreach (string column in Columns)
            {
                table.Columns.Add(column, typeof(string));
            }
            foreach (XmlNode node in xmlComponent.SelectNodes("ComponentConfig/Components/Component"))
            {
                DataRow row = table.NewRow();
                foreach (string column in Columns)
                {
                    string value = "";
                    XmlHelper.GetAttributeValue(node, column, ref value);
                    row[column] = value;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
