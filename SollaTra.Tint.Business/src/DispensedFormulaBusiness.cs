/*
 * Records and queries dispensed formulas through DispensedFormulaAccess, with one access object
 * per call, disposed at the end of its using block. Add builds a single-row DispensedFormulaData
 * from its arguments and inserts it. Update and DeleteById pass a caller-filled dataset straight
 * through after checking that the formula table has a row. Writes are judged by the affected-row
 * count the access layer returns: a positive count succeeds and anything else throws a localized
 * exception. Add and Update notify subscribers through OnAddCompleted and OnUpdateCompleted;
 * SqlException is rethrown as DBException, while other exceptions pass through unchanged.
 */
using System;
using System.Data;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;

namespace SollaTra.Tint
{
    public class DispensedFormulaBusiness
    {
        public delegate void AddCompletedHandle(ItemEventArgs e);

        public event AddCompletedHandle OnAddCompleted;

        /// <summary>
        /// Called only after a positive insert count. The sender argument is not forwarded to
        /// handlers, and with no subscribers nothing happens.
        /// </summary>
        private void AddCompleted(object sender, ItemEventArgs e)
        {
            if (OnAddCompleted != null)
                OnAddCompleted(e);
        }

        public delegate void UpdateCompletedHandle(ItemEventArgs e);

        public event UpdateCompletedHandle OnUpdateCompleted;

        private void UpdateCompleted(object sender, ItemEventArgs e)
        {
            if (OnUpdateCompleted != null)
                OnUpdateCompleted(e);
        }

        private DataBaseType typeDataBase;
        private TintLanguage languageTint;
        private PublicLanguage languagePublic;

        public DispensedFormulaBusiness(DataBaseType type)
        {
            languagePublic = PublicLanguage.Instance();
            languagePublic.LanguageID = ConfigurationMain.LanguageID;

            languageTint = TintLanguage.Instance();
            languageTint.LanguageID = ConfigurationMain.LanguageID;
            typeDataBase = type;
        }

