/*
 * Writes, deletes and reads the units table. Delete first checks every row for use in cans and in
 * standard formulas.
 */
using System.Data;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table units. Delete refuses a unit that cans (-2) or standard formulas (-3) still use.
    /// </summary>
    public class UnitAccess : BaseAccess
    {
        /// <summary>
        /// PKID is not written; SELECT reads it back.
        /// </summary>
        private static readonly string[] COLUMNS = { "UNIT_NAME", "UNIT_PRECISION", "UNIT_RATIO", "UNIT_TYPE" };
        private const string SELECT = "SELECT PKID, UNIT_NAME, UNIT_PRECISION, UNIT_RATIO, UNIT_TYPE FROM units";

        public UnitAccess(DataBaseType type) : base(type) { }

        public int Insert(UnitData data)
        {
            return InsertRows(data.Tables[UnitData.UNIT_TABLE], "units", COLUMNS);
        }

        public int Update(UnitData data)
        {
            return UpdateRows(data.Tables[UnitData.UNIT_TABLE], "units", COLUMNS);
        }

        public int Delete(UnitData data)
        {
            DataTable table = data.Tables[UnitData.UNIT_TABLE];
            // Every row is checked before DeleteRows runs, so a negative result means no unit was
            // deleted.
            foreach (DataRow row in table.Rows)
            {
                // cans is checked first, so a unit used by both cans and standard formulas returns
                // -2.
                if (Count("SELECT COUNT(*) FROM cans WHERE UNIT_ID = @p0", Value(row, "PKID")) > 0)
                    return -2;
                if (Count("SELECT COUNT(*) FROM formula_stand WHERE UNIT_ID = @p0", Value(row, "PKID")) > 0)
                    return -3;
            }
            // Reached only when no row is in use, and returns DeleteRows' result.
            return DeleteRows(table, "units");
        }

        public UnitData GetUnits()
        {
            return Fill(new UnitData(), UnitData.UNIT_TABLE, SELECT + " ORDER BY PKID");
        }

        public UnitData GetUnitById(string id)
        {
            return Fill(new UnitData(), UnitData.UNIT_TABLE, SELECT + " WHERE PKID = @p0", Id(id));
        }

        public UnitData GetUnitByName(string name)
        {
            return Fill(new UnitData(), UnitData.UNIT_TABLE, SELECT + " WHERE UNIT_NAME = @p0", name);
        }
    }
}
