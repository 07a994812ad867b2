/*
 * Stores and queries standard formulas and their lines through the FormulaAccess helpers, using
 * formula_stand and element_stand. The lines point to RECIPE_ID, not PKID. The private Get builds
 * a WHERE clause and argument list from name/value pairs and lets FillFormulas fetch the formulas
 * and then their lines. GetDistinct groups by system, product and colour and returns formula rows
 * only; the public look-ups differ only in the pairs they pass.
 */
using System.Collections.Generic;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Tables formula_stand and element_stand: standard formulas, whose lines carry the
    /// formula's RECIPE_ID. In the look-ups systems and products are given by name (or id),
    /// colours by code (or id); a blank value matches all.
    /// </summary>
    public class StandFormulaAccess : FormulaAccess
    {
        /// <summary>
        /// RECIPE_ID is written as an ordinary column while PKID is not, so each row must carry the
        /// recipe id its lines will refer to.
        /// </summary>
        private static readonly string[] COLUMNS = { "RECIPE_ID", "SYSTEM_ID", "PRODUCT_ID", "COLOR_ID", "FORMULA_BASE_AMOUNT", "UNIT_ID",
            "COLORCARD_STATUS_ID", "IMPORT_STATUS", "FORMULA_DISCOUNT", "FORMULA_RGB", "FORMULA_DATE", "FORMULA_NOTE", "FORMULA_PRICE" };
        private static readonly string[] LINE_COLUMNS = { "FORMULA_ID", "FORMULA_LINE", "COMPONENT_ID", "ELEMENT_AMOUNT" };
        private const string SELECT = "SELECT f.PKID, f.RECIPE_ID, f.SYSTEM_ID, s.SYSTEM_CODE, s.SYSTEM_NAME, f.PRODUCT_ID, p.PRODUCT_CODE,"
            + " p.PRODUCT_NAME, f.COLOR_ID, c.COLOR_CODE, c.COLOR_NAME, f.FORMULA_BASE_AMOUNT, f.UNIT_ID, u.UNIT_NAME, f.COLORCARD_STATUS_ID,"
            + " f.IMPORT_STATUS, f.FORMULA_DISCOUNT, f.FORMULA_RGB, f.FORMULA_DATE, f.FORMULA_NOTE, f.FORMULA_PRICE";
        /// <summary>
        /// Grouping columns for GetDistinct. They include no base amount or unit, so formulas of
        /// one system, product and colour with different base amounts or units collapse into one
        /// row.
        /// </summary>
        private const string KEYS = "f.SYSTEM_ID, s.SYSTEM_CODE, s.SYSTEM_NAME, f.PRODUCT_ID, p.PRODUCT_CODE, p.PRODUCT_NAME, f.COLOR_ID, c.COLOR_CODE, c.COLOR_NAME";

        public StandFormulaAccess(DataBaseType type) : base(type) { }

        public int Insert(StandFormulaData data)
        {
            // The lines' FORMULA_ID is set from the formula's RECIPE_ID, not from its PKID.
            return InsertFormulas(data, StandFormulaData.RELATION_FORMULA, "RECIPE_ID", data.Tables[StandFormulaData.FORMULA_TABLE], "formula_stand", COLUMNS,
                data.Tables[StandFormulaData.ELEMENT_TABLE], "element_stand", LINE_COLUMNS);
        }

        public int Update(StandFormulaData data)
        {
            return UpdateFormulas(data, data.Tables[StandFormulaData.FORMULA_TABLE], "formula_stand", COLUMNS,
                data.Tables[StandFormulaData.ELEMENT_TABLE], "element_stand", LINE_COLUMNS);
        }

        public int DeleteById(StandFormulaData data)
        {
            // Lines are deleted where FORMULA_ID equals the row's RECIPE_ID, and the formula by
            // its PKID, so both columns must be filled in the rows passed.
            return DeleteFormulas(data.Tables[StandFormulaData.FORMULA_TABLE], "formula_stand", "RECIPE_ID", "element_stand");
        }

        private StandFormulaData Get(params object[] pairs)
        {
            List<object> args = new List<object>();
            string where = Where(args, pairs);
            return FillFormulas(new StandFormulaData(), StandFormulaData.FORMULA_TABLE, SELECT, STAND_FROM, "RECIPE_ID",
                StandFormulaData.ELEMENT_TABLE, LINE_FIELDS, "element_stand", where, args.ToArray());
        }

        /// <summary>One formula row (the first) for each system, product and colour; no lines.</summary>
        private StandFormulaData GetDistinct(params object[] pairs)
        {
            List<object> args = new List<object>();
            string where = Where(args, pairs);
            // MIN is taken separately for PKID and RECIPE_ID, so the two values in one row may
            // come from different formulas in the group. For example, PKIDs 4 and 9 with recipe
            // ids 30 and 20 give PKID 4 and RECIPE_ID 20.
            return Fill(new StandFormulaData(), StandFormulaData.FORMULA_TABLE, "SELECT MIN(f.PKID) AS PKID, MIN(f.RECIPE_ID) AS RECIPE_ID, " + KEYS
                + STAND_FROM + where + " GROUP BY " + KEYS, args.ToArray());
        }

        public StandFormulaData GetFormulas()
        {
            return Get();
        }

        public StandFormulaData GetStandFormlaById(string id)
        {
            return Get("f.PKID", Id(id));
        }

        public StandFormulaData GetStandFormulaByKeyID(string systemId, string productId, string colorId)
        {
            return Get("f.SYSTEM_ID", Id(systemId), "f.PRODUCT_ID", Id(productId), "f.COLOR_ID", Id(colorId));
        }

        public StandFormulaData GetDistinctStandFormulaByKeyID(string systemId, string productId, string colorId)
        {
            return GetDistinct("f.SYSTEM_ID", Id(systemId), "f.PRODUCT_ID", Id(productId), "f.COLOR_ID", Id(colorId));
        }

        public StandFormulaData GetStandFormulaByKeyName(string nameSystem, string nameProduct, string codeColor)
        {
            return Get("s.SYSTEM_NAME", nameSystem, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor);
        }

        public StandFormulaData GetDistinctStandFormulaByKeyName(string nameSystem, string nameProduct, string codeColor)
        {
            return GetDistinct("s.SYSTEM_NAME", nameSystem, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor);
        }

        /// <summary>The formula of a system, product and colour (ids) for a base amount (number text) and unit id.</summary>
        public StandFormulaData GetStandFormulaByKeyUniqueness(string systemId, string productId, string colorId, string baseAmount, string unitId)
        {
            // double.Parse uses the current culture and throws FormatException for text that is
            // not a number. For example, "1,5" reads as 15 under a culture where the comma groups
            // digits.
            return Get("f.SYSTEM_ID", Id(systemId), "f.PRODUCT_ID", Id(productId), "f.COLOR_ID", Id(colorId),
                "f.FORMULA_BASE_AMOUNT", double.Parse(baseAmount), "f.UNIT_ID", Id(unitId));
        }

        /// <summary>The formula with the highest recipe id, with its lines (empty when there is none).</summary>
        public StandFormulaData GetFormulaByRecipeIdMax()
        {
            // The subquery picks the largest RECIPE_ID, and every formula sharing it comes back.
            // No arguments are needed because the clause has no parameter.
            return FillFormulas(new StandFormulaData(), StandFormulaData.FORMULA_TABLE, SELECT, STAND_FROM, "RECIPE_ID",
                StandFormulaData.ELEMENT_TABLE, LINE_FIELDS, "element_stand", " WHERE f.RECIPE_ID = (SELECT MAX(RECIPE_ID) FROM formula_stand)", new object[0]);
        }
    }
}