        public void Add(int systemId, int productId, int colorId, int customerId,
            int orderId, int colorcardId, double baseAmount, int unitId, double discount,
            int originalType, DateTime dispensedtime, DateTime intime, int rgb, int mobified,
            string note, double price, out DispensedFormulaData data)
        {
            // Assigned first so the out parameter holds a dataset even when a check below throws.
            data = new DispensedFormulaData();

            // Zero counts as invalid too, and nothing is written before this check.
            if (baseAmount <= 0)
                throw new ZeroBaseAmountException(languageTint.ZeroAmountBaseFormula);

            // A negative colour value is stored as 0, so -1 becomes 0; zero and positive values
            // are kept.
            if (rgb < 0)
                rgb = 0;

            DataTable tableFormula = data.Tables[DispensedFormulaData.FORMULA_TABLE];
            DataRow rowInsert = tableFormula.NewRow();
            rowInsert[DispensedFormulaData.SYSTEM_ID_FIELD] = systemId;
            rowInsert[DispensedFormulaData.PRODUCT_ID_FIELD] = productId;
            rowInsert[DispensedFormulaData.COLOR_ID_FIELD] = colorId;
            rowInsert[DispensedFormulaData.CUSTOMER_ID_FIELD] = customerId;
            rowInsert[DispensedFormulaData.ORDER_ID_FIELD] = orderId;
            rowInsert[DispensedFormulaData.BASE_AMOUNT_FIELD] = baseAmount;
            rowInsert[DispensedFormulaData.BASE_UNIT_FIELD] = unitId;
            rowInsert[DispensedFormulaData.DISCOUNT_FIELD] = discount;
            rowInsert[DispensedFormulaData.ORIGINAL_TYPE_FIELD] = originalType;
            rowInsert[DispensedFormulaData.DATE_DISPENSED_FIELD] = dispensedtime;
            rowInsert[DispensedFormulaData.DATE_FIELD] = intime;
            rowInsert[DispensedFormulaData.MODIFIED_FIELD] = mobified;
            rowInsert[DispensedFormulaData.NOTE_FIELD] = note;
            rowInsert[DispensedFormulaData.RGB_FIELD] = rgb;
            rowInsert[DispensedFormulaData.PRICE_FIELD] = price;
            rowInsert[DispensedFormulaData.COLORCRAD_FIELD] = colorcardId;
            tableFormula.Rows.Add(rowInsert);

            int count = 0;
            try
            {
                using (DispensedFormulaAccess op = new DispensedFormulaAccess(typeDataBase))
                {
                    count = op.Insert(data);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
            // Zero inserted rows is reported as a failed insert rather than returning silently.
            if (count > 0)
                AddCompleted(null, new ItemEventArgs());
            else
                throw new FailedInsertException(languageTint.FailedInsertFormula);
        }

        public void Update(DispensedFormulaData data)
        {
            int count = 0;
            // An empty formula table is rejected before any access object is created; the row
            // contents are not checked here.
            if (data.Tables[DispensedFormulaData.FORMULA_TABLE].Rows.Count == 0)
                throw new NullDataException(languageTint.NullDataFormulaELement);
            try
            {
                using (DispensedFormulaAccess op = new DispensedFormulaAccess(typeDataBase))
                {
                    count = op.Update(data);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
            // A positive count raises OnUpdateCompleted, and zero changed rows throws
            // FailedUpdateException.
            if (count > 0)
                UpdateCompleted(null, new ItemEventArgs());
            else
                throw new FailedUpdateException(languageTint.FailedUpdateFormula);
        }

        public void DeleteById(DispensedFormulaData data)
        {
            if (data.Tables[DispensedFormulaData.FORMULA_TABLE].Rows.Count == 0)
                throw new NullDataException(languageTint.NullDataFormula);

            int count = 0;
            try
            {
                using (DispensedFormulaAccess op = new DispensedFormulaAccess(typeDataBase))
                {
                    count = op.DeleteById(data);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
            // Success returns without raising any event; a zero count falls through to
            // FailedDeleteException.
            if (count > 0)
                return;

            throw new FailedDeleteException(languageTint.FailedDeleteFormula);
        }

        /// <summary>
        /// GetFormulaByKey handles only ID, and GetFormulaByKeys handles only NAMES, IDS and
        /// NAMES_DISTINCT. Any other key reaches FailedSearchException.
        /// </summary>
        public enum KeyOfFormula : long
        {
            ID,
            NAMES,
            IDS,
            NAMES_DISTINCT
        }

        public DispensedFormulaData GetFormulaByKey(KeyOfFormula keyType, string keyValue)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfFormula.ID:
                        using (DispensedFormulaAccess op = new DispensedFormulaAccess(typeDataBase))
                        {
                            // The result is obtained before the using block disposes the access
                            // object.
                            return op.GetDispensedFormlaById((keyValue));
                        }
                }
                // Thrown inside the try, but the catch matches only SqlException, so this reaches
                // the caller as FailedSearchException.
                throw new FailedSearchException(languageTint.FailedSearchFormula);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
        }

        public DispensedFormulaData GetFormulaByKeys(KeyOfFormula keyType, string system, string product,
            string color, string customer, string order, string timerStart, string timerEnd)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfFormula.NAMES:
                        using (DispensedFormulaAccess op = new DispensedFormulaAccess(typeDataBase))
                        {
                            // All seven strings, including the time bounds, are passed on as given
                            // without parsing.
                            return op.GetDispensedFormulaByKeyName(system, product, color, customer,
                            order, timerStart, timerEnd);
                        }

                    case KeyOfFormula.IDS:
                        using (DispensedFormulaAccess op = new DispensedFormulaAccess(typeDataBase))
                        {
                            return op.GetDispensedFormulaByKeyID(system, product, color, customer,
                            order, timerStart, timerEnd);
                        }
                    case KeyOfFormula.NAMES_DISTINCT:
                        using (DispensedFormulaAccess op = new DispensedFormulaAccess(typeDataBase))
                        {
                            return op.GetDistinctDispensedFormulaByKeyName(system, product, color, customer,
                            order, timerStart, timerEnd);
                        }
                }
                // Every case returns from inside its own using block, so only an unhandled key
                // gets here.
                throw new FailedSearchException(languageTint.FailedSearchFormula);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
        }

        public void UpdateDispensedFormulaUploadStatus(int tag, DateTime dateStart, DateTime dateEnd)
        {
            int count = 0;

            try
            {
                using (DispensedFormulaAccess pr = new DispensedFormulaAccess(typeDataBase))
                {
                    count = pr.UpdateDispensedFormulaStatus(tag, dateStart, dateEnd);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }

            if (count > 0)
                return;

            // Unlike Update, no changed rows here is reported as DBException, carrying the formula
            // update failure text; no event is raised.
            throw new DBException(languageTint.FailedUpdateFormula);
        }
    }
}
