/*
 * Plain value record for one canister: its ID, maximum, current, warning and minimum levels as
 * doubles, and its component's ID, colour, name and priority, with the priority kept as text.
 */
namespace SollaTra.SysFrm
{
    public struct StructCanister
    {
        public string CanisterID;
        public double MaximumLevel;
        public double CurrentLevel;
        public double WarningLevel;
        public double MinimumLevel;
        public string ComponentID;
        public int ComponentRGB;
        public string ComponentName;
        public string ComponentPriority;
    }
}
