/*
 * Reads and writes rows of the cans table through the BaseAccess helpers: writes pass the COLUMNS
 * list to InsertRows, UpdateRows or DeleteRows, and reads pass SELECT plus a WHERE or ORDER BY
 * tail to Fill.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table cans; reads join the unit name in.
    /// </summary>
    public class CanAccess : BaseAccess
    {
        /// <summary>
        /// Only these columns are written, so PKID and the joined UNIT_NAME are read but never
        /// written back.
        /// </summary>
        private static readonly string[] COLUMNS = { "CAN_NAME", "CAN_SIZE", "UNIT_ID" };
        /// <summary>
        /// A LEFT JOIN, so a can whose UNIT_ID matches no unit is still returned, with a null
        /// UNIT_NAME.
        /// </summary>
        private const string SELECT = "SELECT n.PKID, n.CAN_NAME, n.CAN_SIZE, n.UNIT_ID, u.UNIT_NAME FROM cans n LEFT JOIN units u ON u.PKID = n.UNIT_ID";

        public CanAccess(DataBaseType type) : base(type) { }

        public int Insert(CanData data)
        {
            return InsertRows(data.Tables[CanData.CAN_TABLE], "cans", COLUMNS);
        }

        public int Update(CanData data)
        {
            return UpdateRows(data.Tables[CanData.CAN_TABLE], "cans", COLUMNS);
        }

        public int Delete(CanData data)
        {
            return DeleteRows(data.Tables[CanData.CAN_TABLE], "cans");
        }

        public CanData GetCans()
        {
            return Fill(new CanData(), CanData.CAN_TABLE, SELECT + " ORDER BY n.PKID");
        }

        public CanData GetCanById(string id)
        {
            return Fill(new CanData(), CanData.CAN_TABLE, SELECT + " WHERE n.PKID = @p0", Id(id));
        }

        public CanData GetCanByName(string name)
        {
            return Fill(new CanData(), CanData.CAN_TABLE, SELECT + " WHERE n.CAN_NAME = @p0", name);
        }

        /// <summary>Cans of a size (number as text) in a unit (unit id as text).</summary>
        public CanData GetCanBySizeAndUnit(string size, string unitId)
        {
            // double.Parse uses the current culture, so whether "2.5" or "2,5" is read as two and
            // a half depends on that setting. Null or non-numeric text throws before any query
            // runs, and the number must equal CAN_SIZE exactly.
            return Fill(new CanData(), CanData.CAN_TABLE, SELECT + " WHERE n.CAN_SIZE = @p0 AND n.UNIT_ID = @p1",
                double.Parse(size), Id(unitId));
        }
    }
}
