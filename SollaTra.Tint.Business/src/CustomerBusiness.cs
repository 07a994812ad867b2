/*
 * Validates, writes and looks up customer records, and each database call uses its own
 * CustomerAccess, disposed right after that call. Add checks the trimmed name and the discount,
 * rejects a name that GetCustomerByKey already finds, builds one row in a fresh CustomerData and
 * inserts it. Update and Del check that a row exists and hand the whole data set on. Each
 * SqlException from a data call becomes a DBException with a localized prefix. A write that
 * reports zero rows throws a failure exception, and a successful Add, Update or Del raises the
 * matching completion event.
 */
namespace SollaTra.Tint
{
    using SollaTra.Language;
    using SollaTra.Systems.PublicManager;
    using SollaTra.Tint.Access;
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// Keeps no customer data between calls. Its only state is the database type given to each
    /// CustomerAccess and the two language providers whose strings fill exception messages.
    /// </summary>
    public class CustomerBusiness
    {
        private const string NULL_NAME = "02011001";
        private const string EXIST_NAME = "02012001";
        private const string NULL_CITY = "02011002";
        private const string NULL_ZIPCODE = "02011003";
        private const string NULL_ADDRESS = "02011004";
        private const string NULL_PHONE = "02011005";
        private const string INVALID_DISCOUNT = "02011006";
        private const string FAILED_INSERT = "02012010";
        private const string FAILED_UPDATE = "02012011";
        private const string FAILED_DELETE = "02012012";
        /// <summary>
        /// Set once in the constructor and passed to every CustomerAccess this instance creates, so
        /// all calls of one instance target the same kind of database.
        /// </summary>
        private DataBaseType typeDataBase;
        private TintLanguage languageTint;
        private PublicLanguage languagePublic;
        /// <summary>
        /// Backing delegates for the three public events. Each is null while no handler is
        /// attached, which the raise helpers test before invoking.
        /// </summary>
        private AddCompletedHandle OnAddCompletedEvent;
        private UpdateCompletedHandle OnUpdateCompletedEvent;
        private DeleteCompletedHandle OnDeleteCompletedEvent;
        
        /// <summary>
        /// Subscribing needs no lock. The loop combines a snapshot of the field with the new
        /// handler, and CompareExchange stores the result only if the field still holds that
        /// snapshot. Otherwise the loop retries with the newer value, so concurrent subscribers are
        /// not lost.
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
            // Removal uses the same retry loop with Delegate.Remove. Removing a handler that was
            // never added leaves the delegate unchanged, and removing the last one sets the field
            // back to null.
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
        /// Same lock-free add and remove loop as OnAddCompleted, applied to the delete delegate.
        /// </summary>
        public event DeleteCompletedHandle OnDeleteCompleted
        {
            add
            {
                DeleteCompletedHandle onDeleteCompletedEvent;
                DeleteCompletedHandle comparand = this.OnDeleteCompletedEvent;
                do
                {
                    onDeleteCompletedEvent = comparand;
                    DeleteCompletedHandle handler3 = (DeleteCompletedHandle) Delegate.Combine(onDeleteCompletedEvent, value);
                    comparand = System.Threading.Interlocked.CompareExchange<DeleteCompletedHandle>(ref this.OnDeleteCompletedEvent, handler3, onDeleteCompletedEvent);
                }
                while (comparand != onDeleteCompletedEvent);
            }
            remove
            {
                DeleteCompletedHandle onDeleteCompletedEvent;
                DeleteCompletedHandle comparand = this.OnDeleteCompletedEvent;
                do
                {
                    onDeleteCompletedEvent = comparand;
                    DeleteCompletedHandle handler3 = (DeleteCompletedHandle) Delegate.Remove(onDeleteCompletedEvent, value);
                    comparand = System.Threading.Interlocked.CompareExchange<DeleteCompletedHandle>(ref this.OnDeleteCompletedEvent, handler3, onDeleteCompletedEvent);
                }
                while (comparand != onDeleteCompletedEvent);
            }
        }
        
        
        /// <summary>
        /// Invokes OnAddCompleted only when a handler is attached. The sender argument is dropped
        /// because handlers take only the event args.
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
        /// Same null check and invoke as AddCompleted, for the delete delegate.
        /// </summary>
        private void DeleteCompleted(object sender, ItemEventArgs e)
        {
            if (this.OnDeleteCompletedEvent != null)
            {
                this.OnDeleteCompletedEvent(e);
            }
        }

