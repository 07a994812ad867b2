/*
 * Manages unit records through UnitAccess against the database type given to the constructor. Add
 * validates the name and checks for duplicates before inserting a new row. Update validates the
 * first row of a caller-edited dataset and writes it, then copies the same values onto the
 * matching unit in the Standard database, found by the name it had before the edit. Del maps the
 * access layer's result code onto specific exceptions. Successful adds, updates and deletes raise
 * OnAddCompleted, OnUpdateCompleted and OnDeleteCompleted, and SqlException is rethrown as
 * DBException with the localized failure text prepended.
 */
using System;
using System.Data;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;

namespace SollaTra.Tint
{
    public class UnitBusiness
    {
        public delegate void AddCompletedHandle(ItemEventArgs e);

        public event AddCompletedHandle OnAddCompleted;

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

        public delegate void DeleteCompletedHandle(ItemEventArgs e);

        public event DeleteCompletedHandle OnDeleteCompleted;

        private void DeleteCompleted(object sender, ItemEventArgs e)
        {
            if (OnDeleteCompleted != null)
                OnDeleteCompleted(e);
        }

        private DataBaseType typeDataBase;
        private TintLanguage languageTint;
        private PublicLanguage languagePublic;

        public UnitBusiness(DataBaseType type)
        {
            languagePublic = PublicLanguage.Instance();
            languagePublic.LanguageID = ConfigurationMain.LanguageID;

            languageTint = TintLanguage.Instance();
            languageTint.LanguageID = ConfigurationMain.LanguageID;
            typeDataBase = type;
        }

