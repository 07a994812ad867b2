/*
 * Validates and stores customer formula records by building CustomerFormulaData tables and handing
 * them to CustomerFormulaAccess. Each formula row is keyed by customer, product, color, base
 * amount and unit, and may carry element rows of component ids and amounts. Each database call
 * opens its own CustomerFormulaAccess for the database type given to the constructor and disposes
 * it before returning. A SqlException from the access layer is rethrown as DBException with the
 * localized failure text and the SQL message, while other exceptions pass through unchanged.
 * Adding first runs the UNIQUENESS lookup and refuses a duplicate. Add, Update and the deletes
 * treat a non-positive count as failure and, on success, raise OnAddCompleted, OnUpdateCompleted
 * or OnDeleteCompleted.
 */
namespace SollaTra.Tint {
    using SollaTra.Language;
    using SollaTra.Systems.PublicManager;
    using SollaTra.Tint.Access;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Threading;

    /// <summary>
    /// Holds no cached records: its only state is the two localized message sources, the database
    /// type and the three handler lists.
    /// </summary>
    public class CustomerFormulaBusiness {
        /// <summary>
        /// Supplies the database-failure text placed at the start of every DBException message.
        /// </summary>
        private SollaTra.Language.PublicLanguage languagePublic;
        /// <summary>
        /// Supplies the formula-specific messages for validation, duplicate, search and
        /// failed-operation exceptions.
        /// </summary>
        private SollaTra.Language.TintLanguage languageTint;
        /// <summary>
        /// Backing handler list for OnDeleteCompleted, raised by DeleteCompleted after any of the
        /// three delete methods gets a positive count.
        /// </summary>
        private DeleteCompletedHandle OnDeleteCompletedEvent;
        /// <summary>
        /// Backing list for OnAddCompleted despite its different name; both Add overloads raise it
        /// through AddCompleted.
        /// </summary>
        private AddCompletedHandle OnInsertCompletedEvent;
        /// <summary>
        /// Backing handler list for OnUpdateCompleted, raised only by Update.
        /// </summary>
        private UpdateCompletedHandle OnUpdateCompletedEvent;
        /// <summary>
        /// Passed to every CustomerFormulaAccess this class creates, so one instance always targets
        /// the database type chosen at construction.
        /// </summary>
        private DataBaseType typeDataBase;