        /// <summary>
        /// Sets both language providers to the configured language before any message is read, so
        /// exceptions thrown later use that language.
        /// </summary>
        public CustomerBusiness(DataBaseType type)
        {
            this.languageTint = TintLanguage.Instance();
            this.languageTint.LanguageID = ConfigurationMain.LanguageID;
            this.languagePublic = PublicLanguage.Instance();
            this.languagePublic.LanguageID = ConfigurationMain.LanguageID;
            this.typeDataBase = type;
        }

        /// <summary>
        /// Before the name lookup, only the trimmed name and the discount are checked; the other
        /// fields are stored as given. On a duplicate name, data holds the existing customer from
        /// the lookup. Because an out argument is written through to the caller's variable, a
        /// caller catching ExistNameException can read that record.
        /// </summary>
        public void Add(string name, string city, string zipcode, double discount, string phone, string address, string note, out CustomerData data)
        {
            data = new CustomerData();
            // Trimming first means "  Blue Shop " is checked and stored as "Blue Shop", and a name
            // of only spaces becomes empty and is rejected. A null name throws
            // NullReferenceException here.
            name = name.Trim();
            if (name == "")
            {
                throw new NullNameException(this.languageTint.NullNameCustomer);
            }
            // Bounds are inclusive: 0 and 100 pass, while -0.5 and 100.5 throw.
            if ((discount < 0.0) || (discount > 100.0))
            {
                throw new CustomerInvalidDiscountException(this.languageTint.OverDiscountCustomer);
            }
            CustomerData data2 = new CustomerData();
            // The duplicate check is its own database call made before the insert. It matches the
            // trimmed name in whatever way GetCustomerByName applies.
            data2 = this.GetCustomerByKey(KeyOfCustomer.NAME, name);
            if (data2.Tables[CustomerData.CUSTOMER_TABLE].Rows.Count > 0)
            {
                data = data2;
                throw new ExistNameException(this.languageTint.ExistNameCustomer);
            }
            // The row is built in the empty data set created at entry, not in the lookup result,
            // so Insert receives only the new customer.
            var table = data.Tables[CustomerData.CUSTOMER_TABLE];
            var row = table.NewRow();
            row[CustomerData.NAME_FIELD] = name;
            row[CustomerData.ADDRESS_FIELD] = address;
            row[CustomerData.CITY_FIELD] = city;
            row[CustomerData.ZIPCODE_FIELD] = zipcode;
            row[CustomerData.PHONE_FIELD] = phone;
            row[CustomerData.DISCOUNT_FIELD] = discount;
            row[CustomerData.NOTE_FIELD] = note;
            table.Rows.Add(row);
            int num = 0;
            try
            {
                using (var access = new CustomerAccess(this.typeDataBase))
                {
                    // The return value is treated as an affected-row count, and anything greater
                    // than zero counts as success.
                    num = access.Insert(data);
                }
            }
            catch (SqlException exception2)
            {
                // Only SqlException is wrapped. The message is the localized failure text, a line
                // break and the SQL message, and the original exception is not kept as inner
                // exception. Other exceptions from the access layer pass through unchanged.
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception2.Message);
            }
            // The event fires only after the access object has been disposed and only on a
            // positive count; zero throws FailedInsertException instead.
            if (num > 0)
            {
                this.AddCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedInsertException(this.languageTint.FailedInsertCustomer);
            }
        }

