/*
 * Validates and stores "can" records (name, size, unit id) held in a CanData dataset. Reads and
 * writes go through CanAccess, and an event is raised after each write that affects rows. Each
 * public call opens its own CanAccess for the stored database type and disposes of it at once. Any
 * SqlException becomes a DBException carrying a localized prefix. Add and Update look the name up
 * through GetCanByKey before writing, so a name query always comes before a write. Error texts
 * come from two language singletons whose LanguageID the constructor sets from ConfigurationMain.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;

namespace SollaTra.Tint
{
    public class CanBusiness
    {
        /// <summary>
        /// Subscribers get only the event args, because the private raiser drops the sender. These
        /// events fire only after the access layer returns a count above zero.
        /// </summary>
        public delegate void AddCompletedHandle(ItemEventArgs e);
        public event AddCompletedHandle OnAddCompleted;

        public delegate void UpdateCompletedHandle(ItemEventArgs e);
        public event UpdateCompletedHandle OnUpdateCompleted;

        public delegate void DeleteCompletedHandle(ItemEventArgs e);
        public event DeleteCompletedHandle OnDeleteCompleted;

        /// <summary>
        /// GetCanByKey handles ID and NAME. GetCanByKeys handles only SIZE_UNIT. Passing a key to
        /// the method that does not handle it returns null.
        /// </summary>
        public enum KeyOfCan : long
        {
            ID,
            NAME,
            SIZE_UNIT
        }

        /// <summary>
        /// Raises OnAddCompleted only when a handler is attached. Every caller passes null as the
        /// sender, and it is ignored.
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

        private void DeleteCompleted(object sender, ItemEventArgs e)
        {
            if (OnDeleteCompleted != null)
            {
                OnDeleteCompleted(e);
            }
        }

        /// <summary>
        /// Every CanAccess this instance creates receives this value, so all calls on one instance
        /// target the same database type.
        /// </summary>
        private DataBaseType typeDataBase;

        private TintLanguage languageTint;
        private PublicLanguage languagePublic;

        /// <summary>
        /// The language objects come from Instance() and are shared. Setting LanguageID here
        /// changes the language for every holder of those instances, not only this object.
        /// </summary>
        public CanBusiness(DataBaseType type)
        {
            this.languageTint = TintLanguage.Instance();
            this.languageTint.LanguageID = ConfigurationMain.LanguageID;

            this.languagePublic = PublicLanguage.Instance();
            this.languagePublic.LanguageID = ConfigurationMain.LanguageID;
            this.typeDataBase = type;
        }

        /// <summary>
        /// Checks run in this order: name, size, unit id, then duplicate name. On success, data
        /// holds the single inserted row. On a name clash, data is replaced by the existing
        /// matching record before ExistNameException is thrown, so the caller can show the
        /// conflicting record. A null name throws NullReferenceException at Trim.
        /// </summary>
        public void Add(string name, double size, int unit_id, out CanData data)
        {
            data = new CanData();

            // The trimmed name is used for both the lookup and the stored value. For example, "
            // Can A " is checked and saved as "Can A".
            name = name.Trim();

            if (string.IsNullOrEmpty(name.Trim()))
            {
                throw new NullNameException(this.languageTint.NullNameCan);
            }

            // Size must be strictly positive, so 0 and negative values are rejected. Unit id
            // follows the same rule below.
            if (size <= 0)
            {
                throw new CanZeroSizeException(this.languageTint.ZeroCapacityCan);
            }

            if (unit_id <= 0)
            {
                throw new CanNullUnitException(this.languageTint.NoneUnitCan);
            }

            CanData dt = new CanData();
            dt = this.GetCanByKey(CanBusiness.KeyOfCan.NAME, name);

            // Any row returned for this name means it is taken. There is no exclusion here,
            // because a new record has no PKID yet.
            if (dt.Tables[CanData.CAN_TABLE].Rows.Count > 0)
            {
                data = dt;
                throw new ExistNameException(this.languageTint.ExistNameCan);
            }

            // The row is built in the fresh CanData created at the start of the method, and that
            // dataset is what Insert receives.
            DataTable dtb = data.Tables[CanData.CAN_TABLE];
            DataRow dr = dtb.NewRow();

            dr[CanData.NAME_FIELD] = name;
            dr[CanData.SIZE_FIELD] = size;
            dr[CanData.UNIT_ID_FIELD] = unit_id;
            dtb.Rows.Add(dr);

            int intValue = 0;
            try
            {
                using (CanAccess objAC = new CanAccess(typeDataBase))
                {
                    intValue = objAC.Insert(data);
                }
            }
            catch (SqlException exDB)
            {
                // The message is the localized FailedDBOperation text, a line break, then the
                // SqlException text. The SqlException is not passed on as an inner exception.
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }


            // A return of 1 or more counts as success and fires OnAddCompleted. A return of 0 or
            // less throws FailedInsertException instead.
            if (intValue > 0)
            {
                this.AddCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedInsertException(this.languageTint.FailedInsertCan);
            }
        }

        /// <summary>
        /// Only the first row of the can table is read and validated, but the whole dataset goes to
        /// CanAccess.Update. Size and unit are parsed from their string forms. A DBNull in either
        /// column gives "" and Parse throws FormatException before any localized check runs.
        /// </summary>
        public void Update( CanData data)
        {
            if (data.Tables[CanData.CAN_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(this.languageTint.NullDataCan);
            }

            DataRow dr = data.Tables[CanData.CAN_TABLE].Rows[0];

            string name = dr[CanData.NAME_FIELD].ToString();
            int unit_id = Int32.Parse(dr[CanData.UNIT_ID_FIELD].ToString());
            // Trimming affects only the local copy used for validation and lookup. The row is not
            // rewritten, so its untrimmed text is what gets saved.
            name = name.Trim();
            double size = double.Parse(dr[CanData.SIZE_FIELD].ToString());
  

            if (string.IsNullOrEmpty(name.Trim()))
            {
                throw new NullNameException(this.languageTint.NullNameCan);
            }

            if (size <= 0)
            {
                throw new CanZeroSizeException(this.languageTint.ZeroCapacityCan);
            }

            if (unit_id <= 0)
            {
                throw new CanNullUnitException(this.languageTint.NoneUnitCan);
            }
            


            // A match with the PKID of the record being updated is that record itself, not a
            // clash. On a clash, only the local
            // parameter is reassigned; the caller's object is unchanged.
            CanData dt = new CanData();
            dt = this.GetCanByKey(CanBusiness.KeyOfCan.NAME, name);

            // Only the first matching row is compared. Example: row PKID 5 renamed to "Y" while
            // PKID 7 holds "Y" gives a lookup of 7, and 7 != 5 throws. Keeping its own name
            // returns row 5, and 5 == 5 passes.
            if (dt.Tables[CanData.CAN_TABLE].Rows.Count > 0 && dt.Tables[CanData.CAN_TABLE].Rows[0][CanData.PKID_FIELD].ToString() != dr[CanData.PKID_FIELD].ToString())
            {
                data = dt;
                throw new ExistNameException(this.languageTint.ExistNameCan);
            }


            int intValue = 0;

            try
            {
                using (CanAccess objAC = new CanAccess(typeDataBase))
                {
                    intValue = objAC.Update(data);
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }

            if (intValue > 0)
            {
                this.UpdateCompleted(null, new ItemEventArgs());
            }
            else
            {
                // Zero affected rows throws FailedUpdateException, and OnUpdateCompleted is not
                // raised.
                throw new FailedUpdateException(this.languageTint.FailedUpdateCan);
            }
        }

        /// <summary>
        /// Only checks that the table has a row. No field is validated, and which rows are removed
        /// is decided by CanAccess.Delete.
        /// </summary>
        public void Del( CanData data)
        {
            if (data.Tables[CanData.CAN_TABLE].Rows.Count == 0)
            {
                throw new NullDataException(languageTint.NullDataCan);
            }

            int intValue = 0;
            try
            {
                using (CanAccess objAC = new CanAccess(typeDataBase))
                {
                    intValue = objAC.Delete(data);
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }
            

            if (intValue > 0)
            {
                this.DeleteCompleted(null, new ItemEventArgs());
            }
            else
            {
                throw new FailedDeleteException(this.languageTint.FailedDeleteCan);
            }
        }

        public CanData GetCans()
        {
            try
            {
                using (CanAccess objAC = new CanAccess(typeDataBase))
                {
                    CanData dt = new CanData();
                    // The CanData created on the line above is replaced by whatever CanAccess
                    // returns.
                    dt = objAC.GetCans();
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
        /// keyValue is passed as a string for both ID and NAME. Each case returns from inside its
        /// using block, so the access object is disposed before the result reaches the caller.
        /// </summary>
        public CanData GetCanByKey(KeyOfCan keyType, string keyValue)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfCan.ID:
                        using (CanAccess objAC = new CanAccess(typeDataBase))
                        {
                            return objAC.GetCanById(keyValue);
                        }

                    case KeyOfCan.NAME:
                        using (CanAccess objAC = new CanAccess(typeDataBase))
                        {
                            return objAC.GetCanByName(keyValue);
                        }
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }	
            // Reached only for SIZE_UNIT or any other unhandled key. Callers that index into
            // Tables must check for null.
            return null;
        }

        /// <summary>
        /// Only SIZE_UNIT is handled. keyValue and keyValue1 are passed in that order to
        /// GetCanBySizeAndUnit, and any other key returns null.
        /// </summary>
        public CanData GetCanByKeys(KeyOfCan keyType, string keyValue, string keyValue1)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfCan.SIZE_UNIT:
                        using (CanAccess objAC = new CanAccess(typeDataBase))
                        {
                            return objAC.GetCanBySizeAndUnit(keyValue, keyValue1);
                        }
                }
            }
            catch (SqlException exDB)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n "
                                        + exDB.Message);
            }	
            return null;
        }
    }
}
