/*
 * Manages can prefill records, each a price, percent, surcharge and barcode tied to a component id
 * and can id, through CanPreFillAccess against the database type given to the constructor. Add and
 * Update check price and percent, then write through the access layer. They raise the matching
 * completed event only when the access call reports at least one row affected, and throw a
 * localized exception otherwise. After a successful update, Update copies the new values into the
 * Standard database's row for the same component and can. Most database calls open their own
 * CanPreFillAccess in a using block and turn a SqlException into a DBException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;

namespace SollaTra.Tint
{
    /// <summary>
    /// 量尺预置的配置类
    /// </summary>
    public class CanPreFillBusiness
    {
        //定义增加,更新,删除三种事件
        public delegate void AddCompletedHandle(ItemEventArgs e);
        /// <summary>
        /// Raised through AddCompleted only after Insert reports rows written; handlers receive the
        /// event args and no sender.
        /// </summary>
        public event AddCompletedHandle OnAddCompleted;

        public delegate void UpdateCompletedHandle(ItemEventArgs e);
        public event UpdateCompletedHandle OnUpdateCompleted;

        public delegate void DeleteCompletedHandle(ItemEventArgs e);
        public event DeleteCompletedHandle OnDeleteCompleted;

        /// <summary>
        /// 数据库类型
        /// </summary>
        private DataBaseType typeDataBase;

        /// <summary>
        /// 调色语言辞典
        /// </summary>
        private TintLanguage languageTint;

        /// <summary>
        /// 公共语言辞典
        /// </summary>
        private PublicLanguage languagePublic;

        /// <summary>
        /// 出现增加事件
        /// </summary>
        private void AddCompleted(Object sender, ItemEventArgs e)
        {
            // With no subscribers, raising is a no-op; the sender parameter is ignored and is
            // never forwarded to handlers.
            if (OnAddCompleted != null)
            {
                OnAddCompleted(e);
            }
        }

        /// <summary>
        /// 出现更新事件
        /// </summary>
        private void UpdateCompleted(Object sender, ItemEventArgs e)
        {
            if (OnUpdateCompleted != null)
            {
                OnUpdateCompleted(e);
            }
        }

        /// <summary>
        /// 出现删除事件
        /// </summary>
        private void DeleteCompleted(Object sender, ItemEventArgs e)
        {
            if (OnDeleteCompleted != null)
            {
                OnDeleteCompleted(e);
            }
        }

        #region 构造函数

        /// <summary>
        /// 初始化一个CanPreFillBusiness类的实例
        /// </summary>
        public CanPreFillBusiness(DataBaseType type)
        {
            // The language ID is read from ConfigurationMain once, here; both dictionaries then
            // supply the text of every exception thrown by the methods below.
            languageTint = TintLanguage.Instance();
            languageTint.LanguageID = ConfigurationMain.LanguageID;
            languagePublic = PublicLanguage.Instance();
            languagePublic.LanguageID = ConfigurationMain.LanguageID;
            // Every CanPreFillAccess this instance opens uses this type, except the Standard
            // mirror step in Update.
            typeDataBase = type;
        }

        #endregion

        #region 数据库量尺预置数据管理

        /// <summary>
        /// 添加量尺预置
        /// </summary>
        /// <param name="price"></param>
        /// <param name="precent"></param>
        /// <param name="surcharge"></param>
        /// <param name="barcode"></param>
        /// <param name="componentId"></param>
        /// <param name="canId"></param>
        /// <param name="data"></param>
        public void Add(double price, double precent, double surcharge,string barcode, int componentId, int canId, out CanPreFillData data)
        {
            // Assigned before any check, so the out parameter is always set; when a check throws,
            // the caller holds an empty data set.
            data = new CanPreFillData();
            // A zero price passes and only a negative one is rejected, while percent must be
            // strictly positive: price 0 with percent 0.5 is accepted, price 0 with percent 0
            // throws CanPreFillZeroPrecentException.
            if (price < 0)
            {
                throw new CanPreFillZeroPriceException(languageTint.ZeroPriceCanPreFill);
            }

            if (precent <= 0)
            {
                throw new CanPreFillZeroPrecentException(languageTint.ZeroPrecentCanPreFill);
            }

            //检查量尺预置是否已经存在
            CanPreFillData tempData = new CanPreFillData();
            // The ids are turned into strings because the two-key lookup takes string values; the
            // lookup goes through GetCanPreFillByKeys, so it searches the same database the insert
            // will use.
            tempData = GetCanPreFillByKeys(KeyOfCanPreFill.COMPONENT_CAN, componentId.ToString(), canId.ToString());
            if (tempData.Tables[CanPreFillData.CAN_PREFILL_TABLE].Rows.Count > 0)
            {
                // A copy of the found set goes back through the out parameter before the throw, so
                // a caller that catches CanPreFillExistException can read the record that already
                // exists.
                data = (CanPreFillData)tempData.Copy();
                throw new CanPreFillExistException(languageTint.ExistCanPreFill);
            }

            // The new row goes into the table of the fresh data set created above; surcharge and
            // barcode are stored exactly as passed, with no range or format check.
            DataTable table = data.Tables[CanPreFillData.CAN_PREFILL_TABLE];
            DataRow row = table.NewRow();
            row[CanPreFillData.PRICE_FIELD] = price;
            row[CanPreFillData.PERCENT_FIELD] = precent;
            row[CanPreFillData.SURCHARGE_FIELD] = surcharge;
            row[CanPreFillData.BARCODE_FIELD] = barcode;
            row[CanPreFillData.COMPONENT_ID_FIELD] = componentId;
            row[CanPreFillData.CAN_ID_FIELD] = canId;
            table.Rows.Add(row);

            int num = 0;
            try
            {
                using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                {
                    // The value Insert returns is taken as the number of rows written and decides
                    // success below.
                    num = _canPrefillAccess.Insert(data);
                }
            }
            catch (SqlException err)
            {
                // Only SqlException is converted; the message is the localized failure text, a CR
                // LF, a space and the driver's own message.
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }

            // A count of zero throws FailedInsertException and raises no event, so subscribers
            // hear of an add only after the write reports success.
            if (num > 0)
            {
                AddCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedInsertException(languageTint.FailedInsertCanPreFill);
            }
        }

        /// <summary>
        /// 更新量尺预置
        /// </summary>
        /// <param name="data"></param>
        public void Update(CanPreFillData data)
        {
            //参数检查
            if (data.Tables[CanPreFillData.CAN_PREFILL_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(languageTint.NullDataCanPreFill);
            }
            // Only the first row is read for the checks below, although the whole data set is
            // handed to the access layer's Update.
            DataRow row = data.Tables[CanPreFillData.CAN_PREFILL_TABLE].Rows[0];

            // Both values go through ToString and double.Parse, so text that is not a number
            // throws FormatException here, before any database call.
            double percent = double.Parse(row[CanPreFillData.PERCENT_FIELD].ToString());
            double price = double.Parse(row[CanPreFillData.PRICE_FIELD].ToString());

            if (price < 0)
            {
                throw new CanPreFillZeroPriceException(languageTint.ZeroPriceCanPreFill);
            }

            if (percent <= 0)
            {
                throw new CanPreFillZeroPrecentException(languageTint.ZeroPrecentCanPreFill);
            }

            int num = 0;
            try
            {
                // The primary update runs against the database chosen at construction.
                using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                {
                    num = _canPrefillAccess.Update(data);
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }

            if (num > 0)
            {
                // The event is raised before the Standard mirror step runs, so subscribers are
                // notified even when that step later throws a DBException.
                UpdateCompleted(null, new ItemEventArgs());
            }
            else
            {
                // This throws before the mirror step, so the Standard database is only touched after the
                // primary update reports rows changed.
                throw new FailedUpdateException(languageTint.FailedUpdateCanPreFill);
            }

            //更新量尺预置成功后同步更新
            CanPreFillData countData = new CanPreFillData();
            // This always targets DataBaseType.Standard, whatever typeDataBase is, so the preset is
            // copied into that database too.
            using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(DataBaseType.Standard))
            {
                // The Standard row is looked up by the component id and can id read from the first
                // row of the caller's data.
                countData = _canPrefillAccess.GetCanPreFillByComponentAndCan(
                    row[CanPreFillData.COMPONENT_ID_FIELD].ToString(), row[CanPreFillData.CAN_ID_FIELD].ToString());
                try
                {
                    // If Standard holds no matching component and can pair, nothing is inserted there
                    // and the method ends quietly.
                    if (countData.Tables[CanPreFillData.CAN_PREFILL_TABLE].Rows.Count > 0)
                    {
                        DataRow countRow = countData.Tables[CanPreFillData.CAN_PREFILL_TABLE].Rows[0];
                        // BeginEdit and EndEdit group the four field changes into one row edit;
                        // price and percent reuse the values checked above, surcharge is parsed
                        // again from the caller's row, and barcode is written as its text.
                        countRow.BeginEdit();
                        countRow[CanPreFillData.PRICE_FIELD] = price;
                        countRow[CanPreFillData.PERCENT_FIELD] = percent;
                        countRow[CanPreFillData.SURCHARGE_FIELD] = double.Parse(
                            row[CanPreFillData.SURCHARGE_FIELD].ToString());
                        countRow[CanPreFillData.BARCODE_FIELD] = row[CanPreFillData.BARCODE_FIELD].ToString();
                        countRow.EndEdit();
                        // The count this Update returns is not checked, and no further event is
                        // raised, so the outcome of the mirror write does not change what the
                        // caller sees unless it throws.
                        _canPrefillAccess.Update(countData);
                    }
                }
                catch (SqlException err)
                {
                    throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
                }
            }
        }

        /// <summary>
        /// 删除量尺预置
        /// </summary>
        /// <param name="data"></param>
        public void Del(CanPreFillData data)
        {
            //参数检查
            if (data.Tables[CanPreFillData.CAN_PREFILL_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(languageTint.NullDataCanPreFill);
            }

            int num = 0;
            try
            {
                using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                {
                    // The caller's whole data set is passed to Delete; only the first check above
                    // requires it to hold at least one row.
                    num = _canPrefillAccess.Delete(data);
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }

            // As in Add, zero affected rows throws FailedDeleteException and raises no event.
            if (num > 0)
            {
                DeleteCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedDeleteException(languageTint.FailedDeleteCanPreFill);
            }
        }
        #endregion

        #region 获取数据库量尺预置数据

        /// <summary>
        /// 获取所用的量尺信息
        /// </summary>
        public CanPreFillData GetCanPreFills()
        {
            try
            {
                using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                {
                    // Returning inside the using block disposes the access object after the result
                    // has been obtained.
                    return _canPrefillAccess.GetCanPreFills();
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }
        }

        /// <summary>
        /// 根据索引类型和关键值获取量尺预置
        /// </summary>
        /// <param name="keyType"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public CanPreFillData GetCanPreFillByKey(KeyOfCanPreFill keyType, string keyValue)
        {
            try
            {
                // Only the four single-key types are handled here; a two-key type such as
                // COMPONENT_CAN reaches the default branch and throws FailedSearchException, which
                // the SqlException catch does not change, so GetCanPreFillByKeys must be used for
                // those.
                switch (keyType)
                {
                    case KeyOfCanPreFill.ID:
                        using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                        {
                            return _canPrefillAccess.GetCanPreFillById(keyValue);
                        }
                    case KeyOfCanPreFill.PRODUCTID:
                        using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                        {
                            return _canPrefillAccess.GetCanPreFillByProductId(keyValue);
                        }
                    case KeyOfCanPreFill.COMPONENTID:
                        using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                        {
                            return _canPrefillAccess.GetCanPreFillByComponentId(keyValue);
                        }
                    case KeyOfCanPreFill.NAME:
                        using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                        {
                            return _canPrefillAccess.GetCanPreFillByName(keyValue);
                        }
                    default:
                        throw new FailedSearchException(languageTint.FailedSearchCanPreFill);
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }
        }

        /// <summary>
        /// 根据索引类型和关键值获取量尺预置
        /// <para>增加量尺内容查询</para>
        /// </summary>
        /// <param name="keyType"></param>
        /// <param name="keyValue"></param>
        /// <param name="keyValue1"></param>
        /// <returns></returns>
        public CanPreFillData GetCanPreFillByKeys(KeyOfCanPreFill keyType, string keyValue, string keyValue1)
        {
            try
            {
                // The two values are passed in order: keyValue is the component side and keyValue1
                // the can side; for example, COMPONENT_CAN with "12" and "3" looks up component id
                // 12 with can id 3.
                switch (keyType)
                {
                    case KeyOfCanPreFill.COMPONENT_CAN:
                        using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                        {
                            return _canPrefillAccess.GetCanPreFillByComponentAndCan(keyValue, keyValue1);
                        }
                    case KeyOfCanPreFill.COMPONENTCODE_CANNAME:
                        using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                        {
                            return _canPrefillAccess.GetCanPreFillByComponentCodeAndCanName(keyValue, keyValue1);
                        }
                    case KeyOfCanPreFill.COMPONENTNAME_CANNAME:
                        using (CanPreFillAccess _canPrefillAccess = new CanPreFillAccess(typeDataBase))
                        {
                            return _canPrefillAccess.GetCanPreFillByComponentNameAndCanName(keyValue, keyValue1);
                        }
                    default:
                        // The single-key types ID, PRODUCTID, COMPONENTID and NAME are not handled
                        // here and throw FailedSearchException.
                        throw new FailedSearchException(languageTint.FailedSearchCanPreFill);
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }
        }

        /// <summary>
        /// 根据索引类型枚举
        /// </summary>
        public enum KeyOfCanPreFill : long
        {
            /// <summary>
            /// 量尺预置ID
            /// </summary>
            ID = 0,

            /// <summary>
            /// 产品ID
            /// </summary>
            PRODUCTID = 1,

            /// <summary>
            /// 组件ID
            /// </summary>
            COMPONENTID = 2,

            /// <summary>
            /// 量尺预置名称(条码)
            /// </summary>
            NAME = 3,

            /// <summary>
            /// 组件ID和量尺ID
            /// </summary>
            COMPONENT_CAN = 4,

            /// <summary>
            /// 组件编号和量尺名称
            /// </summary>
            COMPONENTCODE_CANNAME = 5,

            /// <summary>
            /// 组件名称和量尺名称
            /// </summary>
            COMPONENTNAME_CANNAME = 6
        }
        #endregion
    }
}
