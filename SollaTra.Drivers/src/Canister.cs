using System;
using SollaTra.Systems.Log;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Tracks one colorant canister's fluid levels and density, and writes refills into the
    /// canister configuration.
    /// </summary>
    public class Canister : ICanister
    {
	string id;						//: User Assigned Canister Identification Number
	string componentId;					//: Unique Component Id assigned to Channel
	double maximumLevel;					//: Maximum Fluid Level
	double currentLevel;					//: Current Fluid Level
	double warningLevel;					//: Warning Fluid Level - Set by user
	double minimumLevel;					//: Minimum Fluid Level
	double componentDensity;				//: Fluid Density
	DateTime lastRefill;                                    //：LastRefill
        private CanisterContorls canisters;
        /// <summary>
        /// Stores the values as given. Nothing here checks that MinimumLevel, WarningLevel,
        /// CurrentLevel and MaximumLevel are in any order.
        /// </summary>
        public Canister(
                            string ID,								//: User Assigned Canister Identification Number
                            string ComponentId,							//: Unique Component Id assigned to Channel
                            double MaximumLevel,							//: Maximum Fluid Level
                            double CurrentLevel,							//: Current Fluid Level
                            double WarningLevel,							//: Warning Fluid Level - Set by user
                            double MinimumLevel,							//: Minimum Fluid Level
                            double ComponentDensity,						//: Fluid Density
                            DateTime LastRefill							//：LastRefill
                        )
        {
            this.id = ID;
            this.componentId = ComponentId;
            this.maximumLevel = MaximumLevel;
            this.currentLevel = CurrentLevel;
            this.warningLevel = WarningLevel;
            this.minimumLevel = MinimumLevel;
            this.componentDensity = ComponentDensity;
            this.lastRefill = LastRefill;
        }

        #region 属性
        /// <summary>
        /// 获得id
        /// </summary>
        public string Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// 获得componentId
        /// </summary>
        public string ComponentId
        {
            get { return this.componentId; }
        }

        /// <summary>
        /// 获得maximumLevel
        /// </summary>
        public double MaximumLevel
        {
            get { return this.maximumLevel; }
        }

        /// <summary>
        /// 获得或设置currentLevel
        /// </summary>
        public double CurrentLevel
        {
            get { return this.currentLevel; }
            // Only changes the value in memory. Refill is the only member shown here that also
            // writes the level to configuration.
            set { this.currentLevel = value; }
        }
        /// <summary>
        /// 获得或设置warningLevel
        /// </summary>
        public double WarningLevel
        {
            get { return this.warningLevel; }
            set { this.warningLevel = value; }
        }
        /// <summary>
        /// 获得minimumLevel
        /// </summary>
        public double MinimumLevel
        {
            get { return this.minimumLevel; }
        }

        /// <summary>
        /// 获得componentDensity
        /// </summary>
        public double ComponentDensity
        {
            get { return this.componentDensity; }
            set { this.componentDensity = value; }
        }
        /// <summary>
        /// 获得LastRefill
        /// </summary>
        public DateTime LastRefill
        {
            get { return this.lastRefill; }
            set { this.lastRefill = value; }
        }
        #endregion

        /// <summary>
        /// 绑定大罐内容控制文件
        /// </summary>
        public CanisterContorls Canisters
        {
            // A null value is ignored and any earlier binding is kept. A non-null binding must be
            // made before Refill, which uses it without a check.
            set
            {
                if (value != null)
                {
                    this.canisters = value;
                }
            }
        }

        /// <summary>
        /// 灌满CANISTER
        /// </summary> 
        ///<param name="RefillAmount"></param>
        ///<param name="ResultCode"></param>
        ///<param name="ErrorText"></param>
        public void Refill(double RefillAmount, out int ResultCode, out string ErrorText)
        {
            // These outputs are set to success before any work is done. A failure below throws an
            // exception instead of setting them.
            ResultCode = 0;
            ErrorText = "";
            // The in-memory level is updated before the configuration write. If the lookup or
            // int.Parse throws, the object keeps the new level but the configuration does not.
            this.currentLevel = RefillAmount + this.currentLevel;
            // The configuration entry is looked up by this canister's id, which must parse as an
            // int.
            this.canisters.GetCanisterContorlByCanisterId(int.Parse(this.id)).CurrentAmount = this.currentLevel;

        }
    }
}
