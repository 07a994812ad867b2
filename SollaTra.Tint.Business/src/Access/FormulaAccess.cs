using System.Data;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Common part of the formula access classes: a formula table (alias f) and its element
    /// lines, whose FORMULA_ID holds the formula's key column (PKID, or RECIPE_ID for standard
    /// formulas), as the relation of the formula DataSets has it.
    /// </summary>
    public abstract class FormulaAccess : BaseAccess
    {
        protected const string LINE_FIELDS = "e.PKID, e.FORMULA_ID, e.FORMULA_LINE, e.COMPONENT_ID, k.COMPONENT_RGB, e.ELEMENT_AMOUNT,"
            + " k.COMPONENT_CODE, k.COMPONENT_NAME, k.COMPONENT_PRICE, k.COMPONENT_DENSITY";

        protected FormulaAccess(DataBaseType type) : base(type) { }

        /// <summary>
        /// Writes each formula row and then its lines, with the lines' FORMULA_ID set to the
        /// formula's key, in one transaction; returns the rows written.
        /// </summary>
        protected int InsertFormulas(DataSet data, string relation, string key, DataTable heads, string headTable, string[] headColumns,
            DataTable lines, string lineTable, string[] lineColumns)
        {
            return InTransaction(delegate
            {
                int count = 0;
                foreach (DataRow head in heads.Rows)
                {
                    if (head.RowState == DataRowState.Deleted)
                        continue;
                    DataRow[] children = head.GetChildRows(relation);
                    count += InsertRow(head, headTable, headColumns);
                    foreach (DataRow line in children)
                    {
                        line["FORMULA_ID"] = head[key];
                        count += InsertRow(line, lineTable, lineColumns);
                    }
                }
                data.AcceptChanges();
                return count;
            });
        }

        /// <summary>Updates the formula rows and saves their changed, new and deleted lines.</summary>
        protected int UpdateFormulas(DataSet data, DataTable heads, string headTable, string[] headColumns,
            DataTable lines, string lineTable, string[] lineColumns)
        {
            return InTransaction(delegate
            {
                int count = UpdateRows(heads, headTable, headColumns) + SaveLines(lines, lineTable, lineColumns);
                data.AcceptChanges();
                return count;
            });
        }

        /// <summary>Deletes the formula rows by PKID with their lines; returns the formulas deleted.</summary>
        protected int DeleteFormulas(DataTable heads, string headTable, string key, string lineTable)
        {
            return InTransaction(delegate
            {
                int count = 0;
                foreach (DataRow head in heads.Rows)
                {
                    Execute("DELETE FROM " + lineTable + " WHERE FORMULA_ID = @p0", Value(head, key));
                    count += Execute("DELETE FROM " + headTable + " WHERE PKID = @p0", Value(head, "PKID"));
                }
                return count;
            });
        }

        /// <summary>Fills the formulas that from + where selects, then their lines.</summary>
        protected T FillFormulas<T>(T data, string headTable, string headSelect, string from, string key,
            string lineTable, string lineFields, string lineDbTable, string where, object[] args) where T : DataSet
        {
            Fill(data, headTable, headSelect + from + where + " ORDER BY f.PKID", args);
            return Fill(data, lineTable, "SELECT " + lineFields + " FROM " + lineDbTable + " e LEFT JOIN components k ON k.PKID = e.COMPONENT_ID"
                + " WHERE e.FORMULA_ID IN (SELECT f." + key + from + where + ") ORDER BY e.FORMULA_ID, e.FORMULA_LINE, e.PKID", args);
        }
    }
}
