/*
 * Static helpers that read and write configuration values kept either as the text of child
 * elements or as attributes, create empty XML documents, and convert a list of row elements to and
 * from a DataTable. The typed item getters all go through GetItemText and trim before parsing,
 * while the string getter returns the text untrimmed. GetDataTable and
 * UpdateChildNodesWithDataTable make a round trip: rows read from a parent's child elements can be
 * edited in the table and written back under the same parent.
 */
using System;
using System.Data;
using System.Xml;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 配置文件XML读写辅助
    /// Items are child elements of a node and hold their value as text. Numbers and dates are
    /// written and read in the fixed settings format of LanguageConvert (en-US). A missing item or
    /// attribute returns false and leaves the value alone; a null node throws.
    /// </summary>
    public static class XmlHelper
    {
        #region 读取子项
        /// <summary>
        /// Returns null only for a missing item, so callers can tell it apart from an item that
        /// exists but is empty (""); node[item] finds the first child element with that name.
        /// </summary>
        private static string GetItemText(XmlNode node, string item)
        {
            if (node == null)
            {
                // The item name becomes the exception message, which shows which lookup hit a null
                // node.
                throw new ArgumentNullException("node", item);
            }
            XmlElement element = node[item];
            if (element == null)
            {
                return null;
            }
            return element.InnerText;
        }

        public static bool GetItemValue(XmlNode node, string item, ref string value)
        {
            string text = GetItemText(node, item);
            if (text == null)
            {
                return false;
            }
            // Unlike the numeric overloads, an empty element counts as found: <ID></ID> sets value
            // to "" and returns true.
            value = text;
            return true;
        }

        public static bool GetItemValue(XmlNode node, string item, ref int value)
        {
            string text = GetItemText(node, item);
            // Whitespace-only text counts as missing, so "  " returns false and leaves the
            // caller's value unchanged.
            if (text == null || text.Trim() == "")
            {
                return false;
            }
            // Surrounding whitespace is removed first, so " 12 " gives 12; text such as "1.5" or a
            // number outside the int range throws from int.Parse instead of returning false.
            value = int.Parse(text.Trim());
            return true;
        }

        public static bool GetItemValue(XmlNode node, string item, ref double value)
        {
            string text = GetItemText(node, item);
            if (text == null || text.Trim() == "")
            {
                return false;
            }
            // Parsing and any failure on bad text are left to LanguageConvert.
            value = LanguageConvert.ConvertConfigStrToDou(text.Trim());
            return true;
        }

        public static bool GetItemValue(XmlNode node, string item, ref DateTime value)
        {
            string text = GetItemText(node, item);
            if (text == null || text.Trim() == "")
            {
                return false;
            }
            value = LanguageConvert.ConvertConfigStrToDate(text.Trim());
            return true;
        }
        #endregion

        #region 修改子项
        /// <summary>
        /// Sets the text of an existing item. A missing item is not created and returns false.
        /// </summary>
        public static bool SetItemValue(XmlNode node, string item, string value)
        {
            // Items are never created here; DriverConfig.SaveDispenserInfo appends the element
            // first for exactly this reason.
            if (node == null)
            {
                throw new ArgumentNullException("node", item);
            }
            XmlElement element = node[item];
            if (element == null)
            {
                return false;
            }
            element.InnerText = value;
            return true;
        }

        public static bool SetItemValue(XmlNode node, string item, int value)
        {
            // Ints are written with ToString and doubles through LanguageConvert, matching how the
            // GetItemValue overloads read them back.
            return SetItemValue(node, item, value.ToString());
        }

        public static bool SetItemValue(XmlNode node, string item, double value)
        {
            return SetItemValue(node, item, LanguageConvert.ConvertDouToConfigStr(value));
        }
        #endregion

        #region 属性
        public static bool GetAttributeValue(XmlNode node, string attribute, ref string value)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node", attribute);
            }
            XmlAttribute att = node.Attributes[attribute];
            if (att == null)
            {
                return false;
            }
            value = att.Value;
            return true;
        }

        public static bool GetAttributeValue(XmlNode node, string attribute, ref int value)
        {
            string text = null;
            // The short-circuit skips Trim when the attribute is missing (text still null); an
            // attribute such as PRI="" also returns false.
            if (!GetAttributeValue(node, attribute, ref text) || text.Trim() == "")
            {
                return false;
            }
            value = int.Parse(text.Trim());
            return true;
        }

        /// <summary>
        /// Sets an attribute, adding it to the node when it is missing.
        /// </summary>
        public static bool SetAttributeValue(XmlNode node, string attribute, string value)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node", attribute);
            }
            XmlAttribute att = node.Attributes[attribute];
            if (att == null)
            {
                // A missing attribute is created through the node's owner document and appended,
                // so this overload always returns true.
                att = node.OwnerDocument.CreateAttribute(attribute);
                node.Attributes.Append(att);
            }
            att.Value = value;
            return true;
        }

        public static bool SetAttributeValue(XmlNode node, string attribute, int value)
        {
            return SetAttributeValue(node, attribute, value.ToString());
        }
        #endregion

        #region 文档
        /// <summary>
        /// 创建带XML声明的空文档
        /// </summary>
        public static XmlDocument CreateXmlDocument()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration has version 1.0 and encoding utf-8 and omits standalone (null).
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            return doc;
        }

        /// <summary>
        /// 创建带XML声明和根节点的文档
        /// </summary>
        public static XmlDocument CreateXmlDocument(string rootName)
        {
            XmlDocument doc = CreateXmlDocument();
            // The root is appended after the declaration, which keeps the declaration first in the
            // document.
            doc.AppendChild(doc.CreateElement(rootName));
            return doc;
        }
        #endregion

        #region DataTable
        /// <summary>
        /// One row per element of the list, one string column per child element name (in the
        /// order first met). When isPrimaryKey is true, the key column becomes the primary key.
        /// </summary>
        public static DataTable GetDataTable(XmlNodeList nodes, string keyColumn, bool isPrimaryKey)
        {
            DataTable table = new DataTable();
            foreach (XmlNode node in nodes)
            {
                // Comments, text and whitespace nodes in the list are skipped, so they neither add
                // rows nor name the table.
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // The table takes the name of the first element met; later rows do not change it.
                if (table.TableName == "")
                {
                    table.TableName = node.Name;
                }
                DataRow row = table.NewRow();
                foreach (XmlNode field in node.ChildNodes)
                {
                    if (field.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    // Columns are added as first met, so a column that appears only in a later row
                    // leaves earlier rows with DBNull in it; a child name repeated inside one row
                    // keeps its last value.
                    if (!table.Columns.Contains(field.Name))
                    {
                        table.Columns.Add(field.Name, typeof(string));
                    }
                    row[field.Name] = field.InnerText;
                }
                table.Rows.Add(row);
            }
            // The key column is added even when no row has it, so the primary key can be set on an
            // empty list; duplicate or missing key values make the PrimaryKey assignment throw.
            if (!table.Columns.Contains(keyColumn))
            {
                table.Columns.Add(keyColumn, typeof(string));
            }
            if (isPrimaryKey)
            {
                table.PrimaryKey = new DataColumn[] { table.Columns[keyColumn] };
            }
            // AcceptChanges marks every row Unchanged, so later edits and deletions are tracked
            // against the file's content.
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// Replaces all children of node with one element named rowName per row of the table
        /// (deleted rows are left out), each holding one child element per column.
        /// </summary>
        public static void UpdateChildNodesWithDataTable(XmlNode node, DataTable table, string rowName)
        {
            XmlDocument doc = node.OwnerDocument;
            // Every child is removed, comments included; the node's own attributes are kept.
            while (node.HasChildNodes)
            {
                node.RemoveChild(node.FirstChild);
            }
            foreach (DataRow row in table.Rows)
            {
                // Rows deleted in the table stay in Rows with state Deleted until AcceptChanges,
                // and their fields cannot be read, so they are skipped here.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                XmlElement rowNode = doc.CreateElement(rowName);
                // Fields are written in the table's column order, whatever order the original
                // elements had.
                foreach (DataColumn column in table.Columns)
                {
                    XmlElement field = doc.CreateElement(column.ColumnName);
                    // Convert.ToString turns DBNull into "", so an empty cell becomes an empty
                    // element.
                    field.InnerText = Convert.ToString(row[column]);
                    rowNode.AppendChild(field);
                }
                node.AppendChild(rowNode);
            }
        }
        #endregion
    }
}
