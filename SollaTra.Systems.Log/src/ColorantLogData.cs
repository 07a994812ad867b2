/*
 * A typed DataSet holding one table of colorants keyed by code, where each row carries a name and
 * the last-dispensed time as text. The constructor builds the table and names the set, so a new
 * instance is ready for ReadXml, Merge or adding rows.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SollaTra.Systems.Log
{
    [Serializable(), DesignerCategory("Code")]
    public class ColorantLogData : DataSet
    {
        public const string COLORANT_TABLE = "ColorantLog";
        public const string CODE_FIELD = "ColorantCode";
        public const string NAME_FIELD = "ColorantName";
        public const string LASTDISPENSED_FIELD = "LastDispensed";
        
        private const string COLORANTLOGLIST = "ColorantLogList";

        public ColorantLogData()
        {
            BulidDataTables();
            DataSetName = COLORANTLOGLIST;
        }

        private void BulidDataTables()
        {
            DataTable colorantTable = new DataTable(COLORANT_TABLE);
            DataColumnCollection colorantTableColumns = colorantTable.Columns;

            DataColumn colorantCode = colorantTableColumns.Add(CODE_FIELD, typeof(String));
            colorantCode.AllowDBNull = false;
            colorantCode.Unique = true;

            // Making the code the primary key means a merge replaces a row with the same code
            // instead of adding a second one, and adding a duplicate code directly throws
            // ConstraintException.
            colorantTable.PrimaryKey = new DataColumn[] { colorantCode };

            DataColumn name = colorantTableColumns.Add(NAME_FIELD, typeof(String));
            name.AllowDBNull = false;
            DataColumn lastDispensedColumn = colorantTableColumns.Add(LASTDISPENSED_FIELD, typeof(String));
            lastDispensedColumn.AllowDBNull = false;
            Tables.Add(colorantTable);
        }
    }
}
