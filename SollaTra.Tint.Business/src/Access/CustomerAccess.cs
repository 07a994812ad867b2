/*
 * Reads and writes the customers table and finds the customers behind formulas and orders. Plain
 * reads pass SELECT to Fill. The look-ups instead hand FillUsed the same FIELDS, a FROM clause
 * (CUSTOMER_FROM, DISPENSED_FROM or a join of orders) and a list of conditions, each a piece of
 * column text followed by its value.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table customers, and the customers of formulas and orders. In the look-ups products are
    /// given by name, colours by code; a blank value matches all.
    /// </summary>
    public class CustomerAccess : BaseAccess
    {
        /// <summary>
        /// PKID is not listed, so it is never written.
        /// </summary>
        private static readonly string[] COLUMNS = { "CUSTOMER_NAME", "CUSTOMER_ADDRESS", "CUSTOMER_CITY", "CUSTOMER_ZIPCODE",
            "CUSTOMER_PHONE", "CUSTOMER_DISCOUNT", "CUSTOMER_NOTE" };
        /// <summary>
        /// Shared by SELECT and every FillUsed call, so all reads return the same customer columns.
        /// </summary>
        private const string FIELDS = "cu.PKID, cu.CUSTOMER_NAME, cu.CUSTOMER_ADDRESS, cu.CUSTOMER_CITY, cu.CUSTOMER_ZIPCODE,"
            + " cu.CUSTOMER_PHONE, cu.CUSTOMER_DISCOUNT, cu.CUSTOMER_NOTE";
        private const string SELECT = "SELECT " + FIELDS + " FROM customers cu";

        public CustomerAccess(DataBaseType type) : base(type) { }

        public int Insert(CustomerData data)
        {
            return InsertRows(data.Tables[CustomerData.CUSTOMER_TABLE], "customers", COLUMNS);
        }

        public int Update(CustomerData data)
        {
            return UpdateRows(data.Tables[CustomerData.CUSTOMER_TABLE], "customers", COLUMNS);
        }

        public int Delete(CustomerData data)
        {
            return DeleteRows(data.Tables[CustomerData.CUSTOMER_TABLE], "customers");
        }

        public CustomerData GetCustomers()
        {
            return Fill(new CustomerData(), CustomerData.CUSTOMER_TABLE, SELECT + " ORDER BY cu.PKID");
        }

        public CustomerData GetCustomerById(string id)
        {
            return Fill(new CustomerData(), CustomerData.CUSTOMER_TABLE, SELECT + " WHERE cu.PKID = @p0", Id(id));
        }

        public CustomerData GetCustomerByName(string name)
        {
            return Fill(new CustomerData(), CustomerData.CUSTOMER_TABLE, SELECT + " WHERE cu.CUSTOMER_NAME = @p0", name);
        }

        /// <summary>Customers of the customer formulas of a product and colour.</summary>
        public CustomerData GetCustomerByProdAndColor(string nameProduct, string codeColor)
        {
            // The pair "cu.PKID >", 0 becomes the condition that the key is above zero. The next
            // two pairs match product name and colour code.
            return FillUsed(new CustomerData(), CustomerData.CUSTOMER_TABLE, FIELDS, CUSTOMER_FROM,
                "cu.PKID >", 0, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor);
        }

        /// <summary>Customers dispensed for between two times (text) for a product and colour.</summary>
        public CustomerData GetCustomerByProdAndColorAndTimer(string nameProduct, string codeColor, string timeStart, string timeEnd)
        {
            // Both ends are inclusive, and the text times go through Time before they are compared
            // with FORMULA_DISPENSED_DATE.
            return FillUsed(new CustomerData(), CustomerData.CUSTOMER_TABLE, FIELDS, DISPENSED_FROM,
                "cu.PKID >", 0, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor,
                "f.FORMULA_DISPENSED_DATE >=", Time(timeStart), "f.FORMULA_DISPENSED_DATE <=", Time(timeEnd));
        }

        /// <summary>Customers with an order dated between the two times.</summary>
        public CustomerData GetCustomerByOrderTime(DateTime timeStart, DateTime timeEnd)
        {
            // An inner JOIN, so customers with no orders never appear. The DateTime values are
            // passed as they are, with both ends inclusive: an end at midnight leaves out orders
            // later that same day.
            return FillUsed(new CustomerData(), CustomerData.CUSTOMER_TABLE, FIELDS, " FROM orders o JOIN customers cu ON cu.PKID = o.CUSTOMER_ID",
                "o.ORDER_DATE >=", timeStart, "o.ORDER_DATE <=", timeEnd);
        }
    }
}
