/*
 * Reads and writes customer formulas as a header row in formula_Customer and line rows in
 * element_stand that point back through FORMULA_ID. Writes hand both tables and their column lists
 * to the FormulaAccess helpers. Reads build the filter with Where, which also collects the
 * argument values, and pass SELECT, CUSTOMER_FROM and the line settings to FillFormulas.
 * Name-based deletes find formula keys with a subquery and remove lines before headers inside
 * InTransaction.
 */
using System.Collections.Generic;
using System.Data;
using SollaTra.Language;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Tables formula_Customer and element_stand (of the customer database): customer formulas,
    /// whose lines carry the formula's PKID. In the look-ups customers and products are given by
    /// name (or id), colours by code (or id); a blank value matches all.
    /// </summary>
    public class CustomerFormulaAccess : FormulaAccess
    {
        /// <summary>
        /// PKID and the names read through joins are not listed, so only these header columns are
        /// written.
        /// </summary>
        private static readonly string[] COLUMNS = { "RECIPE_ID", "CUSTOMER_ID", "PRODUCT_ID", "COLOR_ID", "FORMULA_BASE_AMOUNT", "UNIT_ID",
            "COLORCARD_STATUS_ID", "IMPORT_STATUS", "FORMULA_DISCOUNT", "FORMULA_RGB", "FORMULA_DATE", "FORMULA_NOTE", "FORMULA_PRICE" };
        /// <summary>
        /// FORMULA_ID holds the header's PKID, tying each line to its formula.
        /// </summary>
        private static readonly string[] LINE_COLUMNS = { "FORMULA_ID", "FORMULA_LINE", "COMPONENT_ID", "ELEMENT_AMOUNT" };
        /// <summary>
        /// There is no FROM here. CUSTOMER_FROM supplies it and must define the aliases f, cu, p, c
        /// and u that this list uses.
        /// </summary>
        private const string SELECT = "SELECT f.PKID, f.RECIPE_ID, f.CUSTOMER_ID, cu.CUSTOMER_NAME, f.PRODUCT_ID, p.PRODUCT_CODE, p.PRODUCT_NAME,"
            + " f.COLOR_ID, c.COLOR_CODE, c.COLOR_NAME, f.FORMULA_BASE_AMOUNT, f.UNIT_ID, u.UNIT_NAME, f.COLORCARD_STATUS_ID,"
            + " f.IMPORT_STATUS, f.FORMULA_DISCOUNT, f.FORMULA_RGB, f.FORMULA_DATE, f.FORMULA_NOTE, f.FORMULA_PRICE";
        /// <summary>
        /// Used both as the select list and as the GROUP BY list in
        /// GetDistinctCustomerFormulaByKeyName, so the two can't drift apart.
        /// </summary>
        private const string KEYS = "f.CUSTOMER_ID, cu.CUSTOMER_NAME, f.PRODUCT_ID, p.PRODUCT_CODE, p.PRODUCT_NAME, f.COLOR_ID, c.COLOR_CODE, c.COLOR_NAME";

        public CustomerFormulaAccess(DataBaseType type) : base(type) { }

        public int Insert(CustomerFormulaData data)
        {
            // The relation and the "PKID" key column are passed along with both tables so the
            // helper can link lines to their header rows.
            return InsertFormulas(data, CustomerFormulaData.RELATION_FORMULA, "PKID", data.Tables[CustomerFormulaData.FORMULA_TABLE], "formula_Customer", COLUMNS,
                data.Tables[CustomerFormulaData.ELEMENT_TABLE], "element_stand", LINE_COLUMNS);
        }

        public int Update(CustomerFormulaData data)
        {
            return UpdateFormulas(data, data.Tables[CustomerFormulaData.FORMULA_TABLE], "formula_Customer", COLUMNS,
                data.Tables[CustomerFormulaData.ELEMENT_TABLE], "element_stand", LINE_COLUMNS);
        }

        public int DeleteById(CustomerFormulaData data)
        {
            return DeleteFormulas(data.Tables[CustomerFormulaData.FORMULA_TABLE], "formula_Customer", "PKID", "element_stand");
        }

        /// <summary>Deletes the formulas (all base amounts) of a colour code, customer name and product name.</summary>
        public int Delete(string codeColor, string nameCustomer, string nameProduct)
        {
            // The subquery is text, so the three values for @p0 to @p2 are passed again with each
            // statement that embeds it.
            string formulas = "(SELECT f.PKID" + CUSTOMER_FROM + " WHERE c.COLOR_CODE = @p0 AND cu.CUSTOMER_NAME = @p1 AND p.PRODUCT_NAME = @p2)";
            return InTransaction(delegate
            {
                // Lines go first: if the headers were deleted first, this subquery would find no
                // keys and the lines would be left behind.
                Execute("DELETE FROM element_stand WHERE FORMULA_ID IN " + formulas, codeColor, nameCustomer, nameProduct);
                // Its value is what the method returns, so the count reflects the formula
                // statement and not the lines.
                return Execute("DELETE FROM formula_Customer WHERE PKID IN " + formulas, codeColor, nameCustomer, nameProduct);
            });
        }

        /// <summary>Deletes, for each formula row, the formulas of its colour, customer and product names.</summary>
        public int DeleteByName(CustomerFormulaData data)
        {
            int count = 0;
            // Each row calls Delete, which runs its own InTransaction, so a failure at a later row
            // leaves the earlier rows deleted. A row repeating the names of an earlier row adds
            // nothing, because that formula is already gone.
            foreach (DataRow row in data.Tables[CustomerFormulaData.FORMULA_TABLE].Rows)
            {
                count += Delete(Value(row, CustomerFormulaData.COLOR_CODE_FIELD).ToString(), Value(row, CustomerFormulaData.CUSTOMER_NAME_FIELD).ToString(),
                    Value(row, CustomerFormulaData.PRODUCT_NAME_FIELD).ToString());
            }
            return count;
        }

        private CustomerFormulaData Get(params object[] pairs)
        {
            List<object> args = new List<object>();
            // Where adds the non-blank values to args while it builds the text, so args is
            // complete only after this call.
            string where = Where(args, pairs);
            return FillFormulas(new CustomerFormulaData(), CustomerFormulaData.FORMULA_TABLE, SELECT, CUSTOMER_FROM, "PKID",
                CustomerFormulaData.ELEMENT_TABLE, LINE_FIELDS, "element_stand", where, args.ToArray());
        }

        public CustomerFormulaData GetCustomerFormulaById(string id)
        {
            return Get("f.PKID", Id(id));
        }

        public CustomerFormulaData GetCustomerFormulaByKeyName(string nameCustomer, string nameProduct, string codeColor)
        {
            return Get("cu.CUSTOMER_NAME", nameCustomer, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor);
        }

        public CustomerFormulaData GetCustomerFormulaByKeyID(string customerId, string productId, string colorId)
        {
            return Get("f.CUSTOMER_ID", Id(customerId), "f.PRODUCT_ID", Id(productId), "f.COLOR_ID", Id(colorId));
        }

        /// <summary>One formula row (the first) for each customer, product and colour; no lines.</summary>
        public CustomerFormulaData GetDistinctCustomerFormulaByKeyName(string nameCustomer, string nameProduct, string codeColor)
        {
            List<object> args = new List<object>();
            string where = Where(args, "cu.CUSTOMER_NAME", nameCustomer, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor);
            // MIN(f.PKID) with GROUP BY KEYS gives one row per customer, product and colour. For
            // example, formulas 7 and 9 with the same three keys come back as one row with PKID 7.
            // Plain Fill loads no lines.
            return Fill(new CustomerFormulaData(), CustomerFormulaData.FORMULA_TABLE, "SELECT MIN(f.PKID) AS PKID, " + KEYS
                + CUSTOMER_FROM + where + " GROUP BY " + KEYS, args.ToArray());
        }

        /// <summary>
        /// The formula of a customer, product and colour (ids) for a base amount (number text in
        /// the configuration format) and unit id.
        /// </summary>
        public CustomerFormulaData GetCustomerFormulaByKeyUniqueness(string customerId, string productId, string colorId, string baseAmount, string unitId)
        {
            // The base amount text is converted to a number before it is matched.
            // FORMULA_BASE_AMOUNT must equal that number exactly, and the unit id must match too.
            return Get("f.CUSTOMER_ID", Id(customerId), "f.PRODUCT_ID", Id(productId), "f.COLOR_ID", Id(colorId),
                "f.FORMULA_BASE_AMOUNT", LanguageConvert.ConvertConfigStrToDou(baseAmount), "f.UNIT_ID", Id(unitId));
        }
    }
}
