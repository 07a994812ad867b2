/*
 * Writes and deletes element_stand lines from a StandElementData and reads them back by formula
 * id, or by formula and component.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Table element_stand: the colorant lines of a formula on their own.
    /// </summary>
    public class StandElementAccess : BaseAccess
    {
        /// <summary>
        /// PKID is not written. Nothing here sets FORMULA_ID, so each row must already hold the key
        /// of its formula.
        /// </summary>
        private static readonly string[] COLUMNS = { "FORMULA_ID", "FORMULA_LINE", "COMPONENT_ID", "ELEMENT_AMOUNT" };
        private const string SELECT = "SELECT PKID, FORMULA_ID, COMPONENT_ID, FORMULA_LINE, ELEMENT_AMOUNT FROM element_stand";

        public StandElementAccess(DataBaseType type) : base(type) { }

        public int Insert(StandElementData data)
        {
            return InsertRows(data.Tables[StandElementData.ELEMENT_TABLE], "element_stand", COLUMNS);
        }

        public int Update(StandElementData data)
        {
            return UpdateRows(data.Tables[StandElementData.ELEMENT_TABLE], "element_stand", COLUMNS);
        }

        public int Delete(StandElementData data)
        {
            // Rows are deleted from the table as passed; unlike UnitAccess.Delete, nothing is
            // checked first.
            return DeleteRows(data.Tables[StandElementData.ELEMENT_TABLE], "element_stand");
        }

        public StandElementData GetElementByFormulaID(string formulaId)
        {
            // Lines with the same FORMULA_LINE come out in PKID order.
            return Fill(new StandElementData(), StandElementData.ELEMENT_TABLE, SELECT + " WHERE FORMULA_ID = @p0 ORDER BY FORMULA_LINE, PKID", Id(formulaId));
        }

        public StandElementData GetElementByFormulaIDAndComponentID(int formulaId, int componentId)
        {
            // Takes int ids directly and does not order the result.
            return Fill(new StandElementData(), StandElementData.ELEMENT_TABLE, SELECT + " WHERE FORMULA_ID = @p0 AND COMPONENT_ID = @p1", formulaId, componentId);
        }
    }
}
