/*
 * Mutable record for one dispense entry: its ingredient index and component, the canister to draw
 * from, the amounts and unit, and the step counts and speeds for the motor stroke. Every value
 * sits behind a plain get/set property with no validation.
 */
namespace SollaTra.Drivers
{
    class DispenserContorl
    {
        private int ingredientIndex;
        private string componentId;
        private int canisterId;

        private double dispenserAmount;
        private int dispenserStep;
        private int upSpeed;
        private int downSpeed;
        private int extraSteps;
        private int homeSteps;
        private bool isDispenser;

        /// <summary>
        /// The parameterized constructor does not set these three. They stay 0, 0 and the default
        /// AmountUnit value until assigned through their properties.
        /// </summary>
        private double amount;
        private double preferredAmount;
        private AmountUnit amountUnit;

        /// <summary>
        /// Leaves numbers at 0, ComponentId null and IsDispenser false until properties are
        /// assigned.
        /// </summary>
        public DispenserContorl()
        { 
        }

        /// <summary>
        /// Copies each argument into its field unchanged, with no range checks, so negative steps
        /// or speeds are stored as given.
        /// </summary>
        public DispenserContorl(int IngredientIndex, string ComponentId, int CanisterId,
            double DispenserAmount, int DispenserStep, int UpSpeed, int DownSpeed, int ExtraSteps, int HomeSteps, bool IsDispenser)
        {
            this.ingredientIndex = IngredientIndex;
            this.componentId = ComponentId;
            this.canisterId = CanisterId;
            this.dispenserAmount = DispenserAmount;
            this.dispenserStep = DispenserStep;
            this.upSpeed = UpSpeed;
            this.downSpeed = DownSpeed;
            this.extraSteps = ExtraSteps;
            this.homeSteps = HomeSteps;
            this.isDispenser = IsDispenser;
        }

        public int IngredientIndex
        {
            get
            {
                return ingredientIndex;
            }
            set
            {
                ingredientIndex = value;
            }
        }

        public string ComponentId
        {
            get
            {
                return componentId;
            }
            set
            {
                componentId = value;
            }
        }

        /// <summary>
        /// Command's builders compare this id between neighbouring entries to decide when to move
        /// to a new canister and when to home the motor.
        /// </summary>
        public int CanisterId
        {
            get
            {
                return canisterId;
            }
            set
            {
                canisterId = value;
            }
        }

        public double Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
            }
        }

        public double DispenserAmount
        {
            get
            {
                return dispenserAmount;
            }
            set
            {
               dispenserAmount = value;
            }
        }
        
        /// <summary>
        /// Steps driven with the valve open. The stroke's total ascent is ExtraSteps +
        /// DispenserStep + HomeSteps.
        /// </summary>
        public int DispenserStep
        {
            get
            {
                return dispenserStep;
            }
            set
            {
                dispenserStep = value;
            }
        }

        public int UpSpeed
        {
            get
            {
                return upSpeed;
            }
            set
            {
                upSpeed = value;
            }
        }

        public int DownSpeed
        {
            get
            {
                return downSpeed;
            }
            set
            {
                downSpeed = value;
            }
        }

        public bool IsDispenser
        {
            get
            {
                return isDispenser;
            }
            set
            {
                isDispenser = value;
            }
        }

        /// <summary>
        /// Steps descended with the valve still closed before it opens.
        /// </summary>
        public int ExtraSteps
        {
            get
            {
                return extraSteps;
            }
            set
            {
                extraSteps = value;
            }
        }

        public int HomeSteps
        {
            get
            {
                return homeSteps;
            }
            set
            {
                homeSteps = value;
            }
        }

        public double PreferredAmount
        {
            get
            {
                return preferredAmount;
            }
            set
            {
                preferredAmount = value;
            }
        }

        public AmountUnit AmountUnit
        {
            get
            {
                return amountUnit;
            }
            set
            {
                amountUnit = value;
            }
        }

    }
}
