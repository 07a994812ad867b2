using System;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;

namespace SollaTra.Systems.PublicManager
{
    /// <summary>
    /// 执行SQL语句，增加、删除、编辑、浏览
    /// </summary>
    public class SQLAdvancedManageBusiness
    {
        /// <summary>
        /// Shared by every instance; each SELECT's result replaces the previous one.
        /// </summary>
        private static DataSet dataResult = new DataSet();
        private static string sql = null;

        public delegate void DataResultChangedHandle(ItemEventArgs e);                                                          //定义事件处理函数类型
        public DataResultChangedHandle OnDataResultChanged;                                                                     //定义事件变量
        //触发事件
        void DataResultChanged(object sender, ItemEventArgs e)
        {
            //调用对应的事件函数
            if (OnDataResultChanged != null)
            {
                // The sender is not passed on; handlers receive only the event args, which carry
                // no result data.
                OnDataResultChanged(e);
            }
        }
        /// <summary>
        /// 设置并执行Sql语句
        /// </summary>
        public string Sql
        {
            set
            {
                // Assigning runs the statement immediately on the FireBird connection of
                // Config\Database.xml.
                sql = value;
                this.OnSqlChanged(sql, FireBirdConnectString());
            }
        }
        /// <summary>
        /// 数据库配置文件(Config\Database.xml)中FireBird的连接字符串, |DataDirectory| 为 Data 目录
        /// </summary>
        private static string FireBirdConnectString()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(ConfigurationMain.DataBaseSetPath);
            System.Xml.XmlElement node = (System.Xml.XmlElement)doc.SelectSingleNode("/Database/Connection[@Type='" + DataBaseType.FireBird + "']");
            return node.GetAttribute("ConnectionString").Replace("|DataDirectory|",
                ConfigurationMain.DataBasePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }
        /// <summary>
        /// 获取执行结果
        /// </summary>
        public DataSet DataResult
        {
            get 
            {
                return dataResult; 
            }
        }
        /// <summary>
        /// 执行Sql语句
        /// </summary>
        /// <param name="key"></param>
        /// <param name="connectstr"></param>
        private void OnSqlChanged(string key, string connectstr)
        {
            FbCommand cmdUsers = null;
            FbDataAdapter daUsers = null;

            FbConnection conn = new FbConnection();
            conn.ConnectionString = connectstr;
            conn.Open();
            if (conn.State != ConnectionState.Open)
            {
                // Code 9001 marks a connection failure, 9002 a statement failure.
                throw new SQLException(this.ToString(), 9001L, "连接数据库失败!");
            }
            // The statement runs as typed; only text beginning with SELECT (any case, after leading
            // blanks) returns rows, a leading comment routes a query to ExecuteNonQuery instead.
            if (key.TrimStart().ToUpper().StartsWith("SELECT"))
            {
                try
                {
                    daUsers = new FbDataAdapter(key, conn);
                    dataResult.Reset();
                    daUsers.Fill(dataResult);
                    this.DataResultChanged(null,new ItemEventArgs());
                }
                catch
                {
                    // The provider's error detail is dropped; callers only see code 9002.
                    conn.Close();
                    throw new SQLException(this.ToString(), 9002L, "SQL执行失败!");
                }
                
            }
            else
            {
                try
                {
                    cmdUsers = new FbCommand(key, conn);
                    cmdUsers.ExecuteNonQuery();
                    this.DataResultChanged(null, new ItemEventArgs());
                }
                catch 
                {
                    conn.Close();
                    throw new SQLException(this.ToString(), 9002L, "SQL执行失败!");
                }
            }
            // Reached only on success; a failing statement closes the connection in its catch.
            conn.Close();
        }
    }//类定义结束
}//语句块结束
