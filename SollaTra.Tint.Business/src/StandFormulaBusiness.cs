/*
 * Creates, changes, deletes and finds standard formulas. Each formula is held as a
 * StandFormulaData with a formula table and an element table of component lines. Both Add
 * overloads check the base amount, clamp a negative rgb to 0, and look for an existing formula
 * with the same system, product, color, base amount and unit through GetFormulaByKeys. A match is
 * returned through the out parameter and reported by one of three exceptions, chosen by comparing
 * dates. Each database call opens a StandFormulaAccess for that call alone and wraps SqlException
 * in DBException. Add and Update raise completion events on success; DeleteById raises none.
 */
namespace SollaTra.Tint
{
    using SollaTra.Language;
    using SollaTra.Systems.PublicManager;
    using SollaTra.Tint.Access;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Keeps no formula data between calls. Its only state is the database type for each
    /// StandFormulaAccess and the two language providers that supply exception messages.
    /// </summary>
    public class StandFormulaBusiness
    {
        /// <summary>
        /// Backing delegates for the two events, null until a handler is attached; the raise
        /// helpers test for that before invoking.
        /// </summary>
        private AddCompletedHandle OnAddCompletedEvent;
        private UpdateCompletedHandle OnUpdateCompletedEvent;
        /// <summary>
        /// Passed to every StandFormulaAccess this instance opens, so all its calls target the same
        /// kind of database.
        /// </summary>
        private DataBaseType typeDataBase;
        private TintLanguage languageTint;
        private PublicLanguage languagePublic;

        /// <summary>
        /// Subscribing needs no lock. A snapshot of the field is combined with the new handler and
        /// stored by CompareExchange only if no other thread replaced the field meanwhile;
        /// otherwise the loop repeats with the current value.
        /// </summary>
        public event AddCompletedHandle OnAddCompleted
        {
            add
            {
                AddCompletedHandle onAddCompletedEvent;
                AddCompletedHandle comparand = this.OnAddCompletedEvent;
                do
                {
                    onAddCompletedEvent = comparand;
                    AddCompletedHandle handler3 = (AddCompletedHandle) Delegate.Combine(onAddCompletedEvent, value);
                    comparand = System.Threading.Interlocked.CompareExchange<AddCompletedHandle>(ref this.OnAddCompletedEvent, handler3, onAddCompletedEvent);
                }
                while (comparand != onAddCompletedEvent);
            }
            // Same loop with Delegate.Remove. Removing the last handler leaves the field null, and
            // removing an unknown handler changes nothing.
            remove
            {
                AddCompletedHandle onAddCompletedEvent;
                AddCompletedHandle comparand = this.OnAddCompletedEvent;
                do
                {
                    onAddCompletedEvent = comparand;
                    AddCompletedHandle handler3 = (AddCompletedHandle) Delegate.Remove(onAddCompletedEvent, value);
                    comparand = System.Threading.Interlocked.CompareExchange<AddCompletedHandle>(ref this.OnAddCompletedEvent, handler3, onAddCompletedEvent);
                }
                while (comparand != onAddCompletedEvent);
            }
        }

        /// <summary>
        /// Same lock-free add and remove loop as OnAddCompleted, applied to the update delegate.
        /// </summary>
        public event UpdateCompletedHandle OnUpdateCompleted
        {
            add
            {
                UpdateCompletedHandle onUpdateCompletedEvent;
                UpdateCompletedHandle comparand = this.OnUpdateCompletedEvent;
                do
                {
                    onUpdateCompletedEvent = comparand;
                    UpdateCompletedHandle handler3 = (UpdateCompletedHandle) Delegate.Combine(onUpdateCompletedEvent, value);
                    comparand = System.Threading.Interlocked.CompareExchange<UpdateCompletedHandle>(ref this.OnUpdateCompletedEvent, handler3, onUpdateCompletedEvent);
                }
                while (comparand != onUpdateCompletedEvent);
            }
            remove
            {
                UpdateCompletedHandle onUpdateCompletedEvent;
                UpdateCompletedHandle comparand = this.OnUpdateCompletedEvent;
                do
                {
                    onUpdateCompletedEvent = comparand;
                    UpdateCompletedHandle handler3 = (UpdateCompletedHandle) Delegate.Remove(onUpdateCompletedEvent, value);
                    comparand = System.Threading.Interlocked.CompareExchange<UpdateCompletedHandle>(ref this.OnUpdateCompletedEvent, handler3, onUpdateCompletedEvent);
                }
                while (comparand != onUpdateCompletedEvent);
            }
        }
        
