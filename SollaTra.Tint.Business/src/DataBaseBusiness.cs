/*
 * Wraps database maintenance for one DataBaseType: creating or changing a database login, and
 * deleting tables chosen by an enum. Each call opens its own DataBaseAccess in a using block.
 * Failures are rethrown as DBException carrying the localized failure text, a line break and the
 * original message. DeleteDataBase reuses DeleteTable for every NameOfTable value.
 */
using System;
using System.Data.SqlClient;

using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;

namespace SollaTra.Tint
{
    public class DataBaseBusiness
    {
        private DataBaseType typeDataBase;
        private TintLanguage languageTint;
        private PublicLanguage languagePublic;

        /// <summary>
        /// Indexed by the numeric value of NameOfTable, so entries must stay in the enum's
        /// declaration order; both have 18 entries.
        /// </summary>
        private string[] tables = new String[] {
        "can_prefill", 
        "element_stand",
        "element_dispensed" ,
        "formula_stand",
        "formula_Customer", 
        "formula_dispensed", 
        "components", 
        "customers","cans" ,"colors","products", 
        "systems","units",
        "users",
        "Group_Power",
        "powers",
        "groups",
        "orders"
        };

        public enum NameOfTable : long
        {
            CANPREFILL,
            STANDELEMENT,
            DISPENSEDELEMENT,
            STANDFORMULA,
            CUSTOMERFORMULA,
            DISPENSEDFORMULA,
            COMPONENT,
            CUSTOMER,
            CAN,
            COLOR,
            PRODUCT,
            SYSTEM,
            UNIT,
            USER,
            GROUP_POWER,
            POWER,
            GROUP,
            ORDER
        }

        /// <summary>
        /// Points both language objects at the configured language so that later error texts use
        /// it.
        /// </summary>
        public DataBaseBusiness(DataBaseType type)
        {
            languagePublic = PublicLanguage.Instance();
            languagePublic.LanguageID = ConfigurationMain.LanguageID;

            languageTint = TintLanguage.Instance();
            languageTint.LanguageID = ConfigurationMain.LanguageID;
            typeDataBase = type;
        }

        public void CreateUserForDB(string username, string password)
        {
            try
            {
                using (DataBaseAccess da = new DataBaseAccess(typeDataBase))
                {
                    da.CreateUserForDB(username, password);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is wrapped here, unlike DeleteTable, which wraps only
                // SqlException.
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
        }

        /// <summary>
        /// Always uses DataBaseType.Master, whatever type this instance was created with.
        /// </summary>
        public void ModifyUserForDB(string username, string password)
        {
            try
            {
                using (DataBaseAccess da = new DataBaseAccess(DataBaseType.Master))
                {
                    da.ModifyUserForDB(username, password);
                }
            }
            catch (System.Exception ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
        }

        public void DeleteTable(NameOfTable name)
        {
            try
            {
                // Example: CUSTOMER has value 7 and maps to "customers". A value outside 0 to 17
                // throws IndexOutOfRangeException, which is not wrapped.
                string tableName = tables[(long)(name)];
                using (DataBaseAccess da = new DataBaseAccess(typeDataBase))
                {
                    da.DeleteTable(tableName);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + ex.Message);
            }
        }

        public void DeleteDataBase()
        {
            // Enum.GetValues yields members in value order, so deletion runs from can_prefill to
            // orders, each with a new DataBaseAccess. The first failure stops the loop, and the
            // earlier tables are already deleted by then.
            foreach (NameOfTable enumType in Enum.GetValues(typeof(NameOfTable)))
            {
                DeleteTable(enumType);
            }
        }
    }
}