        /// <summary>
        /// Adds a handler without a lock: it combines the handler into a snapshot of the list and
        /// publishes the result with CompareExchange. The exchange succeeds only if the field still
        /// holds that snapshot; otherwise another thread changed the list, and the loop retries
        /// with the value it just saw.
        /// </summary>
        public event AddCompletedHandle OnAddCompleted {
            add {
                AddCompletedHandle onInsertCompletedEvent = this.OnInsertCompletedEvent;
                while (true) {
                    AddCompletedHandle current = onInsertCompletedEvent;
                    AddCompletedHandle handler2 = (AddCompletedHandle) Delegate.Combine(current, value);
                    onInsertCompletedEvent = Interlocked.CompareExchange<AddCompletedHandle>(ref this.OnInsertCompletedEvent, handler2, current);
                    // CompareExchange returns the field's value from before the attempt, so
                    // equality with the snapshot means the new list was stored.
                    if (ReferenceEquals(onInsertCompletedEvent, current)) {
                        return;
                    }
                }
            }
            // Mirrors add with Delegate.Remove; removing a handler that was never added leaves the
            // list unchanged, and the loop exits on its first pass.
            remove {
                AddCompletedHandle onInsertCompletedEvent = this.OnInsertCompletedEvent;
                while (true) {
                    AddCompletedHandle source = onInsertCompletedEvent;
                    AddCompletedHandle handler2 = (AddCompletedHandle) Delegate.Remove(source, value);
                    onInsertCompletedEvent = Interlocked.CompareExchange<AddCompletedHandle>(ref this.OnInsertCompletedEvent, handler2, source);
                    if (ReferenceEquals(onInsertCompletedEvent, source)) {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same lock-free combine-and-exchange pattern as OnAddCompleted, applied to the update
        /// handler list.
        /// </summary>
        public event UpdateCompletedHandle OnUpdateCompleted {
            add {
                UpdateCompletedHandle onUpdateCompletedEvent = this.OnUpdateCompletedEvent;
                while (true) {
                    UpdateCompletedHandle current = onUpdateCompletedEvent;
                    UpdateCompletedHandle handler2 = (UpdateCompletedHandle) Delegate.Combine(current, value);
                    onUpdateCompletedEvent = Interlocked.CompareExchange<UpdateCompletedHandle>(ref this.OnUpdateCompletedEvent, handler2, current);
                    if (ReferenceEquals(onUpdateCompletedEvent, current)) {
                        return;
                    }
                }
            }
            remove {
                UpdateCompletedHandle onUpdateCompletedEvent = this.OnUpdateCompletedEvent;
                while (true) {
                    UpdateCompletedHandle source = onUpdateCompletedEvent;
                    UpdateCompletedHandle handler2 = (UpdateCompletedHandle) Delegate.Remove(source, value);
                    onUpdateCompletedEvent = Interlocked.CompareExchange<UpdateCompletedHandle>(ref this.OnUpdateCompletedEvent, handler2, source);
                    if (ReferenceEquals(onUpdateCompletedEvent, source)) {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same lock-free combine-and-exchange pattern as OnAddCompleted, applied to the delete
        /// handler list.
        /// </summary>
        public event DeleteCompletedHandle OnDeleteCompleted {
            add {
                DeleteCompletedHandle onDeleteCompletedEvent = this.OnDeleteCompletedEvent;
                while (true) {
                    DeleteCompletedHandle current = onDeleteCompletedEvent;
                    DeleteCompletedHandle handler2 = (DeleteCompletedHandle) Delegate.Combine(current, value);
                    onDeleteCompletedEvent = Interlocked.CompareExchange<DeleteCompletedHandle>(ref this.OnDeleteCompletedEvent, handler2, current);
                    if (ReferenceEquals(onDeleteCompletedEvent, current)) {
                        return;
                    }
                }
            }
            remove {
                DeleteCompletedHandle onDeleteCompletedEvent = this.OnDeleteCompletedEvent;
                while (true) {
                    DeleteCompletedHandle source = onDeleteCompletedEvent;
                    DeleteCompletedHandle handler2 = (DeleteCompletedHandle) Delegate.Remove(source, value);
                    onDeleteCompletedEvent = Interlocked.CompareExchange<DeleteCompletedHandle>(ref this.OnDeleteCompletedEvent, handler2, source);
                    if (ReferenceEquals(onDeleteCompletedEvent, source)) {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Invokes the add handlers with the event args only, because the handler delegates take no
        /// sender; does nothing when no handler is subscribed.
        /// </summary>
        private void AddCompleted(object sender, ItemEventArgs e) {
            if (this.OnInsertCompletedEvent != null) {
                this.OnInsertCompletedEvent(e);
            }
        }

        /// <summary>
        /// Invokes the update handlers with the event args only; does nothing when none is
        /// subscribed.
        /// </summary>
        private void UpdateCompleted(object sender, ItemEventArgs e) {
            if (this.OnUpdateCompletedEvent != null) {
                this.OnUpdateCompletedEvent(e);
            }
        }

        /// <summary>
        /// Invokes the delete handlers with the event args only; does nothing when none is
        /// subscribed.
        /// </summary>
        private void DeleteCompleted(object sender, ItemEventArgs e) {
            if (this.OnDeleteCompletedEvent != null) {
                this.OnDeleteCompletedEvent(e);
            }
        }

        /// <summary>
        /// Points both message sources at ConfigurationMain.LanguageID before storing the database
        /// type; the exception texts are read from them later, at the moment each exception is
        /// thrown.
        /// </summary>
        public CustomerFormulaBusiness(DataBaseType type) {
            this.languageTint = TintLanguage.Instance();
            this.languageTint.LanguageID = ConfigurationMain.LanguageID;
            this.languagePublic = PublicLanguage.Instance();
            this.languagePublic.LanguageID = ConfigurationMain.LanguageID;
            this.typeDataBase = type;
        }

        /// <summary>
        /// Adds a formula with its element rows. The checks run in this order: the base amount must
        /// be above zero, a negative rgb is clamped to 0, at least two components are required, and
        /// the two lists must have equal length. After that, a duplicate on the uniqueness key is
        /// refused before anything is written.
        /// </summary>
        public void Add(int customerId, int productId, int colorId, int colorcard_status_id, int import_status, double baseAmount, int unitId, double discount, DateTime intime, int rgb, string note, double price, List<int> componentList, List<double> amountList, out CustomerFormulaData data) {
            data = new CustomerFormulaData();
            if (baseAmount <= 0.0) {
                throw new ZeroBaseAmountException(this.languageTint.ZeroAmountBaseFormula);
            }
            if (rgb < 0) {
                rgb = 0;
            }
            // A count of one throws as well as a count of zero, so a single-component formula
            // cannot be added through this overload.
            if (componentList.Count <= 1) {
                throw new NullComponentException(this.languageTint.ZeroNumComponentFormla);
            }
            if (componentList.Count != amountList.Count) {
                throw new DiffComponentAndAmountException(this.languageTint.DiffComponentAndAmountFormula);
            }
            int num = 0;
            // The base amount is turned into text by ConvertDouToConfigStr, so whether the
            // uniqueness lookup matches depends on that formatting.
            CustomerFormulaData data2 = this.GetFormulaByKeys(CustomerFormulaBusiness.KeyOfFormula.UNIQUENESS, customerId.ToString(), productId.ToString(), colorId.ToString(), LanguageConvert.ConvertDouToConfigStr(baseAmount), unitId.ToString());
            // A match hands the existing record back through data before throwing; since out
            // writes go straight to the caller's variable, a catch block there can read the stored
            // formula.
            if (data2.Tables[CustomerFormulaData.FORMULA_TABLE].Rows.Count > 0) {
                DataRow row = data2.Tables[CustomerFormulaData.FORMULA_TABLE].Rows[0];
                data = data2;
                // Compares the stored date with intime. A stored date later than intime gives a
                // positive result and ExistFormulaEarlyException; an equal date gives
                // ExistFormulaNowException; an earlier date gives ExistFormulaLateException. Every
                // branch throws, so a duplicate is never inserted.
                num = DateTime.Compare(DateTime.Parse(row[CustomerFormulaData.DATE_FIELD].ToString()), intime);
                if (num > 0) {
                    throw new ExistFormulaEarlyException(this.languageTint.ExistFormula);
                }
                if (num == 0) {
                    throw new ExistFormulaNowException(this.languageTint.ExistFormula);
                }
                throw new ExistFormulaLateException(this.languageTint.ExistFormula);
            }
            // Reached only when no match exists, so data is still the fresh CustomerFormulaData
            // created at the start, whose formula and element tables this code relies on.
            DataTable table = data.Tables[CustomerFormulaData.FORMULA_TABLE];
            DataRow row2 = table.NewRow();
            row2[CustomerFormulaData.CUSTOMER_ID_FIELD] = customerId;
            row2[CustomerFormulaData.PRODUCT_ID_FIELD] = productId;
            row2[CustomerFormulaData.COLOR_ID_FIELD] = colorId;
            row2[CustomerFormulaData.COLORCRAD_FIELD] = colorcard_status_id;
            row2[CustomerFormulaData.BASE_AMOUNT_FIELD] = baseAmount;
            row2[CustomerFormulaData.BASE_UNIT_FIELD] = unitId;
            row2[CustomerFormulaData.DISCOUNT_FIELD] = discount;
            row2[CustomerFormulaData.RGB_FIELD] = rgb;
            row2[CustomerFormulaData.DATE_FIELD] = intime;
            row2[CustomerFormulaData.NOTE_FIELD] = note;
            row2[CustomerFormulaData.PRICE_FIELD] = price;
            // Recipe id is written as 0. PKID 0 links the element rows (formula id 0) to this row
            // until the insert puts the new formula's id into both.
            row2[CustomerFormulaData.RECIPE_ID_FIELD] = 0;
            row2[CustomerFormulaData.PKID_FIELD] = 0;
            row2[CustomerFormulaData.IMPORT_STATUS_FIELD] = import_status;
            table.Rows.Add(row2);
            DataTable table2 = data.Tables[CustomerFormulaData.ELEMENT_TABLE];
            for (int i = 0; i < componentList.Count; i++) {
                DataRow row3 = table2.NewRow();
                row3[CustomerFormulaData.FORMULA_ID_FIELD] = 0;
                row3[CustomerFormulaData.FORMULA_LINE_FIELD] = i;
                row3[CustomerFormulaData.COMPONENT_ID_FIELD] = componentList[i];
                row3[CustomerFormulaData.AMOUNT_FIELD] = amountList[i];
                table2.Rows.Add(row3);
            }
            try {
                // The access object is disposed as soon as Insert returns or throws; Insert
                // receives both tables in a single call.
                using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                    num = access.Insert(data);
                }
            } catch (SqlException exception) {
                // Only SqlException is converted; the message joins the localized text and the SQL
                // error with a line break.
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            // A count of zero or less is treated as a failed insert, so handlers run only after a
            // positive count.
            if (num > 0) {
                this.AddCompleted(null, new ItemEventArgs());
            } else {
                throw new FailedInsertException(this.languageTint.FailedInsertFormula);
            }
        }

        /// <summary>
        /// Applies the same base-amount check, rgb clamping and duplicate handling as the overload
        /// above, but writes only the formula row. It adds no element rows, checks no components
        /// and does not assign PKID.
        /// </summary>
        public void Add(int customerId, int productId, int colorId, int colorcard_status_id, int import_status_id, double baseAmount, int unitId, double discount, DateTime intime, int rgb, string note, double price, out CustomerFormulaData data) {
            data = new CustomerFormulaData();
            if (baseAmount <= 0.0) {
                throw new ZeroBaseAmountException(this.languageTint.ZeroAmountBaseFormula);
            }
            // A negative rgb is stored as 0 here, whereas Update rejects it with ZeroRgbException.
            if (rgb < 0) {
                rgb = 0;
            }
            int num = 0;
            // Uses the same uniqueness lookup as the first overload, so a formula added without
            // components still blocks a later add with components for the same key.
            CustomerFormulaData data2 = this.GetFormulaByKeys(CustomerFormulaBusiness.KeyOfFormula.UNIQUENESS, customerId.ToString(), productId.ToString(), colorId.ToString(), LanguageConvert.ConvertDouToConfigStr(baseAmount), unitId.ToString());
            if (data2.Tables[CustomerFormulaData.FORMULA_TABLE].Rows.Count > 0) {
                DataRow row = data2.Tables[CustomerFormulaData.FORMULA_TABLE].Rows[0];
                data = data2;
                // Uses the same date comparison: every match throws, and only the exception type
                // tells how the stored date relates to intime.
                num = DateTime.Compare(DateTime.Parse(row[CustomerFormulaData.DATE_FIELD].ToString()), intime);
                if (num > 0) {
                    throw new ExistFormulaEarlyException(this.languageTint.ExistFormula);
                }
                if (num == 0) {
                    throw new ExistFormulaNowException(this.languageTint.ExistFormula);
                }
                throw new ExistFormulaLateException(this.languageTint.ExistFormula);
            }
            DataTable table = data.Tables[CustomerFormulaData.FORMULA_TABLE];
            DataRow row2 = table.NewRow();
            row2[CustomerFormulaData.CUSTOMER_ID_FIELD] = customerId;
            row2[CustomerFormulaData.PRODUCT_ID_FIELD] = productId;
            row2[CustomerFormulaData.COLOR_ID_FIELD] = colorId;
            row2[CustomerFormulaData.COLORCRAD_FIELD] = colorcard_status_id;
            row2[CustomerFormulaData.BASE_AMOUNT_FIELD] = baseAmount;
            row2[CustomerFormulaData.BASE_UNIT_FIELD] = unitId;
            row2[CustomerFormulaData.DISCOUNT_FIELD] = discount;
            row2[CustomerFormulaData.RGB_FIELD] = rgb;
            row2[CustomerFormulaData.DATE_FIELD] = intime;
            row2[CustomerFormulaData.NOTE_FIELD] = note;
            row2[CustomerFormulaData.PRICE_FIELD] = price;
            row2[CustomerFormulaData.RECIPE_ID_FIELD] = 0;
            row2[CustomerFormulaData.IMPORT_STATUS_FIELD] = import_status_id;
            table.Rows.Add(row2);
            try {
                using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                    num = access.Insert(data);
                }
            } catch (SqlException exception) {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            if (num > 0) {
                this.AddCompleted(null, new ItemEventArgs());
            } else {
                throw new FailedInsertException(this.languageTint.FailedInsertFormula);
            }
        }

        /// <summary>
        /// Deletes by three text keys that are passed straight to the access layer with no checks
        /// on this side; a non-positive count throws FailedDeleteException.
        /// </summary>
        public void Delete(string codeColor, string nameCustomer, string nameProduct) {
            int num;
            try {
                using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                    num = access.Delete(codeColor, nameCustomer, nameProduct);
                }
            } catch (SqlException exception) {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            if (num > 0) {
                this.DeleteCompleted(null, new ItemEventArgs());
            } else {
                throw new FailedDeleteException(this.languageTint.FailedDeleteFormula);
            }
        }

        /// <summary>
        /// Requires at least one formula row; which of its columns select the records is decided by
        /// CustomerFormulaAccess.DeleteByName.
        /// </summary>
        public void DeleteByName(CustomerFormulaData data) {
            if (data.Tables[CustomerFormulaData.FORMULA_TABLE].Rows.Count == 0) {
                throw new NullDataException(this.languageTint.NullDataFormula);
            }
            int num = 0;
            try {
                using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                    num = access.DeleteByName(data);
                }
            } catch (SqlException exception) {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            if (num > 0) {
                this.DeleteCompleted(null, new ItemEventArgs());
            } else {
                throw new FailedDeleteException(this.languageTint.FailedDeleteFormula);
            }
        }

        /// <summary>
        /// Requires at least one formula row; the rows removed are chosen by
        /// CustomerFormulaAccess.DeleteById from the data passed in.
        /// </summary>
        public void DeleteById(CustomerFormulaData data) {
            if (data.Tables[CustomerFormulaData.FORMULA_TABLE].Rows.Count == 0) {
                throw new NullDataException(this.languageTint.NullDataFormula);
            }
            int num = 0;
            try {
                using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                    num = access.DeleteById(data);
                }
            } catch (SqlException exception) {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            if (num > 0) {
                this.DeleteCompleted(null, new ItemEventArgs());
            } else {
                throw new FailedDeleteException(this.languageTint.FailedDeleteFormula);
            }
        }

        /// <summary>
        /// Serves only KeyOfFormula.ID. Any other key throws FailedSearchException, which the
        /// SqlException handler does not catch, so it reaches the caller as thrown.
        /// </summary>
        public CustomerFormulaData GetFormulaByKey(KeyOfFormula keyType, string keyValue) {
            CustomerFormulaData customerFormulaById;
            try {
                switch (keyType) {
                    case KeyOfFormula.ID:
                        using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                            customerFormulaById = access.GetCustomerFormulaById(keyValue);
                        }
                        break;

                    default:
                        throw new FailedSearchException(this.languageTint.FailedSearchFormula);
                }
            } catch (SqlException exception) {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            return customerFormulaById;
        }

        /// <summary>
        /// Serves the three-key lookups NAMES, IDS and NAMES_DISTINCT, each through its own access
        /// object; ID and UNIQUENESS fall to the default case and throw FailedSearchException.
        /// </summary>
        public CustomerFormulaData GetFormulaByKeys(KeyOfFormula keyType, string customer, string product, string color) {
            CustomerFormulaData customerFormulaByKeyID;
            try {
                switch (keyType) {
                    case KeyOfFormula.NAMES:
                        using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                            customerFormulaByKeyID = access.GetCustomerFormulaByKeyName(customer, product, color);
                        }
                        break;

                    case KeyOfFormula.IDS:
                        using (CustomerFormulaAccess access2 = new CustomerFormulaAccess(this.typeDataBase)) {
                            customerFormulaByKeyID = access2.GetCustomerFormulaByKeyID(customer, product, color);
                        }
                        break;

                    case KeyOfFormula.NAMES_DISTINCT:
                        using (CustomerFormulaAccess access3 = new CustomerFormulaAccess(this.typeDataBase)) {
                            customerFormulaByKeyID = access3.GetDistinctCustomerFormulaByKeyName(customer, product, color);
                        }
                        break;

                    default:
                        throw new FailedSearchException(this.languageTint.FailedSearchFormula);
                }
            } catch (SqlException exception) {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            return customerFormulaByKeyID;
        }

        /// <summary>
        /// Five-key lookup used by both Add overloads to detect duplicates; only UNIQUENESS is
        /// accepted. Add passes baseamount already formatted by ConvertDouToConfigStr.
        /// </summary>
        public CustomerFormulaData GetFormulaByKeys(KeyOfFormula keyType, string customer, string product, string color, string baseamount, string unitid) {
            CustomerFormulaData customerFormulaByKeyUniqueness;
            try {
                switch (keyType) {
                    case KeyOfFormula.UNIQUENESS:
                        using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                            customerFormulaByKeyUniqueness = access.GetCustomerFormulaByKeyUniqueness(customer, product, color, baseamount, unitid);
                        }
                        break;

                    default:
                        throw new FailedSearchException(this.languageTint.FailedSearchFormula);
                }
            } catch (SqlException exception) {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            return customerFormulaByKeyUniqueness;
        }

        /// <summary>
        /// Validates only the first formula row before handing the whole data set to the access
        /// layer's Update; any further rows go unchecked.
        /// </summary>
        public void Update(CustomerFormulaData data) {
            if (data.Tables[CustomerFormulaData.FORMULA_TABLE].Rows.Count == 0) {
                throw new NullDataException(this.languageTint.NullDataFormula);
            }
            // Values are read back through ToString and parsed, so a DBNull cell becomes an empty
            // string and the parse throws FormatException before any rule is checked.
            double baseAmount = double.Parse(data.Tables[CustomerFormulaData.FORMULA_TABLE].Rows[0][CustomerFormulaData.BASE_AMOUNT_FIELD].ToString());
            int rgb = int.Parse(data.Tables[CustomerFormulaData.FORMULA_TABLE].Rows[0][CustomerFormulaData.RGB_FIELD].ToString());
            // The base amount must be above zero: 0.0 or -1.5 throws ZeroBaseAmountException.
            if (baseAmount <= 0.0) {
                throw new ZeroBaseAmountException(this.languageTint.ZeroAmountBaseFormula);
            }
            if (rgb < 0) {
                throw new ZeroRgbException(this.languageTint.ZeroRGBFormula);
            }
            int num = 0;
            try {
                using (CustomerFormulaAccess access = new CustomerFormulaAccess(this.typeDataBase)) {
                    num = access.Update(data);
                }
            } catch (SqlException exception) {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
            // A positive count raises OnUpdateCompleted; zero or less throws
            // FailedUpdateException.
            if (num > 0) {
                this.UpdateCompleted(null, new ItemEventArgs());
            } else {
                throw new FailedUpdateException(this.languageTint.FailedUpdateFormula);
            }
        }

        /// <summary>
        /// Handler delegates receive only ItemEventArgs; the raisers always pass a new
        /// ItemEventArgs built with no arguments.
        /// </summary>
        public delegate void AddCompletedHandle(ItemEventArgs e);

        public delegate void DeleteCompletedHandle(ItemEventArgs e);

        /// <summary>
        /// Stored as long, with values running from ID = 0 to UNIQUENESS = 4. Each lookup method
        /// accepts only its own subset: ID for GetFormulaByKey; NAMES, IDS and NAMES_DISTINCT for
        /// the three-key GetFormulaByKeys; and UNIQUENESS for the five-key one.
        /// </summary>
        public enum KeyOfFormula : long {
            ID,
            NAMES,
            IDS,
            NAMES_DISTINCT,
            UNIQUENESS
        }

        /// <summary>
        /// Signature for OnUpdateCompleted handlers, matching the add and delete delegates.
        /// </summary>
        public delegate void UpdateCompletedHandle(ItemEventArgs e);
    }
}
