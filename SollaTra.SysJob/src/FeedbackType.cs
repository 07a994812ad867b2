/*
 * Repeats the first six names of EnumJobState as a separate enum, without jsMixingPolling.
 */
namespace SollaTra.SysJob
{
	public enum FeedbackType
	{
		jsPending,
		jsProcessing,
		jsDone,
        jsSuspended,
        jsCancelled,
        jsReadyForCleardown
	}
}
