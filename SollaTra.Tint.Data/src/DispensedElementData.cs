/*
 * Defines a DataSet holding one table of dispensed formula lines, each pairing a formula, a line
 * number and a component with a target amount and a dispensed amount. The constructor builds the
 * schema, so a new instance is ready to be filled.
 */
namespace SollaTra.Tint
{
    using System.Data;
    using System.Resources;

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class DispensedElementData : System.Data.DataSet
    {
        /// <summary>
        /// Holds the same string as DispensedFormulaData.ELEMENT_TABLE, so both classes build a
        /// table of this name.
        /// </summary>
        public static string ELEMENT_DISPENSED_TABLE = "VALNEVIA_ELEMENT_DISPENSED";
        public static string PKID_FIELD = "PKID";
        public static string FORMULA_ID_FIELD = "FORMULA_ID";
        public static string FORMULA_LINE_FIELD = "FORMULA_LINE";
        public static string COMPONENT_ID_FIELD = "COMPONENT_ID";
        public static string AMOUNT_FIELD = "ELEMENT_AMOUNT";
        public static string DISPENSED_AMOUNT_FIELD = "ELEMENT_AMOUNT_DISPENSED";

        public DispensedElementData()
        {
            BulidDataTables();
        }

        private void BulidDataTables()
        {
            DataTable dataTable = new DataTable(ELEMENT_DISPENSED_TABLE);
            DataColumnCollection columns = dataTable.Columns;
            // PKID may be null and does not auto-increment here, so its value must come from the
            // caller or from the source that fills the table.
            columns.Add(PKID_FIELD, typeof(int));
            columns.Add(FORMULA_ID_FIELD, typeof(int)).AllowDBNull = false;
            columns.Add(COMPONENT_ID_FIELD, typeof(int)).AllowDBNull = false;
            columns.Add(FORMULA_LINE_FIELD, typeof(int)).AllowDBNull = false ;
            // Both amounts start at zero on a new row that leaves them unset.
            columns.Add(AMOUNT_FIELD, typeof(double)).DefaultValue = 0;
            columns.Add(DISPENSED_AMOUNT_FIELD, typeof(double)).DefaultValue = 0;
            Tables.Add(dataTable);
        }

    }
}
