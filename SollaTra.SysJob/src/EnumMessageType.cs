namespace SollaTra.SysJob
{
	/// <summary>
	/// This is the EnumMessageType 
	/// this list or enum type will be used by our Job 
	/// State Machine to know how to process a dialog or message box
    /// that is involved in the Job
	/// </summary>
	public enum EnumMessageType
	{
		/// <summary>
		/// Only two kinds, so a message is either informational or an error.
		/// </summary>
		msgInformation,
		msgErrorMessage
	}
}
