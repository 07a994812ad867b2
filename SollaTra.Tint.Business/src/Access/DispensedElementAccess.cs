/*
 * Reads and writes the element_dispensed lines of dispensed formulas. Insert and Update pass the
 * DataSet's element table and the column list to the base helpers. Each look-up fills a new
 * DispensedElementData from one SELECT, filtered either by formula or by formula and component.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table element_dispensed: the lines of a dispensed formula, asked and dispensed amounts.
    /// </summary>
    public class DispensedElementAccess : BaseAccess
    {
        /// <summary>
        /// PKID is not among the written columns; SELECT reads it back alongside them.
        /// </summary>
        private static readonly string[] COLUMNS = { "FORMULA_ID", "FORMULA_LINE", "COMPONENT_ID", "ELEMENT_AMOUNT", "ELEMENT_AMOUNT_DISPENSED" };
        private const string SELECT = "SELECT PKID, FORMULA_ID, COMPONENT_ID, FORMULA_LINE, ELEMENT_AMOUNT, ELEMENT_AMOUNT_DISPENSED FROM element_dispensed";

        public DispensedElementAccess(DataBaseType type) : base(type) { }

        public int Insert(DispensedElementData data)
        {
            return InsertRows(data.Tables[DispensedElementData.ELEMENT_DISPENSED_TABLE], "element_dispensed", COLUMNS);
        }

        public int Update(DispensedElementData data)
        {
            return UpdateRows(data.Tables[DispensedElementData.ELEMENT_DISPENSED_TABLE], "element_dispensed", COLUMNS);
        }

        public DispensedElementData GetDispensedElementByFormulaID(string formulaId)
        {
            // Lines that share a FORMULA_LINE come back in PKID order, so the order is repeatable.
            return Fill(new DispensedElementData(), DispensedElementData.ELEMENT_DISPENSED_TABLE, SELECT + " WHERE FORMULA_ID = @p0 ORDER BY FORMULA_LINE, PKID", Id(formulaId));
        }

        public DispensedElementData GetDispensedElementByFormulaIDAndComponentID(int formulaId, int componentId)
        {
            // There is no ORDER BY here, so the row order is left to the database.
            return Fill(new DispensedElementData(), DispensedElementData.ELEMENT_DISPENSED_TABLE, SELECT + " WHERE FORMULA_ID = @p0 AND COMPONENT_ID = @p1", formulaId, componentId);
        }
    }
}
