using System;

namespace SollaTra.SysJob
{
	/// <summary>
	/// This is the EnumPriority Type
	/// this list or enum type will be used by our Job 
	/// Queue in determining priorty of jobs.
	/// </summary>
	public enum EnumPriority
	{
		/// <summary>
		/// Priority levels for the job queue, declared from pPrimary (0) to pFifth (4).
		/// </summary>
		pPrimary,
		pSecondary,
		pTertiary,
		pQuartus,
		pFifth
	}
}
