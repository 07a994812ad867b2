/*
 * Plain value record for one component: its index, code, name, density held as text, colour as an
 * int, priority and volume.
 */
namespace SollaTra.SysFrm
{
    public struct ComponentAttribute
    {
        public int ComponentIndex;
        public string ComponentCode;
        public string ComponentName;
        public string ComponentDensity;
        public int ComponentRGB;
        public int ComponentPriority;
        public double ComponentVolume;
    }
}
