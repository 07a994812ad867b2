using System;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Summary description for PumpDrawBackException.
    /// </summary>
    class PumpDrawBackException : ApplicationException
    {
        public PumpDrawBackException()
        { }
    }
}
