/*
 * Builds a DataSet that pairs a standard-formula header table with its element lines through a
 * relation. Unlike DispensedFormulaData, the link uses the header's RECIPE_ID rather than its
 * PKID, so element FORMULA_ID values must hold recipe ids. The header keeps codes and names beside
 * the system, product, colour and unit ids, plus import status, discount, colour, price and date.
 * The whole schema is created in the constructor.
 */
namespace SollaTra.Tint
{
    using System;
    using System.Data;
    using System.Resources;

    [Serializable]
    [System.ComponentModel.DesignerCategory("Code")]	
    public class StandFormulaData : System.Data.DataSet
    {
        public static string FORMULA_TABLE = "VALNEVIA_FORMULA_STAND";
        public static string PKID_FIELD = "PKID";
        public static string RECIPE_ID_FIELD = "RECIPE_ID";
        public static string SYSTEM_ID_FIELD = "SYSTEM_ID";
        public static string SYSTEM_CODE_FIELD = "SYSTEM_CODE";
        public static string SYSTEM_NAME_FIELD = "SYSTEM_NAME";
        public static string PRODUCT_ID_FIELD = "PRODUCT_ID";
        public static string PRODUCT_CODE_FIELD = "PRODUCT_CODE";
        public static string PRODUCT_NAME_FIELD = "PRODUCT_NAME";
        public static string COLOR_ID_FIELD = "COLOR_ID";
        public static string COLOR_CODE_FIELD = "COLOR_CODE";
        public static string COLOR_NAME_FIELD = "COLOR_NAME";
        public static string BASE_AMOUNT_FIELD = "FORMULA_BASE_AMOUNT";
        public static string BASE_UNIT_FIELD = "UNIT_ID";
        public static string BASE_UNIT_NAME_FIELD = "UNIT_NAME";
        public static string IMPORT_STATUS_FIELD = "IMPORT_STATUS";
        public static string COLORCRAD_FIELD = "COLORCard_STATUS_ID";
        public static string DISCOUNT_FIELD = "FORMULA_DISCOUNT";
        public static string RGB_FIELD = "FORMULA_RGB";
        public static string DATE_FIELD = "FORMULA_DATE";
        public static string NOTE_FIELD = "FORMULA_NOTE";
        public static string PRICE_FIELD = "FORMULA_PRICE";
        public static string COMPONENT_LIST_FIELD = "COMPONENTLIST";
        public static string AMOUNT_LIST_FIELD = "AMOUNTLIST";
        /// <summary>
        /// Holds the same string as StandElementData.ELEMENT_TABLE.
        /// </summary>
        public static string ELEMENT_TABLE = "VALNEVIA_ELEMENT_STAND";
        public static string FORMULA_ID_FIELD = "FORMULA_ID";
        public static string FORMULA_LINE_FIELD = "FORMULA_LINE";
        public static string COMPONENT_ID_FIELD = "COMPONENT_ID";
        public static string AMOUNT_FIELD = "ELEMENT_AMOUNT";
        public static string COMPONENT_CODE_FIELD = "COMPONENT_CODE";
        public static string COMPONENT_NAME_FIELD = "COMPONENT_NAME";
        public static string COMPONENT_PRICE_FIELD = "COMPONENT_PRICE";
        public static string COMPONENT_DENSITY_FIELD = "COMPONENT_DENSITY";
        public static string COMPONENT_RGB_FIELD = "COMPONENT_RGB";
        public static string RELATION_FORMULA = "FORMULARELATION";

        public StandFormulaData() {
            BulidDataTables();
        }

        private void BulidDataTables()
        {
            DataTable dataTable = new DataTable(FORMULA_TABLE);
            DataColumnCollection columns = dataTable.Columns;
            
            // Header PKID is a plain nullable int; the relation keys on RECIPE_ID instead.
            DataColumn column = columns.Add(PKID_FIELD, typeof(int));
            columns.Add(RECIPE_ID_FIELD, typeof(int));
            columns.Add(SYSTEM_ID_FIELD, typeof(int));
            columns.Add(SYSTEM_CODE_FIELD, typeof(string));
            columns.Add(SYSTEM_NAME_FIELD, typeof(string));
            columns.Add(PRODUCT_ID_FIELD, typeof(int));
            columns.Add(PRODUCT_CODE_FIELD, typeof(string));
            columns.Add(PRODUCT_NAME_FIELD, typeof(string));
            columns.Add(COLOR_ID_FIELD, typeof(int));
            columns.Add(COLOR_CODE_FIELD, typeof(string));
            columns.Add(COLOR_NAME_FIELD, typeof(string));
            columns.Add(BASE_AMOUNT_FIELD, typeof(double));
            columns.Add(BASE_UNIT_FIELD, typeof(int));
            columns.Add(BASE_UNIT_NAME_FIELD, typeof(string));
            columns.Add(COLORCRAD_FIELD, typeof(string));
            // Import status has no default and stays DBNull until set.
            columns.Add(IMPORT_STATUS_FIELD, typeof(int));
            columns.Add(DISCOUNT_FIELD, typeof(double));
            columns.Add(RGB_FIELD, typeof(int)).DefaultValue = 0;
            // DateTime.Now is evaluated once, here, so later rows without a date get this
            // DataSet's construction time.
            columns.Add(DATE_FIELD, typeof(DateTime)).DefaultValue = System.DateTime.Now;
            columns.Add(NOTE_FIELD, typeof(string));
            columns.Add(PRICE_FIELD, typeof(double));

            Tables.Add(dataTable);

            dataTable = new DataTable(ELEMENT_TABLE);
            columns = dataTable.Columns;

            // Element PKID is required and auto-increments from seed 0 by step 1, so new lines get
            // 0, 1, 2 without the caller setting them.
            column = columns.Add(PKID_FIELD, typeof(int));
            column.AllowDBNull = false;
            column.AutoIncrement = true;
            columns.Add(FORMULA_ID_FIELD, typeof(int));
            columns.Add(FORMULA_LINE_FIELD, typeof(int));
            columns.Add(COMPONENT_ID_FIELD, typeof(int));
            columns.Add(COMPONENT_RGB_FIELD, typeof(int));
            // Amount defaults to zero on a new line that leaves it unset.
            columns.Add(AMOUNT_FIELD, typeof(double)).DefaultValue = 0;
            columns.Add(COMPONENT_CODE_FIELD, typeof(string));
            columns.Add(COMPONENT_NAME_FIELD, typeof(string));
            columns.Add(COMPONENT_PRICE_FIELD, typeof(double));
            columns.Add(COMPONENT_DENSITY_FIELD, typeof(double));

            Tables.Add(dataTable);

            // Despite the variable name, the parent column is RECIPE_ID, not PKID.
            DataColumn formulaPKID = Tables[FORMULA_TABLE].Columns[RECIPE_ID_FIELD];
            DataColumn elementFormulaID = Tables[ELEMENT_TABLE].Columns[FORMULA_ID_FIELD];

            // Default constraint creation makes RECIPE_ID unique, so two headers with recipe 7
            // throw. It also adds a cascading foreign key: deleting header 7 removes lines with
            // FORMULA_ID 7.
            DataRelation relationFormula = new DataRelation(
                RELATION_FORMULA,
                formulaPKID,
                elementFormulaID
                );

            // Both tables must already be in Tables; Relations.Add rejects columns from tables
            // outside this DataSet.
            Relations.Add(relationFormula);
        }

    }
}
