using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table colors, and the colours the formulas use. In the look-ups systems, products and
    /// customers are given by name, colours by code; a blank value matches all.
    /// </summary>
    public class ColorAccess : BaseAccess
    {
        private static readonly string[] COLUMNS = { "COLOR_CODE", "COLOR_NAME" };
        private const string FIELDS = "c.PKID, c.COLOR_CODE, c.COLOR_NAME";
        private const string SELECT = "SELECT " + FIELDS + " FROM colors c";

        public ColorAccess(DataBaseType type) : base(type) { }

        public int Insert(ColorData data)
        {
            return InsertRows(data.Tables[ColorData.COLOR_TABLE], "colors", COLUMNS);
        }

        public int Update(ColorData data)
        {
            return UpdateRows(data.Tables[ColorData.COLOR_TABLE], "colors", COLUMNS);
        }

        public ColorData GetColors()
        {
            return Fill(new ColorData(), ColorData.COLOR_TABLE, SELECT + " ORDER BY c.PKID");
        }

        public ColorData GetColorById(string id)
        {
            return Fill(new ColorData(), ColorData.COLOR_TABLE, SELECT + " WHERE c.PKID = @p0", Id(id));
        }

        public ColorData GetColorByCode(string code)
        {
            return Fill(new ColorData(), ColorData.COLOR_TABLE, SELECT + " WHERE c.COLOR_CODE = @p0", code);
        }

        public ColorData GetColorByName(string name)
        {
            return Fill(new ColorData(), ColorData.COLOR_TABLE, SELECT + " WHERE c.COLOR_NAME = @p0", name);
        }

        /// <summary>Colours of the standard formulas of a system and product.</summary>
        public ColorData GetColorBySystemAndProduct(string nameSystem, string nameProduct)
        {
            return FillUsed(new ColorData(), ColorData.COLOR_TABLE, FIELDS, STAND_FROM,
                "c.PKID >", 0, "s.SYSTEM_NAME", nameSystem, "p.PRODUCT_NAME", nameProduct);
        }

        public ColorData GetColorBySystemAndProductID(string systemId, string productId)
        {
            return FillUsed(new ColorData(), ColorData.COLOR_TABLE, FIELDS, STAND_FROM,
                "c.PKID >", 0, "f.SYSTEM_ID", Id(systemId), "f.PRODUCT_ID", Id(productId));
        }

        /// <summary>Colours of the customer formulas of a customer and product.</summary>
        public ColorData GetColorByCustomerAndProduct(string nameCustomer, string nameProduct)
        {
            return FillUsed(new ColorData(), ColorData.COLOR_TABLE, FIELDS, CUSTOMER_FROM,
                "c.PKID >", 0, "cu.CUSTOMER_NAME", nameCustomer, "p.PRODUCT_NAME", nameProduct);
        }

        /// <summary>Colours dispensed between two times (text) for a system, customer and product.</summary>
        public ColorData GetColorByTimer(string nameSystem, string nameCustomer, string nameProduct, string stime, string etime)
        {
            return FillUsed(new ColorData(), ColorData.COLOR_TABLE, FIELDS, DISPENSED_FROM,
                "c.PKID >", 0, "s.SYSTEM_NAME", nameSystem, "cu.CUSTOMER_NAME", nameCustomer, "p.PRODUCT_NAME", nameProduct,
                "f.FORMULA_DISPENSED_DATE >=", Time(stime), "f.FORMULA_DISPENSED_DATE <=", Time(etime));
        }
    }
}
