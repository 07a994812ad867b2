/*
 * Manages standard formula elements, each a component and amount on a formula line, through
 * StandElementAccess against the database type given to the constructor. One Add overload inserts
 * a single element after checking the amount and that the formula does not already hold that
 * component. The other Add builds every element row of a formula from two parallel lists and
 * inserts them in one call. Update and Delete hand the caller's data set to the access layer. Each
 * write raises its completed event only when the access call reports rows affected and throws
 * otherwise, and each database call turns a SqlException into a DBException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;

namespace SollaTra.Tint
{
    /// <summary>
    /// 标准配方元素配置类
    /// </summary>
    public class StandElementBusiness
    {
        public delegate void AddCompletedHandle(ItemEventArgs e);

        public event AddCompletedHandle OnAddCompleted;
         
        public delegate void UpdateCompletedHandle(ItemEventArgs e);

        public event UpdateCompletedHandle OnUpdateCompleted;

        public delegate void DeleteCompletedHandle(ItemEventArgs e);

        public event DeleteCompletedHandle OnDeleteCompleted;

        /// <summary>
        /// Set once in the constructor; every StandElementAccess opened by this instance uses it.
        /// </summary>
        private DataBaseType typeDataBase;

        /// <summary>
        /// Supplies the localized text for the element-specific exceptions; languagePublic supplies
        /// the shared database-failure text.
        /// </summary>
        private TintLanguage languageTint;

        private PublicLanguage languagePublic;

        /// <summary>
        /// 出现增加事件
        /// </summary>
        private void AddCompleted(Object sender,ItemEventArgs e)
        {
            // With no subscribers, raising is a no-op; the sender argument is dropped, so handlers
            // get only the event args.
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
        /// 初始化一个StandElementBusiness类的实例
        /// </summary>
        public StandElementBusiness(DataBaseType type)
        {
            // The language ID is read from ConfigurationMain once, at construction, and applied to
            // both dictionaries.
            languagePublic = PublicLanguage.Instance();
            languagePublic.LanguageID = ConfigurationMain.LanguageID;
            languageTint = TintLanguage.Instance();
            languageTint.LanguageID = ConfigurationMain.LanguageID;
            typeDataBase = type; 
        }

        #endregion

        #region 数据库元素数据管理

        /// <summary>
        /// 添加配方元素
        /// </summary>
        /// <param name="idFormula"></param>
        /// <param name="lineFormula"></param>
        /// <param name="idComponent"></param>
        /// <param name="amountComponent"></param>
        /// <param name="data"></param>
        public void Add(int idFormula, int lineFormula,int idComponent,double amountComponent, out StandElementData data)
        {
            // Assigned before the checks, so the caller holds an empty data set when one of them
            // throws.
            data = new StandElementData();
            // Zero and negative amounts are rejected.
            if (amountComponent <= 0.0)
            {
                throw new ZeroBaseAmountException(languageTint.ZeroAmountComponentElement);
            }

            //检查配方元素是否已经存在
            StandElementData tempData = new StandElementData();
            tempData = GetElementByFormulaIDAndComponentID(idFormula, idComponent);

            if (tempData.Tables[StandElementData.ELEMENT_TABLE].Rows.Count > 0)
            {
                // The found set itself, not a copy, is handed back through the out parameter so
                // the caller can see the existing element.
                data = tempData;
                throw new ExistFormulaElementException(languageTint.ExistFormulaElement);
            }
            else
            {
                DataTable table = data.Tables[StandElementData.ELEMENT_TABLE];
                DataRow row = table.NewRow();
                row[StandElementData.FORMULA_ID_FIELD] = idFormula;
                row[StandElementData.FORMULA_LINE_FIELD] = lineFormula;
                row[StandElementData.COMPONENT_ID_FIELD] = idComponent;
                row[StandElementData.AMOUNT_FIELD] = amountComponent;
                table.Rows.Add(row);
            }

            int num = 0;
            try
            {
                using (StandElementAccess _elementAccess = new StandElementAccess(typeDataBase))
                {
                    // The value Insert returns is taken as the number of rows written.
                    num = _elementAccess.Insert(data);
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }

            // Zero rows written throws FailedInsertException, and the event is raised only on a
            // positive count.
            if (num > 0)
            {
                AddCompleted(null,new ItemEventArgs());
            }
            else
            {
                throw new FailedInsertException(languageTint.FailedInsertElement);
            }      
        }

        /// <summary>
        /// 添加一个配方元素（在钩子中使用）
        /// </summary>
        /// <param name="idFormula"></param>
        /// <param name="listComponent"></param>
        /// <param name="listAmount"></param>
        /// <param name="data"></param>
        public void Add(int idFormula, List<int> listComponent,List<Double> listAmount, out StandElementData data)
        {
            data = new StandElementData();
            // The component list must be non-null and non-empty, and the amount list must be
            // non-null with the same count; for example, three components with two amounts throws
            // DiffComponentAndAmountException.
            if (listComponent == null || listComponent.Count == 0)
            {
                throw new NullComponentException(languageTint.ZeroNumComponentFormla);
            }

            if (listAmount == null || listComponent.Count != listAmount.Count)
            {
                throw new DiffComponentAndAmountException(languageTint.DiffComponentAndAmountFormula);
            }

            DataTable table = data.Tables[StandElementData.ELEMENT_TABLE];
            DataRow row = table.NewRow();
            row[StandElementData.FORMULA_ID_FIELD] = idFormula;
            row[StandElementData.FORMULA_LINE_FIELD] = 1;
            row[StandElementData.COMPONENT_ID_FIELD] = listComponent[0];
            row[StandElementData.AMOUNT_FIELD] = listAmount[0];
            table.Rows.Add(row);

            // Starts at index 1 because the first element was added above; unlike the
            // single-element Add, no amount check or existing-element lookup is done for any row.
            for (int i = 1; i < listComponent.Count; i++)
            {
                row = table.NewRow();
                row[StandElementData.FORMULA_ID_FIELD] = idFormula;
                row[StandElementData.FORMULA_LINE_FIELD] = 0;
                row[StandElementData.COMPONENT_ID_FIELD] = listComponent[i];
                row[StandElementData.AMOUNT_FIELD] = listAmount[i];
                table.Rows.Add(row);
            }

            int num = 0;
            try
            {
                using (StandElementAccess _elementAccess = new StandElementAccess(typeDataBase))
                {
                    // All the rows go to the access layer in one Insert call.
                    num = _elementAccess.Insert(data);
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }

            // Any positive count is taken as success; it is not compared with the number of rows
            // built above.
            if (num > 0)
            {
                AddCompleted(null, new ItemEventArgs());
            }
            else
            {
                // This overload reports the failure with the formula insert message rather than
                // the element one.
                throw new FailedInsertException(languageTint.FailedInsertFormula);
            }      
        }

        /// <summary>
        /// 更新配方元素
        /// </summary>
        /// <param name="data"></param>
        public void Update(StandElementData data)
        {
            //参数检查
            if (data.Tables[StandElementData.ELEMENT_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(languageTint.NullDataFormulaELement);
            }

           int num = 0;
           try
           {
               using (StandElementAccess _elementAccess = new StandElementAccess(typeDataBase))
               {
                   num = _elementAccess.Update(data);
               }
           }
           catch (SqlException err)
           {
               throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
           }

            if (num > 0)
            {
                // This passes the instance as sender, but UpdateCompleted does not forward it, so
                // handlers see the same thing as in Add.
                UpdateCompleted(this,new ItemEventArgs());
            }
            else
            {
                throw new FailedUpdateException(languageTint.FailedUpdateElement);
            }
        }

        /// <summary>
        /// 删除配方元素
        /// </summary>
        /// <param name="data"></param>
        public void Delete(StandElementData data)
        {
            //参数检查
            if (data.Tables[StandElementData.ELEMENT_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(languageTint.NullDataFormulaELement);
            }

            int num = 0;
            try
            {
                using (StandElementAccess _elementAccess = new StandElementAccess(typeDataBase))
                {
                    num = _elementAccess.Delete(data);
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }

            if (num > 0)
            {
                // As with Update, the sender is passed but not forwarded to handlers.
                DeleteCompleted(this,new ItemEventArgs());
            }
            else
            {
                throw new FailedDeleteException(languageTint.FailedDeleteElement);
            }
        }
        #endregion 

        #region 获取数据库元素数据

        /// <summary>
        /// 根据配方ID编号和组件ID查询配方元素
        /// </summary>
        /// <param name="formulaId"></param>
        /// <param name="componentId"></param>
        public StandElementData GetElementByFormulaIDAndComponentID(int formulaId, int componentId)
        {
            try
            {
                using (StandElementAccess _elementAccess = new StandElementAccess(typeDataBase))
                {
                    return _elementAccess.GetElementByFormulaIDAndComponentID(formulaId, componentId);
                }
            }
            catch (SqlException err)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + err.Message);
            }
        }

        /// <summary>
        /// 根据索引类型和关键值获取配方元素
        /// </summary>
        /// <param name="keyType"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public StandElementData GetStandElementByKey(KeyOfElement keyType, string keyValue)
        {
            try
            {
                // KeyOfElement.ID passes keyValue to GetElementByFormulaID, so the value is
                // treated as a formula id.
                switch (keyType)
                {
                    case KeyOfElement.ID:
                        using (StandElementAccess _elementAccess = new StandElementAccess(typeDataBase))
                        {
                            return _elementAccess.GetElementByFormulaID(keyValue);
                        }
                    default:
                        // Any other enum value, for example one made by a cast, throws
                        // FailedSearchException, which the SqlException catch leaves unchanged.
                        throw new FailedSearchException(languageTint.FailedSearchElement);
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
        public enum KeyOfElement : long
        {
            /// <summary>
            /// 配方ID
            /// </summary>
            ID = 0
        }
        #endregion
    }
}
