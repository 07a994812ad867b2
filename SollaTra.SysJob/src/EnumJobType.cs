namespace SollaTra.SysJob
{
	/// <summary>
	/// This is the JobType enum
	/// This list or enum type will be used by our Job 
	/// State Machine to know what type of jobs to process.
	/// </summary>
	public enum EnumJobType
    {
        /// <summary>
        /// Zero is the default value of the enum, so a job whose type was never assigned reads as
        /// jtJobTypeNotSet.
        /// </summary>
        jtJobTypeNotSet=0,//before starting a Job, it must be set.
        /// <summary>
        /// Values are given explicitly, so existing numbers must stay fixed if they are stored or
        /// compared as integers.
        /// </summary>
        jtDispense=1,
        jtMultiDispense=2,
        jtCleanALLChannels=3,
        jtCleanSingleChannels=4,
        jtStartAgitate=5,
        jtStopAgitate=6,
        jtStartCirculate=7,
        jtDispenserReset=8, //kinda of a reboot for a warm start
        jtPurgeAllChannels=9,
        jtPurgeSmartChannels=10,
        jtPurgeSingleChannels=11,
        jtPurgeSelectedChannels=12, //the Customer has placed the cans they want to Purged.
        jtRefillCanister=13, // Send the Job to Refill the canisters from  AUX now.
        jtBackFlow=14,  //backFlow from the tank to the pump
        jtMixing=15//special Job case for the IMAagitationJob so it can hold and retry all passed jobs
        
    }
}
