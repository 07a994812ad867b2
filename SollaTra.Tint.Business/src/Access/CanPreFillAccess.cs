/*
 * Reads and writes the can_prefill table. Writes name the six COLUMNS, and every read goes through
 * Get, which joins a WHERE tail and a fixed ORDER BY f.PKID onto one SELECT. Filters can test the
 * joined cans and components rows, so prefills are found by product, component code or name and
 * can name as well as by their own keys.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table can_prefill (a component prefilled in a can); reads join the can name in.
    /// </summary>
    public class CanPreFillAccess : BaseAccess
    {
        /// <summary>
        /// PKID and the joined CAN_NAME are left out, so they are never written.
        /// </summary>
        private static readonly string[] COLUMNS = { "CANPREFILL_PRICE", "CANPREFILL_PERCENT", "CANPREFILL_SURCHARGE", "CANPREFILL_BARCODE", "COMPONENT_ID", "CAN_ID" };
        /// <summary>
        /// Components are joined only so the WHERE tails can test them; none of their columns are
        /// selected. Because the product, code and name filters test k and n columns, a prefill
        /// with no matching component or can drops out of those look-ups despite the LEFT JOINs.
        /// </summary>
        private const string SELECT = "SELECT f.PKID, f.CANPREFILL_SURCHARGE, f.CANPREFILL_PRICE, f.CANPREFILL_PERCENT, f.CANPREFILL_BARCODE, f.COMPONENT_ID, f.CAN_ID, n.CAN_NAME"
            + " FROM can_prefill f LEFT JOIN cans n ON n.PKID = f.CAN_ID LEFT JOIN components k ON k.PKID = f.COMPONENT_ID";

        public CanPreFillAccess(DataBaseType type) : base(type) { }

        public int Insert(CanPreFillData data)
        {
            return InsertRows(data.Tables[CanPreFillData.CAN_PREFILL_TABLE], "can_prefill", COLUMNS);
        }

        public int Update(CanPreFillData data)
        {
            return UpdateRows(data.Tables[CanPreFillData.CAN_PREFILL_TABLE], "can_prefill", COLUMNS);
        }

        public int Delete(CanPreFillData data)
        {
            return DeleteRows(data.Tables[CanPreFillData.CAN_PREFILL_TABLE], "can_prefill");
        }

        private CanPreFillData Get(string where, params object[] values)
        {
            return Fill(new CanPreFillData(), CanPreFillData.CAN_PREFILL_TABLE, SELECT + where + " ORDER BY f.PKID", values);
        }

        public CanPreFillData GetCanPreFills()
        {
            return Get("");
        }

        public CanPreFillData GetCanPreFillById(string id)
        {
            return Get(" WHERE f.PKID = @p0", Id(id));
        }

        /// <summary>Prefills of the components that belong to a product.</summary>
        public CanPreFillData GetCanPreFillByProductId(string productId)
        {
            return Get(" WHERE k.PRODUCT_ID = @p0", Id(productId));
        }

        public CanPreFillData GetCanPreFillByComponentId(string componentId)
        {
            return Get(" WHERE f.COMPONENT_ID = @p0", Id(componentId));
        }

        /// <summary>By the prefill's name, its barcode.</summary>
        public CanPreFillData GetCanPreFillByName(string barcode)
        {
            // Matches CANPREFILL_BARCODE, since no other column serves as the prefill's name.
            return Get(" WHERE f.CANPREFILL_BARCODE = @p0", barcode);
        }

        public CanPreFillData GetCanPreFillByComponentAndCan(string componentId, string canId)
        {
            return Get(" WHERE f.COMPONENT_ID = @p0 AND f.CAN_ID = @p1", Id(componentId), Id(canId));
        }

        public CanPreFillData GetCanPreFillByComponentCodeAndCanName(string componentCode, string canName)
        {
            // Component code and can name go in as text, unlike the id look-ups above, which pass
            // through Id.
            return Get(" WHERE k.COMPONENT_CODE = @p0 AND n.CAN_NAME = @p1", componentCode, canName);
        }

        public CanPreFillData GetCanPreFillByComponentNameAndCanName(string componentName, string canName)
        {
            return Get(" WHERE k.COMPONENT_NAME = @p0 AND n.CAN_NAME = @p1", componentName, canName);
        }
    }
}
