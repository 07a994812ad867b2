using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;


using System.Threading;

using System.IO;
using SollaTra.DataConvert.Language;

namespace SollaTra
{
    namespace ExcelToDS
    {
        /// <summary>
        /// 用于实现将Excel数据导入到ＤＳ中并返回ＤＳ,
        /// 每张表的表名为对应工作表的名称
        /// </summary>
        public class ExcelToDS
        {
            /// <summary>
            /// Excel转DS出错时触发该事件
            /// </summary>
            /// <param name="errorMessage">错误信息</param>
            public delegate void ErrorHandler(string errorMessage);
            /// <summary>
            /// Excel到DS完成时触发该事件
            /// </summary>
            /// <param name="data">装载完成的DataSet</param>
            public delegate void DataCompletedHandler(DataSet data);
            public event ErrorHandler errorMessage;
            public event DataCompletedHandler dataCompleted;
            //--------------------------
            private Thread _threadShow;
            private string _xlsPathName;
            private DataSet _errordata;
            private string _constring;
            /// <summary>
            /// 1033 is the default; GetDataProc takes its error texts in this language.
            /// </summary>
            private int _languageID = 1033;
            //--------------------------
            /// <summary>
            /// 默认构造函数
            /// </summary>
            public ExcelToDS()
            {
            }

            /// <summary>
            /// 用指定的Excel文件构造
            /// </summary>
            /// <param name="xlsPathName">指定Excel文件全路径名：如，C:\Excel.xlsx Or D:\工作薄\表格.xlsx</param>
            public ExcelToDS(string xlsPathName)
            {
                _xlsPathName = xlsPathName;
            }
            /// <summary>
            /// 指定Excel文件名
            /// </summary>
            public string xlsFileName
            {
                set
                {
                    _xlsPathName = value;
                }
            }
            /// <summary>
            /// 获取错误数据DataSet
            /// </summary>
            public DataSet ErrorData
            {
                get
                {
                    return _errordata;
                }
            }//end of ErrorData
            public int LanguageID
            {
                get
                {
                    return _languageID;
                }
                set
                {
                    _languageID = value;
                }
            }//end of LanguageID
            public string ConString
            {
                get
                {
                    return _constring;
                }
                set
                {
                    _constring = value;
                }
            }//end of ConString
            /// <summary>
            /// 从Excel读取所有工作表到DataSet，完成后触发dataCompleted事件
            /// </summary>
            private void GetDataProc()
            {
                OleDbConnection conn = null;
                UnitExcelToDsLanguage uetds = UnitExcelToDsLanguage.Instance();
                uetds.LanguageID = _languageID;
                try
                {
                    DataSet ds = new DataSet();
                    // A missing path gives text MessInfo1 and a missing file gives MessInfo2;
                    // neither throws, and dataCompleted is not raised.
                    if (string.IsNullOrEmpty(_xlsPathName))
                    {
                        if (errorMessage != null && errorMessage != null)
                            errorMessage(uetds.MessInfo1_Text);
                        return;
                    }
                    if (!File.Exists(_xlsPathName))
                    {
                        if (errorMessage != null && errorMessage != null)
                            errorMessage(uetds.MessInfo2_Text);
                        return;
                    }
                    // The connection string must come from ConString set beforehand; the file path
                    // is only checked, not inserted into it.
                    string strcon = ConString;
                    conn = new OleDbConnection(strcon);
                    conn.Open();
                    // Column 2 of the Tables schema is TABLE_NAME, used below as the worksheet
                    // name.
                    DataTable schemaTable = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    string strCom;
                    OleDbCommand com;
                    foreach (DataRow item in schemaTable.Rows)
                    {
                        // Blank names fall through: the Substring call on the next check throws
                        // for length zero, so the catch reports an error and no DataSet is
                        // delivered.
                        if (item[2].ToString().Trim() == "")
                        {
                            strCom = "";
                        }
                        // OLE DB lists a sheet's table name with a trailing underscore alongside
                        // the name itself; stripping it maps both rows to one DataTable, which is
                        // read only once, and a name ending in "_" in the sheet itself is shortened too.
                        if (item[2].ToString().Trim().Substring(item[2].ToString().Trim().Length - 1, 1) == "_")
                        {
                            item[2] = item[2].ToString().Trim().Substring(0, item[2].ToString().Trim().Length - 1);
                        }
                        if (ds.Tables.Contains(item[2].ToString().Trim()))
                        {
                            continue;
                        }
                        strCom = "Select * From [" + item[2].ToString().Trim() + "]";
                        com = new OleDbCommand(strCom, conn);
                        da.SelectCommand = com;
                        // Each worksheet becomes a DataTable named after the trimmed sheet name;
                        // filling an existing name appends rows to it.
                        da.Fill(ds, item[2].ToString().Trim());
                    }
                    // The connection is closed before raising dataCompleted so handlers never hold
                    // an open file.
                    conn.Close();
                    if (this.dataCompleted != null)
                        dataCompleted(ds);
                }
                catch (Exception ez)
                {

                    // Closing here covers failures after Open; the early returns for path checks
                    // never open the connection.
                    if (conn != null)
                        conn.Close();
                    if (errorMessage != null)
                    {
                        // Errors raised by the Jet provider become text MessInfo3; any other error
                        // passes its raw text.
                        if (ez.Source == "Microsoft JET Database Engine")
                        {
                            errorMessage(uetds.MessInfo3_Text);
                        }
                        else
                        {
                            errorMessage(ez.Message);
                        }
                    }
                    return;
                }
            }//end of GetDataProc()

            /// <summary>
            /// 启动多线程从Excel获得DataSet对象并返回
            /// </summary>
            public void GetDataSetFromExcel()
            {
                // Only a thread still in the Running state blocks a new load; a thread that is
                // starting or waiting lets a second load begin on the same fields.
                if (_threadShow != null)
                {
                    if (_threadShow.ThreadState == ThreadState.Running)
                    {
                        return;
                    }
                }
                // Events are raised on this worker thread, not the caller's, so UI handlers must
                // marshal back themselves.
                _threadShow = new Thread(new ThreadStart(GetDataProc));
                _threadShow.Start();
                return;
            }//end of GetDataSetFromExcel()
        }//end of class ExcelToDS
    }//end of namespace ExcelToDS
}//end of namespace SollaTra
