using System;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Summary description for NozzleException.
    /// </summary>
    class NozzleException : System.ApplicationException
    {
        public NozzleException()
        { }
    }
}
