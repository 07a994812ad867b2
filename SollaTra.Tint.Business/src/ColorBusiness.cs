/*
 * Validates and stores color records (code and name) in a ColorData dataset. Storage and every
 * search go through ColorAccess, and add and update events are raised after writes that affect
 * rows. Add(code, name, out data) trims its inputs and rejects a code or name already in use.
 * Add(ColorData) and Update only check that the first row's code and name are non-empty. Each call
 * creates and disposes of its own ColorAccess and turns SqlException into DBException. The three
 * GetColorByKey overloads choose a query by enum value and throw FailedSearchException for any
 * value their switch does not handle.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;

namespace SollaTra.Tint
{
    public class ColorBusiness
    {
        public delegate void AddCompletedHandle(ItemEventArgs e);
        public event AddCompletedHandle OnAddCompleted;

        public delegate void UpdateCompletedHandle(ItemEventArgs e);
        public event UpdateCompletedHandle OnUpdateCompleted;

        /// <summary>
        /// PKID, CODE and NAME go to the one-value overload. SYSTEM_PRODUCT, SYSTEM_PRODUCT_ID and
        /// CUSTOMER_PRODUCT go to the two-value overload. DIS_TIMER goes to the five-filter
        /// overload. No switch here handles DIS_SYSTEM_PRODUCT or DIS_CUSTOMER_PRODUCT, so passing
        /// them ends in FailedSearchException.
        /// </summary>
        public enum KeyOfColor : long
        {
            PKID,
            CODE,
            NAME,
            SYSTEM_PRODUCT,
            SYSTEM_PRODUCT_ID,
            DIS_SYSTEM_PRODUCT,
            DIS_TIMER,
            CUSTOMER_PRODUCT,
            DIS_CUSTOMER_PRODUCT
        }

        /// <summary>
        /// Raises OnAddCompleted only when a handler is attached. The sender, always null from the
        /// callers, is dropped.
        /// </summary>
        private void AddCompleted(object sender, ItemEventArgs e)
        {
            if (OnAddCompleted != null)
            {
                OnAddCompleted(e);
            }
        }

        private void UpdateCompleted(object sender, ItemEventArgs e)
        {
            if (OnUpdateCompleted != null)
            {
                OnUpdateCompleted(e);
            }
        }

        private DataBaseType typeDataBase;

        private TintLanguage languageTint;
        private PublicLanguage languagePublic;

        /// <summary>
        /// The shared language singletons get their LanguageID reset here. The database type is
        /// stored for every ColorAccess this instance creates.
        /// </summary>
        public ColorBusiness(DataBaseType type)
        {
            this.languageTint = TintLanguage.Instance();
            this.languageTint.LanguageID = ConfigurationMain.LanguageID;

            this.languagePublic = PublicLanguage.Instance();
            this.languagePublic.LanguageID = ConfigurationMain.LanguageID;
            this.typeDataBase = type;
        }

        /// <summary>
        /// The comparison with "" runs after trimming, so whitespace-only input is rejected. For
        /// example, " R01 " is checked and stored as "R01". A null code or name throws
        /// NullReferenceException at Trim.
        /// </summary>
        public void Add(string code, string name, out ColorData data)
        {
            data = new ColorData();

            code = code.Trim();
            name = name.Trim();

            if (code == "")
            {
                throw new NullCodeException(this.languageTint.NullCodeColor);
            }

            if (name == "")
            {
                throw new NullNameException(this.languageTint.NullNameColor);
            }

            ColorData dt = new ColorData();
            // CODE and NAME are handled cases, so the lookup returns the access result rather than
            // throwing FailedSearchException.
            dt = this.GetColorByKey(ColorBusiness.KeyOfColor.CODE, code);

            if (dt.Tables[ColorData.COLOR_TABLE].Rows.Count > 0)
            {
                // The code is checked before the name. If both clash, only ExistCodeException is
                // thrown, and data holds the record that matched by code.
                data = dt;
                throw new ExistCodeException(this.languageTint.ExistCodeColor);
            }

            // The same variable is reused for the name lookup. This point is reached only when no
            // record has the code.
            dt = this.GetColorByKey(ColorBusiness.KeyOfColor.NAME, name);

            if (dt.Tables[ColorData.COLOR_TABLE].Rows.Count > 0)
            {
                data = dt;
                throw new ExistNameException(this.languageTint.ExistNameColor);
            }

            // The row goes into the fresh ColorData from the start of the method. Only code and
            // name are set, so other columns keep the defaults of ColorData's table.
            DataTable dtb = data.Tables[ColorData.COLOR_TABLE];
            DataRow dr = dtb.NewRow();

            dr[ColorData.CODE_FIELD] = code;
            dr[ColorData.NAME_FIELD] = name;            
            dtb.Rows.Add(dr);

            int intValue = 0;
            try
            {
                using (ColorAccess objAC = new ColorAccess(typeDataBase))
                {
                    intValue = objAC.Insert(data);
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }


            if (intValue > 0)
            {
                this.AddCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedInsertException(this.languageTint.FailedInsertColor);
            }
        }

        /// <summary>
        /// Nothing is trimmed and there is no duplicate check, so " " passes the empty test and a
        /// code already in use is not rejected here. Only row 0 is checked, but the whole dataset
        /// is inserted. A DBNull field converts to "" and is rejected as empty.
        /// </summary>
        public void Add(ColorData data)
        {
            if (data.Tables[ColorData.COLOR_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(this.languageTint.NullDataColor);
            }

            DataRow dr = data.Tables[ColorData.COLOR_TABLE].Rows[0];

            string code = dr[ColorData.CODE_FIELD].ToString();
            string name = dr[ColorData.NAME_FIELD].ToString();

            if (code == "")
            {
                throw new NullCodeException(this.languageTint.NullCodeColor);
            }

            if (name == "")
            {
                throw new NullNameException(this.languageTint.NullNameColor);
            }

            int intValue = 0;
            try
            {
                using (ColorAccess objAC = new ColorAccess(typeDataBase))
                {
                    intValue = objAC.Insert(data);
                } 
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }


            // A count of 1 or more fires OnAddCompleted. Zero or less throws
            // FailedInsertException.
            if (intValue > 0)
            {
                this.AddCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedInsertException(this.languageTint.FailedInsertColor);
            }
        }

        /// <summary>
        /// Uses the same empty checks on row 0 as Add(ColorData). No code or name lookup is done,
        /// so a change to a value another record holds is passed straight to ColorAccess.Update.
        /// </summary>
        public void Update(ColorData data)
        {

            if (data.Tables[ColorData.COLOR_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(languageTint.NullDataColor);
            }

            DataRow dr = data.Tables[ColorData.COLOR_TABLE].Rows[0];

            string code = dr[ColorData.CODE_FIELD].ToString();
            string name = dr[ColorData.NAME_FIELD].ToString();

            if (code == "")
            {
                throw new NullCodeException(this.languageTint.NullCodeColor);
            }

            if (name == "")
            {
                throw new NullNameException(this.languageTint.NullNameColor);
            }

            int intValue = 0;
            try
            {
                using (ColorAccess objAC = new ColorAccess(typeDataBase))
                {
                    intValue = objAC.Update(data);
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }
        

            // A count above zero fires OnUpdateCompleted. Otherwise the exception type is
            // FailedInsertException with the FailedUpdateColor text, so handlers must catch that
            // type.
            if (intValue > 0)
            {
                this.UpdateCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedInsertException(this.languageTint.FailedUpdateColor);
            }
        }

        public ColorData GetColors()
        {
            try
            {
                using (ColorAccess objAC = new ColorAccess(typeDataBase))
                {
                    ColorData dt = new ColorData();
                    // The ColorData created on the line above is replaced by the access layer's
                    // result.
                    dt = objAC.GetColors();
                    return dt;
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }	
        }

        /// <summary>
        /// The key value is a string even for PKID. Each case returns from within its using block,
        /// so the ColorAccess is disposed before the caller sees the data.
        /// </summary>
        public ColorData GetColorByKey(KeyOfColor  keyType, string  keyValue)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfColor.PKID:
                        using (ColorAccess objAC = new ColorAccess(typeDataBase))
                        {
                            return objAC.GetColorById(keyValue);
                        }
                        
                    case KeyOfColor.CODE:
                        using (ColorAccess objAC = new ColorAccess(typeDataBase))
                        {
                            return objAC.GetColorByCode(keyValue);
                        }

                    case KeyOfColor.NAME:
                        using (ColorAccess objAC = new ColorAccess(typeDataBase))
                        {
                            return objAC.GetColorByName(keyValue);
                        }
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }	
            // Reached only when keyType is none of PKID, CODE or NAME, because every handled case
            // returns.
            throw new FailedSearchException(languageTint.FailedSearchColor);
        }

        /// <summary>
        /// Both values are passed unchanged and in order to the access method for the chosen key.
        /// Any key outside the three cases falls through to the search exception.
        /// </summary>
        public ColorData GetColorByKey(KeyOfColor keyType, string  keyValue, string keyValue1)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfColor.SYSTEM_PRODUCT:
                        using (ColorAccess objAC = new ColorAccess(typeDataBase))
                        {
                            return objAC.GetColorBySystemAndProduct(keyValue, keyValue1);
                        }

                    case KeyOfColor.SYSTEM_PRODUCT_ID:
                        using (ColorAccess objAC = new ColorAccess(typeDataBase))
                        {
                            return objAC.GetColorBySystemAndProductID(keyValue, keyValue1);
                        }                

                    case KeyOfColor.CUSTOMER_PRODUCT:
                        using (ColorAccess objAC = new ColorAccess(typeDataBase))
                        {
                            return objAC.GetColorByCustomerAndProduct(keyValue, keyValue1);
                        }                
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }
            throw new FailedSearchException(languageTint.FailedSearchColor);
        }

        /// <summary>
        /// Only DIS_TIMER is handled. The system, customer and product names and the stime/etime
        /// strings go unchanged to GetColorByTimer, which reads their format.
        /// </summary>
        public ColorData GetColorByKey(KeyOfColor keyType, string  nameSystem, string nameCustomer, string nameProduct, 
                                            string stime, string etime)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfColor.DIS_TIMER:
                        using (ColorAccess objAC = new ColorAccess(typeDataBase))
                        {
                            return objAC.GetColorByTimer(nameSystem, nameCustomer, nameProduct, stime, etime);
                        }
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }	
            // Reached for every key except DIS_TIMER, since that case always returns or throws
            // DBException.
            throw new FailedSearchException(languageTint.FailedSearchColor);
        }
    }
}
