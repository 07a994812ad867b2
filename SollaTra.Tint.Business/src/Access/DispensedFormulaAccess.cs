/*
 * Stores and queries dispensed formulas and their lines through the FormulaAccess helpers, using
 * formula_dispensed and element_dispensed, with PKID as the key the lines point to. The look-ups
 * go through a private Get that turns name/value pairs into a WHERE clause and an argument list.
 * FillFormulas then runs the formula query, followed by a second query for the lines of the same
 * formulas that reuses that clause. The distinct look-up groups the rows instead and returns no
 * lines.
 */
using System;
using System.Collections.Generic;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Tables formula_dispensed and element_dispensed: the formulas as dispensed, whose lines
    /// carry the formula's PKID. In the look-ups systems, products, customers are given by name
    /// (or id), colours by code (or id), orders by number (or id), times as text bounding the
    /// dispensing time; a blank value matches all.
    /// </summary>
    public class DispensedFormulaAccess : FormulaAccess
    {
        /// <summary>
        /// These are the columns written for each formula; PKID is not written. SELECT also reads
        /// the code and name columns joined from the other tables.
        /// </summary>
        private static readonly string[] COLUMNS = { "SYSTEM_ID", "PRODUCT_ID", "COLOR_ID", "CUSTOMER_ID", "ORDER_ID", "COMPONENT_ID",
            "FORMULA_BASE_AMOUNT", "UNIT_ID", "COLORCARD_STATUS_ID", "FORMULA_NOTE", "FORMULA_DISCOUNT", "FORMULA_RGB", "FORMULA_DATE",
            "FORMULA_DISPENSED_DATE", "MODIFIED_STATUS", "FORMULA_ORIGINAL_TYPE", "FORMULA_PRICE" };
        /// <summary>
        /// Before each line is written, InsertFormulas overwrites its FORMULA_ID with the formula's
        /// PKID.
        /// </summary>
        private static readonly string[] LINE_COLUMNS = { "FORMULA_ID", "FORMULA_LINE", "COMPONENT_ID", "ELEMENT_AMOUNT", "ELEMENT_AMOUNT_DISPENSED" };
        private const string SELECT = "SELECT f.PKID, f.SYSTEM_ID, s.SYSTEM_CODE, s.SYSTEM_NAME, f.PRODUCT_ID, p.PRODUCT_CODE, p.PRODUCT_NAME,"
            + " f.COLOR_ID, c.COLOR_CODE, c.COLOR_NAME, f.CUSTOMER_ID, cu.CUSTOMER_NAME, f.ORDER_ID, o.ORDER_NUMBER AS ORDER_CODE,"
            + " f.COMPONENT_ID, k.COMPONENT_NAME, f.FORMULA_BASE_AMOUNT, f.UNIT_ID, u.UNIT_NAME, f.COLORCARD_STATUS_ID, f.FORMULA_NOTE,"
            + " f.FORMULA_DISCOUNT, f.FORMULA_RGB, f.FORMULA_DATE, f.FORMULA_DISPENSED_DATE, f.MODIFIED_STATUS, f.FORMULA_ORIGINAL_TYPE, f.FORMULA_PRICE";
        /// <summary>
        /// Grouping columns for the distinct look-up. Order and time are only filtered on, so
        /// formulas from different orders of one customer fall into one group.
        /// </summary>
        private const string KEYS = "f.SYSTEM_ID, s.SYSTEM_CODE, s.SYSTEM_NAME, f.PRODUCT_ID, p.PRODUCT_CODE, p.PRODUCT_NAME,"
            + " f.COLOR_ID, c.COLOR_CODE, c.COLOR_NAME, f.CUSTOMER_ID, cu.CUSTOMER_NAME";

        public DispensedFormulaAccess(DataBaseType type) : base(type) { }

        public int Insert(DispensedFormulaData data)
        {
            // Formula rows marked Deleted are skipped. Each remaining row is written and then its
            // child rows through RELATION_FORMULA, all in one transaction and before
            // AcceptChanges.
            return InsertFormulas(data, DispensedFormulaData.RELATION_FORMULA, "PKID", data.Tables[DispensedFormulaData.FORMULA_TABLE], "formula_dispensed", COLUMNS,
                data.Tables[DispensedFormulaData.ELEMENT_TABLE], "element_dispensed", LINE_COLUMNS);
        }

        public int Update(DispensedFormulaData data)
        {
            return UpdateFormulas(data, data.Tables[DispensedFormulaData.FORMULA_TABLE], "formula_dispensed", COLUMNS,
                data.Tables[DispensedFormulaData.ELEMENT_TABLE], "element_dispensed", LINE_COLUMNS);
        }

        public int DeleteById(DispensedFormulaData data)
        {
            // Lines are removed where FORMULA_ID equals the row's PKID, before the formula row
            // itself. The returned count covers formula rows only.
            return DeleteFormulas(data.Tables[DispensedFormulaData.FORMULA_TABLE], "formula_dispensed", "PKID", "element_dispensed");
        }

        /// <summary>Sets the upload tag of the formulas dispensed between the two times.</summary>
        public int UpdateDispensedFormulaStatus(int tag, DateTime dateStart, DateTime dateEnd)
        {
            // Both bounds are inclusive, so a formula dispensed exactly at dateEnd is tagged as
            // well.
            return Execute("UPDATE formula_dispensed SET UPLOAD_STATUS = @p0 WHERE FORMULA_DISPENSED_DATE >= @p1 AND FORMULA_DISPENSED_DATE <= @p2",
                tag, dateStart, dateEnd);
        }

        private DispensedFormulaData Get(params object[] pairs)
        {
            List<object> args = new List<object>();
            // where and args are built together. FillFormulas uses both in the formula query and
            // again in the lines subquery, so one argument list serves both queries.
            string where = Where(args, pairs);
            // ELEMENT_AMOUNT_DISPENSED is added to the shared line fields because
            // element_dispensed has that extra column.
            return FillFormulas(new DispensedFormulaData(), DispensedFormulaData.FORMULA_TABLE, SELECT, DISPENSED_FROM, "PKID",
                DispensedFormulaData.ELEMENT_TABLE, LINE_FIELDS + ", e.ELEMENT_AMOUNT_DISPENSED", "element_dispensed", where, args.ToArray());
        }

        public DispensedFormulaData GetDispensedFormlaById(string id)
        {
            return Get("f.PKID", Id(id));
        }

        public DispensedFormulaData GetDispensedFormulaByKeyName(string nameSystem, string nameProduct, string codeColor, string nameCustomer,
            string numberOrder, string timeStart, string timeEnd)
        {
            // Colours match on code, orders on number and the rest on names. The two time texts go
            // through Time and bound FORMULA_DISPENSED_DATE from both sides.
            return Get("s.SYSTEM_NAME", nameSystem, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor, "cu.CUSTOMER_NAME", nameCustomer,
                "o.ORDER_NUMBER", numberOrder, "f.FORMULA_DISPENSED_DATE >=", Time(timeStart), "f.FORMULA_DISPENSED_DATE <=", Time(timeEnd));
        }

        public DispensedFormulaData GetDispensedFormulaByKeyID(string systemId, string productId, string colorId, string customerId,
            string orderId, string timeStart, string timeEnd)
        {
            return Get("f.SYSTEM_ID", Id(systemId), "f.PRODUCT_ID", Id(productId), "f.COLOR_ID", Id(colorId), "f.CUSTOMER_ID", Id(customerId),
                "f.ORDER_ID", Id(orderId), "f.FORMULA_DISPENSED_DATE >=", Time(timeStart), "f.FORMULA_DISPENSED_DATE <=", Time(timeEnd));
        }

        /// <summary>One formula row (the first) for each system, product, colour and customer; no lines.</summary>
        public DispensedFormulaData GetDistinctDispensedFormulaByKeyName(string nameSystem, string nameProduct, string codeColor, string nameCustomer,
            string numberOrder, string timeStart, string timeEnd)
        {
            List<object> args = new List<object>();
            string where = Where(args, "s.SYSTEM_NAME", nameSystem, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor, "cu.CUSTOMER_NAME", nameCustomer,
                "o.ORDER_NUMBER", numberOrder, "f.FORMULA_DISPENSED_DATE >=", Time(timeStart), "f.FORMULA_DISPENSED_DATE <=", Time(timeEnd));
            // MIN(f.PKID) keeps the lowest key in each group. For example, formulas 7, 12 and 15
            // of the same system, product, colour and customer give one row with PKID 7.
            return Fill(new DispensedFormulaData(), DispensedFormulaData.FORMULA_TABLE, "SELECT MIN(f.PKID) AS PKID, " + KEYS
                + DISPENSED_FROM + where + " GROUP BY " + KEYS, args.ToArray());
        }
    }
}
