/*
 * Reads and writes the systems table. It also finds the systems used by standard formulas of a
 * product and colour, or by dispensed formulas within a time range. The usage look-ups pass
 * FillUsed the system fields, a FROM clause and condition pairs.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table systems (colour systems), and the systems the formulas use. In the look-ups products
    /// and customers are given by name, colours by code; a blank value matches all.
    /// </summary>
    public class SystemAccess : BaseAccess
    {
        private static readonly string[] COLUMNS = { "SYSTEM_CODE", "SYSTEM_NAME" };
        /// <summary>
        /// Name comes before code here, the reverse of the order in COLUMNS.
        /// </summary>
        private const string FIELDS = "s.PKID, s.SYSTEM_NAME, s.SYSTEM_CODE";
        private const string SELECT = "SELECT " + FIELDS + " FROM systems s";

        public SystemAccess(DataBaseType type) : base(type) { }

        public int Insert(SystemData data)
        {
            return InsertRows(data.Tables[SystemData.SYSTEM_TABLE], "systems", COLUMNS);
        }

        public int Update(SystemData data)
        {
            return UpdateRows(data.Tables[SystemData.SYSTEM_TABLE], "systems", COLUMNS);
        }

        public SystemData GetSystems()
        {
            return Fill(new SystemData(), SystemData.SYSTEM_TABLE, SELECT + " ORDER BY s.PKID");
        }

        public SystemData GetSystemById(string id)
        {
            return Fill(new SystemData(), SystemData.SYSTEM_TABLE, SELECT + " WHERE s.PKID = @p0", Id(id));
        }

        public SystemData GetSystemByCode(string code)
        {
            return Fill(new SystemData(), SystemData.SYSTEM_TABLE, SELECT + " WHERE s.SYSTEM_CODE = @p0", code);
        }

        public SystemData GetSystemByName(string name)
        {
            return Fill(new SystemData(), SystemData.SYSTEM_TABLE, SELECT + " WHERE s.SYSTEM_NAME = @p0", name);
        }

        /// <summary>Systems of the standard formulas of a product and colour.</summary>
        public SystemData GetSystemByProductAndColor(string nameProduct, string codeColor)
        {
            // s.PKID > 0 keeps only positive system keys. The standard formula tables are then
            // searched by product name and colour code.
            return FillUsed(new SystemData(), SystemData.SYSTEM_TABLE, FIELDS, STAND_FROM,
                "s.PKID >", 0, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor);
        }

        public SystemData GetSystemByProductAndColorID(string productId, string colorId)
        {
            // Filters on the formula's PRODUCT_ID and COLOR_ID, passing the texts through Id.
            return FillUsed(new SystemData(), SystemData.SYSTEM_TABLE, FIELDS, STAND_FROM,
                "s.PKID >", 0, "f.PRODUCT_ID", Id(productId), "f.COLOR_ID", Id(colorId));
        }

        /// <summary>Systems dispensed between two times for a product and colour.</summary>
        public SystemData GetSystemByProductAndColorAndTimer(string nameProduct, string codeColor, string timeStart, string timeEnd)
        {
            // Passes null as the customer name and searches dispensed formulas.
            return GetSystemByTimer(null, nameProduct, codeColor, timeStart, timeEnd);
        }

        public SystemData GetSystemByTimer(string nameCustomer, string nameProduct, string codeColor, string timeStart, string timeEnd)
        {
            // Selects dispensed formulas with FORMULA_DISPENSED_DATE between the two times, both
            // ends included, further filtered by customer, product and colour.
            return FillUsed(new SystemData(), SystemData.SYSTEM_TABLE, FIELDS, DISPENSED_FROM,
                "s.PKID >", 0, "cu.CUSTOMER_NAME", nameCustomer, "p.PRODUCT_NAME", nameProduct, "c.COLOR_CODE", codeColor,
                "f.FORMULA_DISPENSED_DATE >=", Time(timeStart), "f.FORMULA_DISPENSED_DATE <=", Time(timeEnd));
        }
    }
}
