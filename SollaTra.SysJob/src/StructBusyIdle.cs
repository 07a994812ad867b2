/*
 * Pairs a dispenser ID with an integer busy or idle value.
 */
using SollaTra.Drivers;
using SollaTra.Language;

namespace SollaTra.SysJob
{
	public struct StructBusyIdle
	{
		public string dispenserID;
		public int busyIdle;
	}
}
