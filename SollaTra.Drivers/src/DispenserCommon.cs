/*
 * Process-wide static store for the dispenser's version string, serial number and 1A parameter.
 * The private constructor prevents instances. Command.StartShutdown reads Dispenser1A when
 * building its shutdown sequence.
 */
namespace SollaTra.Drivers
{
    class DispenserCommon
    {
        private static string dispenserVer;
        private static string dispenserSN;
        private static int dispenser1A;

        private DispenserCommon()
        {
        }

        public static string DispenserVer
        {
            get
            {
                return dispenserVer;
            }
            set
            {
                dispenserVer = value;
            }
        }

        public static string DispenserSN
        {
            get
            {
                return dispenserSN;
            }
            set
            {
                dispenserSN = value;
            }
        }

        public static int Dispenser1A
        {
            get
            {
                return dispenser1A;
            }
            set
            {
                dispenser1A = value;
            }
        }
    }
}