        /// <summary>
        /// Invokes OnAddCompleted only when a handler is attached. The sender is dropped because
        /// handlers take only the args.
        /// </summary>
        private void AddCompleted(object sender, ItemEventArgs e)
        {
            if (this.OnAddCompletedEvent != null)
            {
                this.OnAddCompletedEvent(e);
            }
        }

        /// <summary>
        /// Same null check and invoke as AddCompleted, for the update delegate.
        /// </summary>
        private void UpdateCompleted(object sender, ItemEventArgs e)
        {
            if (this.OnUpdateCompletedEvent != null)
            {
                this.OnUpdateCompletedEvent(e);
            }
        }

        /// <summary>
        /// Language ids are set before any message is needed, so exception texts follow
        /// ConfigurationMain.LanguageID.
        /// </summary>
        public StandFormulaBusiness(DataBaseType type)
        {
            this.languagePublic = PublicLanguage.Instance();
            this.languagePublic.LanguageID = ConfigurationMain.LanguageID;
            this.languageTint = TintLanguage.Instance();
            this.languageTint.LanguageID = ConfigurationMain.LanguageID;
            this.typeDataBase = type;
        }

        /// <summary>
        /// Builds one formula row plus one element row per component, then inserts both tables
        /// through a single Insert call. The caller supplies recipeId, which is not computed here.
        /// At least two components are required, and the amount list must match them one to one.
        /// </summary>
        public void Add(int recipeId, int systemId, int productId, int colorId, int colorcard_status_id, int import_status, double baseAmount, int unitId, double discount, DateTime intime, int rgb, string note, List<int> componentList, List<double> amountList, out StandFormulaData data)
        {
            data = new StandFormulaData();
            // Zero is rejected as well as negatives: 0.0 throws, while 0.01 passes.
            if (baseAmount <= 0.0)
            {
                throw new ZeroBaseAmountException(this.languageTint.ZeroAmountBaseFormula);
            }
            // A negative rgb is stored as 0 rather than rejected; for example, -1 becomes 0.
            if (rgb < 0)
            {
                rgb = 0;
            }
            // Because the test is Count <= 1, a single-component list also throws, and two is the
            // smallest accepted count.
            if ((componentList == null) || (componentList.Count <= 1))
            {
                throw new NullComponentException(this.languageTint.ZeroNumComponentFormla);
            }
            // This check runs after the component check, so a null amount list with a valid
            // component list throws DiffComponentAndAmountException, not NullComponentException.
            if ((amountList == null) || (componentList.Count != amountList.Count))
            {
                throw new DiffComponentAndAmountException(this.languageTint.DiffComponentAndAmountFormula);
            }
            int num = 0;
            StandFormulaData formulaByKeys = new StandFormulaData();
            // The uniqueness key is passed as text built by ToString, so a base amount of 2.5
            // becomes "2.5" under a culture with a dot separator. The access method decides how
            // that text is matched.
            formulaByKeys = this.GetFormulaByKeys(KeyOfFormula.UNIQUENESS, systemId.ToString(), productId.ToString(), colorId.ToString(), baseAmount.ToString(), unitId.ToString());
            if (formulaByKeys.Tables[StandFormulaData.FORMULA_TABLE].Rows.Count > 0)
            {
                DataRow row2 = formulaByKeys.Tables[StandFormulaData.FORMULA_TABLE].Rows[0];
                data = formulaByKeys;
                // The stored date is read back through its string form and DateTime.Parse. Compare
                // returns a positive value when the stored date is later than intime, zero when
                // they are equal, and a negative value when it is earlier.
                num = DateTime.Compare(DateTime.Parse(row2[StandFormulaData.DATE_FIELD].ToString()), intime);
                // A later stored date throws ExistFormulaEarlyException, an equal one
                // ExistFormulaNowException, and an earlier one ExistFormulaLateException. All
                // three carry the same message, so callers tell them apart only by type, and data
                // already holds the existing formula.
                if (num > 0)
                {
                    throw new ExistFormulaEarlyException(this.languageTint.ExistFormula);
                }
                if (num == 0)
                {
                    throw new ExistFormulaNowException(this.languageTint.ExistFormula);
                }
                throw new ExistFormulaLateException(this.languageTint.ExistFormula);
            }
            // The new row goes into the empty data set created at entry. num is still 0 here,
            // since every path that set it has thrown.
            DataTable table = data.Tables[StandFormulaData.FORMULA_TABLE];
            DataRow row = table.NewRow();
            row[StandFormulaData.SYSTEM_ID_FIELD] = systemId;
            row[StandFormulaData.PRODUCT_ID_FIELD] = productId;
            row[StandFormulaData.COLOR_ID_FIELD] = colorId;
            row[StandFormulaData.COLORCRAD_FIELD] = colorcard_status_id;
            row[StandFormulaData.BASE_AMOUNT_FIELD] = baseAmount;
            row[StandFormulaData.BASE_UNIT_FIELD] = unitId;
            row[StandFormulaData.DISCOUNT_FIELD] = discount;
            row[StandFormulaData.RGB_FIELD] = rgb;
            row[StandFormulaData.DATE_FIELD] = intime;
            row[StandFormulaData.NOTE_FIELD] = note;
            row[StandFormulaData.RECIPE_ID_FIELD] = recipeId;
            row[StandFormulaData.IMPORT_STATUS_FIELD] = import_status;
            table.Rows.Add(row);

            DataTable table2 = data.Tables[StandFormulaData.ELEMENT_TABLE];
            // Component i is paired with amountList[i] by index. For example, components 7 and 9
            // with amounts 1.5 and 0.25 give rows (7, 1.5) and (9, 0.25).
            for (int i = 0; i < componentList.Count; i++)
            {
                DataRow row2 = table2.NewRow();
                // Formula id is the formula's recipe id, the key the lines hang on. Line numbers
                // start at 0 in list order.
                row2[StandFormulaData.FORMULA_ID_FIELD] = recipeId;
                row2[StandFormulaData.FORMULA_LINE_FIELD] = i;
                row2[StandFormulaData.COMPONENT_ID_FIELD] = componentList[i];
                row2[StandFormulaData.AMOUNT_FIELD] = amountList[i];
                table2.Rows.Add(row2);
            }
            try
            {
                using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                {
                    // A single Insert call receives the formula row and the element rows together.
                    // Its return value is taken as a count, and a positive count means success.
                    num = access.Insert(data);
                }
            }
            catch (SqlException exception2)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception2.Message);
            }
            // A non-positive count throws FailedUpdateException carrying the insert-failure
            // message, so callers catching Add failures must catch that type.
            if (num > 0)
            {
                this.AddCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedUpdateException(this.languageTint.FailedInsertFormula);
            }
        }

        /// <summary>
        /// Uses the same checks, duplicate handling and formula row as the overload above. No
        /// element rows are built and the component checks are skipped, so the element table stays
        /// as the new StandFormulaData created it.
        /// </summary>
        public void Add(int recipeId, int systemId, int productId, int colorId, int colorcard_status_id, int import_status, double baseAmount, int unitId, double discount, DateTime intime, int rgb, string note, out StandFormulaData data)
        {
            data = new StandFormulaData();
            if (baseAmount <= 0.0)
            {
                throw new ZeroBaseAmountException(this.languageTint.ZeroAmountBaseFormula);
            }
            if (rgb < 0)
            {
                rgb = 0;
            }
            int num = 0;
            StandFormulaData formulaByKeys = new StandFormulaData();
            formulaByKeys = this.GetFormulaByKeys(KeyOfFormula.UNIQUENESS, systemId.ToString(), productId.ToString(), colorId.ToString(), baseAmount.ToString(), unitId.ToString());
            if (formulaByKeys.Tables[StandFormulaData.FORMULA_TABLE].Rows.Count > 0)
            {
                DataRow row2 = formulaByKeys.Tables[StandFormulaData.FORMULA_TABLE].Rows[0];
                data = formulaByKeys;
                num = DateTime.Compare(DateTime.Parse(row2[StandFormulaData.DATE_FIELD].ToString()), intime);
                if (num > 0)
                {
                    throw new ExistFormulaEarlyException(this.languageTint.ExistFormula);
                }
                if (num == 0)
                {
                    throw new ExistFormulaNowException(this.languageTint.ExistFormula);
                }
                throw new ExistFormulaLateException(this.languageTint.ExistFormula);
            }
            DataTable table = data.Tables[StandFormulaData.FORMULA_TABLE];
            DataRow row = table.NewRow();
            row[StandFormulaData.SYSTEM_ID_FIELD] = systemId;
            row[StandFormulaData.PRODUCT_ID_FIELD] = productId;
            row[StandFormulaData.COLOR_ID_FIELD] = colorId;
            row[StandFormulaData.COLORCRAD_FIELD] = colorcard_status_id;
            row[StandFormulaData.BASE_AMOUNT_FIELD] = baseAmount;
            row[StandFormulaData.BASE_UNIT_FIELD] = unitId;
            row[StandFormulaData.DISCOUNT_FIELD] = discount;
            row[StandFormulaData.RGB_FIELD] = rgb;
            row[StandFormulaData.DATE_FIELD] = intime;
            row[StandFormulaData.NOTE_FIELD] = note;
            row[StandFormulaData.RECIPE_ID_FIELD] = recipeId;
            row[StandFormulaData.IMPORT_STATUS_FIELD] = import_status;
            table.Rows.Add(row);

            try
            {
                using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                {
                    num = access.Insert(data);
                }
            }
            catch (SqlException exception2)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception2.Message);
            }
            if (num > 0)
            {
                this.AddCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedUpdateException(this.languageTint.FailedInsertFormula);
            }
        }

        /// <summary>
        /// Passes the whole data set, both tables included, to StandFormulaAccess.Update; nothing
        /// beyond a non-empty formula table is checked here.
        /// </summary>
        public void Update(StandFormulaData data)
        {
            if (data.Tables[StandFormulaData.FORMULA_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(this.languageTint.NullDataFormula);
            }
            if (data.Tables[StandFormulaData.FORMULA_TABLE].Rows.Count == 0)
            {
                throw new FailedUpdateException(this.languageTint.FailedUpdateFormula);
            }
            int num = 0;
            try
            {
                using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                {
                    num = access.Update(data);
                }
            }
            catch (SqlException exception2)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception2.Message);
            }
            // A positive count raises OnUpdateCompleted, and zero or less throws
            // FailedUpdateException.
            if (num > 0)
            {
                this.UpdateCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedUpdateException(this.languageTint.FailedUpdateFormula);
            }
        }

        /// <summary>
        /// Unlike Add and Update, this raises no event on success. Only a non-positive count is
        /// reported, as FailedDeleteException, and the access method decides which rows match.
        /// </summary>
        public void DeleteById(StandFormulaData data)
        {
            if (data.Tables[StandFormulaData.FORMULA_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(this.languageTint.NullDataFormula);
            }
            int num = 0;
            try
            {
                using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                {
                    num = access.DeleteById(data);
                }
            }
            catch (SqlException exception2)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception2.Message);
            }
            if (num <= 0)
            {
                throw new FailedDeleteException(this.languageTint.FailedDeleteFormula);
            }
        }

        /// <summary>
        /// Returns the access layer's result directly, and the using block disposes the access
        /// object as the return leaves it.
        /// </summary>
        public StandFormulaData GetFormulas()
        {
            try
            {
                using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                {
                    return access.GetFormulas();
                }
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// Handles only KeyOfFormula.ID. Any other key throws FailedSearchException, which passes
        /// out unwrapped because only SqlException is caught.
        /// </summary>
        public StandFormulaData GetFormulaByKey(KeyOfFormula keyType, string keyValue)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfFormula.ID:
                        using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                        {
                            return access.GetStandFormlaById(keyValue);
                        }
                }
                throw new FailedSearchException(this.languageTint.FailedSearchFormula);
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// IDS and NAMES route to the by-key-id and by-key-name access methods, and each has a
        /// DISTINCT variant that calls a separate method. ID and UNIQUENESS fall through to
        /// FailedSearchException.
        /// </summary>
        public StandFormulaData GetFormulaByKeys(KeyOfFormula keyType, string system, string product, string color)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfFormula.IDS:
                        using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                        {
                            return access.GetStandFormulaByKeyID(system, product, color);
                        }

                    case KeyOfFormula.IDS_DISTINCT:
                        using (StandFormulaAccess access2 = new StandFormulaAccess(this.typeDataBase))
                        {
                            return access2.GetDistinctStandFormulaByKeyID(system, product, color);
                        }

                    case KeyOfFormula.NAMES:
                        using (StandFormulaAccess access3 = new StandFormulaAccess(this.typeDataBase))
                        {
                            return access3.GetStandFormulaByKeyName(system, product, color);
                        }

                    case KeyOfFormula.NAMES_DISTINCT:
                        using (StandFormulaAccess access4 = new StandFormulaAccess(this.typeDataBase))
                        {
                            return access4.GetDistinctStandFormulaByKeyName(system, product, color);
                        }
                }
                throw new FailedSearchException(this.languageTint.FailedSearchFormula);
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// Both Add overloads call this for their duplicate check. Only UNIQUENESS is accepted, and
        /// the five strings are forwarded in the order received.
        /// </summary>
        public StandFormulaData GetFormulaByKeys(KeyOfFormula keyType, string system, string product, string color, string baseamount, string unitid)
        {
            try
            {
                if (keyType != KeyOfFormula.UNIQUENESS)
                {
                    throw new FailedSearchException(this.languageTint.FailedSearchFormula);
                }
                using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                {
                    return access.GetStandFormulaByKeyUniqueness(system, product, color, baseamount, unitid);
                }
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// Takes no key and forwards to the access layer's GetFormulaByRecipeIdMax, with the same
        /// SqlException wrapping as the other lookups.
        /// </summary>
        public StandFormulaData GetFormulaByRecipeIdMax()
        {
            try
            {
                using (StandFormulaAccess access = new StandFormulaAccess(this.typeDataBase))
                {
                    return access.GetFormulaByRecipeIdMax();
                }
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// Handlers get only ItemEventArgs. Each raise in this class passes a new ItemEventArgs
        /// built without arguments.
        /// </summary>
        public delegate void AddCompletedHandle(ItemEventArgs e);

        /// <summary>
        /// Backed by long with implicit values from ID as 0 to IDS_DISTINCT as 5, so IDS is 3 and
        /// UNIQUENESS is 4; inserting a member shifts every later value.
        /// </summary>
        public enum KeyOfFormula : long
        {
            ID,
            NAMES,
            NAMES_DISTINCT,
            IDS,
            UNIQUENESS,
            IDS_DISTINCT
        }

        public delegate void UpdateCompletedHandle(ItemEventArgs e);
    }
}
