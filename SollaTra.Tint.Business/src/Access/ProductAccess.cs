/*
 * Reads and writes the products table. It also finds products through what refers to them:
 * components by code or name, standard or customer formulas by system or customer and colour, and
 * dispensed formulas within a time range. The plain look-ups fill ProductData from SELECT with one
 * parameter. The usage look-ups pass FillUsed the product fields, a FROM clause naming the formula
 * tables, and condition pairs.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table products, and the products the formulas and components use. In the look-ups
    /// systems and customers are given by name, colours by code; a blank value matches all.
    /// </summary>
    public class ProductAccess : BaseAccess
    {
        /// <summary>
        /// Only code and name are written; PKID is read back through FIELDS.
        /// </summary>
        private static readonly string[] COLUMNS = { "PRODUCT_CODE", "PRODUCT_NAME" };
        private const string FIELDS = "p.PKID, p.PRODUCT_CODE, p.PRODUCT_NAME";
        private const string SELECT = "SELECT " + FIELDS + " FROM products p";
        private const string COMPONENT_FROM = " FROM components k JOIN products p ON p.PKID = k.PRODUCT_ID";

        public ProductAccess(DataBaseType type) : base(type) { }

        public int Insert(ProductData data)
        {
            return InsertRows(data.Tables[ProductData.PRODUCT_TABLE], "products", COLUMNS);
        }

        public int Update(ProductData data)
        {
            return UpdateRows(data.Tables[ProductData.PRODUCT_TABLE], "products", COLUMNS);
        }

        public ProductData GetProducts()
        {
            return Fill(new ProductData(), ProductData.PRODUCT_TABLE, SELECT + " ORDER BY p.PKID");
        }

        public ProductData GetProductById(string id)
        {
            return Fill(new ProductData(), ProductData.PRODUCT_TABLE, SELECT + " WHERE p.PKID = @p0", Id(id));
        }

        public ProductData GetProductByCode(string code)
        {
            return Fill(new ProductData(), ProductData.PRODUCT_TABLE, SELECT + " WHERE p.PRODUCT_CODE = @p0", code);
        }

        public ProductData GetProductByName(string name)
        {
            return Fill(new ProductData(), ProductData.PRODUCT_TABLE, SELECT + " WHERE p.PRODUCT_NAME = @p0", name);
        }

        /// <summary>The product a component (e.g. a base) belongs to.</summary>
        public ProductData GetProductByComponentCode(string code)
        {
            // DISTINCT folds rows from several components of one product, so three bases of one
            // product give one product row.
            return Fill(new ProductData(), ProductData.PRODUCT_TABLE, "SELECT DISTINCT " + FIELDS + COMPONENT_FROM + " WHERE k.COMPONENT_CODE = @p0", code);
        }

        public ProductData GetProductByComponentName(string name)
        {
            return Fill(new ProductData(), ProductData.PRODUCT_TABLE, "SELECT DISTINCT " + FIELDS + COMPONENT_FROM + " WHERE k.COMPONENT_NAME = @p0", name);
        }

        /// <summary>Products of the standard formulas of a system and colour.</summary>
        public ProductData GetProductBySystemAndColor(string nameSystem, string codeColor)
        {
            // The first pair, p.PKID > 0, keeps only positive product keys. The other pairs filter
            // the standard formula tables by system name and colour code.
            return FillUsed(new ProductData(), ProductData.PRODUCT_TABLE, FIELDS, STAND_FROM,
                "p.PKID >", 0, "s.SYSTEM_NAME", nameSystem, "c.COLOR_CODE", codeColor);
        }

        public ProductData GetProductBySystemAndColorID(string systemId, string colorId)
        {
            // Works like the overload above but filters on the formula's own SYSTEM_ID and
            // COLOR_ID, passing the texts through Id.
            return FillUsed(new ProductData(), ProductData.PRODUCT_TABLE, FIELDS, STAND_FROM,
                "p.PKID >", 0, "f.SYSTEM_ID", Id(systemId), "f.COLOR_ID", Id(colorId));
        }

        /// <summary>Products of the customer formulas of a customer and colour.</summary>
        public ProductData GetProductByCustomerAndColor(string nameCustomer, string codeColor)
        {
            // Uses CUSTOMER_FROM instead of STAND_FROM, so it searches the customer formulas.
            return FillUsed(new ProductData(), ProductData.PRODUCT_TABLE, FIELDS, CUSTOMER_FROM,
                "p.PKID >", 0, "cu.CUSTOMER_NAME", nameCustomer, "c.COLOR_CODE", codeColor);
        }

        /// <summary>Products dispensed between two times for a system and colour.</summary>
        public ProductData GetProductBySystemAndColor(string nameSystem, string codeColor, string timeStart, string timeEnd)
        {
            // This four-argument overload searches dispensed formulas, while the two-argument one
            // searches standard formulas; it passes null for the customer name.
            return GetProductByTimer(nameSystem, null, codeColor, timeStart, timeEnd);
        }

        /// <summary>Products dispensed between two times for a customer and colour.</summary>
        public ProductData GetProductByCustomerAndColor(string nameCustomer, string codeColor, string timeStart, string timeEnd)
        {
            return GetProductByTimer(null, nameCustomer, codeColor, timeStart, timeEnd);
        }

        public ProductData GetProductByTimer(string nameSystem, string nameCustomer, string codeColor, string timeStart, string timeEnd)
        {
            // Both time bounds are inclusive, applied as >= and <= on FORMULA_DISPENSED_DATE.
            return FillUsed(new ProductData(), ProductData.PRODUCT_TABLE, FIELDS, DISPENSED_FROM,
                "p.PKID >", 0, "s.SYSTEM_NAME", nameSystem, "cu.CUSTOMER_NAME", nameCustomer, "c.COLOR_CODE", codeColor,
                "f.FORMULA_DISPENSED_DATE >=", Time(timeStart), "f.FORMULA_DISPENSED_DATE <=", Time(timeEnd));
        }
    }
}
