/*
 * Builds a DataSet with a dispensed-formula header table and an element table, then joins them
 * with a relation so each formula row owns its element rows. The header keeps codes and names
 * beside the system, product, colour, customer, order and unit ids. The element table reuses the
 * name and core columns of DispensedElementData and adds component code, name, price, density and
 * colour. The whole schema is created in the constructor. The static names are read only at that
 * moment, so changing one afterwards does not rename an existing column.
 */
namespace SollaTra.Tint
{
    using System;
    using System.Data;
    using System.Resources;

    [Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class DispensedFormulaData : System.Data.DataSet
    {
        public static string FORMULA_TABLE = "VALNEVIA_FORMULA_DISPENSED";
        public static string PKID_FIELD = "PKID";
        public static string SYSTEM_ID_FIELD = "SYSTEM_ID";
        public static string SYSTEM_CODE_FIELD = "SYSTEM_CODE";
        public static string SYSTEM_NAME_FIELD = "SYSTEM_NAME";
        public static string PRODUCT_ID_FIELD = "PRODUCT_ID";
        public static string PRODUCT_CODE_FIELD = "PRODUCT_CODE";
        public static string PRODUCT_NAME_FIELD = "PRODUCT_NAME";
        public static string COLOR_ID_FIELD = "COLOR_ID";
        public static string COLOR_CODE_FIELD = "COLOR_CODE";
        public static string COLOR_NAME_FIELD = "COLOR_NAME";
        public static string CUSTOMER_ID_FIELD = "CUSTOMER_ID";
        public static string CUSTOMER_NAME_FIELD = "CUSTOMER_NAME";
        public static string ORDER_ID_FIELD = "ORDER_ID";
        public static string ORDER_CODE_FIELD = "ORDER_CODE";
        public static string BASE_AMOUNT_FIELD = "FORMULA_BASE_AMOUNT";
        public static string BASE_UNIT_FIELD = "UNIT_ID";
        public static string BASE_UNIT_NAME_FIELD = "UNIT_NAME";
        public static string COLORCRAD_FIELD = "COLORCARD_STATUS_ID";
        public static string ORIGINAL_TYPE_FIELD = "FORMULA_ORIGINAL_TYPE";
        public static string DISCOUNT_FIELD = "FORMULA_DISCOUNT";
        public static string RGB_FIELD = "FORMULA_RGB";
        public static string DATE_FIELD = "FORMULA_DATE";
        public static string NOTE_FIELD = "FORMULA_NOTE";
        public static string MODIFIED_FIELD = "MODIFIED_STATUS";
        public static string DATE_DISPENSED_FIELD = "FORMULA_DISPENSED_DATE";
        public static string PRICE_FIELD = "FORMULA_PRICE";

        /// <summary>
        /// Holds the same string as DispensedElementData.ELEMENT_TABLE.
        /// </summary>
        public static string ELEMENT_TABLE = "VALNEVIA_ELEMENT_DISPENSED";
        public static string FORMULA_ID_FIELD = "FORMULA_ID";
        public static string COMPONENT_ID_FIELD = "COMPONENT_ID";
        public static string AMOUNT_FIELD = "ELEMENT_AMOUNT";
        public static string AMOUNT_DISPENSED_FIELD = "ELEMENT_AMOUNT_DISPENSED";
        public static string FORMULA_LINE_FIELD = "FORMULA_LINE";
        public static string COMPONENT_CODE_FIELD = "COMPONENT_CODE";
        public static string COMPONENT_NAME_FIELD = "COMPONENT_NAME";
        public static string COMPONENT_PRICE_FIELD = "COMPONENT_PRICE";
        public static string COMPONENT_DENSITY_FIELD = "COMPONENT_DENSITY";
        public static string COMPONENT_RGB_FIELD = "COMPONENT_RGB";

        /// <summary>
        /// Name under which the formula-to-element relation is registered; pass it to
        /// DataRow.GetChildRows or GetParentRow to move between a formula and its lines.
        /// </summary>
        public static string RELATION_FORMULA = "FORMULARELATION";

        public DispensedFormulaData()
        {
            BulidDataTables();
        }

        private void BulidDataTables()
        {
            DataTable dataTable = new DataTable(FORMULA_TABLE);
            DataColumnCollection columns = dataTable.Columns;

            // PKID is neither required nor auto-incrementing here; the relation added at the end
            // still places a unique constraint on it.
            DataColumn column = columns.Add(PKID_FIELD, typeof(int));
            columns.Add(SYSTEM_ID_FIELD, typeof(int));
            columns.Add(SYSTEM_CODE_FIELD, typeof(string));
            columns.Add(SYSTEM_NAME_FIELD, typeof(string));
            columns.Add(PRODUCT_ID_FIELD, typeof(int));
            columns.Add(PRODUCT_CODE_FIELD, typeof(string));
            columns.Add(PRODUCT_NAME_FIELD, typeof(string));
            columns.Add(COLOR_ID_FIELD, typeof(int));
            columns.Add(COLOR_CODE_FIELD, typeof(string));
            columns.Add(COLOR_NAME_FIELD, typeof(string));
            columns.Add(CUSTOMER_ID_FIELD, typeof(int));
            columns.Add(CUSTOMER_NAME_FIELD, typeof(string));
            columns.Add(ORDER_ID_FIELD, typeof(int));
            columns.Add(ORDER_CODE_FIELD, typeof(string));
            // The header also carries component id and name columns, reusing the element field
            // names.
            columns.Add(COMPONENT_ID_FIELD, typeof(int));
            columns.Add(COMPONENT_NAME_FIELD, typeof(string));
            columns.Add(BASE_AMOUNT_FIELD, typeof(double));
            columns.Add(BASE_UNIT_FIELD, typeof(int));
            columns.Add(BASE_UNIT_NAME_FIELD, typeof(string));
            columns.Add(COLORCRAD_FIELD, typeof(string));
            columns.Add(NOTE_FIELD, typeof(string));
            columns.Add(DISCOUNT_FIELD, typeof(double));
            // RGB, modified status and original type default to 0 when a new row leaves them
            // unset.
            columns.Add(RGB_FIELD, typeof(int)).DefaultValue = 0;
            // DateTime.Now is evaluated once, here. Every row added later without a date therefore
            // gets the time this DataSet was constructed, not the time the row was added.
            columns.Add(DATE_FIELD, typeof(DateTime)).DefaultValue = System.DateTime.Now;
            // The dispensed date has no default and stays DBNull until set.
            columns.Add(DATE_DISPENSED_FIELD, typeof(DateTime));
            columns.Add(MODIFIED_FIELD, typeof(int)).DefaultValue = 0;
            columns.Add(ORIGINAL_TYPE_FIELD, typeof(int)).DefaultValue = 0;
            columns.Add(PRICE_FIELD, typeof(double));
            
            Tables.Add(dataTable);

            dataTable = new DataTable(ELEMENT_TABLE);
            columns = dataTable.Columns;

            column = columns.Add(PKID_FIELD, typeof(int));
            columns.Add(FORMULA_ID_FIELD, typeof(int));
            columns.Add(FORMULA_LINE_FIELD, typeof(int));
            columns.Add(COMPONENT_ID_FIELD, typeof(int));
            columns.Add(COMPONENT_RGB_FIELD, typeof(int));
            // Target and dispensed amounts default to zero, as in DispensedElementData.
            columns.Add(AMOUNT_FIELD, typeof(double)).DefaultValue = 0;
            columns.Add(AMOUNT_DISPENSED_FIELD, typeof(double)).DefaultValue = 0;
            columns.Add(COMPONENT_CODE_FIELD, typeof(string));
            columns.Add(COMPONENT_NAME_FIELD, typeof(string));
            columns.Add(COMPONENT_PRICE_FIELD, typeof(double));
            columns.Add(COMPONENT_DENSITY_FIELD, typeof(double));

            Tables.Add(dataTable);
           
            // Parent is formula PKID and child is element FORMULA_ID; both are int, and
            // DataRelation requires the paired column types to match.
            DataColumn formulaPKID = Tables[FORMULA_TABLE].Columns[PKID_FIELD];
            DataColumn elementFormulaID = Tables[ELEMENT_TABLE].Columns[FORMULA_ID_FIELD];

            // With the default constraint creation, this adds a unique constraint on formula PKID
            // and a foreign key on element FORMULA_ID that cascades updates and deletes. Deleting
            // formula row 5 also deletes element rows whose FORMULA_ID is 5. Adding an element
            // with FORMULA_ID 9 when no formula 9 exists throws while EnforceConstraints is true.
            DataRelation relationFormula = new DataRelation(
                RELATION_FORMULA,
                formulaPKID,
                elementFormulaID
                );

            // Both tables were added to Tables first; Relations.Add rejects a relation whose
            // columns belong to tables outside this DataSet.
            Relations.Add(relationFormula);
        }
    }
}
