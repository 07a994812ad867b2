/*
 * Defines a DataSet with one orders table holding a number, date, note, customer id and customer
 * name per order; the constructor builds it.
 */
namespace SollaTra.Tint
{
    using System;
    using System.Data;
    using System.Resources;

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class OrderData : System.Data.DataSet
    {
        public static string ORDER_TABLE = "VALNEVIA_ORDERS";
        public static string PKID_FIELD = "PKID";
        public static string NUMBER_FIELD = "ORDER_NUMBER";
        public static string DATE_FIELD = "ORDER_DATE";
        public static string NOTE_FIELD = "ORDER_NOTE";
        public static string CUSTOMER_ID_FIELD = "CUSTOMER_ID";
        public static string CUSTOMER_NAME_FIELD = "CUSTOMER_NAME";

        public OrderData()
        {
            BulidDataTables();
        }

        private void BulidDataTables()
        {
            DataTable dataTable = new DataTable(ORDER_TABLE);
            DataColumnCollection columns = dataTable.Columns;
            DataColumn column = columns.Add(PKID_FIELD, typeof(int));
            column.AllowDBNull = false;
            // AutoIncrement uses the default seed 0 and step 1, so three new rows added without a
            // key get PKID 0, 1 and 2.
            column.AutoIncrement = true;
            // Every order must have a number; adding a row where it is DBNull throws.
            columns.Add(NUMBER_FIELD, typeof(string)).AllowDBNull = false;
            columns.Add(DATE_FIELD, typeof(DateTime));
            columns.Add(NOTE_FIELD, typeof(string));
            columns.Add(CUSTOMER_ID_FIELD, typeof(int));
            columns.Add(CUSTOMER_NAME_FIELD, typeof(string));

            Tables.Add(dataTable);
        }

    }
}
