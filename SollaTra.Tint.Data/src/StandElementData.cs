/*
 * Defines a DataSet with one table of standard formula lines: formula id, line number and
 * component id, all required, plus an amount that defaults to zero. Its table name matches the
 * element table of StandFormulaData, but it has no dispensed amount and no auto-incrementing key.
 */
namespace SollaTra.Tint
{
    using System.Data;
    using System.Resources;

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class StandElementData : System.Data.DataSet
    {
        public static string ELEMENT_TABLE = "VALNEVIA_ELEMENT_STAND";
        public static string PKID_FIELD = "PKID";
        public static string FORMULA_ID_FIELD = "FORMULA_ID";
        public static string FORMULA_LINE_FIELD = "FORMULA_LINE";
        public static string COMPONENT_ID_FIELD = "COMPONENT_ID";
        public static string AMOUNT_FIELD = "ELEMENT_AMOUNT";

        public StandElementData()
        {
            BulidDataTables();
        }

        private void BulidDataTables()
        {
            DataTable dataTable = new DataTable(ELEMENT_TABLE);
            DataColumnCollection columns = dataTable.Columns;
            // PKID may be null here, so it must come from the caller or from the source that fills
            // the table.
            columns.Add(PKID_FIELD, typeof(int));
            columns.Add(FORMULA_ID_FIELD, typeof(int)).AllowDBNull = false;
            columns.Add(COMPONENT_ID_FIELD, typeof(int)).AllowDBNull = false;
            columns.Add(FORMULA_LINE_FIELD, typeof(int)).AllowDBNull = false ;
            columns.Add(AMOUNT_FIELD, typeof(double)).DefaultValue = 0;
            Tables.Add(dataTable);
        }

    }
}
