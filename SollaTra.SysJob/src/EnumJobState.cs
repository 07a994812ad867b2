namespace SollaTra.SysJob
{
	/// <summary>
	/// This is the JobstateValue type.
	/// This list or enum type will be used by our Job 
	/// State Machine.  Each Job in a JobList could be at
	/// any of these states.
	/// </summary>
	public enum EnumJobState
    {
        /// <summary>
        /// Lifecycle states of a job; jsMixingPolling is an extra state beyond the plain
        /// pending-to-done path.
        /// </summary>
        jsPending,
        jsProcessing,
        jsDone,
        jsSuspended,
        jsCancelled,
        jsReadyForCleardown,
        jsMixingPolling
    }
}