        public void Add(string name, int precision, double ratio, int type, out UnitData data)
        {
            data = new UnitData();

            // Trimmed before both the empty check and the duplicate lookup, so "  Litre " is
            // stored and compared as "Litre". A name of only spaces becomes "" and is rejected.
            name = name.Trim();
            if (name == "")
                throw new NullNameException(languageTint.NullNameUnit);

            // Zero precision and a ratio of 0 are allowed; only negative values throw.
            if (precision < 0)
                throw new UnitZeroPrecisionException(languageTint.ZeroPrecisionUnit);

            if (ratio < 0D)
                throw new UnitZeroRatioException(languageTint.ZeroRatioUnit);

            UnitData existData = new UnitData();
            // Looks up the trimmed name in the same database. On a match the out parameter becomes
            // the existing unit, so the caller can inspect it after catching ExistNameException.
            existData = GetUnitByKey(KeyOfUnit.NAME, name);
            if (existData.Tables[UnitData.UNIT_TABLE].Rows.Count > 0)
            {
                data = existData;
                throw new ExistNameException(languageTint.ExistNameUnit);
            }

            DataTable tableUnit = data.Tables[UnitData.UNIT_TABLE];
            DataRow rowInsert = tableUnit.NewRow();
            rowInsert[UnitData.NAME_FIELD] = name;
            rowInsert[UnitData.PRECISION_FIELD] = precision;
            rowInsert[UnitData.RATIO_FIELD] = ratio;
            rowInsert[UnitData.TYPE_FIELD] = type;
            tableUnit.Rows.Add(rowInsert);

            int count = 0;
            try
            {
                using (UnitAccess op = new UnitAccess(typeDataBase))
                {
                    count = op.Insert(data);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }

            // Zero inserted rows throws FailedInsertException instead of raising OnAddCompleted.
            if (count > 0)
                AddCompleted(null, new ItemEventArgs());

            else
                throw new FailedInsertException(languageTint.FailedInsertUnit);
        }

        public void Update(UnitData data)
        {
            // Only the first row is validated and used for the Standard copy, although the whole
            // dataset goes to op.Update.
            if (data.Tables[UnitData.UNIT_TABLE].Rows.Count == 0)
                throw new NullDataException(languageTint.NullDataUnit);
            DataRow rowUpdate = data.Tables[UnitData.UNIT_TABLE].Rows[0];

            string name = rowUpdate[UnitData.NAME_FIELD].ToString();
            name = name.Trim();
            if (name == "")
                throw new NullNameException(languageTint.NullNameUnit);

            // Values are read through ToString and parsed, so a DBNull field gives an empty string
            // and Parse throws FormatException, which is not wrapped.
            int precision = int.Parse(rowUpdate[UnitData.PRECISION_FIELD].ToString());
            if (precision < 0)
                throw new UnitZeroPrecisionException(languageTint.ZeroPrecisionUnit);

            double ratio = double.Parse(rowUpdate[UnitData.RATIO_FIELD].ToString());
            if (ratio < 0)
                throw new UnitZeroRatioException(languageTint.ZeroRatioUnit);


            // The name before this change, which the Stand copy still has; the update below
            // accepts the changes.
            string oldName = rowUpdate.HasVersion(DataRowVersion.Original) ? rowUpdate[UnitData.NAME_FIELD, DataRowVersion.Original].ToString().Trim() : name;
            int count = 0;
            try
            {
                using (UnitAccess op = new UnitAccess(typeDataBase))
                {
                    count = op.Update(data);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
            // OnUpdateCompleted fires before the Standard copy below, so handlers run even if that
            // copy then fails.
            if (count > 0)
                UpdateCompleted(null, new ItemEventArgs());
            else
                throw new FailedUpdateException(languageTint.FailedUpdateUnit);

            //Update stand DB
            UnitData standData = new UnitData();
            // The Stand row is found by the name it had before this change.
            using (UnitAccess op = new UnitAccess(DataBaseType.Standard))
            {
                // This lookup sits outside the try, so a SqlException here reaches the caller
                // unwrapped. When no Standard row has the old name, nothing more is done.
                standData = op.GetUnitByName(oldName);
                try
                {
                    if (standData.Tables[UnitData.UNIT_TABLE].Rows.Count > 0)
                    {
                        DataRow rowModifyUnit = standData.Tables[UnitData.UNIT_TABLE].Rows[0];
                        // All four fields are replaced, with the type taken from the caller's row.
                        // The count returned by the Standard update is ignored, so a zero-row
                        // update there raises nothing.
                        rowModifyUnit.BeginEdit();
                        rowModifyUnit[UnitData.NAME_FIELD] = name;
                        rowModifyUnit[UnitData.PRECISION_FIELD] = precision;
                        rowModifyUnit[UnitData.RATIO_FIELD] = ratio;
                        rowModifyUnit[UnitData.TYPE_FIELD] = int.Parse(rowUpdate[UnitData.TYPE_FIELD].ToString());
                        rowModifyUnit.EndEdit();
                        op.Update(standData);
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // Raised after the main database has already been updated and
                    // OnUpdateCompleted has fired.
                    throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
                }
            }
        }

        public void Del(UnitData data)
        {
            int count = 0;

            if (data.Tables[UnitData.UNIT_TABLE].Rows.Count == 0)
                throw new NullDataException(languageTint.NullDataUnit);

            try
            {
                using (UnitAccess op = new UnitAccess(typeDataBase))
                {
                    count = op.Delete(data);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
            // Result codes: any positive count succeeds, -2 becomes
            // UnitForbidedDeleteForCanException and -3 becomes
            // UnitForbidedDeleteForStandFormulaException. A result of 0, -1 or any other value
            // becomes FailedDeleteException.
            if (count > 0)
                DeleteCompleted(null, new ItemEventArgs());
            else if (count == -2)
                throw new UnitForbidedDeleteForCanException(languageTint.FailedCanDeleteUnit);
            else if (count == -3)
                throw new UnitForbidedDeleteForStandFormulaException(languageTint.FailedFormulaDeleteUnit);
            else
                throw new FailedDeleteException(languageTint.FailedDeleteUnit);
        }

        /// <summary>
        /// Returns the access layer's dataset as it is; only SqlException is translated.
        /// </summary>
        public UnitData GetUnits()
        {
            try
            {
                using (UnitAccess op = new UnitAccess(typeDataBase))
                {
                    UnitData data = new UnitData();
                    data = op.GetUnits();
                    return data;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
        }

        public enum KeyOfUnit : long
        {
            ID,
            NAME
        }

        /// <summary>
        /// keyValue is passed unchanged and untrimmed to the ID or NAME query. Any other key throws
        /// FailedSearchException, which passes through the catch because it matches only
        /// SqlException.
        /// </summary>
        public UnitData GetUnitByKey(KeyOfUnit keyType, string keyValue)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfUnit.ID:
                        using (UnitAccess op = new UnitAccess(typeDataBase))
                        {
                            return op.GetUnitById((keyValue));
                        }

                    case KeyOfUnit.NAME:
                        using (UnitAccess op = new UnitAccess(typeDataBase))
                        {
                            return op.GetUnitByName((keyValue));
                        }
                }
                throw new FailedSearchException(languageTint.FailedSearchUnit);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
        }

    }
}