        /// <summary>
        /// Validates only the first customer row. Update applies the same 0 to 100 discount range
        /// as Add.
        /// </summary>
        public void Update(CustomerData data)
        {
            if (data.Tables[CustomerData.CUSTOMER_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(this.languageTint.NullDataCustomer);
            }
            var row = data.Tables[CustomerData.CUSTOMER_TABLE].Rows[0];
            // The discount is read back through its string form, so a DBNull or empty value makes
            // double.Parse throw FormatException before the range check runs.
            var discount = double.Parse(row[CustomerData.DISCOUNT_FIELD].ToString());
            if ((discount < 0.0) || (discount > 100.0))
            {
                throw new CustomerInvalidDiscountException(this.languageTint.OverDiscountCustomer);
            }
            int count = 0;
            try
            {
                using (var access = new CustomerAccess(this.typeDataBase))
                {
                    // The whole data set is handed to CustomerAccess.Update. A positive count
                    // raises OnUpdateCompleted, and zero throws FailedUpdateException.
                    count = access.Update(data);
                }
            }
            catch (SqlException exception2)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception2.Message);
            }
            if (count > 0)
            {
                this.UpdateCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedUpdateException(this.languageTint.FailedUpdateCustomer);
            }
        }

        public void Del(CustomerData data)
        {
            // Del only checks that at least one row is present; CustomerAccess.Delete decides
            // which rows are deleted.
            if (data.Tables[CustomerData.CUSTOMER_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(this.languageTint.NullDataCustomer);
            }
            int num = 0;
            try
            {
                using (var access = new CustomerAccess(this.typeDataBase))
                {
                    num = access.Delete(data);
                }
            }
            catch (SqlException exception2)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception2.Message);
            }
            if (num > 0)
            {
                this.DeleteCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedDeleteException(this.languageTint.FailedDeleteCustomer);
            }
        }

        /// <summary>
        /// Returns whatever CustomerAccess.GetCustomers builds. The using block disposes the access
        /// object as the return leaves it.
        /// </summary>
        public CustomerData GetCustomers()
        {
            try
            {
                using (var access = new CustomerAccess(this.typeDataBase))
                {
                    return access.GetCustomers();
                }
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// Handles only ID and NAME, each with its own CustomerAccess. Other keys reach
        /// FailedSearchException, which is not a SqlException and so leaves the method unwrapped.
        /// Both keys take keyValue as a string, so an id is passed in text form.
        /// </summary>
        public CustomerData GetCustomerByKey(KeyOfCustomer keyType, string keyValue)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfCustomer.ID:
                        using (var access = new CustomerAccess(this.typeDataBase))
                        {
                            return access.GetCustomerById(keyValue);
                        }

                    case KeyOfCustomer.NAME:
                        using (var access2 = new CustomerAccess(this.typeDataBase))
                        {
                            return access2.GetCustomerByName(keyValue);
                        }
                }
                throw new FailedSearchException(this.languageTint.FailedSearchCustomer);
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// Accepts only PROD_COLOR and forwards keyValue and keyValue1 in that order. Any other key
        /// throws FailedSearchException before an access object is created.
        /// </summary>
        public CustomerData GetCustomerByKeys(KeyOfCustomer keyType, string keyValue, string keyValue1)
        {
            try
            {
                if (keyType != KeyOfCustomer.PROD_COLOR)
                {
                    throw new FailedSearchException(this.languageTint.FailedSearchCustomer);
                }
                using (var access = new CustomerAccess(this.typeDataBase))
                {
                    return access.GetCustomerByProdAndColor(keyValue, keyValue1);
                }
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// Accepts only DIS_PROD_COLOR and forwards the four values in order to
        /// GetCustomerByProdAndColorAndTimer, which sets their meaning and format.
        /// </summary>
        public CustomerData GetCustomerByKeys(KeyOfCustomer keyType, string keyValue, string keyValue1, string keyValue2, string keyValue3)
        {
            try
            {
                if (keyType != KeyOfCustomer.DIS_PROD_COLOR)
                {
                    throw new FailedSearchException(this.languageTint.FailedSearchCustomer);
                }
                using (var access = new CustomerAccess(this.typeDataBase))
                {
                    return access.GetCustomerByProdAndColorAndTimer(keyValue, keyValue1, keyValue2, keyValue3);
                }
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }

        /// <summary>
        /// Forwards both bounds unchanged. Whether they are inclusive is decided by
        /// CustomerAccess.GetCustomerByOrderTime.
        /// </summary>
        public CustomerData GetCustomerByOrderTime(DateTime timeStart, DateTime timeEnd)
        {
            try
            {
                using (var access = new CustomerAccess(this.typeDataBase))
                {
                    return access.GetCustomerByOrderTime(timeStart, timeEnd);
                }
            }
            catch (SqlException exception)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + exception.Message);
            }
        }
        
        

        /// <summary>
        /// Completion handlers receive only the event args, with no sender. Each raise in this
        /// class passes a new ItemEventArgs built without arguments.
        /// </summary>
        public delegate void AddCompletedHandle(ItemEventArgs e);

        public delegate void DeleteCompletedHandle(ItemEventArgs e);

        /// <summary>
        /// Backed by long, with members numbered 0 to 4 in order (ID is 0, DIS_TIMER is 4), so
        /// reordering or inserting members changes their values.
        /// </summary>
        public enum KeyOfCustomer : long
        {
            ID,
            NAME,
            PROD_COLOR,
            DIS_PROD_COLOR,
            DIS_TIMER
        }

        public delegate void UpdateCompletedHandle(ItemEventArgs e);
    }
}
