/*
 * Event data for one dispense progress report: the ingredient by its job index and component id,
 * the amount dispensed with its unit, the canister used, and whether the step has completed. All
 * values are fixed in the constructor and exposed through read-only properties.
 */
using System;

namespace SollaTra.Drivers
{
    public class DispenseProgressEventArgs : EventArgs
    {
        int ingredientIndex;
        string ingredientComponentId;
        double amountDispensed;
        /// <summary>
        /// Unit of AmountDispensed; the number is passed through as given and never converted here.
        /// </summary>
        AmountUnit amountDispensedUnit;
        string canisterId;
        /// <summary>
        /// Set once at construction, so each stage of a dispense needs a new instance rather than
        /// an update to an existing one.
        /// </summary>
        bool completed;
        public DispenseProgressEventArgs(int IngredientIndex, string IngredientComponentId,
            double AmountDispensed, AmountUnit AmountDispensedUnit, 
            string CanisterId,bool Completed)
        {
            ingredientComponentId = IngredientComponentId;
            ingredientIndex = IngredientIndex;
            amountDispensed = AmountDispensed;
            amountDispensedUnit = AmountDispensedUnit;
            canisterId = CanisterId;
            completed = Completed;
        }
        public int IngredientIndex
        {
            get { return ingredientIndex; }
        }
        public string IngredientComponentId
        {
            get { return ingredientComponentId; }
        }
        public double AmountDispensed
        {
            get { return amountDispensed; }
        }
        public AmountUnit AmountDispensedUnit
        {
            get { return amountDispensedUnit; }
        }
        public string CanisterId
        {
            get { return canisterId; }
        }
        public bool Completed
        {
            get { return completed; }
        }
    }

}
