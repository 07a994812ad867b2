/*
 * Reads and writes the components table. Writes use the seventeen COLUMNS, and every read goes
 * through Get, which joins a WHERE tail onto one SELECT joined to products and always sorts by
 * k.PKID.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table components (colorants, bases, prefills); reads join the product name in.
    /// </summary>
    public class ComponentAccess : BaseAccess
    {
        /// <summary>
        /// PKID and the joined PRODUCT_NAME are not listed, so they are never written. The order
        /// differs from the SELECT, which is harmless because columns are named.
        /// </summary>
        private static readonly string[] COLUMNS = { "COMPONENT_CODE", "COMPONENT_NAME", "COMPONENT_DENSITY", "COMPONENT_PRIORITY",
            "COMPONENT_PRICE", "COMPONENT_SURCHARGE", "COMPONENT_RGB", "COMPONENT_KIND", "COMPONENT_NOTE", "PRODUCT_ID", "COMPONENT_ID",
            "TOLERANCE_ABS_OVER_DISPENSE", "TOLERANCE_ABS_UNDER_DISPENSE", "TOLERANCE_REL_OVER_DISPENSE", "TOLERANCE_REL_UNDER_DISPENSE",
            "MINIMUM_DISPENSE_AMOUNT_WARNING", "COMPATIBILITY_GROUP" };
        /// <summary>
        /// A LEFT JOIN keeps components whose PRODUCT_ID matches no product, with a null
        /// PRODUCT_NAME.
        /// </summary>
        private const string SELECT = "SELECT k.PKID, k.COMPONENT_NAME, k.COMPONENT_CODE, k.COMPONENT_PRIORITY, k.COMPONENT_SURCHARGE,"
            + " k.COMPONENT_DENSITY, k.COMPONENT_PRICE, k.COMPONENT_KIND, k.COMPONENT_RGB, k.PRODUCT_ID, p.PRODUCT_NAME, k.COMPONENT_ID,"
            + " k.COMPONENT_NOTE, k.TOLERANCE_ABS_OVER_DISPENSE, k.TOLERANCE_ABS_UNDER_DISPENSE, k.TOLERANCE_REL_OVER_DISPENSE,"
            + " k.TOLERANCE_REL_UNDER_DISPENSE, k.MINIMUM_DISPENSE_AMOUNT_WARNING, k.COMPATIBILITY_GROUP"
            + " FROM components k LEFT JOIN products p ON p.PKID = k.PRODUCT_ID";

        public ComponentAccess(DataBaseType type) : base(type) { }

        public int Insert(ComponentData data)
        {
            return InsertRows(data.Tables[ComponentData.COMPONENT_TABLE], "components", COLUMNS);
        }

        public int Update(ComponentData data)
        {
            return UpdateRows(data.Tables[ComponentData.COMPONENT_TABLE], "components", COLUMNS);
        }

        public int Delete(ComponentData data)
        {
            return DeleteRows(data.Tables[ComponentData.COMPONENT_TABLE], "components");
        }

        /// <summary>
        /// where must start with a space or be "", which returns all components. Sorting by key
        /// keeps the row order the same between calls.
        /// </summary>
        private ComponentData Get(string where, params object[] values)
        {
            return Fill(new ComponentData(), ComponentData.COMPONENT_TABLE, SELECT + where + " ORDER BY k.PKID", values);
        }

        public ComponentData GetComponents()
        {
            return Get("");
        }

        public ComponentData GetComponentById(string id)
        {
            return Get(" WHERE k.PKID = @p0", Id(id));
        }

        public ComponentData GetComponentByKind(string kind)
        {
            // The kind passes through Id like the keys do, so COMPONENT_KIND is compared in the
            // same form as the ids. The code and name look-ups below treat kind the same way.
            return Get(" WHERE k.COMPONENT_KIND = @p0", Id(kind));
        }

        public ComponentData GetComponentByProductName(string nameProduct)
        {
            // This filters on the joined p row, so a component without a matching product is never
            // returned here.
            return Get(" WHERE p.PRODUCT_NAME = @p0", nameProduct);
        }

        public ComponentData GetComponentByProductAndId(string productId, string id)
        {
            return Get(" WHERE k.PRODUCT_ID = @p0 AND k.PKID = @p1", Id(productId), Id(id));
        }

        public ComponentData GetComponentByCodeAndKind(string code, string kind)
        {
            // The code goes in as text and the kind through Id; both must match for a row to
            // return.
            return Get(" WHERE k.COMPONENT_CODE = @p0 AND k.COMPONENT_KIND = @p1", code, Id(kind));
        }

        public ComponentData GetComponentByNameAndKind(string name, string kind)
        {
            return Get(" WHERE k.COMPONENT_NAME = @p0 AND k.COMPONENT_KIND = @p1", name, Id(kind));
        }
    }
}
